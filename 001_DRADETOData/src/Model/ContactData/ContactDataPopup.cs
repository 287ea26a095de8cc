/*
 * Popup data: the tepopup and esRecordatori flags plus lists of emails and mobils, carried as
 * BaseResponse content.
 */
namespace DRADETO.Data.Model.ContactData;

public class ContactDataPopupData
{
    public bool tepopup { get; set; }
    public IEnumerable<string> emails { get; set; }
    public IEnumerable<string> mobils { get; set; }
    public bool esRecordatori { get; set; }
}

public class ContactDataPopupResponse : BaseResponse
{
    public ContactDataPopupData content { get; set; }
}
