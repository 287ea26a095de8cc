/*
 * Shows a full-style dialog when there is no connection. The user can retry, cancel if allowed, or
 * switch the language in place. The factory stores the cancel flag and the retry callback before
 * the dialog is shown, and both button handlers read them later. A change on the language spinner
 * re-runs ApplyTranslates, so every text and accessibility label updates without reopening the
 * dialog.
 */
using System;
using Android.OS;
using Android.Views;
using DRADETO.Presentation.UI.Features.NoInternet;
using DRADETO.Domain.Localization;
using Android.Runtime;
using Android.Content;
using Android.Widget;
using DRADETO.Domain;

using DRADETO.Droid.UI.Controls;
using DRADETO.Droid.Utils;
using Color = Android.Graphics.Color;

namespace DRADETO.Droid.UI.Features.NoInternet
{
	public class NoInternetDialogFragment : global::Droid.UI.BaseDialogFragment<NoInternetPresenter>, NoInternetUI
	{
		private bool canCancel;
		private Action retryAction;

		private LanguageSpinner languageSpinner;
		private TextView noInternetTitle;
		private TextView noInternetContent;
		private Button noInternetRetryBtn;
		private Button noInternetCancelBtn;
		private ImageView dradetoLogo;

		#region "Lifecycle"

		/// <summary>
		/// canCancel decides whether the cancel button does anything. retryAction is invoked by
		/// retry and also by cancel when cancelling is allowed.
		/// </summary>
		internal static NoInternetDialogFragment NewInstance(bool canCancel, Action retryAction)
		{
			NoInternetDialogFragment noInternetDialog = new NoInternetDialogFragment();

			noInternetDialog.SetData(canCancel, retryAction);

			return noInternetDialog;
		}

		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			// The dialog theme is set in OnCreate so that it applies when the dialog window is
			// created.
			SetStyle(StyleNormal, Resource.Style.NoInternetDialogTheme);
		}

		private void SetData(bool canCancel, Action retryAction)
		{
			this.canCancel = canCancel;
			this.retryAction = retryAction;
		}

		protected override void AssingPresenterView()
		{
			presenter.View = this;
		}

		protected override int GetFragmentLayout()
		{
			return Resource.Layout.dialog_no_internet;
		}



		protected override void AssingViews(View view)
		{
			noInternetTitle = view.FindViewById<TextView>(Resource.Id.no_internet_title);
			noInternetContent = view.FindViewById<TextView>(Resource.Id.no_internet_text);

			languageSpinner = view.FindViewById<LanguageSpinner>(Resource.Id.main_spinner_language);

			noInternetRetryBtn = view.FindViewById<Button>(Resource.Id.no_internet_retry_btn);
			noInternetCancelBtn = view.FindViewById<Button>(Resource.Id.no_internet_cancel_btn);
			dradetoLogo = view.FindViewById<ImageView>(Resource.Id.no_internet_dradeto_logo);

			// Dismisses before invoking the callback, so the retry work runs after this dialog is
			// gone.
			noInternetRetryBtn.Click += delegate (object sender, EventArgs args)
			{
				this.Dismiss();
				retryAction.Invoke();
			};

			// When canCancel is false the tap is ignored; when it is true, the tap dismisses the
			// dialog and runs retryAction, just like retry.
			noInternetCancelBtn.Click += delegate (object sender, EventArgs args) { if (canCancel) { this.Dismiss(); retryAction.Invoke(); } };


			languageSpinner = view.FindViewById<LanguageSpinner>(Resource.Id.main_spinner_language);
			languageSpinner.LanguageChanged += (sender, args) =>
			{
				ApplyTranslates();
			};

			noInternetTitle.SetAccessibilityHeadingApi(true);
			noInternetTitle.Focusable = true;
		}



		protected override void ApplyTranslates()
		{
			base.ApplyTranslates();

			noInternetTitle.Text = LocalizationExtension.GetLocalizedString("NoInternet.Title");
			noInternetContent.Text = LocalizationExtension.GetLocalizedString("NoInternet.Content");
			noInternetRetryBtn.Text = LocalizationExtension.GetLocalizedString("NoInternet.RetryBtn.Text");
			noInternetCancelBtn.Text = LocalizationExtension.GetLocalizedString("NoInternet.CancelBtn.Text");
			dradetoLogo.ContentDescription = LocalizationExtension.GetLocalizedString("NoInternet.DRADETOLogo.AccessibilityText");

			var lang = LocalizationExtension.GetSelectedLang();
			// The spinner's accessibility text fills the format placeholder with the
			// Control.LanguageCA.Text string only when the selected language is
			// Language.LanguageCA. Any other selection gets the Control.LanguageES.Text string.
			languageSpinner.ContentDescription = string.Format(LocalizationExtension.GetLocalizedString("Control.LanguageSpinner.AccesibilityText"), lang == Language.LanguageCA ? LocalizationExtension.GetLocalizedString("Control.LanguageCA.Text") : LocalizationExtension.GetLocalizedString("Control.LanguageES.Text"));
		}

		#endregion "Lifecycle"
	}
}
