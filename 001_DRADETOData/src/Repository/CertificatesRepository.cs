/*
 * Reads certificate types, languages and detail, and asks the server to email documents. Every
 * call goes through MakeSessionHttpCall to a URL built from Endpoint plus a DataConstants
 * template. The two lookups put the language in the query string, while detail and email send a
 * POST body. CertificatesMapper shapes the results, except for the email call. That call returns
 * the server's boolean together with HandleError's messages in a RepositoryResponse.
 */
using DRADETO.Data.Model;
using DRADETO.Data.Model.CertificateDetail;
using DRADETO.Data.Model.Certificates;
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Model.Certificates;
using DRADETO.Domain.Repository;
using DRADETO.Data.Model.Mapper;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DRADETO.Data.Repository
{
    public class CertificatesRepository : Base.ApiBaseService, ICertificatesRepository
    {

        public async Task<IEnumerable<CertificateType>> GetCertificicateTypes(string lang)
        {
            // lang is inserted unescaped as the language query value; for example, "ca" gives
            // "/dades-referencia/tipus-certificat?language=ca".
            var url = DataConstants.Endpoint + string.Format(DataConstants.CertificateTypesURL, lang);
            var response = await MakeSessionHttpCall<BaseResponse<IEnumerable<CertificateTypeData>>, string>(url, HttpVerbMethod.Get, default(string)).ConfigureAwait(false);
            HandleError(response);
            return CertificatesMapper.MapCertificateTypes(response.content);
        }

        public async Task<IEnumerable<CertificateLanguage>> GetCertificicateLanguages(string lang)
        {
            var url = DataConstants.Endpoint + string.Format(DataConstants.CertificateLanguagesURL, lang);
            var response = await MakeSessionHttpCall<BaseResponse<IEnumerable<CertificateLanguageData>>, string>(url, HttpVerbMethod.Get, default(string)).ConfigureAwait(false);
            HandleError(response);
            return CertificatesMapper.MapCertificateLanguages(response.content);
        }

        public async Task<CertificateDetail> GetCertificateDetail(string certificateType, string lang)
        {
            var url = DataConstants.Endpoint + DataConstants.CertificateDetailURL;
            // The certificate type and language travel in the POST body, not the URL.
            var request = new CertificateDetailRequest(certificateType, lang);
            var response = await MakeSessionHttpCall<BaseResponse<CertificateDetailData>, CertificateDetailRequest>(url, HttpVerbMethod.Post, request).ConfigureAwait(false);
            HandleError(response);
            return CertificatesMapper.MapCertificateDetail(response.content);
        }

        public async Task<RepositoryResponse<bool>> SendEmailDocuments(string email, List<string> listCsv)
        {
            RepositoryResponse<bool> repoResponse = new RepositoryResponse<bool>();

            var url = DataConstants.Endpoint + DataConstants.SendDocumentsEmailURL;

            // The address and every listCsv entry go in one request, so a single call covers all
            // the listed documents.
            var request = new DocumentEmailRequest(email, listCsv);

            var response = await MakeSessionHttpCall<BaseResponse<bool>, DocumentEmailRequest>(url, HttpVerbMethod.Post, request).ConfigureAwait(false);
            // HandleError's return becomes Messages, and Response holds the server's boolean
            // content as given.
            repoResponse.Messages = HandleError(response);
            repoResponse.Response = response.content;
            return repoResponse;

        }

    }
}
