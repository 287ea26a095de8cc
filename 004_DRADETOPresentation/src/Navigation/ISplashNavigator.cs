/*
 * Navigation contract for the splash screen: privacy policy, login, maintenance or new version.
 */
using Presentation.Navigation.Base;
using System;

namespace DRADETO.Presentation.Navigation;

public interface ISplashNavigator : IBaseNavigator
{
    void GoPrivacyPolicy();
    /// <summary>
    /// The retryAction is handed to the maintenance screen; GoToNewVersion carries a mandatory
    /// flag.
    /// </summary>
    void GoToInMaintenance(Action retryAction);
    void GoLogin();

    void GoToNewVersion(bool mandatory);
}
