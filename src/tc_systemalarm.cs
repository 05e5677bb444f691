/*
 * Reads and writes rows of the tc_systemalarm table through the static DbHelperMySQL helper. Each
 * method builds SQL text with ?-prefixed placeholders, binds MySqlParameter values by array index,
 * and turns the helper's affected-row count or DataSet into a bool, int, model or DataSet.
 * GetModel passes the first returned row to DataRowToModel for mapping. The class keeps no fields,
 * so its methods share no state and may be called in any order.
 */
using System;
using System.Data;
using System.Text;
using DormeVo.DBUtility;
using DormeVo.IDAL;
using DormeVo.Model;
using System.Collections.Generic;
using MySql.Data.MySqlClient;

namespace DormeVo.MySQLDAL
{
    /// <summary>
    /// 系统报警
    /// </summary>
    public class tc_systemalarm:Itc_systemalarm
	{	
		public tc_systemalarm()
		{}

        /// <summary>
        /// 转发状态
        /// </summary>
        public bool UpdateUploadState(int recordID, bool IsUpload)
        {
            // Sets only the IsUpload flag of one row. The result is true only when ExecuteSql
            // reports at least one affected row, so a recordID with no matching row yields false.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update tc_systemalarm set ");
            strSql.Append("IsUpload=?IsUpload");
            strSql.Append(" where RecordId=?RecordId");
            MySqlParameter[] parameters = {
					new MySqlParameter("?IsUpload", MySqlDbType.Bit),
                    new MySqlParameter("?RecordId", MySqlDbType.Int32,4)};
            parameters[0].Value = IsUpload;
            parameters[1].Value = recordID;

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
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
		return DormeVo.DBUtility.DbHelperMySQL.GetMaxID("RecordId", "tc_systemalarm"); 
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int RecordId)
		{
			StringBuilder strSql=new StringBuilder();
			// The query yields a single count for the key, which DbHelperMySQL.Exists turns into
			// the boolean result.
			strSql.Append("select count(1) from tc_systemalarm");
			strSql.Append(" where RecordId=?RecordId");
			MySqlParameter[] parameters = {
					new MySqlParameter("?RecordId", MySqlDbType.Int32)			};
			parameters[0].Value = RecordId;

			return DbHelperMySQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(DormeVo.Model.tc_systemalarm model)
		{
			// RecordId is not in the column list, so this method does not set it. The int returned
			// is ExecuteSql's affected-row count, not the new RecordId.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into tc_systemalarm(");
			strSql.Append("ChannleID,AlarmType,AlarmDesc,AlarmDate,StationNo,source_id,data_source,IsSendSAAS)");
			strSql.Append(" values (");
			strSql.Append("?ChannleID,?AlarmType,?AlarmDesc,?AlarmDate,?StationNo,?source_id,?data_source,?IsSendSAAS)");
			MySqlParameter[] parameters = {
					new MySqlParameter("?ChannleID", MySqlDbType.Int32,11),
					new MySqlParameter("?AlarmType", MySqlDbType.Int32,11),
					new MySqlParameter("?AlarmDesc", MySqlDbType.VarChar,500),
					new MySqlParameter("?AlarmDate", MySqlDbType.DateTime),
					new MySqlParameter("?StationNo", MySqlDbType.VarChar,10),
					new MySqlParameter("?source_id", MySqlDbType.VarChar,500),
					new MySqlParameter("?data_source", MySqlDbType.Int32,11),
                    new MySqlParameter("?IsSendSAAS", MySqlDbType.Bit)
                                        };
			// Values are assigned by index, so each assignment must line up with the parameter
			// array above.
			parameters[0].Value = model.ChannleID;
			parameters[1].Value = model.AlarmType;
			parameters[2].Value = model.AlarmDesc;
			parameters[3].Value = model.AlarmDate;
			parameters[4].Value = model.StationNo;
            parameters[5].Value = model.source_id;
            parameters[6].Value = model.data_source;
            parameters[7].Value = model.IsSendSAAS;

            return DbHelperMySQL.ExecuteSql(strSql.ToString(), parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(DormeVo.Model.tc_systemalarm model)
		{
			// Overwrites every column except RecordId in the row whose RecordId matches the model,
			// with index 8 binding that key. Returns false when no row is affected, for example
			// when model.RecordId does not exist.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update tc_systemalarm set ");
			strSql.Append("ChannleID=?ChannleID,");
			strSql.Append("AlarmType=?AlarmType,");
			strSql.Append("AlarmDesc=?AlarmDesc,");
			strSql.Append("AlarmDate=?AlarmDate,");
			strSql.Append("StationNo=?StationNo,");
			strSql.Append("source_id=?source_id,");
			strSql.Append("data_source=?data_source,");
            strSql.Append("IsSendSAAS=?IsSendSAAS");
            strSql.Append(" where RecordId=?RecordId");
			MySqlParameter[] parameters = {
					new MySqlParameter("?ChannleID", MySqlDbType.Int32,11),
					new MySqlParameter("?AlarmType", MySqlDbType.Int32,11),
					new MySqlParameter("?AlarmDesc", MySqlDbType.VarChar,500),
					new MySqlParameter("?AlarmDate", MySqlDbType.DateTime),
					new MySqlParameter("?StationNo", MySqlDbType.VarChar,10),
					new MySqlParameter("?source_id", MySqlDbType.VarChar,500),
					new MySqlParameter("?data_source", MySqlDbType.Int32,11),
                    new MySqlParameter("?IsSendSAAS", MySqlDbType.Bit),
					new MySqlParameter("?RecordId", MySqlDbType.Int32,11)};
			parameters[0].Value = model.ChannleID;
			parameters[1].Value = model.AlarmType;
			parameters[2].Value = model.AlarmDesc;
			parameters[3].Value = model.AlarmDate;
			parameters[4].Value = model.StationNo;
			parameters[5].Value = model.source_id;
			parameters[6].Value = model.data_source;
            parameters[7].Value = model.IsSendSAAS;
            parameters[8].Value = model.RecordId;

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
		public bool Delete(int RecordId)
		{
			
			// Returns true only when at least one row was removed, so an absent RecordId gives
			// false.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from tc_systemalarm ");
			strSql.Append(" where RecordId=?RecordId");
			MySqlParameter[] parameters = {
					new MySqlParameter("?RecordId", MySqlDbType.Int32)			};
			parameters[0].Value = RecordId;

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
		public bool DeleteList(string RecordIdlist )
		{
			// Each comma-separated entry becomes its own integer parameter. For "3, 7" the loop
			// binds ?RecordId0=3 and ?RecordId1=7 and builds "RecordId in
			// (?RecordId0,?RecordId1)". A null list becomes "", which splits into one empty entry.
			// That entry, or any non-integer entry such as one left by a trailing comma, returns
			// false before any SQL runs.
			string[] ids = (RecordIdlist ?? "").Split(',');
			List<string> names = new List<string>();
			List<MySqlParameter> parameters = new List<MySqlParameter>();
			foreach (string id in ids)
			{
				int value;
				if (!int.TryParse(id.Trim(), out value))
				{
					return false;
				}
				// Naming by the current count keeps each placeholder unique and matches its
				// position in the list.
				string name = "?RecordId" + parameters.Count;
				MySqlParameter parameter = new MySqlParameter(name, MySqlDbType.Int32);
				parameter.Value = value;
				parameters.Add(parameter);
				names.Add(name);
			}
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from tc_systemalarm ");
			strSql.Append(" where RecordId in ("+string.Join(",", names.ToArray()) + ")  ");
            int rows = DbHelperMySQL.ExecuteSql(strSql.ToString(), parameters.ToArray());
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
		public DormeVo.Model.tc_systemalarm GetModel(int RecordId)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select RecordId,ChannleID,AlarmType,AlarmDesc,AlarmDate,StationNo,source_id,data_source,IsSendSAAS from tc_systemalarm ");
			strSql.Append(" where RecordId=?RecordId");
			MySqlParameter[] parameters = {
					new MySqlParameter("?RecordId", MySqlDbType.Int32)			};
			parameters[0].Value = RecordId;

			DataSet ds=DbHelperMySQL.Query(strSql.ToString(),parameters);
			// Only the first row of the first table is mapped. When the RecordId matches nothing,
			// the method returns null rather than an empty model.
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
		public DormeVo.Model.tc_systemalarm DataRowToModel(DataRow row)
		{
			DormeVo.Model.tc_systemalarm model=new DormeVo.Model.tc_systemalarm();
			// A null row returns a model with every property at its default. A database NULL
			// arrives as DBNull.Value, whose ToString() is empty, so the empty-string checks skip
			// such columns instead of letting Parse throw.
			if (row != null)
			{
				if(row["RecordId"]!=null && row["RecordId"].ToString()!="")
				{
					model.RecordId=int.Parse(row["RecordId"].ToString());
				}
				if(row["ChannleID"]!=null && row["ChannleID"].ToString()!="")
				{
					model.ChannleID=Int32.Parse(row["ChannleID"].ToString());
				}
				if(row["AlarmType"]!=null && row["AlarmType"].ToString()!="")
				{
					model.AlarmType=int.Parse(row["AlarmType"].ToString());
				}
				// The string columns skip the empty-string check, so a NULL AlarmDesc, StationNo
				// or source_id becomes an empty string rather than keeping the model's default.
				if(row["AlarmDesc"]!=null)
				{
					model.AlarmDesc=row["AlarmDesc"].ToString();
				}
				if(row["AlarmDate"]!=null && row["AlarmDate"].ToString()!="")
				{
					model.AlarmDate=DateTime.Parse(row["AlarmDate"].ToString());
				}
				if(row["StationNo"]!=null)
				{
					model.StationNo=row["StationNo"].ToString();
				}
				if(row["source_id"]!=null)
				{
					model.source_id=row["source_id"].ToString();
				}
				if(row["data_source"]!=null && row["data_source"].ToString()!="")
				{
					model.data_source=int.Parse(row["data_source"].ToString());
				}
				if (row["IsSendSAAS"] != null && row["IsSendSAAS"].ToString() != "")
                {
                    // Both numeric and boolean text forms are accepted. "1" matches directly,
                    // "True" matches after ToLower, and any other non-empty text, such as "0" or
                    // "False", sets false.
                    if ((row["IsSendSAAS"].ToString() == "1") || (row["IsSendSAAS"].ToString().ToLower() == "true"))
                    {
                        model.IsSendSAAS = true;
                    }
                    else
                    {
                        model.IsSendSAAS = false;
                    }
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
			strSql.Append("select RecordId,ChannleID,AlarmType,AlarmDesc,AlarmDate,StationNo,source_id,data_source,IsSendSAAS ");
			strSql.Append(" FROM tc_systemalarm ");
			// strWhere is appended unchanged after " where ", so it must be a complete condition
			// with its own values. Empty or whitespace-only text returns every row, and a null
			// argument throws at Trim.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperMySQL.Query(strSql.ToString());
		}



        /// <summary>
        /// 判断相同报警是否存在，如果不存在则执行报警插入
        /// </summary>
        public bool Save_SystemAlarm(int ChannelID, string StationNo, int AlarmType, string AlarmDesc, DateTime AlarmDate,int seconds)
        {
            // Inserts one row built from a single-row derived table t, but only when NOT EXISTS
            // finds no alarm with the same StationNo, ChannleID and AlarmType whose AlarmDate is
            // at or after AlarmDate minus seconds. With seconds=60 and AlarmDate 10:05:00, a
            // matching alarm at 10:04:30 blocks the insert while one at 10:03:59 does not, and a
            // matching alarm later than AlarmDate also blocks it. AlarmDesc is not compared, and
            // source_id, data_source and IsSendSAAS are not written. Returns true only when a row
            // was inserted.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into tc_systemalarm(");
            strSql.Append("ChannleID,AlarmType,AlarmDesc,AlarmDate,StationNo)");
            strSql.Append(" select ChannleID,AlarmType,AlarmDesc,AlarmDate,StationNo from ");
            strSql.Append("(SELECT ?ChannleID as ChannleID,?StationNo as StationNo,?AlarmType as AlarmType,?AlarmDesc as AlarmDesc,?AlarmDate as AlarmDate) t ");
            strSql.Append("WHERE NOT EXISTS ");
            strSql.Append("(SELECT 1 FROM tc_systemalarm u WHERE u.StationNo=t.StationNo and u.ChannleID=t.ChannleID and u.AlarmType=t.AlarmType and u.AlarmDate>=date_sub(t.AlarmDate,interval ?seconds second));");
            MySqlParameter[] parameters = {
					new MySqlParameter("?ChannleID", MySqlDbType.Int32,11),
					new MySqlParameter("?StationNo", MySqlDbType.VarChar,10),
					new MySqlParameter("?AlarmType", MySqlDbType.Int32,11),
					new MySqlParameter("?AlarmDesc", MySqlDbType.VarChar,500),
					new MySqlParameter("?AlarmDate", MySqlDbType.DateTime),
                    new MySqlParameter("?seconds", MySqlDbType.Int32,11)};
            // Values are bound by index. seconds feeds the date_sub interval, so a negative value
            // moves the window's lower bound after AlarmDate.
            parameters[0].Value = ChannelID;
            parameters[1].Value = StationNo;
            parameters[2].Value = AlarmType;
            parameters[3].Value = AlarmDesc;
            parameters[4].Value = AlarmDate;
            parameters[5].Value = seconds;

            return DbHelperMySQL.ExecuteSql(strSql.ToString(), parameters) > 0;
        }
	}
}
