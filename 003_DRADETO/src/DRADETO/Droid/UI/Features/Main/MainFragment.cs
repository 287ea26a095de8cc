/*
 * Builds the main screen's tab bar and keeps it, the presenter and the screen key in step. Five
 * tabs are made from one shared item layout, each with its own icon, and positions 0 to 4 map to
 * HOME, PAY, APPOINTMENT, OFFICES and MORE. A tap, the starting state given to NewInstance and the
 * back button all go through UpdateTabUI, which selects the tab, repaints every tab background,
 * sets CurrentViewKey and re-runs the translations; each path also reports the state through
 * StateClicked. Back away from HOME returns to HOME, and back on HOME asks for confirmation before
 * running the given action.
 */
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using DRADETO.Domain;
using static DRADETO.Domain.DomainConstants;
using DRADETO.Domain.Localization;
using DRADETO.Domain.Model.Main;
using DRADETO.Droid.UI.Base;
using DRADETO.Droid.UI.Controls;
using DRADETO.Droid.UI.Features.Login;
using DRADETO.Droid.Utils;
using DRADETO.Presentation.UI.Features.Main;
using Google.Android.Material.Tabs;

namespace DRADETO.Droid.UI.Features.Main;

public class MainFragment : DRADETOBaseFragment<MainPresenter>, MainUI
{
    TabLayout tabLayout;
    TabLayout.Tab homeTab, payTab, appointmentTab, officesTab, moreTab;
    LinearLayout homeView, payView, appointmentView, officesView, moreView;
    TextView homeText, payText, appointmentText, officesText, moreText;
    /// <summary>
    /// Holds the state currently shown. NewInstance sets it before any view exists, AssingViews
    /// applies it once the tabs are built, and OnBackPressed reads it to choose between returning
    /// home and confirming.
    /// </summary>
    MainState stateSelected;

    internal static MainFragment NewInstance(MainState state = MainState.HOME)
    {
        return new MainFragment() { stateSelected = state };
    }

    protected override int GetFragmentLayout()
    {
        return Resource.Layout.fragment_main;
    }

    protected override void AssingPresenterView()
    {
        presenter.View = this;
    }

    protected override void AssingViews(View view)
    {
        tabLayout = view.FindViewById<TabLayout>(Resource.Id.tabLayout);

        // Each tab uses main_tab_item as its custom view. The content container and title are kept
        // so UpdateTabUI and ApplyTranslates can style and label them later.
        homeTab = tabLayout.NewTab();
        homeTab.SetCustomView(Resource.Layout.main_tab_item);
        var homeTabView = homeTab.CustomView;
        homeView = homeTabView.FindViewById<LinearLayout>(Resource.Id.contentView);
        homeText = homeTabView.FindViewById<TextView>(Resource.Id.titleText);
        homeTabView.FindViewById<ImageView>(Resource.Id.iconImageView).SetImageResource(Resource.Drawable.ic_home);


        payTab = tabLayout.NewTab();
        payTab.SetCustomView(Resource.Layout.main_tab_item);
        var payTabView = payTab.CustomView;
        payView = payTabView.FindViewById<LinearLayout>(Resource.Id.contentView);
        payText = payTabView.FindViewById<TextView>(Resource.Id.titleText);
        payTabView.FindViewById<ImageView>(Resource.Id.iconImageView).SetImageResource(Resource.Drawable.ic_pay);

        appointmentTab = tabLayout.NewTab();
        appointmentTab.SetCustomView(Resource.Layout.main_tab_item);
        var appointmentTabView = appointmentTab.CustomView;
        appointmentView = appointmentTabView.FindViewById<LinearLayout>(Resource.Id.contentView);
        appointmentText = appointmentTabView.FindViewById<TextView>(Resource.Id.titleText);
        appointmentTabView.FindViewById<ImageView>(Resource.Id.iconImageView).SetImageResource(Resource.Drawable.ic_appointmens);

        officesTab = tabLayout.NewTab();
        officesTab.SetCustomView(Resource.Layout.main_tab_item);
        var officesTabView = officesTab.CustomView;
        officesView = officesTabView.FindViewById<LinearLayout>(Resource.Id.contentView);
        officesText = officesTabView.FindViewById<TextView>(Resource.Id.titleText);
        officesTabView.FindViewById<ImageView>(Resource.Id.iconImageView).SetImageResource(Resource.Drawable.ic_offices);

        moreTab = tabLayout.NewTab();
        moreTab.SetCustomView(Resource.Layout.main_tab_item);
        var moreTabView = moreTab.CustomView;
        moreView = moreTabView.FindViewById<LinearLayout>(Resource.Id.contentView);
        moreText = moreTabView.FindViewById<TextView>(Resource.Id.titleText);
        moreTabView.FindViewById<ImageView>(Resource.Id.iconImageView).SetImageResource(Resource.Drawable.ic_more);

        // The add order fixes the positions that TabSelected switches on, so reordering these
        // calls changes which state each tab reports.
        tabLayout.AddTab(homeTab);
        tabLayout.AddTab(payTab);
        tabLayout.AddTab(appointmentTab);
        tabLayout.AddTab(officesTab);
        tabLayout.AddTab(moreTab);

        // Treats the TabLayout's first child as the container of the tab views, zeroes each tab
        // view's margins and requests a new layout. A child that is missing is skipped.
        for (int i = 0; i < tabLayout.TabCount; i++)
        {
            View tab = ((ViewGroup)tabLayout.GetChildAt(0)).GetChildAt(i);
            if (tab != null)
            {
                var p = (ViewGroup.MarginLayoutParams)tab.LayoutParameters;
                p.SetMargins(0, 0, 0, 0);
                tab.RequestLayout();
            }
        }

        // Attached after the tabs are added, so adding them does not reach the presenter. From
        // then on, each selection, tapped or made in code, updates the UI and reports the state; a
        // position outside 0 to 4 is ignored.
        tabLayout.TabSelected += (o, e) =>
        {
            switch (e.Tab.Position)
            {
                case 0:
                    UpdateTabUI(MainState.HOME);
                    presenter.StateClicked(MainState.HOME);
                    break;

                case 1:
                    UpdateTabUI(MainState.PAY);
                    presenter.StateClicked(MainState.PAY);
                    break;

                case 2:
                    UpdateTabUI(MainState.APPOINTMENT);
                    presenter.StateClicked(MainState.APPOINTMENT);
                    break;

                case 3:
                    UpdateTabUI(MainState.OFFICES);
                    presenter.StateClicked(MainState.OFFICES);
                    break;

                case 4:
                    UpdateTabUI(MainState.MORE);
                    presenter.StateClicked(MainState.MORE);
                    break;
            }

        };

        // Applies the starting state. If that tab is not already selected, Select raises
        // TabSelected, so the presenter can get StateClicked from the handler as well as from the
        // next line.
        UpdateTabUI(stateSelected);
        presenter.StateClicked(stateSelected);
    }

    /// <summary>
    /// Runs at the end of every UpdateTabUI call and on LanguageChanged, so tab labels follow both
    /// state and language changes.
    /// </summary>
    protected override void ApplyTranslates()
    {
        base.ApplyTranslates();
        "Main.ButtonSelected.AccesibilityText".GetLocalizedString();

        homeText.Text = "Main.ButtonHome.Text".GetLocalizedString();
        payText.Text = "Main.ButtonPay.Text".GetLocalizedString();
        appointmentText.Text = "Main.ButtonAppointment.Text".GetLocalizedString();
        officesText.Text = "Main.ButtonOffices.Text".GetLocalizedString();
        moreText.Text = "Main.ButtonMore.Text".GetLocalizedString();
    }

    /// <summary>
    /// Selecting a tab that is not yet selected raises TabSelected, which calls this method again.
    /// The IsSelected guards in the select helpers end that nested call without another Select, so
    /// the repaint and translation can run twice for one change.
    /// </summary>
    public void UpdateTabUI(MainState newStateSelected)
    {
        stateSelected = newStateSelected;

        switch (newStateSelected)
        {
            case MainState.HOME:
                HomeTabSelect();
                break;
            case MainState.PAY:
                PayTabSelect();
                break;
            case MainState.APPOINTMENT:
                AppointmentTabSelect();
                break;
            case MainState.OFFICES:
                OfficesTabSelect();
                break;
            case MainState.MORE:
                MoreTabSelect();
                break;
        }

        // Both the inner content view and the tab's own view get the selected drawable when their
        // state matches and the unselected one otherwise, so for each of the five states exactly
        // one tab looks selected.
        homeView.SetBackgroundResource(newStateSelected == MainState.HOME ? Resource.Drawable.tab_selected : Resource.Drawable.tab_unselected);
        homeTab.View.SetBackgroundResource(newStateSelected == MainState.HOME ? Resource.Drawable.tab_selected : Resource.Drawable.tab_unselected);
        payView.SetBackgroundResource(newStateSelected == MainState.PAY ? Resource.Drawable.tab_selected : Resource.Drawable.tab_unselected);
        payTab.View.SetBackgroundResource(newStateSelected == MainState.PAY ? Resource.Drawable.tab_selected : Resource.Drawable.tab_unselected);
        appointmentView.SetBackgroundResource(newStateSelected == MainState.APPOINTMENT ? Resource.Drawable.tab_selected : Resource.Drawable.tab_unselected);
        appointmentTab.View.SetBackgroundResource(newStateSelected == MainState.APPOINTMENT ? Resource.Drawable.tab_selected : Resource.Drawable.tab_unselected);
        officesView.SetBackgroundResource(newStateSelected == MainState.OFFICES ? Resource.Drawable.tab_selected : Resource.Drawable.tab_unselected);
        officesTab.View.SetBackgroundResource(newStateSelected == MainState.OFFICES ? Resource.Drawable.tab_selected : Resource.Drawable.tab_unselected);
        moreView.SetBackgroundResource(newStateSelected == MainState.MORE ? Resource.Drawable.tab_selected : Resource.Drawable.tab_unselected);
        moreTab.View.SetBackgroundResource(newStateSelected == MainState.MORE ? Resource.Drawable.tab_selected : Resource.Drawable.tab_unselected);


        // Built from the state name, for example MainPresenterView.PAY.Title for the pay tab, and
        // set before ApplyTranslates runs.
        CurrentViewKey = $"{nameof(MainPresenter)}View.{stateSelected}.Title";
        ApplyTranslates();
    }

    private void MoreTabSelect()
    {
        if (moreTab.IsSelected)
            return;
        moreTab.Select();
    }

    private void OfficesTabSelect()
    {
        if (officesTab.IsSelected)
            return;
        officesTab.Select();
    }

    private void AppointmentTabSelect()
    {
        if (appointmentTab.IsSelected)
            return;
        appointmentTab.Select();
    }

    private void PayTabSelect()
    {
        if (payTab.IsSelected)
            return;
        payTab.Select();
    }

    private void HomeTabSelect()
    {
        if (homeTab.IsSelected)
            return;
        homeTab.Select();
    }

    /// <summary>
    /// Only refreshes texts; the selected tab and its key stay as they are.
    /// </summary>
    public void LanguageChanged()
    {
        ApplyTranslates();
    }

    public void ShowDialog(string title, string description, string btnTitle, Action btnAction, DialogType type)
    {
        this.CreateAndShowSimpleDialog(title, description, btnTitle, btnAction, type);
    }

    /// <summary>
    /// Back from any tab other than HOME switches to HOME and reports it without a dialog; only on
    /// HOME does it ask for confirmation. Accept dismisses the dialog before running btnAction, and
    /// cancel only dismisses.
    /// </summary>
    public void OnBackPressed(Action btnAction)
    {
        if (stateSelected != MainState.HOME)
        {
            UpdateTabUI(MainState.HOME);
            presenter.StateClicked(MainState.HOME);
            return;
        }


        // The title goes to BaseErrorDialog as a key, while the other texts are resolved here. The
        // dialog is shown under the tag webview_dialog through this fragment's FragmentManager.
        var dialog = new BaseErrorDialog(DialogType.Remarked, "BackBtn.Dialog.Title.Text");
        View contentContainer = LayoutInflater.Inflate(Resource.Layout.view_base_dialog_two_buttons, null);
        TextView description = contentContainer.FindViewById<TextView>(Resource.Id.descriptionText);
        Button btnAccept = contentContainer.FindViewById<Button>(Resource.Id.rightButton);
        Button btnCancel = contentContainer.FindViewById<Button>(Resource.Id.leftButton);
        btnAccept.Click += (object e, EventArgs o) =>
        {
            dialog.Dismiss();
            btnAction();
        };
        btnCancel.Click += (object e, EventArgs o) =>
        {
            dialog.Dismiss();
        };
        description.Text = "BackBtn.Dialog.Description.Text".GetLocalizedString();
        btnAccept.Text = "BackBtn.Dialog.Continue.Text".GetLocalizedString();
        btnCancel.Text = "BackBtn.Dialog.Cancel.Text".GetLocalizedString();

        dialog.SetContent(contentContainer);
        var ft = this.FragmentManager.BeginTransaction();
        dialog.Show(ft, "webview_dialog");
    }
}
