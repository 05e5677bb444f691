/*
 * Contract for pb_systemerrorlogs keyed by LogID, with keyed create, read, update and delete;
 * UpdateUploadState sets a bool flag on one record, given its id and the new value.
 */
using System;
using System.Data;
using DormeVo.Model;

namespace DormeVo.IDAL
{
    /// <summary>
    /// 接口层pb_systemerrorlogs
    /// </summary>
    public interface Ipb_systemerrorlogs
    {
        bool UpdateUploadState(int recordID, bool IsUpload);
        int GetMaxId();
        bool Exists(int LogID);
        int Add(pb_systemerrorlogs model);
        bool Update(pb_systemerrorlogs model);
        bool Delete(int LogID);
        bool DeleteList(string LogIDlist);
        pb_systemerrorlogs GetModel(int LogID);
        pb_systemerrorlogs DataRowToModel(DataRow row);
        DataSet GetList(string strWhere);
    }
}
