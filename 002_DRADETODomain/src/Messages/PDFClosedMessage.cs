/*
 * Messenger message carrying nothing but the sender that raised it.
 */
using DRADETO.Domain.Model.Main;
using Messenger;

namespace DRADETO.Domain.Messages;

public class PDFClosedMessage : MessengerMessage
{
    public PDFClosedMessage(object sender) : base(sender)
    {
    }
}
