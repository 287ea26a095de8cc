/*
 * Shows a set of selected debts and turns them into one payment procedure. The view hands the list
 * in through SetDebts. That must happen before NextBtnClicked, because PayDebts reads the list
 * both for the use case and for the total. On success, the procedure and the summed pending amount
 * are stored in the shared AppSession and navigation moves to payment mode. A PayCompletedMessage
 * subscription opened in OnCreate sends the user back once a payment completes.
 */
using DRADETO.Domain;
using DRADETO.Domain.Messages;
using DRADETO.Domain.Model;
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Model.Debts;
using DRADETO.Domain.Model.Payments;
using DRADETO.Domain.UseCase;
using DRADETO.Presentation.Navigation;
using Messenger;
using Presentation.UI.Base;
using ServiceLocator;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace DRADETO.Presentation.UI.Features.PayMultipleDetails
{
    public class PayMultipleDetailsPresenter : BasePresenter<PayMultipleDetailsUI, IPayMultipleDetailsNavigator>
    {
        private readonly CreateProcedureFromDebtsUseCase createProcedureFromDebtsUseCase;
        private List<DebtInfo> data;
        /// <summary>
        /// Token from the OnCreate subscription; GoBack, the message handler and OnDestroy each
        /// unsubscribe with it.
        /// </summary>
        private MessengerSubscriptionToken payCompletedToken;

        private readonly IMessenger messenger;

        public PayMultipleDetailsPresenter()
        {
            createProcedureFromDebtsUseCase = Locator.Current.GetService<CreateProcedureFromDebtsUseCase>();
            messenger = Locator.Current.GetService<IMessenger>();
        }

        public override void OnCreate()
        {
            base.OnCreate();
            payCompletedToken = messenger.Subscribe<PayCompletedMessage>(PayCompletedMessageReceived);
            SetDebtsData().ConfigureAwait(false);
        }

        public override void OnDestroy()
        {
            messenger.Unsubscribe<PayCompletedMessage>(payCompletedToken);
            base.OnDestroy();
        }

        private void PayCompletedMessageReceived(PayCompletedMessage msg)
        {
            messenger.Unsubscribe<PayCompletedMessage>(payCompletedToken);
            navigator.GoBack();
        }

        /// <summary>
        /// OnCreate does not await this, so View.SetDebts runs about 100 ms after creation returns
        /// rather than during it.
        /// </summary>
        private async Task SetDebtsData()
        {
            await Task.Delay(100);
            View.SetDebts();
        }

        public void GoBack()
        {
            messenger.Unsubscribe<PayCompletedMessage>(payCompletedToken);
            navigator.GoBack();
        }

        public void NextBtnClicked()
        {
            // The click handler returns at once and PayDebts runs on its own.
            PayDebts().ConfigureAwait(false);
        }

        public void PrevBtnClicked()
        {
            GoBack();
        }

        public void SetDebts(List<DebtInfo> data)
        {
            this.data = data;
        }

        public async Task PayDebts()
        {
            View.ShowLoading();

            TaskGenericResponse<ProcedureInfo> response = await createProcedureFromDebtsUseCase.Execute(data);

            View.HideLoading();

            // A positive ErrorCode shows the use case's own title and message; any other value
            // counts as success.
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
                var appSession = Locator.Current.GetService<AppSession>();

                appSession.PaymentProcedureInfo = response.Data;
                // PayAmount is the sum of ImportPendent over every selected debt, so debts of
                // 12.50 and 30.00 give 42.50.
                appSession.PayAmount = data.Sum(x => x.ImportPendent);

                navigator.GoPayMode();
            }
        }
    }
}
