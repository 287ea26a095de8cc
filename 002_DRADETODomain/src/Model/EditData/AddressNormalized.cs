/*
 * Extends AddressReceived with a Letter and a NotificationAddressId. It is built either from an
 * Address plus a country code, or from an AddressReceived whose floor, stair, door and letter are
 * then taken from an Address.
 */
namespace DRADETO.Domain.Model.EditData;

public class AddressNormalized : AddressReceived
{
    public string Letter {get; set; }
    public string NotificationAddressId { get; set; }
    public AddressNormalized(Address address, string countryCode,string notificationAddressId):base(address)
    {
        Letter = address.Letter;
        // Replaces the empty CodPaisHomoge that the base Address constructor sets.
        CodPaisHomoge = countryCode;
        NotificationAddressId = notificationAddressId;
    }
    
    public AddressNormalized(AddressReceived addressReceived, Address address, string notificationAddressId): base(addressReceived)
    {
        // Runs after the base copy, so the received Pis, Escala and Porta are replaced by the
        // Address values.
        AddInfoAddedManuallyByUser(address);
        NotificationAddressId = notificationAddressId;
    }

    private void AddInfoAddedManuallyByUser(Address address)
    {
        Letter = address.Letter;
        Pis = address.Floor;
        Escala = address.Stair;
        Porta = address.Door;
    }
}
