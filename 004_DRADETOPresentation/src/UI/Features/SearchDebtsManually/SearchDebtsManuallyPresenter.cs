/*
 * Lets the user type debt details by hand and look up the matching payment letter. NextBtnClicked
 * reads the form from the view, queries the payment-letter use case by reference or by receipt,
 * and shows the letter or an error dialog. CheckFields and CheckNIFOrNIE let the view validate
 * input before the search. From OnCreate to OnDestroy the presenter is subscribed to
 * PayCompletedMessage, and it closes the screen when a payment finishes.
 */
using DRADETO.Domain;
using DRADETO.Domain.Messages;
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Model.Payments;
using DRADETO.Domain.Services;
using DRADETO.Domain.UseCase;
using DRADETO.Presentation.Navigation;
using Messenger;
using Presentation.UI.Base;
using ServiceLocator;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace DRADETO.Presentation.UI.Features.SearchDebtsManually
{
    public class SearchDebtsManuallyPresenter : BasePresenter<SearchDebtsManuallyUI, ISearchDebtsManuallyNavigator>
    {
        private readonly GetPaymentLetterUseCase getPaymentLetterUseCase;
        private MessengerSubscriptionToken payCompletedToken;

        private readonly IMessenger messenger;

        public SearchDebtsManuallyPresenter()
        {
            getPaymentLetterUseCase = Locator.Current.GetService<GetPaymentLetterUseCase>();
            messenger = Locator.Current.GetService<IMessenger>();
            // The event is logged once per construction, before OnCreate runs.
            Locator.Current.GetService<IAnalyticsService>().TrackButtonClicked("SearchDebtsManually");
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

        public async Task NextBtnClicked()
        {
            var debtInfo = View.GetDebtInfo();
            View.ShowLoading();

            TaskGenericResponse<PaymentLetter> searchResponse;
            // The reference branch sends Identification, Reference and ReferenceAmount with empty
            // Ex values. Every other searchBy goes through the receipt branch with NIF,
            // ReceiptNumber and ReceiptAmount.
            if (debtInfo.searchBy == SearchBy.REFERENCE)
            {
                searchResponse = await getPaymentLetterUseCase.Execute(
                        nif: (string)null,
                        numJustificant: (string)null,
                        identificador: debtInfo.Identification,
                        referencia: debtInfo.Reference,
                        import: debtInfo.ReferenceAmount,
                        searchBy: SearchBy.REFERENCE,
                        identificadorEx: (string)null,
                        referenciaEx: (string)null,
                        importEx: 0);
            }
            else
            {
                searchResponse = await getPaymentLetterUseCase.Execute(
                    nif: debtInfo.NIF,
                    numJustificant: debtInfo.ReceiptNumber,
                    identificador: (string)null,
                    referencia: (string)null,
                    import: debtInfo.ReceiptAmount,
                    searchBy: SearchBy.RECEIPT
                    );
            }

            View.HideLoading();

            // A positive ErrorCode shows a fixed title key together with the service's message;
            // zero or below opens the letter.
            if (searchResponse.ErrorCode > 0)
            {
                View.ShowDialog("SearchDebtsManually.GetPaymentLetterError.Title.Text",
                        searchResponse.Message,
                        "Dialog.OkButton.Text",
                        null,
                        DomainConstants.DialogType.Error);
            }
            else
            {
                navigator.ShowPaymentLetter(searchResponse.Data);
            }
        }

        public void GoBack()
        {
            navigator.GoBack();
        }

        public void HelpClicked()
        {
            // Help returns to the previous screen, exactly like GoBack.
            GoBack();
        }

        public bool CheckFields()
        {
            // Completeness is decided by the view's debt info; the presenter adds no rules of its
            // own.
            return View.GetDebtInfo().IsComplete;
        }

        /// <summary>
        /// The first character picks the pattern: a leading digit uses DNI_REGEX and anything else
        /// uses NIE_REGEX. For example, "12345678Z" is checked as a DNI and "X1234567L" as an NIE.
        /// Null or empty input returns false without matching.
        /// </summary>
        public bool CheckNIFOrNIE(string document)
        {
            bool isValid = false;

            if (!string.IsNullOrEmpty(document))
            {
                isValid = Regex.IsMatch(
                    document, char.IsDigit(document[0]) ? DomainConstants.DNI_REGEX : DomainConstants.NIE_REGEX
                    );
            }

            return isValid;
        }

        public void PrevBtnClicked()
        {
            GoBack();
        }

        private void PayCompletedMessageReceived(PayCompletedMessage msg)
        {
            navigator.Close();
        }
    }
}
