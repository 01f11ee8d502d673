using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using ScimitarInterfaces;

namespace ScimitarServer
{
    /// <summary>
    /// The relay between the plug-in and ScimitarCAD: what one client sends reaches every
    /// subscribed session.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerSession, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class ScimitarService : IScimitarService
    {
        /// <summary>
        /// The callback channel of each subscribed session, by session id.
        /// </summary>
        static readonly Dictionary<string, IScimitarCallback> subscribers = new Dictionary<string, IScimitarCallback>();

        public bool Subscribe()
        {
            lock (subscribers)
            {
                string session = OperationContext.Current.SessionId;
                if (subscribers.ContainsKey(session))
                    return false;
                subscribers[session] = OperationContext.Current.GetCallbackChannel<IScimitarCallback>();
                return true;
            }
        }

        public bool Unsubscribe()
        {
            lock (subscribers)
                return subscribers.Remove(OperationContext.Current.SessionId);
        }

        /// <summary>
        /// A subscriber whose channel fails the call, faulted, closed or gone, is dropped.
        /// </summary>
        public void SendMessage(string user, ScimitarCadData msg)
        {
            KeyValuePair<string, IScimitarCallback>[] targets;
            lock (subscribers)
                targets = subscribers.ToArray();
            foreach (var target in targets)
            {
                try
                {
                    target.Value.OnNewMessage(user, msg);
                }
                catch (System.Exception)
                {
                    lock (subscribers)
                        subscribers.Remove(target.Key);
                }
            }
        }
    }
}
