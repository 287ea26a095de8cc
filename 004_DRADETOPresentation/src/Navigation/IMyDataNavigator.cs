/*
 * Navigation contract for my data: contact data, going back, a web view, or confirmation with
 * ProcessedInformation.
 */
using DRADETO.Domain.Model.EditData;
using Presentation.Navigation.Base;

namespace DRADETO.Presentation.Navigation;

public interface IMyDataNavigator : IBaseNavigator
{
    void GoToContactData();
    void GoBack();
    /// <summary>
    /// Edit is opened for one notification address, identified by the string passed.
    /// </summary>
    void GoToEditData(string notificationAddressId);
    void OpenWebView(string url);
    void GoToConfirmation(ProcessedInformation info);
}
