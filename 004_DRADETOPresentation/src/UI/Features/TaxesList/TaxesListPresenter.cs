/*
 * Drives the tax list screen, which has an info mode listing taxes and a presentation mode listing
 * the user's filed taxes. OnCreate loads the taxes. Presentation mode needs LoginType.Logged in
 * the shared AppSession; otherwise a dialog offers to open identity with this presenter as
 * receiver, and UserLogged then marks the session logged and loads the filings. The full filing
 * list is kept so that, after the view shows one entry per Code and Description pair, a selection
 * can pass every filing with that Code to the header list. Other actions track analytics or open
 * the browser, chatbot or web pages through the navigator.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DRADETO.Domain;
using DRADETO.Domain.Localization;
using DRADETO.Domain.Model;
using DRADETO.Domain.Model.Taxes;
using DRADETO.Domain.Services;
using DRADETO.Domain.UseCase;
using DRADETO.Presentation.Navigation;
using DRADETO.Presentation.UI.Features.Identity;
using DRADETO.Presentation.UI.Features.Web;
using Presentation.UI.Base;

namespace DRADETO.Presentation.UI.Features.TaxesList
{
	public class TaxesListPresenter: BasePresenter<TaxesListUI, ITaxesListNavigator>, IIDentityReceiver
    {
        #region members

        public readonly GetTaxesUseCase getTaxesUseCase;
        public readonly GetTaxesFiledUseCase getPresentationsUseCase;
        /// <summary>
        /// Shared session from the locator; its LoginType decides whether presentation mode loads
        /// or shows the identity dialog, and UserLogged writes it.
        /// </summary>
        private readonly AppSession appSession;

        /// <summary>
        /// Full list from the last successful load; ProccessSelectedPresentation filters it, so a
        /// load has to have succeeded before a selection.
        /// </summary>
        private IEnumerable<TaxFiled> presentationsList;
        #endregion

        #region constructors

        public TaxesListPresenter(): base()
		{
            this.getTaxesUseCase = ServiceLocator.DependencyResolverMixins.GetService<GetTaxesUseCase>(ServiceLocator.Locator.Current,null);
            this.getPresentationsUseCase = ServiceLocator.DependencyResolverMixins.GetService<GetTaxesFiledUseCase>(ServiceLocator.Locator.Current, null);
            this.appSession = ServiceLocator.DependencyResolverMixins.GetService<AppSession>(ServiceLocator.Locator.Current, null);
        }
        #endregion

        #region Presenter methods

        public override void OnCreate()
        {
            base.OnCreate();
            GetTaxesAsync().ConfigureAwait(false);
        }

        public void BackClicked()
        {
            this.navigator.Close();
        }

        public void TaxClicked(TaxInfo info)
        {
            // The analytics service is fetched at call time and gets the tax Type as a string
            // before navigation.
            ServiceLocator.DependencyResolverMixins.GetService<IAnalyticsService>(ServiceLocator.Locator.Current,null).TrackTax(info.Type.ToString());
            this.navigator.NagivageTo(info.Url);
        }

        public void TaxInfoClicked(TaxInfo info)
        {
            this.navigator.OpenBrowser(info.UrlInfo);
        }

        public void TaxInfoChatbotClicked()
        {
            // A Catalan selection picks the CA chatbot constant; any other language gets the ES
            // one.
            var url = LocalizationExtension.GetSelectedLang() == Language.LanguageCA ? DomainConstants.XatbotCO2UrlCA : DomainConstants.XatbotCO2UrlES;
            this.navigator.NavigateToChatbot(url);
        }

        public void InfoModeClicked()
        {
            View.SetInfoMode(true);
        }

        public void PresentationModeClicked()
        {
            if(appSession.LoginType == LoginType.Logged)
            {
                //Analytics
                ServiceLocator.DependencyResolverMixins.GetService<IAnalyticsService>(ServiceLocator.Locator.Current, null).TrackButtonClicked("ConsultarPresentacions");

                GetPresentationsAsync().ConfigureAwait(false);
            }
            else
            {
                // The first button opens identity with this presenter as IIDentityReceiver, so a
                // successful identification comes back through UserLogged; the second button has
                // no action.
                View.ShowNotLoggedDialog("Taxes.NoIdentificationDialog.Title","Taxes.NoIdentificationDialog.Description","Taxes.NoIdentificationDialog.ButtonIdentify.Text",(Action)(()=> { this.navigator.OpenIdentity(this); }),"Taxes.NoIdentificationDialog.ButtonWithoutIndentification.Text",null);
            }
        }

        public void ShowAllTaxesClicked()
        {
            var title = "Webview.Dialog.Title.Text";
            var description = "Webview.Dialog.Description.Text";
            var proceedTextButton = "Webview.Dialog.Continue.Text";
            var cancelTextButton = "Webview.Dialog.Cancel.Text";

            // ShowAllTaxesExternally is passed as the proceed action, so the external page opens
            // only if the user continues in the dialog.
            View.ShowExitDialog(title, description, proceedTextButton, cancelTextButton, ShowAllTaxesExternally, DomainConstants.DialogType.Warning);
        }

        public void UserLogged()
        {
            // The session is marked logged before loading, so later presentation-mode clicks skip
            // the identity dialog.
            this.appSession.LoginType = LoginType.Logged;
            GetPresentationsAsync().ConfigureAwait(false);
        }

        public void UserError()
        {

        }

        public void ProccessSelectedPresentation(TaxFiled selectedPresentation)
        {
            // Every filing sharing the selected Code is passed on, for example the same tax filed
            // in several years, since the view showed only one entry per Code and Description.
            List<TaxFiled> matchingPresentations = presentationsList.Where(x => x.Code == selectedPresentation.Code).ToList();

            this.navigator.GoToTaxFiledHeaderList(matchingPresentations);
        }
        #endregion

        #region private methods
        private async Task GetPresentationsAsync()
		{
			View.ShowLoading();

			var response = await this.getPresentationsUseCase.Execute();

			View.HideLoading();

			if(response.ErrorCode>0)
			{
				View.ShowDialog(response.TitleMessage, response.Message);
			}
			else
			{
                presentationsList = response.Data;
                View.SetPresentations(GetUniquePresentationList(response.Data));
                // The view leaves info mode only after a successful load; on error the current
                // mode stays.
                View.SetInfoMode(false);
            }
		}

        private List<TaxFiled> GetUniquePresentationList(IEnumerable<TaxFiled> data)
        {
            // DistinctBy keeps the first item of each Code and Description pair in input order;
            // three entries with the same pair and different years become one.
            return data.DistinctBy(m => new { m.Code, m.Description }).ToList();
        }

        private async Task GetTaxesAsync()
        {
            this.View.ShowLoading();

            var response = await this.getTaxesUseCase.Execute();

            this.View.HideLoading();

            if (response.ErrorCode > 0)
            {
                this.View.ShowDialog(response.TitleMessage, response.Message);
            }
            else
            {
                this.View.SetTaxes(response.Data);
            }
        }

        private void ShowAllTaxesExternally()
        {
            // Catalan selects the CA page, any other language the ES page.
            var urlGencatTributs = LocalizationExtension.GetSelectedLang() == Language.LanguageCA
                        ? "https://taxagency.example/ca/tributs/nostres-tributs/"
                        : "https://taxagency.example/es/tributs/nostres-tributs/";

            this.navigator.OpenBrowser(urlGencatTributs);
        }
        #endregion
    }
}
