/*
 * Tells the user a new app version exists and offers to update, with a skip option only when the
 * update is not mandatory. The mandatory flag is set by NewInstance, passed to the presenter in
 * AssingPresenterView, and read again when wiring views and when choosing the content text. Update
 * and skip taps go to VersionPresenter, and OpenMarket is the UI call that leaves the app for the
 * store page. A language spinner re-runs ApplyTranslates whenever the language changes, so every
 * text set there refreshes in place.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using DRADETO.Domain.Localization;
using DRADETO.Droid.UI.Base;
using DRADETO.Droid.UI.Controls;
using DRADETO.Droid.UI.Features.Login;
using DRADETO.Droid.Utils;
using DRADETO.Presentation.UI.Features.Version;
using Presentation.UI.Base;
using System;

namespace DRADETO.Droid.UI.Features.Version
{
    public class VersionFragment : DRADETOBaseFragment<VersionPresenter>, VersionUI
    {
        private LanguageSpinner languageSpinner;
        private TextView versionTitle;
        private TextView content;
        private Button updateBtn;
        private Button skipBtn;
        private Boolean mandatory;

        /// <summary>
        /// Example: NewInstance(true) hides the skip button and shows the mandatory text;
        /// NewInstance(false) keeps skip and shows the recommended text.
        /// </summary>
        internal static VersionFragment NewInstance(Boolean mandatory)
        {
            VersionFragment fragment = new VersionFragment();
            fragment.SetMandatory(mandatory);
            return fragment;
        }

        void SetMandatory(Boolean mandatory)
        {
            this.mandatory = mandatory;
        }

        protected override void AssingPresenterView()
        {
            presenter.View = this;
            // The presenter gets the same flag the fragment uses, so both agree on whether
            // skipping is allowed.
            presenter.SetMandatory(mandatory);
        }

        protected override int GetFragmentLayout()
        {
            return Resource.Layout.fragment_version;
        }

        protected override void AssingViews(View view)
        {
            versionTitle = view.FindViewById<TextView>(Resource.Id.version_title);
            content = view.FindViewById<TextView>(Resource.Id.textview_Content);
            updateBtn = view.FindViewById<Button>(Resource.Id.button_update);
            skipBtn = view.FindViewById<Button>(Resource.Id.button_skip);

            updateBtn.Click += (o, e) =>
            {
                presenter.UpdateClicked();
            };

            skipBtn.Click += (o, e) =>
            {
                presenter.SkipClicked();
            };

            languageSpinner = view.FindViewById<LanguageSpinner>(Resource.Id.languageSpinner);
            // Re-applies all texts on the current views instead of rebuilding the screen.
            languageSpinner.LanguageChanged += (o, e) =>
            {
                ApplyTranslates();
            };

            // A mandatory update removes the skip button from the layout, leaving update as the
            // only action on this screen.
            if (mandatory)
            {
                skipBtn.Visibility = ViewStates.Gone;
            }
            versionTitle.SetAccessibilityHeadingApi(true);
            // Made focusable so accessibility focus can land on the heading.
            versionTitle.Focusable = true;
        }

        protected override void ApplyTranslates()
        {
            base.ApplyTranslates();
            versionTitle.Text = LocalizationExtension.GetLocalizedString("Version.Title");

            // The content text follows the same flag as the skip button's visibility.
            if (mandatory)
            {
                content.Text = LocalizationExtension.GetLocalizedString("Version.Content.Mandatory");
            }
            else
            {
                content.Text = LocalizationExtension.GetLocalizedString("Version.Content.Recommended");
            }

            updateBtn.Text = LocalizationExtension.GetLocalizedString("Version.UpdateButton.Text");
            updateBtn.ContentDescription = LocalizationExtension.GetLocalizedString("Version.UpdateButton.AccesibilityText");
            skipBtn.Text = LocalizationExtension.GetLocalizedString("Version.SkipButton.Text");
            skipBtn.ContentDescription = LocalizationExtension.GetLocalizedString("Version.SkipButton.AccesibilityText");
            languageSpinner.ContentDescription = LocalizationExtension.GetLocalizedString("Control.LanguageSpinner.AccesibilityText");
        }

        /// <summary>
        /// Tries the store app through a market-scheme URI first; if starting it throws, for
        /// example because no installed app handles that scheme, it falls back to the store's web
        /// page for the same package name.
        /// </summary>
        public void OpenMarket()
        {
            string packageName = Activity.PackageName;
            try
            {
                StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse("market://details?id=" + packageName)));
            }
            catch (Exception e)
            {
                StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse("https://play.google.com/store/apps/details?id=" + packageName)));
            }
        }
    }
}
