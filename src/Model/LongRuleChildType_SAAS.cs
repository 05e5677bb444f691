/*
 * Groups tc_longchargerulechildtype rows under one type string; the tests use "add", "update" and
 * "delete".
 */
using System;
using System.Collections.Generic;

namespace DormeVo.Model
{
    /// <summary>
    /// 实体类:LongRuleChildType_SAAS
    /// </summary>
    public class LongRuleChildType_SAAS
    {
        public string type { get; set; }
        public List<tc_longchargerulechildtype> longRuleChileTypeList { get; set; }
    }
}
