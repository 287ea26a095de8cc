namespace DRADETO.Data.Model.Mapper
{
    using DRADETO.Data.Model.ContactData;
    using DRADETO.Data.Model.EditData;
    using DRADETO.Domain.Model.ContactData;
    using DRADETO.Domain.Model.EditData;

    /// <summary>
    /// To map contact data.
    /// </summary>
    public class ContactDataMapper : BaseMapper
    {
        /// <summary>
        /// Map contact data popup.
        /// </summary>
        /// <param name="data">Data.</param>
        /// <returns>Contact data popup.</returns>
        public static ContactDataPopup MapContactDataPopup(ContactDataPopupData data)
        {
            return new ContactDataPopup
            {
                ShowPopup = data.tepopup,
                Emails = data.emails,
                Phones = data.mobils,
                IsReminder = data.esRecordatori
            };
        }

        /// <summary>
        /// Map contact data check notications.
        /// </summary>
        /// <param name="data">Data.</param>
        /// <returns>Contact data check.</returns>
        public static ContactDataCheckNotications MapContactDataCheckNotications(ContactDataCheckNotificationsData data)
        {
            return new ContactDataCheckNotications
            {
                Type = data.tipo,
                Activated = data.notificacioElectronica
            };
        }

        /// <summary>
        /// Maps processed information.
        /// </summary>
        /// <param name="data">data.</param>
        /// <returns>ProcessedInformation.</returns>
        public static ProcessedInformation MapProcessedInformation(ProcessedInformationData data)
        {
            return new ProcessedInformation
            {
                IdDoc = data.idDoc,
                Csv = data.csv,
                Tipus = data.tipus,
            };
        }
    }
}
