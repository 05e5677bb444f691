/*
 * Groups pb_sysparam rows under one type string; the tests send an "update" batch.
 */
using System;
using System.Collections.Generic;

namespace DormeVo.Model
{
    /// <summary>
    /// 实体类:SysParam_SAAS
    /// </summary>
    public class SysParam_SAAS
    {
        public string type { get; set; }
        public List<pb_sysparam> sysparamList { get; set; }
    }
}
