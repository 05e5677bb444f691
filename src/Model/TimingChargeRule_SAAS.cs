/*
 * Groups timing charge rules under one type string; the tests send "add", "update" and "delete"
 * batches.
 */
using System;
using System.Collections.Generic;

namespace DormeVo.Model
{
    /// <summary>
    /// 实体类:TimingChargeRule_SAAS
    /// </summary>
    public class TimingChargeRule_SAAS
    {
        public string type { get; set; }
        public List<tc_timingchargerule> timingChargeruleList { get; set; }
    }
}
