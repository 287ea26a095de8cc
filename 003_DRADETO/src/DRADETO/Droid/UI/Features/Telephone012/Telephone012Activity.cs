/*
 * Hosts the Telephone012 screen, building its fragment on request and passing it the launching
 * Intent to read the previous-view key.
 */
using Android.App;
using AndroidX.Fragment.App;
using DRADETO.Droid.UI.Base;

namespace DRADETO.Droid.UI.Features.Telephone012
{
    [Activity]
    public class Telephone012Activity : DRADETOBasicActivity
    {
        protected override AndroidX.Fragment.App.Fragment CreateFragment()
        {
            var fragment = Telephone012Fragment.NewInstance();
            fragment.SetPreviousViewKey(Intent);
            return fragment;
        }
    }
}
