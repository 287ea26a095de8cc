/*
 * Converts appointment data objects into domain objects, and one domain detail back into a cancel
 * request. Each single-item mapper builds a new object from one argument and assumes that argument
 * is not null. Each list mapper runs its single mapper through a lazy LINQ Select, so items are
 * mapped on enumeration and mapped again on every later enumeration. Hours, coordinates, dates and
 * notary place names are parsed or reformatted along the way.
 */
using DRADETO.Data.Model.Appointment;
using DRADETO.Domain.Model.Appointment;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace DRADETO.Data.Model.Mapper
{
    public class AppointmentMapper
    {
        /// <summary>
        /// Copies numDia unchanged and turns the tipusDia letter into an AppointmentDayTypesEnum
        /// through MapTypeDay.
        /// </summary>
        public static AppointmentDay MapAppointmentDay(AppointmentDayData data)
        {
            return new AppointmentDay
            {
                NumDay = data.numDia,
                TypeDay = MapTypeDay(data.tipusDia),
            };
        }

        public static IEnumerable<AppointmentDay> MapAppointmentDays(IEnumerable<AppointmentDayData> dataList) 
        {
            return dataList?.Select(a => MapAppointmentDay(a));            
        }

        /// <summary>
        /// SecuenceId comes from the caller, not from the item, so all hours from one container
        /// share it.
        /// </summary>
        public static AppointmentHour MapAppointmentHour(AppointmentHourItemData data, int SecuenceId)
        {
            return new AppointmentHour
            {
                Id = data.id,
                Hour = ParseHour(data.label),
                SecuenceId = SecuenceId
            };
        }

        /// <summary>
        /// hoursData itself must not be null; only its horesLliures list is null-checked, which
        /// gives null rather than an empty sequence.
        /// </summary>
        public static IEnumerable<AppointmentHour> MapAppointmentHours(AppointmentHourData hoursData)
        {
            return hoursData.horesLliures?.Select(a => MapAppointmentHour(a, hoursData.idSequencia));
        }

        /// <summary>
        /// Matches exact, case-sensitive letters: "S" gives Saturday, while null, lowercase "s" or
        /// any other text falls through to NonAvailable; "O" is a day open to request (Available).
        /// </summary>
        public static AppointmentDayTypesEnum MapTypeDay(string dataType)
        {
            switch (dataType)
            {
                case "O":
                    return AppointmentDayTypesEnum.Available;
                case "S":
                    return AppointmentDayTypesEnum.Saturday;
                case "D":
                    return AppointmentDayTypesEnum.Sunday;
                case "F":
                    return AppointmentDayTypesEnum.Holiday;
                default:
                    return AppointmentDayTypesEnum.NonAvailable;
            }
        }

        /// <summary>
        /// Splits on single spaces and returns the second piece, so "day 10:30" gives "10:30". A
        /// label without a space throws IndexOutOfRangeException, a null label throws
        /// NullReferenceException, and two adjacent spaces return an empty string.
        /// </summary>
        public static string ParseHour(string date)
        {
            var arr = date.Split(" ");
            return arr[1];            
        }

        /// <summary>
        /// The four Has flags go through BaseMapper.MapStringBool, and the text fields are copied
        /// unchanged.
        /// </summary>
        public static AppointmentProcedure MapAppointmentProcedure(AppointmentProcedureData data)
        {
            return new AppointmentProcedure
            {
                Code = data.codigo,
                Description = data.descripcion,
                ESDescription = data.descripcionEs,
                CompText = data.textCompetencia,
                HasVideo = BaseMapper.MapStringBool(data.tieneAtencionVideo),
                HasPhone = BaseMapper.MapStringBool(data.tieneAtencionTelef),
                HasFaceToFace = BaseMapper.MapStringBool(data.tieneAtencionPres),
                HasNotarialDocument = BaseMapper.MapStringBool(data.tieneDocumentoNotarial)
            };
        }

        public static IEnumerable<AppointmentProcedure> MapAppointmentProcedures(IEnumerable<AppointmentProcedureData> dataList)
        {
            return dataList?.Select(a => MapAppointmentProcedure(a));
        }

        /// <summary>
        /// Copies most fields unchanged; only the coordinates, the notary fields, the document date
        /// and the EsNotariForaCatalunya flag are converted.
        /// </summary>
        public static AppointmentInfo MapAppointment(AppointmentsData response)
        {
            AppointmentInfo appointment = new AppointmentInfo();
            appointment.Office = response.centreOficina;
            appointment.CodPostal = response.codPostal;
            appointment.DescriptionTeci = response.descrTeci;
            appointment.OfficeAddress = response.direcOficina;
            appointment.Status = response.estatCita;
            appointment.StartHour = response.horaInicioCita;
            appointment.FolderId = response.idCarpetaCita;
            appointment.AppointmentId = response.idCita;
            // Coordinates are parsed only when present and are otherwise left unset; text that
            // double.Parse cannot read throws FormatException.
            if(response.latitudOficina !=null) appointment.OfficeLatitude = double.Parse(response.latitudOficina, CultureInfo.InvariantCulture);
            if(response.longitudOficina != null)  appointment.OfficeLongitude = double.Parse(response.longitudOficina, CultureInfo.InvariantCulture);
            appointment.City = response.poblacioOficina;
            appointment.Phone = response.telefonOficina;
            appointment.CodeType = response.descrTeci;
            appointment.Channel = response.tipusCita;
            // Both name parts must be present. If either is null the whole Notary is null;
            // otherwise the parts are joined with one space.
            appointment.Notary = (response.nomNotariDocNotarial is null || response.apellidosNotariDocNotarial is null) ? null : $"{response.nomNotariDocNotarial} {response.apellidosNotariDocNotarial}";
            // Keeps the first character and lowercases the rest, so "LA SEU" becomes "La seu". An
            // empty string throws IndexOutOfRangeException on [0].
            appointment.Municipality = response.nomMunicipioDocNotarial is null ? null : $"{response.nomMunicipioDocNotarial[0]}{response.nomMunicipioDocNotarial[1..].ToString().ToLower()}";
            // Applies the same reformatting as Municipality to the province name.
            appointment.Province = response.nomProvinciaDocNotarial is null ? null : $"{response.nomProvinciaDocNotarial[0]}{response.nomProvinciaDocNotarial[1..].ToString().ToLower()}";
            appointment.ProtocolNumber = response.numProtocolDocNotarial;
            // Null stays null; any other text must be readable by DateTime.Parse, or it throws
            // FormatException.
            appointment.DocumentDate = response.fechaDocNotarial != null ? DateTime.Parse(response.fechaDocNotarial) : (DateTime?)null;
            // Uses exact string comparison: only "true" sets the flag, so "True", "TRUE" or null
            // all give false.
            appointment.notaryNotInCatalunya = response.EsNotariForaCatalunya == "true";
            return appointment;
        }

        public static IEnumerable< AppointmentInfo> MapAppointments(IEnumerable<AppointmentsData> dataList)
        {
            return dataList?.Select(a => MapAppointment(a));
        }

        /// <summary>
        /// Copies fields unchanged except hora, which DateTime.Parse turns into Hour. A null hora
        /// throws ArgumentNullException, and unreadable text throws FormatException.
        /// </summary>
        public static AppointmentDetail MapAppointmentDetail(AppointmentDetailData data)
        {
            return new AppointmentDetail
            {
                Zip = data.codPostal,
                Date = data.data,                
                Table = data.descMesa,
                Office = data.descOficina,
                Topic = data.descTema,
                OfficeAddress = data.direccio,
                Mail = data.email,
                Hour = DateTime.Parse(data.hora),
                AppointmentId = data.idCita,
                City = data.municipi,
                Nif = data.nif,
                Name = data.nomComplet,
                Phone = data.telefon,
                DocText = data.texteDocumentacioAportar,
                User = data.usuari,
                DescripcionTramite = data.descripcionTramite,
                CodiCsv = data.codiCsv
            };
        }

        /// <summary>
        /// Renames codi_retorn to Code and copies QR.
        /// </summary>
        public static AppointmentQR MapAppointmentQR(AppointmentQRData data)
        {
            return new AppointmentQR
            {
                Code = data.codi_retorn,
                QR = data.QR
            };
        }

        /// <summary>
        /// Turns an AppointmentDetail back into a cancel request, with codiError fixed at 0 and
        /// texteCompetencia null, and without DescripcionTramite or CodiCsv. hora is rebuilt with
        /// Hour.ToString() in the current culture's default format. For example, a source hora of
        /// "10:30" was parsed to today's date at 10:30 and comes back as a full date and time.
        /// </summary>
        public static AppointmentCancelRequest MapAppointmentCancelRequest(AppointmentDetail appointment)
        {
            return new AppointmentCancelRequest
            {
                codiError = 0,
                codPostal = appointment.Zip,
                data = appointment.Date,                
                descMesa = appointment.Table,
                descOficina = appointment.Office,
                descTema = appointment.Topic,
                direccio = appointment.OfficeAddress,
                email = appointment.Mail,
                hora = appointment.Hour.ToString(),
                idCita = appointment.AppointmentId,
                municipi = appointment.City,
                nif = appointment.Nif,
                nomComplet = appointment.Name,
                telefon = appointment.Phone,
                texteCompetencia = null,
                texteDocumentacioAportar = appointment.DocText,
                usuari = appointment.User
            };
        }

        /// <summary>
        /// Copies the two ids and maps notaris through MapNotaries. Unlike the public list mappers,
        /// MapNotaries has no null check, so a null notaris makes Select throw
        /// ArgumentNullException.
        /// </summary>
        public static AppointmentNotary MapAppointmentNotary(AppointmentNotaryData notaryData)
        {
            return new AppointmentNotary
            {
                IdProvinciaGaudi = notaryData.idProvinciaGaudi,
                IdMunicipilne = notaryData.idMunicipilne,
                Notaris = MapNotaries(notaryData.notaris)
            };
        }
        private static IEnumerable<Notary> MapNotaries(IEnumerable<NotaryData> data)
        {
            return data.Select(x => MapNotary(x));
        }

        private static Notary MapNotary(NotaryData notaryData)
        {
            return new Notary
            {
                Id = notaryData.id,
                Label = notaryData.label
            };
        }

        /// <summary>
        /// Copies the four fields one to one, with codiError passed through unchanged.
        /// </summary>
        public static AppointmentCreated MapAppointmentCreated(AppointmentCreatedResponse data)
        {
            return new AppointmentCreated
            {
                CodiError = data.codiError,
                DescMesa = data.descMesa,
                IdCarpeta = data.idCarpeta,
                IdCita = data.idCita
            };
        }

        /// <summary>
        /// Only idPadoct and base64File are carried into the domain object.
        /// </summary>
        public static AppointmentDocument MapAppointmentDocument(AppointmentDocumentData data)
        {
            return new AppointmentDocument
            {                
                IdPadoct = data.idPadoct,
                Base64File = data.base64File
            };
        }
    }
}
