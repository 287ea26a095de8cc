/*
 * Base of every navigator: activity is the activity current at the moment it is read (the
 * application registers it in the locator), so a navigator always starts screens from the one
 * showing; dialog is the dialog fragment showing on top of it.
 */
using System.Linq;
using Android.App;
using AndroidX.Fragment.App;
using DialogFragment = AndroidX.Fragment.App.DialogFragment;
using Presentation.Navigation.Base;
using ServiceLocator;

namespace Droid.Navigation
{
    public abstract class BaseNavigator : IBaseNavigator
    {
        protected Activity activity => Locator.Current.GetService<Activity>();

        protected DialogFragment dialog => (activity as FragmentActivity)?.SupportFragmentManager.Fragments.OfType<DialogFragment>().LastOrDefault();
    }
}
