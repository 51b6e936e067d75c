namespace PluginLib
{
    /// <summary>
    /// How the host reaches the cabinets: CommunicationWay 0 is a serial port (Localport is the COM
    /// number), 1 is the network (Localport and RemotePort are UDP ports, the cabinets are
    /// StartIPAddress to EndIPAddress).
    /// </summary>
    public class CommunicationType
    {
        public int CommunicationWay { get; set; }
        public string COM { get; set; }
        public int Localport { get; set; }
        public int RemotePort { get; set; }
        public int Baudrate { get; set; }
        public string StartIPAddress { get; set; }
        public string EndIPAddress { get; set; }
    }
}
