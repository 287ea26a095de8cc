/*
 * Drives the appointments list screen. On creation, if the session is not logged in, it shows a
 * dialog after a short delay offering to identify or to continue. Each resume shows a loader,
 * loads a procedure-code-to-description map once and then, for logged users, fetches appointments
 * from today and replaces their procedure codes with localized descriptions. Identification
 * success marks the session as logged and moves the main screen to the APPOINTMENT state.
 */
using DRADETO.Domain;
using DRADETO.Domain.Messages;
using DRADETO.Domain.Model;
using DRADETO.Domain.Model.Appointment;
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Model.Main;
using DRADETO.Domain.Services;
using DRADETO.Domain.UseCase;
using DRADETO.Presentation.Navigation;
using Presentation.UI.Base;
using DRADETO.Presentation.UI.Features.Identity;
using DRADETO.Presentation.UI.Features.Main;
using Messenger;
using Microsoft.Maui.ApplicationModel;
using ServiceLocator;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace DRADETO.Presentation.UI.Features.MyAppointments;

public class MyAppointmentsPresenter : BasePresenter<MyAppointmentsUI, IMyAppointmentsNavigator>, IIDentityReceiver
{
  private readonly AppSession appSession;
  private readonly GetNewAppointmentRequestDataUseCase getAppointmentTypesUseCase;
  private readonly GetAppointmentsUseCase getAppointmentsUseCase;

  public MainPresenter? MainPresenter { get; set; }

  /// <summary>
  /// Maps procedure codes to descriptions in the language selected when it was loaded. It stays
  /// null until a load succeeds, and once set it stops GetProcedures from reloading.
  /// </summary>
  Dictionary<string, string> officesMap;
  /// <summary>
  /// CheckLogged shows the not-logged dialog only while this is false.
  /// </summary>
  private bool check = false;

  public MyAppointmentsPresenter()
  {
    this.appSession = ServiceLocator.Locator.Current.GetService<AppSession>();
    this.getAppointmentsUseCase = ServiceLocator.Locator.Current.GetService<GetAppointmentsUseCase>();
    this.getAppointmentTypesUseCase = ServiceLocator.Locator.Current.GetService<GetNewAppointmentRequestDataUseCase>();
  }

  public override void OnCreate()
  {
    base.OnCreate();
    // The task is not awaited, so OnCreate returns at once while the login check runs on.
    CheckLogged().ConfigureAwait(false);
  }

  public override void OnResume()
  {
    base.OnResume();
    // Not awaited, so loading continues after OnResume has returned.
    GetData().ConfigureAwait(false);
  }

  private async Task CheckLogged()
  {
    if (check == false && appSession.LoginType != Domain.Model.LoginType.Logged)
    {
      await Task.Delay(100);

      // The dialog is posted to the main thread. Its continue button has a null action, so
      // choosing it only closes the dialog.
      MainThread.BeginInvokeOnMainThread(() =>
      {
        this.View.ShowNotLoggedDialog("Appointment.NoIdentificationDialog.Title",
                                    "Appointment.NoIdentificationDialog.Description",
                                    "Appointment.NoIdentificationDialog.ButtonIdentify.Text",
                                    () => navigator.OpenIdentity(this),
                                    "Appointment.NoIdentificationDialog.ButtonContinueWithoutIdentifying.Text", null);
      });
    }
  }

  private async Task GetData()
  {
    this.View.ShowLoading();
    // Procedures load first so the code map is ready when appointment codes are replaced.
    await this.GetProcedures();
    await this.GetAndSetAppointments();
    this.View.HideLoading();
  }

  public async Task GetProcedures()
  {
    // Cached after the first success. A failed load leaves it null, so the next resume tries
    // again.
    if (officesMap != null) { return; }
    var response = await this.getAppointmentTypesUseCase.Execute();

    if (response.ErrorCode > 0)
    {
      this.View.ShowDialog(response.TitleMessage, response.Message, "Dialog.OkButton.Text", null, DomainConstants.DialogType.Info);
    }
    else
    {
      officesMap = new Dictionary<string, string>();
      foreach (AppointmentProcedure info in response.Data)
      {
        if (info.ESDescription != null)
        {
          // With a Spanish text present, Catalan uses Description and other languages use
          // ESDescription. Without one, Description is used for every language. A repeated code
          // keeps the last entry.
          officesMap[info.Code] = (Domain.Localization.LocalizationExtension.GetSelectedLang() == Domain.Localization.Language.LanguageCA) ? info.Description : info.ESDescription;
        } else
        {
          officesMap[info.Code] = info.Description;
        }
      }
    }
  }

  private async Task GetAndSetAppointments()
  {
    // Cleared first, so a user who is not logged in ends up with an empty list.
    this.View.SetAppointments(null);
    var isLogged = this.appSession.LoginType == Domain.Model.LoginType.Logged;


    this.View.SetIsLogged(isLogged);

    if (isLogged)
    {
      // The date is today's year, month and day as eight digits with no separators.
      var response = await this.getAppointmentsUseCase.Execute("P", DateTime.Now.ToString("yyyyMMdd"));

      MainThread.BeginInvokeOnMainThread(() =>
      {
        this.ProcessResponse(response,
            actionError: () =>
            {
              this.View.ShowDialog(response.TitleMessage, response.Message, "Dialog.OkButton.Text", null, DomainConstants.DialogType.Info);
            },
            actionOk: () =>
            {
              List<AppointmentInfo> resp = response.Data.ToList();
              resp.ForEach(x =>
              {
                // Codes found in the map are replaced in place. Codes that are missing, or a map
                // not yet loaded, leave the original value.
                if (officesMap != null && x.DescriptionTeci != null && officesMap.TryGetValue(x.DescriptionTeci, out var description))
                {
                  x.DescriptionTeci = description;
                }
              });
              this.View.SetAppointments(resp);
            });

        // Runs after ProcessResponse no matter which branch it took.
        this.View.HideLoading();
      });
    }
  }

  private void ProcessResponse(TaskGenericResponse response, System.Action? actionError, System.Action? actionOk)
  {
    // A positive ErrorCode runs only actionError. Zero or negative codes go on to the message
    // check.
    if (response.ErrorCode > 0)
    {
      if (actionError != null)
      {
        actionError();
      }
      return;
    }

    if (response.Messages != null && response.Messages.Count() > 0)
    {
      // Only the first server message is shown. actionOk is handed to the dialog instead of being
      // called here, so the list update depends on that dialog.
      this.View.ShowDialog(response.Messages.ElementAt(0).Title, response.Messages.ElementAt(0).Subtitle, "Dialog.OkButton.Text", actionOk, response.Messages.ElementAt(0).DialogType);
      return;
    }

    if (actionOk != null)
    {
      actionOk();
    }


  }



  public void CreateNewAppointment()
  {
    this.navigator.OpenMakeAppointment();
  }

  public void OpenContactForm(string url)
  {
    var analyticService = ServiceLocator.Locator.Current.GetService<IAnalyticsService>();
    // The analytics event is recorded before the navigator opens the form.
    analyticService.TrackButtonClicked("EnquiryForm");
    this.navigator.OpenContactForm(url);
  }
  public void AppointmentClicked(AppointmentInfo info)
  {
    this.navigator.OpenAppointmentDetail(info);
  }

  public void UserLogged()
  {
    // Identity callback: it marks the session as logged and has the main presenter redraw and show
    // the APPOINTMENT state.
    this.appSession.LoginType = Domain.Model.LoginType.Logged;
    this.MainPresenter.UpdateUIAndGoToState(MainState.APPOINTMENT);
  }

  /// <summary>
  /// Empty, so a failed identification leaves this screen unchanged.
  /// </summary>
  public void UserError()
  {

  }
}
