/*
 * Navigation for a single news item: closing finishes the activity, and ShowNew opens the item's
 * link in WebActivity.
 */
using DRADETO.Presentation.Navigation;
using Droid.Navigation;
using DRADETO.Droid.UI.Features.Web;

namespace DRADETO.Droid.Navigation
{
    public class NewDetailNavigator : BaseNavigator, INewDetailNavigator
    {
        public void Close()
        {
            activity.Finish();
        }

        public void ShowNew(Domain.Model.News.NewInfo info)
        {
            var intent = new Android.Content.Intent(activity, typeof(WebActivity));
            // The link is always shown in the app, whatever the External flag says.
            intent.PutExtra("URL", info.Link);
            (activity as UI.Base.DRADETOBasicActivity).StartActivityPrevView(intent);
        }
    }
}
