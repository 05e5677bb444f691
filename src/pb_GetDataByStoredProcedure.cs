/*
 * Runs paged, summed and stored-procedure queries against MySQL through DbHelperMySQL and hands
 * back DataSets and totals. Get_RecordPage turns the caller's arguments into the eight parameters
 * of pro_GetRecordAsPage, then reads the row total back from the procedure's output parameter.
 * GetSumOfReducAndRealCost builds a plain SQL sum query, and RunProcedure calls any named
 * procedure with a single filter parameter. Failures inside the paging and procedure methods are
 * caught, so the caller sees a null DataSet rather than an exception.
 */
using System;
using System.Data;
using DormeVo.DBUtility;

namespace DormeVo.MySQLDAL
{
    public class pb_GetDataByStoredProcedure : DormeVo.IDAL.Ipb_GetDataByStoredProcedure
    {
        public pb_GetDataByStoredProcedure()
        {
        }

        public System.Data.DataSet Get_RecordPage(int PageSize, int PageIndex, string strWhere, out int TotalCount, string TableName, string OrderWhere, int orderType = 1)
        {
            System.Data.DataSet ds = null;
            // Set before the try block so the out parameter already holds 0 if anything below
            // throws.
            TotalCount = 0;
            try
            {
                MySql.Data.MySqlClient.MySqlParameter[] parameters = {
                    new MySql.Data.MySqlClient.MySqlParameter("?tbName", MySql.Data.MySqlClient.MySqlDbType.VarChar,2000),
                    new MySql.Data.MySqlClient.MySqlParameter("?fldName", MySql.Data.MySqlClient.MySqlDbType.VarChar,1000),
                    new MySql.Data.MySqlClient.MySqlParameter("?strWhere", MySql.Data.MySqlClient.MySqlDbType.VarChar,2000),
                    new MySql.Data.MySqlClient.MySqlParameter("?pageIndex", MySql.Data.MySqlClient.MySqlDbType.Int32),
                    new MySql.Data.MySqlClient.MySqlParameter("?pageSize", MySql.Data.MySqlClient.MySqlDbType.Int32),
                    new MySql.Data.MySqlClient.MySqlParameter("?orderType", MySql.Data.MySqlClient.MySqlDbType.Int32),
                    new MySql.Data.MySqlClient.MySqlParameter("?sortName", MySql.Data.MySqlClient.MySqlDbType.VarChar,100),
                    new MySql.Data.MySqlClient.MySqlParameter("?TotalCount",MySql.Data.MySqlClient.MySqlDbType.Int32)};
                parameters[0].Value = TableName;
                parameters[1].Value = "*";
                // An empty filter becomes " where 1=1 ", so the procedure always receives text
                // that starts with a where clause.
                if (strWhere != string.Empty)
                    strWhere = " where " + strWhere;
                else
                    strWhere = " where 1=1 ";
                parameters[2].Value = strWhere;
                // The procedure is given PageIndex + 1, so a caller passing 0 asks the procedure
                // for page 1.
                PageIndex = PageIndex + 1;
                parameters[3].Value = PageIndex;
                parameters[4].Value = PageSize;
                parameters[5].Value = orderType;
                parameters[6].Value = OrderWhere;
                // Marked as output so that, after the call, its Value holds the total row count
                // written by the procedure.
                parameters[7].Direction = ParameterDirection.Output;
                ds = DormeVo.DBUtility.DbHelperMySQL.RunProcedure("pro_GetRecordAsPage", parameters, "ds");
                try
                {
                    // Null, DBNull and empty values all leave TotalCount at 0, and a failed
                    // conversion is caught by the inner catch with the same result.
                    if (parameters[7].Value != null && parameters[7].Value != DBNull.Value && parameters[7].Value.ToString() != string.Empty)
                    {
                        TotalCount = Convert.ToInt32(parameters[7].Value);
                    }
                    else
                    {
                        TotalCount = 0;
                    }
                }
                catch
                {
                }
            }
            catch (Exception)
            {
            }
            // Null when DbHelperMySQL.RunProcedure threw, because the outer catch leaves ds
            // unassigned.
            return ds;
        }

        /// <summary>
        /// 获取给定条件的满足条件的免减费和实缴的总额， redSum 返回的是 reduceAmount,realSum返回的是realAmount;
        /// </summary>
        public bool GetSumOfReducAndRealCost(string strWhere, string tableName, out double redSum, out double realSum)
        {
            // strWhere is placed after " where " unchecked, so the caller must pass a non-empty
            // condition or the SQL is incomplete.
            string strSql = "select sum(ReductionAmount) as redSum,sum(RealChargeAmount) as realSum from " + tableName + " where " + strWhere;
            System.Data.DataSet ds = DormeVo.DBUtility.DbHelperMySQL.Query(strSql);
            redSum = 0.0;
            realSum = 0.0;
            // Each of these early returns leaves both sums at 0.0.
            if (ds == null) return false;
            if (ds.Tables.Count < 1) return false;
            if (ds.Tables[0].Rows.Count < 1) return false;
            try
            {
                redSum = Convert.ToDouble(ds.Tables[0].Rows[0]["redSum"]);
                realSum = Convert.ToDouble(ds.Tables[0].Rows[0]["realSum"]);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Passes newStrWhere as the procedure's one ?strSqlWhere parameter and returns null if the
        /// call throws.
        /// </summary>
        public DataSet RunProcedure(string proName, string newStrWhere)
        {
            DataSet ds = null;
            try
            {
                MySql.Data.MySqlClient.MySqlParameter[] parameters = {
                    new MySql.Data.MySqlClient.MySqlParameter("?strSqlWhere", MySql.Data.MySqlClient.MySqlDbType.VarChar,1000)};
                parameters[0].Value = newStrWhere;
                ds = DormeVo.DBUtility.DbHelperMySQL.RunProcedure(proName, parameters, "ds");
            }
            catch (Exception)
            {
            }
            return ds;
        }
    }
}
