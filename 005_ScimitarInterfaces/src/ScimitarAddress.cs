namespace ScimitarInterfaces
{
    /// <summary>
    /// Where ScimitarServer listens for IScimitarService, on this machine.
    /// </summary>
    public static class ScimitarAddress
    {
        public const string Address = "net.tcp://localhost:8734/ScimitarService";
    }
}
