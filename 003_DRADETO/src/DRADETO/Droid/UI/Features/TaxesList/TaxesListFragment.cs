/*
 * Runs the taxes screen, which has two tabs: an information list of TaxInfo items and a list of
 * filed presentations. Tab selection goes to the presenter. SetInfoMode shows one panel and hides
 * the other, and in the presentations panel it chooses between the list and an empty-state
 * message. SetTaxes and SetPresentations build fresh adapters and route their click events back to
 * the presenter. Opening a tax info item goes through a confirmation dialog first, and the
 * not-logged-in dialog can send the user back to the information tab.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Graphics;
using Android.OS;
using DRADETO.Droid.UI.Base;
using DRADETO.Droid.UI.Controls;

namespace DRADETO.Droid.UI.Features.TaxesList
{
    using Android.Views.InputMethods;
    using AndroidX.RecyclerView.Widget;
    using static DRADETO.Domain.DomainConstants;
    using Domain.Localization;
    using Domain.Model.Taxes;
    using Google.Android.Material.Tabs;
    using global::Android.Views;
    using global::Android.Widget;
    using global::Droid.UI;
    using Presentation.UI.Features.TaxesList;
    using Utils;

    public class TaxesListFragment : DRADETOBaseFragment<TaxesListPresenter>, TaxesListUI
    {
        private ImageButton buttonBack;
        private TextView textHeader;
        private RecyclerView recyclerView;
        private TaxesAdapter adapter;
        private TabLayout tabLayout;
        private LinearLayout presentationsView;
        private LinearLayout noPresentationsView;
        private LinearLayout presentationsContentView;
        private LinearLayout infoView;
        private TextView noPresentationsText;
        private TextView presentationsTitle;
        private RecyclerView presentationsRecyclerView;
        private Button showAllBtn;

        private TaxFiledAdapter presentationsAdapter;
        /// <summary>
        /// Starts as an empty list, so SetInfoMode(false) can run before SetPresentations and then
        /// shows the empty-state view.
        /// </summary>
        private List<TaxFiled> presentationsList = new List<TaxFiled>();

        /// <summary>
        /// Updated by SetInfoMode to match the panel being shown.
        /// </summary>
        private bool isInfoMode = false;
        
        public static  TaxesListFragment NewInstance()
        {
            var f = new TaxesListFragment();
            return f;
        }

        #region IBaseUI implementation

        protected override void AssingPresenterView()
        {
            presenter.View = this;
        }

        #endregion

        #region TaxesListUI implementation
        protected override void AssingViews(View view)
        {
            buttonBack = view.FindViewById<ImageButton>(Resource.Id.buttonBack);
            textHeader = view.FindViewById<TextView>(Resource.Id.textHeader);
            recyclerView = view.FindViewById<RecyclerView>(Resource.Id.recyclerView);
            recyclerView.SetLayoutManager(new LinearLayoutManager(Context));
            showAllBtn = view.FindViewById<Button>(Resource.Id.showAllButton);
            tabLayout = view.FindViewById<TabLayout>(Resource.Id.tabLayout);
            infoView = view.FindViewById<LinearLayout>(Resource.Id.infoView);
            presentationsView = view.FindViewById<LinearLayout>(Resource.Id.presentationsView);
            noPresentationsView = view.FindViewById<LinearLayout>(Resource.Id.noPresentationsView);
            presentationsContentView = view.FindViewById<LinearLayout>(Resource.Id.presentationsContentView);
            noPresentationsText = view.FindViewById<TextView>(Resource.Id.noPresentationsText);
            presentationsTitle = view.FindViewById<TextView>(Resource.Id.presentationsTitle);
            presentationsRecyclerView = view.FindViewById<RecyclerView>(Resource.Id.presentationsRecyclerView);
            presentationsRecyclerView.SetLayoutManager(new LinearLayoutManager(Context));

            buttonBack.Click += (o, e) => presenter.BackClicked();
            showAllBtn.Click += (o, e) => presenter.ShowAllTaxesClicked();
            
            textHeader.SetAccessibilityHeadingApi(true);
            
            // The padding depends on the button's measured width, which is known only after
            // layout, so it is recomputed on every global layout pass.
            showAllBtn.ViewTreeObserver.GlobalLayout += (o, e) =>
            {
                SetBtnPadding();
            };
            
            tabLayout.TabSelected += (o, e) =>
            {
                // Tab 0 is the information section and tab 1 the presentations section, matching
                // the labels set in ApplyTranslates; other positions are ignored.
                switch (e.Tab.Position)
                {
                    case 0 :
                        presenter.InfoModeClicked();
                        break;
                    case 1 :
                        presenter.PresentationModeClicked();
                        break;
                }
            };
        }
        
        protected override int GetFragmentLayout()
        {
            return Resource.Layout.fragment_taxesList;
        }
        
        /// <summary>
        /// Measures the label with a Paint at the button's text size, splits the spare width
        /// between the two sides, then takes 40 pixels off each side. Example: a width of 600 and a
        /// text width of 200 give 200 per side, so a padding of 160 is set on the left and right.
        /// </summary>
        public void SetBtnPadding()
        {
            Paint paint = new Paint { TextSize = showAllBtn.TextSize };
            float textWidth = paint.MeasureText(showAllBtn.Text);
            float paddingHorizontal = (showAllBtn.Width - textWidth) / 2;
            showAllBtn.SetPadding((int)(paddingHorizontal - 40), 0, (int)(paddingHorizontal - 40), 0);
        }

        public void SetInfoMode(bool info)
        {
            isInfoMode = info;
            // The information panel and the presentations panel are exclusive: one is Visible and
            // the other Gone.
            if(info)
            {
                infoView.Visibility = ViewStates.Visible;
                presentationsView.Visibility = ViewStates.Gone;
            }
            else
            {
                infoView.Visibility = ViewStates.Gone;
                presentationsView.Visibility = ViewStates.Visible;
                // The empty-state check uses the list from the last SetPresentations call.
                if(presentationsList.Any())
                {
                    noPresentationsView.Visibility = ViewStates.Gone;
                    presentationsContentView.Visibility = ViewStates.Visible;
                }
                else
                {
                    noPresentationsView.Visibility = ViewStates.Visible;
                    presentationsContentView.Visibility = ViewStates.Gone;
                }
            }
        }
        
        protected override void ApplyTranslates()
        {
            base.ApplyTranslates();
            textHeader.Text = "Taxes.Header.Text".GetLocalizedString();
            buttonBack.ContentDescription = $"{PreviousViewKey.GetLocalizedString()} {"ACCESSIBILITY_BACK_BUTTON".GetLocalizedString()}";
            showAllBtn.Text = "Taxes.ShowAll.Button".GetLocalizedString();
            showAllBtn.ContentDescription = "Taxes.ShowAllButton.AccesibilityText".GetLocalizedString();
            // These tab indices must match the positions handled in the TabSelected switch.
            tabLayout.GetTabAt(0).SetText("Taxes.InfoSection.Text".GetLocalizedString());
            tabLayout.GetTabAt(1).SetText("Taxes.PresentationsSection.Text".GetLocalizedString());
            noPresentationsText.Text = "Taxes.NoPresentations.Text".GetLocalizedString();
            presentationsTitle.Text = "Taxes.PresentationsList.Text".GetLocalizedString();
        }

        public void SetTaxes(IEnumerable<TaxInfo> data)
        {
            // Each call builds a new adapter over a list made with ToList, replacing the adapter
            // currently shown.
            adapter = new TaxesAdapter(data.ToList());
            adapter.TaxClicked += (o, info) =>
            {
                presenter.TaxClicked(info);
            };
            adapter.TaxInfoClicked += (o, info) =>
            {
                // The presenter is called only if the user taps the dialog's continue button;
                // these strings are localization keys.
                ShowExitDialog("Webview.Dialog.Title.Text", 
                    "Webview.Dialog.Description.Text", 
                    "Webview.Dialog.Continue.Text", 
                    "Webview.Dialog.Cancel.Text", 
                    (() => presenter.TaxInfoClicked(info)), 
                    DialogType.Warning);
            };
            adapter.TaxInfoChatbotClicked += (o, info) =>
            {
                presenter.TaxInfoChatbotClicked();
            };
            recyclerView.SetAdapter(adapter);
        }

        public void SetPresentations(List<TaxFiled> data)
        {
            // The adapter gets the same list instance that SetInfoMode checks for emptiness.
            presentationsList = data;
            presentationsAdapter = new TaxFiledAdapter(presentationsList);
            presentationsAdapter.TaxFiledClicked += (o, info) =>
            {
                presenter.ProccessSelectedPresentation(info);
            };
            presentationsRecyclerView.SetAdapter(presentationsAdapter);
        }

        public void ShowDialog(string title, string description, string btnTitle, Action btnAction, DialogType type)
        {
            this.CreateAndShowSimpleDialog(title, description, btnTitle, btnAction, type);
        }

        /// <summary>
        /// Builds a two-button bottom dialog: the primary button dismisses it and then runs
        /// btnAction, while the secondary only dismisses. The title key goes to BaseErrorDialog
        /// unchanged, while the description and button keys are localized here.
        /// </summary>
        public void ShowExitDialog(string title, string description, string btnTitle, string btnCancel, Action btnAction, DialogType type)
        {
            var dialog = new BaseErrorDialog(DialogType.Warning, title);

            // Inflated with a null root because the view is attached later through
            // dialog.SetContent.
            var contentView = LayoutInflater.Inflate(Resource.Layout.bottom_dialog_simple, null);
            var textContent = contentView.FindViewById<TextView>(Resource.Id.dialogContent);
            var btnPrimary = contentView.FindViewById<Button>(Resource.Id.btnPrimary);
            var btnSecondary = contentView.FindViewById<Button>(Resource.Id.btnSecondary);

            btnPrimary.Click += (e, o) =>
            {
                dialog.Dismiss();
                btnAction();
            };
            
            btnSecondary.Click += (e, o) =>
            {
                dialog.Dismiss();
            };

            textContent.Text = description.GetLocalizedString();
            btnPrimary.Text = btnTitle.GetLocalizedString();
            btnSecondary.Text = btnCancel.GetLocalizedString();
            
            dialog.SetContent(contentView);
            var ft = FragmentManager.BeginTransaction();
            dialog.Show(ft, "webview_dialog");
        }
        
        /// <summary>
        /// Uses the same two-button layout as ShowExitDialog, but both actions are optional and run
        /// before the dialog is dismissed.
        /// </summary>
        public void ShowNotLoggedDialog(string titleText, string contentText, string loginBtnText, Action loginAction, string continueBtnText, Action continueAction)
        {
            var dialog = new BaseErrorDialog(DialogType.Warning, titleText);

            var contentView = LayoutInflater.Inflate(Resource.Layout.bottom_dialog_simple, null);
            var textContent = contentView.FindViewById<TextView>(Resource.Id.dialogContent);
            var btnPrimary = contentView.FindViewById<Button>(Resource.Id.btnPrimary);
            var btnSecondary = contentView.FindViewById<Button>(Resource.Id.btnSecondary);

            btnPrimary.Click += (e, o) =>
            {
                loginAction?.Invoke();
                dialog.Dismiss();
            };
            
            btnSecondary.Click += (e, o) =>
            {
                continueAction?.Invoke();
                // Continuing also moves the user back to the information tab; selecting it raises
                // TabSelected, and so calls presenter.InfoModeClicked, when it was not already
                // selected.
                tabLayout.GetTabAt(0).Select();
                dialog.Dismiss();
            };

            textContent.Text = contentText.GetLocalizedString();
            btnPrimary.Text = loginBtnText.GetLocalizedString();
            btnSecondary.Text = continueBtnText.GetLocalizedString();
            
            dialog.SetContent(contentView);
            // Unlike ShowExitDialog, this uses the hosting activity's support fragment manager,
            // reached by casting Context to BasicActivity.
            var ft = (((BasicActivity)Context)!).SupportFragmentManager.BeginTransaction();
            dialog.Show(ft, "dialog_error");
        }
        #endregion
    }
}
