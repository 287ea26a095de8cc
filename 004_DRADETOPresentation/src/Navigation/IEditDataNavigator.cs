/*
 * Navigation contract for data editing: go back, open a web view, or confirm with
 * ProcessedInformation.
 */
using DRADETO.Domain.Model.EditData;
using Presentation.Navigation.Base;

namespace DRADETO.Presentation.Navigation;

public interface IEditDataNavigator : IBaseNavigator
{
    void GoBack();
    void GoToConfirmation(ProcessedInformation info);
    void OpenWebView(string url);
}
