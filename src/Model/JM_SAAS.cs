/*
 * Groups tc_Charge_JM rows under one type string, one batch of a type-tagged list.
 */
using System;
using System.Collections.Generic;

namespace DormeVo.Model
{
    /// <summary>
    /// 实体类:JM_SAAS
    /// </summary>
    public class JM_SAAS
    {
        public string type { get; set; }
        public List<tc_Charge_JM> jmList { get; set; }
    }
}
