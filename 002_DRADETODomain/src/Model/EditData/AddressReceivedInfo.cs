/*
 * Wraps one AddressReceived in a Content property.
 */
namespace DRADETO.Domain.Model.EditData;

public class AddressReceivedInfo
{
	public AddressReceived Content { get; set; }
}
