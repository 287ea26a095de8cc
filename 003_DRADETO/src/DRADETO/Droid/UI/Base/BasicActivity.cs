/*
 * Base of every screen's activity: it shows one fragment, the one CreateFragment returns, in a
 * full-screen content_frame container.
 */
using Android.OS;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.Fragment.App;
using DRADETO.Droid;

namespace Droid.UI
{
    public abstract class BasicActivity : AppCompatActivity
    {
        protected Fragment fragment;

        protected abstract Fragment CreateFragment();

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(new FrameLayout(this) { Id = Resource.Id.content_frame });

            fragment = CreateFragment();
            SupportFragmentManager.BeginTransaction().Replace(Resource.Id.content_frame, fragment).Commit();
        }
    }
}
