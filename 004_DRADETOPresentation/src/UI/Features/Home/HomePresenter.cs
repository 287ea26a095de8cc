/*
 * Drives the home screen. On creation it shows the current user, loads news, taxes and debts at
 * the same time behind one loading indicator, and reads the banner flag from local config. Clicks
 * go to the navigator, except the pay tab, which goes back through MainPresenter. A
 * PayCompletedMessage subscription and the identity callback UserLogged both reload taxes and
 * debts. The payedFromHome flag, set when a debt is paid from this screen, decides whether that
 * reload shows the loading indicator.
 */
using DRADETO.Domain;
using DRADETO.Domain.Localization;
using DRADETO.Domain.Messages;
using DRADETO.Domain.Model.Debts;
using DRADETO.Domain.Model.News;
using DRADETO.Domain.Model.Payments;
using DRADETO.Domain.Model.Taxes;
using DRADETO.Domain.Model;
using DRADETO.Domain.Model.Main;
using DRADETO.Domain.Services;
using DRADETO.Domain.UseCase;
using DRADETO.Presentation.Navigation;
using DRADETO.Presentation.UI.Features.Identity;
using Messenger;
using Presentation.UI.Base;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using DRADETO.Domain.Model.Config;
using DRADETO.Presentation.UI.Features.Main;

namespace DRADETO.Presentation.UI.Features.Home;

public class HomePresenter : BasePresenter<HomeUI, IHomeNavigator>, IIDentityReceiver
{
    private readonly GetNewsUseCase getNewsUseCase;
    private readonly GetTaxesUseCase getTaxesUseCase;
    private readonly GetUserUseCase getUserUseCase;
    private readonly GetDebtsUseCase getDebtsUseCase;
    private readonly CreateProcedureFromDebtsUseCase createProcedureFromDebtsUseCase;
    private readonly GetLocalConfigUseCase getLocalConfigUseCase;

    private MessengerSubscriptionToken? payCompletedToken;
    private readonly IMessenger messenger;
    
    /// <summary>
    /// PayDebt sets this flag, and only a message-driven UpdateData clears it. As a result, only
    /// the first refresh after a payment made here shows the loader.
    /// </summary>
    private bool payedFromHome;

    /// <summary>
    /// Assigned from outside. ShowPayClicked uses it to switch tabs, and so does ShowDebtsClicked
    /// for users who are not logged in, so it must be set before those calls.
    /// </summary>
    public MainPresenter MainPresenter { get; set; }
    public HomePresenter()
    {
        this.getNewsUseCase = ServiceLocator.Locator.Current.GetService<GetNewsUseCase>();
        this.getDebtsUseCase = ServiceLocator.Locator.Current.GetService<GetDebtsUseCase>();
        this.getTaxesUseCase = ServiceLocator.Locator.Current.GetService<GetTaxesUseCase>();
        this.getUserUseCase = ServiceLocator.Locator.Current.GetService<GetUserUseCase>();
        this.createProcedureFromDebtsUseCase = ServiceLocator.Locator.Current.GetService<CreateProcedureFromDebtsUseCase>();
        this.getLocalConfigUseCase = ServiceLocator.Locator.Current.GetService<GetLocalConfigUseCase>();
        this.messenger = ServiceLocator.Locator.Current.GetService<IMessenger>();
    }

    public override void OnCreate()
    {
        base.OnCreate();
        this.View.SetUser(this.getUserUseCase.Execute());
        this.payCompletedToken = this.messenger.Subscribe<PayCompletedMessage>(this.PayCompletedMessageReceived);
        // Fire-and-forget: OnCreate returns before any data arrives, and each section of the view
        // fills in as its own request finishes.
        _ = this.GetData();
    }

    public override void OnDestroy()
    {
        // Unsubscribes only when OnCreate actually produced a token.
        if (this.payCompletedToken != null)
        {
            this.messenger?.Unsubscribe<PayCompletedMessage>(this.payCompletedToken);
        }
        base.OnDestroy();
    }

    public void OpenNewClicked(NewInfo info)
    {
        this.navigator.OpenNew(info);
    }

    public void ShowDebtsClicked()
    {
        var session = ServiceLocator.Locator.Current.GetService<AppSession>();

        // Logged users open their debt list. Any other login type goes to the pay tab instead.
        if (session.LoginType == LoginType.Logged)
        {
            this.navigator.ShowDebts();
        }
        else
        {
            this.ShowPayClicked();
        }
    }

    public void ShowNewsClicked()
    {
        this.navigator.ShowNews();
    }

    public void ShowPayClicked()
    {
        MainPresenter.UpdateUIAndGoToState(MainState.PAY);
    }

    public void ShowDebtDetailClicked(DebtInfo debt)
    {
        this.navigator.ShowDebtDetail(debt);
    }

    public void PayDebtDetailClicked(DebtInfo debt)
    {
        _ = this.PayDebt(debt);
    }
    public async Task PayDebt(DebtInfo debt)
    {
        this.payedFromHome = true;
        this.View.ShowLoading();
        // The use case takes a list, so the single debt is wrapped in a one-element list.
        var response =  await this.createProcedureFromDebtsUseCase.Execute(new List<DebtInfo>() { debt });
        this.View.HideLoading();
        // A positive ErrorCode means failure and shows the response's title and message. Otherwise
        // the created procedure and the debt's pending amount go into the shared session before
        // pay mode opens.
        if (response.ErrorCode > 0)
        {
            this.View.ShowDialog(response!.TitleMessage!, response.Message!, "Dialog.OkButton.Text");
        }
        else
        {
            AppSession session = ServiceLocator.Locator.Current.GetService<AppSession>();
            session!.PaymentProcedureInfo = response.Data;
            session!.PayAmount = debt.ImportPendent;
            this.navigator.GoPayMode();
        }
    }

    public void ShowTaxesClicked()
    {
        this.navigator.ShowTaxes();
    }

    public void ShowAllTaxesClicked()
    {
        // These are keys handed to the view for the dialog texts.
        string title = "Webview.Dialog.Title.Text";
        string content = "Webview.Dialog.Description.Text";
        string continueButton = "Webview.Dialog.Continue.Text";
        string cancelButton = "Webview.Dialog.Cancel.Text";
        // The external tax list opens only if the user presses continue, because
        // ShowAllTaxesExternally is passed in as the continue callback.
        this.View.ShowExitDialog(
            title,
            content,
            continueButton,
            cancelButton,
            this.ShowAllTaxesExternally, DomainConstants.DialogType.Warning);
    }

    public void TaxClicked(TaxInfo info)
    {
        var analytics = ServiceLocator.Locator.Current.GetService<IAnalyticsService>();
        analytics.TrackTax(info.Type.ToString());
        this.navigator.NagivageTo(info.Url);
    }

    public void XatbotClicked()
    {
        var url = LocalizationExtension.GetSelectedLang() == Language.LanguageCA ? DomainConstants.XatbotCO2UrlCA : DomainConstants.XatbotCO2UrlES;
        this.navigator.GoToXatbot(url);
    }

    public void TaxInfoClicked(TaxInfo info)
    {
        this.navigator.OpenBrowser(info.UrlInfo);
    }

    public void ShowHelpClicked()
    {
        this.navigator.GoToHelp();
    }

    public void LoginClicked()
    {
        this.navigator.OpenIdentity(this);
    }

    public void BannerClicked()
    {
        this.navigator.GoToIncomeTax();
    }

    public void ShowMyDataClicked()
    {
        ServiceLocator.Locator.Current.GetService<IAnalyticsService>().TrackButtonClicked("MyData");
        this.navigator.GoToMyData();
    }

    /// <summary>
    /// Identity callback after a successful login. It refreshes the user shown and reloads taxes
    /// and debts, but not news.
    /// </summary>
    public void UserLogged()
    {
        this.View.SetUser(this.getUserUseCase.Execute());
        _ = this.UpdateData();
    }

    public void UserError()
    {
    }

    private void ShowAllTaxesExternally()
    {
        var url = LocalizationExtension.GetSelectedLang() == Language.LanguageCA ? "https://taxportal.example/ca/tributs/nostres-tributs/" : "https://taxportal.example/es/tributs/nostres-tributs/";
        this.navigator.OpenBrowser(url);
    }

    private void PayCompletedMessageReceived(PayCompletedMessage msg)
    {
        _ = this.UpdateData(true);
    }

    private async Task GetData()
    {
        // All three loads start here, before the loader appears, and run concurrently. HideLoading
        // waits until every one of them has finished.
        var tasks = new Task[] { this.GetNewsAsync(), this.GetTaxesAsync(), this.GetDebtsAsync() };
        this.View.ShowLoading();
        
        // The banner flag is read synchronously while the loads are in flight.
        this.GetIsBannerActive();
        
        await Task.WhenAll(tasks);
        this.View.HideLoading();
    }

    private async Task UpdateData(bool fromMessage = false)
    {
        var tasks = new Task[] { this.GetTaxesAsync(), this.GetDebtsAsync() };
        // Only a refresh triggered by a payment made from this screen shows the loader. Login
        // refreshes, and payments made elsewhere, update silently.
        if (fromMessage == true && this.payedFromHome)
        {
            this.View.ShowLoading();
        }
        await Task.WhenAll(tasks);
        if (fromMessage == true && this.payedFromHome)
        {
            this.payedFromHome = false;
            this.View.HideLoading();
        }
    }

    private void GetIsBannerActive()
    {
        var result = this.getLocalConfigUseCase.Execute();
        
        if (result.Data != null)
        {
            this.View.SetIsBannerActive(result.Data.IsBannerActive);
        }
    }

    private async Task GetNewsAsync()
    {
        var response = await this.getNewsUseCase.Execute();
        if (response.ErrorCode <= 0)
        {
            // Shows at most the first three news items. A failed call leaves the news section
            // unchanged.
            this.View.SetNews(response.Data!.Take(3));
        }
    }

    private async Task GetTaxesAsync()
    {
        var response = await this.getTaxesUseCase.Execute();

        // On failure the tax list is replaced with an empty one, so no stale entries stay on
        // screen.
        if (response.ErrorCode > 0)
        {
            this.View.SetTaxes(new List<TaxInfo>());
        }
        else
        {
            this.View.SetTaxes(response.Data);
        }
    }

    private async Task GetDebtsAsync()
    {
        // Called with false, 0 and 100. Only the first three results and the reported Total are
        // passed to the view.
        var response = await this.getDebtsUseCase.Execute(false, 0, 100);
        if (response.ErrorCode <= 0)
        {
            if (response?.Data != null && response.Data.Results != null && response.Data.Results.Any())
            {
                this.View.SetDebts(response.Data.Results.Take(3), (int)response.Data.Total!);
            }
            else
            {
                // A missing or empty result list is sent as null with a count of 0. A failed call
                // leaves the debts section untouched.
                this.View.SetDebts(null, 0);
            }
        }
    }
}
