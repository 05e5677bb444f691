/*
 * Reads and writes rows of the pb_sysparam table, where each record is keyed by RecordId and holds
 * a name plus integer, character, varchar, float and datetime value columns. Every method builds
 * SQL text and passes it to the static DbHelperMySQL class to run. Single-record methods bind
 * their values through named MySqlParameter objects. DealBySAAS and DeleteAllTable instead collect
 * several statements and run them in one ExecuteSqlTran call, reporting success only when its
 * result equals the number of statements queued. GetModel turns the first matching row into a
 * model through DataRowToModel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using MySql.Data.MySqlClient;
using DormeVo.IDAL;
using DormeVo.DBUtility;
namespace DormeVo.MySQLDAL
{
	/// <summary>
	/// 数据访问类:pb_sysparam
	/// </summary>
	public class pb_sysparam:Ipb_sysparam
	{
		/// <summary>
		/// The class has no fields, and every method works only through static DbHelperMySQL calls,
		/// so instances carry no state between calls.
		/// </summary>
		public pb_sysparam()
		{}

        /// <summary>
        /// 读取数据库最大ID
        /// </summary>
        /// <returns></returns>
        public int GetMaxId()
        {
            // Passes the key column and table name to the helper. Add inserts whatever RecordId
            // the model carries instead of letting the database assign one, so the caller has to
            // choose that key.
            return DbHelperMySQL.GetMaxID("RecordId", "pb_sysparam");
        }

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int RecordId)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from pb_sysparam");
			// ?RecordId is a placeholder that the connector fills from the parameter of the same
			// name, so the value is never pasted into the SQL text.
			strSql.Append(" where RecordId=?RecordId");
			MySqlParameter[] parameters = {
					new MySqlParameter("?RecordId", MySqlDbType.Int32)			};
			parameters[0].Value = RecordId;

			return DbHelperMySQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(DormeVo.Model.pb_sysparam model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into pb_sysparam(");
            strSql.Append("RecordId,ParamName,IntParam,CharParam,VarCharParam,FloatParam,DatetimeParam)");
			strSql.Append(" values (");
            strSql.Append("?RecordId,?ParamName,?IntParam,?CharParam,?VarCharParam,?FloatParam,?DatetimeParam)");
			// Parameters bind by name, so this array order, with RecordId last, need not follow
			// the column list; each index assigned below must still match its position here.
			MySqlParameter[] parameters = {
					new MySqlParameter("?ParamName", MySqlDbType.VarChar,100),
					new MySqlParameter("?IntParam", MySqlDbType.Int32,11),
					new MySqlParameter("?CharParam", MySqlDbType.VarChar,1),
					new MySqlParameter("?VarCharParam", MySqlDbType.VarChar,100),
					new MySqlParameter("?FloatParam", MySqlDbType.Float),
					new MySqlParameter("?DatetimeParam", MySqlDbType.DateTime),
					new MySqlParameter("?RecordId", MySqlDbType.Int32,11)};
			parameters[0].Value = model.ParamName;
			parameters[1].Value = model.IntParam;
			parameters[2].Value = model.CharParam;
			parameters[3].Value = model.VarCharParam;
			parameters[4].Value = model.FloatParam;
			parameters[5].Value = model.DatetimeParam;
			parameters[6].Value = model.RecordId;

			// Returns the helper's result for this single insert statement unchanged.
			return DbHelperMySQL.ExecuteSql(strSql.ToString(),parameters);
		}

	    /// <summary>
		/// SAAS处理数据
		/// </summary>
		public bool DealBySAAS(List<DormeVo.Model.SysParam_SAAS> SysParam_list)
		{
            // Statements are only collected here; they all run together in one transactional call
            // after the loop.
            List<CommandInfo> comList = new List<CommandInfo>();
            foreach (DormeVo.Model.SysParam_SAAS sysParam in SysParam_list)
            {
                // The comparison is exact and case sensitive, so an entry typed "Add", or any type
                // other than "add" or "update", adds no statements and is skipped without notice.
                if (sysParam.type == "add")
                {
                    foreach (DormeVo.Model.pb_sysparam model in sysParam.sysparamList)
                    {
                        CommandInfo info = new CommandInfo();
                        StringBuilder strSql = new StringBuilder();
                        strSql.Append("insert into pb_sysparam(");
                        strSql.Append("RecordId,ParamName,IntParam,CharParam,VarCharParam,FloatParam,DatetimeParam)");
                        strSql.Append(" values (");
                        strSql.Append("?RecordId,?ParamName,?IntParam,?CharParam,?VarCharParam,?FloatParam,?DatetimeParam)");
                        MySqlParameter[] parameters = {
					new MySqlParameter("?ParamName", MySqlDbType.VarChar,100),
					new MySqlParameter("?IntParam", MySqlDbType.Int32,11),
					new MySqlParameter("?CharParam", MySqlDbType.VarChar,1),
					new MySqlParameter("?VarCharParam", MySqlDbType.VarChar,100),
					new MySqlParameter("?FloatParam", MySqlDbType.Float),
					new MySqlParameter("?DatetimeParam", MySqlDbType.DateTime),
					new MySqlParameter("?RecordId", MySqlDbType.Int32,11)};
                        parameters[0].Value = model.ParamName;
                        parameters[1].Value = model.IntParam;
                        parameters[2].Value = model.CharParam;
                        parameters[3].Value = model.VarCharParam;
                        parameters[4].Value = model.FloatParam;
                        parameters[5].Value = model.DatetimeParam;
                        parameters[6].Value = model.RecordId;

                        info.CommandText = strSql.ToString();
                        info.Parameters = parameters;
                        info.EffentNextType = EffentNextType.ExcuteEffectRows;
                        comList.Add(info);
                    }
                }
                else if (sysParam.type == "update")
                {
                    foreach (DormeVo.Model.pb_sysparam model in sysParam.sysparamList)
                    {
                        CommandInfo info = new CommandInfo();
                        StringBuilder strSql = new StringBuilder();
                        strSql.Append("update pb_sysparam set ");
                        strSql.Append("ParamName=?ParamName,");
                        strSql.Append("IntParam=?IntParam,");
                        strSql.Append("CharParam=?CharParam,");
                        strSql.Append("VarCharParam=?VarCharParam,");
                        strSql.Append("FloatParam=?FloatParam,");
                        strSql.Append("DatetimeParam=?DatetimeParam");
                        // Every column except the key is overwritten, so each model must carry all
                        // of its values, not just the ones that changed.
                        strSql.Append(" where RecordId=?RecordId");
                        MySqlParameter[] parameters = {
					new MySqlParameter("?ParamName", MySqlDbType.VarChar,100),
					new MySqlParameter("?IntParam", MySqlDbType.Int32,11),
					new MySqlParameter("?CharParam", MySqlDbType.VarChar,1),
					new MySqlParameter("?VarCharParam", MySqlDbType.VarChar,100),
					new MySqlParameter("?FloatParam", MySqlDbType.Float),
					new MySqlParameter("?DatetimeParam", MySqlDbType.DateTime),
					new MySqlParameter("?RecordId", MySqlDbType.Int32,11)};
                        parameters[0].Value = model.ParamName;
                        parameters[1].Value = model.IntParam;
                        parameters[2].Value = model.CharParam;
                        parameters[3].Value = model.VarCharParam;
                        parameters[4].Value = model.FloatParam;
                        parameters[5].Value = model.DatetimeParam;
                        parameters[6].Value = model.RecordId;

                        info.CommandText = strSql.ToString();
                        info.Parameters = parameters;
                        info.EffentNextType = EffentNextType.ExcuteEffectRows;
                        comList.Add(info);
                    }
                }
            }
            // Success means the helper's result equals the number of queued commands. For example,
            // three adds and two updates need a result of 5.
            int result = DbHelperMySQL.ExecuteSqlTran(comList);
            if (result == comList.Count)
                return true;
            else
                return false;
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(DormeVo.Model.pb_sysparam model)
		{
			StringBuilder strSql=new StringBuilder();
			// As in the update branch of DealBySAAS, the whole row is rewritten from the model and
			// matched by RecordId.
			strSql.Append("update pb_sysparam set ");
			strSql.Append("ParamName=?ParamName,");
			strSql.Append("IntParam=?IntParam,");
			strSql.Append("CharParam=?CharParam,");
			strSql.Append("VarCharParam=?VarCharParam,");
			strSql.Append("FloatParam=?FloatParam,");
			strSql.Append("DatetimeParam=?DatetimeParam");
			strSql.Append(" where RecordId=?RecordId");
			MySqlParameter[] parameters = {
					new MySqlParameter("?ParamName", MySqlDbType.VarChar,100),
					new MySqlParameter("?IntParam", MySqlDbType.Int32,11),
					new MySqlParameter("?CharParam", MySqlDbType.VarChar,1),
					new MySqlParameter("?VarCharParam", MySqlDbType.VarChar,100),
					new MySqlParameter("?FloatParam", MySqlDbType.Float),
					new MySqlParameter("?DatetimeParam", MySqlDbType.DateTime),
					new MySqlParameter("?RecordId", MySqlDbType.Int32,11)};
			parameters[0].Value = model.ParamName;
			parameters[1].Value = model.IntParam;
			parameters[2].Value = model.CharParam;
			parameters[3].Value = model.VarCharParam;
			parameters[4].Value = model.FloatParam;
			parameters[5].Value = model.DatetimeParam;
			parameters[6].Value = model.RecordId;

			int rows=DbHelperMySQL.ExecuteSql(strSql.ToString(),parameters);
			// Returns true when the helper reports at least one affected row; a RecordId that
			// matches no row gives false.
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
		public bool Delete(int RecordId)
		{

			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from pb_sysparam ");
			strSql.Append(" where RecordId=?RecordId");
			MySqlParameter[] parameters = {
					new MySqlParameter("?RecordId", MySqlDbType.Int32)			};
			parameters[0].Value = RecordId;

			// Returns false when no row had this RecordId.
			int rows=DbHelperMySQL.ExecuteSql(strSql.ToString(),parameters);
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
		public bool DeleteList(string RecordIdlist )
		{
			StringBuilder idList=new StringBuilder();
			// A null list is treated as empty. Each comma-separated piece is trimmed and kept only
			// if it parses as an int, so " 3, x ,7" becomes "3,7".
			foreach (string id in (RecordIdlist ?? "").Split(','))
			{
				int recordId;
				if (int.TryParse(id.Trim(), out recordId))
				{
					if (idList.Length > 0)
					{
						idList.Append(",");
					}
					idList.Append(recordId);
				}
			}
			// When no valid id remains, for example with an empty or all-text list, no statement
			// is sent and the method returns false.
			if (idList.Length == 0)
			{
				return false;
			}
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from pb_sysparam ");
			// Only the integers re-formatted into idList reach this concatenated text.
			strSql.Append(" where RecordId in ("+idList + ")  ");
			int rows=DbHelperMySQL.ExecuteSql(strSql.ToString());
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
		public DormeVo.Model.pb_sysparam GetModel(int RecordId)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select RecordId,ParamName,IntParam,CharParam,VarCharParam,FloatParam,DatetimeParam from pb_sysparam ");
			strSql.Append(" where RecordId=?RecordId");
			MySqlParameter[] parameters = {
					new MySqlParameter("?RecordId", MySqlDbType.Int32)			};
			parameters[0].Value = RecordId;

			DormeVo.Model.pb_sysparam model=new  DormeVo.Model.pb_sysparam();
			DataSet ds=DbHelperMySQL.Query(strSql.ToString(),parameters);
			// Only the first row is used. When no row matches, the method returns null rather than
			// an empty model.
			if(ds.Tables[0].Rows.Count>0)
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
		public DormeVo.Model.pb_sysparam DataRowToModel(DataRow row)
		{
			DormeVo.Model.pb_sysparam model=new DormeVo.Model.pb_sysparam();
			// A null row yields a model with default values instead of raising an exception.
			if (row != null)
			{
				// A database NULL arrives as DBNull, whose ToString is empty. Numeric and date
				// fields therefore keep their defaults, while text fields become empty strings.
				if(row["RecordId"]!=null && row["RecordId"].ToString()!="")
				{
					model.RecordId=int.Parse(row["RecordId"].ToString());
				}
				if(row["ParamName"]!=null)
				{
					model.ParamName=row["ParamName"].ToString();
				}
				if(row["IntParam"]!=null && row["IntParam"].ToString()!="")
				{
					model.IntParam=int.Parse(row["IntParam"].ToString());
				}
				if(row["CharParam"]!=null)
				{
					model.CharParam=row["CharParam"].ToString();
				}
				if(row["VarCharParam"]!=null)
				{
					model.VarCharParam=row["VarCharParam"].ToString();
				}
				if(row["FloatParam"]!=null && row["FloatParam"].ToString()!="")
				{
					// The float column is read through its text form into a decimal property.
					model.FloatParam=decimal.Parse(row["FloatParam"].ToString());
				}
				if(row["DatetimeParam"]!=null && row["DatetimeParam"].ToString()!="")
				{
					// The date goes through text and then DateTime.Parse, so the current culture
					// has to format and parse the value the same way.
					model.DatetimeParam=DateTime.Parse(row["DatetimeParam"].ToString());
				}
			}
			return model;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select RecordId,ParamName,IntParam,CharParam,VarCharParam,FloatParam,DatetimeParam ");
			strSql.Append(" FROM pb_sysparam ");
			// strWhere is appended verbatim after "where". A blank string means no filter, while a
			// null string throws on Trim.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// Results always come back ordered by RecordId.
			strSql.Append(" order by RecordId");
			return DbHelperMySQL.Query(strSql.ToString());
		}

        /// <summary>
        /// 删除日志及记录表的数据
        /// </summary>
        public bool DeleteAllTable()
        {
            // "show tables" lists the tables of the current database, one name per row in the
            // first column.
            string strSql = "show tables";
            DataSet ds = DbHelperMySQL.Query(strSql);
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                List<string> list = new List<string>();
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    string tableName = ds.Tables[0].Rows[i][0].ToString();
                    // Only the tables named in these cases are emptied. Any other table, including
                    // pb_sysparam itself, is left alone, and a listed name missing from the
                    // database simply never matches.
                    switch (tableName)
                    {
                        case "pb_systemerrorlogs":
                        case "pb_useractionlogs":
                        case "tc_chargerecordinfo":
                        case "tc_clearcarinforecords":
                        case "tc_opengaterecord":
                        case "tc_systemalarm":
                        case "tc_usercrdtm":
                        case "tc_usercrdtm_in":
                        case "tc_usercrdtmin_anomaly":
                        case "tc_usercrdtmout_anomaly":
                            {
                                // A delete without a where clause removes every row but keeps the
                                // table definition.
                                string sql = "delete from " + tableName;
                                list.Add(sql);
                            }
                            break;
                        default:
                            break;
                    }
                }
                // All the deletes run in one transactional call. The method returns true only when
                // that call's result equals the number of deletes queued.
                int result = DbHelperMySQL.ExecuteSqlTran(list);
                if (result == list.Count)
                    return true;
            }
            // This line is also reached when show tables returns no rows or when the transactional
            // result falls short of the number of deletes.
            return false;
        }
	}
}
