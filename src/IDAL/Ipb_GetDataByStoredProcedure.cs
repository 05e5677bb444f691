/*
 * Paging, sum and stored-procedure queries whose results come back as a DataSet or through out
 * parameters.
 */
using System;
using System.Data;
using DormeVo.Model;

namespace DormeVo.IDAL
{
    /// <summary>
    /// 接口层pb_GetDataByStoredProcedure
    /// </summary>
    public interface Ipb_GetDataByStoredProcedure
    {
        /// <summary>
        /// Omitting orderType passes 1; the example calls this with page size 1, page index 0 and
        /// RecordID as the order field.
        /// </summary>
        DataSet Get_RecordPage(int PageSize, int PageIndex, string strWhere, out int TotalCount, string TableName, string OrderWhere, int orderType = 1);
        bool GetSumOfReducAndRealCost(string strWhere, string tableName, out double redSum, out double realSum);
        DataSet RunProcedure(string proName, string newStrWhere);
    }
}
