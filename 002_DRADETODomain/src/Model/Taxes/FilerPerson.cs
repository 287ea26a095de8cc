/*
 * A filer's NIF and name, embedded in filing headers and details.
 */
namespace DRADETO.Domain.Model.Taxes
{
    public class FilerPerson
    {
        public string NIF { get; set; }
        public string Name { get; set; }
    }
}
