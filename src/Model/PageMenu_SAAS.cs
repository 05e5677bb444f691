/*
 * Groups pb_pagemenu rows under one type string, one batch of a type-tagged list.
 */
using System;
using System.Collections.Generic;

namespace DormeVo.Model
{
    /// <summary>
    /// 实体类:PageMenu_SAAS
    /// </summary>
    public class PageMenu_SAAS
    {
        public string type { get; set; }
        public List<pb_pagemenu> pageMenuList { get; set; }
    }
}
