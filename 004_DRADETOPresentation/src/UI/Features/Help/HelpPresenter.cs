/*
 * Turns choices in the help menu into navigation. Most options build a Catalan or Spanish URL from
 * the selected language and open it through the navigator, and some also record an analytics
 * button event. OnCreate reads the local config once, and that config can override the FAQ
 * address. A language-change subscription lives from OnCreate to OnDestroy and tells the view to
 * refresh its texts.
 */
using DRADETO.Domain;
using DRADETO.Domain.Localization;
using DRADETO.Domain.Messages;
using DRADETO.Domain.Model.Help;
using DRADETO.Domain.Services;
using DRADETO.Domain.UseCase;
using DRADETO.Presentation.Navigation;
using Messenger;
using Presentation.UI.Base;

namespace DRADETO.Presentation.UI.Features.Help;

public class HelpPresenter : BasePresenter<HelpUI, IHelpNavigator>
{
    /// <summary>
    /// Holds the token so that OnDestroy removes the same ChangeLanguageMessage subscription that
    /// OnCreate added.
    /// </summary>
    private MessengerSubscriptionToken? changeLanguageToken;
    private readonly IMessenger messenger;
    private readonly GetLocalConfigUseCase getLocalConfigUseCase;
    /// <summary>
    /// Null when the config read failed. The FAQ option then uses the formatted default URL.
    /// </summary>
    private Domain.Model.Config.LocalConfig? localConfig;
    public HelpPresenter()
    {
        this.messenger = ServiceLocator.Locator.Current.GetService<IMessenger>();
        this.getLocalConfigUseCase = ServiceLocator.Locator.Current.GetService<GetLocalConfigUseCase>();
    }

    public override void OnCreate()
    {
        base.OnCreate();
        this.changeLanguageToken = this.messenger.Subscribe<ChangeLanguageMessage>(this.ChangeLanguagedReceived);
        // The read runs synchronously, so localConfig is set by the time OnCreate returns.
        this.GetLocalConfigFromBBDD();
    }

    public override void OnDestroy()
    {
        this.messenger.Unsubscribe<ChangeLanguageMessage>(this.changeLanguageToken);
        base.OnDestroy();
    }

    public void GoBackBtnClicked()
    {
        this.navigator.GoBack();
    }

    public void OptionSelected(HelpOption option)
    {
        switch (option)
        {
            case HelpOption.DIGITAL_CERTIFICATES:
                // Catalan has its own URL, and every other language gets the Spanish one.
                var requestUrl = LocalizationExtension.GetSelectedLang() == Language.LanguageCA ? "https://taxportal.example/ca/utilitats/identificacio-digital" : "https://taxportal.example/es/utilitats/identificacio-digital";
                this.navigator.NagivageTo(requestUrl);
                break;
            case HelpOption.FAQ:
                ServiceLocator.Locator.Current.GetService<IAnalyticsService>().TrackButtonClicked("FAQS");
                var faqsUrl = string.Format(DomainConstants.HelpFaqsUrl, LocalizationExtension.GetUrlSelectedLang());
                // A non-empty FAQ URL for the current language from local config replaces the
                // default. An empty or null one keeps the default.
                if (this.localConfig != null)
                {
                    var url = LocalizationExtension.GetSelectedLang() == Language.LanguageCA ? this.localConfig.FAQSUrlCa : this.localConfig.FAQSUrlEs;
                    faqsUrl = !string.IsNullOrEmpty(url) ? url : faqsUrl;
                }
                this.navigator.NagivageTo(faqsUrl);
                break;
            case HelpOption.ENQUIRY_FORM:
                ServiceLocator.Locator.Current.GetService<IAnalyticsService>().TrackButtonClicked("EnquiryForm");
                this.navigator.NagivageTo(string.Format(DomainConstants.HelpConsultFormUrl, LocalizationExtension.GetUrlSelectedLang()));
                break;
            case HelpOption.TECHNOLOGICAL_INCIDENTS:
                ServiceLocator.Locator.Current.GetService<IAnalyticsService>().TrackButtonClicked("TechnologicalIncidents");
                // Only CA and ES lead anywhere. Any other language value leaves the screen as it
                // is, although the click has already been tracked.
                switch (LocalizationExtension.GetSelectedLang())
                {
                    case Language.LanguageCA:
                        this.navigator.NagivageTo(DomainConstants.HelpIncidenceUrlCA);
                        break;
                    case Language.LanguageES:
                        this.navigator.NagivageTo(DomainConstants.HelpIncidenceUrlES);
                        break;
                }
                break;
            case HelpOption.DRADETO_CALL_YOU:
                this.navigator.NagivageTo(string.Format(DomainConstants.HelpCallUrl, LocalizationExtension.GetUrlSelectedLang()));
                break;
            case HelpOption.TELEPHONE_012:
                this.navigator.GoTelephone012();
                break;
            case HelpOption.FIRST_STEPS_GUIDE:
                this.navigator.GoToFirstsStepsGuide();
                break;
        }
    }

    private void ChangeLanguagedReceived(ChangeLanguageMessage msg)
    {
        this.View.LanguageChanged();
    }

    private void GetLocalConfigFromBBDD()
    {
        var result = this.getLocalConfigUseCase.Execute();

        // An ErrorCode of zero or less counts as success. A positive code sets the config to null,
        // so OptionSelected falls back to its built-in URLs.
        this.localConfig = result.ErrorCode <= 0 ? result.Data : null;
    }
}
