/*
 * Builds a domain ConfigInfo from ConfigData. Version, maintenance and language fields are copied
 * directly, the urlsConfig list is mapped lazily through MapListUrlsConfig, and the LocalConfig
 * fields are filled only when data.urls is present.
 */
using DRADETO.Data.Model.Config;
using DRADETO.Domain.Model.Config;
using System.Collections.Generic;
using System.Linq;

namespace DRADETO.Data.Model.Mapper
{
    public class ConfigMapper
    {
        /// <summary>
        /// Maps <see cref="ConfigData"/> object into a <see cref="ConfigInfo"/>
        /// </summary>
        public static ConfigInfo MapConfigInfo(ConfigData data)
        {
            // data must not be null; UrlsConfig becomes null when urlsConfig is null.
            ConfigInfo configInfo = new ConfigInfo
            {
                AndroidMinVersion = data.androidMinVersion,
                AndroidMinVersionName = data.androidMinVersionName,
                AndroidRecommendedVersion = data.androidRecommendedVersion,
                AndroidRecommendedVersionName = data.androidRecommendedVersionName,
                iOSMinVersion = data.iosminVersion,
                iOSMinVersionName = data.iosminVersionName,
                iOSRecommendedVersion = data.iosrecommendedVersion,
                iOSRecommendedVersionName = data.iosrecommendedVersionName,
                InMaintenance = data.inMaintenance,
                LanguageVersion = data.languageVersion,
                LanguageLastModified = data.languageLastModified,
                UrlsConfig = MapListUrlsConfig(data.urlsConfig)
            };
            // These writes go into the LocalConfig that ConfigInfo already holds after
            // construction; nothing here creates one. When urls is null, every LocalConfig field
            // keeps whatever value ConfigInfo gave it.
            if (data.urls != null)
            {
                // Each FAQ, accessibility and CO2 URL is copied per language as is, with no
                // checks.
                configInfo.LocalConfig.FAQSUrlEs = data.urls.faqsUrlEs;
                configInfo.LocalConfig.FAQSUrlCa = data.urls.faqsUrlCa;
                configInfo.LocalConfig.AccessibilityUrlAndroidEs = data.urls.accessibilityUrlAndroidEs;
                configInfo.LocalConfig.AccessibilityUrlAndroidCa = data.urls.accessibilityUrlAndroidCa;
                configInfo.LocalConfig.AccessibilityUrlIosEs = data.urls.accessibilityUrlIosEs;
                configInfo.LocalConfig.AccessibilityUrlIosCa = data.urls.accessibilityUrlIosCa;
                configInfo.LocalConfig.Co2URLSecuredCa = data.urls.co2URLSecuredCa;
                configInfo.LocalConfig.Co2URLSecuredEs = data.urls.co2URLSecuredEs;
                configInfo.LocalConfig.Co2URLPublicCa = data.urls.co2URLPublicCa;
                configInfo.LocalConfig.Co2URLPublicEs = data.urls.co2URLPublicEs;
                // These two come from data itself, not data.urls, yet they are copied only when
                // urls is present.
                configInfo.LocalConfig.DaysToReminderDC = data.daysToReminderDC;
                configInfo.LocalConfig.IsBannerActive = data.isBannerActive;          
            }

            return configInfo;
        }

        /// <summary>
        /// Maps <see cref="ConfigUrlsConfig"/> IEnumerable object into a <see cref="UrlsConfig"/> IEnumerable
        /// </summary>
        public static IEnumerable<UrlsConfig> MapListUrlsConfig(IEnumerable<ConfigUrlsConfig> data)
        {
            // Null gives null, not an empty list; otherwise MapUrlConfig runs on each item when
            // the result is enumerated.
            if (data is null)
                return null;            
            return data.Select(a => MapUrlConfig(a));

        }

        /// <summary>
        /// Maps <see cref="ConfigUrlsConfig"/> object into a <see cref="UrlsConfig"/>
        /// </summary>
        public static UrlsConfig MapUrlConfig(ConfigUrlsConfig data)
        {
            // Copies url and path; a null item throws NullReferenceException.
            return new UrlsConfig
            {
                Url = data.url,
                Path = data.path
            };
        }
    }
}
