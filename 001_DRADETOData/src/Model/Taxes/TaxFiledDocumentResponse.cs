/*
 * Describes one document related to a filed tax. Only dataAlta is nullable, while dataGeneracio
 * and dataModificacio are DateTime.MinValue when unset.
 */
using System;

namespace DRADETO.Data.Model.Taxes
{
    public class TaxFiledDocumentResponse
    {
        public DateTime dataGeneracio { get; set; }
        public string nomDocument { get; set; }
        public string idGestorPadoc { get; set; }
        public string idPadoc { get; set; }
        public string codTipusDocument { get; set; }
        public string tipusDocument { get; set; }
        public DateTime? dataAlta { get; set; }
        public DateTime dataModificacio { get; set; }
    }
}
