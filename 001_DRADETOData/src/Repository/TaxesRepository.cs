using DRADETO.Data.Model;
using DRADETO.Data.Model.Mapper;
using DRADETO.Data.Model.Taxes;
using DRADETO.Data.Repository.Base;
using DRADETO.Domain.Model.Taxes;
using DRADETO.Domain.Repository;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DRADETO.Data.Repository
{
    public class TaxesRepository : ApiBaseService, ITaxesRepository
    {

        #region API Methods

        /// <summary>
        /// Obtiene la lista resumen de las actuales declaraciones de impuestos
        /// </summary>        
        public async Task<IEnumerable<TaxFiled>> GetTaxesFiled()
        {
            
            string url = DataConstants.Endpoint + string.Format(DataConstants.TaxesFiledResumeURL, 5);
            var response = await this.MakeSessionHttpCall<BaseResponse<IEnumerable<TaxFiledResponse>>, string>(url, HttpVerbMethod.Get).ConfigureAwait(false);
            HandleError(response);

            return TaxesMapper.MapTaxesFiled(response.content);
        }

        /// <summary>
        /// Obtiene el listado de códigos de las cabeceras de impuestos
        /// </summary>        
        public async Task<IEnumerable<TaxCode>> GetTaxCodes()
        {
            
            string url = DataConstants.Endpoint + DataConstants.TaxesDefinitionURL;
            var response = await this.MakeSessionHttpCall<BaseResponse<IEnumerable<TaxCodeResponse>>, string>(url, HttpVerbMethod.Get).ConfigureAwait(false);
            HandleError(response);

            return TaxesMapper.MapTaxCodes(response.content);
        }


        /// <summary>
        /// Obtiene la lista de cabeceras de impuestos
        /// </summary>
        /// <param name="taxCode">Código del impuesto</param>
        /// <param name="year">Año del impuesto</param>
        /// <param name="firstElement">Primer elemento a consultar</param>
        /// <remarks> 
        /// Petición síncrona POST 
        /// </remarks>
        public async Task<PagedTaxFiledHeader> GetPagedTaxesFiledHeader(string taxCode, string year, int firstElement)
        {          
            
            string url = DataConstants.Endpoint + DataConstants.TaxesFiledHeaderURL;

            TaxesFiledHeaderRequest request = new TaxesFiledHeaderRequest()
            {
                filter = new TaxesFiledFilterRequest()
                {
                    codiImpost = taxCode,
                    exercici = year,
                    periodo = 5
                },
                options = new TaxesFiledOptionsRequest()
                {
                    first = firstElement,
                    rows = 10
                }
            };

            var response = await this.MakeSessionHttpCall<BaseResponse<TaxesFiledHeaderResponse>, TaxesFiledHeaderRequest>(url, HttpVerbMethod.Post, request).ConfigureAwait(false);
            HandleError(response);
            
            return TaxesMapper.PagedTaxFiledHeader(response.content);
        }

        /// <summary>
        /// Obtiene el detalle de una cabecera de impuestos 
        /// </summary>
        /// <param name="taxFiledCode"> Código de la cabecera </param>
        /// <remarks> 
        /// Petición síncrona GET 
        /// </remarks>
        public async Task<TaxFiledDetail> GetTaxFiledDetail(string taxFiledCode)
        {
            
            string url = DataConstants.Endpoint + string.Format(DataConstants.TaxesFiledDetailURL, System.Web.HttpUtility.UrlEncode(taxFiledCode));
            var response = await this.MakeSessionHttpCall<BaseResponse<TaxFiledDetailResponse>, string>(url, HttpVerbMethod.Get).ConfigureAwait(false);
            HandleError(response);
            
            return TaxesMapper.MapTaxFiledDetail(response.content);
        }

        /// <summary>
        /// Obtiene el estado de las cabeceras de impuestos
        /// </summary>
        /// <remarks> 
        /// Petición síncrona GET 
        /// </remarks>
        public async Task<IEnumerable<TaxFiledStatus>> GetTaxesStatus()
        {
            
            string url = DataConstants.Endpoint + DataConstants.TaxesStatusURL;
            var response = await this.MakeSessionHttpCall<BaseResponse<IEnumerable<TaxFiledStatusResponse>>, string>(url, HttpVerbMethod.Get).ConfigureAwait(false);
            HandleError(response);
            
            return TaxesMapper.MapTaxesFiledStatus(response.content);
        }

        /// <summary>
        /// Obtiene los offices donde se han presentado los impuestos
        /// </summary>
        /// <remarks> 
        /// Petición síncrona GET 
        /// </remarks>
        public async Task<IEnumerable<TaxFiledOffice>> GetTaxesOffice()
        {
            
            string url = DataConstants.Endpoint + DataConstants.TaxesOfficesURL;
            var response = await this.MakeSessionHttpCall<BaseResponse<IEnumerable<TaxFiledOfficeResponse>>, string>(url, HttpVerbMethod.Get).ConfigureAwait(false);
            HandleError(response);
            
            return TaxesMapper.MapTaxesFiledOffice(response.content);
        }

        /// <summary>
        /// Obtiene los períodos de los impuestos
        /// </summary>
        /// <remarks> 
        /// Petición síncrona GET 
        /// </remarks>
        public async Task<IEnumerable<TaxFiledPeriod>> GetTaxesPeriod()
        {
            
            string url = DataConstants.Endpoint + DataConstants.TaxesPeriodsURL;
            var response = await this.MakeSessionHttpCall<BaseResponse<IEnumerable<TaxFiledPeriodResponse>>, string>(url, HttpVerbMethod.Get).ConfigureAwait(false);
            HandleError(response);
            
            return TaxesMapper.MapTaxesFiledPeriod(response.content);
        }

        /// <summary>
        /// Obtiene el documento de detalle 
        /// </summary>
        /// <param name="documentId">Id del documento</param>
        /// <remarks> 
        /// Petición síncrona GET 
        /// </remarks>
        public async Task<TaxFiledDetailDocument> GetTaxDetailDocument(string documentId)
        {
            
            string url = DataConstants.Endpoint + string.Format(DataConstants.TaxesFiledDetailDocumentURL, System.Web.HttpUtility.UrlEncode(documentId));
            var response = await this.MakeSessionHttpCall<BaseResponse<TaxFiledDetailDocumentResponse>, string>(url, HttpVerbMethod.Get).ConfigureAwait(false);
            HandleError(response);
            
            return TaxesMapper.MapTaxFiledDetailDocument(response.content);
        }

        #endregion
    }
}
