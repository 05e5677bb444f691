/*
 * Contract for tc_notuploadshinoutrecords keyed by RecordID, whose Add returns a bool. Listing
 * comes in three forms: by where text, by a Top count with where and order-by text, and by page
 * with start and end indexes, with GetRecordCount giving the matching total.
 */
using System;
using System.Data;
using DormeVo.Model;

namespace DormeVo.IDAL
{
    /// <summary>
    /// 接口层tc_notuploadshinoutrecords
    /// </summary>
    public interface Itc_notuploadshinoutrecords
    {
        int GetMaxId();
        bool Exists(int RecordID);
        bool Add(tc_notuploadshinoutrecords model);
        bool Update(tc_notuploadshinoutrecords model);
        bool Delete(int RecordID);
        bool DeleteList(string RecordIDlist);
        tc_notuploadshinoutrecords GetModel(int RecordID);
        tc_notuploadshinoutrecords DataRowToModel(DataRow row);
        DataSet GetList(string strWhere);
        DataSet GetList(int Top, string strWhere, string orderby);
        int GetRecordCount(string strWhere);
        DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex);
    }
}
