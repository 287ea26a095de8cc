/*
 * Navigation contract for the more options menu, reaching help, settings, CSV, my data, documents,
 * taxes, news, simulators, certificates and digital certificates.
 */
using DRADETO.Presentation.UI.Features.Identity;
using Presentation.Navigation.Base;

namespace DRADETO.Presentation.Navigation;

public interface IMoreOptionsNavigator : IBaseNavigator
{
    void GoToHelp();
    void GoToSettings();
    void GoToCSV();
    void GoToMyData();
    void GoToMyDocuments();
    void GoToTaxes();
    void GoToNews();
    void GoToSimulators();
    void GoToXatbot(string url);
    void GoToCertificates();
    void GoToDigitalCertificates();
    void OpenUrl(string url);
    /// <summary>
    /// Hands over an IIDentityReceiver so the identity flow can report UserLogged or UserError
    /// back.
    /// </summary>
    void OpenIdentity(IIDentityReceiver iDentityPresenter);
}
