/*
 * Builds the fixed set of onboarding pages when the screen is created and hands them to the view
 * in one call. The remaining handlers turn the view's button taps into navigator calls. A language
 * change is broadcast through the messenger so other screens can react to it.
 */
using DRADETO.Domain.Localization;
using DRADETO.Domain.Messages;
using DRADETO.Domain.Model.Onboarding;
using DRADETO.Presentation.Navigation;
using Messenger;
using Presentation.UI.Base;
using ServiceLocator;
using System.Collections.Generic;

namespace DRADETO.Presentation.UI.Features.Onboarding
{
    public class OnboardingPresenter : BasePresenter<OnboardingUI, IOnboardingNavigator>
    {
        /// <summary>
        /// Controls both how many pages are built and the total shown in each page's accessibility
        /// counter.
        /// </summary>
        const int PAGE_NUMBERS = 3;


        public OnboardingPresenter()
        {

        }

        public override void OnCreate()
        {
            base.OnCreate();

            List<OnboardingPage> pages = new List<OnboardingPage>();
            for (int i=1; i<= PAGE_NUMBERS; i++)
            {
                // Image, title and content stay empty for any i outside 1 to 3, so raising the
                // page count without adding a case yields blank pages.
                string image = "";
                string title = string.Empty;
                string content = string.Empty;
                switch (i)
                {
                    case 1:
                        image = "onboarding_image_1";
                        // Title and content hold localization keys, not display text.
                        title = "Onboarding.Page1.Title";
                        content = "Onboarding.Page1.Content";
                        break;
                    case 2:
                        image = "onboarding_image_2";
                        title = "Onboarding.Page2.Title";
                        content = "Onboarding.Page2.Content";
                        break;
                    case 3:
                        image = "onboarding_image_3";
                        title = "Onboarding.Page3.Title";
                        content = "Onboarding.Page3.Content";
                        break;
                }

                pages.Add(new OnboardingPage 
                { 
                    Title = title, 
                    Content = content, 
                    Image = image,
                    PageNumber = $"{LocalizationExtension.GetLocalizedString("Onboarding.Page.AccesibilityText")} {i} de {PAGE_NUMBERS}"
                });
            }

            View.LoadOnboardingInfo(pages);
            
        }

       

        public void StartButtonClicked()
        {
            navigator.GoLogin();
        }

        public void GoBack()
        {
            navigator.Close();
        }

        public void LanguageChanged()
        {
            Language selectedLang = LocalizationExtension.GetSelectedLang();
            // Carries the language currently selected rather than one passed in, so the new choice
            // has to be stored before this handler runs.
            Locator.Current.GetService<IMessenger>().Publish(new ChangeLanguageMessage(this) { NewLanguage = selectedLang });
            
        }
    }
}
