/*
 * Lists the documents for one debt, identified by idLiex, for a logged-in session and returns them
 * in a TaskGenericResponse. The debts repository is resolved in the constructor. The AppSession is
 * fetched on every call, so the current login state decides whether the repository is called at
 * all. Failures from the session lookup or from the repository become an error code, a title and a
 * message.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DRADETO.Domain.Model;
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Model.Debts;
using DRADETO.Domain.Repository;
using ServiceLocator;

namespace DRADETO.Domain.UseCase
{
    public class GetDebtDocumentsUseCase
    {
        private readonly IDebtsRepository debtsRepository;

        public GetDebtDocumentsUseCase()
        {
            debtsRepository = Locator.Current.GetService<IDebtsRepository>();
        }

        public async Task<TaskGenericResponse<IEnumerable<DebtDocument>>> Execute(string idLiex)
        {
            var response = new TaskGenericResponse<IEnumerable<DebtDocument>>();
            try
            {
                var currentSession = Locator.Current.GetService<AppSession>();

                if (currentSession.LoginType == LoginType.Logged)
                {
                    // idLiex is forwarded as given, and the repository result is stored directly
                    // as Data with no separate Messages field.
                    var result = await debtsRepository.GetDebtDocuments(idLiex);
                    response.Data = result;
                    return response;
                }
                // Any login type other than Logged yields Data null with no error set by this
                // method.
                response.Data = null;

                return response;
            }
            catch (Exception ex)
            {
                // ApiException supplies its own code, title and subtitle; NoConnectionException
                // gets the fixed no-internet code; every other exception gets the generic code.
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
