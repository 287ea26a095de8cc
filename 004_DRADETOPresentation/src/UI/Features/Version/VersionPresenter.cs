/*
 * Handles the app-version screen, where the user can either update through the store or skip.
 * Skipping continues the start-up flow, going to the privacy policy when the stored FirstTime
 * setting is true or absent and to login otherwise.
 */
using System;
using System.Collections.Generic;
using DRADETO.Domain;
using DRADETO.Domain.Services;
using DRADETO.Presentation.Navigation;
using DRADETO.Presentation.UI.Features.Web;
using Domain.Services;
using Presentation.UI.Base;

namespace DRADETO.Presentation.UI.Features.Version
{
	public class VersionPresenter: BasePresenter<VersionUI, IVersionNavigator>
    {
        #region members

        private readonly ISettingsService settingsService;
        private bool mandatory;
        #endregion

        #region constructors

        public VersionPresenter()
        {
            this.settingsService = ServiceLocator.DependencyResolverMixins.GetService<ISettingsService>(ServiceLocator.Locator.Current, null);
        }
        #endregion

        #region Presenter methods

        public override void OnCreate()
        {
            base.OnCreate();
        }

        public void SetMandatory(bool mandatory)
        {
            this.mandatory = mandatory;
        }

        public void SkipClicked()
        {
            this.ContinueNavigation();
        }

        public void UpdateClicked()
        {
            // Opening the store is left to the view; the start-up navigation does not continue
            // from here.
            View.OpenMarket();
        }

        private void ContinueNavigation()
        {
            // The default of true sends a device with no stored FirstTime value to the privacy
            // policy first.
            if(this.settingsService.GetValueOrDefault("FirstTime", true))
            {
                this.navigator.GoPrivacyPolicy();
            }
            else
            {
                this.navigator.GoLogin();
            }
        }

        #endregion
    }
}
