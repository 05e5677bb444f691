/*
 * Holds a timing charge rule: rule text, rule type, start and create times, three rec fields and
 * Recordid; the tests group rows by TimeingRule and update or delete them by Recordid.
 */
using System;

namespace DormeVo.Model
{
    /// <summary>
    /// 实体类:tc_timingchargerule
    /// </summary>
    public class tc_timingchargerule
    {
        public string TimeingRule { get; set; }
        public string RuleType { get; set; }
        public DateTime TimingStartTime { get; set; }
        public DateTime CreateTime { get; set; }
        public string rec1 { get; set; }
        public int rec2 { get; set; }
        public string rec3 { get; set; }
        public int Recordid { get; set; }
    }
}
