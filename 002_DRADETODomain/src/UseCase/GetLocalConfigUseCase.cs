/*
 * Reads the locally stored configuration from the SQLite repository, synchronously, and returns it
 * in a TaskGenericResponse with any failure recorded as error fields.
 */
using System;
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Model.Config;
using DRADETO.Domain.Repository;
using ServiceLocator;

namespace DRADETO.Domain.UseCase
{
    public class GetLocalConfigUseCase
    {
        private readonly ISQLiteRepository sqliteRepository;

        public GetLocalConfigUseCase()
        {
            sqliteRepository = Locator.Current.GetService<ISQLiteRepository>();
        }

        public TaskGenericResponse<LocalConfig> Execute()
        {
            var response = new TaskGenericResponse<LocalConfig>();
            try
            {
                // The repository result is stored as Data unchanged, with no check for null.
                var result = sqliteRepository.GetLocalConfig();
                response.Data = result;
                return response;
            }
            catch (Exception ex)
            {
                // SQLite failures report their HResult and message and no title; all other
                // exceptions fall back to the generic code and fixed strings.
                if (ex is SQLite.SQLiteException)
                {
                    var sqliteException = ex as SQLite.SQLiteException;
                    response.ErrorCode = sqliteException!.HResult;
                    response.Message = sqliteException.Message;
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
