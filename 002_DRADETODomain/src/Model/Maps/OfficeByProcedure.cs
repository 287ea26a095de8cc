/*
 * Identifier and label of an office listed for a procedure.
 */
namespace DRADETO.Domain.Model.Maps
{
    public class OfficeByProcedure
    {
        public string Id {  get; set; }
        public string Label { get; set; }
    }
}
