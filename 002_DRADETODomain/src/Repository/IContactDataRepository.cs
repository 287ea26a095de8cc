/*
 * Reads a popup model for a day count and two check states. It submits an email, a phone and three
 * boolean flags, returning ProcessedInformation.
 */
using DRADETO.Domain.Model.ContactData;
using DRADETO.Domain.Model.EditData;

namespace DRADETO.Domain.Repository
{
    public interface IContactDataRepository
    {
        Task<ContactDataPopup> GetContactDataPopup(int daysToReminderDC);

        Task<ContactDataCheckNotications> GetCheckElectronicNotifications();

        Task<ContactDataCheckNotications> GetCheckNotices();

        Task<ProcessedInformation> SubmitContactData(string email, string phone, bool rgpd, bool electronicChannel, bool notices);
    }
}
