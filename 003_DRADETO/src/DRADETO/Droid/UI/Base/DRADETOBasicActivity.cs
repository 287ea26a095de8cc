/*
 * The app's activity base: starting another screen with StartActivityPrevView hands it the key
 * of this screen's title, which the next screen reads back as its PreviousViewKey (for the back
 * button's accessibility text).
 */
using Android.Content;

namespace DRADETO.Droid.UI.Base
{
    public abstract class DRADETOBasicActivity : global::Droid.UI.BasicActivity
    {
        public const string PREVIOUS_VIEW_KEY = "PreviousViewKey";

        /// <summary>The title key of the screen this activity shows.</summary>
        public string ViewKey => (fragment as IViewKeyHolder)?.ViewKey;

        public void StartActivityPrevView(Intent intent)
        {
            intent.PutExtra(PREVIOUS_VIEW_KEY, ViewKey);
            StartActivity(intent);
        }
    }

    /// <summary>A screen with a title key ("{Presenter}View.Title").</summary>
    public interface IViewKeyHolder
    {
        string ViewKey { get; }

        string PreviousViewKey { get; }
    }
}
