/*
 * Runs a multi-step appointment booking screen inside one frame and acts as the view that the
 * presenter drives. The presenter calls ShowStep and HideStep to swap steps. Each step view is
 * built on its first show, with its return and next events wired to the presenter's PreviousStep
 * and NextStep, and is kept in a field so later shows reuse the same instance. The office step is
 * an OfficeFinderFragment that is shown and hidden rather than added to the frame. The presenter
 * pushes data back through the Set methods, which reach into step views and so only work after
 * that step has been shown.
 */
using DRADETO.Domain;
using DRADETO.Domain.Localization;
using DRADETO.Domain.Model;
using DRADETO.Domain.Model.Appointment;
using DRADETO.Domain.Model.EditData;
using DRADETO.Domain.Model.Identity;
using DRADETO.Droid.UI.Base;
using DRADETO.Droid.UI.Controls;
using DRADETO.Droid.UI.Features.Home;
using DRADETO.Droid.UI.Features.OfficeFinder;
using DRADETO.Presentation.UI.Features.MakeAppointment;
using DRADETO.Presentation.UI.Features.OfficeFinder;
using Droid.UI;
using Android.App;
using Android.Content;
using Android.Text;
using Android.Views;
using Android.Views.Accessibility;
using Android.Widget;
using AndroidX.Core.Content;
using AndroidX.Core.Text;
using AndroidX.Fragment.App;
using Firebase.Analytics;
using DRADETO.Domain.Model.Maps;
using static DRADETO.Domain.Localization.LocalizationExtension;
using static DRADETO.Droid.Utils.Extensions;
using FragmentTransaction = AndroidX.Fragment.App.FragmentTransaction;

namespace DRADETO.Droid.UI.Features.MakeAppointment;

/// <summary>
/// Implements MakeAppointmentUI so the presenter can call back into this fragment to switch steps,
/// fill step views and open dialogs.
/// </summary>
public class MakeAppointmentFragment : DRADETOBaseFragment<MakeAppointmentPresenter>, MakeAppointmentUI
{
    private Stack<AppointmentStepEnum> steps = new();
    private AppointmentDraft appointmentInfo = new();
    private UserInfo userInfo = new();
    private ImageButton buttonClose;
    private TextView textTitle;
    private TextView appointmentPurpleTitle;
    private FrameLayout contentAppointment;
    private MakeAppointmentStepOneView stepOneView;
    private MakeAppointmentStepTwoView stepTwoView;
    private MakeAppointmentStepDateView stepDateView;
    private MakeAppointmentStepPersonalData stepPersonalData;
    private MakeAppointmentStepDataFormView stepDataForm;
    private MakeAppointmentStepConfirmView stepConfirm;
    private OfficeFinderFragment stepOfficeView;
    private AppointmentStepEnum previousStep;
    private bool isLogged = false;

    public static MakeAppointmentFragment NewInstance()
    {
        return new MakeAppointmentFragment();
    }

    /// <summary>
    /// Gives the presenter its view reference; without it none of the presenter's callbacks reach
    /// this fragment.
    /// </summary>
    protected override void AssingPresenterView()
    {
        presenter.View = this;
    }

    protected override int GetFragmentLayout()
    {
        return Resource.Layout.FragmentMakeAppointment;
    }

    /// <summary>
    /// Looks up the header controls and the frame that hosts the current step. The close button is
    /// made focusable, focused by default and announced with a ViewFocused accessibility event, so
    /// screen readers start on it when the screen opens.
    /// </summary>
    protected override void AssingViews(View view)
    {
        textTitle = view.FindViewById<TextView>(Resource.Id.textViewTitle);
        appointmentPurpleTitle = view.FindViewById<TextView>(Resource.Id.appointmentPurpleTitle);
        buttonClose = view.FindViewById<ImageButton>(Resource.Id.btnClose);
        contentAppointment = view.FindViewById<FrameLayout>(Resource.Id.contentAppointment);

        buttonClose.Click += (_, _) => { presenter.CloseClicked(); };
        textTitle.SetAccessibilityHeadingApi(true);
        appointmentPurpleTitle.SetAccessibilityHeadingApi(true);

        buttonClose.Focusable = true;
        buttonClose.FocusedByDefault = true;
        buttonClose.SendAccessibilityEvent(EventTypes.ViewFocused);
    }

    /// <summary>
    /// Runs the base translations first, then sets the title text and the close button's spoken
    /// description from localization keys.
    /// </summary>
    protected override void ApplyTranslates()
    {
        base.ApplyTranslates();
        textTitle.Text = GetLocalizedString("MakeAppointment.Title.Text");
        buttonClose.ContentDescription = GetLocalizedString("MakeAppointment.CloseButton.AccesibilityText");
    }

    /// <summary>
    /// Opens a picker for one of the data form's option lists and, once a choice is continued,
    /// dismisses it and passes the choice to the data form. Which setter runs depends on
    /// optionType; any other option type only dismisses. It dereferences stepDataForm, so the data
    /// form step must already exist.
    /// </summary>
    public void ShowOptionDialog(EditDataSpinnerOptions optionType, List<Pair> options)
    {
        var dialog = new EditDataOptionsDialog(optionType, options);

        dialog.Continue += async (e, o) =>
        {
            dialog.Dismiss();
            switch (optionType)
            {
                case EditDataSpinnerOptions.NotarialProvince:
                    // A province whose key is "-1" is still set on the form but is not sent to
                    // presenter.ProvinceSelected.
                    if (o.Key != "-1")
                    {
                        presenter.ProvinceSelected(o.Key);
                    }
                    
                    stepDataForm.SetProvince(o);
                    break;
                case EditDataSpinnerOptions.NotarialMunicipality:
                    stepDataForm.SetMunicipality(o);
                    break;
                case EditDataSpinnerOptions.Notary:
                    stepDataForm.SetNotary(o);
                    break;
            }
        };
        // Assumes the hosting context is a BasicActivity and shows the dialog through its support
        // fragment manager.
        FragmentTransaction t = (Context as BasicActivity)!.SupportFragmentManager.BeginTransaction();
        dialog.Show(t, "edit data option dialog");
    }

    /// <summary>
    /// Maps each step value to the method that builds or reuses that step and puts it on screen. A
    /// value with no case does nothing.
    /// </summary>
    public void ShowStep(AppointmentStepEnum step)
    {
        switch (step)
        {
            case AppointmentStepEnum.ProcedureType:
                ShowProcedureView();
                break;
            case AppointmentStepEnum.Channel:
                ShowChannelView();
                break;
            case AppointmentStepEnum.Office:
                ShowOfficeView();
                break;
            case AppointmentStepEnum.SelectDate:
                ShowDateView();
                break;
            case AppointmentStepEnum.PersonalData:
                ShowPersonalDataView();
                break;
            case AppointmentStepEnum.DataForm:
                ShowDataFormView();
                break;
            case AppointmentStepEnum.Confirm:
                ShowConfirmationAppointmentView();
                break;
        }
    }

    /// <summary>
    /// Reverses ShowStep: it detaches the step view from the frame but keeps the instance in its
    /// field, so the next show restores the same view with its state. The office step is a fragment
    /// and is hidden instead of removed.
    /// </summary>
    public void HideStep(AppointmentStepEnum step)
    {
        switch (step)
        {
            case AppointmentStepEnum.ProcedureType:
                contentAppointment.RemoveView(stepOneView);
                break;
            case AppointmentStepEnum.Channel:
                contentAppointment.RemoveView(stepTwoView);
                break;
            case AppointmentStepEnum.Office:
                stepOfficeView.Hide();
                break;
            case AppointmentStepEnum.SelectDate:
                contentAppointment.RemoveView(stepDateView);
                break;
            case AppointmentStepEnum.PersonalData:
                contentAppointment.RemoveView(stepPersonalData);
                break;
            case AppointmentStepEnum.DataForm:
                contentAppointment.RemoveView(stepDataForm);
                break;
            case AppointmentStepEnum.Confirm:
                contentAppointment.RemoveView(stepConfirm);
                break;
        }
    }

    /// <summary>
    /// The title is a localization key. Its translated text is parsed as legacy-mode HTML, so
    /// markup in the translation is rendered as styling.
    /// </summary>
    public void UpdateTitleStep(string title)
    {
        appointmentPurpleTitle.TextFormatted = HtmlCompat.FromHtml(GetLocalizedString(title), HtmlCompat.FromHtmlModeLegacy);
    }

    /// <summary>
    /// Forwards to the procedure step view; valid only after ShowProcedureView has created it.
    /// </summary>
    public void SetProcedures(IEnumerable<AppointmentProcedure> data)
    {
        stepOneView.SetAppointmentTypes(data);
    }

    /// <summary>
    /// Fills the office spinner on the date step with the list and preselects officeSelected.
    /// </summary>
    public void SetOfficeList(IEnumerable<OfficeData> data, OfficeData officeSelected)
    {
        stepDateView.SetOfficeSpinner(data, officeSelected);
    }

    /// <summary>
    /// Hands the user data and the two form flags to the data form step, which must already exist.
    /// </summary>
    public void SetUserInfo(UserInfo user, bool hasNotarialDocument, bool mailMandatory)
    {
        stepDataForm.SetDataForm(user, hasNotarialDocument, mailMandatory);
    }

    public void SetConfirmViewData(AppointmentDraft appointmentInfo)
    {
        stepConfirm.SetData(appointmentInfo);
    }

    /// <summary>
    /// Thin wrapper over the shared simple-dialog helper, passing false for its fixed flag after
    /// btnCloseAction.
    /// </summary>
    public void ShowDialog(string title, string description, string btnTitle, Action btnAction,
        DomainConstants.DialogType type, Action btnCloseAction = null, string btnActionAccessibilityLabel = null)
    {
        CreateAndShowSimpleDialog(this, title, description, btnTitle, btnAction, type, btnCloseAction, false,
            btnActionAccessibilityLabel);
    }

    /// <summary>
    /// Builds a two-button dialog. description, btnTitle and btnCloseTitle are localization keys
    /// translated here, while title goes to BaseErrorDialog untranslated. Each button runs its
    /// action if it is not null and then dismisses. btnCloseAction is also given to the dialog
    /// constructor.
    /// </summary>
    public void ShowAppointmentCreatedDialog(string title, string description, string btnTitle, string btnCloseTitle, Action btnAction,
        DomainConstants.DialogType type, Action btnCloseAction)
    {
        var dialog = new BaseErrorDialog(type, title, btnCloseAction, false, false);
        var view = LayoutInflater.Inflate(Resource.Layout.Base_ErrorDialog, null);

        var descriptionText = view.FindViewById<TextView>(Resource.Id.descriptionTextView);
        var btnAccept = view.FindViewById<Button>(Resource.Id.btnAccept);
        var btnClose = view.FindViewById<Button>(Resource.Id.btnCancel);

        btnAccept.Click += (e, o) =>
        {
            btnAction?.Invoke();
            dialog.Dismiss();
        };

        btnClose.Click += (e, o) =>
        {
            btnCloseAction?.Invoke();
            dialog.Dismiss();
        };
        
        descriptionText.Text = GetLocalizedString(description);
        btnAccept.Text = GetLocalizedString(btnTitle);
        btnClose.Text = GetLocalizedString(btnCloseTitle);

        dialog.SetContent(view);
        FragmentTransaction t = (Context as BasicActivity)!.SupportFragmentManager.BeginTransaction();
        dialog.Show(t, "dialog_created");
    }
    
    /// <summary>
    /// Creates the procedure step once. The handler is attached only inside the null check, so
    /// repeated shows do not stack duplicate subscriptions.
    /// </summary>
    private void ShowProcedureView()
    {
        if (stepOneView == null)
        {
            stepOneView = new MakeAppointmentStepOneView(Context);
            stepOneView.OnSelected += (o, e) => { presenter.NextStep(e); };
        }
        // Added on every show. Android throws if a view that still has a parent is added, so
        // HideStep must have removed this view before.
        contentAppointment.AddView(stepOneView);
    }

    private void ShowChannelView()
    {
        if (stepTwoView == null)
        {
            stepTwoView = new MakeAppointmentStepTwoView(Context);
            stepTwoView.OnReturnButtonPressed += (o, e) => { presenter.PreviousStep(); };
            stepTwoView.OnAppoinmentTypeSelected += (o, e) => { presenter.NextStep(e); };
        }
        // The selected procedure is pushed on every show, not only at creation, because it can
        // change after going back to the first step.
        stepTwoView.SetAppointmentTypesSelected(presenter.GetCurrentProcedure());
        contentAppointment.AddView(stepTwoView);
    }

    private void ShowOfficeView()
    {
        if (stepOfficeView == null)
        {
            // Created with a null first argument and the Appointment process.
            stepOfficeView = OfficeFinderFragment.NewInstance(null, Context, Process.Appointment);
            stepOfficeView.OnReturnButtonPressed += (o, e) => { presenter.PreviousStep(); };
            stepOfficeView.OnOfficeSelected += (o, e) =>
            {
                // The presenter receives the finder's offices before advancing, so the list is
                // already stored when the date step asks for offices.
                presenter.SetOffices(stepOfficeView.GetOffices());
                presenter.NextStep(e); 
            };
        }
        // The procedure type is set before Show and the selected procedure after it.
        stepOfficeView.SetProcedureType(presenter.GetProcedureType());
        stepOfficeView.Show();
        stepOfficeView.SetAppointmentTypesSelected(presenter.GetCurrentProcedure());
    }

    /// <summary>
    /// The day navigation, day selection and office change handlers start the presenter's async
    /// calls without awaiting them, so each handler returns at once and results come back later
    /// through SetDayAndHoursAvailables and SetOfficeList.
    /// </summary>
    private void ShowDateView()
    {
        if (stepDateView == null)
        {
            stepDateView = new MakeAppointmentStepDateView(Context);
            stepDateView.OnReturnButtonPressed += (o, e) => { presenter.PreviousStep(); };
            
            stepDateView.OnNextButtonPressed += (o, e) => { presenter.NextStep(e); };
            stepDateView.OnNextDayAvailableBtnPressed += (o, e) =>
            {
                presenter.GetNextDayAvailable().ConfigureAwait(false);
            };
            stepDateView.OnPreviousDayAvailableBtnPressed += (o, e) =>
            {
                presenter.GetPreviousDayAvailable().ConfigureAwait(false);
            };
            stepDateView.OnDaySelectedBtnPressed += (o, e) =>
            {
                presenter.CheckIfDayIsAvailable(e).ConfigureAwait(false);
            };
             stepDateView.OnOfficeSelectedBtnPressed += (o, e) =>
             {
                 presenter.UpdateOfficeSelected(e).ConfigureAwait(false);
             };
        }
        // On each show the view is first given the current draft and procedure, then offices and
        // available days are requested. The view is added to the frame last.
        stepDateView.SetAppointmentTypesSelected(presenter.GetAppointmentDraft(), presenter.CurrentProcedureHasMoreThanOne(), presenter.GetCurrentProcedure());
        presenter.GetOffices();
        presenter.GetAppointmentDays().ConfigureAwait(false);
        contentAppointment.AddView(stepDateView);
    }

    private void ShowPersonalDataView()
    {
        if (stepPersonalData == null)
        {
            stepPersonalData = new MakeAppointmentStepPersonalData(Context);
            stepPersonalData.OnReturnButtonPressed += (o, e) => { presenter.PreviousStep(); };
            stepPersonalData.OnNextButtonPressed += (o, e) => { presenter.NextStep(e); };
        }
        contentAppointment.AddView(stepPersonalData);
    }

    private void ShowDataFormView()
    {
        if (stepDataForm == null)
        {
            // presenter.isLogged() is read only when the form is first built, so a later login
            // state is not seen by an existing form. Input checking is delegated to the
            // presenter's CheckUserInput.
            stepDataForm = new MakeAppointmentStepDataFormView(Context, presenter.isLogged(), this);
            stepDataForm.OnReturnButtonPressed += (o, e) => { presenter.PreviousStep(); };
            stepDataForm.OnNextButtonPressed += (o, e) => { presenter.NextStep(e); };
            stepDataForm.CheckUserInput = presenter.CheckUserInput;
        }
        contentAppointment.AddView(stepDataForm);
    }

    /// <summary>
    /// Builds the confirm step once, with input checks delegated to the presenter.
    /// </summary>
    private void ShowConfirmationAppointmentView()
    {
        if (stepConfirm == null)
        {
            stepConfirm = new MakeAppointmentStepConfirmView(Context);
            stepConfirm.OnReturnButtonPressed += (o, e) => { presenter.PreviousStep(); };
            stepConfirm.OnNextButtonPressed += (o, e) => { presenter.NextStep(e); };
            stepConfirm.CheckUserInput = presenter.CheckUserInput;
        }
        
        // On every show this overrides the step title with the fixed confirm-step text, using the
        // same legacy HTML parsing as UpdateTitleStep.
        appointmentPurpleTitle.TextFormatted = HtmlCompat.FromHtml( GetLocalizedString("MakeAppointment.StepConfirmStep.Text"), HtmlCompat.FromHtmlModeLegacy);
        contentAppointment.AddView(stepConfirm);
    }

    /// <summary>
    /// Shows a warning dialog before leaving for url. Continue dismisses first and then asks the
    /// presenter to open the url, while Cancel only dismisses. It uses this fragment's
    /// FragmentManager rather than the activity's support manager.
    /// </summary>
    public void ShowExternalUrlDialog(string url)
    {
        var dialog = new BaseErrorDialog(DomainConstants.DialogType.Warning, "Webview.Dialog.Title.Text", null, false, false);
        var view = LayoutInflater.Inflate(Resource.Layout.Base_ErrorDialog, null);
        var description = view.FindViewById<TextView>(Resource.Id.descriptionTextView);
        var btnAccept = view.FindViewById<Button>(Resource.Id.btnAccept);
        var btnCancel = view.FindViewById<Button>(Resource.Id.btnCancel);

        btnAccept.Click += (_, _) =>
        {
            dialog.Dismiss();
            presenter.OpenUrl(url);
        };

        btnCancel.Click += (_, _) =>
        {
            dialog.Dismiss();
        };

        description.Text = GetLocalizedString("Webview.Dialog.Description.Text");
        btnAccept.Text = GetLocalizedString("Webview.Dialog.Continue.Text");
        btnCancel.Text = GetLocalizedString("Webview.Dialog.Cancel.Text");

        dialog.SetContent(view);
        FragmentTransaction t = FragmentManager.BeginTransaction();
        dialog.Show(t, "webview_dialog");
    } 

    /// <summary>
    /// Returns true only on the ProcedureType step, leaving back handling to the caller there. On
    /// any other step it asks the presenter to step back and returns false. For example, on Confirm
    /// it calls PreviousStep and returns false.
    /// </summary>
    public bool CheckBackButton()
    {
        var isMainStep = false;
        if (presenter.CurrentStep == AppointmentStepEnum.ProcedureType)
        {
            isMainStep = true;
        }
        else
        {
            presenter.PreviousStep();
        }

        return isMainStep;
    }

    public void SetDayAndHoursAvailables(string date, IEnumerable<AppointmentHour> hours)
    {
        // The hours sequence is copied to a list before being handed to the date view.
        stepDateView.SetDayAndHoursAvailables(date, hours.ToList());
    }

    /// <summary>
    /// Any exception while saving to the calendar is caught and shown as a calendar permission
    /// error. That dialog's button runs whenAdded, so the continuation still runs after a failure.
    /// </summary>
    public void SaveCalendar(System.Action whenAdded)
    {
        try
        {
            stepConfirm.SaveCalendar(whenAdded);
        }
        catch (System.Exception)
        {
            ShowDialog(GetLocalizedString("MakeAppointment.CalendarPermissionErrorTitle.Text"),
                        GetLocalizedString("MakeAppointment.CalendarPermissionErrorDescription.Text"),
                        GetLocalizedString("Dialog.OkButton.Text"),
                        whenAdded,
                        DomainConstants.DialogType.Message);
        }
    }

    /// <summary>
    /// Forwards provinces to the data form, which must already exist.
    /// </summary>
    public void SetProvinces(List<Pair> data)
    {
        stepDataForm.SetProvinces(data);
    }

    /// <summary>
    /// Forwards municipalities to the data form.
    /// </summary>
    public void SetMunicipalities(List<Pair> data)
    {
        stepDataForm.SetMunicipalities(data);
    }

    /// <summary>
    /// Forwards the notary list to the data form.
    /// </summary>
    public void SetAppointmentNotaryList(List<Pair> data)
    {
        stepDataForm.SetAppointmentNotaryList(data);
    }
    
    /// <summary>
    /// Works in the opposite direction from the setters above: a request for notaries is passed on
    /// to the presenter, whose answer returns through SetAppointmentNotaryList.
    /// </summary>
    public void GetAppointmentNotaryList(string provinceID, string municipalityID, DateTime date)
    {
        presenter.GetAppointmentNotaryList(provinceID, municipalityID, date);
    }
}
