/*
 * Remote app configuration: banner and maintenance flags, and minimum and recommended versions for
 * each platform, each given both as an integer and as a name. It also holds language metadata, a
 * fixed set of URLs in ConfigUrls, and any number of url/path pairs in ConfigUrlsConfig. No logic
 * runs here; the properties are only filled and read.
 */
namespace DRADETO.Data.Model.Config;

public class ConfigData
{
    /// <summary>
    /// The only explicit default in the file. Since false is already the bool default, a payload
    /// without this field leaves the banner off.
    /// </summary>
    public bool isBannerActive { get; set; } = false;
    public int androidMinVersion { get; set; }
    public string androidMinVersionName { get; set; }
    public int androidRecommendedVersion { get; set; }
    public string androidRecommendedVersionName { get; set; }
    public bool inMaintenance { get; set; }
    public string languageVersion { get; set; }
    public int iosminVersion { get; set; }
    public string iosminVersionName { get; set; }
    public int iosrecommendedVersion { get; set; }
    public string iosrecommendedVersionName { get; set; }
    public string languageLastModified { get; set; }
    public ConfigUrls urls { get; set; }
    /// <summary>
    /// Unlike the fixed urls object, this sequence can hold any number of url/path pairs. It has no
    /// initializer, so it stays null unless it is set.
    /// </summary>
    public IEnumerable<ConfigUrlsConfig> urlsConfig { get; set; }
    public int daysToReminderDC { get; set; }
}

public class ConfigUrls
{
    public string faqsUrlEs { get; set; }
    public string faqsUrlCa { get; set; }
    public string accessibilityUrlAndroidEs { get; set; }
    public string accessibilityUrlAndroidCa { get; set; }
    public string accessibilityUrlIosEs { get; set; }
    public string accessibilityUrlIosCa { get; set; }
    public string co2URLSecuredCa { get; set; }
    public string co2URLSecuredEs { get; set; }
    public string co2URLPublicCa { get; set; }
    public string co2URLPublicEs { get; set; }
}

public class ConfigUrlsConfig
{
    public string url { get; set; }
    public string path { get; set; }
}
