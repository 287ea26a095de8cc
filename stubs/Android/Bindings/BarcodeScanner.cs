// Stand-in for the mobile barcode scanner binding (ZXingNet.Mobile-like): there is no camera; the
// scanner shows its custom overlay in a dialog while scanning, and a code is handed to it with
// Deliver (as if the camera had read it).
using Android.Content;
using Android.Views;

namespace ZXingNet
{
	public partial class CameraResolution
	{
		public int Width { get; set; }
		public int Height { get; set; }
	}

	public delegate CameraResolution CameraResolutionSelectorDelegate (List<CameraResolution> availableResolutions);

	public partial class MobileBarcodeScanningOptions
	{
		public CameraResolutionSelectorDelegate CameraResolutionSelector { get; set; }
	}
}

namespace ZXingNet.Droid
{
	public partial class MobileBarcodeScanner
	{
		Android.App.Dialog dialog;
		Action<ZXing.Result> onResult;

		/// <summary>The scanner scanning now, if any.</summary>
		public static MobileBarcodeScanner Current { get; private set; }

		public bool UseCustomOverlay { get; set; }
		public View CustomOverlay { get; set; }

		public void AutoFocus () { }

		public void ScanContinuously (Context context, MobileBarcodeScanningOptions options, Action<ZXing.Result> scanHandler)
		{
			onResult = scanHandler;
			Current = this;
			options?.CameraResolutionSelector?.Invoke (new List<CameraResolution> { new CameraResolution { Width = 1920, Height = 1080 } });
			dialog = new Android.App.Dialog (context);
			if (UseCustomOverlay && CustomOverlay != null)
				dialog.SetContentView (CustomOverlay);
			dialog.CancelEvent += (s, e) => Cancel ();
			dialog.Show ();
		}

		/// <summary>A code the camera read: handed to the scan handler.</summary>
		public void Deliver (string text) => onResult?.Invoke (new ZXing.Result (text, null, null, ZXing.BarcodeFormat.CODE_128));

		public void Cancel ()
		{
			if (Current == this) Current = null;
			onResult = null;
			var d = dialog;
			dialog = null;
			d?.Dismiss ();
		}
	}
}
