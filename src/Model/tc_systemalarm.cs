/*
 * Records one system alarm: channel id, alarm type, description and date, a station number, SAAS
 * source fields and a record id.
 */
using System;

namespace DormeVo.Model
{
    /// <summary>
    /// 实体类:tc_systemalarm
    /// </summary>
    public class tc_systemalarm
    {
        public int ChannleID { get; set; }
        public int AlarmType { get; set; }
        public string AlarmDesc { get; set; }
        public DateTime AlarmDate { get; set; }
        public string StationNo { get; set; }
        public string source_id { get; set; }
        public int data_source { get; set; }
        public bool IsSendSAAS { get; set; }
        public int RecordId { get; set; }
    }
}
