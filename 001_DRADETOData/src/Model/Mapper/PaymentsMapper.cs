/*
 * Converts payment data objects into domain payment types. Most methods copy fields one to one.
 * Two of them translate codes: MapPaymentMethods turns single-letter codes into PaymentMethods
 * values, and MapPaymentStates turns state names into PaymentStates values, falling back to
 * PAGAMENT_CORRECTE. MapPaymentStateInfo combines the pieces by deriving the state enum from estat
 * and mapping its error list through MapPaymentStateErrorList. List mappers written with ?. return
 * null for null input and map lazily.
 */
namespace DRADETO.Data.Model.Mapper
{
    using DRADETO.Data.Model.Payments;
    using DRADETO.Domain.Model.Payments;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Payments mapper.
    /// </summary>
    public class PaymentsMapper
    {
        /// <summary>
        /// Map payment letter.
        /// </summary>
        /// <param name="data">Payment letter data.</param>
        /// <returns>PaymentLetter..</returns>
        public static PaymentLetter MapPaymentLetter(PaymentLetterResponse data)
        {
            return new PaymentLetter
            {
                Referencia = data.referencia,
                ConcepteTributari = data.concepteTributari,
                ImportCobrament = data.importCobrament,
            };
        }


        /// <summary>
        /// Map procedure info.
        /// </summary>
        /// <param name="data">Procedure data.</param>
        /// <returns>ProcedureInfo.</returns>
        public static ProcedureInfo MapProcedureInfo(ProcedureData data)
        {
            return new ProcedureInfo
            {
                IdBBDD = data.idBBDD,
                IdPagament = data.idPagament,
                RefPago = data.refPago,
                IdCartaPagament = data.idCartaPagament
            };
        }

        /// <summary>
        /// Map payment methods.
        /// </summary>
        /// <param name="data">Data.</param>
        /// <returns>List PaymentMethods.</returns>
        public static IEnumerable<PaymentMethods> MapPaymentMethods(IEnumerable<string> data)
        {
            // The list is filled eagerly, so the caller gets a concrete list whose order follows
            // the input.
            List<PaymentMethods> paymentMethods = new ();

            // data must be non-null. Duplicates are kept, so ["C","C"] yields two CARD entries.
            foreach (var item in data)
            {
                // Matching is exact and case-sensitive. Items such as "c", "X" or null match no
                // case and are skipped silently, so ["C","X","B"] yields [CARD, BIZUM].
                switch (item)
                {
                    case "C":
                        paymentMethods.Add(PaymentMethods.CARD);
                        break;
                    case "T":
                        paymentMethods.Add(PaymentMethods.ACCOUNT);
                        break;
                    case "B":
                        paymentMethods.Add(PaymentMethods.BIZUM);
                        break;
                }
            }

            // Empty input, or input with only unknown codes, returns an empty list rather than
            // null.
            return paymentMethods;
        }

        /// <summary>
        /// Map holder info list.
        /// </summary>
        /// <param name="dataList">Data list.</param>
        /// <returns>List HolderInfo.</returns>
        public static IEnumerable<HolderInfo> MapHolderInfoList(IEnumerable<HolderData> dataList)
        {
            // A null list returns null. Each HolderData is mapped only when the result is
            // enumerated.
            return dataList?.Select(a => MapHolderInfo(a));
        }

        /// <summary>
        /// Map Holder info.
        /// </summary>
        /// <param name="data">Data.</param>
        /// <returns>HolderInfo.</returns>
        public static HolderInfo MapHolderInfo(HolderData data)
        {
            return new HolderInfo
            {
                Id = data.id,
                Label = data.label,
            };
        }

        /// <summary>
        /// Map payment state error list.
        /// </summary>
        /// <param name="dataList">Data list.</param>
        /// <returns>List PaymentStateError.</returns>
        public static IEnumerable<PaymentStateError> MapPaymentStateErrorList(IEnumerable<PaymentStateErrorData> dataList)
        {
            // A null list returns null, so Errors in MapPaymentStateInfo stays null when the
            // response has no errors array.
            return dataList?.Select(a => MapPaymentStateError(a));
        }

        /// <summary>
        /// Map payment state error.
        /// </summary>
        /// <param name="data">Data.</param>
        /// <returns>PaymentStateError.</returns>
        public static PaymentStateError MapPaymentStateError(PaymentStateErrorData data)
        {
            return new PaymentStateError
            {
                TrackingId = data.trackingId,
                StackTrace = data.stackTrace,
                Code = data.code,
                Date = data.date,
                Description = data.description,
                TechnicalCode = data.technicalCode,
                TechnicalDescription = data.technicalDescription,
            };
        }

        /// <summary>
        /// Map payment state info.
        /// </summary>
        /// <param name="data">Data.</param>
        /// <returns>PaymentStateInfo.</returns>
        public static PaymentStateInfo MapPaymentStateInfo(PaymentStateData data)
        {
            // PaymentSate is derived from estat while Estat keeps the raw string. An unrecognised
            // state therefore reads as PAGAMENT_CORRECTE in the enum but stays visible in its
            // original form.
            return new PaymentStateInfo
            {
                PaymentSate = MapPaymentStates(data.estat),
                Estat = data.estat,
                IdJustificant = data.idJustificant,
                CSV = data.csv,
                Concepte = data.concepte,
                Importe = data.importe,
                Numjustificant = data.numjustificant,
                SubjectePassiu = data.subjectePassiu,
                Errors = MapPaymentStateErrorList(data.errors)
            };
        }

        /// <summary>
        /// Maps payment states list.
        /// </summary>
        /// <param name="dataList">Data list.</param>
        /// <returns>Payment states list.</returns>
        public static IEnumerable<PaymentStates> MapPaymentStatesList(IEnumerable<string> dataList)
        {
            // A null list returns null. Each string goes through MapPaymentStates, so unknown
            // values become PAGAMENT_CORRECTE.
            return dataList?.Select(a => MapPaymentStates(a));
        }

        /// <summary>
        /// Map payment states.
        /// </summary>
        /// <param name="data">Data.</param>
        /// <returns>Payment states enum.</returns>
        public static PaymentStates MapPaymentStates(string data)
        {
            // The string switch is an exact, case-sensitive comparison, and a null data matches no
            // case.
            switch (data)
            {
                case "PAGAMENT_ERROR":
                    return PaymentStates.PAGAMENT_ERROR;
                case "PAGAMENT_CANCELLAT":
                    return PaymentStates.PAGAMENT_CANCELLAT;
                case "TRAMITANT":
                    return PaymentStates.TRAMITANT;
                case "TRAMITAT":
                    return PaymentStates.TRAMITAT;
                case "TRAMITACIO_ERROR":
                    return PaymentStates.TRAMITACIO_ERROR;
                case "PENDENT_PAGAR":
                    return PaymentStates.PENDENT_PAGAR;
                case "ESPERANT_DECISIO_ENTITAT":
                    return PaymentStates.ESPERANT_DECISIO_ENTITAT;
                // Any value not listed above lands here and reads as a correct payment, including
                // null, empty, lowercase "tramitat" and "PAGAMENT_CORRECTE" itself.
                default:
                    return PaymentStates.PAGAMENT_CORRECTE;
            }
        }
    }
}
