/*
 * Contract for tc_Charge_JM keyed by JMTypeId, with keyed create, read, update and delete, counted
 * and paged listing, a batch call over JM_SAAS lists, and SetJMKeyAndValue, which takes an int key
 * and value for one JMTypeId.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DormeVo.Model;

namespace DormeVo.IDAL
{
    /// <summary>
    /// 接口层tc_Charge_JM
    /// </summary>
    public interface Itc_Charge_JM
    {
        int GetMaxId();
        bool Exists(int JMTypeId);
        int Add(tc_Charge_JM model);
        bool DealBySAAS(List<JM_SAAS> JM_list);
        bool Update(tc_Charge_JM model);
        bool Delete(int JMTypeId);
        bool DeleteList(string JMTypeIdlist);
        tc_Charge_JM GetModel(int JMTypeId);
        tc_Charge_JM DataRowToModel(DataRow row);
        DataSet GetList(string strWhere);
        int GetRecordCount(string strWhere);
        DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex);
        bool SetJMKeyAndValue(int JMTypeId, int key, int value);
    }
}
