/*
 * Contract for tc_chargerule keyed by ChargeRuleID, with keyed create, read, update and delete,
 * string id lists for temporary, long and deleted rules, per-ChargeNo and long-user id queries,
 * and several listing variants.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DormeVo.Model;

namespace DormeVo.IDAL
{
    /// <summary>
    /// 接口层tc_chargerule
    /// </summary>
    public interface Itc_chargerule
    {
        int Get_LongUserChargeRuleID();
        int Get_MaxIDByChargeNo(int ChargeNo);
        /// <summary>
        /// This upload flag is addressed by UserTypeId, not by ChargeRuleID.
        /// </summary>
        bool UpdateUploadState(int UserTypeId, bool IsUpload);
        List<string> GetALLTempId();
        List<string> GetDelId();
        List<string> GetALLLongId();
        int GetMaxId();
        bool Exists(int ChargeRuleID);
        int Add(tc_chargerule model);
        bool Update(tc_chargerule model);
        bool Delete(int ChargeRuleID);
        bool DeleteList(string ChargeRuleIDlist);
        tc_chargerule GetModel(int ChargeRuleID);
        tc_chargerule GetAllModelByRuleID(int ChargeRuleID);
        tc_chargerule DataRowToModel(DataRow row);
        DataSet GetList(string strWhere);
        DataSet GetListBySAAS(string strWhere);
        DataSet GetList(string strField, string strWhere);
    }
}
