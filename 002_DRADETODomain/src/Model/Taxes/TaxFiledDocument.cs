/*
 * Describes one document attached to a filing, with its identifiers, type and dates, and formats
 * two of those dates as day/month/year text.
 */
namespace DRADETO.Domain.Model.Taxes
{
    public class TaxFiledDocument
    {
        //Date of creation of the document in the PAD_OC backend
        public DateTime GenerationDate { get; set; }
        public string DocumentName { get; set; }
        public string PadocManagerId { get; set; } //idPadoc

        public string PadocId { get; set; } //id interno de DRADETO

        public string DocumentTypeCode { get; set; } //Model, publicam, justifdemo, acuse, actaut, ...

        public string DocumentType { get; set; } //Model, publicam, justifdemo, acuse, actaut, ...



        public DateTime? CreationDate { get; set; }
        public DateTime UpdatedDate { get; set; }

        public string GetCreationDate()
        {
            // CreationDate is nullable, so a missing date yields "//" rather than failing.
            return $"{CreationDate?.Day}/{CreationDate?.Month}/{CreationDate?.Year}";
        }
        public string GetGenerationDate()
        {
            // GenerationDate cannot be null, and an unset value prints as "1/1/1".
            return GenerationDate.Day.ToString() + "/" + GenerationDate.Month.ToString() + "/" + GenerationDate.Year.ToString();
        }
    }
}
