/*
 * Wraps local SQLite storage with generic add, bulk add, update and delete. It also has typed
 * reads and writes for documents by nif, literals, local config and digital certificates, which
 * are looked up by serial number. Every member is synchronous, unlike the Task-returning
 * repositories.
 */
using DRADETO.Domain.Model;
using DRADETO.Domain.Model.Config;
using DRADETO.Domain.Model.Documents;
using DRADETO.Domain.Model.MyData;
using DRADETO.Domain.Model.DigitalCertificates;

namespace DRADETO.Domain.Repository
{
    public interface ISQLiteRepository
    {
        void AddItem<T>(T item);

        void AddAll<T>(IEnumerable<T> items);

        void UpdateItem<T>(T item);

        void DeleteItem<T>(T item);

        /// <summary>
        /// Takes no argument, so the type parameter alone selects what is cleared.
        /// </summary>
        void DeleteAll<T>();

        IEnumerable<Document> GetDocumentsByNif(string Nif);

        void AddOrUpdateLiterals(Literals data);

        Literals GetLiterals();

        void AddOrUpdateLocalConfig(LocalConfig config);

        LocalConfig GetLocalConfig();

        IEnumerable<CertInfo> GetDigitalCertificates();

        CertInfo GetDigitalCertificate(string SerialNumber);

        void AddDigitalCertificate(CertInfo certInfo);

        void DeleteDigitalCertificate(CertInfo certInfo);
    }
}
