/*
 * Looks up display strings by key in Catalan or Spanish. The source is a JSON object keyed "CA"
 * and "ES", read from literals stored in the SQLite repository or, when those are missing or
 * empty, from the embedded localization.json resource. Load fills one static dictionary for the
 * chosen language, records the language in AppSession and saves the choice under SelectedLanguage.
 * GetLocalizedString loads that dictionary on first use from the saved choice, and falls back to
 * the embedded resource, then to the key itself.
 */
using System.Reflection;
using DRADETO.Domain.Model;
using DRADETO.Domain.Repository;
using Domain.Services;
using Newtonsoft.Json.Linq;
using ServiceLocator;

namespace DRADETO.Domain.Localization;

public enum Language
{
    LanguageCA, // Catalàn
    LanguageES, // Espanyol
}

public static class LocalizationExtension
{
    private const string LANGUAGE_KEY = "SelectedLanguage";

    private static Language selectedLang;

    private static Dictionary<string, string> languajes;

    public static void Load(Language lang)
    {
        // Cleared first, so if the parsing below throws, the dictionary stays null and the next
        // GetLocalizedString call runs Load again.
        languajes = null;

        var session = Locator.Current.GetService<AppSession>();

        string jsonString = "";

        var literals = Locator.Current.GetService<ISQLiteRepository>().GetLiterals();
        if (literals != null)
        {
            jsonString = literals.Data;
        }

        if (string.IsNullOrEmpty(jsonString))
        {
            jsonString = ReadLocalJson();
        }

        selectedLang = lang;
        var settingsService = Locator.Current.GetService<ISettingsService>();
        // Expected JSON shape is {"CA": {key: text}, "ES": {key: text}}; the session gets the
        // lowercase code and settings get the uppercase one.
        switch (selectedLang)
        {
            case Language.LanguageCA:
                languajes = JToken.Parse(jsonString)["CA"].ToObject<Dictionary<string, string>>();
                session.Language = "ca";
                settingsService.AddOrUpdateValue(LANGUAGE_KEY, "CA");
                break;
            case Language.LanguageES:
                languajes = JToken.Parse(jsonString)["ES"].ToObject<Dictionary<string, string>>();
                session.Language = "es";
                settingsService.AddOrUpdateValue(LANGUAGE_KEY, "ES");
                break;
        }
    }

    private static string ReadLocalJson()
    {
        var assembly = typeof(LocalizationExtension).GetTypeInfo().Assembly;
        string resourceName = "localization.json";
        var str = assembly.GetManifestResourceStream(resourceName);
        using (var stream = new StreamReader(str))
        {
            return stream.ReadToEnd();
        }
    }

    public static Language GetSelectedLang() => selectedLang;
    /// <summary>
    /// Anything but Spanish maps to "ca", including the state before any Load, since LanguageCA is
    /// the enum's zero value.
    /// </summary>
    public static string GetUrlSelectedLang()
    {
        if (selectedLang == Language.LanguageES)
        {
            return "es";
        }
        else
        {
            return "ca";
        }
    }

    public static string GetLocalizedString(this string key)
    {
        if(key == null)
        {
            return "null";
        }

        // The saved code defaults to "CA"; any saved value other than "CA" makes the lazy load
        // below pick Spanish.
        var savedLanguage = Locator.Current.GetService<ISettingsService>().GetValueOrDefault(LANGUAGE_KEY, "CA");

        if (languajes == null || languajes.Count == 0)
        {
            if (savedLanguage == "CA")
            {
                Load(Language.LanguageCA);
            }
            else
            {
                Load(Language.LanguageES);
            }
        }

        if (languajes != null && languajes.ContainsKey(key))
        {
            return languajes[key];
        }
        else
        {
            // Key not in the loaded literals: retry in the embedded resource's section for the
            // saved code; e.g. key "x" missing there too returns "x" unchanged.
            var jsonString = ReadLocalJson();
            var loc = JToken.Parse(jsonString)[savedLanguage]?.ToObject<Dictionary<string, string>>();
            if (loc != null && loc.ContainsKey(key))
            {
                return loc[key];
            }

            return key;
        }
    }
}
