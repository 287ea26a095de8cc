/*
 * Shows one debt or one payment letter, loads the debt's documents, and either starts a payment or
 * downloads proof documents. SetData chooses the mode and the source data, and PayClicked then
 * branches on that mode and on the debt's state. A successful payment setup writes the procedure
 * and the amount into the shared AppSession and moves to the payment mode screen, which reads them
 * back. Each server call shows a loading indicator, hides it, and shows a dialog with the
 * response's title and message when the error code is positive.
 */
using DRADETO.Domain;
using DRADETO.Domain.Localization;
using DRADETO.Domain.Messages;
using DRADETO.Domain.Model;
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Model.Debts;
using DRADETO.Domain.Model.Payments;
using DRADETO.Domain.Model.Proof;
using DRADETO.Domain.UseCase;
using DRADETO.Presentation.Navigation;
using Messenger;
using Microsoft.Maui.ApplicationModel;
using Presentation.UI.Base;
using ServiceLocator;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using static DRADETO.Presentation.UI.Features.PayDebtDetail.PayDebtDetailPresenter;

namespace DRADETO.Presentation.UI.Features.PayDebtDetail
{
    public class PayDebtDetailPresenter : BasePresenter<PayDebtDetailUI, IPayDebtDetailNavigator>
    {
        /// <summary>
        /// Selects what PayClicked pays: the single DebtInfo in DebtDetail mode, or the payment
        /// letter's request fields in PaymentLetter mode.
        /// </summary>
        public enum DetailType { DebtDetail, PaymentLetter }

        public readonly GetDebtDocumentsUseCase getDebtDocumentsUseCase;
        private readonly CreateProcedureUseCase createProcedureUseCase;
        private readonly CreateProcedureFromDebtsUseCase createProcedureFromDebtsUseCase;
        private readonly GetProofUseCase getProofUseCase;

        private readonly IMessenger messenger;

        /// <summary>
        /// Null until OnCreate subscribes; UnsubscribeFromEvents checks it, so calling that method
        /// earlier does nothing.
        /// </summary>
        private MessengerSubscriptionToken payCompletedToken;

        /// <summary>
        /// Set only through SetData. DebtDetail mode and the document and receipt methods all read
        /// it, so it must be non-null for them.
        /// </summary>
        DebtInfo data;
        PaymentLetter paymentLetter;
        DetailType detailType;

        public PayDebtDetailPresenter()
        {


            getDebtDocumentsUseCase = Locator.Current.GetService<GetDebtDocumentsUseCase>();
            createProcedureUseCase = Locator.Current.GetService<CreateProcedureUseCase>();
            createProcedureFromDebtsUseCase = Locator.Current.GetService<CreateProcedureFromDebtsUseCase>();
            getProofUseCase = Locator.Current.GetService<GetProofUseCase>();

            messenger = Locator.Current.GetService<IMessenger>();
        }

        public override void OnCreate()
        {
            base.OnCreate();


            // Paired with the release in OnDestroy, on back, and when the message itself arrives.
            payCompletedToken = messenger.Subscribe<PayCompletedMessage>(PayCompletedMessageReceived);
        }

        public override void OnDestroy()
        {
            UnsubscribeFromEvents();
            base.OnDestroy();
        }

        private void UnsubscribeFromEvents()
        {
            // Skips unsubscribing when OnCreate never subscribed.
            if (payCompletedToken != null)
            {
                messenger?.Unsubscribe<PayCompletedMessage>(payCompletedToken);
            }
        }



        private async Task GetDebtDocumentsAsync()
        {
            View.ShowLoading();

            // Documents are looked up by the debt's IdLiex.
            TaskGenericResponse<IEnumerable<DebtDocument>> response = await getDebtDocumentsUseCase.Execute(data.IdLiex);
            View.HideLoading();

            if (response.ErrorCode > 0)
            {
                
                View.ShowDialog(title: response.TitleMessage,
                                content: response.Message,
                                acceptButtonTextId: "Dialog.OkButton.Text");
            }
            else
            {                  
                View.SetDocuments(response.Data);
            }
        }


        /// <summary>
        /// Published when the user leaves the payment confirmation screen, so this screen closes
        /// instead of being shown again after a finished payment.
        /// </summary>
        private void PayCompletedMessageReceived(PayCompletedMessage msg)
        {
            UnsubscribeFromEvents();
            navigator.Close();
        }

        public void BackClicked()
        {
            UnsubscribeFromEvents();
            navigator.GoBack();
        }

        public void PayClicked()
        {
            // The handlers below are started and not awaited, so the tap returns at once while the
            // request runs.
            switch (detailType)
            {
                case DetailType.DebtDetail:

                    // An unpaid debt starts a payment; any other state makes the same button
                    // download the receipt instead.
                    if (data.EstatDeute == DomainConstants.DEBT_NO_PAGAT)
                    {
                        PayDebt().ConfigureAwait(false);
                    }
                    else
                    {
                        DownloadReceipt().ConfigureAwait(false);
                    }
                    break;
                case DetailType.PaymentLetter:
                    PayPaymentLetter().ConfigureAwait(false);
                    break;
            }
           
        }

        /// <summary>
        /// Stores all three values together. The document request is made only when a debt is
        /// given, so a payment letter without a debt triggers no request.
        /// </summary>
        public void SetData(PaymentLetter paymentLetter, DebtInfo data, DetailType detailType)
        {
            this.data = data;
            this.paymentLetter = paymentLetter;
            this.detailType = detailType;
            if (this.data != null)
            {
                GetDebtDocumentsAsync().ConfigureAwait(false);
            }
        }

        public void MainImportInfoClicked()
        {

            // Each info handler passes localization keys for the title, content and button and
            // shows an Info-type dialog; the handlers differ only in those keys.
            View.ShowDialog(title: "PaymentDetail.MainImportInfoTitle.Text",
                            content: "PaymentDetail.MainImportInfoDescription.Text",
                            acceptButtonTextId: "PaymentDetail.DialogActionBtn.Text",
                            null,
                            dialogtype: DRADETO.Domain.DomainConstants.DialogType.Info);
        }

        public void SurchageAmountInfoClicked()
        {
            View.ShowDialog(title: "PaymentDetail.SurchageAmountInfoTitle.Text",
                            content: "PaymentDetail.SurchageAmountInfoDescription.Text",
                            acceptButtonTextId: "PaymentDetail.DialogActionBtn.Text",
                            null,
                            dialogtype: DRADETO.Domain.DomainConstants.DialogType.Info);
        }

        public void InterestInfoClicked()
        {
            View.ShowDialog(title: "PaymentDetail.InterestInfoTitle.Text",
                            content: "PaymentDetail.InterestInfoDescription.Text",
                            acceptButtonTextId: "PaymentDetail.DialogActionBtn.Text",
                            null,
                            dialogtype: DRADETO.Domain.DomainConstants.DialogType.Info);
        }

        public void IncomeInfoClicked()
        {
            View.ShowDialog(title: "PaymentDetail.IncomeInfoTitle.Text",
                            content: "PaymentDetail.IncomeInfoDescription.Text",
                            acceptButtonTextId: "PaymentDetail.DialogActionBtn.Text",
                            null,
                            dialogtype: DRADETO.Domain.DomainConstants.DialogType.Info);
        }

        public void CostsInfoClicked()
        {
            View.ShowDialog(title: "PaymentDetail.CostsInfoTitle.Text",
                            content: "PaymentDetail.CostsInfoDescription.Text",
                            acceptButtonTextId: "PaymentDetail.DialogActionBtn.Text",
                            null,
                            dialogtype: DRADETO.Domain.DomainConstants.DialogType.Info);
        }

       

        public async Task PayPaymentLetter()
        {
            View.ShowLoading();

            // Sends all eight of the letter's request fields, the Ex variants included, unchanged
            // to create a payment procedure.
            TaskGenericResponse<ProcedureInfo> response = await createProcedureUseCase.Execute(paymentLetter.RequestInfo.Nif,
                                                                                  paymentLetter.RequestInfo.NumJustificant,
                                                                                  paymentLetter.RequestInfo.Identificador,
                                                                                  paymentLetter.RequestInfo.Referencia,
                                                                                  paymentLetter.RequestInfo.Import,
                                                                                  paymentLetter.RequestInfo.IdentificadorEx,
                                                                                  paymentLetter.RequestInfo.ReferenciaEx,
                                                                                  paymentLetter.RequestInfo.ImportEx);
            View.HideLoading();

            if (response.ErrorCode > 0)
            {               
                View.ShowDialog(title: response.TitleMessage,
                                content: response.Message,
                                acceptButtonTextId: "Dialog.OkButton.Text");
            }
            else
            {
                AppSession appSession = Locator.Current.GetService<AppSession>();
                // Must be stored before GoPayMode, because PayModePresenter reads
                // PaymentProcedureInfo from the session in its OnCreate.
                appSession.PaymentProcedureInfo = response.Data;
                // The amount recorded is the letter's Import, not ImportEx.
                appSession.PayAmount = paymentLetter.RequestInfo.Import;

                navigator.GoPayMode();
            }
        }

        public async Task PayDebt()
        {
            View.ShowLoading();
            // The use case takes a collection, so the single debt is wrapped in a one-item list.
            IEnumerable<DebtInfo> DebtInfos = new List<DebtInfo>() { data };
            TaskGenericResponse<ProcedureInfo> response = await createProcedureFromDebtsUseCase.Execute(DebtInfos);
            View.HideLoading();

            if (response.ErrorCode > 0)
            {               
                View.ShowDialog(title: response.TitleMessage,
                                content: response.Message,
                                acceptButtonTextId: "Dialog.OkButton.Text");
            }
            else
            {
                AppSession appSession = Locator.Current.GetService<AppSession>();
                appSession.PaymentProcedureInfo = response.Data;
                // The amount to pay is the debt's pending amount, ImportPendent.
                appSession.PayAmount = data.ImportPendent;

                navigator.GoPayMode();
            }


        }

        public async Task DownloadReceipt()
        {
            View.ShowLoading();

            // Proof for a debt that is not in the unpaid state is requested by
            // IdInternJustificant.
            TaskGenericResponse<ProofInfo> response = await getProofUseCase.Execute(data.IdInternJustificant);
            View.HideLoading();

            MainThread.BeginInvokeOnMainThread(() =>
            {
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

        public async Task DownloadDebtDocument(DebtDocument document)
        {
            // A document that already carries its content as Base64 opens immediately with no
            // request; otherwise it is fetched by IdPadoct.
            if (!string.IsNullOrEmpty(document.Base64))
            {
                navigator.OpenReceipt(document.Base64);
            }
            else
            {
                View.ShowLoading();

                TaskGenericResponse<ProofInfo> response =  await getProofUseCase.Execute(document.IdPadoct);
                View.HideLoading();

                MainThread.BeginInvokeOnMainThread(() =>
                {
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

        

        public void DownloadDebtPayDocumentClicked()
        {
            DownloadDebtPayDocument().ConfigureAwait(false);
        }

        /// <summary>
        /// Makes two requests in sequence: it creates a payment procedure for the debt, then
        /// fetches the document whose id the procedure returns as IdCartaPagament. The second
        /// request only runs when the first has no error.
        /// </summary>
        public async Task DownloadDebtPayDocument()
        {
            View.ShowLoading();

            IEnumerable<DebtInfo> DebtInfos = new List<DebtInfo>() { data };
            TaskGenericResponse<ProcedureInfo> response = await createProcedureFromDebtsUseCase.Execute(DebtInfos);
            View.HideLoading();

            if (response.ErrorCode > 0)
            {              
                View.ShowDialog(title: response.TitleMessage,
                                content: response.Message,
                                acceptButtonTextId: "Dialog.OkButton.Text");
            }
            else
            {
                // Loading is shown again because the first HideLoading already cleared it.
                View.ShowLoading();

                TaskGenericResponse<ProofInfo> responseDocument = await getProofUseCase.Execute(response.Data.IdCartaPagament);
                View.HideLoading();

                MainThread.BeginInvokeOnMainThread(() =>
                {
                    if (responseDocument.ErrorCode > 0)
                    {                        
                        View.ShowDialog(title: responseDocument.TitleMessage,
                                        content: responseDocument.Message,
                                        acceptButtonTextId: "Dialog.OkButton.Text");
                    }
                    else
                    {
                        navigator.OpenReceipt(responseDocument.Data.Base64File);
                    }
                });
            }
        }


        public void DebtFooterFractionButtonClicked()
        {

            string title = "Webview.Dialog.Title.Text";
            string description = "Webview.Dialog.Description.Text";
            string acceptButton = "Webview.Dialog.Continue.Text";
            string cancelButton = "Webview.Dialog.Cancel.Text";


            // The link follows the app language: the Catalan page when Catalan is selected, and
            // the Spanish page for any other language.
            string url = LocalizationExtension.GetSelectedLang() == Language.LanguageCA ? "https://tax-agency.example/ca/gestions/ajornaments/" : "https://tax-agency.example/es/gestions/ajornaments/";

            // The page opens only from the accept action of this dialog.
            View.ShowExitDialog(title: title,
                                  content: description,
                                  acceptButtonTextId: acceptButton,
                                  cancelButtonTextId: cancelButton,
                                  acceptButtonAction: () => { OpenUrl(url); },
                                  dialogtype: Domain.DomainConstants.DialogType.Info);
        }

        public void OpenUrl(string url)
        {

            // The returned task is not awaited. A malformed string would make new Uri throw a
            // UriFormatException before anything is launched.
            Launcher.OpenAsync(new Uri(url));
        }
    }
}
