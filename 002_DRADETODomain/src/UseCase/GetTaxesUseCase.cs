/*
 * Builds the list of tax cards to show, choosing links by login state and selected language. It
 * reads the local configuration from SQLite and the session from the service locator. A logged-in
 * user gets a CO2 card and a 620 card; any other login type gets only the CO2 card, with its
 * public link. For a simulated user both links are formatted from DomainConstants templates, while
 * a real logged-in user's CO2 link comes from the stored configuration. Errors are turned into
 * response fields by HandleException.
 */
using DRADETO.Domain.Localization;
using DRADETO.Domain.Model;
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Model.Taxes;
using DRADETO.Domain.Repository;
using ServiceLocator;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DRADETO.Domain.UseCase;

public class GetTaxesUseCase
{
    /// <summary>
    /// Source of the local configuration that holds the per-language CO2 URLs.
    /// </summary>
    private readonly ISQLiteRepository sqliteRepository;

    public GetTaxesUseCase()
    {
        sqliteRepository = Locator.Current.GetService<ISQLiteRepository>();
    }

    public async Task<TaskGenericResponse<IEnumerable<TaxInfo>>> Execute()
    {
        TaskGenericResponse<IEnumerable<TaxInfo>> response = new();
        // Only this wrapper's Data is used, as a holder for the configuration read below; its
        // error fields are never filled.
        TaskGenericResponse<Model.Config.LocalConfig> localConfigResponse = new();
        try
        {
            var appSession = Locator.Current.GetService<AppSession>();
            // The configuration is read synchronously before the branch, so a failing read ends in
            // HandleException whatever the login type.
            localConfigResponse.Data = sqliteRepository.GetLocalConfig();


            // Any LoginType other than Logged takes the else branch and gets the single public CO2
            // card.
            if (appSession.LoginType == LoginType.Logged)
            {
                string urlCo2;
                string urlT620;
                // Path segment for the 620 URL: Catalan selects "Pagines" and every other language
                // "Paginas".
                string pagines = LocalizationExtension.GetSelectedLang() == BaseDomain.Lang.Catalan ? "Pagines" : "Paginas";
                // Simulated users take both links from fixed URL templates instead of the stored
                // configuration.
                if (appSession.SimulatedUser)
                {
                    urlCo2 = string.Format(DomainConstants.TaxesCO2SimulatedUrl, LocalizationExtension.GetUrlSelectedLang());
                    urlT620 = string.Format(DomainConstants.TaxesType620SimulatedUrl, LocalizationExtension.GetUrlSelectedLang(), pagines);
                }
                else
                {
                    // The secured CO2 URL is stored per language. Only Catalan picks the Ca field;
                    // every other language uses the Es one.
                    urlCo2 = LocalizationExtension.GetSelectedLang() == BaseDomain.Lang.Catalan ? localConfigResponse.Data.Co2URLSecuredCa : localConfigResponse.Data.Co2URLSecuredEs;
                    urlT620 = string.Format(DomainConstants.TaxesType620LoggedUrl, LocalizationExtension.GetUrlSelectedLang(), pagines);
                }

                // CO2 comes first, then 620. Only the CO2 card enables the chat bot, so the 620
                // card leaves the chat bot texts unset.
                var taxes = new List<TaxInfo>
                {
                    new()
                    {
                        Icon= "tax_co2",
                        TaxIcon= "tax_co2_icon",
                        Description = "TAX.CO2.Text",
                        ButtonText = "TAX.ButtonCO2.Text",
                        Url = urlCo2,
                        UrlInfo = string.Format(DomainConstants.TaxesCO2InfoUrl, LocalizationExtension.GetUrlSelectedLang()),
                        Type = TaxType.CO2,
                        XatBotAvailable = true,
                        XatbotButton = "TAX.CO2.Xatbot.Button.Text",
                        XatbotTitle = "TAX.CO2.Xatbot.Text"
                    },
                    new()
                    {
                        Icon= "tax_620",
                        TaxIcon= "tax_620_icon",
                        Description = "TAX.620.Text",
                        ButtonText = "TAX.Button620.Text",
                        Url = urlT620,
                        UrlInfo = string.Format(DomainConstants.TaxesType620InfoUrl, LocalizationExtension.GetUrlSelectedLang()),
                        Type = TaxType.Type620,
                        XatBotAvailable = false,
                    }
                };

                response.Data = taxes;
            }
            else
            {
                var taxes = new List<TaxInfo>
                {
                    new()
                    {
                        // For anonymous users, Url is the public CO2 link from configuration,
                        // using Ca for Catalan and Es otherwise.
                        Icon= "tax_co2",
                        TaxIcon= "tax_co2_icon",
                        Description = "TAX.CO2.Text",
                        ButtonText = "TAX.ButtonCO2.Text",
                        Url = LocalizationExtension.GetSelectedLang() == BaseDomain.Lang.Catalan ? localConfigResponse.Data.Co2URLPublicCa : localConfigResponse.Data.Co2URLPublicEs,
                        UrlInfo = string.Format(DomainConstants.TaxesCO2InfoUrl, LocalizationExtension.GetUrlSelectedLang()),
                        Type = TaxType.CO2,
                        XatBotAvailable = true,
                        XatbotButton = "TAX.CO2.Xatbot.Button.Text",
                        XatbotTitle = "TAX.CO2.Xatbot.Text"
                    }
                };
                response.Data = taxes;
            }
            return response;
        }
        catch (Exception e)
        {
            return HandleException(e, response);
        }
    }


    /// <summary>
    /// Fills the error fields on the response passed in and returns that same object. Data stays
    /// unset, because Execute assigns it only just before returning.
    /// </summary>
    private static TaskGenericResponse<IEnumerable<TaxInfo>> HandleException(Exception e, TaskGenericResponse<IEnumerable<TaxInfo>> response)
    {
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
