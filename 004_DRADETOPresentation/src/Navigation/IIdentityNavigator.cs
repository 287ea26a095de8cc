/*
 * Navigation contract for identity: close or go to digital certificates.
 */
using Presentation.Navigation.Base;

namespace DRADETO.Presentation.Navigation;

public interface IIdentityNavigator : IBaseNavigator
{
    void Close();

    void GoToDigitalCertificates();
}
