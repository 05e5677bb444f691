/*
 * Contract for tc_deluserinfo keyed by RecordID. It has existence checks by user number and car
 * code, upload-flag updates, and deletes by record, by id list, by car code with rule id, or by
 * car code with rule id and a cutoff time.
 */
using System;
using System.Data;
using DormeVo.Model;

namespace DormeVo.IDAL
{
    /// <summary>
    /// 接口层tc_deluserinfo
    /// </summary>
    public interface Itc_deluserinfo
    {
        bool IsExist_UserNo(string UserNo);
        bool IsExist_CarCode(string CarCode);
        bool IsExist_CarCodeNoOwn(string UserNo, string CarCode);
        bool IsLongUserByCarCode(string CarCode);
        bool UpdateUploadState(int recordID, bool IsUpload);
        /// <summary>
        /// Returns nothing, unlike DeleteByCarCode, so callers get no success flag.
        /// </summary>
        void DeleteByCarCodeAndBeforeNow(string carCode, int ruleId, DateTime dt);
        int GetMaxId();
        bool Exists(int RecordID);
        int Add(tc_deluserinfo model);
        int AddEx(tc_deluserinfo model);
        bool Update(tc_deluserinfo model);
        bool Delete(int RecordID);
        bool DeleteByCarCode(string carCode, int ChargeRuleID);
        bool DeleteList(string RecordIDlist);
        tc_deluserinfo GetModel(int RecordID);
        tc_deluserinfo DataRowToModel(DataRow row);
        DataSet GetList(string strWhere);
    }
}
