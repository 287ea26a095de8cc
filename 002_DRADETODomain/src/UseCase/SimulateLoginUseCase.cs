/*
 * Logs in as a simulated user by sending a NIF and a SimulateType to the simulate repository, and
 * returns the resulting user content as Data. Exceptions become error fields on the response, with
 * Data left null.
 */
using DRADETO.Domain.Model;
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Model.Identity;
using DRADETO.Domain.Repository;
using ServiceLocator;
using System;
using System.Threading.Tasks;

namespace DRADETO.Domain.UseCase;

public class SimulateLoginUseCase
{
    /// <summary>
    /// Resolved from the service locator in the constructor and used by every Execute call.
    /// </summary>
    private readonly ISimulateRepository simulateRepository;

    public SimulateLoginUseCase()
    {
        simulateRepository = Locator.Current.GetService<ISimulateRepository>();
    }

    public async Task<TaskGenericResponse<UserContent>> Execute(string NIF, SimulateType type)
    {
        var response = new TaskGenericResponse<UserContent>();
        try
        {
            var request = await simulateRepository.Login(NIF, type);
            // Data is the content member of the repository result. No Messages are copied from it.
            response.Data = request.content;

            return response;
        }
        catch (Exception e)
        {
            // API errors keep their code and texts, connection errors get the no-internet code,
            // and the rest get the generic keys.
            switch (e)
            {
                case ApiException appException:
                    response.ErrorCode = appException.Code;
                    response.TitleMessage = appException.TitleError;
                    response.Message = appException.SubtitleError;
                    break;
                case NoConnectionException connException:
                    response.TitleMessage = connException.TitleError;
                    response.ErrorCode = DRADETOConstants.ErrorCodes.CO7.NO_INTERNET;
                    response.Message = e.Message;
                    break;
                default:
                    response.TitleMessage = "ERROR.GENERIC.ERROR.Title";
                    response.ErrorCode = DRADETOConstants.ErrorCodes.GENERIC_ERROR;
                    response.Message = "ERROR.GENERIC.ERROR.Description";
                    break;
            }

            return response;
        }
    }
}
