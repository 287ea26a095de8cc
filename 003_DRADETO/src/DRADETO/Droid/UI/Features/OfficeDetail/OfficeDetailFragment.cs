/*
 * Shows one office on a map with its name and address, and offers directions and a new
 * appointment. The office arrives as a JSON string and is deserialized into OfficeData when the
 * factory runs. It is handed to the presenter when the presenter is attached, and the views and
 * the map callback read the same object later. AssingViews fills the texts, wires the buttons and
 * asks the child map fragment for its map. OnMapReady then centres the camera and adds a marker.
 * The two dialog methods build BaseErrorDialogs from inflated layouts and run the caller's actions
 * from their buttons.
 */
using System;

using Android.Content;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using DRADETO.Droid.UI.Controls;
using DRADETO.Domain;
using DRADETO.Domain.Localization;
using DRADETO.Domain.Model.Maps;
using DRADETO.Droid.Utils;
using DRADETO.Droid.UI.Base;
using DRADETO.Droid.UI.Features.Login;
using DRADETO.Presentation.UI.Features.OfficeDetail;
using Java.Lang;
using Newtonsoft.Json;
using Presentation.UI.Base;
using static Android.Gms.Maps.IOnMapReadyCallback;

namespace DRADETO.Droid.UI.Features.OfficeDetail
{
	public class OfficeDetailFragment : DRADETOBaseFragment<OfficeDetailPresenter>, Presentation.UI.Features.OfficeDetail.OfficeDetailUI, IOnMapReadyCallback
	{
		/// <summary>
		/// Deserialized once in SetData. The view setup, the click handlers and OnMapReady
		/// dereference it, so it must be set before the view is built.
		/// </summary>
		private OfficeData office;

		private TextView officeTitle;
		private TextView officeLocation;
		private Button howArriveButton;
		private Button newDateButton;
		private ImageView closeButton;

		/// <summary>
		/// Camera target used when the office lacks either coordinate.
		/// </summary>
		private LatLng defaultCameraPosition = new LatLng(41.35355, 2.144098);

		public void SetData(string officeSerialized)
		{
			this.office = JsonConvert.DeserializeObject<OfficeData>(officeSerialized);
		}

		internal static OfficeDetailFragment NewInstance(string officeSerialized)
		{
			var fragment = new OfficeDetailFragment();

			fragment.SetData(officeSerialized);

			return fragment;
		}

		protected override void AssingPresenterView()
		{
			presenter.View = this;
			presenter.SetOfficeData(office);
		}

		protected override int GetFragmentLayout()
		{
			return Resource.Layout.fragment_office_detail;
		}

		protected override void AssingViews(View view)
		{
			officeTitle = view.FindViewById<TextView>(Resource.Id.office_title);
			officeLocation = view.FindViewById<TextView>(Resource.Id.office_location);
			howArriveButton = view.FindViewById<Button>(Resource.Id.button_how_arrive);
			newDateButton = view.FindViewById<Button>(Resource.Id.button_new_date);
			closeButton = view.FindViewById<ImageView>(Resource.Id.button_close);

			officeTitle.Text = office.Name;
			// Builds "Address (PostalCode City)."; for example, A, P and C give "A (P C).". Null
			// parts become empty text.
			officeLocation.Text = office.Address + " (" + office.PostalCode + " " + office.City + ").";

			var latitude = office.Latitude;
			var longitude = office.Longitude;
			// Hiding the button when either coordinate is missing means its click handler runs
			// only when both values are present. That handler depends on this for .Value.
			if (latitude == null || longitude == null)
			{
				howArriveButton.Visibility = ViewStates.Gone;
			}

			howArriveButton.Click += (o, e) =>
			{
				// Asks for confirmation first. Only the dialog's continue button passes the
				// coordinates to the presenter; cancel just closes the dialog.
				BaseErrorDialog dialog = new(DomainConstants.DialogType.CustomDialogButtonsVertical, "Webview.Dialog.Title.Text");
				View dialogView = LayoutInflater.Inflate(Resource.Layout.dialog_webview, null);

				TextView dialogAppNotInstalledTitle = dialogView.FindViewById<TextView>(Resource.Id.dialog_app_not_installed_title);
				Button dialogAppNotInstalledUpdate = dialogView.FindViewById<Button>(Resource.Id.dialog_app_not_installed_update);
				Button dialogAppNotInstalledCancelButton = dialogView.FindViewById<Button>(Resource.Id.dialog_app_not_installed_cancel_button);

				dialogAppNotInstalledUpdate.Click += (s, e) =>
				{
					dialog.Dismiss();
					presenter.ArriveClicked((double)office.Latitude.Value, (double)office.Longitude.Value);
				};

				dialogAppNotInstalledCancelButton.Click += (s, e) => { dialog.Dismiss(); };

				dialogAppNotInstalledTitle.Text = LocalizationExtension.GetLocalizedString("Webview.Dialog.Description.Text");
				dialogAppNotInstalledUpdate.Text = LocalizationExtension.GetLocalizedString("Webview.Dialog.Continue.Text");
				dialogAppNotInstalledCancelButton.Text = LocalizationExtension.GetLocalizedString("Webview.Dialog.Cancel.Text");

				dialog.SetContent(dialogView);
				FragmentTransaction ft = FragmentManager!.BeginTransaction();
				dialog.Show(ft, "webview_dialog");
			};

			newDateButton.Click += (o, e) =>
			{
				presenter.NewDateClicked();
			};

			closeButton.Click += (o, e) =>
			{
				presenter.CloseClicked();
			};

			// The map fragment is a child of this fragment, so it is looked up through
			// ChildFragmentManager. GetMapAsync calls OnMapReady on this instance once the map is
			// ready.
			SupportMapFragment mapFragment = (SupportMapFragment)this.ChildFragmentManager.FindFragmentById(Resource.Id.office_map);
			mapFragment.GetMapAsync(this);

			officeTitle.SetAccessibilityHeadingApi(true);
			officeTitle.Focusable = true;
		}

		protected override void ApplyTranslates()
		{
			base.ApplyTranslates();

			howArriveButton.Text = LocalizationExtension.GetLocalizedString("OfficeDetail.HowArrive.Text");
			newDateButton.Text = LocalizationExtension.GetLocalizedString("OfficeDetail.NewDate.Text");
			closeButton.ContentDescription = LocalizationExtension.GetLocalizedString("OfficeDetail.CloseButton.AccesibilityText");
		}

		public void OnMapReady(GoogleMap map)
		{
			map.MapType = GoogleMap.MapTypeNormal;
			map.UiSettings.ZoomControlsEnabled = true;
			map.UiSettings.CompassEnabled = true;

			// With both coordinates, the camera targets the office at zoom 15. If either is
			// missing, it falls back to defaultCameraPosition at zoom 7 and no marker is added.
			var center = office.Latitude != null && office.Longitude != null ? new LatLng((double)office.Latitude, (double)office.Longitude) : defaultCameraPosition;
			var zoomLevel = office.Latitude != null && office.Longitude != null ? 15 : 7;
			var cameraPos = new CameraPosition.Builder().Target(center).Zoom(zoomLevel).Build();
			map.AnimateCamera(CameraUpdateFactory.NewCameraPosition(cameraPos));

			if (office.Latitude != null && office.Longitude != null)
			{
				// Office type "R" selects the oficines_ppi_2 icon; any other value, null included,
				// selects oficines_b.
				var image = office.OfficeType == "R" ? Resource.Drawable.oficines_ppi_2 : Resource.Drawable.oficines_b;
				var bitmapLocation = BitmapFactory.DecodeResource(Resources, image);
				map.AddMarker(new MarkerOptions().SetPosition(center).SetIcon(BitmapDescriptorFactory.FromBitmap(bitmapLocation)));
			}
		}

		#region OfficeDetailUI implementation

		/// <summary>
		/// The three text arguments after the title are localization keys resolved here, while
		/// titleText goes to BaseErrorDialog unchanged. Each button runs its action, if one is
		/// given, and then closes the dialog.
		/// </summary>
		public void ShowDialog(string titleText, string contentText, string loginBtnText, Action loginAction, string continueBtnText, Action continueAction)
		{
			BaseErrorDialog dialog = new BaseErrorDialog(DomainConstants.DialogType.CustomDialogButtonsVertical, titleText);
			View dialogView = LayoutInflater.Inflate(Resource.Layout.dialog_webview, null);

			TextView dialogAppNotInstalledTitle = dialogView.FindViewById<TextView>(Resource.Id.dialog_app_not_installed_title);
			Button dialogAppNotInstalledUpdate = dialogView.FindViewById<Button>(Resource.Id.dialog_app_not_installed_update);
			Button dialogAppNotInstalledContinue = dialogView.FindViewById<Button>(Resource.Id.dialog_app_not_installed_cancel_button);

			dialogAppNotInstalledUpdate.Click += (sender, args) =>
			{
				loginAction?.Invoke();

				dialog.Dismiss();
			};

			dialogAppNotInstalledContinue.Click += (s, e) =>
			{
				continueAction?.Invoke();

				dialog.Dismiss();
			};

			dialogAppNotInstalledTitle.Text = LocalizationExtension.GetLocalizedString(contentText);
			dialogAppNotInstalledUpdate.Text = LocalizationExtension.GetLocalizedString(loginBtnText);
			dialogAppNotInstalledContinue.Text = LocalizationExtension.GetLocalizedString(continueBtnText);

			dialog.SetContent(dialogView);
			// Requires the hosting context to be a BasicActivity; otherwise the cast throws
			// InvalidCastException.
			global::Droid.UI.BasicActivity act = (global::Droid.UI.BasicActivity)Context!;
			FragmentTransaction ft = act.SupportFragmentManager!.BeginTransaction();
			dialog.Show(ft, "dialog_error");
		}

		#endregion

		/// <summary>
		/// Offers income tax, continue and cancel. The first two dismiss the dialog before running
		/// their action, so both actions must be supplied; cancel only closes the dialog.
		/// </summary>
		public void ShowThreeButtonDialog(Action incomeTaxAction, Action continueAction)
		{
			var dialog = new BaseErrorDialog(DomainConstants.DialogType.CustomDialog, "OfficeDetail.NewDateDialog.Title");
			var view = LayoutInflater.Inflate(Resource.Layout.dialog_income_tax, null);
			var title = view.FindViewById<TextView>(Resource.Id.dialog_app_not_installed_title);
			var incomeTaxButton = view.FindViewById<TextView>(Resource.Id.button_income_tax);
			var continueBtn = view.FindViewById<Button>(Resource.Id.dialog_app_not_installed_update);
			var cancelButton = view.FindViewById<Button>(Resource.Id.dialog_app_not_installed_cancel_button);

			//Remove continueBtn own icon
			continueBtn.SetCompoundDrawablesWithIntrinsicBounds(0, 0, 0, 0);
			continueBtn.Gravity = GravityFlags.Center;

			title.Text = LocalizationExtension.GetLocalizedString("OfficeDetail.NewDateDialog.Text");
			incomeTaxButton.Text = LocalizationExtension.GetLocalizedString("OfficeDetail.NewDateDialog.IncomeTaxBtn.Text");
			continueBtn.Text = LocalizationExtension.GetLocalizedString("OfficeDetail.NewDateDialog.ContinueBtn.Text");
			cancelButton.Text = LocalizationExtension.GetLocalizedString("OfficeDetail.NewDateDialog.CancelBtn.Text");

			incomeTaxButton.Click += (sender, args) =>
			{
				dialog.Dismiss();
				incomeTaxAction!.Invoke();
			};

			continueBtn.Click += (sender, args) =>
			{
				dialog.Dismiss();
				continueAction!.Invoke();
			};

			cancelButton.Click += (sender, args) =>
			{
				dialog.Dismiss();
			};

			dialog.SetContent(view);
			FragmentTransaction ft = FragmentManager!.BeginTransaction();
			dialog.Show(ft, "installation_error_dialog");
		}
	}
}
