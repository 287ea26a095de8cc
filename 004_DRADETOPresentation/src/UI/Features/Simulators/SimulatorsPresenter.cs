/*
 * Opens external simulator pages from a menu and logs an analytics event for each choice before
 * navigating. The Catalan page is used when the selected language is LanguageCA; any other
 * language gets the Spanish page.
 */
using DRADETO.Domain.Localization;
using DRADETO.Domain.Services;
using DRADETO.Presentation.Navigation;
using Presentation.UI.Base;
using ServiceLocator;

namespace  DRADETO.Presentation.UI.Features.Simulators
{
    public class SimulatorsPresenter : BasePresenter<SimulatorsUI, ISimulatorsNavigator>
    {
        public SimulatorsPresenter()
        {
        }

        public override void OnCreate()
        {
            base.OnCreate();
        }

        public void CO2SimulatorClicked()
        {
            Locator.Current.GetService<IAnalyticsService>().TrackButtonClicked("SimuladorCO2");
            // The URL is picked at click time, so a language change takes effect on the next click
            // without recreating the presenter.
            var url = LocalizationExtension.GetSelectedLang() == Language.LanguageCA ? "https://taxes.example/ca/tributs/impost-emissions-vehicles/simulador-emissions/" : "https://taxes.example/es/tributs/impost-emissions-vehicles/simulador-emissions/";
            navigator.OpenUrl(url);
        }

        public void ITPVehiclesSimulatorClicked()
        {
            // Each button logs its own event name, so the two simulators are counted separately.
            Locator.Current.GetService<IAnalyticsService>().TrackButtonClicked("SimuladorValoracioVehicles");
            var url = LocalizationExtension.GetSelectedLang() == Language.LanguageCA ? "https://office.taxes.example/ca/simuladors/valoracio-vehicles" : "https://office.taxes.example/es/simuladors/valoracio-vehicles";
            navigator.OpenUrl(url);
        }

        public void BackClicked()
        {
            navigator.Close();
        }
    }
}
