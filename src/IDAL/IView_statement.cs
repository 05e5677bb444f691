/*
 * Report queries that return DataSets for day, month and year periods, in traffic and charge
 * forms, each bounded by startTime and endTime plus caller-supplied where text.
 */
using System;
using System.Data;
using DormeVo.Model;

namespace DormeVo.IDAL
{
    /// <summary>
    /// 接口层View_statement
    /// </summary>
    public interface IView_statement
    {
        DataSet Get_DayTrafficStatement(DateTime startTime, DateTime endTime, string strWhere);
        DataSet Get_MonthTrafficStatement(DateTime startTime, DateTime endTime, string strWhere);
        DataSet Get_YearTrafficStatement(DateTime startTime, DateTime endTime, string strWhere);
        /// <summary>
        /// The only report here that also takes a strSql argument.
        /// </summary>
        DataSet Get_DayChargeStatement(DateTime startTime, DateTime endTime, string strWhere, string strSql);
        DataSet Get_MonthChargeStatement(DateTime startTime, DateTime endTime, string strWhere);
        DataSet Get_YearChargeStatement(DateTime startTime, DateTime endTime, string strWhere);
    }
}
