/*
 * Navigation contract for the taxes list: close, browser or web URLs, chatbot, identity, or filed
 * tax headers.
 */
using System.Collections.Generic;
using DRADETO.Domain.Model.Taxes;
using DRADETO.Presentation.UI.Features.Identity;
using Presentation.Navigation.Base;

namespace DRADETO.Presentation.Navigation;

public interface ITaxesListNavigator : IBaseNavigator
{
    void Close();
    void OpenBrowser(string urlInfo);
    void NagivageTo(string url);
    void NavigateToChatbot(string url);

    void OpenIdentity(IIDentityReceiver iDentityPresenter);
    /// <summary>
    /// Passes the list of TaxFiled entries on to the header list screen.
    /// </summary>
    void GoToTaxFiledHeaderList(List<TaxFiled> taxesFiled);
}
