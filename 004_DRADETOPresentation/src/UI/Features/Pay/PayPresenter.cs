/*
 * Lets the user reach their debts or manual payment. When the session is not logged in, the user
 * is first routed through identity, and the outcome comes back through the IIDentityReceiver
 * callbacks. The shared AppSession login type drives both the debt button's look and this routing.
 */
using DRADETO.Domain.Messages;
using DRADETO.Domain.Model;
using DRADETO.Domain.Model.Main;
using DRADETO.Presentation.Navigation;
using DRADETO.Presentation.UI.Features.Identity;
using DRADETO.Presentation.UI.Features.Main;
using Presentation.UI.Base;
using ServiceLocator;

namespace DRADETO.Presentation.UI.Features.Pay
{
    public class PayPresenter : BasePresenter<PayUI, IPayNavigator>, IIDentityReceiver
    {
        /// <summary>
        /// Has to be assigned before UserLogged runs, since that method calls it.
        /// </summary>
        public MainPresenter MainPresenter { get; set; }

        readonly AppSession appSession;

       

        public PayPresenter()
        {
            appSession = Locator.Current.GetService<AppSession>();
            
        }

        public override void OnCreate()
        {
            base.OnCreate();
            View.SetDebtButton(appSession.LoginType);
        }

      

        public void DebtsClicked()
        {
            if (appSession.LoginType == LoginType.Logged)
            {
                navigator.OpenDebts();
            }
            else
            {
                // Passes itself so the identity screen can call UserLogged or UserError back.
                navigator.OpenIdentity(this);
            }
        }

        public void ManualClicked()
        {
            navigator.OpenPayManual();
        }

        public void UserLogged()
        {
            // Updates the shared session first so the refreshed main UI and later DebtsClicked
            // calls see the logged-in state.
            appSession.LoginType = LoginType.Logged; 
            MainPresenter.UpdateUIAndGoToState(MainState.PAY);
        }

        public void UserError()
        {

        }
        

    }
}
