/*
 * Messenger message with no payload; only its type and sender matter.
 */
using Messenger;

namespace DRADETO.Domain.Messages;

public class DialogCloseMessage : MessengerMessage
{
    public DialogCloseMessage(object sender) : base(sender)
    {
    }
}
