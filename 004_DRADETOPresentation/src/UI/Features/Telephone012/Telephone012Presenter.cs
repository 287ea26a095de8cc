/*
 * Backs a call screen with two actions: going back through the navigator, and opening the device
 * dialer with a fixed number.
 */
using DRADETO.Domain;
using DRADETO.Domain.Model;
using DRADETO.Presentation.Navigation;
using Microsoft.Maui.ApplicationModel.Communication;
using Presentation.UI.Base;

namespace DRADETO.Presentation.UI.Features.Telephone012
{
	public class Telephone012Presenter: BasePresenter<Telephone012UI, ITelephone012Navigator>
    {
        #region constructors

        public Telephone012Presenter() : base()
		{

		}

		#endregion

		#region Presenter methods

		public override void OnCreate()
		{
            base.OnCreate();
        }

        public void GoBackBtnClicked()
        {
            this.navigator.GoBack();
        }
        public void openPhone()
        {
            // PhoneDialer.Open from MAUI opens the system dialer with the number filled in; the
            // user still places the call.
            PhoneDialer.Open("5550100");
        }
        #endregion
    }
}
