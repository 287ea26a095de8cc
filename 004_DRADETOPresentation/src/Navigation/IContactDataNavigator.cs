/*
 * Navigation contract for contact data: go back, close, open a URL, or confirm with
 * ProcessedInformation plus a fromMyData flag.
 */
using DRADETO.Domain.Model.EditData;
using Presentation.Navigation.Base;

namespace DRADETO.Presentation.Navigation;

public interface IContactDataNavigator : IBaseNavigator
{
    void GoToConfirmation(ProcessedInformation info, bool fromMyData);
    void Close();
    void GoBack();
    void OpenBrowser(string url);
}
