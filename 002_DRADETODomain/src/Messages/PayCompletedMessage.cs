/*
 * Messenger message with no data beyond its sender; subscribers react to the type.
 */
using Messenger;

namespace DRADETO.Domain.Messages;

public class PayCompletedMessage : MessengerMessage
{
    public PayCompletedMessage(object sender) : base(sender)
    {
    }
}
