/*
 * Converts debt data objects into domain debt objects. MapDebtsResults wraps one result set with
 * its total and size, and sends the results list through MapListDebtInfo, which projects each item
 * through MapDebt. Debt documents follow the same list-then-item pattern through
 * MapListDebtDocument and MapDebtDocument. The methods are static and share no state.
 */
namespace DRADETO.Data.Model.Mapper
{
    using System.Collections.Generic;
    using System.Linq;
    using DRADETO.Data.Model.Debts;
    using DRADETO.Domain.Model.Debts;

    /// <summary>
    /// Debts mapper.
    /// </summary>
    public class DebtsMapper
    {
        /// <summary>
        /// Map debts result.
        /// </summary>
        /// <param name="response">Debts response.</param>
        /// <returns>Debts results.</returns>
        public static DebtsResults MapDebtsResults(DebtsResponse response)
        {
            // response must be non-null. A null results list leaves Results null rather than
            // empty, because MapListDebtInfo passes null through.
            return new DebtsResults
            {
                Results = MapListDebtInfo(response.results),
                Total = response.total,
                Size = response.size
            };
        }


        /// <summary>
        /// Map list debt info.
        /// </summary>
        /// <param name="data">Data list.</param>
        /// <returns>Debt Info.</returns>
        public static IEnumerable<DebtInfo> MapListDebtInfo(IEnumerable<DebtsData> data)
        {
            // A null input returns null, not an empty sequence. Select is deferred, so MapDebt
            // runs only when the result is enumerated, and each enumeration builds new DebtInfo
            // objects.
            return data?.Select(a => MapDebt(a));
        }

        /// <summary>
        /// Map debt info.
        /// </summary>
        /// <param name="data">Data.</param>
        /// <returns>Debt Info.</returns>
        public static DebtInfo MapDebt(DebtsData data)
        {
            // Fields are copied one to one. The dynamic cast gives both branches of the
            // conditional a common type, so AdditionalData holds either the dadesAdicionals value
            // or, when that is null, an empty string.
            return new DebtInfo
            {
                CodDeute = data.codDeute,
                ConcepteTributari = data.concepteTributari,
                EsDeuteDRADETO = data.esDeuteDRADETO,
                DataVencimentValo = data.dataVencimentValo,
                DataMeritacio = data.dataMeritacio,
                IdLiex = data.idLiex,
                IdObtr = data.idObtr,
                ImportCostes = data.importCostes,
                ImportIngressat = data.importIngressat,
                ImportInteressos = data.importInteressos,
                ImportPendent = data.importPendent,
                ImportPrincipal = data.importPrincipal,
                ImportRecarrec = data.importRecarrec,
                NumeroExpeDeute = data.numeroExpeDeute,
                OrganEmissor = data.organEmissor,
                ReferenciaOOEE = data.referenciaOOEE,
                EnFaseEmbargament = data.enFaseEmbargament,
                TeFraccionament = data.teFraccionament,
                TeTrava = data.teTrava,
                EstatDeute = data.estatDeute,
                IdInternJustificant = data.idInternJustificant,
                AdditionalData = (data.dadesAdicionals != null) ? (dynamic)data.dadesAdicionals : string.Empty,
            };
        }

        /// <summary>
        /// Map list debt document.
        /// </summary>
        /// <param name="data">Data debt document list.</param>
        /// <returns>DebtDocument.</returns>
        public static IEnumerable<DebtDocument> MapListDebtDocument(IEnumerable<DebtDocumentData> data)
        {
            // Same contract as MapListDebtInfo: null in gives null out, and items are mapped
            // lazily on enumeration.
            return data?.Select(a => MapDebtDocument(a));
        }

        /// <summary>
        /// Map debt document.
        /// </summary>
        /// <param name="data">Data debt document.</param>
        /// <returns>DebtDocument.</returns>
        public static DebtDocument MapDebtDocument(DebtDocumentData data)
        {
            // data must be non-null; the four fields are copied unchanged.
            return new DebtDocument
            {
                Base64 = data.base64,
                CodTipi = data.codTipi,
                Csv = data.csv,
                IdPadoct = data.idPadoct
            };
        }
    }
}
