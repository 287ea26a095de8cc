/*
 * Local SQLite storage for documents, literals, local configuration and certificate info. The
 * constructor creates each of the four tables if missing on the inherited db connection. Writes go
 * through generic helpers that wrap each operation in a transaction. Literals and LocalConfig hold
 * at most one row, kept by deleting all rows before inserting.
 */
using DRADETO.Data.Repository.Base;
using DRADETO.Domain.Model;
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Model.Config;
using DRADETO.Domain.Model.DigitalCertificates;
using DRADETO.Domain.Model.Documents;
using DRADETO.Domain.Repository;
using System.Collections.Generic;
using SQLite;

namespace DRADETO.Data.Repository.SQLite
{
    public class SQLiteRepository : BaseSQLite, ISQLiteRepository
    {             
        public SQLiteRepository()
        {
            // sqlite-net creates the table only when it does not exist, so repeated construction
            // is harmless.
            db.CreateTable<Document>();
            db.CreateTable<Literals>();
            db.CreateTable<LocalConfig>();
            db.CreateTable<CertInfo>();            
        }

        public void AddItem<T>(T item)
        {
            // On any failure the insert is rolled back and the exception rethrown, leaving the
            // table unchanged.
            db.BeginTransaction();
            try
            {
                db.Insert(item);
                db.Commit();
            }
            catch
            {
                db.Rollback();
                throw;
            }
        }

        public void AddAll<T>(IEnumerable<T> items)
        {
            db.BeginTransaction();
            try
            {
                // Rollback covers the whole batch, so either every item is stored or none is.
                db.InsertAll(items);
                db.Commit();
            }
            catch
            {
                db.Rollback();
                throw;
            }
        }

        public void DeleteItem<T>(T item)
        {
            db.BeginTransaction();
            // Delete removes the row matching the item's primary key.
            db.Delete(item);
            db.Commit();
        }

        public void DeleteAll<T>()
        {
            db.BeginTransaction();
            db.DeleteAll<T>();
            db.Commit();
        }

        public void UpdateItem<T>(T item)
        {
            db.BeginTransaction();
            // InsertOrReplace inserts a new row or overwrites one with the same primary key.
            var n = db.InsertOrReplace(item);
            db.Commit();
        }


        #region Documents

        public IEnumerable<Document> GetDocumentsByNif(string Nif)
        {
            db.BeginTransaction();
            // The table name comes from the mapping, so the query follows any table name set on
            // Document. The Nif is bound as a parameter.
            TableMapping table = db.GetMapping(typeof(Document));
            var contents = db.Query<Document>($"select * from {table.TableName} where Nif = ?;", Nif);
            db.Commit();

            return contents;
        }

        public void AddDocument(Document document)
        {
            AddItem(document);
        }

        #endregion

        #region LocalConfig

        public void AddOrUpdateLocalConfig(LocalConfig config)
        {
            // The delete and the insert run in separate transactions; if the insert fails, the
            // table is left empty.
            DeleteAll<LocalConfig>();
            AddItem(config);
        }

        public LocalConfig GetLocalConfig()
        {
            db.BeginTransaction();
            TableMapping table = db.GetMapping(typeof(LocalConfig));
            var contents = db.Query<LocalConfig>($"select * from {table.TableName};");
            db.Commit();
            // Returns the first row, or null when the table is empty.
            return contents.Count > 0 ? contents[0] : null;
        }

        #endregion

        #region Literals

        public void AddOrUpdateLiterals(Literals data)
        {
            DeleteAll<Literals>();
            AddItem(data);
        }

        public Literals GetLiterals()
        {
            db.BeginTransaction();
            TableMapping table = db.GetMapping(typeof(Literals));
            var contents = db.Query<Literals>($"select * from {table.TableName};");
            db.Commit();
            return contents.Count > 0 ? contents[0] : null;
        }

        #endregion

        #region DigitalCertificates

        public IEnumerable<CertInfo> GetDigitalCertificates()
        {
            db.BeginTransaction();
            TableMapping table = db.GetMapping(typeof(CertInfo));
            var contents = db.Query<CertInfo>($"select * from {table.TableName};");
            db.Commit();
            // Returns null rather than an empty sequence when no certificates are stored.
            return contents.Count > 0 ? contents : null;
        }

        public CertInfo GetDigitalCertificate(string SerialNumber)
        {
            // Looks up by primary key and yields null when no row matches.
            var certInfo = db.Find<CertInfo>(SerialNumber);            
            return certInfo;
        }

        public void AddDigitalCertificate (CertInfo certInfo)
        {
            AddItem(certInfo);
        }

        public void DeleteDigitalCertificate(CertInfo certInfo)
        {
            DeleteItem(certInfo);
        }
        #endregion
    }
}
