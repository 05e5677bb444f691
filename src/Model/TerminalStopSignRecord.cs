/*
 * Records a stop sign reading at a node: sign id and number, the time, the area id and name, and
 * an order id.
 */
using System;

namespace DormeVo.Model
{
    /// <summary>
    /// 实体类:TerminalStopSignRecord
    /// </summary>
    public class TerminalStopSignRecord
    {
        public int RecordId { get; set; }
        public int NodeID { get; set; }
        public int StopSignID { get; set; }
        public string StopSignNumber { get; set; }
        public DateTime InTime { get; set; }
        public int AreaId { get; set; }
        public string AreaName { get; set; }
        public int orderId { get; set; }
    }
}
