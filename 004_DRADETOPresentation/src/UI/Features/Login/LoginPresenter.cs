/*
 * Handles the entry screen. OnCreate stores false for the first-time setting. AccessClicked either
 * clears the session for anonymous use and goes to main, or opens the identity screen with this
 * presenter as the receiver. After a login, UserLogged asks whether the contact-data popup is due,
 * passing the reminder days from local config, and then opens either the contact-data screen or
 * main.
 */
using System.Threading.Tasks;
using DRADETO.Domain.Model;
using DRADETO.Domain.UseCase;
using DRADETO.Presentation.Navigation;
using DRADETO.Presentation.UI.Features.ContactData;
using DRADETO.Presentation.UI.Features.Identity;
using Domain.Services;
using Presentation.UI.Base;

namespace DRADETO.Presentation.UI.Features.Login;

public class LoginPresenter : BasePresenter<LoginUI, ILoginNavigator>, IIDentityReceiver
{
    private readonly ISettingsService settingsService;
    private readonly GetContactDataPopupUseCase getContactDataPopupUseCase;
    private readonly GetLocalConfigUseCase getLocalConfigUseCase;

    public LoginPresenter()
    {
        this.settingsService = ServiceLocator.Locator.Current.GetService<ISettingsService>();
        this.getContactDataPopupUseCase = ServiceLocator.Locator.Current.GetService<GetContactDataPopupUseCase>();
        this.getLocalConfigUseCase = ServiceLocator.Locator.Current.GetService<GetLocalConfigUseCase>();
    }

    public override void OnCreate()
    {
        base.OnCreate();
        this.settingsService.AddOrUpdateValue("FirstTime", false);
    }

    public void AccessClicked(bool anonymous, bool simulate)
    {
        AppSession session = ServiceLocator.Locator.Current.GetService<AppSession>();

        // Anonymous access resets the user, token, payment and simulation fields, so nothing from
        // an earlier login stays in the session.
        if (anonymous)
        {
            session.LoginType = LoginType.Anonymous;
            session.User = null;
            session.AccesToken = null;
            session!.PayAmount = 0;
            session!.PaymentProcedureInfo = null;
            session!.PaymentStateInfo = null;
            session.TokenType = null;
            session.SimulatedUser = false;
            this.navigator.GoMain();
        }
        else
        {
            this.navigator.OpenIdentity(this, simulate);
        }
    }

    private async Task GetContactDataPopup()
    {
        this.View.ShowLoading();

        var days = this.GetDaysToReminderDCFromBbdd();

        var response = await this.getContactDataPopupUseCase.Execute(days);

        this.View.HideLoading();

        // A failed popup check does not block the user, who goes straight to main.
        if (response.ErrorCode > 0)
        {
            this.navigator.GoMain();
        }
        else if (response.Data!.ShowPopup)
        {
            // Registers a factory that builds ContactDataPresenter from the fetched data, so the
            // screen navigated to next shows it.
            ServiceLocator.Locator.CurrentMutable
                .Register<ContactDataPresenter>(() => new ContactDataPresenter(response.Data, false, false));
            this.navigator.GoContactData();
        }
        else
        {
            this.navigator.GoMain();
        }
    }

    private int GetDaysToReminderDCFromBbdd()
    {
        var result = this.getLocalConfigUseCase.Execute();

        // Missing config gives 0 days.
        return result.Data?.DaysToReminderDC ?? 0;
    }

    public void UserLogged()
    {
        _ = this.GetContactDataPopup();
    }

    public void UserError()
    {
    }
}
