/*
 * Messenger message with no payload beyond its sender; its type is the signal.
 */
using Messenger;

namespace DRADETO.Domain.Messages;

public class Api401Message : MessengerMessage
{
    public Api401Message(object sender) : base(sender)
    {
    }
}
