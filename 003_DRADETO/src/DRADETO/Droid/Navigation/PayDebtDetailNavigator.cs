/*
 * Handles navigation out of the debt detail screen. Close and GoBack both just finish the
 * activity, GoPayMode opens the pay mode screen, and OpenReceipt shows a base64 receipt in a PDF
 * dialog.
 */
using Android.Content;
using DRADETO.Droid.UI.Base;
using DRADETO.Droid.UI.Features.Identity;
using DRADETO.Droid.UI.Features.PayConfirmation;
using DRADETO.Droid.UI.Features.PayDebtDeatil;
using DRADETO.Droid.UI.Features.PayMode;
using DRADETO.Droid.UI.Features.PDF;
using DRADETO.Presentation.Navigation;
using Droid.Navigation;

namespace DRADETO.Droid.Navigation
{
    public class PayDebtDetailNavigator :
        BaseNavigator,
        IPayDebtDetailNavigator
    {
        public void Close()
        {
            this.activity.Finish();
        }

        public void GoBack()
        {
            this.activity.Finish();
        }

        public void GoPayMode()
        {
            // The activity must be a DRADETOBasicActivity for the cast below, or an
            // InvalidCastException is thrown.
            var intent = new Intent(activity, typeof(PayModeActivity));
            ((DRADETOBasicActivity)activity).StartActivityPrevView(intent);
        }

        public void OpenReceipt(string base64File)
        {
            PDFDialogFragment.NewInstance(base64File, false).ShowPrevView(activity, "pdf");
        }
    }
}
