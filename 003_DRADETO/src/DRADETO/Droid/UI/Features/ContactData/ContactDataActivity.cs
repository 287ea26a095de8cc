/*
 * Portrait-locked host activity that resizes its window for the soft keyboard; CreateFragment
 * builds a ContactDataFragment and hands it the launching Intent through SetPreviousViewKey.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.Fragment.App;
using static DRADETO.Domain.DomainConstants;
using DRADETO.Droid.UI.Base;

namespace DRADETO.Droid.UI.Features.ContactData
{
    [Activity(WindowSoftInputMode = Android.Views.SoftInput.AdjustResize, ScreenOrientation =ScreenOrientation.Portrait)]
    public class ContactDataActivity : DRADETOBasicActivity
    {
        protected override AndroidX.Fragment.App.Fragment CreateFragment()
        {
            var fragment = ContactDataFragment.NewInstance();
            fragment.SetPreviousViewKey(Intent);
            return fragment;
        }
    }
}
