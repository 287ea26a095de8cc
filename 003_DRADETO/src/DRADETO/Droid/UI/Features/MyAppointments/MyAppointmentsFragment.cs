// ReSharper disable All
using DRADETO.Domain;
using DRADETO.Domain.Localization;
using DRADETO.Domain.Model.Appointment;
using DRADETO.Droid.UI.Base;
using DRADETO.Droid.UI.Controls;
using DRADETO.Droid.Utils;
using DRADETO.Presentation.UI.Features.MyAppointments;
using DRADETO.Presentation.UI.Features.Main;
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Views.Accessibility;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using AndroidX.Fragment.App;

namespace DRADETO.Droid.UI.Features.MyAppointments;

/// <summary>
/// Shows the user's appointments or, when there are none, a reminder panel with a help link. The
/// presenter drives it through SetAppointments, SetIsLogged and the dialog methods.
/// </summary>
public class MyAppointmentsFragment : DRADETOBaseFragment<MyAppointmentsPresenter>, MyAppointmentsUI
{
    #region Declarations

    private TextView title;
    private TextView content;
    private Button newDateButton;
    private Button newDateButtonList;
    private LinearLayout linearRemember;
    private LinearLayout newDateButtonListPanel;
    private TextView rememberTitle;
    private TextView rememberContent;

    RecyclerView datesRV;
    RecyclerView.LayoutManager layoutManagerDates;
    MyAppointmentsAdapter adapter;

    MainPresenter mainPresenter;

    /// <summary>
    /// Chooses between the no-appointments and anonymous texts in ApplyTranslates; it stays false
    /// until SetIsLogged is called.
    /// </summary>
    private bool isUserLogged = false;

    #endregion

    internal static MyAppointmentsFragment NewInstance(MainPresenter mainPresenter)
    {
        // mainPresenter is kept on the fragment and handed to the presenter in
        // AssingPresenterView.
        return new MyAppointmentsFragment() { mainPresenter = mainPresenter };
    }

    protected override int GetFragmentLayout()
    {
        return Resource.Layout.fragment_my_appointments;
    }

    protected override void AssingPresenterView()
    {
        presenter.View = this;
        presenter.MainPresenter = mainPresenter;
    }

    protected override void AssingViews(View view)
    {
        title = view.FindViewById<TextView>(Resource.Id.my_appointments_title);
        content = view.FindViewById<TextView>(Resource.Id.my_appointments_day_selected_text);
        newDateButton = view.FindViewById<Button>(Resource.Id.new_cita_button);

        // Both buttons start the same flow; SetAppointments decides which one is visible.
        newDateButton.Click += (e, o) =>
        {
            presenter.CreateNewAppointment();
        };

        newDateButtonList = view.FindViewById<Button>(Resource.Id.new_cita_button_list);

        newDateButtonList.Click += (e, o) =>
        {
            presenter.CreateNewAppointment();
        };
        linearRemember = view.FindViewById<LinearLayout>(Resource.Id.linear_day_selected_remember);
        newDateButtonListPanel = view.FindViewById<LinearLayout>(Resource.Id.new_cita_button_list_panel);
        rememberTitle = view.FindViewById<TextView>(Resource.Id.text_day_selected_remember_title);
        rememberContent = view.FindViewById<TextView>(Resource.Id.text_day_selected_remember);
        datesRV = view.FindViewById<RecyclerView>(Resource.Id.recyclerview_dates);
        layoutManagerDates = new LinearLayoutManager(Context);
        datesRV.SetLayoutManager(layoutManagerDates);
        // The list button panel stays hidden until SetAppointments receives at least one
        // appointment.
        newDateButtonListPanel.Visibility = ViewStates.Gone;         

        // Marks the title as a heading and asks accessibility services to focus it as soon as the
        // views are built.
        title.SetAccessibilityHeadingApi(true);
        title.Focusable = true;
        title.FocusedByDefault = true;
        title.SendAccessibilityEvent(EventTypes.ViewFocused);
    }

    protected override void ApplyTranslates()
    {
        base.ApplyTranslates();
        newDateButton.Text = "MyAppointments.NewDateButton.Text".GetLocalizedString();
        newDateButton.ContentDescription = "MyAppointments.NewDateButton.AccesibilityText".GetLocalizedString();
        newDateButtonList.Text = "MyAppointments.NewDateButton.Text".GetLocalizedString();
        newDateButtonList.ContentDescription = "MyAppointments.NewDateButton.AccesibilityText".GetLocalizedString();
        title.Text = "MyAppointments.Title".GetLocalizedString();
        // Branches on the reminder panel's visibility, which SetAppointments sets before calling
        // this method, so the visibility change has to come first.
        if (linearRemember.Visibility == ViewStates.Gone)
        {
            content.Text = "MyAppointments.DatesContent".GetLocalizedString();
            // With appointments listed the reminder panel is gone, so its title and HTML text are
            // left as they were.
            return;
        }
        else 
        {
            if (isUserLogged)
            {
                content.Text = "MyAppointments.NoDatesContent".GetLocalizedString();
            }
            else
            {
                content.Text = "MyAppointments.Anonymous".GetLocalizedString();
            }
        }
        rememberTitle.Text = "MyAppointments.RememberTitle".GetLocalizedString();

        string remember = "MyAppointments.Remember.Text".GetLocalizedString();
        // The inner format puts the selected language into the help URL pattern, and the outer one
        // places that URL into the localized reminder text.
        remember = string.Format(remember, string.Format(DomainConstants.WEBVIEW_SCHEME_URL + DomainConstants.HelpConsultFormUrl, LocalizationExtension.GetUrlSelectedLang()));
        rememberContent.TextFormatted =
            AndroidX.Core.Text.HtmlCompat.FromHtml(
                remember,
                AndroidX.Core.Text.HtmlCompat.FromHtmlModeCompact);
        // LinkMovementMethod makes the links in the HTML reminder text respond to taps.
        rememberContent.MovementMethod = Android.Text.Method.LinkMovementMethod.Instance;
    }

    public void SetAppointments(List<AppointmentInfo> appointments)
    {
        // Null and empty lists take the same path: an empty adapter is attached so no rows show,
        // and the reminder panel and single button appear instead.
        if (appointments != null && appointments.Count != 0)
        {
            linearRemember.Visibility = ViewStates.Gone;
            newDateButton.Visibility = ViewStates.Gone;
            newDateButtonListPanel.Visibility = ViewStates.Visible;
            // A new adapter is created on every call, and the click subscription is attached only
            // to that new adapter.
            adapter = new MyAppointmentsAdapter(Context, appointments);
            adapter.AppointmentClicked += (o, info) =>
            {
                presenter.AppointmentClicked(info);
            };
            datesRV.SetAdapter(adapter);
        }
        else
        {
            linearRemember.Visibility = ViewStates.Visible;
            newDateButton.Visibility = ViewStates.Visible;
            newDateButtonListPanel.Visibility = ViewStates.Gone;
            adapter = new MyAppointmentsAdapter(Context, new List<AppointmentInfo>());
            datesRV.SetAdapter(adapter);
        }

        // Re-applies texts so the content message matches the visibility just set.
        ApplyTranslates();
    }

    public void SetIsLogged(bool isUserLogged)
    {
        this.isUserLogged = isUserLogged;
        // Re-applies texts so the content message switches between the no-appointments and
        // anonymous wording.
        ApplyTranslates();
    }

    public void ShowNotLoggedDialog(string titleText, string contentText, string loginBtnText, Action loginAction, string continueBtnText, Action continueAction)
    {
        BaseErrorDialog dialog = new BaseErrorDialog(DomainConstants.DialogType.Info, titleText);
        var vista = LayoutInflater.Inflate(Resource.Layout.dialog_simple, null);

        var dialogText = vista.FindViewById<TextView>(Resource.Id.dialog_simple_text);
        var loginBtn = vista.FindViewById<Button>(Resource.Id.dialog_simple_login_btn);
        var continueBtn = vista.FindViewById<Button>(Resource.Id.dialog_simple_continue_btn);

        // Each button runs its action first, if one was given, and then dismisses the dialog.
        loginBtn.Click += (e, o) =>
        {
            loginAction?.Invoke();
            dialog.Dismiss();
        };
        continueBtn.Click += (e, o) =>
        {
            continueAction?.Invoke();
            dialog.Dismiss();
        };
        // contentText and the button texts are treated as localization keys and resolved here,
        // while titleText goes to the dialog as given.
        dialogText.Text = contentText.GetLocalizedString();
        loginBtn.Text = loginBtnText.GetLocalizedString();
        continueBtn.Text = continueBtnText.GetLocalizedString();
        dialog.SetContent(vista);
        // The hosting Context must be a BasicActivity; any other type makes this cast throw
        // InvalidCastException.
        FragmentTransaction ft = ((global::Droid.UI.BasicActivity)Context).SupportFragmentManager.BeginTransaction();
        dialog.Show(ft, "dialog_error");
    }

    public void ShowDialog(string title, string description, string btnTitle, Action btnAction, DomainConstants.DialogType type)
    {
        // Delegates to the shared dialog helper with the same arguments.
        this.CreateAndShowSimpleDialog(title, description, btnTitle, btnAction, type);
    }
}
