/*
 * Contract for pb_operator covering login and password checks by account, keyed create, read,
 * update and delete, a role-wide update taking a pb_rolegroup, and a batch call over Operator_SAAS
 * lists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DormeVo.Model;

namespace DormeVo.IDAL
{
    /// <summary>
    /// 接口层pb_operator
    /// </summary>
    public interface Ipb_operator
    {
        /// <summary>
        /// Every implementation must assign OperatorID, even when it returns false.
        /// </summary>
        bool Check_UserLogin(string UserName, string Password, out int OperatorID);
        bool IsExistByLoginPassword(int UserID, string Password);
        bool DealBySAAS(List<Operator_SAAS> Operator_list);
        int GetMaxId();
        bool Exists(int OperatorID);
        int Add(pb_operator model);
        bool Update(pb_operator model);
        bool UpdateByRoleID(pb_rolegroup role);
        bool Delete(int OperatorID);
        bool DeleteList(string OperatorIDlist);
        pb_operator GetModel(int OperatorID);
        pb_operator DataRowToModel(DataRow row);
        DataSet GetList(string strWhere);
    }
}
