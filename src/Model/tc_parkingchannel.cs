/*
 * Describes one parking channel: its parking lot, name and type, a station number, repeat in-out
 * and channel control flags, a charge rule id, create, update and delete audit fields, and a
 * record id.
 */
using System;

namespace DormeVo.Model
{
    /// <summary>
    /// 实体类:tc_parkingchannel
    /// </summary>
    public class tc_parkingchannel
    {
        public int ParkingLotID { get; set; }
        public string ChannelName { get; set; }
        public int ChannelType { get; set; }
        public string MStationNo { get; set; }
        public bool IsRepeatInOut { get; set; }
        public bool IsChannelControl { get; set; }
        public int ChargeRuleID { get; set; }
        public int CreatePeople { get; set; }
        public DateTime CreateDate { get; set; }
        public int UpdatePeople { get; set; }
        public DateTime UpdateDate { get; set; }
        public bool IsDelete { get; set; }
        public int DeletePeople { get; set; }
        public DateTime DeleteDate { get; set; }
        public int RecordID { get; set; }
    }
}
