/*
 * Navigation for the documents screen: closing finishes the activity, and LoadPDF shows a base64
 * document in a PDF dialog fragment tagged pdf.
 */
using DRADETO.Droid.UI.Features.PDF;
using DRADETO.Presentation.Navigation;
using Droid.Navigation;

namespace DRADETO.Droid.Navigation
{
    public class DocumentsNavigator : BaseNavigator, IDocumentsNavigator
    {
        public const string EXTRA_DATA = "isOnlyView";

       

        public void Close()
        {
            activity.Finish();
        }

        public void LoadPDF(string base64String, bool isOnlyView)
        {
            // isOnlyView is passed to the dialog unchanged.
            PDFDialogFragment.NewInstance(base64String, isOnlyView).ShowPrevView(activity, "pdf");

        }
    }
}
