/*
 * Fetches and submits appointment data over HTTP. Each method joins the configured Endpoint and a
 * DataConstants path template, sends the request through the inherited MakeHttpCall or
 * MakeSessionHttpCall, and passes the response to HandleError. AppointmentMapper then turns the
 * server model into a domain model. Procedures, days, hours, notaries, documents, cancel and
 * create go through MakeHttpCall with the same fixed option arguments. The user's list, detail and
 * QR go through MakeSessionHttpCall. Every await uses ConfigureAwait(false), so the rest of each
 * method may run off the caller's synchronization context.
 */
using DRADETO.Data.Model;
using DRADETO.Data.Model.Appointment;
using DRADETO.Domain.Model.Appointment;
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Repository;
using DRADETO.Data.Model.Mapper;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DRADETO.Data.Repository
{
    public class AppointmentRepository : Base.ApiBaseService, IAppointmentRepository
    {
        public async Task<IEnumerable<AppointmentProcedure>> GetAppointmentProcedures(string lang)
        {
            var url = DataConstants.Endpoint + DataConstants.AppointmentURL;
            // The flags and content type are the same on every MakeHttpCall in this class. Only
            // the final string differs, and it is empty everywhere except in MakeAppointment.
            // HandleError's return value is ignored here, and mapping reads response.content.
            var response = await MakeHttpCall<BaseResponse<IEnumerable<AppointmentProcedureData>>, string>(url, HttpVerbMethod.Get, default(string), false, false, "application/json", false, false, "").ConfigureAwait(false);
            HandleError(response);
            return AppointmentMapper.MapAppointmentProcedures(response.content);
        }

        public async Task<IEnumerable<AppointmentDay>> GetAppointmentDays(string idOffice, string topic, string type, string year, string month)
        {
            var url = DataConstants.Endpoint + string.Format(DataConstants.AppointmentDaysURL, idOffice, topic, type, year, month);
            var response = await MakeHttpCall<BaseResponse<IEnumerable<AppointmentDayData>>, string>(url, HttpVerbMethod.Get, default(string), false, false, "application/json", false, false, "").ConfigureAwait(false);
            HandleError(response);
            return AppointmentMapper.MapAppointmentDays(response.content);
        }

        public async Task<IEnumerable<AppointmentHour>> GetAppointmentHours(string idOffice, string topic, string date)
        {
            var url = DataConstants.Endpoint + string.Format(DataConstants.AppointmentHoursURL, idOffice, topic, date);
            // The server returns a single AppointmentHourData object, not a list;
            // MapAppointmentHours turns it into the enumerable result.
            var response = await MakeHttpCall<BaseResponse<AppointmentHourData>, string>(url, HttpVerbMethod.Get, default(string), false, false, "application/json", false, false, "").ConfigureAwait(false);
            HandleError(response);
            return AppointmentMapper.MapAppointmentHours(response.content);
        }
        public async Task<RepositoryResponse<IEnumerable<AppointmentInfo>>> GetMyAppointments(string state, string date)
        {
            RepositoryResponse<IEnumerable<AppointmentInfo>> repoResponse = new RepositoryResponse<IEnumerable<AppointmentInfo>>();

            var url = DataConstants.Endpoint + DataConstants.AppointmentsListURL;
            // The state and date filters travel in the POST body, not in the URL.
            var request = new AppointmentListRequest { estat=state, date=date};

            var response = await MakeSessionHttpCall<BaseResponse<IEnumerable<AppointmentsData>>, AppointmentListRequest>(url, HttpVerbMethod.Post, request).ConfigureAwait(false);
            // Unlike the single-result methods, this keeps HandleError's return as Messages, so
            // the caller gets the mapped list and the messages together in one RepositoryResponse.
            repoResponse.Messages = HandleError(response);
            repoResponse.Response = AppointmentMapper.MapAppointments(response.content);
            return repoResponse;
        }

        public async Task<AppointmentDetail> GetAppointmentDetail(string appointmentId, string documentId)
        {
            // Fills the /secured detail template with the appointment id first and the document id
            // second.
            var url = DataConstants.Endpoint + string.Format(DataConstants.AppointmentGetDetailURL, appointmentId, documentId);
            var response = await MakeSessionHttpCall<AppointmentDetailResponse, string>(url, HttpVerbMethod.Get, default(string)).ConfigureAwait(false);
            HandleError(response);
            return AppointmentMapper.MapAppointmentDetail(response.content);
        }

        public async Task<AppointmentQR> GetAppointmentQR(string appointmentId)
        {
            var url = DataConstants.Endpoint + string.Format(DataConstants.AppointmentQRURL, appointmentId);
            var response = await MakeSessionHttpCall<AppointmentQRResponse, string>(url, HttpVerbMethod.Get, default(string)).ConfigureAwait(false);
            HandleError(response);
            return AppointmentMapper.MapAppointmentQR(response.content);
        }

        public async Task<string> CancelAppointment(AppointmentDetail appointment)
        {
            var url = DataConstants.Endpoint + string.Format(DataConstants.AppointmentCancelURL, appointment.AppointmentId);
            // Builds the cancel body from the whole AppointmentDetail, while only AppointmentId
            // goes into the URL.
            var request = AppointmentMapper.MapAppointmentCancelRequest(appointment);
            AppointmentCancelResponse response = await MakeHttpCall<AppointmentCancelResponse, AppointmentCancelRequest>(url, HttpVerbMethod.Put, request, false, false, "application/json", false, false, "").ConfigureAwait(false);
            HandleError(response);
            // Returns the content string as received, with no mapper step.
            return response.content;
        }

        public async Task<AppointmentCreated> MakeAppointment(AppointmentDraft appointmentDraft, string recaptchaToken)
        {
            // MakeAppointmentURL has no placeholders, so string.Format with no arguments returns
            // it unchanged.
            var url = DataConstants.Endpoint + string.Format(DataConstants.MakeAppointmentURL);
            var request = new AppointmentDataRequest(appointmentDraft);
            // The recaptcha token goes in the final string argument, where every other call here
            // passes an empty string.
            var response = await MakeHttpCall<BaseResponse<AppointmentCreatedResponse>, AppointmentDataRequest>(url, HttpVerbMethod.Post, request, false, false, "application/json", false, false, recaptchaToken).ConfigureAwait(false);
            HandleError(response);
            return AppointmentMapper.MapAppointmentCreated(response.content);
        }

        public async Task<AppointmentNotary> GetNotaryList(string provinceID, string municipalityID, DateTime date)
        {
            var url = DataConstants.Endpoint + string.Format(DataConstants.MakeAppointmentNotaryList);
            // Province, municipality and date travel in the POST body; this path has no
            // placeholders.
            var request = new AppointmentNotaryRequest(provinceID, municipalityID, date);
            var response = await MakeHttpCall<AppointmentNotaryResponse, AppointmentNotaryRequest>(url, HttpVerbMethod.Post, request, false, false, "application/json", false, false, "").ConfigureAwait(false);
            HandleError(response);
            return AppointmentMapper.MapAppointmentNotary(response.content);
        }

        public async Task<AppointmentDocument> GetAppointmentDocument(string appointmentId, string documentId, string nif)
        {
            var url = DataConstants.Endpoint + string.Format(DataConstants.AppointmentDocumentURL, appointmentId);
            // appointmentId appears twice: in the path, and in the body alongside documentId and
            // nif.
            var request = new AppointmentDocumentRequest(appointmentId, documentId, nif);
            var response = await MakeHttpCall<AppointmentDocumentResponse, AppointmentDocumentRequest>(url, HttpVerbMethod.Post, request, false, false, "application/json", false, false, "").ConfigureAwait(false);
            HandleError(response);
            return AppointmentMapper.MapAppointmentDocument(response.content);
        }
    }
}
