/*
 * Contract whose methods each take one or more lists of _SAAS models and return a single bool
 * covering all of them.
 */
using System;
using System.Collections.Generic;
using DormeVo.Model;

namespace DormeVo.IDAL
{
    /// <summary>
    /// 接口层Dal_DealSAASRollBack
    /// </summary>
    public interface IDal_DealSAASRollBack
    {
        bool DealOPBySAAS(List<Operator_SAAS> Operator_list, List<RoleGroup_SAAS> roleGroup_list);
        /// <summary>
        /// ChargeRule_list and WeekChargeRule_list have the same type, so swapping them still
        /// compiles.
        /// </summary>
        bool DealChargeRuleBySAAS(List<ChargeRule_SAAS> ChargeRule_list, List<TimingChargeRule_SAAS> TimingChargeRule_list, List<ChargeRule_SAAS> WeekChargeRule_list, List<SysParam_SAAS> SysParam_List, List<LongRuleChildType_SAAS> LongRuleChildType_List);
        bool DealWhiteBySAAS(List<White_SAAS> White_list);
    }
}
