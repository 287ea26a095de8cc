/*
 * Loads the detail of one filed tax by its header code, and lets the user download an attached
 * document or go on to a complementary filing. The view passes the code through SetTaxFiled, which
 * starts an asynchronous use-case call and updates the view when it completes. Both loading
 * methods follow the same steps: show loading, await the use case, hide loading, then branch on
 * ErrorCode to either show a dialog or use Data. Closing the screen, opening the receipt and going
 * to the complementary filing all go through the navigator inherited from BasePresenter.
 */
using System;
using System.Threading.Tasks;
using DRADETO.Domain;
using DRADETO.Domain.Model.Taxes;
using DRADETO.Domain.UseCase;
using DRADETO.Presentation.Navigation;
using Presentation.UI.Base;

namespace DRADETO.Presentation.UI.Features.TaxesFiledDetail
{
	public class TaxesFiledDetailPresenter: BasePresenter<TaxesFiledDetailUI, ITaxesFiledDetailNavigator>
    {
        #region members

        private readonly GetTaxFiledDetailUseCase getTaxFiledDetailUseCase;
        private readonly GetTaxesDetailDocumentUseCase getTaxesDetailDocumentUseCase;
        private string taxFiledHeaderCode;
        private TaxFiledDetail taxFiledDetail;

        #endregion

        #region constructors

        /// <summary>
        /// Use cases come from the service locator instead of constructor parameters, so the
        /// presenter can be built with no arguments.
        /// </summary>
        public TaxesFiledDetailPresenter() : base()
        {
            getTaxFiledDetailUseCase = ServiceLocator.DependencyResolverMixins.GetService<GetTaxFiledDetailUseCase>(ServiceLocator.Locator.Current, null);
            getTaxesDetailDocumentUseCase = ServiceLocator.DependencyResolverMixins.GetService<GetTaxesDetailDocumentUseCase>(ServiceLocator.Locator.Current, null);
        }

        #endregion

        #region Presenter methods
        public override void OnCreate()
        {
            base.OnCreate();
        }

        public void BackClicked()
        {
            this.navigator.Close();
        }

        public void SetTaxFiled(string taxFiledHeaderCode)
        {
            this.taxFiledHeaderCode = taxFiledHeaderCode;
            // The task is started but not awaited, so SetTaxFiled returns at once and the view is
            // filled in later when the call finishes.
            GetTaxFiledDetailAsync(taxFiledHeaderCode).ConfigureAwait(false);
        }

        public void DownloadDetailDocument(string documentId)
        {
            GetTaxFiledDetailDocumentsAsync(documentId).ConfigureAwait(false);
        }

        public void ProccessComplementaryTaxFiled(string selectedTaxFiledHeaderCode, string taxDescription)
        {
            this.navigator.GoToTaxFiledComplementary(selectedTaxFiledHeaderCode, taxDescription);
        }
        #endregion

        #region private methods

        private async Task GetTaxFiledDetailAsync(string taxFiledHeaderCode)
        {
            this.View.ShowLoading();

            var response = await this.getTaxFiledDetailUseCase.Execute(taxFiledHeaderCode);

            this.View.HideLoading();

            // Only a positive ErrorCode counts as failure and shows the response's title and
            // message; zero or negative is treated as success and Data is used.
            if (response.ErrorCode > 0)
            {
                this.View.ShowDialog(response.TitleMessage, response.Message);
            }
            else
            {
                // The loaded detail is kept on the presenter as well as sent to the view.
                this.taxFiledDetail = response.Data;
                View.SetTaxFiledDetail(this.taxFiledDetail);
            }
        }

        private async Task GetTaxFiledDetailDocumentsAsync(string documentId)
        {
            this.View.ShowLoading();

            var response = await this.getTaxesDetailDocumentUseCase.Execute(documentId);

            this.View.HideLoading();

            if (response.ErrorCode > 0)
            {
                this.View.ShowDialog(response.TitleMessage, response.Message);
            }
            else
            {
                // On success the document's Base64File string goes straight to the navigator to
                // open as a receipt; it is not decoded or checked here.
                this.navigator.OpenReceipt(response.Data.Base64File);
            }
        }
        #endregion
    }
}
