/*
 * Contract for tc_ledinfo keyed by RecordId, with keyed create, read, update and delete, plus
 * DeleteByMac, which takes a Mac string instead of the key.
 */
using System;
using System.Data;
using DormeVo.Model;

namespace DormeVo.IDAL
{
    /// <summary>
    /// 接口层tc_ledinfo
    /// </summary>
    public interface Itc_ledinfo
    {
        int GetMaxId();
        bool Exists(int RecordId);
        int Add(tc_ledinfo model);
        bool Update(tc_ledinfo model);
        bool Delete(int RecordId);
        bool DeleteByMac(string Mac);
        bool DeleteList(string RecordIdlist);
        tc_ledinfo GetModel(int RecordId);
        tc_ledinfo DataRowToModel(DataRow row);
        DataSet GetList(string strWhere);
    }
}
