/*
 * Navigation out of login: the main and contact data screens replace the login activity, while
 * identity is shown as a dialog fragment on top of it.
 */
using AndroidX.Fragment.App;
using DRADETO.Droid.UI.Base;
using DRADETO.Droid.UI.Features.ContactData;
using DRADETO.Droid.UI.Features.Identity;
using DRADETO.Droid.UI.Features.Main;
using DRADETO.Presentation.Navigation;
using DRADETO.Presentation.UI.Features.Login;
using Droid.Navigation;


namespace DRADETO.Droid.Navigation
{
    public class LoginNavigator : BaseNavigator, ILoginNavigator
    {
        public void GoMain()
        {
            var intent = new Android.Content.Intent(activity, typeof(MainActivity));
            activity.StartActivity(intent);
            // Finishing login after starting MainActivity stops back from returning to the login
            // screen.
            activity.Finish();
        }

        public void OpenIdentity(LoginPresenter loginPresenter,bool simulate)
        {
            // The login presenter and the simulate flag go straight into the identity dialog.
            IdentityDialogFragment.NewInstance(loginPresenter,simulate).ShowPrevView(activity, "identity");
        }

        public void GoContactData()
        {
            var intent = new Android.Content.Intent(activity, typeof(ContactDataActivity));
            (activity as DRADETOBasicActivity).StartActivityPrevView(intent);
            // As in GoMain, login is finished once the contact data screen has been started.
            activity.Finish();
        }
    }
}
