/*
 * Contract for pi_client keyed by RecordID, whose Add returns a bool rather than an int.
 * GetRecordCount and GetListByPage work as a pair for paging, using where text, order-by text, and
 * start and end indexes.
 */
using System;
using System.Data;
using DormeVo.Model;

namespace DormeVo.IDAL
{
    /// <summary>
    /// 接口层pi_client
    /// </summary>
    public interface Ipi_client
    {
        int GetMaxId();
        bool Exists(int RecordID);
        bool Add(pi_client model);
        bool Update(pi_client model);
        bool Delete(int RecordID);
        bool DeleteList(string RecordIDlist);
        pi_client GetModel(int RecordID);
        pi_client DataRowToModel(DataRow row);
        DataSet GetList(string strWhere);
        int GetRecordCount(string strWhere);
        DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex);
        void CreateTableIfNotExist();
    }
}
