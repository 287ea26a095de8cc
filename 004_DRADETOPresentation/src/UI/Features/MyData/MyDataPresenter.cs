/*
 * Presenter for the user's data screen. Each resume reloads three things through use cases: the
 * profile, the electronic-notification settings and the notice state. It then shows the first
 * error or fills the view. User actions either open the contact-data flow, or confirm a warning
 * dialog and submit contact data, going to confirmation on success. Opening the contact-data flow
 * first fetches its popup data and registers a ContactDataPresenter factory in the locator. Async
 * work is started without awaiting, so the public methods return before loading ends, and each
 * operation wraps its calls in ShowLoading and HideLoading.
 */
using DRADETO.Domain.Localization;
using DRADETO.Domain.Model;
using DRADETO.Domain.Services;
using DRADETO.Domain.UseCase;
using DRADETO.Presentation.Navigation;
using DRADETO.Presentation.UI.Features.ContactData;
using DRADETO.Presentation.UI.Features.EditData;
using DRADETO.Presentation.UI.Features.Identity;
using Presentation.UI.Base;
using ServiceLocator;
using static DRADETO.Domain.DomainConstants;

namespace DRADETO.Presentation.UI.Features.MyData;
public class MyDataPresenter : BasePresenter<MyDataUI, IMyDataNavigator>
{
    private const string PAGES_ES = "Paginas";
    private const string PAGES_CA = "Pagines";

    private readonly GetMyDataUseCase getMyDataUseCase;
    private readonly GetElectronicNotificationUseCase getElectronicNotificationUseCase;
    private readonly GetContactDataCheckNoticesUseCase getContactDataCheckNoticesUseCase;
    private readonly GetContactDataPopupUseCase getContactDataPopupUseCase;
    private readonly SubmitContactDataUseCase submitContactDataUseCase;
    private readonly GetLocalConfigUseCase getLocalConfigUseCase;

    /// <summary>
    /// All dependencies come from the global locator at construction, so each use case must be
    /// registered before this presenter is built.
    /// </summary>
    public MyDataPresenter()
    {
        this.getMyDataUseCase = Locator.Current.GetService<GetMyDataUseCase>();
        this.getElectronicNotificationUseCase = Locator.Current.GetService<GetElectronicNotificationUseCase>();
        this.getContactDataCheckNoticesUseCase = Locator.Current.GetService<GetContactDataCheckNoticesUseCase>();
        this.getContactDataPopupUseCase = Locator.Current.GetService<GetContactDataPopupUseCase>();
        this.submitContactDataUseCase = Locator.Current.GetService<SubmitContactDataUseCase>();
        this.getLocalConfigUseCase = Locator.Current.GetService<GetLocalConfigUseCase>();
    }

    public override void OnResume()
    {
        base.OnResume();
        // The task is not awaited, so OnResume returns at once and the data reloads every time the
        // screen resumes.
        this.GetData().ConfigureAwait(false);
    }

    public override void OnCreate()
    {
        base.OnCreate();
    }

    private async Task GetData()
    {
        this.View.ShowLoading();

        // The three calls run one after another, not in parallel, and the spinner stays up for all
        // of them.
        var userResponse = await this.getMyDataUseCase.Execute();
        var electronicNotificationResponse = await this.getElectronicNotificationUseCase.Execute();
        var checkNoticesResponse = await this.getContactDataCheckNoticesUseCase.Execute();

        this.View.HideLoading();

        // Errors are checked in a fixed order, so if several calls fail only the user-data error
        // is shown. The view is filled only when all three succeed, because the layout call needs
        // data from each response.
        if (userResponse.ErrorCode > 0)
        {
            this.View.ShowDialog(userResponse.TitleMessage, userResponse.Message, "Dialog.OkButton.Text");
        }
        else if (electronicNotificationResponse.ErrorCode > 0)
        {
            this.View.ShowDialog(electronicNotificationResponse.TitleMessage, electronicNotificationResponse.Message, "Dialog.OkButton.Text");
        }
        else if (checkNoticesResponse.ErrorCode > 0)
        {
            this.View.ShowDialog(checkNoticesResponse.TitleMessage, checkNoticesResponse.Message, "Dialog.OkButton.Text");
        }
        else
        {
            this.View.SetMyData(userResponse.Data);
            this.View.SetElectronicNotificationLayout(electronicNotificationResponse.Data.NotificacioElectronica, checkNoticesResponse.Data.Activated, userResponse.Data, electronicNotificationResponse.Data.Tipo == "2");
        }
    }

    private async Task GetContactDataPopup(bool fromMyData)
    {
        this.View.ShowLoading();

        var response = await this.getContactDataPopupUseCase.Execute(1);

        this.View.HideLoading();

        if (response.ErrorCode > 0)
        {
            this.View.ShowDialog(response.TitleMessage, response.Message, "Dialog.OkButton.Text");
        }
        else
        {
            // The factory captures this call's response and fromMyData value, and it is registered
            // in the mutable locator before navigating.
            Locator.CurrentMutable.Register<ContactDataPresenter>(() => new ContactDataPresenter(response.Data, fromMyData, true));
            this.navigator.GoToContactData();
        }
    }

    /// <summary>
    /// When notices is true the user goes to the contact-data flow and nothing is submitted here.
    /// When it is false, the submission runs only after the user confirms the warning dialog.
    /// </summary>
    public void ChangeNoticesActivation(string email, string phone, bool electronicNotifications, bool notices)
    {
        if (notices)
        {
            this.GoToContactData(true);
        }
        else
        {
            this.View.ShowDialog("MyData.NoticesDialog.Title",
                                "MyData.NoticesDialog.Text",
                                "MyData.NoticesDialog.Button.Text",
                                () =>
                                {
                                    //TRACK
                                    var analyticsService = Locator.Current.GetService<IAnalyticsService>();
                                    // The analytics event fires on confirmation, before the
                                    // submission starts, so it is recorded even if the submission
                                    // later fails.
                                    analyticsService.TrackButtonClicked("BaixaAvisosNotificacionsElectroniques");
                                    //END TRACK
                                    this.ChangeNotificationsActivationTask(email, phone, electronicNotifications, notices).ConfigureAwait(false);
                                },
                                Domain.DomainConstants.DialogType.Warning);
        }
    }

    /// <summary>
    /// Unlike ChangeNoticesActivation, this always asks for confirmation. Both paths end in the
    /// same submission with the caller's values passed through unchanged, and they differ only in
    /// dialog texts and analytics label.
    /// </summary>
    public void ChangeToPostalChannel(string email, string phone, bool electronicNotifications, bool notices)
    {
        this.View.ShowDialog("MyData.PostalDialog.Title",
                                "MyData.PostalDialog.Text",
                                "MyData.PostalDialog.Button.Text",
                                () =>
                                {
                                    //TRACK
                                    var analyticsService = Locator.Current.GetService<IAnalyticsService>();
                                    analyticsService.TrackButtonClicked("BaixaNotificacionsElectroniques");
                                    //END TRACK
                                    this.ChangeNotificationsActivationTask(email, phone, electronicNotifications, notices).ConfigureAwait(false);
                                },
                                Domain.DomainConstants.DialogType.Warning);
    }

    private async Task ChangeNotificationsActivationTask(string email, string phone, bool electronicNotifications, bool notices)
    {
        this.View.ShowLoading();

        // The third argument is always true on both channel-change paths.
        var response = await this.submitContactDataUseCase.Execute(email, phone, true, electronicNotifications, notices);
        
        this.View.HideLoading();

        if (response.ErrorCode > 0)
        {
            this.View.ShowDialog(response.TitleMessage, response.Message, "Dialog.OkButton.Text");
        }
        else
        {
            // Only a successful submission leaves this screen; on error the user stays here and
            // sees a dialog.
            this.navigator.GoToConfirmation(response.Data);
        }
    }

    /// <summary>
    /// Unlike the other use cases, this one is called synchronously and its Data is read directly.
    /// </summary>
    private int GetDaysToReminderDcFromBbdd()
    {
        var localConfig = this.getLocalConfigUseCase.Execute();
        return localConfig.Data.DaysToReminderDC;
    }

    public void EditPostalNotificationAddress()
    {
        // The address id is read from the view, not from presenter state.
        this.navigator.GoToEditData(this.View.GetNotificationAddressId());
    }

    public void ChangeToElectronicChannel()
    {
        this.GoToContactData(true);
    }

    public void GoBack()
    {
        this.navigator.GoBack();
    }

    /// <summary>
    /// checkElectronicNotifications is forwarded as fromMyData to the ContactDataPresenter factory;
    /// every caller in this class passes true.
    /// </summary>
    public void GoToContactData(bool checkElectronicNotifications)
    {
        this.GetContactDataPopup(checkElectronicNotifications).ConfigureAwait(false);
    }

    public void OpenWebView(string url)
    {
        //TRACK
        var logTarget = Domain.Localization.LocalizationExtension.GetSelectedLang() == Domain.Localization.Language.LanguageES ? Domain.DomainConstants.ElectronicChannelUrlES : Domain.DomainConstants.ElectronicChannelUrlCA;
        // The analytics event fires only when the URL exactly equals the channel URL for the
        // current language: the ES one when Spanish is selected, the CA one otherwise. The web
        // view opens for any URL.
        if (url.Equals(logTarget))
        {
            var analyticsService = Locator.Current.GetService<IAnalyticsService>();
            analyticsService.TrackElectronicChannelOpened();
        }
        //END TRACK
        this.navigator.OpenWebView(url);
    }
}
