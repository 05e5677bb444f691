/*
 * Contract for tc_opengaterecord keyed by RecordId, with no GetMaxId. Rows read through GetList
 * can be turned into models one at a time with DataRowToModel or all at once with DataViewToList.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DormeVo.Model;

namespace DormeVo.IDAL
{
    /// <summary>
    /// 接口层tc_opengaterecord
    /// </summary>
    public interface Itc_opengaterecord
    {
        bool UpdateUploadState(int recordID, bool IsUpload);
        bool Exists(int RecordId);
        int Add(tc_opengaterecord model);
        bool Update(tc_opengaterecord model);
        bool Delete(int RecordId);
        bool DeleteList(string RecordIdlist);
        tc_opengaterecord GetModel(int RecordId);
        tc_opengaterecord DataRowToModel(DataRow row);
        List<tc_opengaterecord> DataViewToList(DataTable dt);
        DataSet GetList(string strWhere);
    }
}
