/*
 * Gets the literals from the config repository and hands them back as a JSON string inside a
 * TaskGenericResponse. The repository result is serialized with Newtonsoft.Json, so callers
 * receive text rather than the repository's object type. Exceptions are caught and mapped to error
 * fields.
 */
using System;
using System.Threading.Tasks;
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Repository;
using ServiceLocator;
using Newtonsoft.Json;
namespace DRADETO.Domain.UseCase
{
    public class GetLiteralsUseCase
    {
        private readonly IConfigRepository configRepository;

        public GetLiteralsUseCase()
        {
            configRepository = Locator.Current.GetService<IConfigRepository>();
        }
        
        public async Task<TaskGenericResponse<string>> Execute()
        {
            var response = new TaskGenericResponse<string>();
            try
            {
                var result = await configRepository.GetLiterals();

                // Serialization happens inside the try block, so a serialization failure also ends
                // in the generic error branch; a null result serializes to the text null.
                response.Data = JsonConvert.SerializeObject(result);
                return response;
            }
            catch (Exception ex)
            {
                // ApiException and NoConnectionException keep their own titles; any other
                // exception gets the generic code and fixed title and message strings.
                if (ex is ApiException)
                {
                    var apiException = ex as ApiException;
                    response.ErrorCode = apiException!.Code;
                    response.TitleMessage = apiException.TitleError;
                    response.Message = apiException.SubtitleError;
                }
                else if (ex is NoConnectionException)
                {
                    var noConnectionException = ex as NoConnectionException;
                    response.TitleMessage = noConnectionException!.TitleError;
                    response.ErrorCode = DRADETOConstants.ErrorCodes.CO7.NO_INTERNET;
                    response.Message = ex.Message;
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
