/*
 * Contract for pb_sysparam keyed by RecordId, with the usual keyed calls, a row-to-model
 * converter, a batch call over SysParam_SAAS lists, and DeleteAllTable, which takes no filter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DormeVo.Model;

namespace DormeVo.IDAL
{
    /// <summary>
    /// 接口层pb_sysparam
    /// </summary>
    public interface Ipb_sysparam
    {
        int GetMaxId();
        bool Exists(int RecordId);
        int Add(pb_sysparam model);
        bool DealBySAAS(List<SysParam_SAAS> SysParam_list);
        bool Update(pb_sysparam model);
        bool Delete(int RecordId);
        bool DeleteList(string RecordIdlist);
        pb_sysparam GetModel(int RecordId);
        pb_sysparam DataRowToModel(DataRow row);
        DataSet GetList(string strWhere);
        bool DeleteAllTable();
    }
}
