/*
 * Holds a command string with its serial data text, an int flag, the time it was added and a
 * record id.
 */
using System;

namespace DormeVo.Model
{
    /// <summary>
    /// 实体类:tc_notuploadshinoutrecords
    /// </summary>
    public class tc_notuploadshinoutrecords
    {
        public string Command { get; set; }
        public string SerialData { get; set; }
        public int Flag { get; set; }
        public DateTime AddDate { get; set; }
        public int RecordID { get; set; }
    }
}
