/*
 * Simulators menu screen: it shows a title, a description and two buttons, and forwards the back,
 * CO2 simulator and ITP vehicles simulator taps to SimulatorsPresenter without handling navigation
 * itself. Views are found and wired in AssingViews, while ApplyTranslates fills every text,
 * including the back button's spoken label built from the previous view key.
 */
using DRADETO.Domain.Localization;
using DRADETO.Droid.UI.Base;
using DRADETO.Droid.Utils;
using DRADETO.Presentation.UI.Features.Simulators;
using Presentation.UI.Base;
using Android.Views;
using Android.Widget;
using Android.Content;

namespace DRADETO.Droid.UI.Features.Simulators
{
    public class SimulatorsFragment : DRADETOBaseFragment<SimulatorsPresenter>, SimulatorsUI
    {
        private TextView navTitle;
        private TextView description;
        private ImageButton backButton;
        private Button co2SimulatorButton;
        private Button itpVehiclesSimulatorButton;

		public static SimulatorsFragment NewInstance()
        {
            return new SimulatorsFragment();
        }
        protected override void AssingViews(View view) {
            backButton = view.FindViewById<ImageButton>(Resource.Id.backButton);
            navTitle = view.FindViewById<TextView>(Resource.Id.navTitle);
            description = view.FindViewById<TextView>(Resource.Id.text_description);
            co2SimulatorButton = view.FindViewById<Button>(Resource.Id.co2SimulatorButton);
            itpVehiclesSimulatorButton = view.FindViewById<Button>(Resource.Id.itpVehiclesButton);

			// Each handler only notifies the presenter; which screen opens is decided there.
			backButton.Click += (o, e) => presenter.BackClicked();
			co2SimulatorButton.Click += (o, e) => presenter.CO2SimulatorClicked();
			itpVehiclesSimulatorButton.Click += (o, e) => presenter.ITPVehiclesSimulatorClicked();

            // Marks the title as an accessibility heading so screen-reader users can jump to it.
            navTitle.SetAccessibilityHeadingApi(true);
		}

		protected override int GetFragmentLayout() {
            return Resource.Layout.simulators_fragment;
		}

		protected override void AssingPresenterView() {
			presenter.View = this;
		}

        protected override void ApplyTranslates()
        {
            base.ApplyTranslates();
            navTitle.Text = LocalizationExtension.GetLocalizedString("Simulators.Title");
            description.Text = LocalizationExtension.GetLocalizedString("Simulators.Description");
            co2SimulatorButton.Text = LocalizationExtension.GetLocalizedString("Simulators.CO2SimulatorButton.Text");
            itpVehiclesSimulatorButton.Text = LocalizationExtension.GetLocalizedString("Simulators.ITPVehiclesButton.Text");

            // Spoken label for the back button: the previous screen's localized name followed by
            // the localized back text.
            backButton.ContentDescription = $"{LocalizationExtension.GetLocalizedString(PreviousViewKey)} {LocalizationExtension.GetLocalizedString("ACCESSIBILITY_BACK_BUTTON")}";
        }
    }
}
