/*
 * A small publish/subscribe hub. A subscriber registers a delivery action for a message type and
 * gets back a token. Publish hands a message to every subscription whose type the message is an
 * instance of, so subscribers to a base type also get derived messages. One lock guards the
 * subscription list, and Publish copies the matching tokens out before delivering. A handler can
 * therefore subscribe or unsubscribe during delivery without changing the loop. The weak variant
 * reaches the handler's target only through a WeakReference.
 */
namespace Messenger
{
    public enum MessengerReference
    {
        WeakReference
    }

    public abstract class MessengerMessage
    {
        protected MessengerMessage(object sender)
        {
            Sender = sender;
        }

        public object Sender { get; }
    }

    public sealed class MessengerSubscriptionToken
    {
        internal MessengerSubscriptionToken(Type messageType, Action<MessengerMessage> deliver)
        {
            MessageType = messageType;
            Deliver = deliver;
        }

        internal Type MessageType { get; }

        internal Action<MessengerMessage> Deliver { get; }
    }

    public interface IMessenger
    {
        MessengerSubscriptionToken Subscribe<TMessage>(Action<TMessage> deliveryAction) where TMessage : MessengerMessage;

        MessengerSubscriptionToken Subscribe<TMessage>(Action<TMessage> deliveryAction, MessengerReference reference) where TMessage : MessengerMessage;

        void Unsubscribe<TMessage>(MessengerSubscriptionToken token) where TMessage : MessengerMessage;

        void Publish<TMessage>(TMessage message) where TMessage : MessengerMessage;
    }

    /// <summary>Delivers each published message to every subscriber of its type.</summary>
    public class MessengerHub : IMessenger
    {
        private readonly List<MessengerSubscriptionToken> subscriptions = new List<MessengerSubscriptionToken>();

        public MessengerSubscriptionToken Subscribe<TMessage>(Action<TMessage> deliveryAction) where TMessage : MessengerMessage
        {
            // The typed action is wrapped in a cast so that tokens of every message type fit in
            // one list. The cast holds because Publish delivers only messages that are instances
            // of MessageType.
            var token = new MessengerSubscriptionToken(typeof(TMessage), message => deliveryAction((TMessage)message));
            lock (subscriptions)
                subscriptions.Add(token);
            return token;
        }

        /// <summary>Holds the subscriber weakly: once it is collected, its messages are no longer delivered.</summary>
        public MessengerSubscriptionToken Subscribe<TMessage>(Action<TMessage> deliveryAction, MessengerReference reference) where TMessage : MessengerMessage
        {
            // A static handler has no target to hold weakly, so it gets an ordinary strong
            // subscription; reference is not otherwise read.
            if (deliveryAction.Target == null)
                return Subscribe(deliveryAction);
            var target = new WeakReference(deliveryAction.Target);
            var method = deliveryAction.Method;
            var token = new MessengerSubscriptionToken(typeof(TMessage), message =>
            {
                // Target is read into a local once, which keeps the object alive for the call.
                // After the object is collected, the token stays in the list but delivers nothing
                // until it is unsubscribed.
                var alive = target.Target;
                if (alive != null)
                    method.Invoke(alive, new object[] { message });
            });
            lock (subscriptions)
                subscriptions.Add(token);
            return token;
        }

        public void Unsubscribe<TMessage>(MessengerSubscriptionToken token) where TMessage : MessengerMessage
        {
            // Removes by token identity; an unknown token, or one removed twice, changes nothing.
            lock (subscriptions)
                subscriptions.Remove(token);
        }

        public void Publish<TMessage>(TMessage message) where TMessage : MessengerMessage
        {
            MessengerSubscriptionToken[] receivers;
            lock (subscriptions)
                receivers = subscriptions.Where(s => s.MessageType.IsInstanceOfType(message)).ToArray();
            foreach (var receiver in receivers)
                receiver.Deliver(message);
        }
    }
}
