/*
 * Closes the current activity, or shows a base64 PDF in a dialog over it under the "pdf" tag.
 */
using Android.App;
using Android.Content;
using DRADETO.Droid.UI.Features.PDF;
using DRADETO.Presentation.Navigation;
using Droid.Navigation;

namespace DRADETO.Droid.Navigation;

public class AppointmentDetailNavigator : BaseNavigator, IAppointmentDetailNavigator
{
	public void OpenDocument(string base64File)
	{
		var dialog = PDFDialogFragment.NewInstance(base64File, false);
		dialog.ShowPrevView(activity as Activity, "pdf");
	}

	public void Close()
	{
		((Activity) activity).Finish();
	}
}
