/*
 * Swaps the area lookup query for MySQL syntax, with unquoted names and a ?-prefixed
 * MySqlParameter, while Tc_Area.FindArea still reads the result.
 */
using System;
using MySql.Data.MySqlClient;

using DormeVo.Model;

namespace DormeVo.MySQLDAL
{
    internal class Tc_AreaMySql : Tc_Area
    {
        /// <summary>
        /// 根据区域Id查询区域
        /// </summary>
        /// <param name="areaId">区域Id</param>
        /// <returns>区域，不存在时为null</returns>
        public override Area FindByAreaId(int areaId)
        {
            string sqlCommand = "SELECT AreaId, AreaName FROM gd_Area WHERE AreaId=?AreaId ";
            return FindArea(sqlCommand, new MySqlParameter("?AreaId", areaId));
        }
    }
}
