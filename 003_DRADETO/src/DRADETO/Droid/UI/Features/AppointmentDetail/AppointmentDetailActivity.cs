/*
 * Hosts the appointment detail screen in a portrait-only activity whose fragment is built from an
 * AppointmentInfo carried as JSON in the starting intent.
 */
using DRADETO.Droid.UI.Base;
using DRADETO.Droid.UI.Features.AppointmentDetail;
using AndroidX.Fragment.App;
using DRADETO.Domain.Model.Appointment;
using Newtonsoft.Json;
using Android.Content.PM;
using Android.Util;
using Android.Views;

namespace DRADETO.Droid.UI.Features.AppointmentDetail
{
    [Android.App.Activity(ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustPan)]
    public class AppointmentDetailActivity : DRADETOBasicActivity
    {
        public const string APPOINTMENT_INFO = "appointmentInfo";

        protected override Fragment CreateFragment()
        {
            // Callers must put a JSON-serialized AppointmentInfo under APPOINTMENT_INFO before
            // starting this activity; the intent also goes to the fragment to set its previous
            // view key.
            var fragment = AppointmentDetailFragment.NewInstance(JsonConvert.DeserializeObject<AppointmentInfo>(Intent.GetStringExtra(APPOINTMENT_INFO)));
            fragment.SetPreviousViewKey(Intent);

            return fragment;
        }
    }
}
