/*
 * Reads and writes rows of the MySQL table pb_rolegroup, turning them into and out of
 * DormeVo.Model.pb_rolegroup objects, with every database call going through the static
 * DbHelperMySQL helper. Single-row methods build a parameterised statement, run it and turn the
 * helper's count into a bool or int, while DealBySAAS gathers many inserts, updates and deletes
 * into one list that it hands to ExecuteSqlTran. Reads come back as DataSets: GetModel passes its
 * first row to DataRowToModel, and GetList adds a filter that hides rows flagged IsDelete. The
 * class holds no fields, so its calls need no set order, but Update also rewrites operator rows
 * through pb_operator after a successful change.
 */
using System;
using System.Data;
using System.Text;
using MySql.Data.MySqlClient;
using DormeVo.IDAL;
using DormeVo.DBUtility;
using System.Collections.Generic;
namespace DormeVo.MySQLDAL
{
	/// <summary>
	/// 数据访问类:pb_rolegroup
	/// </summary>
	public class pb_rolegroup:Ipb_rolegroup
	{
		public pb_rolegroup()
		{}
		#region  BasicMethod


        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
        {
        // Passes the key column and table name to the shared helper, which works out the value;
        // nothing in this method reads the table itself.
        return DbHelperMySQL.GetMaxID("RoleID", "pb_rolegroup"); 
        }

        /// <summary>
        /// 操作角色组信息
        /// </summary>
        public bool DealBySAAS(List<DormeVo.Model.RoleGroup_SAAS> RoleGroup_list)
        {
            // Commands for every group are collected first and run together at the end, so one
            // transaction call covers the whole batch instead of one call per row.
            List<CommandInfo> sqlList = new List<CommandInfo>();
            foreach (DormeVo.Model.RoleGroup_SAAS tempRoleGroup in RoleGroup_list)
            {
                // The type text is matched exactly and case-sensitively against "add", "update"
                // and "delete"; a group with any other type, such as "Add", queues nothing and is
                // skipped without error.
                if (tempRoleGroup.type == "add")
                {
                    foreach (DormeVo.Model.pb_rolegroup model in tempRoleGroup.roleGroupList)
                    {
                        CommandInfo sqlInfo = new CommandInfo();
                        System.Text.StringBuilder strSql = new System.Text.StringBuilder();
                        // RoleID is left out of the column list, so the new row's key comes from
                        // the table, not from model.RoleID.
                        strSql.Append("insert into pb_rolegroup(");
                        strSql.Append("RoleName,RolePowerValue,CreatePeople,CreateDate,UpdatePeople,UpdateDate,IsDelete,DeletePeople,DeleteDate,source_id,data_source,IsSendSAAS,SAASCode)");
                        strSql.Append(" values (");
                        strSql.Append("?RoleName,?RolePowerValue,?CreatePeople,?CreateDate,?UpdatePeople,?UpdateDate,?IsDelete,?DeletePeople,?DeleteDate,?source_id,?data_source,?IsSendSAAS,?SAASCode)");
                        // Parameter positions matter: the assignments below fill slots 0 to 12 by
                        // index, so a column added here must go in at the same position in the
                        // column list, the placeholder list and the assignment block.
                        MySqlParameter[] parameters = {
					new MySqlParameter("?RoleName", MySqlDbType.VarChar,100) ,            
                    new MySqlParameter("?RolePowerValue", MySqlDbType.VarChar,200) ,            
                    new MySqlParameter("?CreatePeople", MySqlDbType.Int32,11) ,            
                    new MySqlParameter("?CreateDate", MySqlDbType.DateTime) ,            
                    new MySqlParameter("?UpdatePeople", MySqlDbType.Int32,11) ,            
                    new MySqlParameter("?UpdateDate", MySqlDbType.DateTime) ,            
                    new MySqlParameter("?IsDelete", MySqlDbType.Bit) ,            
                    new MySqlParameter("?DeletePeople", MySqlDbType.Int32,11) ,            
                    new MySqlParameter("?DeleteDate", MySqlDbType.DateTime) ,            
                    new MySqlParameter("?source_id", MySqlDbType.VarChar,500) ,            
                    new MySqlParameter("?data_source", MySqlDbType.Int32,11) ,            
                    new MySqlParameter("?IsSendSAAS", MySqlDbType.Bit) ,            
                    new MySqlParameter("?SAASCode", MySqlDbType.Int32,11)             };
                        parameters[0].Value = model.RoleName;
                        parameters[1].Value = model.RolePowerValue;
                        parameters[2].Value = model.CreatePeople;
                        parameters[3].Value = model.CreateDate;
                        parameters[4].Value = model.UpdatePeople;
                        parameters[5].Value = model.UpdateDate;
                        parameters[6].Value = model.IsDelete;
                        parameters[7].Value = model.DeletePeople;
                        parameters[8].Value = model.DeleteDate;
                        parameters[9].Value = model.source_id;
                        parameters[10].Value = model.data_source;
                        parameters[11].Value = model.IsSendSAAS;
                        parameters[12].Value = model.SAASCode;

                        sqlInfo.CommandText = strSql.ToString();
                        sqlInfo.Parameters = parameters;
                        // Every queued command, whatever its kind, gets the same ExcuteEffectRows
                        // mode before it joins the batch.
                        sqlInfo.EffentNextType = EffentNextType.ExcuteEffectRows;
                        sqlList.Add(sqlInfo);
                    }
                }
                else if (tempRoleGroup.type == "update")
                {
                    foreach (DormeVo.Model.pb_rolegroup model in tempRoleGroup.roleGroupList)
                    {
                        CommandInfo sqlInfo = new CommandInfo();
                        System.Text.StringBuilder strSql = new System.Text.StringBuilder();
                        // Every column except RoleID is overwritten from the model, so any field
                        // left unset on the model writes its default over what the row held;
                        // RoleID only selects the row.
                        strSql.Append("update pb_rolegroup set ");
                        strSql.Append("RoleName=@RoleName,");
                        strSql.Append("RolePowerValue=@RolePowerValue,");
                        strSql.Append("CreatePeople=@CreatePeople,");
                        strSql.Append("CreateDate=@CreateDate,");
                        strSql.Append("UpdatePeople=@UpdatePeople,");
                        strSql.Append("UpdateDate=@UpdateDate,");
                        strSql.Append("IsDelete=@IsDelete,");
                        strSql.Append("DeletePeople=@DeletePeople,");
                        strSql.Append("DeleteDate=@DeleteDate,");
                        strSql.Append("source_id=@source_id,");
                        strSql.Append("data_source=@data_source,");
                        strSql.Append("IsSendSAAS=@IsSendSAAS,");
                        strSql.Append("SAASCode=@SAASCode");
                        strSql.Append(" where RoleID=@RoleID");
                        // Fourteen parameters here, one more than the insert, because slot 13
                        // carries RoleID for the where clause.
                        MySqlParameter[] parameters = {
					new MySqlParameter("@RoleName", MySqlDbType.VarChar,100) ,            
                    new MySqlParameter("@RolePowerValue", MySqlDbType.VarChar,500) ,            
                    new MySqlParameter("@CreatePeople", MySqlDbType.Int32,11) ,            
                    new MySqlParameter("@CreateDate", MySqlDbType.DateTime) ,            
                    new MySqlParameter("@UpdatePeople", MySqlDbType.Int32,11) ,            
                    new MySqlParameter("@UpdateDate", MySqlDbType.DateTime) ,            
                    new MySqlParameter("@IsDelete", MySqlDbType.Bit) ,            
                    new MySqlParameter("@DeletePeople", MySqlDbType.Int32,11) ,            
                    new MySqlParameter("@DeleteDate", MySqlDbType.DateTime) ,            
                    new MySqlParameter("@source_id", MySqlDbType.VarChar,500) ,            
                    new MySqlParameter("@data_source", MySqlDbType.Int32,11) ,            
                    new MySqlParameter("@IsSendSAAS", MySqlDbType.Bit) ,            
                    new MySqlParameter("@SAASCode", MySqlDbType.Int32,11) ,            
                    new MySqlParameter("@RoleID", MySqlDbType.Int32,11)};
                        parameters[0].Value = model.RoleName;
                        parameters[1].Value = model.RolePowerValue;
                        parameters[2].Value = model.CreatePeople;
                        parameters[3].Value = model.CreateDate;
                        parameters[4].Value = model.UpdatePeople;
                        parameters[5].Value = model.UpdateDate;
                        parameters[6].Value = model.IsDelete;
                        parameters[7].Value = model.DeletePeople;
                        parameters[8].Value = model.DeleteDate;
                        parameters[9].Value = model.source_id;
                        parameters[10].Value = model.data_source;
                        parameters[11].Value = model.IsSendSAAS;
                        parameters[12].Value = model.SAASCode;
                        parameters[13].Value = model.RoleID;

                        sqlInfo.CommandText = strSql.ToString();
                        sqlInfo.Parameters = parameters;
                        sqlInfo.EffentNextType = EffentNextType.ExcuteEffectRows;
                        sqlList.Add(sqlInfo);
                    }
                }
                else if (tempRoleGroup.type == "delete")
                {
                    // Only RoleID is read from each model in a delete group; its other fields play
                    // no part.
                    foreach (DormeVo.Model.pb_rolegroup model in tempRoleGroup.roleGroupList)
                    {
                        CommandInfo sqlInfo = new CommandInfo();
                        System.Text.StringBuilder strSql = new System.Text.StringBuilder();
                        strSql.Append("delete from pb_rolegroup ");
                        // This removes the row outright instead of setting IsDelete, so a deleted
                        // group is gone from GetModel as well as from GetList.
                        strSql.Append(" where RoleID=?RoleID");
                        MySqlParameter[] parameters = {
					new MySqlParameter("?RoleID", MySqlDbType.Int32)			};
                        parameters[0].Value = model.RoleID;

                        sqlInfo.CommandText = strSql.ToString();
                        sqlInfo.Parameters = parameters;
                        sqlInfo.EffentNextType = EffentNextType.ExcuteEffectRows;
                        sqlList.Add(sqlInfo);
                    }
                }
            }
            // The batch counts as successful only when the helper's result equals the number of
            // queued commands; for example two adds and one delete queue three commands, so any
            // result other than 3 gives false.
            int Result = DbHelperMySQL.ExecuteSqlTran(sqlList);
            if (Result == sqlList.Count)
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
		public bool Exists(int RoleID)
		{
			StringBuilder strSql=new StringBuilder();
			// count(1) yields a single number, and the helper turns it into the bool returned
			// here.
			strSql.Append("select count(1) from pb_rolegroup");
			strSql.Append(" where RoleID=?RoleID");
			MySqlParameter[] parameters = {
					new MySqlParameter("?RoleID", MySqlDbType.Int32)			};
			parameters[0].Value = RoleID;

			return DbHelperMySQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(DormeVo.Model.pb_rolegroup model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into pb_rolegroup(");
			// Same column set as the insert in DealBySAAS, again with no RoleID supplied.
			strSql.Append("RoleName,RolePowerValue,CreatePeople,CreateDate,UpdatePeople,UpdateDate,IsDelete,DeletePeople,DeleteDate,source_id,data_source,IsSendSAAS,SAASCode)");
			strSql.Append(" values (");
			strSql.Append("?RoleName,?RolePowerValue,?CreatePeople,?CreateDate,?UpdatePeople,?UpdateDate,?IsDelete,?DeletePeople,?DeleteDate,?source_id,?data_source,?IsSendSAAS,?SAASCode)");
			MySqlParameter[] parameters = {
					new MySqlParameter("?RoleName", MySqlDbType.VarChar,100) ,            
                    new MySqlParameter("?RolePowerValue", MySqlDbType.VarChar,200) ,            
                    new MySqlParameter("?CreatePeople", MySqlDbType.Int32,11) ,            
                    new MySqlParameter("?CreateDate", MySqlDbType.DateTime) ,            
                    new MySqlParameter("?UpdatePeople", MySqlDbType.Int32,11) ,            
                    new MySqlParameter("?UpdateDate", MySqlDbType.DateTime) ,            
                    new MySqlParameter("?IsDelete", MySqlDbType.Bit) ,            
                    new MySqlParameter("?DeletePeople", MySqlDbType.Int32,11) ,            
                    new MySqlParameter("?DeleteDate", MySqlDbType.DateTime) ,            
                    new MySqlParameter("?source_id", MySqlDbType.VarChar,500) ,            
                    new MySqlParameter("?data_source", MySqlDbType.Int32,11) ,            
                    new MySqlParameter("?IsSendSAAS", MySqlDbType.Bit) ,            
                    new MySqlParameter("?SAASCode", MySqlDbType.Int32,11)             };
			parameters[0].Value = model.RoleName;
			parameters[1].Value = model.RolePowerValue;
			parameters[2].Value = model.CreatePeople;
			parameters[3].Value = model.CreateDate;
			parameters[4].Value = model.UpdatePeople;
			parameters[5].Value = model.UpdateDate;
			parameters[6].Value = model.IsDelete;
			parameters[7].Value = model.DeletePeople;
			parameters[8].Value = model.DeleteDate;
			parameters[9].Value = model.source_id;
			parameters[10].Value = model.data_source;
			parameters[11].Value = model.IsSendSAAS;
			parameters[12].Value = model.SAASCode;

            // A positive value from ExecuteSql is passed straight back and anything else becomes
            // 0; the method never reads a generated key itself.
            int result = DbHelperMySQL.ExecuteSql(strSql.ToString(), parameters);
			if (result > 0)
			{
                return result;
				
			}
			
			return 0;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(DormeVo.Model.pb_rolegroup model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update pb_rolegroup set ");
			// All thirteen data columns are written from the model, so a caller changing one field
			// should start from a model loaded with GetModel, or the other columns take the
			// model's defaults.
			strSql.Append("RoleName=?RoleName,");
			strSql.Append("RolePowerValue=?RolePowerValue,");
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
			strSql.Append("SAASCode=?SAASCode");
			strSql.Append(" where RoleID=?RoleID");
			MySqlParameter[] parameters = {
					new MySqlParameter("?RoleName", MySqlDbType.VarChar,100) ,            
                    new MySqlParameter("?RolePowerValue", MySqlDbType.VarChar,200) ,            
                    new MySqlParameter("?CreatePeople", MySqlDbType.Int32,11) ,            
                    new MySqlParameter("?CreateDate", MySqlDbType.DateTime) ,            
                    new MySqlParameter("?UpdatePeople", MySqlDbType.Int32,11) ,            
                    new MySqlParameter("?UpdateDate", MySqlDbType.DateTime) ,            
                    new MySqlParameter("?IsDelete", MySqlDbType.Bit) ,            
                    new MySqlParameter("?DeletePeople", MySqlDbType.Int32,11) ,            
                    new MySqlParameter("?DeleteDate", MySqlDbType.DateTime) ,            
                    new MySqlParameter("?source_id", MySqlDbType.VarChar,500) ,            
                    new MySqlParameter("?data_source", MySqlDbType.Int32,11) ,            
                    new MySqlParameter("?IsSendSAAS", MySqlDbType.Bit) ,            
                    new MySqlParameter("?SAASCode", MySqlDbType.Int32,11) ,            
                    new MySqlParameter("?RoleID", MySqlDbType.Int32,11)};
			parameters[0].Value = model.RoleName;
			parameters[1].Value = model.RolePowerValue;
			parameters[2].Value = model.CreatePeople;
			parameters[3].Value = model.CreateDate;
			parameters[4].Value = model.UpdatePeople;
			parameters[5].Value = model.UpdateDate;
			parameters[6].Value = model.IsDelete;
			parameters[7].Value = model.DeletePeople;
			parameters[8].Value = model.DeleteDate;
			parameters[9].Value = model.source_id;
			parameters[10].Value = model.data_source;
			parameters[11].Value = model.IsSendSAAS;
			parameters[12].Value = model.SAASCode;
			parameters[13].Value = model.RoleID;

            // The operator update runs only after the role-group row changed, and as a separate
            // call: if UpdateByRoleID fails, the role-group change is already written, and its
            // result does not affect the true returned here.
            int rows = DbHelperMySQL.ExecuteSql(strSql.ToString(), parameters);
			if (rows > 0)
			{
                //角色组修改时,修改操作员权限
                var operatorDal = new DormeVo.MySQLDAL.pb_operator();
                operatorDal.UpdateByRoleID(model);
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
		public bool Delete(int RoleID)
		{
			
			StringBuilder strSql=new StringBuilder();
			// Hard delete: the row is removed, not flagged with IsDelete; true means at least one
			// row matched.
			strSql.Append("delete from pb_rolegroup ");
			strSql.Append(" where RoleID=?RoleID");
			MySqlParameter[] parameters = {
					new MySqlParameter("?RoleID", MySqlDbType.Int32)			};
			parameters[0].Value = RoleID;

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
		public bool DeleteList(string RoleIDlist )
		{
			// Each comma-separated item is trimmed of spaces and then of single quotes, and kept
			// only if it parses as an int, so "3, '7',x" yields 3 and 7 and drops x.
			List<string> ids = new List<string>();
			if (RoleIDlist != null)
			{
				foreach (string item in RoleIDlist.Split(','))
				{
					int id;
					if (int.TryParse(item.Trim().Trim('\''), out id))
					{
						// Storing the parsed int's own text means only number text is placed into
						// the in-list built below.
						ids.Add(id.ToString());
					}
				}
			}
			// A null list, or one with no parsable item, returns false before any SQL is run.
			if (ids.Count == 0)
			{
				return false;
			}
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from pb_rolegroup ");
			// With 3 and 7 the clause becomes "where RoleID in (3,7)"; true means at least one
			// listed row was removed, not necessarily all of them.
			strSql.Append(" where RoleID in ("+string.Join(",", ids) + ")  ");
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
		public DormeVo.Model.pb_rolegroup GetModel(int RoleID)
		{
			
			StringBuilder strSql=new StringBuilder();
			// There is no IsDelete filter here, so a row flagged as deleted is still returned when
			// looked up by id.
			strSql.Append("select RoleID,RoleName,RolePowerValue,CreatePeople,CreateDate,UpdatePeople,UpdateDate,IsDelete,DeletePeople,DeleteDate,source_id,data_source,IsSendSAAS,SAASCode from pb_rolegroup ");
			strSql.Append(" where RoleID=?RoleID");
			MySqlParameter[] parameters = {
					new MySqlParameter("?RoleID", MySqlDbType.Int32)			};
			parameters[0].Value = RoleID;

			DormeVo.Model.pb_rolegroup model=new DormeVo.Model.pb_rolegroup();
			DataSet ds=DbHelperMySQL.Query(strSql.ToString(),parameters);
			// When no row matches, the method returns null rather than an empty model; if several
			// rows come back, only the first is mapped.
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
		public DormeVo.Model.pb_rolegroup DataRowToModel(DataRow row)
		{
			// A null row yields a model holding only its default values rather than an exception.
			DormeVo.Model.pb_rolegroup model=new DormeVo.Model.pb_rolegroup();
			if (row != null)
			{
				// A database NULL arrives as DBNull, which is not null but has empty ToString
				// text, so the empty-string check is what skips NULL numbers and dates and leaves
				// the model's defaults in place.
				if(row["RoleID"]!=null && row["RoleID"].ToString()!="")
				{
					model.RoleID=int.Parse(row["RoleID"].ToString());
				}
				if(row["RoleName"]!=null)
				{
					// String columns are copied without the empty check, so a NULL RoleName
					// becomes "" instead of keeping the model's default.
					model.RoleName=row["RoleName"].ToString();
				}
				if(row["RolePowerValue"]!=null)
				{
					model.RolePowerValue=row["RolePowerValue"].ToString();
				}
				if(row["CreatePeople"]!=null && row["CreatePeople"].ToString()!="")
				{
					model.CreatePeople=int.Parse(row["CreatePeople"].ToString());
				}
				if(row["CreateDate"]!=null && row["CreateDate"].ToString()!="")
				{
					// The date is turned into text and parsed back, both using the current
					// culture.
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
                if (row["IsDelete"] != null && row["IsDelete"].ToString() != "")
				{
					// Bit columns may arrive as "1" or as a boolean whose text is "True"; either
					// gives true, with letter case ignored for the word, and any other non-empty
					// text, such as "0" or "False", gives false.
					if((row["IsDelete"].ToString()=="1") || (row["IsDelete"].ToString().ToLower()=="true"))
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
                if (row["IsSendSAAS"] != null && row["IsSendSAAS"].ToString() != "")
				{
					if((row["IsSendSAAS"].ToString()=="1") || (row["IsSendSAAS"].ToString().ToLower()=="true"))
					{
						model.IsSendSAAS=true;
					}
					else
					{
						model.IsSendSAAS=false;
					}
				}
				if(row["SAASCode"]!=null && row["SAASCode"].ToString()!="")
				{
					model.SAASCode=int.Parse(row["SAASCode"].ToString());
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
			strSql.Append("select RoleID,RoleName,RolePowerValue,CreatePeople,CreateDate,UpdatePeople,UpdateDate,IsDelete,DeletePeople,DeleteDate,source_id,data_source,IsSendSAAS,SAASCode ");
			strSql.Append(" FROM pb_rolegroup ");
            //判断条件
            if (strWhere.Trim() != "")
			{
                // The caller's condition is wrapped in brackets before the deleted-row filter is
                // added, so "RoleName='A' or RoleID=2" becomes "where (RoleName='A' or RoleID=2)
                // and (IsDelete = 0 or IsDelete is NUll)" and its or cannot get around the filter.
                strSql.Append(" where (" + strWhere + ")");
                strSql.Append(" and (IsDelete = 0 or IsDelete is NUll)");
			}
            else
            {
                // Rows whose IsDelete is NULL count as not deleted, the same as 0.
                strSql.Append(" where IsDelete = 0 or IsDelete is NUll");
            }
            return DbHelperMySQL.Query(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
