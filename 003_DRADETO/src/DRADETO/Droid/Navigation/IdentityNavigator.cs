/*
 * Navigation for the identity dialog: closing dismisses the dialog instead of finishing an
 * activity, and digital certificates open as a new activity.
 */
using AndroidX.Fragment.App;
using DRADETO.Presentation.Navigation;
using Droid.Navigation;

namespace DRADETO.Droid.Navigation
{
    public class IdentityNavigator : BaseNavigator, IIdentityNavigator
    {
        public void Close()
        {
            dialog.Dismiss();
        }

        public void GoToDigitalCertificates()
        {
            // The dialog is not dismissed when the certificates screen starts.
            var intent = new Android.Content.Intent(activity, typeof(UI.Features.DigitalCertificates.DigitalCertificatesActivity));
            (activity as UI.Base.DRADETOBasicActivity).StartActivityPrevView(intent);
        }
    }
}
