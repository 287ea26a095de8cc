/*
 * Holds one filed-tax document's metadata and base64File text as settable properties. createdOn is
 * a non-nullable DateTime, so an unset value is DateTime.MinValue.
 */
using System;

namespace DRADETO.Data.Model.Taxes
{
    public class TaxFiledDetailDocumentResponse
    {
        public string idPadoct { get; set; }
        public string format { get; set; }
        public string nomFormat { get; set; }
        public string nom { get; set; }
        public DateTime createdOn { get; set; }
        public string creatorNif { get; set; }
        public bool error { get; set; }
        public string base64File { get; set; }   
    }
}
