namespace DorreDor
{
    /// <summary>
    /// The link kinds sys_OpenDev takes as its first argument (nType).
    /// </summary>
    public static class PROTOCOL
    {
        /// <summary>
        /// A serial port: sys_OpenDev takes the port number as nLocalport, and the baud rate.
        /// </summary>
        public const int COM = 0;

        /// <summary>
        /// The network: sys_OpenDev takes the IP and the local and remote ports.
        /// </summary>
        public const int UDP = 1;
    }
}
