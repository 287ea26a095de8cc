/*
 * Navigation contract for edit-data confirmation: go back or show a PDF string.
 */
using Presentation.Navigation.Base;

namespace DRADETO.Presentation.Navigation;


public interface IEditDataConfirmationNavigator : IBaseNavigator
{
    void GoBack();
    void ShowPDF(string base64String);
}
