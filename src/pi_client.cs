/*
 * Maps the pi_client MySQL table to DormeVo.Model.pi_client objects and back, implementing
 * Ipi_client. Each method builds its SQL in a StringBuilder and passes it to the static
 * DbHelperMySQL helpers, with bound MySqlParameter values where the method uses them. No
 * connection or other state is kept between calls. Rows come back either as a DataSet (GetList,
 * GetListByPage) or as models from BuildSingleEntityFromDbDataReader and DataRowToModel, and both
 * mappers ask a new pi_interaddress for the address of AddressID. CreateTableIfNotExist creates
 * the schema the other queries assume.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text;
using MySql.Data.MySqlClient;
using DormeVo.IDAL;
using DormeVo.DBUtility;
namespace DormeVo.MySQLDAL
{
 	/// <summary>
	/// 数据访问类:pi_client
	/// </summary>
	public class pi_client:Ipi_client
	{
		/// <summary>
		/// This is the shared select list for GetModel and GetList, and callers append their own
		/// where clause after the trailing space. BuildSingleEntityFromDbDataReader looks up each
		/// of these columns by name, so a column dropped here makes GetOrdinal fail there.
		/// </summary>
		private readonly string StrSQL = "select RecordID,ClientName,MethodName,AssemblyName,ClassName,AddressID,URL,TimeOut,Enable,json from pi_client ";

		public pi_client()
		{}

		public int GetMaxId()
		{
		return DormeVo.DBUtility.DbHelperMySQL.GetMaxID("RecordID", "pi_client"); 
		}
		public bool Exists(int RecordID)
		{
			// Counts rows with the given key through a bound parameter, and the helper turns that
			// count into the returned bool.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from pi_client");
			strSql.Append(" where RecordID=?RecordID");
			MySqlParameter[] parameters = {
					new MySqlParameter("?RecordID", MySqlDbType.Int32)			};
			parameters[0].Value = RecordID;

			return DormeVo.DBUtility.DbHelperMySQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(DormeVo.Model.pi_client model)
		{
			// RecordID is left out of the column list because the table declares it
			// AUTO_INCREMENT, so MySQL assigns it. The new key is not returned, only whether a row
			// was written.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into pi_client(");
            strSql.Append("ClientName,MethodName,AssemblyName,ClassName,AddressID,URL,TimeOut,Enable,json");
			strSql.Append(") values (");
            strSql.Append("?ClientName,?MethodName,?AssemblyName,?ClassName,?AddressID,?URL,?TimeOut,?Enable,?json");
			strSql.Append(");");
			// Sizes mirror the column definitions in CreateTableIfNotExist, for example VarChar
			// 255 for ClientName and URL and 100 for the name columns.
			MySqlParameter[] parameters = {
					new MySqlParameter("?ClientName", MySqlDbType.VarChar,255),
					new MySqlParameter("?MethodName", MySqlDbType.VarChar,100),
					new MySqlParameter("?AssemblyName", MySqlDbType.VarChar,100),
					new MySqlParameter("?ClassName", MySqlDbType.VarChar,100),
					new MySqlParameter("?AddressID", MySqlDbType.Int32,11),
					new MySqlParameter("?URL", MySqlDbType.VarChar,255),
					new MySqlParameter("?TimeOut", MySqlDbType.Int32,11),
					new MySqlParameter("?Enable", MySqlDbType.Bit),
					new MySqlParameter("?json", MySqlDbType.Text)};
			// Values are set by array index, so this order must match the parameter array. A new
			// column has to be inserted at the same position in both.
			parameters[0].Value = model.ClientName;
			parameters[1].Value = model.MethodName;
			parameters[2].Value = model.AssemblyName;
			parameters[3].Value = model.ClassName;
            parameters[4].Value = model.AddressID;
			parameters[5].Value = model.URL;
			parameters[6].Value = model.TimeOut;
			parameters[7].Value = model.Enable;
            parameters[8].Value = model.Json;
			int rows=DormeVo.DBUtility.DbHelperMySQL.ExecuteSql(strSql.ToString(),parameters);
			// Returns true when the helper reports at least one affected row.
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
		public bool Update(DormeVo.Model.pi_client model)
		{
			// Rewrites all nine data columns of the row whose RecordID equals model.RecordID.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update pi_client set ");
			strSql.Append("ClientName=?ClientName,");
			strSql.Append("MethodName=?MethodName,");
			strSql.Append("AssemblyName=?AssemblyName,");
			strSql.Append("ClassName=?ClassName,");
            strSql.Append("AddressID=?AddressID,");
			strSql.Append("URL=?URL,");
			strSql.Append("TimeOut=?TimeOut,");
			strSql.Append("Enable=?Enable,");
			strSql.Append("json=?json");
			strSql.Append(" where RecordID=?RecordID");
			MySqlParameter[] parameters = {
					new MySqlParameter("?ClientName", MySqlDbType.VarChar,255),
					new MySqlParameter("?MethodName", MySqlDbType.VarChar,100),
					new MySqlParameter("?AssemblyName", MySqlDbType.VarChar,100),
					new MySqlParameter("?ClassName", MySqlDbType.VarChar,100),
					new MySqlParameter("?AddressID", MySqlDbType.Int32,11),
					new MySqlParameter("?URL", MySqlDbType.VarChar,255),
					new MySqlParameter("?TimeOut", MySqlDbType.Int32,11),
					new MySqlParameter("?Enable", MySqlDbType.Bit),
					new MySqlParameter("?json", MySqlDbType.Text),
					new MySqlParameter("?RecordID", MySqlDbType.Int32,11)};
			parameters[0].Value = model.ClientName;
			parameters[1].Value = model.MethodName;
			parameters[2].Value = model.AssemblyName;
			parameters[3].Value = model.ClassName;
            parameters[4].Value = model.AddressID;
			parameters[5].Value = model.URL;
			parameters[6].Value = model.TimeOut;
			parameters[7].Value = model.Enable;
            parameters[8].Value = model.Json;
			// RecordID comes last in the array, matching its place in the where clause. An id with
			// no row gives zero affected rows, so the method returns false.
			parameters[9].Value = model.RecordID;

			int rows=DormeVo.DBUtility.DbHelperMySQL.ExecuteSql(strSql.ToString(),parameters);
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
			
			// Deletes by key through a bound parameter and returns false when no row had that
			// RecordID.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from pi_client ");
			strSql.Append(" where RecordID=?RecordID");
			MySqlParameter[] parameters = {
					new MySqlParameter("?RecordID", MySqlDbType.Int32)			};
			parameters[0].Value = RecordID;

			int rows=DormeVo.DBUtility.DbHelperMySQL.ExecuteSql(strSql.ToString(),parameters);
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
		public bool DeleteList(string RecordIDlist )
		{
			// Each id in the comma-separated list gets its own numbered parameter instead of being
			// pasted into the SQL. For "3, '7'" the items trim to 3 and 7, which gives ?RecordID0
			// and ?RecordID1 and the clause in (?RecordID0,?RecordID1).
			List<MySqlParameter> idParameters = new List<MySqlParameter>();
			List<string> idNames = new List<string>();
			foreach (string item in (RecordIDlist ?? "").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
			{
				int id;
				// Spaces and single quotes around an item are stripped so quoted ids still parse.
				// Any item that is still not an integer ends the whole call with false before
				// anything is deleted.
				if (!int.TryParse(item.Trim().Trim('\'').Trim(), out id))
				{
					return false;
				}
				// Using the current count as the suffix keeps the names unique and in list order.
				string name = "?RecordID" + idParameters.Count;
				MySqlParameter parameter = new MySqlParameter(name, MySqlDbType.Int32);
				parameter.Value = id;
				idNames.Add(name);
				idParameters.Add(parameter);
			}
			// A null, empty or comma-only list yields no parameters, and returning here avoids
			// sending an empty in () to MySQL.
			if (idParameters.Count == 0)
			{
				return false;
			}
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from pi_client ");
			strSql.Append(" where RecordID in ("+string.Join(",", idNames.ToArray()) + ")  ");
			int rows=DormeVo.DBUtility.DbHelperMySQL.ExecuteSql(strSql.ToString(), idParameters.ToArray());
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
		public DormeVo.Model.pi_client GetModel(int RecordID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append(StrSQL);
			strSql.Append(" where RecordID=?RecordID");
			MySqlParameter[] parameters = {
					new MySqlParameter("?RecordID", MySqlDbType.Int32)			};
			parameters[0].Value = RecordID;

            // The using block disposes the reader on every path, including the returns from inside
            // it.
            DbDataReader r = DormeVo.DBUtility.DbHelperMySQL.ExecuteReader(strSql.ToString(), parameters);
            using (r)
            {
                // Only the first row is mapped, and no row gives null.
                if (r.Read())
                {
                    return BuildSingleEntityFromDbDataReader(r);
                }
                else
                {
                    return null;
                }
            }
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public DormeVo.Model.pi_client DataRowToModel(DataRow row)
		{
            // A column missing from the row makes the row indexer throw, so the row must carry
            // every column named below. DBNull turns into an empty string through ToString. That
            // is why the numeric fields check for "" before int.Parse, while the string fields can
            // end up as "" instead of null.
            pi_interaddress interaddress = new pi_interaddress();
			DormeVo.Model.pi_client model=new DormeVo.Model.pi_client();
			// A null row gives back a model with default values and no address lookup.
			if (row != null)
			{
				if(row["RecordID"]!=null && row["RecordID"].ToString()!="")
				{
					model.RecordID=int.Parse(row["RecordID"].ToString());
				}
				if(row["ClientName"]!=null)
				{
					model.ClientName=row["ClientName"].ToString();
				}
				if(row["MethodName"]!=null)
				{
					model.MethodName=row["MethodName"].ToString();
				}
				if(row["AssemblyName"]!=null)
				{
					model.AssemblyName=row["AssemblyName"].ToString();
				}
				if(row["ClassName"]!=null)
				{
					model.ClassName=row["ClassName"].ToString();
				}
                if(row["AddressID"]!=null && row["AddressID"].ToString()!="")
				{
                    model.AddressID = int.Parse(row["AddressID"].ToString());
				}
				if(row["URL"]!=null)
				{
					model.URL=row["URL"].ToString();
				}
				if(row["TimeOut"]!=null && row["TimeOut"].ToString()!="")
				{
					model.TimeOut=int.Parse(row["TimeOut"].ToString());
				}
				if(row["Enable"]!=null && row["Enable"].ToString()!="")
				{
					// "1", or "true" in any case, means enabled. Any other non-empty text, such as
					// "0", sets false, and an empty value leaves the model's default.
					if((row["Enable"].ToString()=="1")||(row["Enable"].ToString().ToLower()=="true"))
					{
					model.Enable=true;
					}
					else
					{
						model.Enable=false;
					}
				}
                // Here ServiceIp is only the address for AddressID, whereas
                // BuildSingleEntityFromDbDataReader appends URL to it.
                model.ServiceIp = interaddress.GetAddress(model.AddressID);
				if(row["json"]!=null && row["json"].ToString()!="")
				{
					model.Json=row["json"].ToString();
				}
                interaddress = null;
			}
			return model;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			// strWhere is appended as written after where, so it must be valid SQL over the
			// pi_client columns. Pass a blank string to get all rows. A null strWhere throws at
			// Trim.
			StringBuilder strSql=new StringBuilder();
			strSql.Append(StrSQL);
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DormeVo.DBUtility.DbHelperMySQL.Query(strSql.ToString());
		}

		/// <summary>
		/// 获取记录总数
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			// Uses the same where handling as GetList. A null scalar from the helper is returned
			// as 0.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) FROM pi_client ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			object obj = DormeVo.DBUtility.DbHelperMySQL.GetSingle(strSql.ToString());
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
		public DataSet GetListByPage(string strWhere,string orderby, int startIndex, int endIndex)
		{
			// Numbers the filtered rows with ROW_NUMBER in the requested order, then keeps the
			// rows whose number lies in the inclusive BETWEEN range. Numbering starts at 1, so
			// startIndex 11 and endIndex 20 return the second page of ten.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT * FROM ( ");
			strSql.Append(" SELECT ROW_NUMBER() OVER (");
			// orderby is prefixed with T., so it should start with a column name: "ClientName asc"
			// becomes order by T.ClientName asc. A blank value falls back to RecordID descending.
			// Neither orderby nor strWhere may be null, because Trim is called on both.
			if (!string.IsNullOrEmpty(orderby.Trim()))
			{
				strSql.Append("order by T." + orderby );
			}
			else
			{
				strSql.Append("order by T.RecordID desc");
			}
            strSql.Append(")AS Row, T.*  from pi_client T ");
			if (!string.IsNullOrEmpty(strWhere.Trim()))
			{
				strSql.Append(" WHERE " + strWhere);
			}
			strSql.Append(" ) TT");
			// The indexes are ints formatted into the text, so no parameters are needed for them.
			strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
			return DormeVo.DBUtility.DbHelperMySQL.Query(strSql.ToString());
		}

        private static DormeVo.Model.pi_client BuildSingleEntityFromDbDataReader(DbDataReader reader)
        {
            pi_interaddress interaddress = new pi_interaddress();
            DormeVo.Model.pi_client model = new DormeVo.Model.pi_client();
            // RecordID is read without a null check because the schema declares it NOT NULL. The
            // other columns map DBNull to null for text, 0 for numbers and false for Enable.
            model.RecordID = reader.GetInt32(reader.GetOrdinal("RecordID"));
            model.ClientName = reader.IsDBNull(reader.GetOrdinal("ClientName")) ? null : reader.GetString(reader.GetOrdinal("ClientName"));
            model.AssemblyName = reader.IsDBNull(reader.GetOrdinal("AssemblyName")) ? null : reader.GetString(reader.GetOrdinal("AssemblyName"));
            model.ClassName = reader.IsDBNull(reader.GetOrdinal("ClassName")) ? null : reader.GetString(reader.GetOrdinal("ClassName"));
            model.MethodName = reader.IsDBNull(reader.GetOrdinal("MethodName")) ? null : reader.GetString(reader.GetOrdinal("MethodName"));
            model.TimeOut = reader.IsDBNull(reader.GetOrdinal("TimeOut")) ? 0 : reader.GetInt32(reader.GetOrdinal("TimeOut"));
            model.AddressID = reader.IsDBNull(reader.GetOrdinal("AddressID")) ? 0 : reader.GetInt32(reader.GetOrdinal("AddressID"));
            model.URL = reader.IsDBNull(reader.GetOrdinal("URL")) ? null : reader.GetString(reader.GetOrdinal("URL"));
            model.Enable = !reader.IsDBNull(reader.GetOrdinal("Enable")) && reader.GetBoolean(reader.GetOrdinal("Enable"));
            // ServiceIp is the address string for AddressID followed directly by URL, with no
            // separator added.
            model.ServiceIp = interaddress.GetAddress(model.AddressID) + model.URL;
            model.Json = reader.IsDBNull(reader.GetOrdinal("json")) ? null : reader.GetString(reader.GetOrdinal("json"));
            interaddress = null;
            return model;
        }

        public void CreateTableIfNotExist()
        {
            // IF NOT EXISTS makes repeated calls do nothing once the table exists, and an existing
            // table is not altered to match this definition. The column sizes match the parameter
            // sizes used in Add and Update.
            string SqlC = "CREATE TABLE IF NOT EXISTS `pi_client`  (\r\n  `RecordID` int(11) NOT NULL AUTO_INCREMENT COMMENT '记录编号',\r\n  `ClientName` varchar(255) DEFAULT NULL COMMENT '接口名称',\r\n  `MethodName` varchar(100) DEFAULT NULL COMMENT '接口名称',\r\n  `AssemblyName` varchar(100) DEFAULT NULL COMMENT '程序集',\r\n  `ClassName` varchar(100) DEFAULT NULL COMMENT '类名',\r\n  `AddressID` int(11) NULL DEFAULT NULL COMMENT '地址Id',\r\n  `URL` varchar(255) DEFAULT NULL COMMENT '请求地址',\r\n  `TimeOut` int(11) NULL DEFAULT NULL COMMENT '超时',\r\n  `Enable` bit(1) NULL DEFAULT NULL COMMENT '是否启用',\r\n  `json` text COMMENT '调用的方法',\r\n  PRIMARY KEY(`RecordID`) USING BTREE\r\n) ENGINE = InnoDB; ";

            DbHelperMySQL.ExecuteSql(SqlC);
        }
    }
}
