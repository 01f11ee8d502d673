using System.ServiceModel;
using System.ServiceModel.Channels;

namespace ScimitarInterfaces
{
    /// <summary>
    /// Where ScimitarServer listens for IScimitarService, on this machine, and the binding that
    /// the server and its clients share.
    /// </summary>
    public static class ScimitarAddress
    {
        public const string Address = "net.tcp://localhost:8734/ScimitarService";

        /// <summary>TCP without security.</summary>
        public static Binding CreateBinding()
        {
            return new NetTcpBinding(SecurityMode.None);
        }
    }
}
