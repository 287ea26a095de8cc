/*
 * Navigation for the news list: closing finishes the activity, and a chosen item opens externally
 * or in WebActivity depending on its External flag.
 */
using DRADETO.Presentation.Navigation;
using Droid.Navigation;
using DRADETO.Droid.UI.Features.Web;
using DRADETO.Domain.Model.News;

namespace DRADETO.Droid.Navigation
{
    public class NewsListNavigator : BaseNavigator, INewsListNavigator
    {
        public void Close()
        {
            activity.Finish();
        }

        public void OpenNew(NewInfo info)
        {
            // Same branching as HomeNavigator.OpenNew: external links go to a system view intent,
            // and the rest go to the in-app web screen under the URL extra.
            if (info.External)
            {
                Android.Content.Intent ıntent = new Android.Content.Intent(Android.Content.Intent.ActionView, Android.Net.Uri.Parse(info.Link));
                activity.StartActivity(ıntent);
            }
            else
            {
                Android.Content.Intent ıntent = new Android.Content.Intent(activity, typeof(WebActivity));
                ıntent.PutExtra("URL", info.Link);
                (activity as UI.Base.DRADETOBasicActivity).StartActivityPrevView(ıntent);
            }
        }
    }
}
