/*
 * Navigation for the make-appointment screen: documents open in a PDF dialog, and closing finishes
 * the activity.
 */
using DRADETO.Droid.UI.Features.PDF;
using DRADETO.Presentation.Navigation;
using Droid.Navigation;

namespace DRADETO.Droid.Navigation
{
    public class MakeAppointmentNavigator : BaseNavigator, IMakeAppointmentNavigator
    {
        public void OpenDocument(string base64File)
        {
            // The false argument sits in the isOnlyView position.
            PDFDialogFragment.NewInstance(base64File, false).ShowPrevView(activity, "pdf");
        }

        public void Close()
        {
            activity.Finish();
        }
    }
}
