/*
 * Reads and writes rows of the tc_notuploadshinoutrecords table (RecordID, Command, SerialData,
 * Flag, AddDate) through DbHelperMySQL. Single-row lookups, inserts, updates and deletes bind
 * their values as MySQL parameters, and the write methods report success when at least one row was
 * affected. The list, count and paging queries append caller-supplied where and order-by text
 * directly to the SQL. GetModel fetches one row by RecordID and converts it with DataRowToModel,
 * which callers can also use on rows from GetList.
 */
using System;
using System.Data;
using DormeVo.DBUtility;

namespace DormeVo.MySQLDAL
{
    /// <summary>
    /// 数据访问类:tc_notuploadshinoutrecords
    /// </summary>
    public class tc_notuploadshinoutrecords : DormeVo.IDAL.Itc_notuploadshinoutrecords
    {
        public tc_notuploadshinoutrecords()
        {
        }

        #region  Method

        /// <summary>
        /// 获取表中最大的ID
        /// </summary>
        public int GetMaxId()
        {
            return DbHelperMySQL.GetMaxID("RecordID", "tc_notuploadshinoutrecords");
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int RecordID)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            // Counts matching rows. DbHelperMySQL.Exists turns that count into the result.
            strSql.Append("select count(1) from tc_notuploadshinoutrecords");
            strSql.Append(" where RecordID=?RecordID");
            MySql.Data.MySqlClient.MySqlParameter[] parameters = new MySql.Data.MySqlClient.MySqlParameter[]{
                new MySql.Data.MySqlClient.MySqlParameter("?RecordID", MySql.Data.MySqlClient.MySqlDbType.Int32)};
            parameters[0].Value = RecordID;
            return DbHelperMySQL.Exists(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(DormeVo.Model.tc_notuploadshinoutrecords model)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            // RecordID is left out of the column list, so the table supplies its value on insert.
            strSql.Append("insert into tc_notuploadshinoutrecords(");
            strSql.Append("Command,SerialData,Flag,AddDate)");
            strSql.Append(" values (");
            strSql.Append("?Command,?SerialData,?Flag,?AddDate)");
            MySql.Data.MySqlClient.MySqlParameter[] parameters = {
                new MySql.Data.MySqlClient.MySqlParameter("?Command", MySql.Data.MySqlClient.MySqlDbType.VarChar,40),
                new MySql.Data.MySqlClient.MySqlParameter("?SerialData", MySql.Data.MySqlClient.MySqlDbType.VarChar,2000),
                new MySql.Data.MySqlClient.MySqlParameter("?Flag", MySql.Data.MySqlClient.MySqlDbType.Int32,11),
                new MySql.Data.MySqlClient.MySqlParameter("?AddDate", MySql.Data.MySqlClient.MySqlDbType.DateTime)};
            parameters[0].Value = model.Command;
            parameters[1].Value = model.SerialData;
            parameters[2].Value = model.Flag;
            parameters[3].Value = model.AddDate;

            int rows = DbHelperMySQL.ExecuteSql(strSql.ToString(), parameters);
            // True only when the insert affected at least one row.
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(DormeVo.Model.tc_notuploadshinoutrecords model)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("update tc_notuploadshinoutrecords set ");
            strSql.Append("Command=?Command,");
            strSql.Append("SerialData=?SerialData,");
            strSql.Append("Flag=?Flag,");
            strSql.Append("AddDate=?AddDate");
            // RecordID picks the row and is never changed. If no row has that ID, rows is 0 and
            // the method returns false.
            strSql.Append(" where RecordID=?RecordID");
            MySql.Data.MySqlClient.MySqlParameter[] parameters = {
                new MySql.Data.MySqlClient.MySqlParameter("?Command", MySql.Data.MySqlClient.MySqlDbType.VarChar,40),
                new MySql.Data.MySqlClient.MySqlParameter("?SerialData", MySql.Data.MySqlClient.MySqlDbType.VarChar,2000),
                new MySql.Data.MySqlClient.MySqlParameter("?Flag", MySql.Data.MySqlClient.MySqlDbType.Int32,11),
                new MySql.Data.MySqlClient.MySqlParameter("?AddDate", MySql.Data.MySqlClient.MySqlDbType.DateTime),
                new MySql.Data.MySqlClient.MySqlParameter("?RecordID", MySql.Data.MySqlClient.MySqlDbType.Int32,11)};
            parameters[0].Value = model.Command;
            parameters[1].Value = model.SerialData;
            parameters[2].Value = model.Flag;
            parameters[3].Value = model.AddDate;
            parameters[4].Value = model.RecordID;

            int rows = DbHelperMySQL.ExecuteSql(strSql.ToString(), parameters);
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int RecordID)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("delete from tc_notuploadshinoutrecords ");
            strSql.Append(" where RecordID=?RecordID");
            MySql.Data.MySqlClient.MySqlParameter[] parameters = new MySql.Data.MySqlClient.MySqlParameter[]{
                new MySql.Data.MySqlClient.MySqlParameter("?RecordID", MySql.Data.MySqlClient.MySqlDbType.Int32)};
            parameters[0].Value = RecordID;

            // False when no row had this RecordID.
            int rows = DbHelperMySQL.ExecuteSql(strSql.ToString(), parameters);
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string RecordIDlist)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("delete from tc_notuploadshinoutrecords ");
            // Null is treated as empty. "".Split(',') gives one empty entry, which fails TryParse,
            // so an empty list returns false without running any SQL.
            string[] ids = (RecordIDlist ?? string.Empty).Split(',');
            string[] names = new string[ids.Length];
            MySql.Data.MySqlClient.MySqlParameter[] parameters = new MySql.Data.MySqlClient.MySqlParameter[ids.Length];
            for (int i = 0; i < ids.Length; i++)
            {
                int id;
                // Any entry that is not an integer, including the empty entry left by a trailing
                // comma, rejects the whole list before anything is deleted.
                if (!int.TryParse(ids[i].Trim(), out id))
                {
                    return false;
                }
                // Each ID gets its own numbered parameter. For example, "3, 7" binds ?RecordID0=3
                // and ?RecordID1=7.
                names[i] = "?RecordID" + i;
                parameters[i] = new MySql.Data.MySqlClient.MySqlParameter(names[i], MySql.Data.MySqlClient.MySqlDbType.Int32);
                parameters[i].Value = id;
            }
            // For that example the clause reads "where RecordID in (?RecordID0,?RecordID1)".
            strSql.Append(" where RecordID in (" + string.Join(",", names) + ")  ");
            int rows = DbHelperMySQL.ExecuteSql(strSql.ToString(), parameters);
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public DormeVo.Model.tc_notuploadshinoutrecords GetModel(int RecordID)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("select RecordID,Command,SerialData,Flag,AddDate from tc_notuploadshinoutrecords ");
            strSql.Append(" where RecordID=?RecordID");
            MySql.Data.MySqlClient.MySqlParameter[] parameters = new MySql.Data.MySqlClient.MySqlParameter[]{
                new MySql.Data.MySqlClient.MySqlParameter("?RecordID", MySql.Data.MySqlClient.MySqlDbType.Int32)};
            parameters[0].Value = RecordID;

            DormeVo.Model.tc_notuploadshinoutrecords model = new DormeVo.Model.tc_notuploadshinoutrecords();
            DataSet ds = DbHelperMySQL.Query(strSql.ToString(), parameters);
            // Reads Tables[0] directly, so Query must return at least one table. An ID with no row
            // returns null.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return DataRowToModel(ds.Tables[0].Rows[0]);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public DormeVo.Model.tc_notuploadshinoutrecords DataRowToModel(DataRow row)
        {
            DormeVo.Model.tc_notuploadshinoutrecords model = new DormeVo.Model.tc_notuploadshinoutrecords();
            // A null row gives a model with default values only.
            if (row != null)
            {
                // A database NULL arrives as DBNull, whose ToString() is "", so the empty-string
                // check skips it and RecordID keeps its default.
                if (row["RecordID"] != null && row["RecordID"].ToString() != "")
                {
                    model.RecordID = int.Parse(row["RecordID"].ToString());
                }
                if (row["Command"] != null)
                {
                    // Text columns have no empty check, so a NULL Command or SerialData becomes
                    // "".
                    model.Command = row["Command"].ToString();
                }
                if (row["SerialData"] != null)
                {
                    model.SerialData = row["SerialData"].ToString();
                }
                if (row["Flag"] != null && row["Flag"].ToString() != "")
                {
                    model.Flag = int.Parse(row["Flag"].ToString());
                }
                if (row["AddDate"] != null && row["AddDate"].ToString() != "")
                {
                    // The stored date is rebuilt by formatting it as text and parsing it back with
                    // DateTime.Parse, which uses the current culture for both steps.
                    model.AddDate = DateTime.Parse(row["AddDate"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("select RecordID,Command,SerialData,Flag,AddDate ");
            strSql.Append(" FROM tc_notuploadshinoutrecords ");
            // strWhere must not be null because Trim is called on it. A blank or whitespace filter
            // means no where clause.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperMySQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string orderby)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("select RecordID,Command,SerialData,Flag,AddDate ");
            strSql.Append(" FROM tc_notuploadshinoutrecords ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // Only an exactly empty orderby skips ordering. The text is added unchanged after "
            // order by ".
            if (orderby != "")
            {
                strSql.Append(" order by " + orderby);
            }
            // Top is always appended, so every call returns at most Top rows.
            strSql.Append(" limit " + Top);
            return DbHelperMySQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("select count(1) FROM tc_notuploadshinoutrecords ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // Returns 0 when GetSingle gives null. Otherwise the count is converted to int.
            object obj = DbHelperMySQL.GetSingle(strSql.ToString());
            if (obj == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(obj);
            }
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            // orderby must not be null. A blank value falls back to newest-first by RecordID.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                // The ordering text is prefixed with the alias T, so it must start with a column
                // name. For example, "AddDate desc" becomes "order by T.AddDate desc".
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.RecordID desc");
            }
            strSql.Append(")AS Row, T.*  from tc_notuploadshinoutrecords T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            strSql.Append(" ) TT");
            // ROW_NUMBER counts from 1 and between is inclusive, so startIndex 11 and endIndex 20
            // return the eleventh to twentieth rows in that order, ten rows in all.
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperMySQL.Query(strSql.ToString());
        }

        #endregion  Method
    }
}
