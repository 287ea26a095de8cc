/*
 * Navigation contract for office detail: close, go to a new date, open identity, or go to income
 * tax.
 */
using DRADETO.Presentation.UI.Features.Identity;
using Presentation.Navigation.Base;

namespace DRADETO.Presentation.Navigation;

public interface IOfficeDetailNavigator : IBaseNavigator
{
    void Close();
    void GoNewDate();

    void OpenIdentity(IIDentityReceiver iDentityPresenter);

    void GoToIncomeTax();
}
