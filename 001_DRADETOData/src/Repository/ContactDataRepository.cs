/*
 * Reads and submits the signed-in user's contact details through session calls. Three GETs fetch
 * the popup state and two notification checks, and one POST sends the email, phone and consent
 * flags. Each call passes its raw response to HandleError before ContactDataMapper turns the
 * content into a domain object. HandleError's return value is not kept, so callers only see the
 * mapped content.
 */
using DRADETO.Domain.Model.ContactData;
using DRADETO.Data.Repository.Base;
using DRADETO.Domain.Repository;
using DRADETO.Data.Model;
using DRADETO.Data.Model.ContactData;
using DRADETO.Data.Model.Mapper;
using DRADETO.Domain.Model.EditData;
using System.Threading.Tasks;
using DRADETO.Data.Model.EditData;

namespace DRADETO.Data.Repository;

public class ContactDataRepository : ApiBaseService, IContactDataRepository
{
    public async Task<ContactDataPopup> GetContactDataPopup(int daysToReminderDC)
    {
        // Days are converted to minutes before going into the URL, at 1440 minutes per day, so a
        // value of 3 becomes 4320.
        var url = string.Format(DataConstants.Endpoint + DataConstants.ContactDataPopupURL, daysToReminderDC*1440);

        var response = await MakeSessionHttpCall<ContactDataPopupResponse, string>(url, HttpVerbMethod.Get)
                                    .ConfigureAwait(false);

        HandleError(response);

        return ContactDataMapper.MapContactDataPopup(response.content);

    }

    /// <summary>
    /// Shares the response type and mapper with GetCheckNotices; only the endpoint path differs.
    /// </summary>
    public async Task<ContactDataCheckNotications> GetCheckElectronicNotifications()
    {
        var url = DataConstants.Endpoint + DataConstants.ContactDataCheckElectronicNotificationsURL;

        var response = await MakeSessionHttpCall<ContactDataCheckNotificationsResponse, string>(url, HttpVerbMethod.Get)
                                    .ConfigureAwait(false);

        HandleError(response);

        return ContactDataMapper.MapContactDataCheckNotications(response.content);
    }

    public async Task<ContactDataCheckNotications> GetCheckNotices()
    {
        var url = DataConstants.Endpoint + DataConstants.ContactDataCheckNoticesURL;

        var response = await MakeSessionHttpCall<ContactDataCheckNotificationsResponse, string>(url, HttpVerbMethod.Get)
                                    .ConfigureAwait(false);

        HandleError(response);

        return ContactDataMapper.MapContactDataCheckNotications(response.content);
    }

    public async Task<ProcessedInformation> SubmitContactData(string email, string phone, bool rgpd, bool electronicChannel, bool notices)
    {
        var url = DataConstants.Endpoint + DataConstants.ContactDataSubmitURL;

        // The three flags are passed to the constructor by position, so their order here must
        // match its parameter order.
        var request = new ContactDataSubmitRequest(email, phone, rgpd, electronicChannel, notices);

        var response = await MakeSessionHttpCall<BaseResponse<ProcessedInformationData>, ContactDataSubmitRequest>(url,
                                                                          HttpVerbMethod.Post, request)
                                    .ConfigureAwait(false);

        HandleError(response);

        // The POST result arrives wrapped in BaseResponse, and only its content is mapped into
        // ProcessedInformation.
        return ContactDataMapper.MapProcessedInformation(response.content);
    }
}
