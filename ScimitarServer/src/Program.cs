using System;
using System.ServiceModel;
using System.Threading;
using ScimitarInterfaces;

namespace ScimitarServer
{
    public static class Program
    {
        /// <summary>
        /// The relay at its address on this machine; not yet open.
        /// </summary>
        public static ServiceHost CreateHost()
        {
            ServiceHost host = new ServiceHost(typeof(ScimitarService));
            host.AddServiceEndpoint(typeof(IScimitarService), ScimitarAddress.CreateBinding(), ScimitarAddress.Address);
            return host;
        }

        static void Main()
        {
            using (ServiceHost host = CreateHost())
            {
                host.Open();
                Console.WriteLine("ScimitarServer listens at " + ScimitarAddress.Address);
                // Runs until the process is stopped, whether or not a console is there to read from.
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
