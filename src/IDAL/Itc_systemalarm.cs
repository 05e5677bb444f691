/*
 * Contract for tc_systemalarm keyed by RecordId, with keyed create, read, update and delete, a
 * per-record upload flag, and Save_SystemAlarm.
 */
using System;
using System.Data;
using DormeVo.Model;

namespace DormeVo.IDAL
{
    /// <summary>
    /// 接口层tc_systemalarm
    /// </summary>
    public interface Itc_systemalarm
    {
        bool UpdateUploadState(int recordID, bool IsUpload);
        int GetMaxId();
        bool Exists(int RecordId);
        int Add(tc_systemalarm model);
        bool Update(tc_systemalarm model);
        bool Delete(int RecordId);
        bool DeleteList(string RecordIdlist);
        tc_systemalarm GetModel(int RecordId);
        tc_systemalarm DataRowToModel(DataRow row);
        DataSet GetList(string strWhere);
        /// <summary>
        /// Takes the alarm fields directly instead of a model and returns a bool; the example
        /// passes 60 for seconds.
        /// </summary>
        bool Save_SystemAlarm(int ChannelID, string StationNo, int AlarmType, string AlarmDesc, DateTime AlarmDate, int seconds);
    }
}
