/*
 * Messenger message with no payload; its type alone distinguishes it.
 */
using Messenger;

namespace DRADETO.Domain.Messages;

public class PayedWithErrorMessage : MessengerMessage
{
    public PayedWithErrorMessage(object sender) : base(sender)
    {
    }
}
