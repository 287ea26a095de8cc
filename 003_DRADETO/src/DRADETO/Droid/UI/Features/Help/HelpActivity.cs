/*
 * Hosts the help screen: CreateFragment builds a new HelpFragment and hands it this activity's
 * launching Intent through SetPreviousViewKey before returning it to the base activity.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using AndroidX.Core.View;
using DRADETO.Domain.Localization;
using DRADETO.Droid.UI.Base;
using DRADETO.Presentation.UI.Features.Help;

namespace DRADETO.Droid.UI.Features.Help
{
    [Android.App.Activity]
    public class HelpActivity : DRADETOBasicActivity
    {
        protected override AndroidX.Fragment.App.Fragment CreateFragment()
        {
            var selectedFragment = HelpFragment.NewInstance();
            selectedFragment.SetPreviousViewKey(Intent);
            return selectedFragment;
        }
    }
}
