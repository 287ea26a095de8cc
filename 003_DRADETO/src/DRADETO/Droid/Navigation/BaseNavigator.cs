/*
 * Base of every navigator: activity is the activity current at the moment it is read (the
 * application registers it in the locator), so a navigator always starts screens from the one
 * showing.
 */
using Android.App;
using Presentation.Navigation.Base;
using ServiceLocator;

namespace Droid.Navigation
{
    public abstract class BaseNavigator : IBaseNavigator
    {
        protected Activity activity => Locator.Current.GetService<Activity>();
    }
}
