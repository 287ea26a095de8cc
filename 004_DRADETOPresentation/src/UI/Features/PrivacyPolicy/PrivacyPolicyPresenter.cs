/*
 * Handles the consent screen: accepting goes to onboarding, back closes the screen, and links open
 * in an in-app web view. LanguageChanged broadcasts a ChangeLanguageMessage so that subscribers
 * reload their texts.
 */
using DRADETO.Domain.Localization;
using DRADETO.Domain.Messages;
using DRADETO.Presentation.Navigation;
using Messenger;
using Presentation.UI.Base;
using ServiceLocator;

namespace DRADETO.Presentation.UI.Features.PrivacyPolicy
{
    public class PrivacyPolicyPresenter : BasePresenter<PrivacyPolicyUI, IPrivacyPolicyNavigator>
    {
        public PrivacyPolicyPresenter()
        {
        }

        public override void OnCreate()
        {
            base.OnCreate();
        }

        public void ConsentClicked()
        {
            navigator.GoOnboarding();
        }

        public void BackClicked()
        {
            navigator.Close();
        }

        public void LanguageChanged()
        {
            // The new language is read from LocalizationExtension's current selection, so it must
            // already be changed there before this is called.
            Language currentLanguage = LocalizationExtension.GetSelectedLang();
            Locator.Current.GetService<IMessenger>().Publish(new ChangeLanguageMessage(this) { NewLanguage = currentLanguage });
        }

        public void OpenWebView(string url)
        {
            navigator.OpenWebView(url);
        }
    }
}
