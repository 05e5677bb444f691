/*
 * Reads and writes rows of the pb_pagemenu table, and of a per-operator pb_ofenfunction table,
 * through the static DbHelperMySQL helpers. Each method builds its SQL text with a StringBuilder
 * and usually binds values through a MySqlParameter array, then runs one helper call; the class
 * keeps no state between calls. DealBySAAS differs: it turns a batch of add, update and delete
 * requests into a list of commands and passes them to ExecuteSqlTran in one call. Reads return
 * DataSets, and GetModel maps the first row through DataRowToModel. GetOfenfunctionList links
 * pb_ofenfunction entries back to menu rows by matching PowerValue.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using MySql.Data.MySqlClient;
using DormeVo.IDAL;
using DormeVo.DBUtility;
using DormeVo.Model;
namespace DormeVo.MySQLDAL
{
	/// <summary>
	/// 数据访问类:pb_pagemenu
	/// </summary>
	public class pb_pagemenu:Ipb_pagemenu
	{
		/// <summary>
		/// Empty constructor; every method works only on its arguments and the static helper, so
		/// one instance can serve any number of calls.
		/// </summary>
		public pb_pagemenu()
		{}
		#region  BasicMethod
		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int  GetMaxId()
		{
        // Hands the key column name and table name to DbHelperMySQL.GetMaxID and returns its
        // integer unchanged.
        return DbHelperMySQL.GetMaxID("PageID", "pb_pagemenu"); 
		}

        /// <summary>
        /// SAAS接口
        /// </summary>
		public bool DealBySAAS(List<PageMenu_SAAS> PageMenu_list)
		{
            // Collects every command for the whole batch so that all of them go to ExecuteSqlTran
            // together at the end, not one statement per request.
            List<CommandInfo> cmdList = new List<CommandInfo>();
            // Requests are handled in list order, and each request's models are handled in their
            // own order, so the command list keeps that order.
            foreach (PageMenu_SAAS pageMenu in PageMenu_list)
            {
                // The type string is compared exactly and case-sensitively; a request whose type
                // is not "add", "update" or "delete" adds no commands and is silently skipped.
                if (pageMenu.type == "add")
                {
                    foreach (DormeVo.Model.pb_pagemenu model in pageMenu.pageMenuList)
                    {
                        var commandInfo = new CommandInfo();
                        var stringBuilder = new StringBuilder();
                        // Same INSERT text as Add: PageID is not in the column list, so inserted
                        // rows get their PageID from the database, not from the model.
                        stringBuilder.Append("insert into pb_pagemenu(");
                        stringBuilder.Append("ControlText,ControlName,ControlImageName,PowerValue,MenuFID,MenuForm,FormText,FormImageName,Flag,OrderBy,source_id,data_source,IsSendSAAS)");
                        stringBuilder.Append(" values (");
                        stringBuilder.Append("?ControlText,?ControlName,?ControlImageName,?PowerValue,?MenuFID,?MenuForm,?FormText,?FormImageName,?Flag,?OrderBy,?source_id,?data_source,?IsSendSAAS)");
                        // Each parameter's position in this array must line up with the index used
                        // in the assignments below; inserting a column means changing the column
                        // list, the placeholder list, this array and those indexes together.
                        var parameters = new MySqlParameter[13]
                                    {
                                        new MySqlParameter("?ControlText", MySqlDbType.VarChar, 200),
                                        new MySqlParameter("?ControlName", MySqlDbType.VarChar, 200),
                                        new MySqlParameter("?ControlImageName", MySqlDbType.VarChar, 100),
                                        new MySqlParameter("?PowerValue", MySqlDbType.Int32, 11),
                                        new MySqlParameter("?MenuFID", MySqlDbType.Int32, 11),
                                        new MySqlParameter("?MenuForm", MySqlDbType.VarChar, 200),
                                        new MySqlParameter("?FormText", MySqlDbType.VarChar, 100),
                                        new MySqlParameter("?FormImageName", MySqlDbType.VarChar, 100),
                                        new MySqlParameter("?Flag", MySqlDbType.Int32, 11),
                                        new MySqlParameter("?OrderBy", MySqlDbType.Int32, 11),
                                        new MySqlParameter("?source_id", MySqlDbType.VarChar, 500),
                                        new MySqlParameter("?data_source", MySqlDbType.Int32, 11),
                                        new MySqlParameter("?IsSendSAAS", MySqlDbType.Bit)
                                    };
                        parameters[0].Value = model.ControlText;
                        parameters[1].Value = model.ControlName;
                        parameters[2].Value = model.ControlImageName;
                        parameters[3].Value = model.PowerValue;
                        parameters[4].Value = model.MenuFID;
                        parameters[5].Value = model.MenuForm;
                        parameters[6].Value = model.FormText;
                        parameters[7].Value = model.FormImageName;
                        parameters[8].Value = model.Flag;
                        parameters[9].Value = model.OrderBy;
                        parameters[10].Value = model.source_id;
                        parameters[11].Value = model.data_source;
                        parameters[12].Value = model.IsSendSAAS;
                        commandInfo.CommandText = stringBuilder.ToString();
                        commandInfo.Parameters = parameters;
                        // Every command in the batch gets the same EffentNextType value;
                        // ExecuteSqlTran decides what it does with it.
                        commandInfo.EffentNextType = EffentNextType.WhenHaveContinueInfo;
                        cmdList.Add(commandInfo);
                    }
                }
                else if (pageMenu.type == "update")
                {
                    // Update requests rewrite all thirteen data columns of the row whose PageID
                    // matches the model's PageID, so the model must carry a real PageID and
                    // complete field values.
                    foreach (DormeVo.Model.pb_pagemenu model in pageMenu.pageMenuList)
                    {
                        var commandInfo = new CommandInfo();
                        var stringBuilder = new StringBuilder();
                        stringBuilder.Append("update pb_pagemenu set ");
                        stringBuilder.Append("ControlText=?ControlText,");
                        stringBuilder.Append("ControlName=?ControlName,");
                        stringBuilder.Append("ControlImageName=?ControlImageName,");
                        stringBuilder.Append("PowerValue=?PowerValue,");
                        stringBuilder.Append("MenuFID=?MenuFID,");
                        stringBuilder.Append("MenuForm=?MenuForm,");
                        stringBuilder.Append("FormText=?FormText,");
                        stringBuilder.Append("FormImageName=?FormImageName,");
                        stringBuilder.Append("Flag=?Flag,");
                        stringBuilder.Append("OrderBy=?OrderBy,");
                        stringBuilder.Append("source_id=?source_id,");
                        stringBuilder.Append("data_source=?data_source,");
                        stringBuilder.Append("IsSendSAAS=?IsSendSAAS");
                        // The WHERE clause binds ?PageID, which is the fourteenth parameter (index
                        // 13) below, after the thirteen SET values.
                        stringBuilder.Append(" where PageID=?PageID");
                        var parameters = new MySqlParameter[14]
                                    {
                                        new MySqlParameter("?ControlText", MySqlDbType.VarChar, 200),
                                        new MySqlParameter("?ControlName", MySqlDbType.VarChar, 200),
                                        new MySqlParameter("?ControlImageName", MySqlDbType.VarChar, 100),
                                        new MySqlParameter("?PowerValue", MySqlDbType.Int32, 11),
                                        new MySqlParameter("?MenuFID", MySqlDbType.Int32, 11),
                                        new MySqlParameter("?MenuForm", MySqlDbType.VarChar, 200),
                                        new MySqlParameter("?FormText", MySqlDbType.VarChar, 100),
                                        new MySqlParameter("?FormImageName", MySqlDbType.VarChar, 100),
                                        new MySqlParameter("?Flag", MySqlDbType.Int32, 11),
                                        new MySqlParameter("?OrderBy", MySqlDbType.Int32, 11),
                                        new MySqlParameter("?source_id", MySqlDbType.VarChar, 500),
                                        new MySqlParameter("?data_source", MySqlDbType.Int32, 11),
                                        new MySqlParameter("?IsSendSAAS", MySqlDbType.Bit),
                                        new MySqlParameter("?PageID", MySqlDbType.Int32, 11)
                                    };
                        parameters[0].Value = model.ControlText;
                        parameters[1].Value = model.ControlName;
                        parameters[2].Value = model.ControlImageName;
                        parameters[3].Value = model.PowerValue;
                        parameters[4].Value = model.MenuFID;
                        parameters[5].Value = model.MenuForm;
                        parameters[6].Value = model.FormText;
                        parameters[7].Value = model.FormImageName;
                        parameters[8].Value = model.Flag;
                        parameters[9].Value = model.OrderBy;
                        parameters[10].Value = model.source_id;
                        parameters[11].Value = model.data_source;
                        parameters[12].Value = model.IsSendSAAS;
                        parameters[13].Value = model.PageID;
                        commandInfo.CommandText = stringBuilder.ToString();
                        commandInfo.Parameters = parameters;
                        commandInfo.EffentNextType = EffentNextType.WhenHaveContinueInfo;
                        cmdList.Add(commandInfo);
                    }
                }
                else if (pageMenu.type == "delete")
                {
                    // Delete requests use only model.PageID; all other fields of these models are
                    // ignored.
                    foreach (DormeVo.Model.pb_pagemenu model in pageMenu.pageMenuList)
                    {
                        var commandInfo = new CommandInfo();
                        var stringBuilder = new StringBuilder();
                        stringBuilder.Append("delete from pb_pagemenu ");
                        stringBuilder.Append(" where PageID=?PageID");
                        var parameters = new MySqlParameter[1]
                                    {
                                        new MySqlParameter("?PageID", MySqlDbType.Int32)
                                    };
                        parameters[0].Value = model.PageID;
                        commandInfo.CommandText = stringBuilder.ToString();
                        commandInfo.Parameters = parameters;
                        commandInfo.EffentNextType = EffentNextType.WhenHaveContinueInfo;
                        cmdList.Add(commandInfo);
                    }
                }
            }
            // The batch succeeds only when the integer from ExecuteSqlTran equals the number of
            // commands built. Example: two adds plus one delete build three commands, so the
            // method returns true only if 3 comes back.
            int result = DbHelperMySQL.ExecuteSqlTran(cmdList);
            if (result == cmdList.Count)
                return true;

            return false;
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int PageID)
		{
			// count(1) on the key column; DbHelperMySQL.Exists turns the count into the bool
			// result.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from pb_pagemenu");
			strSql.Append(" where PageID=?PageID");
			MySqlParameter[] parameters = {
					new MySqlParameter("?PageID", MySqlDbType.Int32)			};
			parameters[0].Value = PageID;

			return DbHelperMySQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(DormeVo.Model.pb_pagemenu model)
		{
			// Inserts one row from the model. PageID is left out of the column list, and the
			// method returns ExecuteSql's integer as is, so it is not the PageID of the new row.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into pb_pagemenu(");
			strSql.Append("ControlText,ControlName,ControlImageName,PowerValue,MenuFID,MenuForm,FormText,FormImageName,Flag,OrderBy,source_id,data_source,IsSendSAAS)");
			strSql.Append(" values (");
			strSql.Append("?ControlText,?ControlName,?ControlImageName,?PowerValue,?MenuFID,?MenuForm,?FormText,?FormImageName,?Flag,?OrderBy,?source_id,?data_source,?IsSendSAAS)");
			// The parameter order must match the column order in the INSERT text above and the
			// index assignments below.
			MySqlParameter[] parameters = {
					new MySqlParameter("?ControlText", MySqlDbType.VarChar,200),
					new MySqlParameter("?ControlName", MySqlDbType.VarChar,200),
					new MySqlParameter("?ControlImageName", MySqlDbType.VarChar,100),
					new MySqlParameter("?PowerValue", MySqlDbType.Int32,11),
					new MySqlParameter("?MenuFID", MySqlDbType.Int32,11),
					new MySqlParameter("?MenuForm", MySqlDbType.VarChar,200),
					new MySqlParameter("?FormText", MySqlDbType.VarChar,100),
					new MySqlParameter("?FormImageName", MySqlDbType.VarChar,100),
					new MySqlParameter("?Flag", MySqlDbType.Int32,11),
					new MySqlParameter("?OrderBy", MySqlDbType.Int32,11),
					new MySqlParameter("?source_id", MySqlDbType.VarChar,500),
					new MySqlParameter("?data_source", MySqlDbType.Int32,11),
                    new MySqlParameter("?IsSendSAAS", MySqlDbType.Bit)};
			parameters[0].Value = model.ControlText;
			parameters[1].Value = model.ControlName;
			parameters[2].Value = model.ControlImageName;
			parameters[3].Value = model.PowerValue;
			parameters[4].Value = model.MenuFID;
			parameters[5].Value = model.MenuForm;
			parameters[6].Value = model.FormText;
			parameters[7].Value = model.FormImageName;
			parameters[8].Value = model.Flag;
			parameters[9].Value = model.OrderBy;
			parameters[10].Value = model.source_id;
			parameters[11].Value = model.data_source;
            parameters[12].Value = model.IsSendSAAS;
			return DbHelperMySQL.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(DormeVo.Model.pb_pagemenu model)
		{
			// Overwrites every data column of one row from the model. Fields left at their
			// defaults on the model are written as those defaults, not skipped.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update pb_pagemenu set ");
			strSql.Append("ControlText=?ControlText,");
			strSql.Append("ControlName=?ControlName,");
			strSql.Append("ControlImageName=?ControlImageName,");
			strSql.Append("PowerValue=?PowerValue,");
			strSql.Append("MenuFID=?MenuFID,");
			strSql.Append("MenuForm=?MenuForm,");
			strSql.Append("FormText=?FormText,");
			strSql.Append("FormImageName=?FormImageName,");
			strSql.Append("Flag=?Flag,");
			strSql.Append("OrderBy=?OrderBy,");
			strSql.Append("source_id=?source_id,");
			strSql.Append("data_source=?data_source,");
			strSql.Append("IsSendSAAS=?IsSendSAAS");
			strSql.Append(" where PageID=?PageID");
			MySqlParameter[] parameters = {
					new MySqlParameter("?ControlText", MySqlDbType.VarChar,200),
					new MySqlParameter("?ControlName", MySqlDbType.VarChar,200),
					new MySqlParameter("?ControlImageName", MySqlDbType.VarChar,100),
					new MySqlParameter("?PowerValue", MySqlDbType.Int32,11),
					new MySqlParameter("?MenuFID", MySqlDbType.Int32,11),
					new MySqlParameter("?MenuForm", MySqlDbType.VarChar,200),
					new MySqlParameter("?FormText", MySqlDbType.VarChar,100),
					new MySqlParameter("?FormImageName", MySqlDbType.VarChar,100),
					new MySqlParameter("?Flag", MySqlDbType.Int32,11),
					new MySqlParameter("?OrderBy", MySqlDbType.Int32,11),
					new MySqlParameter("?source_id", MySqlDbType.VarChar,500),
					new MySqlParameter("?data_source", MySqlDbType.Int32,11),
					new MySqlParameter("?IsSendSAAS", MySqlDbType.Bit),
					new MySqlParameter("?PageID", MySqlDbType.Int32,11)};
			parameters[0].Value = model.ControlText;
			parameters[1].Value = model.ControlName;
			parameters[2].Value = model.ControlImageName;
			parameters[3].Value = model.PowerValue;
			parameters[4].Value = model.MenuFID;
			parameters[5].Value = model.MenuForm;
			parameters[6].Value = model.FormText;
			parameters[7].Value = model.FormImageName;
			parameters[8].Value = model.Flag;
			parameters[9].Value = model.OrderBy;
			parameters[10].Value = model.source_id;
			parameters[11].Value = model.data_source;
            parameters[12].Value = model.IsSendSAAS;
			parameters[13].Value = model.PageID;

			// Returns true when at least one row was affected; a PageID that matches no row gives
			// false, not an exception.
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
		public bool Delete(int PageID)
		{
			
			// Removes the single row with this PageID; false means no row matched.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from pb_pagemenu ");
			strSql.Append(" where PageID=?PageID");
			MySqlParameter[] parameters = {
					new MySqlParameter("?PageID", MySqlDbType.Int32)			};
			parameters[0].Value = PageID;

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
		public bool DeleteList(string PageIDlist )
		{
			// Each comma-separated piece is trimmed and parsed as an int, and only parsed values
			// go into the IN list, re-written from the int. Example: " 3, x,07" keeps 3 and 7 and
			// gives "PageID in (3,7)".
			List<string> idList = new List<string>();
			// A null argument is treated as an empty string; it splits into one empty piece that
			// fails to parse.
			foreach (string id in (PageIDlist ?? "").Split(','))
			{
				int pageId;
				if (int.TryParse(id.Trim(), out pageId))
				{
					idList.Add(pageId.ToString());
				}
			}
			// When nothing parsed, for example for null, "" or "a,b", the method returns false
			// without sending any SQL.
			if (idList.Count == 0)
			{
				return false;
			}
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from pb_pagemenu ");
			strSql.Append(" where PageID in ("+string.Join(",", idList) + ")  ");
			// The IN list is built only from parsed integers, so this statement is sent without
			// parameters.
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
		public DormeVo.Model.pb_pagemenu GetModel(int PageID)
		{
			
			// Loads one row by PageID and maps it through DataRowToModel. When no row matches, the
			// result is null, not an empty model, so callers must check for null.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select PageID,ControlText,ControlName,ControlImageName,PowerValue,MenuFID,MenuForm,FormText,FormImageName,Flag,OrderBy,source_id,data_source,IsSendSAAS from pb_pagemenu ");
			strSql.Append(" where PageID=@PageID");
			MySqlParameter[] parameters = {
					new MySqlParameter("@PageID", MySqlDbType.Int32)			};
			parameters[0].Value = PageID;

			DormeVo.Model.pb_pagemenu model=new DormeVo.Model.pb_pagemenu();
			// Only the first table of the DataSet and its first row are read; any further rows are
			// ignored.
			DataSet ds=DbHelperMySQL.Query(strSql.ToString(),parameters);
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
		public DormeVo.Model.pb_pagemenu DataRowToModel(DataRow row)
		{
			// Builds a model from a row of the column set selected in this class. Every listed
			// column must exist in the row, because the DataRow indexer throws for an unknown
			// column name.
			DormeVo.Model.pb_pagemenu model=new DormeVo.Model.pb_pagemenu();
			// A null row gives back a model with all fields at their defaults, not null.
			if (row != null)
			{
				// For a database NULL, ToString on DBNull gives an empty string, so numeric fields
				// such as PageID keep their model defaults. A non-empty value that is not an
				// integer makes int.Parse throw.
				if(row["PageID"]!=null && row["PageID"].ToString()!="")
				{
					model.PageID=int.Parse(row["PageID"].ToString());
				}
				// Text columns are copied through ToString with no emptiness check, so a database
				// NULL becomes an empty string on the model.
				if(row["ControlText"]!=null)
				{
					model.ControlText=row["ControlText"].ToString();
				}
				if(row["ControlName"]!=null)
				{
					model.ControlName=row["ControlName"].ToString();
				}
				if(row["ControlImageName"]!=null)
				{
					model.ControlImageName=row["ControlImageName"].ToString();
				}
				if(row["PowerValue"]!=null && row["PowerValue"].ToString()!="")
				{
					model.PowerValue=int.Parse(row["PowerValue"].ToString());
				}
				if(row["MenuFID"]!=null && row["MenuFID"].ToString()!="")
				{
					model.MenuFID=int.Parse(row["MenuFID"].ToString());
				}
				if(row["MenuForm"]!=null)
				{
					model.MenuForm=row["MenuForm"].ToString();
				}
				if(row["FormText"]!=null)
				{
					model.FormText=row["FormText"].ToString();
				}
				if(row["FormImageName"]!=null)
				{
					model.FormImageName=row["FormImageName"].ToString();
				}
				// Flag is true for "1" or for "true" in any letter case, for example a bit or
				// boolean column. Any other non-empty value, such as "0" or "False", gives false,
				// and an empty value leaves the model default.
				if(row["Flag"]!=null && row["Flag"].ToString()!="")
				{
					if((row["Flag"].ToString()=="1")||(row["Flag"].ToString().ToLower()=="true"))
					{
					model.Flag=true;
					}
					else
					{
						model.Flag=false;
					}
				}
				if(row["OrderBy"]!=null && row["OrderBy"].ToString()!="")
				{
					model.OrderBy=int.Parse(row["OrderBy"].ToString());
				}
				if(row["source_id"]!=null)
				{
					model.source_id=row["source_id"].ToString();
				}
				if(row["data_source"]!=null && row["data_source"].ToString()!="")
				{
					model.data_source=int.Parse(row["data_source"].ToString());
				}
				// IsSendSAAS follows the same rule as Flag: "1" or case-insensitive "true" gives
				// true, any other non-empty value gives false, and an empty value leaves the
				// default.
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
			}
			return model;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			// Returns the same fourteen columns that DataRowToModel reads, so each row of the
			// result can be passed to it.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select PageID,ControlText,ControlName,ControlImageName,PowerValue,MenuFID,MenuForm,FormText,FormImageName,Flag,OrderBy,source_id,data_source,IsSendSAAS ");
			strSql.Append(" FROM pb_pagemenu ");
			// An empty or all-blank filter gives the full table. A null filter throws
			// NullReferenceException at Trim, and any other text is appended after " where "
			// exactly as given.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperMySQL.Query(strSql.ToString());
		}




		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool ExistsOfenfunction(int PowerValue,int OperatorID)
		{
			// Checks whether this operator already has a pb_ofenfunction entry for the given
			// PowerValue. This lets callers avoid saving the same pair twice, because
			// SaveOfenfunction itself does no such check.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from pb_ofenfunction");
			strSql.Append(" where PowerValue=?PowerValue and OperatorID=?OperatorID");
			MySqlParameter[] parameters = {
					new MySqlParameter("?PowerValue", MySqlDbType.VarChar),
					new MySqlParameter("?OperatorID", MySqlDbType.Int32)			};
			parameters[0].Value = PowerValue;
			parameters[1].Value = OperatorID;

			return DbHelperMySQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  SaveOfenfunction(int OrderBy,int PowerValue,int OperatorID)
		{
			// Adds one pb_ofenfunction row linking the operator to a PowerValue at the given
			// OrderBy position, and returns ExecuteSql's integer unchanged.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into pb_ofenfunction(");
			strSql.Append("OrderBy,PowerValue,OperatorID)");
			strSql.Append(" values (");
			strSql.Append("?OrderBy,?PowerValue,?OperatorID)");
			MySqlParameter[] parameters = {
					new MySqlParameter("?OrderBy", MySqlDbType.Int32,11),
					new MySqlParameter("?PowerValue", MySqlDbType.VarChar,50),
					new MySqlParameter("?OperatorID", MySqlDbType.Int32,11)};
			parameters[0].Value = OrderBy;
			parameters[1].Value = PowerValue;
			parameters[2].Value = OperatorID;
			return DbHelperMySQL.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool DeleteOfenfunction(int OrderBy,int OperatorID)
		{
			
			// Deletes by OrderBy and OperatorID, not by PowerValue, so every entry of that
			// operator at that position is removed.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from pb_ofenfunction ");
			// Both values are ints, so they are written straight into the text. Example: OrderBy 2
			// and OperatorID 15 give "where OrderBy =2 and  OperatorID =15".
			strSql.Append(" where OrderBy ="+OrderBy+" and  OperatorID ="+OperatorID+" " );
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
		/// 获得数据列表
		/// </summary>
		public DataSet GetOfenfunctionList(int OperatorID)
		{
			// Lists the operator's saved entries together with the matching menu details. The
			// query has no ORDER BY, so the row order is whatever MySQL returns and is not sorted
			// by OrderBy.
			StringBuilder strSql=new StringBuilder();
			// PowerValue and OrderBy come from the pb_ofenfunction row (alias a) and MenuForm from
			// pb_pagemenu (alias b). The other columns are unqualified and are looked up by name
			// in the joined tables.
			strSql.Append("SELECT  PageID,ControlText,ControlName,ControlImageName,a.PowerValue,b.MenuForm,FormText,FormImageName,Flag,a.OrderBy");
			// The operator filter sits in the ON clause of an inner join, so it removes rows just
			// as a WHERE clause would. A menu row is returned once for each saved entry that has
			// the same PowerValue, and entries with no matching menu row are dropped.
			strSql.Append(" FROM pb_ofenfunction a inner JOIN pb_pagemenu  b  ON a.OperatorID="+ OperatorID+" and a.PowerValue =b.PowerValue "); 
			return DbHelperMySQL.Query(strSql.ToString());
		}
		
		#endregion  BasicMethod
	}
}
