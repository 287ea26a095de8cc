/*
 * Settings screen that lets the user pick the app language and see whether push notifications are
 * enabled, leaving every decision to SettingsPresenter. Views are looked up and wired once in
 * AssingViews, and language taps on the radio buttons or the spinner go to the presenter. The
 * SettingsUI callbacks LanguageChanged, SetData and PushNotificationsChanged redraw the rows from
 * values the presenter supplies. Radio buttons and Language values are linked only by position in
 * idiomsList, so that list's order must follow the enum's numeric order. Tapping the push row or
 * its icon opens a confirmation dialog whose accept button asks the presenter to open the device's
 * app settings.
 */
using static DRADETO.Domain.DomainConstants;
using DRADETO.Domain.Localization;
using DRADETO.Droid.UI.Base;
using DRADETO.Droid.UI.Controls;
using DRADETO.Droid.Utils;
using DRADETO.Presentation.UI.Features.Settings;
using Presentation.UI.Base;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using System;
using System.Reflection.Metadata;

namespace DRADETO.Droid.UI.Features.Settings
{
    public class SettingsFragment : DRADETOBaseFragment<SettingsPresenter>, SettingsUI
    {
		/// <summary>
		/// Radio buttons indexed by Language value: AssingViews adds Catalan at 0 and Castellano at
		/// 1, and both ChangeIdiom and UpdateIdiomUI convert between index and enum by plain casts.
		/// </summary>
		private List<RadioButton> idiomsList = new List<RadioButton>();
		/// <summary>
		/// Index of the selected language, -1 until UpdateIdiomUI first runs.
		/// </summary>
		private int idiomIndex = -1;

        private TextView settingsTitle;

        private TextView idiomTitle;
        private TextView idiomValue;

        private TextView pushTitle;
        private TextView pushValue;
        private TextView pushSwitchValue;

        private ImageView pushImage;
        private ImageView backButton;

        private RadioButton catalaButton;
        private RadioButton castellanoButton;
        private RadioGroup idiomsGroup;

        private LinearLayout idiomLayoutBtn;
        private LinearLayout idiomSelectorLayout;
        private LinearLayout pushLayoutBtn;
        private LinearLayout pushSwitchLayout;

        private Switch pushSwitch;

        private LanguageSpinner languageSpinner;

        private bool shouldRefresh;


        public static SettingsFragment NewInstance()
        {
            return new SettingsFragment();
        }
		protected override void AssingPresenterView() {
			presenter.View = this;
		}

        public override void OnPause()
        {
            base.OnPause();
        }
		public override void OnResume()
		{
			base.OnResume();
			// Runs on every resume, not just the first, so the presenter re-checks device settings
			// whenever the screen comes back to the foreground.
			presenter.CheckDeviceSettings();
		}

		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			// A non-null bundle means the fragment is being recreated from saved state rather than
			// created fresh; only then is the presenter told to go on pause.
			if (savedInstanceState != null)
			{
				presenter.GoOnPause();
			}
		}

		protected override int GetFragmentLayout() {
            return Resource.Layout.setings_fragment;
        }

        protected override void AssingViews(View view)
        {
            settingsTitle = view.FindViewById<TextView>(Resource.Id.settingsTitle);
            idiomTitle = view.FindViewById<TextView>(Resource.Id.idiomTitle);
            idiomValue = view.FindViewById<TextView>(Resource.Id.idiomValue);

            pushTitle = view.FindViewById<TextView>(Resource.Id.pushTitle);
            pushValue = view.FindViewById<TextView>(Resource.Id.pushValue);
            pushSwitchValue = view.FindViewById<TextView>(Resource.Id.pushSwitchValue);

            pushImage = view.FindViewById<ImageView>(Resource.Id.pushImage);
            backButton = view.FindViewById<ImageView>(Resource.Id.goBackButton);

            catalaButton = view.FindViewById<RadioButton>(Resource.Id.languageCatalan);
            castellanoButton = view.FindViewById<RadioButton>(Resource.Id.languageCastellano);
            idiomsGroup = view.FindViewById<RadioGroup>(Resource.Id.radioGroupIdioms);

            idiomLayoutBtn = view.FindViewById<LinearLayout>(Resource.Id.idiomLayoutBtn);
            idiomSelectorLayout = view.FindViewById<LinearLayout>(Resource.Id.idiomSelectorLayout);

            pushLayoutBtn = view.FindViewById<LinearLayout>(Resource.Id.pushLayoutBtn);
            pushSwitchLayout = view.FindViewById<LinearLayout>(Resource.Id.pushSwitchLayout);

            pushSwitch = view.FindViewById<Switch>(Resource.Id.pushSwitch);

            languageSpinner = view.FindViewById<LanguageSpinner>(Resource.Id.languageSpinner);
            // The spinner event carries no language, so the parameterless presenter overload is
            // used; radio buttons go through ChangeIdiom, which passes the chosen Language.
            languageSpinner.LanguageChanged += (o, e) => presenter.LanguageChanged();

            // Order matters: position in this list is cast to Language, so adding the buttons in
            // another order would swap the languages.
            idiomsList.Add(catalaButton);
            idiomsList.Add(castellanoButton);
            foreach (RadioButton radioButton in idiomsList)
                radioButton.Click += (o, e) => ChangeIdiom(o);

            // The whole push row and its icon open the same dialog; the switch itself gets no
            // handler here.
            pushLayoutBtn.Click += (o, e) =>
			{
                // Mostrar dialeg per sortir a ajustos
                ShowExitDialog();
			};

            pushImage.Click += (o, e) =>
            {
                // Mostrar dialeg per sortir a ajustos
                ShowExitDialog();
            };


			backButton.Click += (e, o) => presenter.CloseView();

            settingsTitle.SetAccessibilityHeadingApi(true);
            // Hidden from the screen reader because pushTitle's content description already states
            // whether notifications are on or off, so the state is not read twice.
            pushValue.ImportantForAccessibility = ImportantForAccessibility.No;
        }

        protected override void ApplyTranslates()
        {
            base.ApplyTranslates();

            settingsTitle.Text = LocalizationExtension.GetLocalizedString("Settings.Title.Text");
            // The back button reads as the previous screen's localized name followed by the back
            // label, using the key taken from the launching Intent.
            backButton.ContentDescription = $"{LocalizationExtension.GetLocalizedString(PreviousViewKey)} {LocalizationExtension.GetLocalizedString("ACCESSIBILITY_BACK_BUTTON")}";

            idiomTitle.Text = LocalizationExtension.GetLocalizedString("Settings.IdiomTitle.Text");
            idiomTitle.ContentDescription = LocalizationExtension.GetLocalizedString("Settings.IdiomButton.AccesibilityText");

			pushTitle.Text = LocalizationExtension.GetLocalizedString("Settings.PushNotificationsTitle.Text");
            // These push texts follow the switch's current Checked state; when
            // PushNotificationsChanged runs it rewrites pushValue and this title description from
            // the presenter's flag, but not pushSwitchValue.
            pushTitle.ContentDescription = pushSwitch.Checked ? LocalizationExtension.GetLocalizedString("Settings.PushNotificationsEnabledTitle.AccesibilityText") : LocalizationExtension.GetLocalizedString("Settings.PushNotificationsDisabledTitle.AccesibilityText");

			pushValue.Text = pushSwitch.Checked ? LocalizationExtension.GetLocalizedString("Settings.PushNotificationsEnabled.Text") : LocalizationExtension.GetLocalizedString("Settings.PushNotificationsDisabled.Text");
			// The switch description uses the opposite state's key: checked reads the Disabled
			// accessibility text, unchecked the Enabled one.
			pushSwitch.ContentDescription = pushSwitch.Checked ? LocalizationExtension.GetLocalizedString("Settings.PushNotificationsDisabled.AccesibilityText") : LocalizationExtension.GetLocalizedString("Settings.PushNotificationsEnabled.AccesibilityText");
			// Copies the text set just above, so it must stay after the pushValue assignment.
			pushSwitchValue.Text = pushValue.Text;

			castellanoButton.Text = LocalizationExtension.GetLocalizedString("Settings.LanguageES.Text");
            castellanoButton.ContentDescription = LocalizationExtension.GetLocalizedString("Settings.LanguageES.AccesibilityText");

            catalaButton.Text = LocalizationExtension.GetLocalizedString("Settings.LanguageCA.Text");
            catalaButton.ContentDescription = LocalizationExtension.GetLocalizedString("Settings.LanguageCA.AccesibilityText");

            pushImage.ContentDescription = LocalizationExtension.GetLocalizedString("Settings.PushNotificationsButton.AccesibilityText");

			// Runs after the switch-based texts, so any UpdatePushUI call it leads to through
			// PushNotificationsChanged overrides them rather than being overwritten.
			presenter.CheckPushNotifications();

            Language currentLanguage = LocalizationExtension.GetSelectedLang();
            // Only Spanish is tested; every other language announces the Catalan name inside the
            // spinner's format string.
            languageSpinner.ContentDescription = currentLanguage == Language.LanguageES ? 
				string.Format(LocalizationExtension.GetLocalizedString("Control.LanguageSpinner.AccesibilityText"), LocalizationExtension.GetLocalizedString("Control.LanguageES.Text")) :
				string.Format(LocalizationExtension.GetLocalizedString("Control.LanguageSpinner.AccesibilityText"), LocalizationExtension.GetLocalizedString("Control.LanguageCA.Text"));
		}

		public void LanguageChanged(Language currentLanguage)
        {
            // Reloads every label in the newly selected language, then redraws the idiom row and
            // the radio selection for it.
            ApplyTranslates();
            UpdateIdiomUI(currentLanguage);
        }

		public void SetData(List<Language> idioms, Language currentLanguage, bool pushEnabled)
		{
            // Initial fill from the presenter: the idiom row and push row are redrawn from the
            // given values.
            UpdateIdiomUI(currentLanguage);
            UpdatePushUI(pushEnabled);
		}

		private void UpdateIdiomUI(Language currentLanguage)
		{
            // The key is built from the enum member name, e.g. Language.LanguageES gives
            // "Settings.LanguageES.Text", the same key used for the Castellano button label.
            idiomValue.Text = LocalizationExtension.GetLocalizedString($"Settings.{Enum.GetName(typeof(Language), currentLanguage)}.Text");
            idiomIndex = (int)currentLanguage;

            // Uses the enum's numeric value as a list index; a value outside 0 to 1 throws
            // ArgumentOutOfRangeException.
            idiomsList[idiomIndex].Checked = true;
			// Bold marks every checked button and regular the rest, so the font follows the
			// checked state after each change.
			foreach (RadioButton radioButton in idiomsList)
			    radioButton.Typeface = radioButton.Checked ? Typeface.DefaultBold : Typeface.Default;
        }

		private void ShowOrHideLayout(LinearLayout linearLayout, ImageView imageView, bool hide)
		{
			// hide true shows the up chevron and collapses the layout to Gone; false shows the
			// down chevron and makes it Visible.
			imageView.SetImageResource(hide ? Resource.Drawable.chevron_up : Resource.Drawable.chevron_down);
			linearLayout.Visibility = hide ? ViewStates.Gone : ViewStates.Visible;
		}

		private void UpdatePushUI(bool enable)
		{
            // Touches only pushValue's text and pushTitle's description; the switch, its label and
            // its description stay as ApplyTranslates left them.
            pushValue.Text = enable ? LocalizationExtension.GetLocalizedString("Settings.PushNotificationsEnabled.Text") : LocalizationExtension.GetLocalizedString("Settings.PushNotificationsDisabled.Text");
            pushTitle.ContentDescription = enable ? LocalizationExtension.GetLocalizedString("Settings.PushNotificationsEnabledTitle.AccesibilityText") : LocalizationExtension.GetLocalizedString("Settings.PushNotificationsDisabledTitle.AccesibilityText");
        }

        private void ChangeIdiom(object o)
        {
            RadioButton checkedRadio = (RadioButton)o;

			// Linear search by reference; e.g. a tap on castellanoButton matches index 1 and sends
			// (Language)1 to the presenter. A sender not in the list sends nothing.
			for (int index = 0; index < idiomsList.Count; index++)
			{
				if (checkedRadio == idiomsList[index])
				{
					Language idiom = (Language)index;
                    presenter.LanguageChanged(idiom);
				}
            }
        }

		public void PushNotificationsChanged(bool pushEnabled)
		{
            UpdatePushUI(pushEnabled);
		}

        private void ShowExitDialog()
        {
            // A new dialog and new handlers are built on each tap; the title is passed as a
            // localization key.
            var errorDialog = new BaseErrorDialog(DialogType.Text, "Settings.OpenSettingsDialog.Title.Text");

            // Inflated with no parent because the body is handed to the dialog through SetContent
            // rather than attached here.
            View messageBodyView = LayoutInflater.Inflate(Resource.Layout.simple_dialog, null);
            TextView message = messageBodyView.FindViewById<TextView>(Resource.Id.textView);
            Button acceptButton = messageBodyView.FindViewById<Button>(Resource.Id.btnAceptar);
            Button cancelButton = messageBodyView.FindViewById<Button>(Resource.Id.btnCancelar);
            acceptButton.Click += (e, o) =>
            {
                // Dismisses first, then asks the presenter to open the device app settings.
                errorDialog.Dismiss();
                presenter.OpenDeviceAppSettings();
            };

            cancelButton.Click += (e, o) =>
            {
                errorDialog.Dismiss();
            };

            // Body and button texts reuse the Webview dialog keys.
            message.Text = LocalizationExtension.GetLocalizedString("Webview.Dialog.Description.Text");
            acceptButton.Text = LocalizationExtension.GetLocalizedString("Webview.Dialog.Continue.Text");
            cancelButton.Text = LocalizationExtension.GetLocalizedString("Webview.Dialog.Cancel.Text");

            errorDialog.SetContent(messageBodyView);
            // Shown through a transaction on FragmentManager under the tag "webview_dialog".
            FragmentTransaction transaction = FragmentManager.BeginTransaction();
            errorDialog.Show(transaction, "webview_dialog");
        }
    }
}
