/*
 * Builds the fragment for a web-view screen from either a URL string extra or a link intent. When
 * the intent carries data, any open dialog is asked to close, the part of the data URI after the
 * web-view scheme prefix becomes the URL, and opening two known pages is reported to analytics.
 * Back presses run the base handling first and then hide the fragment's loading indicator.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.Webkit;
using Android.Views;
using static DRADETO.Domain.DomainConstants;
using DRADETO.Domain;
using DRADETO.Domain.Localization;
using DRADETO.Domain.Messages;
using DRADETO.Domain.Services;
using DRADETO.Droid.UI.Base;
using ServiceLocator;
using Messenger;

using DRADETO.Presentation.UI.Features.Web;
using Presentation.UI.Base;

namespace DRADETO.Droid.UI.Features.Web
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustPan)]
    public class WebActivity : DRADETOBasicActivity
    {
        /// <summary>
        /// Key under which callers pass the URL as a string extra.
        /// </summary>
        public const string DATA_NAME = "URL";
        protected override AndroidX.Fragment.App.Fragment CreateFragment()
        {

            var url = Intent.GetStringExtra(DATA_NAME);
            var data = Intent;
            // A non-null Intent.Data overrides the extra, such as links rewritten with
            // WEBVIEW_SCHEME_URL by CreateAndShowSimpleDialog.
            if (data?.Data != null)
            {
                Locator.Current.GetService<IMessenger>().Publish(new DialogCloseMessage(this));
                url = data.Data.ToString().Split(DomainConstants.WEBVIEW_SCHEME_URL)[1];
                CheckEventsByUrl(url);
            }

            var fragment = WebFragment.NewInstance(url);
            fragment.SetPreviousViewKey(Intent);
            return fragment;
        }

        public override void OnBackPressed()
        {
            base.OnBackPressed();
            if(this.fragment != null)
            {
                ((WebFragment)this.fragment).HideLoading(0);
            }

        }

        private void CheckEventsByUrl(string url)
        {
            // Matching is exact string equality, so any extra query string or trailing slash means
            // neither event is tracked.
            string helpConsultFormUrl = string.Format(DomainConstants.HelpConsultFormUrl, LocalizationExtension.GetUrlSelectedLang());
            // Only Catalan selects the CA channel URL; every other language compares against the
            // ES one.
            string urlElectronicChannel = LocalizationExtension.GetSelectedLang() == Language.LanguageCA ? DomainConstants.ElectronicChannelUrlCA : DomainConstants.ElectronicChannelUrlES;

            if (url.Equals(helpConsultFormUrl))
            {
                Locator.Current.GetService<IAnalyticsService>().TrackButtonClicked("EnquiryForm");
            }
            else if (url.Equals(urlElectronicChannel))
            {
                Locator.Current.GetService<IAnalyticsService>().TrackElectronicChannelOpened();
            }
        }
    }
}
