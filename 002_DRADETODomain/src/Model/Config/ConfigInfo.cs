/*
 * Remote configuration: minimum and recommended app versions per platform, each as a number and a
 * name, a maintenance flag, markers for the language literals, local settings and a list of URL
 * and path pairs.
 */
namespace DRADETO.Domain.Model.Config;

public class ConfigInfo
{
	public int AndroidMinVersion { get; set; }
	public string AndroidMinVersionName { get; set; }
	public int AndroidRecommendedVersion { get; set; }
	public string AndroidRecommendedVersionName { get; set; }
	public bool InMaintenance { get; set; }
	public string LanguageVersion { get; set; }
	public int iOSMinVersion { get; set; }
	public string iOSMinVersionName { get; set; }
	public int iOSRecommendedVersion { get; set; }
	public string iOSRecommendedVersionName { get; set; }
	public string LanguageLastModified { get; set; }

	/// <summary>
	/// Starts as an empty LocalConfig so it can be read before any data arrives; UrlsConfig stays
	/// null unless set.
	/// </summary>
	public LocalConfig LocalConfig { get; set; } = new ();
	public IEnumerable<UrlsConfig> UrlsConfig { get; set; }

}

public class LocalConfig
{
	/// <summary>
	/// URLs come in Catalan (Ca) and Spanish (Es) variants, and the accessibility links also vary
	/// per platform.
	/// </summary>
	public string FAQSUrlEs { get; set; }
	public string FAQSUrlCa { get; set; }
	public string AccessibilityUrlAndroidEs { get; set; }
	public string AccessibilityUrlAndroidCa { get; set; }
	public string AccessibilityUrlIosEs { get; set; }
	public string AccessibilityUrlIosCa { get; set; }
	public string Co2URLSecuredCa { get; set; }
	public string Co2URLSecuredEs { get; set; }
	public string Co2URLPublicCa { get; set; }
	public string Co2URLPublicEs { get; set; }
	public int DaysToReminderDC { get; set; }
	public bool IsBannerActive { get; set; }

}

public class UrlsConfig
{
	public string Url { get; set; }
	public string Path { get; set; }
}
