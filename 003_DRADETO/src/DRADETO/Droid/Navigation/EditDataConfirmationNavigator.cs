/*
 * Navigation for the edit-data confirmation screen: going back finishes it, and ShowPDF opens a
 * base64 document in a PDF dialog.
 */
using DRADETO.Droid.UI.Features.PDF;
using DRADETO.Presentation.Navigation;
using AndroidX.Fragment.App;
using Droid.Navigation;

namespace DRADETO.Droid.Navigation
{
    public class EditDataConfirmationNavigator : BaseNavigator, IEditDataConfirmationNavigator
    {

        public void GoBack()
        {
            activity.Finish();
        }

        public void ShowPDF(string base64String)
        {
            PDFDialogFragment fragment = PDFDialogFragment.NewInstance(base64String, false);
            // The dialog is shown directly on the support fragment manager, so the activity must
            // be a FragmentActivity. Otherwise the cast yields null and the call throws.
            fragment.Show((activity as FragmentActivity).SupportFragmentManager, "pdf");
        }
    }
}
