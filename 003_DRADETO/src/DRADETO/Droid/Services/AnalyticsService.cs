/*
 * Sends screen views and events to Piwik PRO through the Piwik helper (PiwikProAdapter). Init sets
 * the tracker up with the configured URL and the site id kept in settings, and reports the
 * application download once, the first time.
 */
using Android.App;
using Com.Torvaria.Piwikprohelper;
using Domain.Services;
using DRADETO.Domain;
using DRADETO.Domain.Services;
using ServiceLocator;

namespace DRADETO.Droid.Services
{
    public class AnalyticsService : IAnalyticsService
    {
        const string TRACKER_NAME = "DRADETO";

        private readonly Application application;
        private readonly PiwikProAdapter piwik = new PiwikProAdapter();

        public AnalyticsService(Application application)
        {
            this.application = application;
        }

        public void Init()
        {
            var settings = Locator.Current.GetService<ISettingsService>();
            var siteId = settings.GetValueOrDefault(DomainConstants.PIWIK_SITE_ID_KEY, string.Empty);
            piwik.SetUp(application, DomainConstants.PiwikProUrl, siteId, TRACKER_NAME);

            if (settings.GetValueOrDefault(DomainConstants.FIRST_TIME_PIWIK, true))
            {
                piwik.SendApplicationDownload();
                settings.AddOrUpdateValue(DomainConstants.FIRST_TIME_PIWIK, false);
            }
        }

        public void TrackScreenView(string viewName)
        {
            piwik.SendView(viewName);
        }

        public void TrackTax(string taxType)
        {
            piwik.SendCustomEvent(DomainConstants.PIWIK_TAXES_CATEGORY, taxType, null, null, null);
        }

        public void TrackButtonClicked(string buttonName)
        {
            piwik.SendCustomEvent(DomainConstants.PIWIK_USER_DATA_ACTION_CATEGORY, buttonName, null, null, null);
        }

        public void TrackElectronicChannelOpened()
        {
            piwik.SendCustomEvent(DomainConstants.PIWIK_USER_DATA_ACTION_CATEGORY, "ElectronicChannelOpened", null, null, null);
        }
    }
}
