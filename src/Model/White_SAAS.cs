/*
 * Groups whitelist rows under one type string; the tests send "add", "update" and "delete"
 * batches.
 */
using System;
using System.Collections.Generic;

namespace DormeVo.Model
{
    /// <summary>
    /// 实体类:White_SAAS
    /// </summary>
    public class White_SAAS
    {
        public string type { get; set; }
        public List<tc_usercarcodewhiteinfo> whiteList { get; set; }
    }
}
