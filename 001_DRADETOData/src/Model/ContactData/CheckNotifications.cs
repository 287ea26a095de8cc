/*
 * Notification check result: tipo and a notificacioElectronica flag, carried as BaseResponse
 * content.
 */
namespace DRADETO.Data.Model.ContactData;

public class ContactDataCheckNotificationsData
{
    public string tipo { get; set; }
    public bool notificacioElectronica { get; set; }
}

public class ContactDataCheckNotificationsResponse: BaseResponse
{
    public ContactDataCheckNotificationsData content { get; set; }
}
