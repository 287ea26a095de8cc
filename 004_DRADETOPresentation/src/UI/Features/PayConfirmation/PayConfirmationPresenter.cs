/*
 * Shows the result of a finished payment, read from the shared AppSession, and lets the user
 * download its receipt. GetInfo must run before DownloadReceipt because it fills the stored
 * payment info that the receipt request reads. Leaving the screen publishes PayCompletedMessage,
 * which the debt detail and payment mode presenters subscribe to in order to close themselves.
 */
using DRADETO.Domain.Messages;
using DRADETO.Domain.Model;
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Model.Payments;
using DRADETO.Domain.Model.Proof;
using DRADETO.Domain.Services;
using DRADETO.Domain.UseCase;
using DRADETO.Presentation.Navigation;
using Messenger;
using Microsoft.Maui.ApplicationModel;
using Presentation.UI.Base;
using ServiceLocator;
using System.Threading.Tasks;

namespace DRADETO.Presentation.UI.Features.PayConfirmation
{
    public class PayConfirmationPresenter : BasePresenter<PayConfirmationUI, IPayConfirmationNavigator>
    {
        private readonly GetProofUseCase getProofUseCase;

        private PaymentStateInfo paymentInfo;

        

        public PayConfirmationPresenter()
        {
            getProofUseCase = Locator.Current.GetService<GetProofUseCase>();

            IAnalyticsService analyticsService = Locator.Current.GetService<IAnalyticsService>();
            // Sent once each time a presenter is constructed, before any view interaction.
            analyticsService.TrackButtonClicked($"PayConfirmation");
        }

        public override void OnCreate()
        {
            base.OnCreate();
        }



        public void GetInfo()
        {
            AppSession appSession = Locator.Current.GetService<AppSession>();

            // Kept in a field so DownloadReceipt can later read IdJustificant and SubjectePassiu
            // from it.
            paymentInfo = appSession.PaymentStateInfo;

            View.SetData(paymentInfo);
        }
             


        public void GoBack()
        {
            // Published before closing so subscribed screens further back in the payment flow
            // close as well.
            Locator.Current.GetService<IMessenger>().Publish(new PayCompletedMessage(this));

            navigator.Close();
        }

        public async Task DownloadReceipt()
        {
            View.ShowLoading();

            TaskGenericResponse<ProofInfo> response = await getProofUseCase.Execute(paymentInfo.IdJustificant, paymentInfo.SubjectePassiu);
            View.HideLoading();

            // The dialog or navigation is posted to the UI thread through MainThread.
            MainThread.BeginInvokeOnMainThread(() =>
            {
                // Any positive error code is a failure; zero or below counts as success and opens
                // the returned Base64 file.
                if (response.ErrorCode > 0)
                {
                   
                    View.ShowDialog(title: response.TitleMessage,
                                    content: response.Message,
                                    acceptButtonTextId: "Dialog.OkButton.Text");
                }
                else
                {
                    navigator.OpenReceipt(response.Data.Base64File);
                }
            });

        }
    }
}
