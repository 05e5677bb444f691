/*
 * Groups roles under one type string; the tests send "add", "update" and "delete" batches.
 */
using System;
using System.Collections.Generic;

namespace DormeVo.Model
{
    /// <summary>
    /// 实体类:RoleGroup_SAAS
    /// </summary>
    public class RoleGroup_SAAS
    {
        public string type { get; set; }
        public List<pb_rolegroup> roleGroupList { get; set; }
    }
}
