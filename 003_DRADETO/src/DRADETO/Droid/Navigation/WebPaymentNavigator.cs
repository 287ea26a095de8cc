/*
 * Closes the web payment by dismissing the inherited dialog field, not by finishing an activity.
 */
using DRADETO.Presentation.Navigation;
using Droid.Navigation;

namespace DRADETO.Droid.Navigation
{
    public class WebPaymentNavigator :
        BaseNavigator,
        IWebPaymentNavigator
    {
        public void Close()
        {
            dialog.Dismiss();
        }
    }
}
