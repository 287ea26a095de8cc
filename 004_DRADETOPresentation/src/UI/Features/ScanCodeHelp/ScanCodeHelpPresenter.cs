/*
 * Drives the help screen for scanning a payment code and turns a captured code into a payment
 * letter. ScanClicked logs an analytics event and asks the view to capture. The view then calls
 * CodeCaptured with the decoded fields, which queries the payment-letter use case and either shows
 * the letter or an error dialog. SearchClicked leads to the manual search instead. While the
 * screen lives, a PayCompletedMessage subscription closes it once a payment finishes.
 */
using DRADETO.Domain;
using DRADETO.Domain.Messages;
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Model.Payments;
using DRADETO.Domain.Services;
using DRADETO.Domain.UseCase;
using DRADETO.Presentation.Navigation;
using Microsoft.Maui.ApplicationModel;
using Messenger;
using Presentation.UI.Base;
using ServiceLocator;
using System.Threading.Tasks;

namespace DRADETO.Presentation.UI.Features.ScanCodeHelp
{
    public class ScanCodeHelpPresenter : BasePresenter<ScanCodeHelpUI, IScanCodeHelpNavigator>
    {
        private readonly GetPaymentLetterUseCase getPaymentLetterUseCase;
        private MessengerSubscriptionToken payCompletedToken;

        private readonly IMessenger messenger;

        public ScanCodeHelpPresenter()
        {
            getPaymentLetterUseCase = Locator.Current.GetService<GetPaymentLetterUseCase>();

            messenger = Locator.Current.GetService<IMessenger>();
        }

        public override void OnCreate()
        {
            base.OnCreate();
            payCompletedToken = messenger.Subscribe<PayCompletedMessage>(PayCompletedMessageReceived);
        }

        public override void OnDestroy()
        {
            messenger.Unsubscribe<PayCompletedMessage>(payCompletedToken);
            base.OnDestroy();
        }

        /// <summary>
        /// Runs for any PayCompletedMessage published while this screen is subscribed, not only for
        /// payments started from it.
        /// </summary>
        private void PayCompletedMessageReceived(PayCompletedMessage msg)
        {
            navigator.Close();
        }

        public void BackClicked()
        {
            navigator.GoBack();
        }

        public void ScanClicked()
        {
            Locator.Current.GetService<IAnalyticsService>().TrackButtonClicked("ScanCode");
            View.CaptureCode();
        }

        public void SearchClicked()
        {
            navigator.GoSearchDebt();
        }

        /// <summary>
        /// There are two query shapes. REFERENCE sends identificador, referencia, import and the
        /// optional Ex values, with NIF and receipt number null. Any other searchBy value is sent
        /// as a RECEIPT query with nif, numJustificant and import; the reference fields are null
        /// and the Ex values are dropped.
        /// </summary>
        public async Task CodeCaptured(string nif, string numJustificant, string identificador, string referencia, double import, SearchBy searchBy, string identificadorEx = null, string referenciaEx = null, double importEx = 0)
        {
            View.ShowLoading();
            TaskGenericResponse<PaymentLetter> response;
            if (searchBy == SearchBy.REFERENCE)
            {
                response = await getPaymentLetterUseCase.Execute(
                    nif: (string)null,
                    numJustificant: (string)null,
                    identificador: identificador,
                    referencia: referencia,
                    import: import,
                    searchBy: SearchBy.REFERENCE,
                    identificadorEx: identificadorEx,
                    referenciaEx: referenciaEx,
                    importEx: importEx);
            }
            else
            {
                response = await getPaymentLetterUseCase.Execute(
                    nif: nif,
                    numJustificant: numJustificant,
                    identificador: (string)null,
                    referencia: (string)null,
                    import: import,
                    searchBy: SearchBy.RECEIPT
                    );
            }
            View.HideLoading();

            // View work is posted to the UI thread whatever thread the await resumed on. Only a
            // positive ErrorCode shows the error dialog; any other value opens the letter.
            MainThread.BeginInvokeOnMainThread(() =>
            {
                if (response.ErrorCode > 0)
                {
                    View.ShowDialog(response.TitleMessage,
                        response.Message,
                        "Dialog.OkButton.Text",
                        null,
                        DomainConstants.DialogType.Error);
                }
                else
                {
                    navigator.ShowPaymentLetter(response.Data);
                }
            }
            );
        }
    }
}
