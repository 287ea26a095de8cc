/*
 * Navigation for the CSV screen: closing finishes the host activity, and ShowCSV shows a base64
 * document in a PDF dialog fragment tagged pdf.
 */
using DRADETO.Droid.UI.Features.CSV;
using DRADETO.Droid.UI.Features.PDF;
using DRADETO.Presentation.Navigation;
using AndroidX.Fragment.App;
using Droid.Navigation;

namespace DRADETO.Droid.Navigation
{
    public class CSVNavigator : BaseNavigator, ICSVNavigator
    {
        public void Close()
        {
            activity.Finish();
        }

        public void ShowCSV(string base64String)
        {
            // The second argument is the flag DocumentsNavigator passes as isOnlyView, and here it
            // is always false.
            PDFDialogFragment.NewInstance(base64String, false).ShowPrevView(activity, "pdf");
        }
    }
}
