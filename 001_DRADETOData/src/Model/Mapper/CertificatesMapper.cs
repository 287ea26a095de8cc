/*
 * Converts certificate data objects into domain objects. The two list mappers return null for a
 * null input and otherwise run their single-item mapper through a lazy Select, so items are mapped
 * only when the result is enumerated. The single-item mappers copy fields unchanged and assume a
 * non-null argument.
 */
using DRADETO.Data.Model.Certificates;
using DRADETO.Domain.Model.Certificates;
using System.Collections.Generic;
using System.Linq;

namespace DRADETO.Data.Model.Mapper
{
    public class CertificatesMapper
    {
        /// <summary>
        /// Maps a CertificateTypeData list into a CertificateType enumerable
        /// </summary>
        public static IEnumerable<CertificateType> MapCertificateTypes(IEnumerable<CertificateTypeData> data)
        {
            // Null in gives null out, not an empty sequence, so callers must check before
            // enumerating.
            if (data is null)
                return null;
            return data.Select(a => MapCertificateType(a));
        }
        /// <summary>
        /// Maps a CertificateTypeData into a CertificateType
        /// </summary>
        public static CertificateType MapCertificateType(CertificateTypeData data)
        {
            // A null data throws NullReferenceException when id is read.
            return new CertificateType
            {
                Id = data.id,
                Label = data.label
            };
        }

        /// <summary>
        /// Maps a CertificateLanguageData into a CertificateLanguage Enumerable
        /// </summary>
        public static IEnumerable<CertificateLanguage> MapCertificateLanguages(IEnumerable<CertificateLanguageData> data)
        {
            if (data is null)
                return null;
            return data.Select(a => MapCertificateLanguage(a));
        }

        /// <summary>
        /// Maps a CertificateLanguageData into a CertificateLanguage
        /// </summary>
        public static CertificateLanguage MapCertificateLanguage(CertificateLanguageData data)
        {
            return new CertificateLanguage
            {
                Id = data.id,
                Label = data.label
            };
        }

        /// <summary>
        /// Maps a CertificateDetailData into a CertificateDetail
        /// </summary>
        public static DRADETO.Domain.Model.Certificates.CertificateDetail MapCertificateDetail(CertificateDetail.CertificateDetailData data)
        {
            // The domain type is written with its full namespace to keep it apart from the
            // CertificateDetail name used in the parameter type; all six fields are copied
            // unchanged.
            return new DRADETO.Domain.Model.Certificates.CertificateDetail
            {
                DataCaducitat = data.dataCaducitat,
                Csv = data.csv,
                Document = data.document,
                FormatDocument = data.formatDocument,
                ImportTotal = data.importTotal,
                Resposta = data.resposta                
            };
        }

    }
}
