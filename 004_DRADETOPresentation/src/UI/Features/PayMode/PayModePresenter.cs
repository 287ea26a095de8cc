/*
 * Lets the user choose a payment method for the procedure prepared earlier and stored in
 * AppSession, then runs the payment. Card and Bizum payments open a web payment screen that calls
 * back through IWebPaymentReceiver. When the payment finishes, the presenter polls its state until
 * it is no longer pending. It then either stores the result and moves to confirmation, or closes
 * the flow. It also closes on PayCompletedMessage or PayedWithErrorMessage.
 */
using DRADETO.Domain;
using DRADETO.Domain.Messages;
using DRADETO.Domain.Model;
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Model.Pay;
using DRADETO.Domain.Model.Payments;
using DRADETO.Domain.UseCase;
using DRADETO.Presentation.Navigation;
using DRADETO.Presentation.UI.Features.WebPayment;
using Messenger;
using Microsoft.Maui.ApplicationModel;
using Presentation.UI.Base;
using ServiceLocator;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace DRADETO.Presentation.UI.Features.PayMode
{
    public class PayModePresenter : BasePresenter<PayModeUI, IPayModeNavigator>, IWebPaymentReceiver
    {
        private readonly GetPaymentMethodsUseCase getPaymentMethodsUseCase;
        private readonly GetPaymentStateUseCase getPaymentStateUseCase;
        private readonly GetCardPayUrlUseCase getCardPayUrlUseCase;
        private readonly GetBizumPayUrlUseCase getBizumPayUrlUseCase;
        private readonly StartPaymentUseCase startPaymentUseCase;
        private readonly CancelPaymentUseCase cancelPaymentUseCase;

        private readonly IMessenger messenger;
        private MessengerSubscriptionToken payCompletedToken;
        private MessengerSubscriptionToken payedWithErrorToken;

        /// <summary>
        /// Copied from AppSession in OnCreate. Every request uses its IdPagament except the state
        /// check, which uses IdBBDD.
        /// </summary>
        private ProcedureInfo procedureInfo;

        public PayModePresenter()
        {
            getPaymentMethodsUseCase = Locator.Current.GetService<GetPaymentMethodsUseCase>();
            getPaymentStateUseCase = Locator.Current.GetService<GetPaymentStateUseCase>();
            getCardPayUrlUseCase = Locator.Current.GetService<GetCardPayUrlUseCase>();
            getBizumPayUrlUseCase = Locator.Current.GetService<GetBizumPayUrlUseCase>();
            startPaymentUseCase = Locator.Current.GetService<StartPaymentUseCase>();
            cancelPaymentUseCase = Locator.Current.GetService<CancelPaymentUseCase>();
            messenger = Locator.Current.GetService<IMessenger>();
        }

        public override void OnCreate()
        {
            base.OnCreate();

            AppSession appSession = Locator.Current.GetService<AppSession>();

            
            // Paired with UnsubscribeFromEvents, which runs in OnDestroy and on every exit path
            // below.
            payCompletedToken = messenger.Subscribe<PayCompletedMessage>(PayCompletedMessageReceived);
            payedWithErrorToken = messenger.Subscribe<PayedWithErrorMessage>(PayedWithErrorMessageReceived);

            // Must have been set by the previous screen before navigating here, because GetData
            // reads its IdPagament at once.
            procedureInfo = appSession.PaymentProcedureInfo;

            // Started without awaiting, so OnCreate returns while the payment methods load.
            GetData().ConfigureAwait(false);
        }


        public override void OnDestroy()
        {
            UnsubscribeFromEvents();
            base.OnDestroy();
        }

        private void UnsubscribeFromEvents()
        {
            messenger.Unsubscribe<PayCompletedMessage>(payCompletedToken);
            messenger.Unsubscribe<PayedWithErrorMessage>(payedWithErrorToken);
        }

        private void PayCompletedMessageReceived(PayCompletedMessage msg)
        {
            Close();
        }

        private void PayedWithErrorMessageReceived(PayedWithErrorMessage msg)
        {
            Close();
        }

        /// <summary>
        /// Both Close and GoBack release the subscriptions before navigating.
        /// </summary>
        private void Close()
        {
            UnsubscribeFromEvents();
            navigator.Close();
        }
        private void GoBack()
        {
            UnsubscribeFromEvents();
            navigator.GoBack();
        }

        private async Task GetData()
        {           
            View.ShowLoading();

            TaskGenericResponse<IEnumerable<PaymentMethods>> response = await getPaymentMethodsUseCase.Execute(procedureInfo.IdPagament);
            View.HideLoading();

            if (response.ErrorCode > 0)
            {               
                View.ShowDialog(title: response.TitleMessage,
                                content: response.Message,
                                acceptButtonTextId: "Dialog.OkButton.Text");
            }
            else
            {
                // The view shows the methods allowed for this payment and reports the user's
                // choice through NextBtnClicked.
                View.SetAllowedMethods(response.Data);               
            }


        }

        public void BackClicked()
        {
            GoBack();
        }

        public void NextBtnClicked(PayType selectedPayType)
        {
            // Account payment goes straight to its own screen without fetching a URL; any PayType
            // not listed here does nothing.
            switch (selectedPayType)
            {
                case PayType.ACCOUNT:
                    navigator.GoToCurrentAccount();
                    break;

                case PayType.CARD:
                    PayWithCard().ConfigureAwait(false);
                    break;

                case PayType.BIZUM:
                    PayWithBizum().ConfigureAwait(false);
                    break;
            }
        }


        private async Task PayWithCard()
        {
            View.ShowLoading();

            TaskGenericResponse<string> response = await getCardPayUrlUseCase.Execute(procedureInfo.IdPagament);
            View.HideLoading();

            if (response.ErrorCode > 0)
            {
                
                View.ShowDialog(title: response.TitleMessage,
                                content: response.Message,
                                acceptButtonTextId: "Dialog.OkButton.Text");
            }
            else
            {
                // Marks the payment as started before the web page opens; the response of this
                // call is not checked.
                await startPaymentUseCase.Execute(procedureInfo.IdPagament);

                MainThread.BeginInvokeOnMainThread(() =>
                {
                    // Passes itself so the web payment screen reports back through PayFinished,
                    // PayedWithError or PayCancelled.
                    navigator.OpenWebPayment(response.Data, this);
                });
            }
        }

        private async Task PayWithBizum()
        {
            View.ShowLoading();

            // Bizum follows the card flow and differs only in the use case that returns the URL.
            TaskGenericResponse<string> response = await getBizumPayUrlUseCase.Execute(procedureInfo.IdPagament);
            View.HideLoading();

            if (response.ErrorCode > 0)
            {                
                View.ShowDialog(title: response.TitleMessage,
                                content: response.Message,
                                acceptButtonTextId: "Dialog.OkButton.Text");
            }
            else
            {
                await startPaymentUseCase.Execute(procedureInfo.IdPagament);

                MainThread.BeginInvokeOnMainThread(() =>
                {
                    navigator.OpenWebPayment(response.Data, this);
                });
            }
        }

        public void PrevBtnClicked()
        {
            GoBack();
        }

        public void PayFinished()
        {
            // Not awaited; the state check runs on its own after the web payment reports
            // completion.
            CheckProcedureState().ConfigureAwait(false);
        }

        public void PayedWithError()
        {
            Close();
        }


        private async Task CheckProcedureState()
        {
            View.ShowLoading();

            // The state is looked up by IdBBDD. The loading indicator stays visible through the
            // whole check, polling included, until the final HideLoading.
            TaskGenericResponse<PaymentStateInfo> response = await getPaymentStateUseCase.Execute(procedureInfo.IdBBDD);
            if (response.ErrorCode > 0)
            {
                // Accepting the dialog and dismissing it both end the flow through PayedWithError.
                View.ShowDialog(title: response.TitleMessage,
                                content: response.Message,
                                acceptButtonTextId: "Dialog.OkButton.Text",
                                acceptButtonAction: () =>
                                {
                                    PayedWithError();
                                },
                                onDismissAction: () =>
                                {
                                    PayedWithError();
                                } );
            }
            else
            {
                bool err = false;

                // Polls every half second while the payment is pending or waiting for the entity's
                // decision, with no attempt cap. The loop ends only when the state changes or a
                // request fails. For example, PENDENT_PAGAR, then ESPERANT_DECISIO_ENTITAT, then
                // PAGAMENT_CORRECTE takes three requests and about one second of delay.
                while (response.Data.PaymentSate == PaymentStates.PENDENT_PAGAR ||
                    response.Data.PaymentSate == PaymentStates.ESPERANT_DECISIO_ENTITAT)
                {
                    await Task.Delay(500);

                    response = await getPaymentStateUseCase.Execute(procedureInfo.IdBBDD);
                    if (response.ErrorCode > 0)
                    {
                        View.ShowDialog(title: response.TitleMessage,
                                    content: response.Message,
                                    acceptButtonTextId: "Dialog.OkButton.Text",
                                    acceptButtonAction: () =>
                                    {
                                        PayedWithError();
                                    },
                                    onDismissAction: () =>
                                    {
                                        PayedWithError();
                                    });
                        // Set so the result checks below are skipped once an error dialog is up.
                        err = true;
                        break;
                    }
                }

                // Reached when polling stops without a request error. Success moves on; a
                // non-success state that lists errors shows the first error's description under a
                // fixed ERROR title; any other state closes the flow without a dialog.
                if (err == false)
                {
                    //PAgo correcto
                    if (response.Data.PaymentSate == PaymentStates.PAGAMENT_CORRECTE)
                    {
                        AppSession appSession = Locator.Current.GetService<AppSession>();
                        // Read by PayConfirmationPresenter.GetInfo on the next screen.
                        appSession.PaymentStateInfo = response.Data;
                        // Released before leaving, so this screen no longer closes on the
                        // PayCompletedMessage that the confirmation screen publishes.
                        UnsubscribeFromEvents();

                        navigator.GoFinishPayment();
                    }
                    else if (response.Data.Errors.Count() > 0)
                    {
                        //Pago con error
                        View.ShowDialog(title: "ERROR",
                                        content: response.Data.Errors.ElementAt(0).Description,
                                        acceptButtonTextId: "Dialog.OkButton.Text",
                                        acceptButtonAction: () =>
                                        {
                                            PayedWithError();
                                        },
                                        onDismissAction: () =>
                                        {
                                            PayedWithError();
                                        });
                    }
                    else
                    {
                        PayedWithError();
                    }


                }


            }
            // Runs after any dialog or navigation above has started, on every path through the
            // method.
            View.HideLoading();
        }

        public void PayCancelled()
        {
            CancelProcedure().ConfigureAwait(false);
        }


        /// <summary>
        /// The cancellation result is ignored, and this presenter does not navigate afterwards.
        /// </summary>
        private async Task CancelProcedure()
        {
            await cancelPaymentUseCase.Execute(procedureInfo.IdPagament);
        }

    }
}
