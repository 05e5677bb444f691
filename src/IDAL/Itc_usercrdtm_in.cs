/*
 * Contract for tc_usercrdtm_in keyed by RecordID, with keyed create, read, update and delete, and
 * counted, paged and top-N listing. A set of calls is addressed by car code rather than by the
 * key: withhold and upload flags, rule changes and car-code changes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DormeVo.Model;

namespace DormeVo.IDAL
{
    /// <summary>
    /// 接口层tc_usercrdtm_in
    /// </summary>
    public interface Itc_usercrdtm_in
    {
        bool UpdateWithholdState(string CarCode, bool IsWithhold);
        /// <summary>
        /// The example reads this value before and after adding two rows and prints both.
        /// </summary>
        int GetUserCrdtmInTop();
        bool GetWithholdStateByCarCode(string CarCode);
        bool UpdateUploadState(string carCode, bool IsUpload);
        /// <summary>
        /// This call and ChangeCarCodeAndCarCode2ByCarCodeAndTime pick the row by car code plus
        /// inTime.
        /// </summary>
        bool ChangeRuleId(string carCode, DateTime inTime, int FromUserTypeid, int ToUserTypeid);
        int GetMaxId();
        bool Exists(int RecordID);
        int Add(tc_usercrdtm_in model);
        bool Update(tc_usercrdtm_in model);
        bool Delete(int RecordID);
        bool DeleteList(string RecordIDlist);
        tc_usercrdtm_in GetModel(int RecordID);
        tc_usercrdtm_in DataRowToModel(DataRow row);
        int GetRecordCount(string strWhere);
        DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex);
        List<tc_usercrdtm_in> DataViewToList(DataTable dt);
        DataSet GetList(string strWhere);
        DataSet GetList(int Top, string strWhere, string orderby);
        bool ChangeCarCodeAndCarCode2ByCarCodeAndTime(string carCode, string carCode2, DateTime inTime);
    }
}
