/*
 * Maps each button of the manual payment screen to exactly one navigator call and keeps no state
 * between calls.
 */
using DRADETO.Domain.Model.Debts;
using DRADETO.Domain.UseCase;
using DRADETO.Presentation.Navigation;
using Presentation.UI.Base;

namespace DRADETO.Presentation.UI.Features.Pay
{
    public class PayManualModePresenter : BasePresenter<PayManualModeUI, IPayManualModeNavigator>
    {
   
        public PayManualModePresenter()
        {
                                    
        }



        public override void OnCreate()
        {
            base.OnCreate();            
        }

        public void BackClicked()
        {
            navigator.Close();
        }

        public void ScanClicked()
        {
            navigator.GoToScanCodeHelp();
        }

        public void WriteClicked()
        {
            navigator.GoSearchDebt();
        }

        public void HelpClicked()
        {
            // A freshly constructed DebtInfo is passed, so the detail screen gets only whatever
            // defaults that type sets.
            DebtInfo debtInfo = new DebtInfo();
            navigator.GoToDebtDetail(debtInfo);
        }

    }
}
