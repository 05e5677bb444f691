/*
 * Reads and writes the tc_opengaterecord table as DormeVo.Model.tc_opengaterecord objects through
 * DbHelperMySQL for the Itc_opengaterecord interface. Rows are keyed by RecordId: the single-row
 * methods bind it as ?RecordId, while DeleteList and GetList place their WHERE text straight into
 * the SQL. GetModel fetches one row and passes it to DataRowToModel. DataViewToList maps a whole
 * DataTable, which must also carry ChannelName and OperatorName columns that GetList does not
 * select. UpdateUploadState writes only the IsUpload flag, and no query in this class reads that
 * flag back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using MySql.Data.MySqlClient;
using DormeVo.IDAL;
using DormeVo.DBUtility;//Please add references
namespace DormeVo.MySQLDAL
{
	/// <summary>
	/// 数据访问类:tc_opengaterecord
	/// </summary>
	public class tc_opengaterecord:Itc_opengaterecord
	{
		public tc_opengaterecord()
		{}
        #region  BasicMethod
        ///<summary>
        /// 修改上传状态
        ///</summary>

        public bool UpdateUploadState(int recordID, bool IsUpload)
        {
            // Only IsUpload changes and every other column keeps its value, so a record need not
            // be loaded first; false means no row has this RecordId.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update tc_opengaterecord set ");
            strSql.Append("IsUpload=?IsUpload");
            strSql.Append(" where RecordId=?RecordId");
            MySqlParameter[] parameters = {
					new MySqlParameter("?IsUpload", MySqlDbType.Bit),
					new MySqlParameter("?RecordId",MySqlDbType.Int32,4)};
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
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int RecordId)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from tc_opengaterecord");
			strSql.Append(" where RecordId=?RecordId");
			MySqlParameter[] parameters = {
					new MySqlParameter("?RecordId", MySqlDbType.Int32)			};
			parameters[0].Value = RecordId;

			return DbHelperMySQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(DormeVo.Model.tc_opengaterecord model)
		{
			// RecordId and IsUpload are not in the column list, so their values come from the
			// table definition until UpdateUploadState sets IsUpload. The ExecuteSql result is
			// returned as is; Update and Delete read the same call's result as an affected-row
			// count.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into tc_opengaterecord(");
            strSql.Append("ChannelID,GateType,ImagePath,OperatorId,OperatorDate,source_id,data_source,IsSendSAAS,TriggerCarcode,TriggerEvent,Reasons)");
			strSql.Append(" values (");
            strSql.Append("?ChannelID,?GateType,?ImagePath,?OperatorId,?OperatorDate,?source_id,?data_source,?IsSendSAAS,?TriggerCarcode,?TriggerEvent,?Reasons)");
			MySqlParameter[] parameters = {
					new MySqlParameter("?ChannelID", MySqlDbType.Int32,11),
					new MySqlParameter("?GateType", MySqlDbType.Int32,11),
					new MySqlParameter("?ImagePath", MySqlDbType.VarChar,200),
					new MySqlParameter("?OperatorId", MySqlDbType.Int32,11),
					new MySqlParameter("?OperatorDate", MySqlDbType.DateTime),
					new MySqlParameter("?source_id", MySqlDbType.VarChar,500),
					new MySqlParameter("?data_source", MySqlDbType.Int32,11),
					new MySqlParameter("?IsSendSAAS", MySqlDbType.Bit),
					new MySqlParameter("?TriggerCarcode", MySqlDbType.VarChar,50),
					new MySqlParameter("?TriggerEvent", MySqlDbType.DateTime),
					new MySqlParameter("?Reasons", MySqlDbType.VarChar,100)};
			// Each value goes to the parameter at the same index in the array above, so a new
			// column must be added to the SQL text, the array and this list in matching positions.
			parameters[0].Value = model.ChannelID;
			parameters[1].Value = model.GateType;
			parameters[2].Value = model.ImagePath;
			parameters[3].Value = model.OperatorId;
			parameters[4].Value = model.OperatorDate;
			parameters[5].Value = model.source_id;
			parameters[6].Value = model.data_source;
			parameters[7].Value = model.IsSendSAAS;
			parameters[8].Value = model.TriggerCarcode;
			parameters[9].Value = model.TriggerEvent;
			parameters[10].Value = model.Reasons;

			return DbHelperMySQL.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(DormeVo.Model.tc_opengaterecord model)
		{
			// All eleven data columns are overwritten. A model built by DataViewToList leaves
			// source_id and data_source unset, so Update would write whatever those properties
			// then hold.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update tc_opengaterecord set ");
			strSql.Append("ChannelID=?ChannelID,");
			strSql.Append("GateType=?GateType,");
			strSql.Append("ImagePath=?ImagePath,");
			strSql.Append("OperatorId=?OperatorId,");
			strSql.Append("OperatorDate=?OperatorDate,");
			strSql.Append("source_id=?source_id,");
			strSql.Append("data_source=?data_source,");
			strSql.Append("IsSendSAAS=?IsSendSAAS,");
			strSql.Append("TriggerCarcode=?TriggerCarcode,");
			strSql.Append("TriggerEvent=?TriggerEvent,");
			strSql.Append("Reasons=?Reasons");
			strSql.Append(" where RecordId=?RecordId");
			MySqlParameter[] parameters = {
					new MySqlParameter("?ChannelID", MySqlDbType.Int32,11),
					new MySqlParameter("?GateType", MySqlDbType.Int32,11),
					new MySqlParameter("?ImagePath", MySqlDbType.VarChar,200),
					new MySqlParameter("?OperatorId", MySqlDbType.Int32,11),
					new MySqlParameter("?OperatorDate", MySqlDbType.DateTime),
					new MySqlParameter("?source_id", MySqlDbType.VarChar,500),
					new MySqlParameter("?data_source", MySqlDbType.Int32,11),
					new MySqlParameter("?IsSendSAAS", MySqlDbType.Bit),
					new MySqlParameter("?TriggerCarcode", MySqlDbType.VarChar,50),
					new MySqlParameter("?TriggerEvent", MySqlDbType.DateTime),
					new MySqlParameter("?Reasons", MySqlDbType.VarChar,100),
					new MySqlParameter("?RecordId", MySqlDbType.Int32,11)};
			parameters[0].Value = model.ChannelID;
			parameters[1].Value = model.GateType;
			parameters[2].Value = model.ImagePath;
			parameters[3].Value = model.OperatorId;
			parameters[4].Value = model.OperatorDate;
			parameters[5].Value = model.source_id;
			parameters[6].Value = model.data_source;
			parameters[7].Value = model.IsSendSAAS;
			parameters[8].Value = model.TriggerCarcode;
			parameters[9].Value = model.TriggerEvent;
			parameters[10].Value = model.Reasons;
			// ?RecordId is the last parameter and only picks the row; it is not itself changed.
			parameters[11].Value = model.RecordId;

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
		/// 删除一条数据
		/// </summary>
		public bool Delete(int RecordId)
		{
			
			// Removes the row outright; no query in this class filters on a delete flag.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from tc_opengaterecord ");
			strSql.Append(" where RecordId=?RecordId");
			MySqlParameter[] parameters = {
					new MySqlParameter("?RecordId", MySqlDbType.Int32)			};
			parameters[0].Value = RecordId;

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
			// Keeps only the parts that int.TryParse accepts after spaces and single quotes are
			// trimmed, joined by commas: "12,'15', abc" becomes "12,15". A null list is read as
			// empty.
			StringBuilder idList=new StringBuilder();
			foreach (string part in (RecordIdlist ?? "").Split(','))
			{
				int id;
				if (int.TryParse(part.Trim().Trim('\''), out id))
				{
					if (idList.Length > 0) idList.Append(",");
					idList.Append(id);
				}
			}
			// With nothing to delete the method returns false before any query, since an empty IN
			// list is not valid SQL.
			if (idList.Length == 0)
			{
				return false;
			}
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from tc_opengaterecord ");
			// The inserted text holds only digits, minus signs and commas from the rebuilt list,
			// which is why this call passes no parameters.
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
		public DormeVo.Model.tc_opengaterecord GetModel(int RecordId)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select RecordId,ChannelID,GateType,ImagePath,OperatorId,OperatorDate,source_id,data_source,IsSendSAAS,TriggerCarcode,TriggerEvent,Reasons from tc_opengaterecord ");
			strSql.Append(" where RecordId=?RecordId");
			MySqlParameter[] parameters = {
					new MySqlParameter("?RecordId", MySqlDbType.Int32)			};
			parameters[0].Value = RecordId;

			DormeVo.Model.tc_opengaterecord model=new DormeVo.Model.tc_opengaterecord();
			DataSet ds=DbHelperMySQL.Query(strSql.ToString(),parameters);
			// Only the first row is mapped; no match returns null rather than an empty model.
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
		public DormeVo.Model.tc_opengaterecord DataRowToModel(DataRow row)
		{
			// A null row gives a model with default values only. Numeric and date columns are
			// parsed only when their text is nonempty, and DBNull prints as an empty string, so
			// null values leave the defaults.
			DormeVo.Model.tc_opengaterecord model=new DormeVo.Model.tc_opengaterecord();
			if (row != null)
			{
				if(row["RecordId"]!=null && row["RecordId"].ToString()!="")
				{
					model.RecordId=int.Parse(row["RecordId"].ToString());
				}
				if(row["ChannelID"]!=null && row["ChannelID"].ToString()!="")
				{
					model.ChannelID=int.Parse(row["ChannelID"].ToString());
				}
				if(row["GateType"]!=null && row["GateType"].ToString()!="")
				{
					model.GateType=int.Parse(row["GateType"].ToString());
				}
				// String columns like this one are copied whenever the column exists, so a DBNull
				// value becomes an empty string rather than staying unset.
				if(row["ImagePath"]!=null)
				{
					model.ImagePath=row["ImagePath"].ToString();
				}
				if(row["OperatorId"]!=null && row["OperatorId"].ToString()!="")
				{
					model.OperatorId=int.Parse(row["OperatorId"].ToString());
				}
				if(row["OperatorDate"]!=null && row["OperatorDate"].ToString()!="")
				{
					model.OperatorDate=DateTime.Parse(row["OperatorDate"].ToString());
				}
				if(row["source_id"]!=null)
				{
					model.source_id=row["source_id"].ToString();
				}
				if(row["data_source"]!=null && row["data_source"].ToString()!="")
				{
					model.data_source=int.Parse(row["data_source"].ToString());
				}
				if(row["IsSendSAAS"]!=null && row["IsSendSAAS"].ToString()!="")
				{
					// "1" or any casing of "true" gives true, so both a numeric bit and a Boolean
					// that prints as "True" map to true; any other nonempty text gives false.
					if((row["IsSendSAAS"].ToString()=="1")||(row["IsSendSAAS"].ToString().ToLower()=="true"))
					{
						model.IsSendSAAS=true;
					}
					else
					{
						model.IsSendSAAS=false;
					}
				}
				if(row["TriggerCarcode"]!=null)
				{
					model.TriggerCarcode=row["TriggerCarcode"].ToString();
				}
				if(row["TriggerEvent"]!=null && row["TriggerEvent"].ToString()!="")
				{
					model.TriggerEvent=DateTime.Parse(row["TriggerEvent"].ToString());
				}
				if(row["Reasons"]!=null)
				{
					model.Reasons=row["Reasons"].ToString();
				}
			}
			return model;
		}

        /// <summary>
        /// 列表数据
        /// </summary>
        public List<DormeVo.Model.tc_opengaterecord> DataViewToList(DataTable dt)
		{
            // A table with no rows gives an empty list, not null; dt itself must not be null,
            // because Rows is read at once.
            List<DormeVo.Model.tc_opengaterecord> Listdd = new List<DormeVo.Model.tc_opengaterecord>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
                DormeVo.Model.tc_opengaterecord model;
				for (int n = 0; n < rowsCount; n++)
				{
                    model = new DormeVo.Model.tc_opengaterecord();
                    // Unlike DataRowToModel, this method skips source_id and data_source, and it
                    // leaves ImagePath unset when the column text is empty.
                    if (dt.Rows[n]["RecordId"] != null && dt.Rows[n]["RecordId"].ToString() != "")
                    {
                        model.RecordId = int.Parse(dt.Rows[n]["RecordId"].ToString());
                    }
                    if (dt.Rows[n]["ChannelID"] != null && dt.Rows[n]["ChannelID"].ToString() != "")
                    {
                        model.ChannelID = int.Parse(dt.Rows[n]["ChannelID"].ToString());
                    }
                    if (dt.Rows[n]["GateType"] != null && dt.Rows[n]["GateType"].ToString() != "")
                    {
                        model.GateType = int.Parse(dt.Rows[n]["GateType"].ToString());
                    }
                    if (dt.Rows[n]["ImagePath"] != null && dt.Rows[n]["ImagePath"].ToString() != "")
                    {
                        model.ImagePath = dt.Rows[n]["ImagePath"].ToString();
                    }
                    if (dt.Rows[n]["OperatorId"] != null && dt.Rows[n]["OperatorId"].ToString() != "")
                    {
                        model.OperatorId = int.Parse(dt.Rows[n]["OperatorId"].ToString());
                    }
                    if (dt.Rows[n]["OperatorDate"] != null && dt.Rows[n]["OperatorDate"].ToString() != "")
                    {
                        model.OperatorDate = DateTime.Parse(dt.Rows[n]["OperatorDate"].ToString());
                    }
                    // ChannelName and OperatorName are not in GetList's select, so dt must come
                    // from a query that supplies them; the DataRow indexer throws an
                    // ArgumentException for a column the table lacks.
                    if (dt.Rows[n]["ChannelName"] != null && dt.Rows[n]["ChannelName"].ToString() != "")
                    {
                        model.ChannelName = dt.Rows[n]["ChannelName"].ToString();
                    }
                    if (dt.Rows[n]["OperatorName"] != null && dt.Rows[n]["OperatorName"].ToString() != "")
                    {
                        model.OperatorName = dt.Rows[n]["OperatorName"].ToString();
                    }
                    if (dt.Rows[n]["IsSendSAAS"] != null && dt.Rows[n]["IsSendSAAS"].ToString() != "")
                    {
                        if ((dt.Rows[n]["IsSendSAAS"].ToString() == "1") || (dt.Rows[n]["IsSendSAAS"].ToString().ToLower() == "true"))
                        {
                            model.IsSendSAAS = true;
                        }
                        else
                        {
                            model.IsSendSAAS = false;
                        }
                    }
                    // TriggerCarcode and Reasons are copied even when empty, so DBNull becomes an
                    // empty string here, as in DataRowToModel.
                    if (dt.Rows[n]["TriggerCarcode"] != null)
                    {
                        model.TriggerCarcode = dt.Rows[n]["TriggerCarcode"].ToString();
                    }
                    if (dt.Rows[n]["TriggerEvent"] != null && dt.Rows[n]["TriggerEvent"].ToString() != "")
                    {
                        model.TriggerEvent = DateTime.Parse(dt.Rows[n]["TriggerEvent"].ToString());
                    }
                    if (dt.Rows[n]["Reasons"] != null)
                    {
                        model.Reasons = dt.Rows[n]["Reasons"].ToString();
                    }
                    Listdd.Add(model);
				}
			}
			return Listdd;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select RecordId,ChannelID,GateType,ImagePath,OperatorId,OperatorDate,source_id,data_source,IsSendSAAS,TriggerCarcode,TriggerEvent,Reasons ");
			strSql.Append(" FROM tc_opengaterecord ");
			// Trim is called on strWhere, so null is not accepted. The text is appended as raw SQL
			// with no parentheses and no delete-flag filter: for "ChannelID=2" the query ends in
			// where ChannelID=2.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperMySQL.Query(strSql.ToString());
		}


        #endregion  BasicMethod
    }
}
