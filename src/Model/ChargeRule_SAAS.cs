/*
 * Groups charge rules under one type string; the tests send "add", "update" and "delete" batches
 * this way.
 */
using System;
using System.Collections.Generic;

namespace DormeVo.Model
{
    /// <summary>
    /// 实体类:ChargeRule_SAAS
    /// </summary>
    public class ChargeRule_SAAS
    {
        public string type { get; set; }
        public List<tc_chargerule> chargeRuleList { get; set; }
    }
}
