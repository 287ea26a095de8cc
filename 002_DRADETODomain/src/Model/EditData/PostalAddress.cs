/*
 * Postal address with names paired with their Homoge codes for province, municipality, street type
 * and numbering type, plus street, number, postcode, complement and locality.
 */
namespace DRADETO.Domain.Model.EditData;

public class PostalAddress
{
	public string CodProvinciaHomoge { get; set; }
	public string Provincia { get; set; }
	public string CodMunicipiHomoge { get; set; }
	public string Municipi { get; set; }
	public string CodTviaHomoge { get; set; }
	public string Tvia { get; set; }
	public string Via { get; set; }
	public string Tnum { get; set; }
	public string CodTnumHomoge { get; set; }
	public string Cp { get; set; }
	public string Num { get; set; }
	public string Compl { get; set; }
	public string Localitatmunicipi { get; set; }
}
