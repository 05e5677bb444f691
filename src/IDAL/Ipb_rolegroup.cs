/*
 * Contract for pb_rolegroup keyed by RoleID, with create, read, update and delete, DataRowToModel
 * for turning a query row into a model, and a batch call over RoleGroup_SAAS lists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DormeVo.Model;

namespace DormeVo.IDAL
{
    /// <summary>
    /// 接口层pb_rolegroup
    /// </summary>
    public interface Ipb_rolegroup
    {
        int GetMaxId();
        bool DealBySAAS(List<RoleGroup_SAAS> RoleGroup_list);
        bool Exists(int RoleID);
        int Add(pb_rolegroup model);
        bool Update(pb_rolegroup model);
        bool Delete(int RoleID);
        bool DeleteList(string RoleIDlist);
        pb_rolegroup GetModel(int RoleID);
        pb_rolegroup DataRowToModel(DataRow row);
        DataSet GetList(string strWhere);
    }
}
