/*
 * Splash contract: a no-connection dialog with a retry Action and a flag for whether it can be
 * cancelled.
 */
using global::Presentation.UI.Base;

namespace DRADETO.Presentation.UI.Features.Splash;

public interface SplashUI : IBaseUI
{
    void ShowNoConnectionDialog(bool canCancel, Action retryAction);
}
