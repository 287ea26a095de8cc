/*
 * Type string with an Activated flag.
 */
namespace DRADETO.Domain.Model.ContactData;

public class ContactDataCheckNotications
{
	public string Type { get; set; }
	public bool Activated { get; set; }
}
