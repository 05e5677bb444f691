/*
 * Links a long charge rule id to one child rule type; the tests add rows without a RecordId and
 * read the stored ids back with min(RecordId).
 */
using System;

namespace DormeVo.Model
{
    /// <summary>
    /// 实体类:tc_longchargerulechildtype
    /// </summary>
    public class tc_longchargerulechildtype
    {
        public int LongChargeRuleId { get; set; }
        public int ChildRuleType { get; set; }
        public int RecordId { get; set; }
    }
}
