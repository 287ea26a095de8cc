/*
 * Shows the "more options" screen: a header button whose action depends on login state, and a menu
 * list built from cells the presenter supplies. The presenter drives it through SetOptions,
 * SetHeaderInfo, LanguageChanged and ShowDialog. SetHeaderInfo records the login state that the
 * header button's click handler and LanguageChanged later read. A tapped option is turned into an
 * Options value by its CellName and handed back to the presenter. Confirmation dialogs reuse one
 * dialog layout and are shown through the fragment manager.
 */
using System;
using System.Collections.Generic;
using DRADETO.Domain;
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Model.MoreOptions;
using DRADETO.Droid.UI.Base;
using DRADETO.Droid.UI.Controls;
using DRADETO.Droid.Utils;
using DRADETO.Presentation.UI.Features.Main;
using DRADETO.Presentation.UI.Features.MoreOptions;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Views.Accessibility;
using Android.Widget;
using AndroidX.Core.Content;
using AndroidX.RecyclerView.Widget;
using Presentation.UI.Base;
using AndroidX.Fragment.App;
using DRADETO.Droid.UI.Features.Manteniment;
using AndroidX.Core.Text;
using DRADETO.Domain.Localization;

namespace DRADETO.Droid.UI.Features.MoreOptions
{
    public class MoreOptionsFragment : DRADETOBaseFragment<MoreOptionsPresenter>, MoreOptionsUI
    {
        private TextView titleMenu;
        private Button headerButton;
        private RecyclerView recyclerViewMenu;

        private MoreOptionsAdapter menuAdapter;
        private MainPresenter mainPresenter;
        private bool isUserLogged;
        private string userName;
        private BaseErrorDialog dialog;
        private ImageView dradetoLogo;

        /// <summary>
        /// The main presenter is only stored here; it is passed on when the presenter's view is
        /// assigned.
        /// </summary>
        public static MoreOptionsFragment NewInstance(MainPresenter mainPresenter) 
        {
            return new MoreOptionsFragment { mainPresenter = mainPresenter };
        }

        protected override void AssingPresenterView()
        {
            presenter.View = this;
            // The more-options presenter reaches the main screen's presenter through this
            // reference.
            presenter.MainPresenter = mainPresenter;
        }

        protected override int GetFragmentLayout()
        {
            return Resource.Layout.moreoptions_fragment;
        }

        protected override void AssingViews(View view)
        {
            headerButton = view.FindViewById<Button>(Resource.Id.HEADER_LOGGED_BUTTON);
            titleMenu = view.FindViewById<TextView>(Resource.Id.MORE_OPTIONS_TEXT_HEADER);
            recyclerViewMenu = view.FindViewById<RecyclerView>(Resource.Id.MORE_OPTIONS_RECYCLERVIEW);
            recyclerViewMenu.SetLayoutManager(new LinearLayoutManager(Context));
            dradetoLogo = view.FindViewById<ImageView>(Resource.Id.DRADETO_LOGO);

            titleMenu.SetAccessibilityHeadingApi(true);
            titleMenu.Focusable = true;

            // The header button gets default focus and announces itself as focused to
            // accessibility services.
            headerButton.SendAccessibilityEvent(EventTypes.ViewFocused);
            headerButton.FocusedByDefault = true;

            // isUserLogged comes from the latest SetHeaderInfo call and is false until then.
            headerButton.Click += (o, s) =>
            {
                // A logged-in user must confirm first. Only Continue calls HeaderActionBtnClicked,
                // while Cancel just closes the dialog.
                if (isUserLogged)
                {
                    dialog = new BaseErrorDialog(DomainConstants.DialogType.GREEN, "MoreOptions.LoginDialog.Title");
                    View dialogContainer = LayoutInflater.Inflate(Resource.Layout.error_dialog_content, null);

                    TextView errorText = dialogContainer.FindViewById<TextView>(Resource.Id.ERROR_DIALOG_CONTENT_DESCRIPTION);
                    Button continueButton = dialogContainer.FindViewById<Button>(Resource.Id.ERROR_DIALOG_CONTENT_BUTTON);
                    Button buttonCancel = dialogContainer.FindViewById<Button>(Resource.Id.DIALOG_BASE_TERMS_CANCEL_BUTTON);

                    continueButton.Click += (e, o) =>
                    {
                        presenter.HeaderActionBtnClicked();
                        dialog.Dismiss();
                    };

                    buttonCancel.Click += (e, o) =>
                    {
                        dialog.Dismiss();
                    };

                    errorText.Text = LocalizationExtension.GetLocalizedString("MoreOptions.LoginDialog.Content");
                    continueButton.Text = LocalizationExtension.GetLocalizedString("MoreOptions.LoginDialog.ContinueButton.Text");
                    buttonCancel.Text = LocalizationExtension.GetLocalizedString("MoreOptions.LoginDialog.CancelButton.Text");

                    dialog.SetContent(dialogContainer);



                    FragmentTransaction ft = this.FragmentManager.BeginTransaction();
                    dialog.Show(ft, "dialog_info");
                    // Returning here keeps the action from running directly while the confirmation
                    // is open.
                    return;
                }
                // When not logged in, any earlier confirmation dialog is closed and the action
                // runs without asking.
                dialog?.Dismiss();
                presenter.HeaderActionBtnClicked();
            };
        }

        protected override void ApplyTranslates()
        {
            base.ApplyTranslates();

            headerButton.Text = LocalizationExtension.GetLocalizedString("MoreOptions.HeaderTitle.Text");
            headerButton.ContentDescription = LocalizationExtension.GetLocalizedString("MoreOptions.HeaderTitle.AccesibilityText");

            titleMenu.Text = LocalizationExtension.GetLocalizedString("Main.ButtonMore.Text");
            dradetoLogo.ContentDescription = LocalizationExtension.GetLocalizedString("MoreOptions.DRADETOLogo.AccessibilityText");
        }

        public void SetOptions(List<BaseCell> options)
        {
            // Each call builds a new adapter that replaces any earlier one, using the full version
            // for the "App" header.
            menuAdapter = new MoreOptionsAdapter(options, Activity, presenter.GetCompleteVersion());
            menuAdapter.OptionClicked += (o, index) =>
            {
                // Headers carry no option, so their clicks are ignored before parsing.
                if (options[index].CellType == BaseCellType.Header) return;
                // Enum.Parse throws ArgumentException unless CellName exactly matches an Options
                // member name.
                presenter.OptionSelected((Domain.Model.MoreOptions.Options)Enum.Parse(typeof(Domain.Model.MoreOptions.Options), options[index].CellName));
                

            };

            recyclerViewMenu.SetAdapter(menuAdapter);
        }

        public void SetHeaderInfo(bool isUserLogged, string userName)
        {
            // When logged in, the button shows the user's name with an exit description; when
            // logged out, it shows the generic title.
            headerButton.Text = isUserLogged ? userName : LocalizationExtension.GetLocalizedString("MoreOptions.HeaderTitle.Text");
            headerButton.ContentDescription = isUserLogged ? LocalizationExtension.GetLocalizedString("MoreOptions.HeaderExitButton.AccesibilityText") : LocalizationExtension.GetLocalizedString("MoreOptions.HeaderTitle.AccesibilityText");
            // Stored so the click handler and LanguageChanged can rebuild the header state later.
            this.isUserLogged = isUserLogged;
            this.userName = userName;
            Drawable leftImage;
            if (isUserLogged)
            {
                leftImage = Context.Resources.GetDrawable(Resource.Drawable.close_window_green, null);
            }
            else
            {
                leftImage = Context.Resources.GetDrawable(Resource.Drawable.close_session_green, null);
            }
            // The state icon goes in the right-hand compound slot.
            headerButton.SetCompoundDrawablesWithIntrinsicBounds(null, null, leftImage, null);
        }

        public void LanguageChanged()
        {
            // ApplyTranslates sets the header to the logged-out text, so the next two lines
            // restore the logged-in name and description.
            ApplyTranslates();
            headerButton.Text = isUserLogged ? userName : LocalizationExtension.GetLocalizedString("MoreOptions.HeaderTitle.Text");
            headerButton.ContentDescription = isUserLogged ? LocalizationExtension.GetLocalizedString("MoreOptions.HeaderExitButton.AccesibilityText") : LocalizationExtension.GetLocalizedString("MoreOptions.HeaderTitle.AccesibilityText");

            // Rebinding the rows reloads their localized strings. SetOptions must have run first,
            // or menuAdapter is null.
            menuAdapter.NotifyDataSetChanged();
        }

        /// <summary>
        /// Continue closes the dialog and then asks the presenter to open the accessibility URL in
        /// the browser; Cancel only closes it.
        /// </summary>
        public void ShowDialog()
        {
            var dialog = new BaseErrorDialog(DomainConstants.DialogType.WHITE, "Webview.Dialog.Title.Text");
            var dialogContainer = LayoutInflater.Inflate(Resource.Layout.error_dialog_content, null);

            TextView errorText = dialogContainer.FindViewById<TextView>(Resource.Id.ERROR_DIALOG_CONTENT_DESCRIPTION);
            Button continueButton = dialogContainer.FindViewById<Button>(Resource.Id.ERROR_DIALOG_CONTENT_BUTTON);
            Button cancelButton = dialogContainer.FindViewById<Button>(Resource.Id.DIALOG_BASE_TERMS_CANCEL_BUTTON);
            continueButton.Click += (o, e) =>
            {
                dialog.Dismiss();
                presenter.OpenAccessibilityUrlInBrowser();
            };
            cancelButton.Click += (o, e) =>
            {
                dialog.Dismiss();
            };

            errorText.Text = LocalizationExtension.GetLocalizedString("Webview.Dialog.Description.Text");
            continueButton.Text = LocalizationExtension.GetLocalizedString("Webview.Dialog.Continue.Text");
            cancelButton.Text = LocalizationExtension.GetLocalizedString("Webview.Dialog.Cancel.Text");

            dialog.SetContent(dialogContainer);

            // The dialog is shown through a new transaction under its own tag.
            var ft = FragmentManager.BeginTransaction();
            dialog.Show(ft, "webview_dialog");
        }

    }
}
