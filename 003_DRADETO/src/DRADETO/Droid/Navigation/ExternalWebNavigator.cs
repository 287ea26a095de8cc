/*
 * Navigation for the external web screen, whose only action finishes the activity.
 */
using DRADETO.Presentation.Navigation;
using Droid.Navigation;

namespace DRADETO.Droid.Navigation
{
    public class ExternalWebNavigator : BaseNavigator, IExternalWebNavigator
    {
        public void Close()
        {
            activity.Finish();
        }
    }
}
