/*
 * Leaves settings either by finishing it or by restarting at the main screen.
 */
using Android.Content;
using DRADETO.Domain.Model.Debts;
using DRADETO.Droid.UI.Features.Login;
using DRADETO.Droid.UI.Features.Main;
using DRADETO.Presentation.Navigation;
using Droid.Navigation;

namespace DRADETO.Droid.Navigation
{
    public class SettingsNavigator :
        BaseNavigator,
        ISettingsNavigator
    {
        public void GoBack()
        {
            activity.Finish();
        }

        public void GoToMain()
        {
            var intent = new Intent(activity, typeof(MainActivity));
            // NewTask with ClearTask empties the current task before MainActivity starts, so it
            // becomes the only activity in the task and settings is not left beneath it.
            intent.SetFlags(ActivityFlags.NewTask | ActivityFlags.ClearTask);
            activity.StartActivity(intent);
            activity.Finish();
        }
    }
}
