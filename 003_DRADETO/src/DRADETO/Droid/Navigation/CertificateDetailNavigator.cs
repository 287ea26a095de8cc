/*
 * Navigation actions for the certificate detail screen: finishing the current activity, showing a
 * base64 PDF in a dialog, opening the main screen on its offices section, and starting the manual
 * payment screen.
 */
using DRADETO.Domain.Model.Main;
using DRADETO.Droid.UI.Features.Main;
using DRADETO.Droid.UI.Features.PDF;
using DRADETO.Droid.UI.Features.Pay;
using DRADETO.Presentation.Navigation;
using Droid.Navigation;
using Newtonsoft.Json;

namespace DRADETO.Droid.Navigation;

public class CertificateDetailNavigator : BaseNavigator, ICertificateDetailNavigator
{
	public void Close()
	{
		((Android.App.Activity) activity).Finish();
	}
	public void OpenDocument(string base64)
	{
		var dialog = PDFDialogFragment.NewInstance(base64, false);
		dialog.ShowPrevView(activity as Android.App.Activity, "pdf");
	}

	public void GoToOfficeFinder()
	{
		var intent = new Android.Content.Intent(activity, typeof(MainActivity));
		// The target section travels in the "state" extra as a JSON-serialized MainState value for
		// MainActivity to read.
		intent.PutExtra("state", JsonConvert.SerializeObject(MainState.OFFICES));

		activity.StartActivity(intent);
	}

	public void GoToPayManual()
	{
		var intent = new Android.Content.Intent(activity, typeof(PayManualModeActivity));

		((Droid.UI.Base.DRADETOBasicActivity) activity).StartActivityPrevView(intent);
	}
}
