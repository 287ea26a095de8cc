/*
 * Navigation from the appointments tab: a chosen appointment opens its detail screen with the
 * appointment as JSON, identity opens as a dialog fragment, and a new appointment starts
 * MAkeAppointmentActivity.
 */
using Android.Content;
using DRADETO.Droid.UI.Features.AppointmentDetail;
using DRADETO.Droid.UI.Features.MakeAppointment;
using DRADETO.Domain.Model.Appointment;
using DRADETO.Presentation.Navigation;
using DRADETO.Presentation.UI.Features.Identity;
using Droid.Navigation;
using Newtonsoft.Json;

namespace DRADETO.Droid.Navigation
{
    public class MyAppointmentsNavigator : BaseNavigator, IMyAppointmentsNavigator
    {
        public void OpenAppointmentDetail(AppointmentInfo info)
        {
            var intent = new Android.Content.Intent(activity, typeof(UI.Features.AppointmentDetail.AppointmentDetailActivity));
            // The appointment is serialized under appointmentInfo, and the detail screen must read
            // the same key and type.
            intent.PutExtra("appointmentInfo", JsonConvert.SerializeObject(info));

            (activity as UI.Base.DRADETOBasicActivity).StartActivityPrevView(intent);
        }

        public void OpenContactForm(string url)
        {
            
        }

        public void OpenIdentity(IIDentityReceiver iDentityPresenter)
        {
            // The dialog is bound to the receiver passed in, with false in the simulate position
            // LoginNavigator uses.
            UI.Features.Identity.IdentityDialogFragment.NewInstance(iDentityPresenter, false).ShowPrevView(activity, "identity");
        }

        public void OpenMakeAppointment()
        {
            var intent = new Android.Content.Intent(activity, typeof(MAkeAppointmentActivity));
            // This uses plain StartActivity, whereas OfficeDetailNavigator.GoNewDate starts the
            // same activity through StartActivityPrevView.
            activity.StartActivity(intent);
        }
    }
}
