/*
 * Wraps the payments back end. Each method builds a fresh response wrapper and composes its URL
 * from DataConstants.Endpoint plus one endpoint constant, then sends a single HTTP call. It stores
 * what HandleError returns in Messages and maps the body's content into a domain type through
 * PaymentsMapper. Calls go through MakeHttpCall or MakeSessionHttpCall, and GetPaymentMethods
 * picks between them from the current AppSession login type. The two CreateProcedure overloads
 * return a ProcedureInfo, while the later methods take a payment id that is formatted into their
 * URL.
 */
using DRADETO.Data.Model;
using DRADETO.Data.Model.Mapper;
using DRADETO.Data.Model.Payments;
using DRADETO.Data.Repository.Base;
using DRADETO.Domain.Model;
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Model.Debts;
using DRADETO.Domain.Model.Payments;
using DRADETO.Domain.Repository;
using ServiceLocator;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DRADETO.Data.Repository
{
    /// <summary>
    /// Declares no fields of its own, so each call depends only on its arguments, the constants and
    /// the inherited HTTP helpers.
    /// </summary>
    public class PaymentsRepository : ApiBaseService, IPaymentsRepository
    {

        #region API Methods

        /// <summary>
        /// Obtiene la carta de pago para liquidar las deudas de Gaudi
        /// </summary>    
        /// <param name="nif">NIF</param>
        /// <param name="numJustificant">Numero justificante</param>
        /// <param name="import">Importe deuda dinámica</param>        
        /// <remarks> 
        /// Petición síncrona POST 
        /// </remarks>
        public async Task<RepositoryResponse<PaymentLetter>> GetGaudiPaymentLetter(string nif, string numJustificant, double import)
        {

            var repositoryResponse = new RepositoryResponse<PaymentLetter>();
            // GetEspriuPaymentLetter posts to this same URL, so only the body shape differs
            // between the two letter requests: receipt fields here, SGEP fields there.
            string url = DataConstants.Endpoint + DataConstants.PaymentLetterURL;

            PaymentLetterGaudiResquest request = new PaymentLetterGaudiResquest
            {
                subjectePassiuNif = nif,
                numJustificant = numJustificant,
                import = import
            };


            // Uses MakeHttpCall rather than MakeSessionHttpCall. ConfigureAwait(false) means the
            // rest of the method may resume off the caller's synchronization context, so nothing
            // after the await should touch UI-bound state.
            var response = await this.MakeHttpCall<BaseResponse<PaymentLetterResponse>, PaymentLetterGaudiResquest>(url, HttpVerbMethod.Post, request).ConfigureAwait(false);
            repositoryResponse.Messages = HandleError(response);

            // Response is filled whatever HandleError returned, so a failed call can carry both
            // error Messages and whatever the mapper makes of the content.
            repositoryResponse.Response = PaymentsMapper.MapPaymentLetter(response.content);

            return repositoryResponse;
        }


        /// <summary>
        /// Obtiene la carta de pago para liquidar las deudas de SGEP
        /// </summary>    
        /// <param name="identificador">Identificador SGEP</param>
        /// <param name="referencia">Referencia SGEP</param>
        /// <param name="import">Importe SGEP</param>        
        /// <remarks> 
        /// Petición síncrona POST 
        /// </remarks>
        public async Task<RepositoryResponse<PaymentLetter>> GetEspriuPaymentLetter(string identificador, string referencia, double import, string identificadorEx = null, string referenciaEx = null, double importEx = 0)
        {

            var repositoryResponse = new RepositoryResponse<PaymentLetter>();
            string url = DataConstants.Endpoint + DataConstants.PaymentLetterURL;

            // The Ex fields default to null and 0 when the caller omits them and are sent
            // unchanged; nothing here checks whether they are filled.
            PaymentLetterEspriuRequest request = new PaymentLetterEspriuRequest
            {
                identificador = identificador,
                referencia = referencia,
                import = import,
                identificadorEx = identificadorEx,
                referenciaEx = referenciaEx,
                importEx = importEx
            };


            // Same unsessioned POST as the Gaudi letter, with the response mapped by the same
            // MapPaymentLetter.
            var response = await this.MakeHttpCall<BaseResponse<PaymentLetterResponse>, PaymentLetterEspriuRequest>(url, HttpVerbMethod.Post, request).ConfigureAwait(false);
            repositoryResponse.Messages = HandleError(response);

            repositoryResponse.Response = PaymentsMapper.MapPaymentLetter(response.content);

            return repositoryResponse;
        }

        /// <summary>
        /// Crea un nuevo pago
        /// </summary>
        /// <returns>Información del pago</returns>      
        /// <remarks> 
        /// Petición síncrona POST 
        /// </remarks>
        public async Task<RepositoryResponse<ProcedureInfo>> CreateProcedure(string nif, string numJustificant, string identificador, string referencia, double import, string identificadorEx, string referenciaEx, double importEx)
        {

            var repositoryResponse = new RepositoryResponse<ProcedureInfo>();
            string url = DataConstants.Endpoint + DataConstants.CreateProcedureURL;


            // Carries both the receipt fields (nif, numJustificant) and the SGEP fields, including
            // the Ex ones, in one body; nothing in this method checks which set is filled.
            CreateProcedureRequest request = new CreateProcedureRequest
            {
                numJustificant = numJustificant,
                subjectePassiuNif = nif,
                identificador = identificador,
                referencia = referencia,
                import = import,
                identificadorEx = identificadorEx,
                referenciaEx = referenciaEx,
                importEx = importEx
            };


            // This overload uses MakeHttpCall, while the debt-list overload below goes through
            // MakeSessionHttpCall and a different URL constant.
            var response = await this.MakeHttpCall<BaseResponse<ProcedureData>, CreateProcedureRequest>(url, HttpVerbMethod.Post, request).ConfigureAwait(false);
            repositoryResponse.Messages = HandleError(response);

            repositoryResponse.Response = PaymentsMapper.MapProcedureInfo(response.content);


            return repositoryResponse;
        }

        /// <summary>
        /// Crea un nuevo pago a partir del listado de deudas
        /// </summary>
        /// <returns>Información del pago</returns>        
        /// <remarks> 
        /// Petición síncrona POST        
        /// </remarks>
        public async Task<RepositoryResponse<ProcedureInfo>> CreateProcedure(IEnumerable<DebtInfo> debts)
        {

            var repositoryResponse = new RepositoryResponse<ProcedureInfo>();
            string url = DataConstants.Endpoint + DataConstants.CreateProcedureFromDebtsURL;



            // Each DebtInfo is reduced to its three identifiers, keeping the input order. An empty
            // sequence sends an empty deutes list, and a null sequence throws
            // NullReferenceException at the foreach.
            CreateProcedureFromDebtsRequest request = new CreateProcedureFromDebtsRequest();
            List<CreateProcedureDebtData> deutes = new List<CreateProcedureDebtData>();
            foreach (DebtInfo debt in debts)
            {
                deutes.Add(new CreateProcedureDebtData
                {
                    idLiex = debt.IdLiex,
                    numeroExpeDeute = debt.NumeroExpeDeute,
                    codDeute = debt.CodDeute
                });
            }

            request.deutes = deutes;

            // Sent with MakeSessionHttpCall, unlike the other CreateProcedure overload.
            var response = await this.MakeSessionHttpCall<BaseResponse<ProcedureData>, CreateProcedureFromDebtsRequest>(url, HttpVerbMethod.Post, request).ConfigureAwait(false);
            repositoryResponse.Messages = HandleError(response);

            repositoryResponse.Response = PaymentsMapper.MapProcedureInfo(response.content);


            return repositoryResponse;
        }

        /// <summary>
        /// Obtiene métodos de pago de un pago
        /// </summary>
        /// <param name="idPayment">Id del procedimiento/pago</param>        
        public async Task<RepositoryResponse<IEnumerable<PaymentMethods>>> GetPaymentMethods(string idPayment)
        {
            var repositoryResponse = new RepositoryResponse<IEnumerable<PaymentMethods>>();            

            // The session is fetched from the service locator on every call, so a login or logout
            // between calls changes which endpoint the next call uses.
            AppSession appsession = ServiceLocator.Locator.Current.GetService<AppSession>();

            // Only LoginType.Logged takes the secured URL through the session call, with an
            // explicit null body; every other login type falls to the public URL via MakeHttpCall.
            if (appsession.LoginType == LoginType.Logged)
            {

                string url = string.Format(DataConstants.Endpoint + DataConstants.PaymentMethodsSecuredURL, idPayment);
                var response = await this.MakeSessionHttpCall<BaseResponse<IEnumerable<string>>, string>(url, HttpVerbMethod.Get, null).ConfigureAwait(false);
                repositoryResponse.Messages = HandleError(response);

                // The server sends plain strings, and MapPaymentMethods turns them into
                // PaymentMethods values; both branches map the same way.
                repositoryResponse.Response = PaymentsMapper.MapPaymentMethods(response.content);                
            }
            else
            {
                string url = string.Format(DataConstants.Endpoint + DataConstants.PaymentMethodsURL, idPayment);
                var response = await this.MakeHttpCall<BaseResponse<IEnumerable<string>>, string>(url, HttpVerbMethod.Get).ConfigureAwait(false);
                repositoryResponse.Messages = HandleError(response);

                repositoryResponse.Response = PaymentsMapper.MapPaymentMethods(response.content);
            }
            

            

            return repositoryResponse;
        }        

        /// <summary>
        /// Obtiene los titulares de los recibos de un pago
        /// </summary>
        /// <param name="idPayment">Id del procedimiento/pago</param>        
        /// <remarks> 
        /// Petición síncrona GET 
        /// </remarks>
        public async Task<RepositoryResponse<IEnumerable<HolderInfo>>> GetAccountHolders(string idPayment)
        {
            var repositoryResponse = new RepositoryResponse<IEnumerable<HolderInfo>>();

            
            // The payment id is substituted into the format placeholder of the template. Endpoint
            // is concatenated first, so it is part of the format string as well.
            string url = string.Format(DataConstants.Endpoint + DataConstants.GetHoldersURL, idPayment);
            // A session call whose content is a list of HolderData, converted by
            // MapHolderInfoList.
            var response = await this.MakeSessionHttpCall<BaseResponse<IEnumerable<HolderData>>, string>(url, HttpVerbMethod.Get).ConfigureAwait(false);

            repositoryResponse.Messages = HandleError(response);

            repositoryResponse.Response = PaymentsMapper.MapHolderInfoList(response.content);

            

            return repositoryResponse;
        }

        /// <summary>
        /// Realiza el pago con cargo a una cuenta
        /// </summary>
        /// <param name="idPayment">Id del procedimiento/pago</param>
        /// <param name="nif">Nif de la persona</param>
        /// <param name="iban">IBAN a pagar</param>
        /// <remarks> 
        /// Petición síncrona PUT 
        /// </remarks>
        public async Task<RepositoryResponse> PayWithAccount(string idPayment, string nif, string iban)
        {
            var repositoryResponse = new RepositoryResponse();

            
            string url = string.Format(DataConstants.Endpoint + DataConstants.PayWithAccountURL, idPayment);

            // The payer's NIF and IBAN travel in the body, while the payment id travels in the
            // URL.
            PayWithAccountRequest request = new PayWithAccountRequest
            {
                nifPayer = nif,
                iban = iban
            };

            // The typed PayWithAccountResponse content is never read; only the Messages from
            // HandleError reach the caller.
            var response = await this.MakeSessionHttpCall<BaseResponse<PayWithAccountResponse>, PayWithAccountRequest>(url, HttpVerbMethod.Put, request).ConfigureAwait(false);
            repositoryResponse.Messages = HandleError(response);

            return repositoryResponse;
        }        

        /// <summary>
        /// Consulta información del estado del pago
        /// </summary>
        /// <param name="idPayment">Id del procedimiento/pago</param>        
        /// <remarks> 
        /// Petición síncrona GET 
        /// </remarks>
        public async Task<RepositoryResponse<PaymentStateInfo>> GetPaymentState(string idPayment)
        {
            
            var repositoryResponse = new RepositoryResponse<PaymentStateInfo>();
            string url = string.Format(DataConstants.Endpoint + DataConstants.GetPaymentStateURL, idPayment);
            // State is requested with MakeHttpCall, whereas starting, cancelling and paying by
            // account go through the session call.
            var response = await this.MakeHttpCall<BaseResponse<PaymentStateData>, string>(url, HttpVerbMethod.Get).ConfigureAwait(false);
            repositoryResponse.Messages = HandleError(response);

            repositoryResponse.Response = PaymentsMapper.MapPaymentStateInfo(response.content);

            return repositoryResponse;
        }

        /// <summary>
        /// Obtiene la url de pago con tarjeta
        /// </summary>
        /// <param name="idPayment">Id del procedimiento/pago</param>        
        /// <remarks> 
        /// Petición síncrona GET 
        /// </remarks>
        public async Task<RepositoryResponse<string>> GetCardPayUrl(string idPayment)
        {
            var repositoryResponse = new RepositoryResponse<string>();
            string url = string.Format(DataConstants.Endpoint + DataConstants.CardPayURL, idPayment);
            var response = await this.MakeHttpCall<BaseResponse<CardOrBizumResponse>, string>(url, HttpVerbMethod.Get).ConfigureAwait(false);
            repositoryResponse.Messages = HandleError(response);

            // The null-conditional leaves Response null when the body has no content, instead of
            // throwing.
            repositoryResponse.Response = response.content?.url;

            return repositoryResponse;
        }

        /// <summary>
        /// Obtiene la url de pago con bizum
        /// </summary>
        /// <param name="idPayment">Id del procedimiento/pago</param>        
        /// <remarks> 
        /// Petición síncrona GET 
        /// </remarks>
        public async Task<RepositoryResponse<string>> GetBizumPayUrl(string idPayment)
        {
            var repositoryResponse = new RepositoryResponse<string>();
            string url = string.Format(DataConstants.Endpoint + DataConstants.BizumPayURL, idPayment);
            var response = await this.MakeHttpCall<BaseResponse<CardOrBizumResponse>, string>(url, HttpVerbMethod.Get).ConfigureAwait(false);
            repositoryResponse.Messages = HandleError(response);

            // Same flow as GetCardPayUrl; only the URL constant differs.
            repositoryResponse.Response = response.content?.url;

            return repositoryResponse;
        }

        /// <summary>
        /// Pasa el estado del pago a Iniciado
        /// </summary>
        /// <param name="idPayment">Id del procedimiento/pago</param>        
        /// <remarks> 
        /// Petición síncrona PUT
        /// </remarks>
        public async Task<RepositoryResponse> StartPayment(string idPayment)
        {
            var repositoryResponse = new RepositoryResponse();

            
            string url = string.Format(DataConstants.Endpoint + DataConstants.StartPagamentURL, idPayment);

            // A PUT with no body. The non-generic BaseResponse carries no content, so the caller
            // gets only Messages.
            var response = await this.MakeSessionHttpCall<BaseResponse, string>(url, HttpVerbMethod.Put).ConfigureAwait(false);
            repositoryResponse.Messages = HandleError(response);

            
            return repositoryResponse;            
        }

        /// <summary>
        /// Cancela el pago
        /// </summary>
        /// <param name="idPayment">Id del procedimiento/pago</param>        
        /// <remarks> 
        /// Petición síncrona PUT
        /// </remarks>
        public async Task<RepositoryResponse> CancelPayment(string idPayment)
        {
            var repositoryResponse = new RepositoryResponse();

            
            string url = string.Format(DataConstants.Endpoint + DataConstants.CancelPagamentURL, idPayment);

            // Same shape as StartPayment, against the cancel URL.
            var response = await this.MakeSessionHttpCall<BaseResponse, string>(url, HttpVerbMethod.Put).ConfigureAwait(false);
            repositoryResponse.Messages = HandleError(response);

            
            return repositoryResponse;            
        }

        #endregion
        
    }
}
