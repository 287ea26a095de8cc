/*
 * Sends a simulated login for a NIF to the separate simulate endpoint through the session call,
 * and returns the identity data the server sends back.
 */
using DRADETO.Data.Model.Simulate;
using DRADETO.Data.Repository.Base;
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Model.Identity;
using DRADETO.Domain.Repository;
using DRADETO.Domain.UseCase;
using System;
using System.Threading.Tasks;

namespace DRADETO.Data.Repository
{
    public class SimulateRepository : ApiBaseService, ISimulateRepository
    {

        #region API Methods

        /// <summary>
        /// Obtiene los datos del websimulate
        /// </summary>        
        public async Task<IdentityResponse> Login(string NIF, SimulateType type)
        {
            string url = DataConstants.EndpointSimulate + DataConstants.SimulateURL;

            // Only the NIF comes from the caller; method is fixed to "IDCATMOBIL" and dateLogin to
            // -1.
            SimulateRequest request = new SimulateRequest
            {
                nifUser = NIF,
                method = "IDCATMOBIL",
                dateLogin = -1
            };

            var response = await this.MakeSessionHttpCall<IdentityDataResponse, SimulateRequest>(url, HttpVerbMethod.Post, request).ConfigureAwait(false);

            // The value HandleError returns is not kept; the caller receives only the content.
            HandleError(response);

            return new IdentityResponse()
            {
                content = response.content
            };
        }


        #endregion
    }
}
