/*
 * Runs a step-by-step appointment booking flow for a view. The steps already visited sit on a
 * stack, and the top of that stack is always the step on screen. Each NextStep call reads the top
 * step, stores the user's choice in a shared AppointmentDraft and pushes the next step, while
 * PreviousStep pops back without refetching dates. Procedures, free days, hours, provinces,
 * municipalities and notaries come from use cases and are passed to the view, and several of these
 * results are posted to MainThread. Submission first gets a reCAPTCHA token, then sends the draft
 * and, on success, lets the user open the resulting document or save to the calendar before the
 * navigator closes the screen.
 */
using DRADETO.Domain;
using DRADETO.Domain.Model;
using DRADETO.Domain.Model.Appointment;
using DRADETO.Domain.Model.EditData;
using DRADETO.Domain.Model.Identity;
using DRADETO.Domain.Model.Maps;
using DRADETO.Domain.Services;
using DRADETO.Domain.UseCase;
using DRADETO.Presentation.Navigation;
using DRADETO.Presentation.UI.Features.Main;
using Presentation.UI.Base;
using System.Globalization;
using System.Text.RegularExpressions;
using DRADETO.Domain.Model.Base;
using Messenger;
using System.Net.Mail;
using DRADETO.Domain.Utils;
using DRADETO.Domain.Messages;
using Microsoft.Maui.ApplicationModel;
using ServiceLocator;
using static DRADETO.Domain.DomainConstants;

namespace DRADETO.Presentation.UI.Features.MakeAppointment
{

    public class MakeAppointmentPresenter : BasePresenter<MakeAppointmentUI, IMakeAppointmentNavigator>
    {
        /// <summary>
        /// History of shown steps with the current step on top. UpdateTitleStep and CurrentStep
        /// read the top, so every change must push or pop before the view is updated.
        /// </summary>
        private Stack<AppointmentStepEnum> steps = new Stack<AppointmentStepEnum>();

        private readonly GetAppointmentDaysUseCase getAppointmentDaysUseCase;
        private readonly GetAppointmentHoursUseCase getAppointmentHoursUseCase;
        private readonly GetNewAppointmentRequestDataUseCase getNewAppointmentRequestDataUseCase;
        private readonly GetUserUseCase getUserUseCase;
        private readonly MakeAppointmentUseCase makeAppointmentUseCase;
        private readonly IRecaptchaService recaptchaService;

        private readonly GetProvinceUseCase getProvinceUseCase;
        private readonly GetCountriesUseCase getCountriesUseCase;
        private readonly GetMunicipalityUseCase getMunicipalityUseCase;
        private readonly GetAppointmentNotaryUseCase getAppointmentNotaryUseCase;
        private readonly GetAppointmentDocumentUseCase getAppointmentDocumentUseCase;

        /// <summary>
        /// Collects every choice made across the steps (procedure, channel, office, date and
        /// personal data). MakeAppointmentUseCase receives this object at submission.
        /// </summary>
        private AppointmentDraft appointmentDraft = new AppointmentDraft();

        /// <summary>
        /// Set when the first step is left, and it is the same object the view passed in. Channel
        /// values written to the selected procedure are therefore visible here too.
        /// </summary>
        private AppointmentProcedure currentProcedure = null;
        /// <summary>
        /// Holds either an office picked from the list or, for channels other than face-to-face,
        /// the central office built for that channel. UpdateOfficeSelected compares its CenterId to
        /// decide whether days must be reloaded.
        /// </summary>
        private OfficeData officeSelected = null;

        /// <summary>
        /// Available days gathered over several months by GetAppointmentDays. currentFreeDayIndx
        /// points at the day whose hours are shown and stays within 0..Count-1 whenever the list is
        /// non-empty.
        /// </summary>
        private List<AppointmentDay> freeDays = null;
        private int currentFreeDayIndx = 0;
        /// <summary>
        /// Filled by SetOffices and read only by GetOffices, and only for face-to-face
        /// appointments.
        /// </summary>
        private List<OfficeData> offices = null;
        /// <summary>
        /// Cache for GetProcedures. Once it is set, later calls hand it to the view without a
        /// request.
        /// </summary>
        private IEnumerable<AppointmentProcedure> procedures = null;

        /// <summary>
        /// Carries the choice made at confirmation until the success dialog or the PDF-closed
        /// message runs. Either of those decides from it whether to save to the calendar before
        /// closing.
        /// </summary>
        private bool saveCalendar = false;
        /// <summary>
        /// Set by PreviousStep and cleared by any forward move. While it is set, GetAppointmentDays
        /// returns at once, so returning to the date step keeps the days already loaded.
        /// </summary>
        private bool isPreviousStepPressed = false;

        private AppSession appSession;

        private readonly IMessenger messenger;
        /// <summary>
        /// Token for the PDFClosedMessage subscription. It is taken in OnCreate and released by
        /// Close, OnDestroy or the listener itself, whichever runs.
        /// </summary>
        private MessengerSubscriptionToken token;

        /// <summary>
        /// Resolves every dependency from the service locator, so all of them must be registered
        /// before the presenter is constructed.
        /// </summary>
        public MakeAppointmentPresenter()
        {
            getNewAppointmentRequestDataUseCase = ServiceLocator.Locator.Current.GetService<GetNewAppointmentRequestDataUseCase>();
            getAppointmentDaysUseCase = ServiceLocator.Locator.Current.GetService<GetAppointmentDaysUseCase>();
            getAppointmentHoursUseCase = ServiceLocator.Locator.Current.GetService<GetAppointmentHoursUseCase>();
            getUserUseCase = ServiceLocator.Locator.Current.GetService<GetUserUseCase>();
            makeAppointmentUseCase = ServiceLocator.Locator.Current.GetService<MakeAppointmentUseCase>();
            recaptchaService = ServiceLocator.Locator.Current.GetService<IRecaptchaService>();
            appSession = ServiceLocator.Locator.Current.GetService<AppSession>();
            getProvinceUseCase = ServiceLocator.Locator.Current.GetService<GetProvinceUseCase>();
            getCountriesUseCase = ServiceLocator.Locator.Current.GetService<GetCountriesUseCase>();
            getMunicipalityUseCase = ServiceLocator.Locator.Current.GetService<GetMunicipalityUseCase>();
            getAppointmentNotaryUseCase = ServiceLocator.Locator.Current.GetService<GetAppointmentNotaryUseCase>();
            getAppointmentDocumentUseCase = ServiceLocator.Locator.Current.GetService<GetAppointmentDocumentUseCase>();

            messenger = ServiceLocator.Locator.Current.GetService<IMessenger>();
        }

        /// <summary>
        /// Subscribes first so a PDF-closed message can be handled. It then seeds the stack with
        /// the first step, shows it with nothing to hide and starts loading procedures.
        /// </summary>
        public override void OnCreate()
        {
            base.OnCreate();

            token = messenger.Subscribe<PDFClosedMessage>(PDFClosedMessageListener);
            steps.Push(AppointmentStepEnum.ProcedureType);
            UpdateStepInfo(null, AppointmentStepEnum.ProcedureType);
            // The task is discarded, so OnCreate returns before procedures arrive; the view
            // receives them later through SetProcedures.
            _ = GetProcedures().ConfigureAwait(false);
        }

        public AppointmentProcedure GetCurrentProcedure()
        {
            return currentProcedure;
        }

        public AppointmentDraft GetAppointmentDraft()
        {
            return appointmentDraft;
        }

        /// <summary>
        /// Throws InvalidOperationException if the stack is empty.
        /// </summary>
        public AppointmentStepEnum CurrentStep => steps.Peek();

        /// <summary>
        /// Dispatches on the top step, and data must match it. The first two steps take a
        /// procedure, then come OfficeData, AppointmentHour, a bool for "for me", PersonalData, and
        /// for Confirm a bool meaning save to calendar. A wrong type throws InvalidCastException,
        /// and a null where a bool is expected throws NullReferenceException.
        /// </summary>
        public void NextStep(object data)
        {

            switch (steps.Peek())
            {
                case AppointmentStepEnum.ProcedureType:
                    {
                        GoFromProcedureStepToNextStep((AppointmentProcedure)data);
                        break;
                    }
                case AppointmentStepEnum.Channel:
                    {
                        GoFromChannelStepToNextStep((AppointmentProcedure)data);
                        break;
                    }
                case AppointmentStepEnum.Office:
                    {
                        GoFromOfficeStepToNextStep((OfficeData)data);
                        break;
                    }
                case AppointmentStepEnum.SelectDate:
                    {
                        GoFromSelectDateStepToNextStep((AppointmentHour)data);
                        break;
                    }
                case AppointmentStepEnum.PersonalData:
                    {
                        GoFromPersonalDataToNextStep((bool)data);
                        break;
                    }
                case AppointmentStepEnum.DataForm:
                    {
                        GoFromDataFormStepToNextStep((PersonalData)data);
                        break;
                    }
                case AppointmentStepEnum.Confirm:
                    {
                        SubmitAppointment((bool)data);
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// The argument is not read and the title follows steps.Peek(). The two agree because every
        /// caller pushes or pops before calling.
        /// </summary>
        public void UpdateTitleStep(AppointmentStepEnum currentStep)
        {
            switch (steps.Peek())
            {
                case AppointmentStepEnum.ProcedureType:
                    {
                        View.UpdateTitleStep("MakeAppointment.StepOneStep.Text");
                        break;
                    }
                case AppointmentStepEnum.Channel:
                    {
                        View.UpdateTitleStep("MakeAppointment.StepTwoStep.Text");
                        break;
                    }
                case AppointmentStepEnum.Office:
                    {
                        View.UpdateTitleStep("MakeAppointment.Offices.Title");
                        break;
                    }
                case AppointmentStepEnum.SelectDate:
                    {
                        View.UpdateTitleStep("MakeAppointment.StepDateStep.Text");
                        break;
                    }
                case AppointmentStepEnum.PersonalData:
                    {
                        View.UpdateTitleStep("MakeAppointment.StepPersonalDataStep.Text");
                        break;
                    }
                case AppointmentStepEnum.DataForm:
                    {
                        View.UpdateTitleStep("MakeAppointment.StepDataFormStep.Text");
                        break;
                    }
                case AppointmentStepEnum.Confirm:
                    {
                        View.UpdateTitleStep("MakeAppointment.StepConfirmStep.Text");
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// Routes one field's text to its checker. Fields without a checker return false.
        /// </summary>
        public bool CheckUserInput(string data, PersonalData.Field field)
        {
            bool result = false;
            switch (field)
            {
                case PersonalData.Field.Name:
                    result = CheckName(data);
                    break;
                case PersonalData.Field.Surname:
                    result = CheckSurName(data);
                    break;
                case PersonalData.Field.NIF:
                    result = CheckNIFOrNIE(data);
                    break;
                case PersonalData.Field.Phone:
                    result = CheckPhone(data);
                    break;
                case PersonalData.Field.Mail:
                    result = CheckMail(data);
                    break;
                default:
                    break;
            }

            return result;
        }

        /// <summary>
        /// Pops the current step and shows the one below it. It needs at least two entries: from
        /// the first step the pop empties the stack and Peek throws InvalidOperationException.
        /// </summary>
        public void PreviousStep()
        {

            isPreviousStepPressed = true;
            // Arguments are evaluated left to right. Pop runs first and returns the step to hide,
            // then Peek returns the step beneath it, which is the one being returned to.
            UpdateStepInfo(steps.Pop(), steps.Peek());
        }

        /// <summary>
        /// Choosing an office with the same CenterId as the current one does nothing. A different
        /// office updates the draft and reloads free days, and clearing the back flag first is what
        /// lets GetAppointmentDays run.
        /// </summary>
        public async Task UpdateOfficeSelected(OfficeData officeData)
        {
            if (officeSelected != null && officeSelected.CenterId == officeData.CenterId)
            {
                return;
            }

            isPreviousStepPressed = false;
            SaveOfficeInfo(officeData);
            officeSelected = officeData;

            await GetAppointmentDays();
        }

        /// <summary>
        /// Hides the current step, pushes the new one and shows it. It also clears the back flag so
        /// the next date load fetches fresh data.
        /// </summary>
        private void ShowNextStep(AppointmentStepEnum step)
        {

            isPreviousStepPressed = false;
            AppointmentStepEnum stepToHide = steps.Peek();
            steps.Push(step);
            UpdateStepInfo(stepToHide, step);
        }

        /// <summary>
        /// Compares the session's login type. GoFromSelectDateStepToNextStep uses a different test,
        /// whether the session has a User.
        /// </summary>
        public bool isLogged()
        {
            return appSession.LoginType.Equals(LoginType.Logged);
        }

        /// <summary>
        /// stepToHide is null only for the first step shown in OnCreate.
        /// </summary>
        private void UpdateStepInfo(AppointmentStepEnum? stepToHide, AppointmentStepEnum stepToShow)
        {
            if (stepToHide != null)
            {
                View.HideStep((AppointmentStepEnum)stepToHide);
            }

            UpdateTitleStep(stepToShow);

            View.ShowStep(stepToShow);
        }

        /// <summary>
        /// Copies the chosen procedure into the draft and picks the next step. Channel comes next
        /// when there is a choice of channel; otherwise the single channel decides between Office
        /// (face-to-face) and SelectDate with the central office.
        /// </summary>
        private void GoFromProcedureStepToNextStep(AppointmentProcedure selectedAppointment)
        {
            currentProcedure = selectedAppointment;
            appointmentDraft.ProcedureName = selectedAppointment.GetDescriptionLocalized;
            appointmentDraft.ProcedureCodType = selectedAppointment.Code;
            appointmentDraft.AppointmentTypeSelected = currentProcedure.AppointmentTypeSelected;
            appointmentDraft.HasNotarialDocument = selectedAppointment.HasNotarialDocument;

            if (selectedAppointment.HasMoreThanOneChannel)
            {
                ShowNextStep(AppointmentStepEnum.Channel);
            }
            else
            {

                // Writes the single channel back onto the procedure object. Because
                // currentProcedure is that same object, the next line reads the value just set and
                // replaces the one copied into the draft above.
                selectedAppointment.AppointmentTypeSelected = selectedAppointment.GetUniqueChannel;
                appointmentDraft.AppointmentTypeSelected = currentProcedure.AppointmentTypeSelected;

                if (selectedAppointment.AppointmentTypeSelected != AppointmentTypeEnum.FaceToFace)
                {
                    // Channels other than face-to-face skip the office list and use a central
                    // office built for that channel. The day and hour queries then use its id.
                    officeSelected = OfficeData.CentralOffice(appointmentDraft.AppointmentTypeSelected);
                    appointmentDraft.OfficeId = officeSelected.OfficeId;
                    ShowNextStep(AppointmentStepEnum.SelectDate);
                }
                else
                {
                    ShowNextStep(AppointmentStepEnum.Office);
                }
            }
        }

        /// <summary>
        /// The draft's channel comes from currentProcedure, while the branch tests the argument.
        /// The argument must carry the same selection for the chosen office and the draft to agree.
        /// </summary>
        private void GoFromChannelStepToNextStep(AppointmentProcedure selectedAppointment)
        {
            appointmentDraft.AppointmentTypeSelected = currentProcedure.AppointmentTypeSelected;
            if (selectedAppointment.AppointmentTypeSelected == AppointmentTypeEnum.FaceToFace)
            {
                ShowNextStep(AppointmentStepEnum.Office);
            }
            else
            {
                officeSelected = OfficeData.CentralOffice(appointmentDraft.AppointmentTypeSelected);
                appointmentDraft.OfficeId = officeSelected.OfficeId;
                ShowNextStep(AppointmentStepEnum.SelectDate);
            }
        }

        /// <summary>
        /// Makes the same draft update as UpdateOfficeSelected, but moves on to the date step
        /// instead of loading days itself.
        /// </summary>
        private void GoFromOfficeStepToNextStep(OfficeData officeData)
        {
            SaveOfficeInfo(officeData);
            officeSelected = officeData;
            ShowNextStep(AppointmentStepEnum.SelectDate);
        }

        /// <summary>
        /// Shows the data form and starts a province load without awaiting it. When the appointment
        /// is for the user, the form is pre-filled from the session user. The last two arguments
        /// tell the form whether a notarial document applies and whether the channel is Phone.
        /// </summary>
        private void GoFromPersonalDataToNextStep(bool appointmentIsForMe)
        {
            ShowNextStep(AppointmentStepEnum.DataForm);
            _ = GetProvinces().ConfigureAwait(false);

            if (appointmentIsForMe)
            {
                UserInfo user = ServiceLocator.Locator.Current.GetService<AppSession>().User;
                View.SetUserInfo(
                    user,
                    appointmentDraft.HasNotarialDocument,
                    appointmentDraft.AppointmentTypeSelected == AppointmentTypeEnum.Phone);
            }
            else
            {
                View.SetUserInfo(
                    null,
                    appointmentDraft.HasNotarialDocument,
                    appointmentDraft.AppointmentTypeSelected == AppointmentTypeEnum.Phone);
            }
        }

        /// <summary>
        /// Stores the chosen hour's sequence id and its parsed date. ParseExact throws
        /// FormatException if the Id does not follow DATE_TIME_WITH_HOUR_FORMAT.
        /// </summary>
        private void GoFromSelectDateStepToNextStep(AppointmentHour hourSelected)
        {
            appointmentDraft.SequenceId = hourSelected.SecuenceId;
            appointmentDraft.DateSelected = DateTime.ParseExact(hourSelected.Id, DomainConstants.DATE_TIME_WITH_HOUR_FORMAT, CultureInfo.InvariantCulture);

            // With a session user, the next step asks whether the appointment is for that user.
            // Without one, the flow skips PersonalData and goes straight to an empty data form.
            if (ServiceLocator.Locator.Current.GetService<AppSession>().User != null)
            {
                ShowNextStep(AppointmentStepEnum.PersonalData);
            }
            else
            {
                ShowNextStep(AppointmentStepEnum.DataForm);
                View.SetUserInfo(
                    null,
                    appointmentDraft.HasNotarialDocument,
                    appointmentDraft.AppointmentTypeSelected == AppointmentTypeEnum.Phone);

                _ = GetProvinces().ConfigureAwait(false);

            }
        }

        /// <summary>
        /// Only complete and valid data reaches the draft. Otherwise the user stays on the form and
        /// sees an error dialog.
        /// </summary>
        private void GoFromDataFormStepToNextStep(PersonalData data)
        {

            if (data.IsCompleteAndValid())
            {
                appointmentDraft.PersonalData = data;
                ShowNextStep(AppointmentStepEnum.Confirm);
                View.SetConfirmViewData(appointmentDraft);
            }
            else
            {
                View.ShowDialog("MakeAppointment.ErrorTitle.Text",
                    "MakeAppointment.ErrorDescription.Text", "MakeAppointment.DialogActionBtn.Text",
                    null, DialogType.Error);
            }
        }

        private void SaveOfficeInfo(OfficeData officeData)
        {
            appointmentDraft.OfficeId = officeData.OfficeId;
            appointmentDraft.OfficeName = officeData.Name;
            // Builds "Address, PostalCode City"; for example, parts A, P and C give "A, P C".
            appointmentDraft.OfficeAddress = officeData.Address + ", " + officeData.PostalCode + " " + officeData.City;
        }

        /// <summary>
        /// Shows loading and records the calendar choice in the field. It then makes sure a
        /// reCAPTCHA client exists before asking for a token, and both paths end in
        /// GetTokenCallback.
        /// </summary>
        private void SubmitAppointment(bool saveCalendar)
        {
            View.ShowLoading(0);
            this.saveCalendar = saveCalendar;

            if (!recaptchaService.HasClient())
            {
                recaptchaService.GetClient(GetClientCallback);
            }
            else
            {
                recaptchaService.GetToken(GetTokenCallback);
            }
        }

        /// <summary>
        /// Runs when client creation completes. On success it goes straight on to token retrieval;
        /// on error it hides loading and shows the error on the main thread.
        /// </summary>
        private void GetClientCallback(bool error, string msg)
        {
            if (error)
            {
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    View.HideLoading(0);
                    View.ShowDialog("MakeAppointment.ErrorTitle.Text",
                        "CSV.ErrorDescription.Text", "MakeAppointment.DialogActionBtn.Text",
                        null, DialogType.Error);
                });
            }
            else
            {
                recaptchaService.GetToken(GetTokenCallback);
            }
        }

        /// <summary>
        /// On error the dialog is posted to the main thread. On success the submission runs on the
        /// thread pool through Task.Run and is not awaited.
        /// </summary>
        private void GetTokenCallback(bool error, string msg, string recaptchaToken)
        {
            if (error)
            {
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    View.HideLoading(0);
                    View.ShowDialog("MakeAppointment.ErrorTitle.Text",
                        "CSV.ErrorDescription.Text", "MakeAppointment.DialogActionBtn.Text",
                        null, DialogType.Error);
                });
            }
            else
            {
                _ = Task.Run(() => this.SubmitAppointmentAsync(recaptchaToken));
            }
        }

        /// <summary>
        /// Sends the draft with the token and handles the result on the main thread. On success,
        /// one dialog callback opens the document identified by IdCita, IdCarpeta and the entered
        /// NIF. The other callback saves to the calendar first when that was requested, then
        /// closes.
        /// </summary>
        private async Task SubmitAppointmentAsync(string recaptchaToken)
        {
            View.ShowLoading(0);

            ServiceLocator.Locator.Current.GetService<IAnalyticsService>().TrackButtonClicked("MakeAppointment");

            TaskGenericResponse<AppointmentCreated> response = await makeAppointmentUseCase.Execute(appointmentDraft, recaptchaToken);
            View.HideLoading(0);

            // ProcessResponse may first show a server message dialog, with the success path
            // attached to it instead of run at once.
            MainThread.BeginInvokeOnMainThread(() =>
            {
                ProcessResponse(response, () =>
                {
                    View.ShowDialog("MakeAppointment.ErrorTitle.Text", response.Message,
                    "MakeAppointment.DialogActionBtn.Text",
                    null, DialogType.Error);
                }, () =>
                {
                    View.ShowAppointmentCreatedDialog(
                    "MakeAppointment.SubmitedSuccessfullTitle.Text",
                    "MakeAppointment.SubmitedSuccessfullDescription.Text",
                    "MakeAppointment.SubmitedSuccessfullBtn.Text",
                    "MakeAppointment.SubmitedSuccessfullCancelBtn.Text",
                    () => { ShowDocument(response.Data.IdCita, response.Data.IdCarpeta, appointmentDraft.PersonalData.NIF); },
                    DialogType.Success,
                    () =>
                    {
                        if (saveCalendar)
                        {
                            // Close is passed to SaveCalendar as its continuation rather than
                            // called here.
                            View.SaveCalendar(() => Close());
                        }
                        else
                        {
                            Close();
                        }
                    });
                });
                View.HideLoading(0);
            });

        }

        /// <summary>
        /// Uses the cached list when there is one. Only an ErrorCode above zero counts as failure,
        /// and a failure caches nothing, so a later call requests again.
        /// </summary>
        private async Task GetProcedures()
        {
            if (procedures != null)
            {
                View.SetProcedures(procedures);
                return;
            }

            View.ShowLoading(0);
            TaskGenericResponse<IEnumerable<AppointmentProcedure>> response = await getNewAppointmentRequestDataUseCase.Execute();
            View.HideLoading(0);
            if (response.ErrorCode > 0)
            {
                View.ShowDialog("MakeAppointment.ErrorTitle.Text", response.Message,
                     "MakeAppointment.DialogActionBtn.Text",
                     null, DialogType.Error);
            }
            else
            {
                // Cached only after a successful response.
                procedures = response.Data;
                View.SetProcedures(response.Data);
            }
        }

        /// <summary>
        /// Handles the result on the main thread. The notary list is built with duplicate Ids
        /// removed, keeping the first label and the original order; for example, Ids 1, 2, 1 give
        /// two entries.
        /// </summary>
        private async Task GetAppointmentNotary(string provinceID, string municipalityID, DateTime date)
        {
            View.ShowLoading(0);
            TaskGenericResponse<AppointmentNotary> response =
                await getAppointmentNotaryUseCase.Execute(provinceID, municipalityID, date);
            View.HideLoading(0);
            MainThread.BeginInvokeOnMainThread(() =>
            {

                if (response.ErrorCode > 0)
                {
                    View.ShowDialog(response.TitleMessage, response.Message,
                        "Dialog.OkButton.Text",
                        null, DialogType.Error);
                }
                else
                {
                    var notaryList = response.Data.Notaris.ToList();
                    List<Pair> setNotaryList = new List<Pair>();
                    if (notaryList.Any())
                    {
                        foreach (var notary in notaryList)
                        {
                            if (!setNotaryList.Any(x => x.Key == notary.Id))
                            {
                                setNotaryList.Add(new Pair() { Key = notary.Id, Value = notary.Label });
                            }
                        }
                    }

                    View.SetAppointmentNotaryList(setNotaryList);
                }

            });
        }

        /// <summary>
        /// Makes two chained requests: the country first, then the provinces for that country's Id.
        /// If the country request fails, provinces are never requested and loading is hidden before
        /// the dialog.
        /// </summary>
        private async Task GetProvinces()
        {
            View.ShowLoading(0);
            var countriesResponse = await getCountriesUseCase.Execute();
            if (countriesResponse.ErrorCode > 0)
            {
                View.HideLoading(0);
                View.ShowDialog(countriesResponse.TitleMessage, countriesResponse.Message,
                    "Dialog.OkButton.Text",
                    null, DialogType.Error);

                return;
            }

            var provincesResponse = await getProvinceUseCase.Execute(countriesResponse.Data.Id);
            View.HideLoading(0);
            MainThread.BeginInvokeOnMainThread(() =>
            {
                if (provincesResponse.ErrorCode > 0)
                {
                    View.ShowDialog(provincesResponse.TitleMessage, provincesResponse.Message,
                        "Dialog.OkButton.Text",
                        null, DialogType.Error);
                    return;
                }

                // Keeps only provinces whose Id is one of these four values; every other province
                // in the response is dropped.
                var provinces = provincesResponse.Data.ToList()
                    .Where(x => x.Id == "8" || x.Id == "17" || x.Id == "25" || x.Id == "43").ToList();

                var setProvinceList = new List<Pair>();
                if (provinces.Any())
                {
                    foreach (var province in provinces)
                    {
                        // Skips a repeated Id, so the first label for each Id is kept.
                        if (setProvinceList.Any(x => x.Key == province.Id)) continue;
                        setProvinceList.Add(new Pair() { Key = province.Id, Value = province.Label });
                    }
                }

                View.SetProvinces(setProvinceList);
            });
        }

        /// <summary>
        /// Hides loading on the main thread together with the result handling, whereas GetProvinces
        /// hides it before posting.
        /// </summary>
        private async Task GetMunicipalities(string id)
        {
            View.ShowLoading(0);
            var municipalitiesResponse = await getMunicipalityUseCase.Execute(id);
            MainThread.BeginInvokeOnMainThread(() =>
            {
                View.HideLoading(0);

                if (municipalitiesResponse.ErrorCode > 0)
                {
                    View.ShowDialog(municipalitiesResponse.TitleMessage, municipalitiesResponse.Message,
                        "Dialog.OkButton.Text",
                        null, DialogType.Error);
                    return;
                }

                var municipalities = municipalitiesResponse.Data.ToList();

                var setMunicipalityList = new List<Pair>();
                if (municipalities.Any())
                {
                    foreach (var municipality in municipalities)
                    {
                        if (setMunicipalityList.Any(x => x.Key == municipality.Id)) continue;
                        setMunicipalityList.Add(new Pair() { Key = municipality.Id, Value = municipality.Label });
                    }
                }

                View.SetMunicipalities(setMunicipalityList);
            });
        }

        /// <summary>
        /// For channels other than face-to-face, the list holds only the central office set
        /// earlier. For face-to-face, it is whatever SetOffices stored, and it is null if
        /// SetOffices was never called.
        /// </summary>
        public void GetOffices()
        {
            List<OfficeData> dataToShow = null;
            if (appointmentDraft.AppointmentTypeSelected != AppointmentTypeEnum.FaceToFace)
            {
                dataToShow = new List<OfficeData>();
                dataToShow.Add(officeSelected);
            }
            else
            {
                dataToShow = offices;
            }

            View.SetOfficeList(dataToShow, officeSelected);
        }

        /// <summary>
        /// Collects available days month by month, starting with the current month and covering
        /// NUM_RETRYS_FOR_AVAILABLES_DAYS months. It then loads hours for the first day found. The
        /// method is skipped entirely after a back step so the earlier selection survives.
        /// </summary>
        public async Task GetAppointmentDays()
        {
            int numRetrys = 0;

            if (isPreviousStepPressed) { return; }

            View.ShowLoading(0);
            // Resets the position so the first free day is shown after every reload.
            currentFreeDayIndx = 0;

            if (freeDays != null)
            {
                freeDays.Clear();
            }

            freeDays = new List<AppointmentDay>();
            // Only the year and month of this value are used. AddMonths wraps the month after 12
            // and raises the year; starting in month 11 with three passes queries months 11, 12
            // and then 1 of the next year.
            DateTime date = DateTime.Now;
            while (numRetrys < DomainConstants.NUM_RETRYS_FOR_AVAILABLES_DAYS)
            {

                TaskGenericResponse<IEnumerable<AppointmentDay>> response = await getAppointmentDaysUseCase.Execute(
                    appointmentDraft.OfficeId, appointmentDraft.ProcedureCodType,
                    Utils.GetDescription(appointmentDraft.AppointmentTypeSelected),
                    $"{date.Year}", $"{date.Month}");

                // An error stops the loop. Days already gathered stay in freeDays, but no hours
                // are loaded.
                if (response.ErrorCode > 0)
                {
                    View.ShowDialog(response.TitleMessage, response.Message,
                        "Dialog.OkButton.Text",
                        null, DialogType.Error);
                    View.HideLoading(0);
                    return;
                }
                else
                {
                    // Each kept day is stamped with the queried month and year so later code can
                    // build a full DateTime from its NumDay.
                    var result = response.Data.Where(x => x.TypeDay == AppointmentDayTypesEnum.Available).ToList();

                    result.ForEach(c =>
                    {
                        c.Month = date.Month;
                        c.Year = date.Year;
                    });

                    freeDays.AddRange(result);
                }

                date = date.AddMonths(1);
                numRetrys++;
            }

            // Days are stored in query order, month by month, so index 0 is the first day returned
            // for the earliest month.
            if (freeDays != null && freeDays.Count > 0)
            {
                var dateShow = new DateTime(freeDays[currentFreeDayIndx].Year, freeDays[currentFreeDayIndx].Month, freeDays[currentFreeDayIndx].NumDay);
                await GetAndSetAvailablesHoursFromDay(dateShow);
            }
            else
            {
                // With no free days at all, the view gets the draft's date and an empty hour list.
                View.ShowDialog("MakeAppointment.NoDaysFoundDialogHeader.Text", "MakeAppointment.NoDaysFoundTitle.Text",
                        "Dialog.OkButton.Text",
                        null, DialogType.Error);

                View.SetDayAndHoursAvailables(appointmentDraft.GetDate,
                    new List<AppointmentHour>());
            }

            View.HideLoading(0);
        }

        /// <summary>
        /// Moves one position forward in freeDays. At the last index it shows a no-next-day dialog
        /// and keeps the current day; for example, with three days at index 2, 2+1 is not below 3,
        /// so nothing moves.
        /// </summary>
        public async Task GetNextDayAvailable()
        {
            if (freeDays != null && freeDays.Count > 0)
            {
                if (currentFreeDayIndx + 1 < freeDays.Count)
                {
                    currentFreeDayIndx++;
                    DateTime date = new DateTime(freeDays[currentFreeDayIndx].Year, freeDays[currentFreeDayIndx].Month, freeDays[currentFreeDayIndx].NumDay);
                    await GetAndSetAvailablesHoursFromDay(date);
                }
                else
                {
                    View.ShowDialog("MakeAppointment.NoDaysFoundNextDialogHeader.Text", "MakeAppointment.NoDaysFoundNextTitle.Text",
                        "Dialog.OkButton.Text",
                        null, DialogType.Error);
                }
            }
            else
            {
                View.ShowDialog("MakeAppointment.NoDaysFoundDialogHeader.Text", "MakeAppointment.NoDaysFoundTitle.Text",
                        "Dialog.OkButton.Text",
                        null, DialogType.Error);

                View.SetDayAndHoursAvailables(appointmentDraft.GetDate,
                    new List<AppointmentHour>());
            }
        }

        /// <summary>
        /// Works like GetNextDayAvailable in the other direction. At index 0 it shows a
        /// no-previous-day dialog and keeps the current day.
        /// </summary>
        public async Task GetPreviousDayAvailable()
        {
            if (freeDays != null && freeDays.Count > 0)
            {
                if (currentFreeDayIndx - 1 >= 0)
                {
                    currentFreeDayIndx--;
                    DateTime date = new DateTime(freeDays[currentFreeDayIndx].Year, freeDays[currentFreeDayIndx].Month, freeDays[currentFreeDayIndx].NumDay);
                    await GetAndSetAvailablesHoursFromDay(date);
                }
                else
                {
                    View.ShowDialog("MakeAppointment.NoDaysFoundPrevDialogHeader.Text", "MakeAppointment.NoDaysFoundPrevTitle.Text",
                       "Dialog.OkButton.Text",
                       null, DialogType.Error);
                }
            }
            else
            {
                View.ShowDialog("MakeAppointment.NoDaysFoundDialogHeader.Text", "MakeAppointment.NoDaysFoundTitle.Text",
                        "Dialog.OkButton.Text",
                        null, DialogType.Error);

                View.SetDayAndHoursAvailables(appointmentDraft.GetDate,
                    new List<AppointmentHour>());
            }
        }

        /// <summary>
        /// Looks up the picked date among the free days by day, month and year. If that date is not
        /// free, the user is told, the hours are cleared, and the selection falls back to the first
        /// free day, whose hours are then loaded.
        /// </summary>
        public async Task CheckIfDayIsAvailable(DateTime dateTime)
        {
            if (freeDays != null && freeDays.Count > 0)
            {
                int dayIndex = freeDays.FindIndex(a => (a.NumDay == dateTime.Day && a.Month == dateTime.Month && a.Year == dateTime.Year));
                if (dayIndex >= 0)
                {
                    currentFreeDayIndx = dayIndex;
                    await GetAndSetAvailablesHoursFromDay(dateTime);
                }
                else
                {
                    View.ShowDialog("MakeAppointment.NoDaysFoundDateDialogHeader.Text", "MakeAppointment.NoDaysFoundDateTitle.Text",
                        "Dialog.OkButton.Text",
                        null, DialogType.Error);

                    View.SetDayAndHoursAvailables(appointmentDraft.GetDate,
                        new List<AppointmentHour>());
                    currentFreeDayIndx = 0;
                    var date = new DateTime(freeDays[currentFreeDayIndx].Year, freeDays[currentFreeDayIndx].Month, freeDays[currentFreeDayIndx].NumDay);
                    await GetAndSetAvailablesHoursFromDay(date);
                }
            }
            else
            {
                View.ShowDialog("MakeAppointment.NoDaysFoundDialogHeader.Text", "MakeAppointment.NoDaysFoundTitle.Text",
                        "Dialog.OkButton.Text",
                        null, DialogType.Error);

                View.SetDayAndHoursAvailables(appointmentDraft.GetDate, new List<AppointmentHour>());                
            }
        }


        /// <summary>
        /// Formats the date once with DATE_TIME_FORMAT and uses that same string for the hours
        /// query and the view.
        /// </summary>
        public async Task GetAndSetAvailablesHoursFromDay(DateTime dateTime)
        {
            var dateAvailable = dateTime.ToString(DomainConstants.DATE_TIME_FORMAT);
            var hours = await GetAppointmentHours(dateAvailable);
            View.SetDayAndHoursAvailables(dateAvailable, hours);
        }


        /// <summary>
        /// Queries hours for the draft's office and procedure. On error it shows a dialog but still
        /// returns response.Data.
        /// </summary>
        private async Task<IEnumerable<AppointmentHour>> GetAppointmentHours(string date)
        {
            View.ShowLoading(0);
            TaskGenericResponse<IEnumerable<AppointmentHour>> response = await getAppointmentHoursUseCase.Execute(appointmentDraft.OfficeId,
                appointmentDraft.ProcedureCodType, date);
            if (response.ErrorCode > 0)
            {
                View.ShowDialog("MakeAppointment.ErrorTitle.Text", response.Message,
                    "MakeAppointment.DialogActionBtn.Text",
                    null, DialogType.Error);
            }
            View.HideLoading(0);

            return response.Data;
        }


        /// <summary>
        /// Public way to close the screen; it also drops the PDF subscription through Close.
        /// </summary>
        public void CloseClicked()
        {
            Close();
        }

        /// <summary>
        /// Starts the municipality load without awaiting it; the results reach the view from
        /// GetMunicipalities.
        /// </summary>
        public void ProvinceSelected(string provinceID)
        {
            _ = GetMunicipalities(provinceID).ConfigureAwait(false);
        }

        public void GetAppointmentNotaryList(string provinceID, string municipalityID, DateTime date)
        {
            _ = GetAppointmentNotary(provinceID, municipalityID, date).ConfigureAwait(false);
        }

        #region Check data user fields
        /// <summary>
        /// The first character picks the pattern: a digit selects DNI_REGEX and anything else
        /// selects NIE_REGEX. For example, text starting with '1' is tested against DNI_REGEX. Null
        /// or empty input returns false.
        /// </summary>
        public bool CheckNIFOrNIE(string document)
        {
            bool result = false;

            if (!string.IsNullOrEmpty(document))
            {
                result = Regex.IsMatch(document, char.IsDigit(document[0]) ? DomainConstants.DNI_REGEX : DomainConstants.NIE_REGEX);
            }

            return result;
        }

        /// <summary>
        /// Rejects only null or empty text, so whitespace passes.
        /// </summary>
        public bool CheckName(string name)
        {
            return !string.IsNullOrEmpty(name);
        }

        public bool CheckSurName(string surname)
        {
            return !string.IsNullOrEmpty(surname);
        }

        /// <summary>
        /// Builds a new Regex on each call. Null or empty input returns false without any matching.
        /// </summary>
        public bool CheckPhone(string phone)
        {
            bool result = false;
            if (!string.IsNullOrEmpty(phone))
            {
                Regex rg = new Regex(DomainConstants.PHONE_REGEX);
                result = rg.IsMatch(phone);
            }
            return result;
        }

        /// <summary>
        /// Relies on the MailAddress constructor throwing FormatException for malformed text. Null
        /// and empty input are rejected first because the constructor throws other exception types
        /// for them, which this catch would not handle.
        /// </summary>
        public bool CheckMail(string mail)
        {
            try
            {
                if (string.IsNullOrEmpty(mail)) { return false; }

                _ = new MailAddress(mail);
                return true;
            }
            catch (FormatException)
            {
                return false;
            }
        }
        #endregion

        /// <summary>
        /// An ErrorCode above zero runs actionError. Otherwise, if the response has messages, only
        /// the first is shown, with its own title, subtitle and dialog type, and actionOk is
        /// attached to that dialog. With no messages, actionOk runs directly.
        /// </summary>
        private void ProcessResponse(TaskGenericResponse response, Action actionError, Action actionOk)
        {
            if (response.ErrorCode > 0)
            {
                actionError?.Invoke();
            }
            else if (response.Messages != null && response.Messages.Count() > 0)
            {
                View.ShowDialog(response.Messages.ElementAt(0).Title, response.Messages.ElementAt(0).Subtitle, "Dialog.OkButton.Text", actionOk, response.Messages.ElementAt(0).DialogType);
            }
            else
            {
                actionOk?.Invoke();
            }
        }

        /// <summary>
        /// Starts the document request without awaiting it.
        /// </summary>
        public void ShowDocument(string appointmentId, string documentId, string nif)
        {
            _ = GetDocumentsAsync(appointmentId, documentId, nif).ConfigureAwait(false);
        }

        private async Task GetDocumentsAsync(string appointmentId, string documentId, string nif)
        {
            View.ShowLoading(0);

            TaskGenericResponse<AppointmentDocument> response = await getAppointmentDocumentUseCase.Execute(appointmentId, documentId, nif);
            View.HideLoading(0);

            if (response.ErrorCode > 0)
            {
                View.ShowDialog(response.TitleMessage, response.Message, "Dialog.OkButton.Text", null, DialogType.Error);
            }
            else
            {
                // Passes only the base64 file content to the navigator. On error the navigator is
                // not called.
                navigator.OpenDocument(response.Data.Base64File);
            }
        }

        /// <summary>
        /// Copies the offices into a list; a null argument makes ToList throw
        /// ArgumentNullException.
        /// </summary>
        public void SetOffices(IEnumerable<OfficeData> offices)
        {
            this.offices = offices.ToList();
        }
        public string GetProcedureType()
        {
            return appointmentDraft.ProcedureCodType;
        }

        /// <summary>
        /// currentProcedure is null until the first step is left, so calling this earlier throws
        /// NullReferenceException.
        /// </summary>
        public bool CurrentProcedureHasMoreThanOne()
        {
            return currentProcedure.HasMoreThanOneChannel;
        }
        public override void OnDestroy()
        {
            messenger.Unsubscribe<PDFClosedMessage>(token);
            base.OnDestroy();
        }

        /// <summary>
        /// Drops the PDF subscription before the navigator closes the screen.
        /// </summary>
        private void Close()
        {
            messenger.Unsubscribe<PDFClosedMessage>(token);
            navigator.Close();
        }

        /// <summary>
        /// Unsubscribes before acting, so the message is handled once. It then saves to the
        /// calendar if that was chosen at confirmation, and closes through the navigator.
        /// </summary>
        private void PDFClosedMessageListener(PDFClosedMessage message)
        {
            messenger.Unsubscribe<PDFClosedMessage>(token);
            if (saveCalendar)
            {
                View.SaveCalendar(() => navigator.Close());
            }
            else
            {
                navigator.Close();
            }
        }

        /// <summary>
        /// Starts the launch without awaiting it. The Uri constructor throws UriFormatException for
        /// a string that is not an absolute URI.
        /// </summary>
        public void OpenUrl(string url)
        {
            Launcher.OpenAsync(new Uri(url));
        }
    }
}
