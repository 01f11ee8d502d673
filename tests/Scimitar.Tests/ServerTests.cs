/*
 * Opens the service host from Program.CreateHost and connects clients through WCF duplex channels
 * built from ScimitarAddress's binding and address. Each client passes a Subscriber whose
 * OnNewMessage records the sending user's name. The tests check that Subscribe and Unsubscribe
 * succeed only once per session, and that SendMessage reaches every subscribed client but not one
 * whose channel was aborted. Clients are aborted rather than closed.
 */
using System.Collections.Concurrent;
using System.ServiceModel;
using ScimitarInterfaces;
using ScimitarServer;
using Xunit;

public class ServerTests
{
    class Subscriber : IScimitarCallback
    {
        /// <summary>
        /// Callbacks arrive on another thread, so the test waits on this collection with a timeout
        /// instead of reading a list.
        /// </summary>
        public readonly BlockingCollection<string> users = new BlockingCollection<string>();
        public void OnNewMessage(string user, ScimitarCadData msg) { users.Add(user); }
    }

    static IScimitarService Connect(Subscriber subscriber)
    {
        return new DuplexChannelFactory<IScimitarService>(new InstanceContext(subscriber), ScimitarAddress.CreateBinding(), ScimitarAddress.Address).CreateChannel();
    }

    // Mono's duplex session channel hangs in Close, so clients are torn down.
    static void Abort(IScimitarService client)
    {
        ((IClientChannel)client).Abort();
    }

    [Fact]
    public void ASessionSubscribesAndUnsubscribesOnce()
    {
        using (ServiceHost host = Program.CreateHost())
        {
            host.Open();
            IScimitarService client = Connect(new Subscriber());
            Assert.True(client.Subscribe());
            // The same session subscribing again gets false, and so does a second Unsubscribe.
            Assert.False(client.Subscribe());
            Assert.True(client.Unsubscribe());
            Assert.False(client.Unsubscribe());
            Abort(client);
        }
    }

    [Fact]
    public void AMessageReachesEverySubscriberAndAGoneOneIsDropped()
    {
        using (ServiceHost host = Program.CreateHost())
        {
            host.Open();
            Subscriber first = new Subscriber(), second = new Subscriber();
            // The sender is never subscribed, so its own Subscriber never receives messages.
            IScimitarService firstClient = Connect(first), secondClient = Connect(second), sender = Connect(new Subscriber());
            Assert.True(firstClient.Subscribe());
            Assert.True(secondClient.Subscribe());

            sender.SendMessage("tester", null);
            // Waits up to 10 seconds for the callback.
            Assert.True(first.users.TryTake(out string user, 10000));
            Assert.Equal("tester", user);
            Assert.True(second.users.TryTake(out user, 10000));
            Assert.Equal("tester", user);

            // After the first client is aborted, the next message still reaches the second
            // subscriber and nothing more arrives at the first.
            Abort(firstClient);
            sender.SendMessage("again", null);
            Assert.True(second.users.TryTake(out user, 10000));
            Assert.Equal("again", user);
            Assert.Empty(first.users);

            Assert.True(secondClient.Unsubscribe());
            Abort(secondClient);
            Abort(sender);
        }
    }
}
