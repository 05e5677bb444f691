/*
 * Looks up one area by id in gd_Area and maps the row to an Area. FindByAreaId supplies SQL
 * Server-style text with bracketed names and an @-prefixed SqlParameter, then hands both to
 * FindArea, which Tc_AreaMySql reuses with its own query. CONN_STRING and Database are inherited
 * from BaseDao.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

using DormeVo.Model;

namespace DormeVo.MySQLDAL
{
    internal class Tc_Area : BaseDao
    {
        /// <summary>
        /// 根据区域Id查询区域
        /// </summary>
        /// <param name="areaId">区域Id</param>
        /// <returns>区域，不存在时为null</returns>
        public virtual Area FindByAreaId(int areaId)
        {
            string sqlCommand = "SELECT [AreaId], [AreaName] FROM [gd_Area] WHERE AreaId=@AreaId ";
            return FindArea(sqlCommand, new SqlParameter("@AreaId", areaId));
        }

        protected Area FindArea(string sqlCommand, DbParameter paraAreaId)
        {
            Area area = null;
            // With a null or empty CONN_STRING no query runs and null is returned.
            if (!string.IsNullOrEmpty(CONN_STRING))
            {
                using (DbDataReader reader = this.Database.ExecuteReader(CommandType.Text, sqlCommand, paraAreaId))
                {
                    // Each row overwrites area, so several rows leave the last one and no rows
                    // leave null.
                    while (reader.Read())
                    {
                        area = new Area();
                        area.AreaId = reader.GetInt32(0);
                        // A NULL name becomes null instead of making GetString throw.
                        area.AreaName = reader.IsDBNull(1) ? null : reader.GetString(1);
                    }
                }
            }
            return area;
        }
    }
}
