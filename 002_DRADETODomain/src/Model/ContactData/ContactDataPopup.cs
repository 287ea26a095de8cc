/*
 * Whether to show a popup, the email and phone lists to show in it, and a reminder flag.
 */
namespace DRADETO.Domain.Model.ContactData;

public class ContactDataPopup
{
    public bool ShowPopup { get; set; }
    public IEnumerable<string> Emails { get; set; }
    public IEnumerable<string> Phones { get; set; }
    public bool IsReminder { get; set; }
}
