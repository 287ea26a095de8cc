/*
 * Holds a payment's state: estat, receipt fields and a collection of PaymentStateErrorData
 * entries, each describing one error.
 */
using System.Collections;
using System.Collections.Generic;

namespace DRADETO.Data.Model.Payments
{
    public class PaymentStateData
    {
        public string estat { get; set; }
        public IEnumerable<PaymentStateErrorData> errors { get; set; }

        public string idJustificant { get; set; }

        public string csv { get; set; }
        public string numjustificant { get; set; }
        /// <summary>
        /// Kept as text, unlike the double amounts in the payment requests, so it is not parsed
        /// here.
        /// </summary>
        public string importe { get; set; }
        public string concepte { get; set; }
        public string subjectePassiu { get; set; }               
    }

    /// <summary>
    /// Every field, including date, is a plain string.
    /// </summary>
    public class PaymentStateErrorData
    {
        public string date { get; set; }
        public string code { get; set; }
        public string description { get; set; }
        public string technicalCode { get; set; }
        public string technicalDescription { get; set; }
        public string trackingId { get; set; }
        public string stackTrace { get; set; }
    }
}
