/*
 * Metadata of one filed document, its creator's NIF and an Error flag, plus the file content as a
 * Base64File string.
 */
namespace DRADETO.Domain.Model.Taxes
{
    public class TaxFiledDetailDocument
    {
        public string IdPadoct { get; set; }
        public string Format { get; set; } // filename extension 
        public string FormatName { get; set; } // body --> pdf, doc, etc
        public string Name { get; set; } // Normal body --> model200.pdf, Complementaria body --> model200_rect.pdf --> model200 + _rect if exists
        public DateTime CreatedOn { get; set; } // Full body --> 2023-07-13T15:52:07.2414223
        public string CreatorNIF { get; set; }

        /// <summary>
        /// Set independently of the other fields; nothing in this class derives it.
        /// </summary>
        public bool Error { get; set; }

        public string Base64File { get; set; }

    }
}
