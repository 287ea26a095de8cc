/*
 * Splash screen view that shows the app's full version string from SplashPresenter and, when
 * asked, shows a no-connection dialog that can optionally be cancelled and that receives a retry
 * action.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using DRADETO.Droid.UI.Features.NoInternet;
using DRADETO.Droid.UI.Base;
using DRADETO.Presentation.UI.Features.Splash;
using Java.Lang;
using Presentation.UI.Base;
using System;

namespace DRADETO.Droid.UI.Features.Splash
{
    public class SplashFragment : DRADETOBaseFragment<SplashPresenter>, SplashUI
    {
        public static SplashFragment NewInstance()
        {
            return new SplashFragment();
        }

		protected override void AssingPresenterView() {
			presenter.View = this;
        }

		protected override void AssingViews(View view) {
            TextView appVersion = view.FindViewById<TextView>(Resource.Id.text_appversion);
            appVersion.Text = presenter.GetCompleteVersion();
        }

		protected override int GetFragmentLayout() {
			return Resource.Layout.splash_fragment;
		}

        public void ShowNoConnectionDialog(bool canCancel, Action retryAction)
        {
            // canCancel and retryAction go straight to NoInternetDialogFragment, which is shown
            // through the activity's support fragment manager under the tag "noInternet".
            NoInternetDialogFragment.NewInstance(canCancel, retryAction).Show(Activity.SupportFragmentManager, "noInternet");
        }
    }
}
