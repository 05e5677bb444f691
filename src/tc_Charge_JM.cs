/*
 * Reads and writes rows of the MySQL table tc_charge_jm, converting each row to and from a
 * DormeVo.Model.tc_Charge_JM object for the Itc_Charge_JM interface. Every statement goes through
 * the static DbHelperMySQL helper. Single-record methods bind their values as ?-prefixed
 * MySqlParameters, while the filter and order strings given to GetList, GetRecordCount and
 * GetListByPage are appended to the SQL text as written. GetModel passes its first result row to
 * DataRowToModel, the only row-to-model conversion in the class. DealBySAAS turns groups of add,
 * update and delete requests into commands and runs them as one batch through ExecuteSqlTran. The
 * class has no fields, so calls share no state and can be made in any order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using DormeVo.IDAL;
using DormeVo.DBUtility;
using System.Data.Common;
using MySql.Data.MySqlClient;
using System.Transactions;
namespace DormeVo.MySQLDAL
{
	/// <summary>
	/// 数据访问类:tc_Charge_JM
	/// </summary>
	public partial class tc_Charge_JM:Itc_Charge_JM
	{
		public tc_Charge_JM()
		{}
		#region  BasicMethod

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
            // Passes the key column and table name to the helper, which decides how the maximum is
            // computed and what an empty table returns.
            return DbHelperMySQL.GetMaxID("JMTypeId", "tc_charge_jm"); 
		}
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int JMTypeId)
		{
			StringBuilder strSql=new StringBuilder();
			// The count(1) query is filtered by the bound ?JMTypeId, and DbHelperMySQL.Exists
			// turns the scalar it reads into the boolean result.
			strSql.Append("select count(1) from tc_charge_jm");
			strSql.Append(" where JMTypeId=?JMTypeId");
			MySqlParameter[] parameters = {
					new MySqlParameter("?JMTypeId", MySqlDbType.Int32)			};
			parameters[0].Value = JMTypeId;

			return DbHelperMySQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(DormeVo.Model.tc_Charge_JM model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into tc_charge_jm(");
            // The column list and the values list below must keep the same order and count, 23
            // each. JMTypeId is left out here and read back afterwards through @@IDENTITY.
            strSql.Append("JMTypeName,JMCode,JMKind,JMMoney,JMTime,JMDiscount,Remark,JMOrder,CreatePeople,CreateDate,UpdatePeople,UpdateDate,IsDelete,DeletePeople,DeleteDate,source_id,data_source,IsSendSAAS,discount_key,discount_value,card_id,mch_id,mch_name)");
			strSql.Append(" values (");
			strSql.Append("?JMTypeName,?JMCode,?JMKind,?JMMoney,?JMTime,?JMDiscount,?Remark,?JMOrder,?CreatePeople,?CreateDate,?UpdatePeople,?UpdateDate,?IsDelete,?DeletePeople,?DeleteDate,?source_id,?data_source,?IsSendSAAS,?discount_key,?discount_value,?card_id,?mch_id,?mch_name)");

            // The identity query runs in the same command, so GetSingle returns the key generated
            // by this insert. In MySQL, @@IDENTITY reports the last auto-increment value on the
            // same connection.
            strSql.Append(";select @@IDENTITY");
			// Parameters bind to the SQL by name, but their values are assigned below by array
			// index. A parameter added or moved here must therefore be matched at the same index
			// in the assignment block.
			MySqlParameter[] parameters = {
					new MySqlParameter("?JMTypeName", MySqlDbType.VarChar,50),
					new MySqlParameter("?JMCode", MySqlDbType.Int32,11),
					new MySqlParameter("?JMKind", MySqlDbType.Int32,11),
					new MySqlParameter("?JMMoney", MySqlDbType.Decimal,10),
					new MySqlParameter("?JMTime", MySqlDbType.Float),
					new MySqlParameter("?JMDiscount", MySqlDbType.Float),
					new MySqlParameter("?Remark", MySqlDbType.VarChar,100),
					new MySqlParameter("?JMOrder", MySqlDbType.Int32,11),
					new MySqlParameter("?CreatePeople", MySqlDbType.Int32,11),
					new MySqlParameter("?CreateDate", MySqlDbType.DateTime),
					new MySqlParameter("?UpdatePeople", MySqlDbType.Int32,11),
					new MySqlParameter("?UpdateDate", MySqlDbType.DateTime),
					new MySqlParameter("?IsDelete", MySqlDbType.Bit),
					new MySqlParameter("?DeletePeople", MySqlDbType.Int32,11),
					new MySqlParameter("?DeleteDate", MySqlDbType.DateTime),
					new MySqlParameter("?source_id", MySqlDbType.VarChar,500),
					new MySqlParameter("?data_source", MySqlDbType.Int32,11),
					new MySqlParameter("?IsSendSAAS", MySqlDbType.Bit),
                    new MySqlParameter("?discount_key", MySqlDbType.Int32,11),
                    new MySqlParameter("?discount_value", MySqlDbType.Int32,11),
					new MySqlParameter("?card_id", MySqlDbType.VarChar,64),
					new MySqlParameter("?mch_id", MySqlDbType.VarChar,100),
					new MySqlParameter("?mch_name", MySqlDbType.VarChar,255)};
			parameters[0].Value = model.JMTypeName;
			parameters[1].Value = model.JMCode;
			parameters[2].Value = model.JMKind;
			parameters[3].Value = model.JMMoney;
			parameters[4].Value = model.JMTime;
			parameters[5].Value = model.JMDiscount;
			parameters[6].Value = model.Remark;
			parameters[7].Value = model.JMOrder;
			parameters[8].Value = model.CreatePeople;
			parameters[9].Value = model.CreateDate;
			parameters[10].Value = model.UpdatePeople;
			parameters[11].Value = model.UpdateDate;
			parameters[12].Value = model.IsDelete;
			parameters[13].Value = model.DeletePeople;
			parameters[14].Value = model.DeleteDate;
			parameters[15].Value = model.source_id;
			parameters[16].Value = model.data_source;
			parameters[17].Value = model.IsSendSAAS;
			parameters[18].Value = model.discount_key;
			parameters[19].Value = model.discount_value;
			parameters[20].Value = model.card_id;
			parameters[21].Value = model.mch_id;
			parameters[22].Value = model.mch_name;
			
			// A null scalar yields 0 instead of an exception. Otherwise the identity is converted
			// to int, so an object holding 42 returns 42.
			object obj = DbHelperMySQL.GetSingle(strSql.ToString(),parameters);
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
        /// SAAS处理计费
        /// </summary>
        /// <param name="JM_list"></param>
        /// <returns></returns>
        public bool DealBySAAS(List<DormeVo.Model.JM_SAAS> JM_list)
        {
            // Commands are collected first and run together at the end, so nothing reaches the
            // database until every group has been turned into a command.
            List<CommandInfo> cmdlist = new List<CommandInfo>();
            foreach (DormeVo.Model.JM_SAAS jmsaas in JM_list)
            {
                // type is compared case-sensitively with "add", "update" and "delete". A group
                // with any other value, such as "Add", adds no commands and is skipped without an
                // error.
                if (jmsaas.type == "add")
                {
                    // One command is built per record, so the number of queued commands equals the
                    // total number of records across all matching groups.
                    foreach (DormeVo.Model.tc_Charge_JM model in jmsaas.jmList)
                    {

                        CommandInfo cmdinfo = new CommandInfo();
                        StringBuilder strSql=new StringBuilder();
			            strSql.Append("insert into tc_charge_jm(");
				        // This insert writes only the first eighteen columns that Add writes.
				        // discount_key, discount_value, card_id, mch_id and mch_name are not set
				        // on this path, and no generated id is read back.
				        strSql.Append("JMTypeName,JMCode,JMKind,JMMoney,JMTime,JMDiscount,Remark,JMOrder,CreatePeople,CreateDate,UpdatePeople,UpdateDate,IsDelete,DeletePeople,DeleteDate,source_id,data_source,IsSendSAAS)");
			            strSql.Append(" values (");
			            strSql.Append("?JMTypeName,?JMCode,?JMKind,?JMMoney,?JMTime,?JMDiscount,?Remark,?JMOrder,?CreatePeople,?CreateDate,?UpdatePeople,?UpdateDate,?IsDelete,?DeletePeople,?DeleteDate,?source_id,?data_source,?IsSendSAAS)");
			            MySqlParameter[] parameters = {
					            new MySqlParameter("?JMTypeName", MySqlDbType.VarChar,50),
					            new MySqlParameter("?JMCode", MySqlDbType.Int32,11),
					            new MySqlParameter("?JMKind", MySqlDbType.Int32,11),
					            new MySqlParameter("?JMMoney", MySqlDbType.Decimal,10),
					            new MySqlParameter("?JMTime", MySqlDbType.Float),
					            new MySqlParameter("?JMDiscount", MySqlDbType.Float),
					            new MySqlParameter("?Remark", MySqlDbType.VarChar,100),
					            new MySqlParameter("?JMOrder", MySqlDbType.Int32,11),
					            new MySqlParameter("?CreatePeople", MySqlDbType.Int32,11),
					            new MySqlParameter("?CreateDate", MySqlDbType.DateTime),
					            new MySqlParameter("?UpdatePeople", MySqlDbType.Int32,11),
					            new MySqlParameter("?UpdateDate", MySqlDbType.DateTime),
					            new MySqlParameter("?IsDelete", MySqlDbType.Bit),
					            new MySqlParameter("?DeletePeople", MySqlDbType.Int32,11),
					            new MySqlParameter("?DeleteDate", MySqlDbType.DateTime),
					            new MySqlParameter("?source_id", MySqlDbType.VarChar,500),
					            new MySqlParameter("?data_source", MySqlDbType.Int32,11),
					            new MySqlParameter("?IsSendSAAS", MySqlDbType.Bit)};
			            parameters[0].Value = model.JMTypeName;
			            parameters[1].Value = model.JMCode;
			            parameters[2].Value = model.JMKind;
			            parameters[3].Value = model.JMMoney;
			            parameters[4].Value = model.JMTime;
			            parameters[5].Value = model.JMDiscount;
			            parameters[6].Value = model.Remark;
			            parameters[7].Value = model.JMOrder;
			            parameters[8].Value = model.CreatePeople;
			            parameters[9].Value = model.CreateDate;
			            parameters[10].Value = model.UpdatePeople;
			            parameters[11].Value = model.UpdateDate;
			            parameters[12].Value = model.IsDelete;
			            parameters[13].Value = model.DeletePeople;
			            parameters[14].Value = model.DeleteDate;
			            parameters[15].Value = model.source_id;
			            parameters[16].Value = model.data_source;
			            parameters[17].Value = model.IsSendSAAS;
                        cmdinfo.CommandText = strSql.ToString();
                        cmdinfo.Parameters = parameters;
                        // Every queued command carries the same EffentNextType value; how
                        // ExecuteSqlTran acts on it is decided inside the helper.
                        cmdinfo.EffentNextType = EffentNextType.WhenHaveContinueInfo;
                        cmdlist.Add(cmdinfo);
                    }
                }
                // These are separate ifs rather than else-if, but one type string can equal only
                // one literal, so each group is handled by at most one branch.
                if (jmsaas.type == "update")
                {
                    foreach (DormeVo.Model.tc_Charge_JM model in jmsaas.jmList)
                    {

                        CommandInfo cmdinfo = new CommandInfo();
			            StringBuilder strSql=new StringBuilder();
			            // Unlike Update, this statement rewrites only the eighteen original
			            // columns, so the discount and merchant columns on the row keep their
			            // stored values. The row is chosen by model.JMTypeId, which is bound last
			            // at index 18.
			            strSql.Append("update tc_charge_jm set ");
			            strSql.Append("JMTypeName=?JMTypeName,");
			            strSql.Append("JMCode=?JMCode,");
			            strSql.Append("JMKind=?JMKind,");
			            strSql.Append("JMMoney=?JMMoney,");
			            strSql.Append("JMTime=?JMTime,");
			            strSql.Append("JMDiscount=?JMDiscount,");
			            strSql.Append("Remark=?Remark,");
			            strSql.Append("JMOrder=?JMOrder,");
			            strSql.Append("CreatePeople=?CreatePeople,");
			            strSql.Append("CreateDate=?CreateDate,");
			            strSql.Append("UpdatePeople=?UpdatePeople,");
			            strSql.Append("UpdateDate=?UpdateDate,");
			            strSql.Append("IsDelete=?IsDelete,");
			            strSql.Append("DeletePeople=?DeletePeople,");
			            strSql.Append("DeleteDate=?DeleteDate,");
			            strSql.Append("source_id=?source_id,");
			            strSql.Append("data_source=?data_source,");
			            strSql.Append("IsSendSAAS=?IsSendSAAS");
			            strSql.Append(" where JMTypeId=?JMTypeId");
			            MySqlParameter[] parameters = {
					            new MySqlParameter("?JMTypeName", MySqlDbType.VarChar,50),
					            new MySqlParameter("?JMCode", MySqlDbType.Int32,11),
					            new MySqlParameter("?JMKind", MySqlDbType.Int32,11),
					            new MySqlParameter("?JMMoney", MySqlDbType.Decimal,10),
					            new MySqlParameter("?JMTime", MySqlDbType.Float),
					            new MySqlParameter("?JMDiscount", MySqlDbType.Float),
					            new MySqlParameter("?Remark", MySqlDbType.VarChar,100),
					            new MySqlParameter("?JMOrder", MySqlDbType.Int32,11),
					            new MySqlParameter("?CreatePeople", MySqlDbType.Int32,11),
					            new MySqlParameter("?CreateDate", MySqlDbType.DateTime),
					            new MySqlParameter("?UpdatePeople", MySqlDbType.Int32,11),
					            new MySqlParameter("?UpdateDate", MySqlDbType.DateTime),
					            new MySqlParameter("?IsDelete", MySqlDbType.Bit),
					            new MySqlParameter("?DeletePeople", MySqlDbType.Int32,11),
					            new MySqlParameter("?DeleteDate", MySqlDbType.DateTime),
					            new MySqlParameter("?source_id", MySqlDbType.VarChar,500),
					            new MySqlParameter("?data_source", MySqlDbType.Int32,11),
					            new MySqlParameter("?IsSendSAAS", MySqlDbType.Bit),
					            new MySqlParameter("?JMTypeId", MySqlDbType.Int32,11)};
			            parameters[0].Value = model.JMTypeName;
			            parameters[1].Value = model.JMCode;
			            parameters[2].Value = model.JMKind;
			            parameters[3].Value = model.JMMoney;
			            parameters[4].Value = model.JMTime;
			            parameters[5].Value = model.JMDiscount;
			            parameters[6].Value = model.Remark;
			            parameters[7].Value = model.JMOrder;
			            parameters[8].Value = model.CreatePeople;
			            parameters[9].Value = model.CreateDate;
			            parameters[10].Value = model.UpdatePeople;
			            parameters[11].Value = model.UpdateDate;
			            parameters[12].Value = model.IsDelete;
			            parameters[13].Value = model.DeletePeople;
			            parameters[14].Value = model.DeleteDate;
			            parameters[15].Value = model.source_id;
			            parameters[16].Value = model.data_source;
			            parameters[17].Value = model.IsSendSAAS;
			            parameters[18].Value = model.JMTypeId;
                        cmdinfo.CommandText = strSql.ToString();
                        cmdinfo.Parameters = parameters;
                        cmdinfo.EffentNextType = EffentNextType.WhenHaveContinueInfo;
                        cmdlist.Add(cmdinfo);
                    }
                }
                if (jmsaas.type == "delete")
                {
                    foreach (DormeVo.Model.tc_Charge_JM model in jmsaas.jmList)
                    {

                        CommandInfo cmdinfo = new CommandInfo();
			            StringBuilder strSql=new StringBuilder();
			            // Each record's row is removed physically by id. IsDelete is not
			            // consulted, so rows marked as deleted and live rows are removed alike.
			            strSql.Append("delete from tc_charge_jm ");
			            strSql.Append(" where JMTypeId=?JMTypeId");
			            MySqlParameter[] parameters = {
					            new MySqlParameter("?JMTypeId", MySqlDbType.Int32)		};
			            parameters[0].Value = model.JMTypeId;
                        cmdinfo.CommandText = strSql.ToString();
                        cmdinfo.Parameters = parameters;
                        cmdinfo.EffentNextType = EffentNextType.WhenHaveContinueInfo;
                        cmdlist.Add(cmdinfo);
                    }
                }
            }
            // Success means the count returned for the batch equals the number of queued commands.
            // For example, two inserts and one delete make 3 commands, and a returned count of 2
            // gives false.
            int rows = DbHelperMySQL.ExecuteSqlTran(cmdlist);
            if (rows == cmdlist.Count)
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
		public bool Update(DormeVo.Model.tc_Charge_JM model)
		{
			StringBuilder strSql=new StringBuilder();
			// Every column except the key is overwritten from the model, so fields left at their
			// defaults also replace the stored values. For a partial change, load the row with
			// GetModel first and edit that object.
			strSql.Append("update tc_charge_jm set ");
			strSql.Append("JMTypeName=?JMTypeName,");
			strSql.Append("JMCode=?JMCode,");
			strSql.Append("JMKind=?JMKind,");
			strSql.Append("JMMoney=?JMMoney,");
			strSql.Append("JMTime=?JMTime,");
			strSql.Append("JMDiscount=?JMDiscount,");
			strSql.Append("Remark=?Remark,");
			strSql.Append("JMOrder=?JMOrder,");
			strSql.Append("CreatePeople=?CreatePeople,");
			strSql.Append("CreateDate=?CreateDate,");
			strSql.Append("UpdatePeople=?UpdatePeople,");
			strSql.Append("UpdateDate=?UpdateDate,");
			strSql.Append("IsDelete=?IsDelete,");
			strSql.Append("DeletePeople=?DeletePeople,");
			strSql.Append("DeleteDate=?DeleteDate,");
			strSql.Append("source_id=?source_id,");
			strSql.Append("data_source=?data_source,");
			strSql.Append("IsSendSAAS=?IsSendSAAS,");
            strSql.Append("discount_key=?discount_key,");
            strSql.Append("discount_value=?discount_value,");
			strSql.Append("card_id=?card_id,");
			strSql.Append("mch_id=?mch_id,");
			strSql.Append("mch_name=?mch_name");
			strSql.Append(" where JMTypeId=?JMTypeId");
			// As in Add, values are assigned by index. ?JMTypeId sits last, at index 23, and
			// selects the row to update.
			MySqlParameter[] parameters = {
					new MySqlParameter("?JMTypeName", MySqlDbType.VarChar,50),
					new MySqlParameter("?JMCode", MySqlDbType.Int32,11),
					new MySqlParameter("?JMKind", MySqlDbType.Int32,11),
					new MySqlParameter("?JMMoney", MySqlDbType.Decimal,10),
					new MySqlParameter("?JMTime", MySqlDbType.Float),
					new MySqlParameter("?JMDiscount", MySqlDbType.Float),
					new MySqlParameter("?Remark", MySqlDbType.VarChar,100),
					new MySqlParameter("?JMOrder", MySqlDbType.Int32,11),
					new MySqlParameter("?CreatePeople", MySqlDbType.Int32,11),
					new MySqlParameter("?CreateDate", MySqlDbType.DateTime),
					new MySqlParameter("?UpdatePeople", MySqlDbType.Int32,11),
					new MySqlParameter("?UpdateDate", MySqlDbType.DateTime),
					new MySqlParameter("?IsDelete", MySqlDbType.Bit),
					new MySqlParameter("?DeletePeople", MySqlDbType.Int32,11),
					new MySqlParameter("?DeleteDate", MySqlDbType.DateTime),
					new MySqlParameter("?source_id", MySqlDbType.VarChar,500),
					new MySqlParameter("?data_source", MySqlDbType.Int32,11),
					new MySqlParameter("?IsSendSAAS", MySqlDbType.Bit),
                    new MySqlParameter("?discount_key", MySqlDbType.Int32,11),
                    new MySqlParameter("?discount_value", MySqlDbType.Int32,11),
					new MySqlParameter("?card_id", MySqlDbType.VarChar,64),
					new MySqlParameter("?mch_id", MySqlDbType.VarChar,100),
					new MySqlParameter("?mch_name", MySqlDbType.VarChar,255),
					new MySqlParameter("?JMTypeId", MySqlDbType.Int32,11)};
			parameters[0].Value = model.JMTypeName;
			parameters[1].Value = model.JMCode;
			parameters[2].Value = model.JMKind;
			parameters[3].Value = model.JMMoney;
			parameters[4].Value = model.JMTime;
			parameters[5].Value = model.JMDiscount;
			parameters[6].Value = model.Remark;
			parameters[7].Value = model.JMOrder;
			parameters[8].Value = model.CreatePeople;
			parameters[9].Value = model.CreateDate;
			parameters[10].Value = model.UpdatePeople;
			parameters[11].Value = model.UpdateDate;
			parameters[12].Value = model.IsDelete;
			parameters[13].Value = model.DeletePeople;
			parameters[14].Value = model.DeleteDate;
			parameters[15].Value = model.source_id;
			parameters[16].Value = model.data_source;
			parameters[17].Value = model.IsSendSAAS;
			parameters[18].Value = model.discount_key;
			parameters[19].Value = model.discount_value;
			parameters[20].Value = model.card_id;
			parameters[21].Value = model.mch_id;
			parameters[22].Value = model.mch_name;
			parameters[23].Value = model.JMTypeId;

			// Returns true when at least one row was affected. An id that matches no row gives
			// false rather than an exception.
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
		public bool Delete(int JMTypeId)
		{
			
			StringBuilder strSql=new StringBuilder();
			// This is a physical delete by id. It does not set IsDelete, although GetList relies
			// on IsDelete to hide rows.
			strSql.Append("delete from tc_charge_jm ");
			strSql.Append(" where JMTypeId=?JMTypeId");
			MySqlParameter[] parameters = {
					new MySqlParameter("?JMTypeId", MySqlDbType.Int32)			};
			parameters[0].Value = JMTypeId;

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
		public bool DeleteList(string JMTypeIdlist )
		{
			// The id list is rebuilt from parsed integers only. Each comma-separated piece is
			// trimmed of spaces and single quotes and kept if int.TryParse accepts it, so "3,
			// '7',x" keeps 3 and 7 and drops x.
			List<string> safeIds = new List<string>();
			// A null list is treated as empty. Splitting "" gives a single empty piece, which
			// fails to parse, so no ids are kept.
			foreach (string id in (JMTypeIdlist ?? "").Split(','))
			{
				int parsedId;
				if (int.TryParse(id.Trim().Trim('\''), out parsedId))
				{
					safeIds.Add(parsedId.ToString());
				}
			}
			// With no usable id the method returns false without calling the database, because an
			// empty IN () list would not be valid SQL.
			if (safeIds.Count == 0)
			{
				return false;
			}
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from tc_charge_jm ");
			// Only the re-serialised integers are joined into the IN list, so the kept ids 3 and 7
			// produce "JMTypeId in (3,7)".
			strSql.Append(" where JMTypeId in ("+string.Join(",", safeIds) + ")  ");
			int rows=DbHelperMySQL.ExecuteSql(strSql.ToString());
			// True when at least one listed id was deleted. Ids that do not exist only lower the
			// affected-row count.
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
		public DormeVo.Model.tc_Charge_JM GetModel(int JMTypeId)
		{
			
			StringBuilder strSql=new StringBuilder();
			// The select names every column that DataRowToModel reads, including the five it
			// treats as optional, so the returned model is fully populated.
			strSql.Append("select JMTypeId,JMTypeName,JMCode,JMKind,JMMoney,JMTime,JMDiscount,Remark,JMOrder,CreatePeople,CreateDate,UpdatePeople,UpdateDate,IsDelete,DeletePeople,DeleteDate,source_id,data_source,IsSendSAAS,discount_key,discount_value,card_id,mch_id,mch_name from tc_charge_jm ");
			strSql.Append(" where JMTypeId=?JMTypeId");
			MySqlParameter[] parameters = {
					new MySqlParameter("?JMTypeId", MySqlDbType.Int32)			};
			parameters[0].Value = JMTypeId;

			DormeVo.Model.tc_Charge_JM model=new DormeVo.Model.tc_Charge_JM();
			DataSet ds=DbHelperMySQL.Query(strSql.ToString(),parameters);
			// Only the first returned row is mapped. When no row matches, null is returned, so
			// callers must check the result before using it.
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
		public DormeVo.Model.tc_Charge_JM DataRowToModel(DataRow row)
		{
			// A null row returns a model with default field values instead of throwing.
			DormeVo.Model.tc_Charge_JM model=new DormeVo.Model.tc_Charge_JM();
			if (row != null)
			{
				// A database NULL arrives as DBNull, which is not null, but its ToString() is "".
				// The empty-string check is therefore what skips NULL numeric and date columns and
				// leaves the model default in place.
				if(row["JMTypeId"]!=null && row["JMTypeId"].ToString()!="")
				{
					model.JMTypeId=int.Parse(row["JMTypeId"].ToString());
				}
				// Text columns get only the null check, so a NULL JMTypeName, Remark or source_id
				// is stored on the model as "" rather than null.
				if(row["JMTypeName"]!=null)
				{
					model.JMTypeName=row["JMTypeName"].ToString();
				}
				if(row["JMCode"]!=null && row["JMCode"].ToString()!="")
				{
					model.JMCode=int.Parse(row["JMCode"].ToString());
				}
				if(row["JMKind"]!=null && row["JMKind"].ToString()!="")
				{
					model.JMKind=int.Parse(row["JMKind"].ToString());
				}
				if(row["JMMoney"]!=null && row["JMMoney"].ToString()!="")
				{
					model.JMMoney=decimal.Parse(row["JMMoney"].ToString());
				}
				if(row["JMTime"]!=null && row["JMTime"].ToString()!="")
				{
					// JMTime and JMDiscount are parsed as decimal from their string form, so a
					// stored 1.5 becomes 1.5m on the model.
					model.JMTime=decimal.Parse(row["JMTime"].ToString());
				}
				if(row["JMDiscount"]!=null && row["JMDiscount"].ToString()!="")
				{
					model.JMDiscount=decimal.Parse(row["JMDiscount"].ToString());
				}
				if(row["Remark"]!=null)
				{
					model.Remark=row["Remark"].ToString();
				}
				if(row["JMOrder"]!=null && row["JMOrder"].ToString()!="")
				{
					model.JMOrder=int.Parse(row["JMOrder"].ToString());
				}
				if(row["CreatePeople"]!=null && row["CreatePeople"].ToString()!="")
				{
					model.CreatePeople=int.Parse(row["CreatePeople"].ToString());
				}
				if(row["CreateDate"]!=null && row["CreateDate"].ToString()!="")
				{
					// DateTime.Parse reads the value's string form, so dates pass through the
					// current culture's text formatting on the way to the model.
					model.CreateDate=DateTime.Parse(row["CreateDate"].ToString());
				}
				if(row["UpdatePeople"]!=null && row["UpdatePeople"].ToString()!="")
				{
					model.UpdatePeople=int.Parse(row["UpdatePeople"].ToString());
				}
				if(row["UpdateDate"]!=null && row["UpdateDate"].ToString()!="")
				{
					model.UpdateDate=DateTime.Parse(row["UpdateDate"].ToString());
				}
				if(row["IsDelete"]!=null && row["IsDelete"].ToString()!="")
				{
					// Bit columns can arrive as "1", "True" or similar. "1" or any casing of
					// "true" sets true, any other non-empty value sets false, and NULL leaves the
					// default.
					if((row["IsDelete"].ToString()=="1")||(row["IsDelete"].ToString().ToLower()=="true"))
					{
						model.IsDelete=true;
					}
					else
					{
						model.IsDelete=false;
					}
				}
				if(row["DeletePeople"]!=null && row["DeletePeople"].ToString()!="")
				{
					model.DeletePeople=int.Parse(row["DeletePeople"].ToString());
				}
				if(row["DeleteDate"]!=null && row["DeleteDate"].ToString()!="")
				{
					model.DeleteDate=DateTime.Parse(row["DeleteDate"].ToString());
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
					if((row["IsSendSAAS"].ToString()=="1")||(row["IsSendSAAS"].ToString().ToLower()=="true"))
					{
						model.IsSendSAAS=true;
					}
					else
					{
						model.IsSendSAAS=false;
					}
				}
				// These five columns are checked for presence first, so rows from queries that
				// select fewer columns still map. The earlier columns have no such check and must
				// be present, because indexing a missing DataRow column throws.
				if (row.Table.Columns.Contains("discount_key"))
				{
					if (row["discount_key"] != null && row["discount_key"].ToString() != "")
					{
						model.discount_key = int.Parse(row["discount_key"].ToString());
					}
				}

				if (row.Table.Columns.Contains("discount_value"))
				{
					if (row["discount_value"] != null && row["discount_value"].ToString() != "")
					{
						model.discount_value = int.Parse(row["discount_value"].ToString());
					}
				}

				if (row.Table.Columns.Contains("card_id"))
				{
					if (row["card_id"] != null)
					{
						model.card_id = row["card_id"].ToString();
					}
				}

				if (row.Table.Columns.Contains("mch_id"))
				{
					if (row["mch_id"] != null)
					{
						model.mch_id = row["mch_id"].ToString();
					}
				}

				if (row.Table.Columns.Contains("mch_name"))
				{
					if (row["mch_name"] != null)
					{
						model.mch_name = row["mch_name"].ToString();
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
            strSql.Append("select JMTypeId,JMTypeName,JMCode,JMKind,JMMoney,JMTime,JMDiscount,Remark,JMOrder,CreatePeople,CreateDate,UpdatePeople,UpdateDate,IsDelete,DeletePeople,DeleteDate,source_id,data_source,IsSendSAAS,discount_key,discount_value,card_id,mch_id,mch_name ");
			strSql.Append(" FROM tc_charge_jm ");
			// strWhere must not be null, because Trim is called on it. A non-blank value is
			// appended as raw SQL after the soft-delete condition.
			if(strWhere.Trim()!="")
			{
                // The soft-delete condition is parenthesised so that the caller's condition
                // applies to both alternatives. Without the parentheses, "IsDelete = 0 or IsDelete
                // is NULL and JMKind=1" would return every row with IsDelete 0 regardless of
                // JMKind.
                strSql.Append(" where (IsDelete = 0 or IsDelete is NUll)");
				strSql.Append(" and "+strWhere);
			}
            else
            {
                // With no caller filter, only rows whose IsDelete is 0 or NULL are returned.
                strSql.Append(" where IsDelete = 0 or IsDelete is NUll");
            }
			return DbHelperMySQL.Query(strSql.ToString());
		}
        /// <summary>
        /// 获得总记录数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Unlike GetList, the count adds no IsDelete condition, so rows marked as deleted are
            // counted unless strWhere excludes them.
            strSql.Append("select count(1) FROM tc_charge_jm ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            object obj = DbHelperMySQL.GetSingle(strSql.ToString());
            // A null scalar yields 0; otherwise the count is converted to int.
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
        /// 分页获得数据列表
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            // orderby is prefixed with "T.", so it must start with a column of tc_charge_jm;
            // "JMOrder asc" becomes "order by T.JMOrder asc". Both orderby and strWhere must be
            // non-null, because Trim is called on them.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.JMTypeId desc");
            }
            // ROW_NUMBER numbers the filtered rows from 1 in the chosen order, and the outer query
            // keeps only the requested window.
            strSql.Append(")AS Row, T.*  from tc_charge_jm T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            strSql.Append(" ) TT");
            // BETWEEN is inclusive at both ends, so startIndex 11 and endIndex 20 return ten rows,
            // the eleventh through the twentieth. strWhere is applied before numbering, and as in
            // GetRecordCount no IsDelete condition is added.
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperMySQL.Query(strSql.ToString());
        }

		/// <summary>
		/// Updates only discount_key and discount_value for one id and leaves every other column as
		/// stored. Returns true when at least one row was affected and false for an id that matches
		/// no row.
		/// </summary>
		public bool SetJMKeyAndValue(int JMTypeId, int key, int value)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("update tc_charge_jm set ");
			sb.Append("discount_key=?discount_key,");
			sb.Append("discount_value=?discount_value");
			sb.Append(" where JMTypeId=?JMTypeId");
			MySqlParameter[] parameters =
			{
				new MySqlParameter("?discount_key", MySqlDbType.Int32,11),
				new MySqlParameter("?discount_value", MySqlDbType.Int32,11),
				new MySqlParameter("?JMTypeId", MySqlDbType.Int32,11)
			};
			parameters[0].Value = key;
			parameters[1].Value = value;
			parameters[2].Value = JMTypeId;

			int rows = DbHelperMySQL.ExecuteSql(sb.ToString(), parameters);

			return rows>0?true:false;

		}
		#endregion  BasicMethod
	}
}
