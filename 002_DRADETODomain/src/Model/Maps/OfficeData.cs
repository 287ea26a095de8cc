/*
 * Describes a tax office with its contact data and optional coordinates, and builds the entry for
 * the central office of a remote appointment.
 */
using DRADETO.Domain.Localization;
using DRADETO.Domain.Model.Appointment;

namespace DRADETO.Domain.Model.Maps
{
    public class OfficeData
    {
        public string OfficeId { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public string PostalCode { get; set; }
        public string Email { get; set; }
        public string CenterId { get; set; }
        public string City { get; set; }
        public string OfficeType { get; set; }
        public string PhoneNumber { get; set; }
        public double? Latitude { get; set; }
        public double? Longitude { get; set; }

        /// <summary>
        /// Phone appointments get the central phone office id and name; every other appointment
        /// type gets the video office. The name is localized at call time, and all other fields,
        /// coordinates included, stay null.
        /// </summary>
        public static OfficeData CentralOffice(AppointmentTypeEnum appointmentType)
        {
            return new OfficeData
            {
                OfficeId = appointmentType == AppointmentTypeEnum.Phone ? DomainConstants.CENTRAL_PHONE_OFFICE_ID : DomainConstants.CENTRAL_VIDEO_OFFICE_ID,
                Name = appointmentType == AppointmentTypeEnum.Phone ? DomainConstants.CENTRAL_PHONE_OFFICE_NAME.GetLocalizedString() : DomainConstants.CENTRAL_VIDEO_OFFICE_NAME.GetLocalizedString()
            };
        }
    }
}
