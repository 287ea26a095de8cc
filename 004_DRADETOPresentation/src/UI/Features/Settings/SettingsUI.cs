/*
 * Contract for settings: it receives the languages, the current language and the push flag, then a
 * change notice for each of these.
 */
using DRADETO.Domain.Localization;
using global::Presentation.UI.Base;

namespace DRADETO.Presentation.UI.Features.Settings;

public interface SettingsUI : IBaseUI
{
    void SetData(List<Language> idioms, Language currentLanguage, bool pushEnabled);

    void LanguageChanged(Language currentLanguage);

    void PushNotificationsChanged(bool pushEnabled);
}
