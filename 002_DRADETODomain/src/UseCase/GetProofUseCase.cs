/*
 * Fetches a proof document by id and wraps the result in a new TaskGenericResponse. It calls the
 * single-argument GetProof when no NIF is given and the two-argument overload otherwise. Unlike
 * most use cases here, it builds the response object only on the path that returns it, and it sets
 * no Messages. Exceptions are mapped to error fields.
 */
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Model.Proof;
using DRADETO.Domain.Repository;
using ServiceLocator;

namespace DRADETO.Domain.UseCase
{
    public class GetProofUseCase
    {
        private readonly IDocumentRepository proofRepository;

        public GetProofUseCase()
        {
            proofRepository = Locator.Current.GetService<IDocumentRepository>();
        }

        public async Task<TaskGenericResponse<ProofInfo>> Execute(string idDocument, string nif = null)
        {
            try
            {
                ProofInfo response;
                // Only a null nif selects the id-only lookup; an empty string still goes to the
                // overload that takes the NIF.
                if (nif == null)
                {
                    response = await proofRepository.GetProof(idDocument);

                    return new TaskGenericResponse<ProofInfo>
                    {
                        Data = response
                    };
                }

                response = await proofRepository.GetProof(idDocument, nif);
                return new TaskGenericResponse<ProofInfo>
                {
                    Data = response
                };
            }
            catch (Exception e)
            {
                // The response is created inside the catch because the try block builds its own on
                // success.
                var response = new TaskGenericResponse<ProofInfo>();
                if (e is ApiException exApk)
                {
                    response.ErrorCode = exApk.Code;
                    response.TitleMessage = exApk.TitleError;
                    response.Message = exApk.SubtitleError;
                }
                else if (e is NoConnectionException exNc)
                {
                    response.TitleMessage = exNc.TitleError;
                    response.ErrorCode = DRADETOConstants.ErrorCodes.CO7.NO_INTERNET;
                    response.Message = e.Message;
                }
                else
                {
                    response.TitleMessage = "ERROR.GENERIC.ERROR.Title";
                    response.ErrorCode = DRADETOConstants.ErrorCodes.GENERIC_ERROR;
                    response.Message = "ERROR.GENERIC.ERROR.Description";
                }

                return response;
            }
        }
    }
}
