/*
 * Groups operators under one type string; the tests pass "add", "update" and "delete" batches.
 */
using System;
using System.Collections.Generic;

namespace DormeVo.Model
{
    /// <summary>
    /// 实体类:Operator_SAAS
    /// </summary>
    public class Operator_SAAS
    {
        public string type { get; set; }
        public List<pb_operator> OperatorList { get; set; }
    }
}
