using System.ServiceModel;
using ScimitarInterfaces;
using ScimitarServer;
using Xunit;

public class ServerTests
{
    class Subscriber : IScimitarCallback
    {
        public void OnNewMessage(string user, ScimitarCadData msg) { }
    }

    [Fact]
    public void ASessionSubscribesAndUnsubscribesOnce()
    {
        using (ServiceHost host = Program.CreateHost())
        {
            host.Open();
            DuplexChannelFactory<IScimitarService> factory = new DuplexChannelFactory<IScimitarService>(new InstanceContext(new Subscriber()), new NetTcpBinding(SecurityMode.None), ScimitarAddress.Address);
            IScimitarService client = factory.CreateChannel();
            Assert.True(client.Subscribe());
            Assert.False(client.Subscribe());
            Assert.True(client.Unsubscribe());
            Assert.False(client.Unsubscribe());
            // Mono's duplex session channel hangs in Close, so the client is torn down.
            ((IClientChannel)client).Abort();
            factory.Abort();
        }
    }
}
