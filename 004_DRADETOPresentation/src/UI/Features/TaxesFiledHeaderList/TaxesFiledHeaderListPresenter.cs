/*
 * Shows paged lists of filed-tax headers for a group of filings that differ by year.
 * SetOriginalTaxList sorts the filings newest year first, sends them to the view as the year
 * choices and loads the first page for the newest one. Each successful load appends a page to
 * filedHeaderList, advances nextPageRequestCounter and tells the view whether more pages remain by
 * comparing the held count with the server's total. Choosing a different year, when pages are
 * already held, clears the list and counter so paging starts again from zero. Selecting a header
 * navigates to its detail.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DRADETO.Domain;
using DRADETO.Domain.Model.Taxes;
using DRADETO.Domain.UseCase;
using DRADETO.Presentation.Navigation;
using Presentation.UI.Base;

namespace DRADETO.Presentation.UI.Features.TaxesFiledHeaderList
{
	public class TaxesFiledHeaderListPresenter: BasePresenter<TaxesFiledHeaderListUI, ITaxesFiledHeaderListNavigator>
    {
        #region members

        public readonly GetTaxesFiledHeaderUseCase getTaxesFiledHeaderUseCase;
        /// <summary>
        /// Kept sorted by Year descending, so First() is the newest filing.
        /// </summary>
        private IEnumerable<TaxFiled> originalTaxesList;

        private List<TaxFiledHeader> filedHeaderList;
        private string previousYearSelected;
        /// <summary>
        /// Number of pages loaded so far, sent as the offset of the next request; after two
        /// successful loads the next call asks with offset 2.
        /// </summary>
        private int nextPageRequestCounter = 0;

        #endregion

        #region constructors

        public TaxesFiledHeaderListPresenter() : base()
        {
            getTaxesFiledHeaderUseCase = ServiceLocator.DependencyResolverMixins.GetService<GetTaxesFiledHeaderUseCase>(ServiceLocator.Locator.Current, null);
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

        public void SetOriginalTaxList(List<TaxFiled> taxListToSet)
        {
            // First() below throws InvalidOperationException when the given list is empty, so at
            // least one filing is needed.
            originalTaxesList = taxListToSet.OrderByDescending(x => x.Year).ToList();

            // Unique years
            GetUniqueYears();
            previousYearSelected = originalTaxesList.First().Year;

            // Headers list
            GetTaxFiledHeadersAsync(originalTaxesList.First()).ConfigureAwait(false);
        }

        public void ProccessSelectedTaxFiled(TaxFiled selectedTaxFiled)
        {
            // On a year change with pages already held, the counter and list are reset and the
            // year recorded, so pages of two years are not appended together.
            if (previousYearSelected != selectedTaxFiled.Year)
            {
                if (this.filedHeaderList != null && this.filedHeaderList.Any())
                {
                    this.nextPageRequestCounter = 0;
                    this.filedHeaderList.Clear();
                    previousYearSelected = selectedTaxFiled.Year;
                }
            }

            GetTaxFiledHeadersAsync(selectedTaxFiled).ConfigureAwait(false);
        }

        public void ProccessSelectedTaxFiledHeader(TaxFiledHeader selectedTaxFiledHeader, string definition)
        {
            this.navigator.GoToTaxFiledDetail(selectedTaxFiledHeader.TaxFiledCode, definition);
        }
        #endregion

        #region private methods

        private async Task GetTaxFiledHeadersAsync(TaxFiled selectedTaxFiled)
        {
            this.View.ShowLoading();
            // The counter is used as offset only while headers are held; with no list or an empty
            // one the request starts at 0.
            int offset = this.filedHeaderList != null && this.filedHeaderList.Any() ? this.nextPageRequestCounter : 0;
            var response = await this.getTaxesFiledHeaderUseCase.Execute(selectedTaxFiled.Code, selectedTaxFiled.Year, offset);

            this.View.HideLoading();

            if (response.ErrorCode > 0)
            {
                this.View.ShowDialog(response.TitleMessage, response.Message);
            }
            else
            {
                if(this.filedHeaderList == null)
                {
                    this.filedHeaderList = new List<TaxFiledHeader>();

                }
                // The counter advances only after a successful response, so a failed request
                // repeats the same offset on the next try.
                this.nextPageRequestCounter++;
                this.filedHeaderList.AddRange(response.Data.TaxesFiledHeaderList);
                // The more button stays enabled while fewer headers are held than Total; with 20
                // held of 45 it stays on, with 45 of 45 it turns off.
                View.EnableMoreTaxesButton(this.filedHeaderList.Count() < response.Data.Total);
                View.SetTaxFiledHeaders(this.filedHeaderList);
            }
        }

        private void GetUniqueYears()
        {
            // Sends every filing, sorted by Year descending, to the view as the year choices.
            View.SetYears(this.originalTaxesList.OrderByDescending(x => x.Year).ToList());
        }
        #endregion
    }
}
