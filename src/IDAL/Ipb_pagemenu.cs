/*
 * Contract for pb_pagemenu with two parts: keyed create, read, update and delete of menu pages by
 * PageID, and a per-operator Ofenfunction list addressed by OperatorID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DormeVo.Model;

namespace DormeVo.IDAL
{
    /// <summary>
    /// 接口层pb_pagemenu
    /// </summary>
    public interface Ipb_pagemenu
    {
        int GetMaxId();
        bool DealBySAAS(List<PageMenu_SAAS> PageMenu_list);
        bool Exists(int PageID);
        int Add(pb_pagemenu model);
        bool Update(pb_pagemenu model);
        bool Delete(int PageID);
        bool DeleteList(string PageIDlist);
        pb_pagemenu GetModel(int PageID);
        pb_pagemenu DataRowToModel(DataRow row);
        DataSet GetList(string strWhere);
        /// <summary>
        /// Ofenfunction entries are checked by PowerValue but saved with an OrderBy as well and
        /// deleted by OrderBy alone.
        /// </summary>
        bool ExistsOfenfunction(int PowerValue, int OperatorID);
        int SaveOfenfunction(int OrderBy, int PowerValue, int OperatorID);
        bool DeleteOfenfunction(int OrderBy, int OperatorID);
        DataSet GetOfenfunctionList(int OperatorID);
    }
}
