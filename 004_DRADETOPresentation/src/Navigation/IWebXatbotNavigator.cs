/*
 * Navigation contract for the Xatbot web screen, which routes to PDFs, Telephone012, payment
 * letter, taxes, appointments, URLs, my data and login.
 */
using Presentation.Navigation.Base;

namespace DRADETO.Presentation.Navigation;

public interface IWebXatbotNavigator : IBaseNavigator
{
    void Close();
    void ShowPDF(string base64String);

    void GoTelephone012();

    void ShowPaymentLetter();
    void ShowTaxes();
    void OpenMakeAppointment();
    void NagivageTo(string url);
    void OpenBrowser(string url);
    void GoToMyData();
    void GoToLogin();
}
