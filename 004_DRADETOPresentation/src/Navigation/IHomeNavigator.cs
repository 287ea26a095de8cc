/*
 * Navigation contract for the home screen, routing to news, debts, taxes, help, my data, payment
 * mode, income tax, browser or web URLs and the Xatbot URL.
 */
using DRADETO.Domain.Model.News;
using DRADETO.Domain.Model.Debts;
using DRADETO.Presentation.UI.Features.Home;
using Presentation.Navigation.Base;

namespace DRADETO.Presentation.Navigation;

public interface IHomeNavigator : IBaseNavigator
{
    void OpenNew(NewInfo info);

    void ShowDebts();
    /// <summary>
    /// Takes the concrete HomePresenter, unlike the IIDentityReceiver several other navigators
    /// accept for OpenIdentity.
    /// </summary>
    void OpenIdentity(HomePresenter loginPresenter);
    void OpenBrowser(string urlInfo);

    void NagivageTo(string url);

    void GoToMyData();
    void ShowNews();
    void GoToHelp();
    void ShowDebtDetail(DebtInfo debt);
    void GoPayMode();
    void ShowTaxes();

    void GoToXatbot(string url);

    void GoToIncomeTax();
}
