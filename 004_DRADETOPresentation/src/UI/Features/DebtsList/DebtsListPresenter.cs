/*
 * Shows the user's pending and paid debts and starts payments from them. Every load requests both
 * lists and hands them to the view together, and the mode buttons only switch the view before
 * reloading. A pay-completed subscription, held as a nullable token, reloads the lists after a
 * payment. Choosing to pay several debts opens the multiple-pay detail. A single debt creates a
 * procedure, stores it and its amount in AppSession and opens pay-mode selection. A null selection
 * publishes a request to switch to the PAY state and closes.
 */
namespace DRADETO.Presentation.UI.Features.DebtsList
{
    using DRADETO.Domain.Model;
    using DRADETO.Domain.Model.Debts;
    using DRADETO.Domain.Model.Main;
    using DRADETO.Domain.Model.Payments;
    using DRADETO.Domain.Services;
    using DRADETO.Domain.UseCase;
    using DRADETO.Domain.Messages;
    using DRADETO.Presentation.Navigation;
    using global::Presentation.UI.Base;
    using Messenger;
    using ServiceLocator;

    public class DebtsListPresenter : BasePresenter<DebtsListUI, IDebtsListNavigator>
    {
        public readonly GetDebtsUseCase getDebtsUseCase;

        private readonly CreateProcedureFromDebtsUseCase createProcedureFromDebtsUseCase;

        private readonly IMessenger messenger;

        /// <summary>
        /// Null means not subscribed. Subscribe sets it and UnsubscribeFromEvents clears it, so
        /// repeated OnCreate, BackClicked or OnDestroy calls keep at most one subscription.
        /// </summary>
        private MessengerSubscriptionToken payCompletedToken;

        public DebtsListPresenter()
        {
            getDebtsUseCase = Locator.Current.GetService<GetDebtsUseCase>();
            createProcedureFromDebtsUseCase = Locator.Current.GetService<CreateProcedureFromDebtsUseCase>();
            messenger = Locator.Current.GetService<IMessenger>();
            // Tracked in the constructor, so each presenter instance records one "DebtsList"
            // event.
            var analyticsService = Locator.Current.GetService<IAnalyticsService>();
            analyticsService.TrackButtonClicked("DebtsList");
        }

        public override void OnCreate()
        {
            base.OnCreate();
            // Solo subscribir si no está ya subscrito
            if (payCompletedToken == null)
            {
                payCompletedToken = messenger.Subscribe<PayCompletedMessage>(PayCompletedMessageReceived);
            }
            View.SetListMode(true);
            _ = GetDebtsAsync();
        }

        public override void OnDestroy()
        {
            UnsubscribeFromEvents();
            base.OnDestroy();
        }

        public void UnsubscribeFromEvents()
        {
            if (payCompletedToken != null)
            {
                messenger.Unsubscribe<PayCompletedMessage>(payCompletedToken);
                // Clearing the token makes a second call a no-op, e.g. BackClicked followed by
                // OnDestroy.
                payCompletedToken = null;
            }
        }

        private void PayCompletedMessageReceived(PayCompletedMessage msg)
        {
            _ = GetDebtsAsync();
        }

        private async Task GetDebtsAsync()
        {
            View.ShowLoading();
            // Two sequential calls with the same 0 and 100 arguments: false fills the first list
            // and true fills the paid list.
            var responseDebts = await getDebtsUseCase.Execute(false, 0, 100);
            var responsePaidDebtsResult = await getDebtsUseCase.Execute(true, 0, 100);
            View.HideLoading();
            // The first list's error is checked first, so at most one dialog appears even if both
            // calls fail.
            if (responseDebts.ErrorCode > 0)
            {
                View.ShowDialog(responseDebts.TitleMessage, responseDebts.Message, "Dialog.OkButton.Text");
            }
            else if (responsePaidDebtsResult.ErrorCode > 0)
            {
                View.ShowDialog(responsePaidDebtsResult.TitleMessage, responsePaidDebtsResult.Message, "Dialog.OkButton.Text");
            }
            else
            {
                View.SetDebts(responseDebts.Data.Results, responseDebts.Data.Total.Value, responsePaidDebtsResult.Data.Results, responsePaidDebtsResult.Data.Total.Value);
            }
        }

        public void BackClicked()
        {
            UnsubscribeFromEvents();
            navigator.Close();
        }

        public void DebtClicked(DebtInfo info)
        {
            navigator.ShowDebtDetail(info);
        }

        public void PayClicked(List<DebtInfo> debtsSelected)
        {
            if (debtsSelected != null)
            {
                // Only more than one selection opens the multiple-pay detail; an empty list takes
                // the single-pay path.
                if (debtsSelected.Count > 1)
                {
                    navigator.GoToMultiplePayDetail(debtsSelected);
                }
                else
                {
                    _ = PayDebts(debtsSelected);
                }
            }
            else
            {
                // A null selection asks listeners to show the PAY state, then closes this screen
                // through BackClicked, which also unsubscribes.
                messenger.Publish(new ShowStateSelectedMessage(this) { StateSelected = MainState.PAY });
                BackClicked();
            }
        }

        public void ListDebtModeClicked()
        {
            View.SetListMode(true);
            // Both mode buttons fetch both lists again; only the list mode passed to the view
            // differs.
            _ = GetDebtsAsync();
        }

        public void ListPayedModeClicked()
        {
            View.SetListMode(false);
            _ = GetDebtsAsync();
        }

        public void ScanCodeClicked()
        {
            navigator.GoToScanCode();
        }

        private async Task PayDebts(List<DebtInfo> data)
        {
            View.ShowLoading();
            var response = await createProcedureFromDebtsUseCase.Execute(data);
            View.HideLoading();
            if (response.ErrorCode > 0)
            {
                View.ShowDialog(response.TitleMessage, response.Message, "Dialog.OkButton.Text");
            }
            else
            {
                AppSession session = Locator.Current.GetService<AppSession>();
                session.PaymentProcedureInfo = response.Data;
                // PayAmount is the sum of ImportPendent, e.g. a single debt of 40 gives 40.
                // CurrentAccountPresenter.OnCreate reads this amount and PaymentProcedureInfo.
                session.PayAmount = data.Sum(x => x.ImportPendent);
                navigator.GoPayMode();
            }
        }

        public void TooltipInfoClicked()
        {
            View.ShowInfoDialog("DebtsList.PayedDebts.Tooltip.Title", "DebtsList.PayedDebts.Tooltip.Text");
        }
    }
}
