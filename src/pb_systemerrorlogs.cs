/*
 * Reads and writes rows of the pb_systemerrorlogs table through the static DbHelperMySQL helper,
 * mapping them to and from DormeVo.Model.pb_systemerrorlogs. Each method builds its SQL in a
 * StringBuilder. Except DeleteList and GetList, each passes its values as ?-prefixed
 * MySqlParameter objects whose array indexes match the placeholders they fill. UpdateUploadState,
 * Update, Delete and DeleteList report true when the helper's result is above zero. GetModel maps
 * one queried row through DataRowToModel, while GetList hands the raw DataSet back. No state is
 * kept between calls.
 */
using System;
using System.Data;
using System.Text;
using DormeVo.IDAL;
using DormeVo.DBUtility;
using MySql.Data.MySqlClient;

namespace DormeVo.MySQLDAL
{
    /// <summary>
    /// 数据访问类:pb_systemerrorlogs
    /// </summary>
    public class pb_systemerrorlogs:Ipb_systemerrorlogs
    {
        /// <summary>
        /// 描述：更新是否上传
        /// Time： 2013-06-20
        /// </summary>
        public bool UpdateUploadState(int recordID, bool IsUpload)
        {
            // Only the IsUpload flag is written, and the row is matched by its LogID, so a
            // recordID with no row changes nothing and yields false.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update pb_systemerrorlogs set ");
            strSql.Append("IsUpload=?IsUpload");
            strSql.Append(" where LogID=?LogID");
            // Index 0 must stay the flag and index 1 the key, because the Value assignments below
            // address them by position.
            MySqlParameter[] parameters = {
					new MySqlParameter("?IsUpload", MySqlDbType.Bit),
					new MySqlParameter("?LogID", MySqlDbType.Int32,4)};
            parameters[0].Value =IsUpload;
            parameters[1].Value = recordID;


            int rows = DbHelperMySQL.ExecuteSql(strSql.ToString(), parameters);
            // Any count above zero is reported as success and zero as failure.
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #region  BasicMethod

        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
        {
            // Delegates to the helper with the key column and table name; what it returns for an
            // empty table is decided there.
            return DbHelperMySQL.GetMaxID("LogID", "pb_systemerrorlogs");
        }
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int LogID)
        {
            // Counts rows with the given key and lets DbHelperMySQL.Exists turn that query into
            // the yes/no answer.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from pb_systemerrorlogs");
            strSql.Append(" where LogID=?LogID");
            MySqlParameter[] parameters = {
					new MySqlParameter("?LogID", MySqlDbType.Int32)			};
            parameters[0].Value = LogID;

            return DbHelperMySQL.Exists(strSql.ToString(), parameters);
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(DormeVo.Model.pb_systemerrorlogs model)
        {
            // LogID is not in the column list, so the model's LogID is never written by an insert.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into pb_systemerrorlogs(");
            strSql.Append("ModuleID,ActionDate,ActionIP,ErrorContent)");
            strSql.Append(" values (");
            strSql.Append("?ModuleID,?ActionDate,?ActionIP,?ErrorContent)");
            MySqlParameter[] parameters = {
					new MySqlParameter("?ModuleID", MySqlDbType.Int32,11),
					new MySqlParameter("?ActionDate", MySqlDbType.Datetime),
					new MySqlParameter("?ActionIP", MySqlDbType.VarChar,20),
					new MySqlParameter("?ErrorContent", MySqlDbType.VarChar,5000)};
            // Values are assigned by index in the same order as the placeholders: ModuleID,
            // ActionDate, ActionIP, ErrorContent.
            parameters[0].Value = model.ModuleID;
            parameters[1].Value = model.ActionDate;
            parameters[2].Value = model.ActionIP;
            parameters[3].Value = model.ErrorContent;

            // Returns the helper's result directly, the same value the other write methods treat
            // as a count of affected rows.
            return DbHelperMySQL.ExecuteSql(strSql.ToString(), parameters);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(DormeVo.Model.pb_systemerrorlogs model)
        {
            // Every data column is taken from the model, so a partly filled model overwrites the
            // stored values with whatever it holds; LogID only selects the row.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update pb_systemerrorlogs set ");
            strSql.Append("ModuleID=?ModuleID,");
            strSql.Append("ActionDate=?ActionDate,");
            strSql.Append("ActionIP=?ActionIP,");
            strSql.Append("ErrorContent=?ErrorContent");
            strSql.Append(" where LogID=?LogID");
            // LogID sits last, at index 4, matching its place in the WHERE clause after the four
            // SET values.
            MySqlParameter[] parameters = {
					new MySqlParameter("?ModuleID", MySqlDbType.Int32,11),
					new MySqlParameter("?ActionDate", MySqlDbType.Datetime),
					new MySqlParameter("?ActionIP", MySqlDbType.VarChar,20),
					new MySqlParameter("?ErrorContent", MySqlDbType.VarChar,5000),
					new MySqlParameter("?LogID", MySqlDbType.Int32,11)};
            parameters[0].Value = model.ModuleID;
            parameters[1].Value = model.ActionDate;
            parameters[2].Value = model.ActionIP;
            parameters[3].Value = model.ErrorContent;
            parameters[4].Value = model.LogID;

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
        public bool Delete(int LogID)
        {

            // Removes the rows with this key; false means none matched.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from pb_systemerrorlogs ");
            strSql.Append(" where LogID=?LogID");
            MySqlParameter[] parameters = {
					new MySqlParameter("?LogID", MySqlDbType.Int32)			};
            parameters[0].Value = LogID;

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
        public bool DeleteList(string LogIDlist)
        {
            // Rebuilds the ID list from only the parts that parse as integers, so " 3, x,5,,"
            // becomes "3,5" and the blanks and "x" are dropped.
            StringBuilder idList = new StringBuilder();
            foreach (string item in (LogIDlist ?? "").Split(','))
            {
                int id;
                if (int.TryParse(item.Trim(), out id))
                {
                    if (idList.Length > 0) idList.Append(",");
                    idList.Append(id);
                }
            }
            // A null, empty or wholly unparsable list returns false before any SQL is sent.
            if (idList.Length == 0)
            {
                return false;
            }
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from pb_systemerrorlogs ");
            // The IDs are joined into the statement text instead of being passed as parameters, so
            // the IN list holds only the integers re-formatted above.
            strSql.Append(" where LogID in (" + idList.ToString() + ")  ");
            int rows = DbHelperMySQL.ExecuteSql(strSql.ToString());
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
        public DormeVo.Model.pb_systemerrorlogs GetModel(int LogID)
        {

            // Returns the mapped row when the key exists, or null when no row has this LogID.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select LogID,ModuleID,ActionDate,ActionIP,ErrorContent from pb_systemerrorlogs ");
            strSql.Append(" where LogID=?LogID");
            MySqlParameter[] parameters = {
					new MySqlParameter("?LogID", MySqlDbType.Int32)			};
            parameters[0].Value = LogID;

            DormeVo.Model.pb_systemerrorlogs model = new DormeVo.Model.pb_systemerrorlogs();
            DataSet ds = DbHelperMySQL.Query(strSql.ToString(), parameters);
            // Only Rows[0] is mapped; any further matching rows are ignored.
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
        public DormeVo.Model.pb_systemerrorlogs DataRowToModel(DataRow row)
        {
            // A null row yields a new, empty model rather than null.
            DormeVo.Model.pb_systemerrorlogs model = new DormeVo.Model.pb_systemerrorlogs();
            if (row != null)
            {
                // Numeric and date columns are parsed from their text only when it is not empty; a
                // database NULL arrives as DBNull, whose ToString is empty, so the property keeps
                // its default.
                if (row["LogID"] != null && row["LogID"].ToString() != "")
                {
                    model.LogID = int.Parse(row["LogID"].ToString());
                }
                if (row["ModuleID"] != null && row["ModuleID"].ToString() != "")
                {
                    model.ModuleID = int.Parse(row["ModuleID"].ToString());
                }
                if (row["ActionDate"] != null && row["ActionDate"].ToString() != "")
                {
                    model.ActionDate = DateTime.Parse(row["ActionDate"].ToString());
                }
                // Text columns skip the empty check, so a NULL ActionIP or ErrorContent becomes an
                // empty string.
                if (row["ActionIP"] != null)
                {
                    model.ActionIP = row["ActionIP"].ToString();
                }
                if (row["ErrorContent"] != null)
                {
                    model.ErrorContent = row["ErrorContent"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // strWhere is appended verbatim after WHERE and must be valid MySQL; a blank or
            // whitespace string returns every row, and a null one throws at Trim.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select LogID,ModuleID,ActionDate,ActionIP,ErrorContent ");
            strSql.Append(" FROM pb_systemerrorlogs ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperMySQL.Query(strSql.ToString());
        }

        #endregion  BasicMethod
    }
}
