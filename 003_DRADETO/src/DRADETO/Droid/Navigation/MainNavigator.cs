/*
 * Swaps the main screen's tab content. ShowState removes the fragment it showed last, builds a new
 * one for the selected MainState bound to the main presenter, and places it in nav_host_container.
 * The fragment field is the only state and has to match what is on screen, so tab fragments should
 * change only through ShowState. ForceClose leaves for login in a fresh task.
 */
using AndroidX.Fragment.App;
using AndroidX.ViewPager.Widget;
using DRADETO.Droid.UI.Features.Home;
using DRADETO.Droid.UI.Features.Login;
using DRADETO.Droid.UI.Features.Main;
using DRADETO.Droid.UI.Features.MoreOptions;
using DRADETO.Droid.UI.Features.MyAppointments;
using DRADETO.Droid.UI.Features.Pay;
using DRADETO.Droid.UI.Features.PayMode;
using DRADETO.Droid.UI.Features.TaxesList;
using DRADETO.Droid.UI.Features.OfficeFinder;
using DRADETO.Domain.Model.Main;
using DRADETO.Presentation.Navigation;
using DRADETO.Presentation.UI.Features.Main;
using DRADETO.Presentation.UI.Features.OfficeFinder;
using Droid.Navigation;

namespace DRADETO.Droid.Navigation
{
    public class MainNavigator : BaseNavigator, IMainNavigator

    {
        /// <summary>
        /// The tab fragment added by the previous ShowState call, or null before the first call.
        /// </summary>
        private Fragment fragment;

        public void ForceClose()
        {
            var forceClose = new Android.Content.Intent(activity, typeof(LoginActivity));
            // ClearTask together with NewTask empties the task, so LoginActivity becomes its root
            // and back cannot reach earlier screens.
            forceClose.SetFlags(Android.Content.ActivityFlags.ClearTask
                  | Android.Content.ActivityFlags.NewTask);
            activity.StartActivity(forceClose);
            activity.Finish();
        }

        public void ShowState(MainState selectedState, MainPresenter mainPresenter)
        {

            // Removal is committed in its own transaction. Allowing state loss keeps a tab switch
            // from throwing after the activity has saved its state.
            if (fragment != null)
            {
                (activity as FragmentActivity)?.SupportFragmentManager.BeginTransaction().Remove(fragment).CommitAllowingStateLoss();
                fragment = null;
            }

            switch (selectedState)
            {
                case MainState.HOME:
                    fragment = HomeFragment.NewInstance(mainPresenter);
                    break;
                case MainState.PAY:
                    fragment = PayFragment.NewInstance(mainPresenter);
                    break;
                case MainState.APPOINTMENT:
                    fragment = MyAppointmentsFragment.NewInstance(mainPresenter);
                    break;
                case MainState.OFFICES:
                    // The office finder gets null as its second argument and the default Process
                    // value.
                    fragment = OfficeFinderFragment.NewInstance(mainPresenter, null, default(DRADETO.Presentation.UI.Features.OfficeFinder.Process));
                    break;
                case MainState.MORE:
                    fragment = MoreOptionsFragment.NewInstance(mainPresenter);
                    break;
            }

            (activity as FragmentActivity)?.SupportFragmentManager.BeginTransaction().Replace(Resource.Id.nav_host_container, fragment).CommitAllowingStateLoss();
        }
    }
}
