/*
 * Collects the fields of a debt search and tells whether enough of them are filled for the chosen
 * search mode.
 */
using DRADETO.Domain.Model.Payments;
using DRADETO.Domain.Utils;

namespace DRADETO.Domain.Model.Payments
{
    public class SearchDebtInfo
    {
        public string Reference { get; set; }
        public string Identification { get; set; }
        public double ReferenceAmount { get; set; }
        public string ReceiptNumber { get; set; }
        public string NIF { get; set; }
        public double ReceiptAmount { get; set; }
        public SearchBy searchBy { get; set; }

        /// <summary>
        /// REFERENCE needs Reference, Identification and a positive ReferenceAmount. RECEIPT needs
        /// ReceiptNumber, NIF and a positive ReceiptAmount. Any other mode is never complete.
        /// Fields of the other mode are ignored, so RECEIPT with number and NIF set but
        /// ReceiptAmount 0 gives false.
        /// </summary>
        public bool IsComplete { 
            get
            {
                var complete = false;
                switch (searchBy)
                {
                    case SearchBy.REFERENCE:
                        complete = !string.IsNullOrEmpty(Reference) && !string.IsNullOrEmpty(Identification) && ReferenceAmount > 0;
                        break;
                    case SearchBy.RECEIPT:
                        complete = !string.IsNullOrEmpty(ReceiptNumber) && !string.IsNullOrEmpty(NIF) && ReceiptAmount > 0;
                        break;
                    default:
                        break;
                }
                return complete;
            }
        }
    }
}
