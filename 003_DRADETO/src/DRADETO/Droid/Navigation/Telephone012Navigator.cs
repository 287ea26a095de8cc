/*
 * Offers only a way back from the Telephone012 screen, which finishes the current activity.
 */
using DRADETO.Droid.UI.Features.MyData;
using DRADETO.Presentation.Navigation;
using Droid.Navigation;


namespace DRADETO.Droid.Navigation
{
    public class Telephone012Navigator :
        BaseNavigator,
        ITelephone012Navigator
    {

        public void GoBack()
        {
            activity.Finish();
        }
    }
}
