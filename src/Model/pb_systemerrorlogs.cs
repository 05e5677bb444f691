/*
 * Holds one error log entry: module id, time, source IP, error text and a log id.
 */
using System;

namespace DormeVo.Model
{
    /// <summary>
    /// 实体类:pb_systemerrorlogs
    /// </summary>
    public class pb_systemerrorlogs
    {
        public int ModuleID { get; set; }
        public DateTime ActionDate { get; set; }
        public string ActionIP { get; set; }
        public string ErrorContent { get; set; }
        public int LogID { get; set; }
    }
}
