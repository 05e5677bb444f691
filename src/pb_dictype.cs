/*
 * Maps the pb_dictype table to DormeVo.Model.pb_dictype objects through DbHelperMySQL for the
 * Ipb_dictype interface. Exists, Update, Delete and GetModel find a row by ID through a bound ?ID
 * parameter. Add and Update bind every data column from the model. DeleteList and GetList put
 * their WHERE text straight into the SQL. Update and Delete return true when the helper's result
 * is above zero, and GetList, unlike the lookups by ID, hides rows flagged IsDelete.
 */
using System;
using System.Data;
using System.Text;
using MySql.Data.MySqlClient;
using DormeVo.IDAL;
using DormeVo.DBUtility;//Please add references
namespace DormeVo.MySQLDAL
{
	/// <summary>
	/// 数据访问类:pb_dictype
	/// </summary>
	public class pb_dictype:Ipb_dictype
	{
		public pb_dictype()
		{}
		#region  BasicMethod

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
            return DbHelperMySQL.GetMaxID("ID", "pb_dictype"); 
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int ID)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from pb_dictype");
			strSql.Append(" where ID=?ID");
			MySqlParameter[] parameters = {
					new MySqlParameter("?ID", MySqlDbType.Int32)			};
			parameters[0].Value = ID;

			// DbHelperMySQL.Exists decides how the count(1) result is read; IsDelete is not
			// checked, so rows flagged as deleted still count.
			return DbHelperMySQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(DormeVo.Model.pb_dictype model)
		{
			// ID is left out of the column list, so its value comes from the table definition; the
			// ExecuteSql result is returned as is, and Update and Delete read that same call's
			// result as an affected-row count.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into pb_dictype(");
			strSql.Append("ItemName,ItemValue,ItemTypeName,CreateDate,UpdateDate,IsDelete,DeleteDate)");
			strSql.Append(" values (");
			strSql.Append("?ItemName,?ItemValue,?ItemTypeName,?CreateDate,?UpdateDate,?IsDelete,?DeleteDate)");
			MySqlParameter[] parameters = {
					new MySqlParameter("?ItemName", MySqlDbType.VarChar,50),
					new MySqlParameter("?ItemValue", MySqlDbType.VarChar,50),
					new MySqlParameter("?ItemTypeName", MySqlDbType.VarChar,50),
					new MySqlParameter("?CreateDate", MySqlDbType.DateTime),
					new MySqlParameter("?UpdateDate", MySqlDbType.DateTime),
					new MySqlParameter("?IsDelete", MySqlDbType.Bit),
					new MySqlParameter("?DeleteDate", MySqlDbType.DateTime)};
			parameters[0].Value = model.ItemName;
			parameters[1].Value = model.ItemValue;
			parameters[2].Value = model.ItemTypeName;
			parameters[3].Value = model.CreateDate;
			parameters[4].Value = model.UpdateDate;
			parameters[5].Value = model.IsDelete;
			parameters[6].Value = model.DeleteDate;

			return DbHelperMySQL.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(DormeVo.Model.pb_dictype model)
		{
			// All seven data columns are overwritten, CreateDate and IsDelete included, so the
			// model must carry the row's current values for any field the caller does not mean to
			// change; an ID that matches no row gives false.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update pb_dictype set ");
			strSql.Append("ItemName=?ItemName,");
			strSql.Append("ItemValue=?ItemValue,");
			strSql.Append("ItemTypeName=?ItemTypeName,");
			strSql.Append("CreateDate=?CreateDate,");
			strSql.Append("UpdateDate=?UpdateDate,");
			strSql.Append("IsDelete=?IsDelete,");
			strSql.Append("DeleteDate=?DeleteDate");
			strSql.Append(" where ID=?ID");
			MySqlParameter[] parameters = {
					new MySqlParameter("?ItemName", MySqlDbType.VarChar,50),
					new MySqlParameter("?ItemValue", MySqlDbType.VarChar,50),
					new MySqlParameter("?ItemTypeName", MySqlDbType.VarChar,50),
					new MySqlParameter("?CreateDate", MySqlDbType.DateTime),
					new MySqlParameter("?UpdateDate", MySqlDbType.DateTime),
					new MySqlParameter("?IsDelete", MySqlDbType.Bit),
					new MySqlParameter("?DeleteDate", MySqlDbType.DateTime),
					new MySqlParameter("?ID", MySqlDbType.Int32,11)};
			parameters[0].Value = model.ItemName;
			parameters[1].Value = model.ItemValue;
			parameters[2].Value = model.ItemTypeName;
			parameters[3].Value = model.CreateDate;
			parameters[4].Value = model.UpdateDate;
			parameters[5].Value = model.IsDelete;
			parameters[6].Value = model.DeleteDate;
			parameters[7].Value = model.ID;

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
		public bool Delete(int ID)
		{
			
			// Removes the row outright rather than setting IsDelete, so GetModel then returns null
			// for this ID.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from pb_dictype ");
			strSql.Append(" where ID=?ID");
			MySqlParameter[] parameters = {
					new MySqlParameter("?ID", MySqlDbType.Int32)			};
			parameters[0].Value = ID;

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
		public bool DeleteList(string IDlist )
		{
			// Keeps only the parts that int.TryParse accepts after spaces and single quotes are
			// trimmed, joined by commas: "3, '7',x" becomes "3,7". A null input is read as empty.
			StringBuilder idList=new StringBuilder();
			foreach (string part in (IDlist ?? "").Split(','))
			{
				int id;
				if (int.TryParse(part.Trim().Trim('\''), out id))
				{
					if (idList.Length > 0) idList.Append(",");
					idList.Append(id);
				}
			}
			// With no usable ID the method returns false before any query runs, since "in ()" is
			// not valid SQL.
			if (idList.Length == 0)
			{
				return false;
			}
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from pb_dictype ");
			strSql.Append(" where ID in ("+idList + ")  ");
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
		public DormeVo.Model.pb_dictype GetModel(int ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,ItemName,ItemValue,ItemTypeName,CreateDate,UpdateDate,IsDelete,DeleteDate from pb_dictype ");
			strSql.Append(" where ID=?ID");
			MySqlParameter[] parameters = {
					new MySqlParameter("?ID", MySqlDbType.Int32)			};
			parameters[0].Value = ID;

			// A field is copied only when its column text is nonempty; DBNull prints as an empty
			// string, so null columns leave the model's defaults. Dates are parsed from their
			// string form.
			DormeVo.Model.pb_dictype model=new DormeVo.Model.pb_dictype();
			DataSet ds=DbHelperMySQL.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				if(ds.Tables[0].Rows[0]["ID"]!=null && ds.Tables[0].Rows[0]["ID"].ToString()!="")
				{
					model.ID=int.Parse(ds.Tables[0].Rows[0]["ID"].ToString());
				}
				if(ds.Tables[0].Rows[0]["ItemName"]!=null && ds.Tables[0].Rows[0]["ItemName"].ToString()!="")
				{
					model.ItemName=ds.Tables[0].Rows[0]["ItemName"].ToString();
				}
				if(ds.Tables[0].Rows[0]["ItemValue"]!=null && ds.Tables[0].Rows[0]["ItemValue"].ToString()!="")
				{
					model.ItemValue=ds.Tables[0].Rows[0]["ItemValue"].ToString();
				}
				if(ds.Tables[0].Rows[0]["ItemTypeName"]!=null && ds.Tables[0].Rows[0]["ItemTypeName"].ToString()!="")
				{
					model.ItemTypeName=ds.Tables[0].Rows[0]["ItemTypeName"].ToString();
				}
				if(ds.Tables[0].Rows[0]["CreateDate"]!=null && ds.Tables[0].Rows[0]["CreateDate"].ToString()!="")
				{
					model.CreateDate=DateTime.Parse(ds.Tables[0].Rows[0]["CreateDate"].ToString());
				}
				if(ds.Tables[0].Rows[0]["UpdateDate"]!=null && ds.Tables[0].Rows[0]["UpdateDate"].ToString()!="")
				{
					model.UpdateDate=DateTime.Parse(ds.Tables[0].Rows[0]["UpdateDate"].ToString());
				}
				if(ds.Tables[0].Rows[0]["IsDelete"]!=null && ds.Tables[0].Rows[0]["IsDelete"].ToString()!="")
				{
					// Only the text "1" sets true; any other nonempty text sets false.
					if(ds.Tables[0].Rows[0]["IsDelete"].ToString()=="1")
					{
						model.IsDelete=true;
					}
					else
					{
						model.IsDelete=false;
					}
				}
				if(ds.Tables[0].Rows[0]["DeleteDate"]!=null && ds.Tables[0].Rows[0]["DeleteDate"].ToString()!="")
				{
					model.DeleteDate=DateTime.Parse(ds.Tables[0].Rows[0]["DeleteDate"].ToString());
				}
				return model;
			}
			else
			{
				// A missing row returns null, not an empty model, so callers must check the result
				// before use.
				return null;
			}
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,ItemName,ItemValue,ItemTypeName,CreateDate,UpdateDate,IsDelete,DeleteDate ");
			strSql.Append(" FROM pb_dictype ");
			// Trim is called on strWhere, so null is not accepted; blank text means there is no
			// caller filter.
			if(strWhere.Trim()!="")
			{
				// The caller's condition goes in as raw SQL inside parentheses, so an OR within it
				// cannot bypass the delete test that follows. For "ItemTypeName='x'" the query
				// ends in where (ItemTypeName='x') and (IsDelete = 0 or IsDelete is NUll).
				strSql.Append(" where ("+strWhere+")");
                strSql.Append(" and (IsDelete = 0 or IsDelete is NUll)");
			}
            else
            {
                strSql.Append(" where IsDelete = 0 or IsDelete is NUll");
            }		
			return DbHelperMySQL.Query(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
