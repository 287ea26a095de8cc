/*
 * Runs the bank-account payment screen. OnCreate subscribes to pay-completed messages, reads the
 * procedure and amount from the shared AppSession, and loads the account holders. Pressing next
 * normalises the IBAN and submits the payment. It then polls the payment state every 500 ms while
 * the payment is pending or awaiting a decision. The result is the finish screen, an error dialog,
 * or a PayedWithError message followed by going back. The messenger subscription is dropped before
 * each navigator call and again in OnDestroy.
 */
namespace DRADETO.Presentation.UI.Features.CurrentAccount
{
    using DRADETO.Domain;
    using DRADETO.Domain.Messages;
    using DRADETO.Domain.Model;
    using DRADETO.Domain.Model.Payments;
    using DRADETO.Domain.UseCase;
    using DRADETO.Domain.Utils;
    using DRADETO.Presentation.Navigation;
    using global::Presentation.UI.Base;
    using Messenger;
    using ServiceLocator;

    public class CurrentAccountPresenter : BasePresenter<CurrentAccountUI, ICurrentAccountNavigator>
    {
        private readonly GetAccountHoldersUseCase getAccountHoldersUseCase;

        private readonly PayWithAccountUseCase payWithAccountUseCase;

        private readonly GetPaymentStateUseCase getPaymentStateUseCase;

        /// <summary>
        /// Assigned in OnCreate from the session. IdPagament feeds the holders and payment calls,
        /// and IdBBDD feeds the state polling, so OnCreate must run before either async method.
        /// </summary>
        private ProcedureInfo procedureInfo;

        /// <summary>
        /// Kept so UnsubscribeFromEvents can remove this subscription. GoBack and OnDestroy can
        /// both reach that method for the same token.
        /// </summary>
        private MessengerSubscriptionToken payCompletedToken;

        private readonly IMessenger messenger;

        public CurrentAccountPresenter()
        {
            getAccountHoldersUseCase = Locator.Current.GetService<GetAccountHoldersUseCase>();
            payWithAccountUseCase = Locator.Current.GetService<PayWithAccountUseCase>();
            getPaymentStateUseCase = Locator.Current.GetService<GetPaymentStateUseCase>();
            messenger = Locator.Current.GetService<IMessenger>();
        }

        public override void OnCreate()
        {
            base.OnCreate();
            payCompletedToken = messenger.Subscribe<PayCompletedMessage>(PayCompletedMessageReceived);
            var session = Locator.Current.GetService<AppSession>();
            procedureInfo = session.PaymentProcedureInfo;
            View.SetTotalAmount(session.PayAmount);
            // Fire-and-forget: OnCreate returns while the holders load, and the view fills in when
            // the call completes.
            _ = GetOwners();
        }

        public override void OnDestroy()
        {
            UnsubscribeFromEvents();
            base.OnDestroy();
        }

        public void UnsubscribeFromEvents()
        {
            messenger.Unsubscribe<PayCompletedMessage>(payCompletedToken);
        }

        public void GoBack()
        {
            UnsubscribeFromEvents();
            navigator.GoBack();
        }

        public void NextBtnClicked()
        {
            _ = PayWithAccount();
        }

        public void PrevBtnClicked()
        {
            GoBack();
        }

        /// <summary>
        /// The failure message is published before GoBack, so listeners learn of it while this
        /// screen is still subscribed to its own pay-completed message.
        /// </summary>
        public void PayedWithError()
        {
            Locator.Current.GetService<IMessenger>().Publish(new PayedWithErrorMessage(this));
            GoBack();
        }

        public bool IbanIsValid(string iban)
        {
            return Utils.ValidateBankAccount(iban);
        }

        private async Task GetOwners()
        {
            View.ShowLoading();
            var responseOwners = await getAccountHoldersUseCase.Execute(procedureInfo.IdPagament);
            View.HideLoading();
            // Only a positive ErrorCode counts as failure; zero or a negative code takes the
            // success path.
            if (responseOwners.ErrorCode > 0)
            {
                View.ShowDialog(responseOwners.TitleMessage, responseOwners.Message, "Dialog.OkButton.Text");
            }
            else
            {
                View.SetOwners(responseOwners.Data);
            }
        }

        private async Task PayWithAccount()
        {
            View.ShowLoading();
            var iban = View.GetIBAN();
            // The IBAN is sent with spaces removed and in upper case, e.g. "es12 3456" becomes
            // "ES123456".
            iban = iban.Replace(" ", string.Empty);
            iban = iban.ToUpper();
            var responsePay = await payWithAccountUseCase.Execute(procedureInfo.IdPagament, View.GetOwner().Id, iban);
            View.HideLoading();
            if (responsePay.ErrorCode > 0)
            {
                // Both callbacks given to the dialog call PayedWithError, so closing it either way
                // reports the failure and leaves the screen.
                View.ShowDialog(responsePay.TitleMessage, responsePay.Message, "Dialog.OkButton.Text", () =>
                {
                    PayedWithError();
                }, DomainConstants.DialogType.Error, () =>
                {
                    PayedWithError();
                });
            }
            else
            {
                // Awaited, so a successful submission moves straight into state polling, which
                // shows its own loading indicator.
                await CheckProcedureState();
            }
        }

        private async Task CheckProcedureState()
        {
            // The indicator stays up through every branch below and is hidden only at the end.
            View.ShowLoading();
            var response = await getPaymentStateUseCase.Execute(procedureInfo.IdBBDD);
            if (response.ErrorCode > 0)
            {
                View.ShowDialog(response.TitleMessage, response.Message, "Dialog.OkButton.Text", () =>
                {
                    PayedWithError();
                });
            }
            else
            {
                var error = false;
                // Re-queries every 500 ms while the state is PENDENT_PAGAR or
                // ESPERANT_DECISIO_ENTITAT, with no attempt limit. The loop ends only on another
                // state or a failed query.
                while (response.Data.PaymentSate == PaymentStates.PENDENT_PAGAR || response.Data.PaymentSate == PaymentStates.ESPERANT_DECISIO_ENTITAT)
                {
                    await Task.Delay(500);
                    response = await getPaymentStateUseCase.Execute(procedureInfo.IdBBDD);
                    if (response.ErrorCode > 0)
                    {
                        View.ShowDialog(response.TitleMessage, response.Message, "Dialog.OkButton.Text", () =>
                        {
                            PayedWithError();
                        }, DomainConstants.DialogType.Error, () =>
                        {
                            PayedWithError();
                        });
                        // The flag stops the checks after the loop from reading Data of the failed
                        // response.
                        error = true;
                        break;
                    }
                }
                if (!error)
                {
                    // Success stores the state data in AppSession and unsubscribes before moving
                    // on to the finish screen.
                    if (response.Data.PaymentSate == PaymentStates.PAGAMENT_CORRECTE)
                    {
                        Locator.Current.GetService<AppSession>().PaymentStateInfo = response.Data;
                        UnsubscribeFromEvents();
                        navigator.GoFinishPayment();
                    }
                    else if (response.Data.Errors.Count() > 0)
                    {
                        // Any other final state shows the description of the first listed error.
                        // With no errors it calls PayedWithError directly, without a dialog.
                        View.ShowDialog("ERROR", response.Data.Errors.ElementAt(0).Description, "Dialog.OkButton.Text", () =>
                        {
                            PayedWithError();
                        }, DomainConstants.DialogType.Error, () =>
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
            View.HideLoading();
        }

        /// <summary>
        /// A payment completed elsewhere closes this screen through the same GoBack path.
        /// </summary>
        private void PayCompletedMessageReceived(PayCompletedMessage msg)
        {
            GoBack();
        }
    }
}
