/*
 * The constructor stores the given list through AsEnumerable, which returns the same list
 * instance, so later changes to that list still show.
 */
namespace DRADETO.Data.Model.Certificates;

public class DocumentEmailRequest
{
    public string email { get; set; }
    public IEnumerable<string> listDocumentsCsv { get; set; }

    public DocumentEmailRequest(string emailAddress, List<string> listDocuments)
    {
        this.email = emailAddress;
        this.listDocumentsCsv = listDocuments.AsEnumerable();
    }
}
