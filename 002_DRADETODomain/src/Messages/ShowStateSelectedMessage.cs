/*
 * Messenger message carrying a MainState in StateSelected, which is set after construction rather
 * than by the constructor.
 */
using DRADETO.Domain.Model.Main;
using Messenger;

namespace DRADETO.Domain.Messages
{
    public class ShowStateSelectedMessage : MessengerMessage
    {
        public MainState StateSelected { get; set; }
        public ShowStateSelectedMessage(object sender) : base(sender)
        {

        }
    }
}
