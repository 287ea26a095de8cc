/*
 * Hosts the appointment booking fragment in a portrait-locked activity and lets that fragment
 * decide whether Back leaves the screen.
 */
using DRADETO.Droid.UI.Base;
using Android.App;
using Android.Content.PM;
using Android.Views;
using AndroidX.Fragment.App;
using Fragment = AndroidX.Fragment.App.Fragment;

namespace DRADETO.Droid.UI.Features.MakeAppointment;

[Activity(ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustResize)]
public class MAkeAppointmentActivity : DRADETOBasicActivity
{
    private MakeAppointmentFragment fragmentReference;

    protected override Fragment CreateFragment()
    {
        // Kept so OnBackPressed can ask it later; the caller's Intent supplies the previous-view
        // key.
        fragmentReference = MakeAppointmentFragment.NewInstance();
        fragmentReference.SetPreviousViewKey(Intent);
        return fragmentReference;
    }

    public override void OnBackPressed()
    {
        // Back closes the activity only when the fragment returns true; otherwise the press is
        // consumed here.
        if(fragmentReference.CheckBackButton())
        {
            base.OnBackPressed();
        }
    }
}
