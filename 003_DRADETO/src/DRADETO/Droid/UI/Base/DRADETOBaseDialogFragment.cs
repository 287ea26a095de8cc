/*
 * The app's dialog-screen base: adds the previous screen's title key, which ShowPrevView takes
 * from the activity that shows the dialog.
 */
using Android.App;
using Android.Content;
using AndroidX.Fragment.App;

namespace DRADETO.Droid.UI.Base
{
    public abstract class DRADETOBaseDialogFragment<TPresenter> : global::Droid.UI.BaseDialogFragment<TPresenter>, IViewKeyHolder
        where TPresenter : class
    {
        public string PreviousViewKey { get; private set; }

        public virtual string ViewKey => $"{typeof(TPresenter).Name}View.Title";

        public void SetPreviousViewKey(Intent intent)
        {
            PreviousViewKey = intent?.GetStringExtra(DRADETOBasicActivity.PREVIOUS_VIEW_KEY);
        }

        public void SetPreviousViewKey(string previousViewKey)
        {
            PreviousViewKey = previousViewKey;
        }

        /// <summary>Shows the dialog over the activity, keeping the activity's screen as the previous one.</summary>
        public void ShowPrevView(Activity activity, string tag)
        {
            PreviousViewKey = (activity as DRADETOBasicActivity)?.ViewKey;
            Show(((FragmentActivity)activity).SupportFragmentManager, tag);
        }
    }
}
