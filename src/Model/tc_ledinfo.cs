/*
 * Describes one LED device: type, number and name, network settings as strings plus an int port,
 * MAC and serial number, version, its channel, parking channel and lot, and extra JSON text.
 */
using System;

namespace DormeVo.Model
{
    /// <summary>
    /// 实体类:tc_ledinfo
    /// </summary>
    public class tc_ledinfo
    {
        public int LedType { get; set; }
        public int LedNo { get; set; }
        public string LedName { get; set; }
        public string LedIp { get; set; }
        public int Port { get; set; }
        public string Mac { get; set; }
        public string SerialNumber { get; set; }
        public string SubnetMask { get; set; }
        public string DefaultGateway { get; set; }
        public string FirstDNS { get; set; }
        public string SecondDNS { get; set; }
        public string Version { get; set; }
        public int ChannelID { get; set; }
        public int ParkingChannelID { get; set; }
        public int ParkingLotID { get; set; }
        /// <summary>
        /// ExtendJsonObject is raw text; this type does not parse it.
        /// </summary>
        public string ExtendJsonObject { get; set; }
        public int RecordId { get; set; }
    }
}
