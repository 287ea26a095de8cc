/*
 * Messenger message that carries a Language in NewLanguage alongside its sender.
 */
using DRADETO.Domain.Localization;
using Messenger;

namespace DRADETO.Domain.Messages;

public class ChangeLanguageMessage : MessengerMessage
{
    public Language NewLanguage { get; set; }

    public ChangeLanguageMessage(object sender) : base(sender)
    {
    }
}
