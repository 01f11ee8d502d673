using System;
using System.ServiceModel;
using System.Threading;
using ScimitarInterfaces;

namespace ScimitarServer
{
    static class Program
    {
        static void Main()
        {
            using (ServiceHost host = new ServiceHost(typeof(ScimitarService)))
            {
                host.AddServiceEndpoint(typeof(IScimitarService), new NetTcpBinding(SecurityMode.None), ScimitarAddress.Address);
                host.Open();
                Console.WriteLine("ScimitarServer listens at " + ScimitarAddress.Address);
                // Runs until the process is stopped, whether or not a console is there to read from.
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
