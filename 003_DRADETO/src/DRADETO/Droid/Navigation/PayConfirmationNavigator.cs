/*
 * Closes the payment confirmation screen, or shows a base64 receipt in a PDF dialog fragment
 * tagged "pdf" over the current activity.
 */
using DRADETO.Droid.UI.Features.PDF;
using DRADETO.Presentation.Navigation;
using Droid.Navigation;

namespace DRADETO.Droid.Navigation
{
    public class PayConfirmationNavigator :
        BaseNavigator,
        IPayConfirmationNavigator
    {
        public void Close()
        {
            activity.Finish();
        }

        public void OpenReceipt(string base64File)
        {
            PDFDialogFragment.NewInstance(base64File, false).ShowPrevView(activity, "pdf");
        }
    }
}
