/*
 * Records one gate opening: channel and gate type, image path, operator and date, SAAS source
 * fields, the triggering plate and event time, the reasons, and channel and operator names.
 */
using System;

namespace DormeVo.Model
{
    /// <summary>
    /// 实体类:tc_opengaterecord
    /// </summary>
    public class tc_opengaterecord
    {
        public int ChannelID { get; set; }
        public int GateType { get; set; }
        public string ImagePath { get; set; }
        public int OperatorId { get; set; }
        public DateTime OperatorDate { get; set; }
        public string source_id { get; set; }
        public int data_source { get; set; }
        public bool IsSendSAAS { get; set; }
        public string TriggerCarcode { get; set; }
        public DateTime TriggerEvent { get; set; }
        public string Reasons { get; set; }
        public int RecordId { get; set; }
        public string ChannelName { get; set; }
        public string OperatorName { get; set; }
    }
}
