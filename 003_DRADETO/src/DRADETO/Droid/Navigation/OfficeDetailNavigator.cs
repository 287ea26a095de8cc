/*
 * Navigation from an office's detail. Closing finishes the activity, a new appointment opens
 * MAkeAppointmentActivity, identity is shown as a dialog fragment, and income tax opens
 * IncomeTaxActivity.
 */
using DRADETO.Droid.UI.Base;
using DRADETO.Presentation.Navigation;
using DRADETO.Presentation.UI.Features.Identity;
using Droid.Navigation;
using DRADETO.Droid.UI.Features.Identity;
using DRADETO.Droid.UI.Features.MakeAppointment;
using AndroidX.Fragment.App;

namespace DRADETO.Droid.Navigation
{
    public class OfficeDetailNavigator : BaseNavigator, IOfficeDetailNavigator
    {

        public void Close()
        {
            activity.Finish();
        }

        public void GoNewDate()
        {
            // Started through StartActivityPrevView, so the host must be a DRADETOBasicActivity or
            // the as-cast yields null and the call throws.
            var intent = new Android.Content.Intent(activity, typeof(MAkeAppointmentActivity));
            (activity as UI.Base.DRADETOBasicActivity).StartActivityPrevView(intent);
        }

        public void OpenIdentity(IIDentityReceiver iDentityPresenter)
        {
            // The receiver is handed to the dialog with false in the simulate position.
            IdentityDialogFragment.NewInstance(iDentityPresenter, false).ShowPrevView(activity, "identity");
        }

        public void GoToIncomeTax()
        {
            // Same destination as HomeNavigator.GoToIncomeTax, reached here from the office
            // detail.
            var intent = new Android.Content.Intent(activity, typeof(UI.Features.IncomeTax.IncomeTaxActivity));
            (activity as UI.Base.DRADETOBasicActivity).StartActivityPrevView(intent);
        }
    }
}
