/*
 * Maps rows of the MySQL table tc_ledinfo to and from DormeVo.Model.tc_ledinfo objects through the
 * shared DbHelperMySQL helper. Each method builds its SQL in a StringBuilder, binds values as
 * ?-prefixed MySqlParameters where it takes typed input, and hands the text to the helper.
 * GetModel runs a select and passes the first row to DataRowToModel, which is also the converter
 * callers can apply to rows from the DataSet that GetList returns. The class holds no state, so
 * calls can come in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using MySql.Data.MySqlClient;
using DormeVo.IDAL;
using DormeVo.DBUtility;
using DormeVo.Model;
namespace DormeVo.MySQLDAL
{
	/// <summary>
	/// 数据访问类:tc_ledinfo
	/// </summary>
	public class tc_ledinfo:Itc_ledinfo
	{
		public tc_ledinfo()
		{}
		#region  BasicMethod
		/// <summary>
		///  根据最大id
		/// </summary>
		public int GetMaxId()
		{
            // Passes the key column name and the table name to the shared helper, which builds and
            // runs the query.
            return DbHelperMySQL.GetMaxID("RecordId", "tc_ledinfo"); 
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int RecordId)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from tc_ledinfo");
			// The ?RecordId placeholder is matched by name to the parameter below, so the id is
			// sent as a typed Int32 value and is not pasted into the SQL text.
			strSql.Append(" where RecordId=?RecordId");
			MySqlParameter[] parameters = {
					new MySqlParameter("?RecordId", MySqlDbType.Int32)			};
			parameters[0].Value = RecordId;

			return DbHelperMySQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(DormeVo.Model.tc_ledinfo model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into tc_ledinfo(");
			// RecordId is not in the column list, so its value comes from the table's own
			// definition.
			strSql.Append("LedType,LedNo,LedName,LedIp,Port,Mac,SerialNumber,SubnetMask,DefaultGateway,FirstDNS,SecondDNS,Version,ChannelID,ParkingChannelID,ParkingLotID,ExtendJsonObject)");
			strSql.Append(" values (");
			strSql.Append("?LedType,?LedNo,?LedName,?LedIp,?Port,?Mac,?SerialNumber,?SubnetMask,?DefaultGateway,?FirstDNS,?SecondDNS,?Version,?ChannelID,?ParkingChannelID,?ParkingLotID,?ExtendJsonObject)");
			MySqlParameter[] parameters = {
					new MySqlParameter("?LedType", MySqlDbType.Int32,11),
					new MySqlParameter("?LedNo", MySqlDbType.Int32,11),
					new MySqlParameter("?LedName", MySqlDbType.VarChar,100),
					new MySqlParameter("?LedIp", MySqlDbType.VarChar,20),
					new MySqlParameter("?Port", MySqlDbType.Int32,11),
					new MySqlParameter("?Mac", MySqlDbType.VarChar,20),
					new MySqlParameter("?SerialNumber", MySqlDbType.VarChar,20),
					new MySqlParameter("?SubnetMask", MySqlDbType.VarChar,20),
					new MySqlParameter("?DefaultGateway", MySqlDbType.VarChar,20),
					new MySqlParameter("?FirstDNS", MySqlDbType.VarChar,20),
					new MySqlParameter("?SecondDNS", MySqlDbType.VarChar,20),
					new MySqlParameter("?Version", MySqlDbType.VarChar,50),
					new MySqlParameter("?ChannelID", MySqlDbType.Int32,11),
					new MySqlParameter("?ParkingChannelID", MySqlDbType.Int32,11),
					new MySqlParameter("?ParkingLotID", MySqlDbType.Int32),
					new MySqlParameter("?ExtendJsonObject", MySqlDbType.Text)};
			// Each index must line up with its position in the parameters array above, which
			// follows the column order in the insert text. Adding a column means changing the
			// column list, the placeholders, the array and these assignments together.
			parameters[0].Value = model.LedType;
			parameters[1].Value = model.LedNo;
			parameters[2].Value = model.LedName;
			parameters[3].Value = model.LedIp;
			parameters[4].Value = model.Port;
			parameters[5].Value = model.Mac;
			parameters[6].Value = model.SerialNumber;
			parameters[7].Value = model.SubnetMask;
			parameters[8].Value = model.DefaultGateway;
			parameters[9].Value = model.FirstDNS;
			parameters[10].Value = model.SecondDNS;
			parameters[11].Value = model.Version;
			parameters[12].Value = model.ChannelID;
			parameters[13].Value = model.ParkingChannelID;
			parameters[14].Value = model.ParkingLotID;
			parameters[15].Value = model.ExtendJsonObject;
            // Returns whatever ExecuteSql reports for the insert. The new RecordId is not read
            // back here.
            return DbHelperMySQL.ExecuteSql(strSql.ToString(), parameters); 
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(DormeVo.Model.tc_ledinfo model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update tc_ledinfo set ");
			strSql.Append("LedType=?LedType,");
			strSql.Append("LedNo=?LedNo,");
			strSql.Append("LedName=?LedName,");
			strSql.Append("LedIp=?LedIp,");
			strSql.Append("Port=?Port,");
			strSql.Append("Mac=?Mac,");
			strSql.Append("SerialNumber=?SerialNumber,");
			strSql.Append("SubnetMask=?SubnetMask,");
			strSql.Append("DefaultGateway=?DefaultGateway,");
			strSql.Append("FirstDNS=?FirstDNS,");
			strSql.Append("SecondDNS=?SecondDNS,");
			strSql.Append("Version=?Version,");
			strSql.Append("ChannelID=?ChannelID,");
			strSql.Append("ParkingChannelID=?ParkingChannelID,");
			strSql.Append("ParkingLotID=?ParkingLotID,");
			strSql.Append("ExtendJsonObject=?ExtendJsonObject");
			// Every column except RecordId is overwritten, so any model property the caller left
			// unset writes its default value over the stored one.
			strSql.Append(" where RecordId=?RecordId");
			MySqlParameter[] parameters = {
					new MySqlParameter("?LedType", MySqlDbType.Int32,11),
					new MySqlParameter("?LedNo", MySqlDbType.Int32,11),
					new MySqlParameter("?LedName", MySqlDbType.VarChar,100),
					new MySqlParameter("?LedIp", MySqlDbType.VarChar,20),
					new MySqlParameter("?Port", MySqlDbType.Int32,11),
					new MySqlParameter("?Mac", MySqlDbType.VarChar,20),
					new MySqlParameter("?SerialNumber", MySqlDbType.VarChar,20),
					new MySqlParameter("?SubnetMask", MySqlDbType.VarChar,20),
					new MySqlParameter("?DefaultGateway", MySqlDbType.VarChar,20),
					new MySqlParameter("?FirstDNS", MySqlDbType.VarChar,20),
					new MySqlParameter("?SecondDNS", MySqlDbType.VarChar,20),
					new MySqlParameter("?Version", MySqlDbType.VarChar,50),
					new MySqlParameter("?ChannelID", MySqlDbType.Int32,11),
					new MySqlParameter("?ParkingChannelID", MySqlDbType.Int32,11),
					new MySqlParameter("?ParkingLotID", MySqlDbType.Int32),
					new MySqlParameter("?ExtendJsonObject", MySqlDbType.Text),
					new MySqlParameter("?RecordId", MySqlDbType.Int32,11)};
			parameters[0].Value = model.LedType;
			parameters[1].Value = model.LedNo;
			parameters[2].Value = model.LedName;
			parameters[3].Value = model.LedIp;
			parameters[4].Value = model.Port;
			parameters[5].Value = model.Mac;
			parameters[6].Value = model.SerialNumber;
			parameters[7].Value = model.SubnetMask;
			parameters[8].Value = model.DefaultGateway;
			parameters[9].Value = model.FirstDNS;
			parameters[10].Value = model.SecondDNS;
			parameters[11].Value = model.Version;
			parameters[12].Value = model.ChannelID;
			parameters[13].Value = model.ParkingChannelID;
			parameters[14].Value = model.ParkingLotID;
			parameters[15].Value = model.ExtendJsonObject;
			// RecordId is the last parameter because it belongs to the where clause, which comes
			// after the sixteen set columns.
			parameters[16].Value = model.RecordId;

            int rows = DbHelperMySQL.ExecuteSql(strSql.ToString(), parameters);
			// Zero rows means no record had this RecordId, and the method reports that as false.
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
			strSql.Append("delete from tc_ledinfo ");
			strSql.Append(" where RecordId=?RecordId");
			MySqlParameter[] parameters = {
					new MySqlParameter("?RecordId", MySqlDbType.Int32)			};
			parameters[0].Value = RecordId;

            // Returns true when the delete removed at least one row, and false when no row had
            // this id.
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
        /// 通过Mac删除一条数据
        /// </summary>
        public bool DeleteByMac(string Mac)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from tc_ledinfo ");
            // Mac is not the key, so every row whose Mac matches is deleted. The result is true if
            // one or more rows were removed.
            strSql.Append(" where Mac=?Mac");
            MySqlParameter[] parameters = {
					new MySqlParameter("?Mac", MySqlDbType.VarChar,20)			};
            parameters[0].Value = Mac;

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
			// A null or empty list removes nothing and returns false without touching the
			// database.
			if (string.IsNullOrEmpty(RecordIdlist))
			{
				return false;
			}
			List<string> ids = new List<string>();
			// Splits on commas. For example, " 3, 7" becomes "3" and "7" once trimmed.
			foreach (string item in RecordIdlist.Split(','))
			{
				int id;
				// One bad entry rejects the whole list with no delete at all. For example, "3,,7"
				// fails on its empty middle entry and "3,x" fails on "x".
				if (!int.TryParse(item.Trim(), out id))
				{
					return false;
				}
				// Stores the number as int.ToString() gives it back, so only digits and a sign
				// reach the SQL text built below.
				ids.Add(id.ToString());
			}
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from tc_ledinfo ");
			// The ids are joined into an IN list; " 3, 7" produces where RecordId in (3,7).
			strSql.Append(" where RecordId in ("+string.Join(",", ids) + ")  ");
            // This call takes no parameters because the ids were already checked above and written
            // into the SQL text.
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
		public DormeVo.Model.tc_ledinfo GetModel(int RecordId)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select RecordId,LedType,LedNo,LedName,LedIp,Port,Mac,SerialNumber,SubnetMask,DefaultGateway,FirstDNS,SecondDNS,Version,ChannelID,ParkingChannelID,ParkingLotID,ExtendJsonObject from tc_ledinfo ");
			strSql.Append(" where RecordId=?RecordId");
			MySqlParameter[] parameters = {
					new MySqlParameter("?RecordId", MySqlDbType.Int32)			};
			parameters[0].Value = RecordId;

			DormeVo.Model.tc_ledinfo model=new DormeVo.Model.tc_ledinfo();
            // The query filters on the key, so it yields at most one matching row.
            DataSet ds = DbHelperMySQL.Query(strSql.ToString(), parameters);
			// Only the first row is converted; when no row matches, the caller gets null instead
			// of an empty model.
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
		public DormeVo.Model.tc_ledinfo DataRowToModel(DataRow row)
		{
			// A new model is always returned; a null row gives back a model with every property
			// left at its default.
			DormeVo.Model.tc_ledinfo model=new DormeVo.Model.tc_ledinfo();
			if (row != null)
			{
				// A database NULL arrives as DBNull, whose ToString() is the empty string, so the
				// empty-string test skips NULL numeric columns and int.Parse never sees them.
				if(row["RecordId"]!=null && row["RecordId"].ToString()!="")
				{
					model.RecordId=int.Parse(row["RecordId"].ToString());
				}
				if(row["LedType"]!=null && row["LedType"].ToString()!="")
				{
					model.LedType=int.Parse(row["LedType"].ToString());
				}
				if(row["LedNo"]!=null && row["LedNo"].ToString()!="")
				{
					model.LedNo=int.Parse(row["LedNo"].ToString());
				}
				// String columns have only the null check, so a NULL value becomes the empty
				// string instead of staying unset.
				if(row["LedName"]!=null)
				{
					model.LedName=row["LedName"].ToString();
				}
				if(row["LedIp"]!=null)
				{
					model.LedIp=row["LedIp"].ToString();
				}
				if(row["Port"]!=null && row["Port"].ToString()!="")
				{
					model.Port=int.Parse(row["Port"].ToString());
				}
				if(row["Mac"]!=null)
				{
					model.Mac=row["Mac"].ToString();
				}
				if(row["SerialNumber"]!=null)
				{
					model.SerialNumber=row["SerialNumber"].ToString();
				}
				if(row["SubnetMask"]!=null)
				{
					model.SubnetMask=row["SubnetMask"].ToString();
				}
				if(row["DefaultGateway"]!=null)
				{
					model.DefaultGateway=row["DefaultGateway"].ToString();
				}
				if(row["FirstDNS"]!=null)
				{
					model.FirstDNS=row["FirstDNS"].ToString();
				}
				if(row["SecondDNS"]!=null)
				{
					model.SecondDNS=row["SecondDNS"].ToString();
				}
				if(row["Version"]!=null)
				{
					model.Version=row["Version"].ToString();
				}
				if(row["ChannelID"]!=null && row["ChannelID"].ToString()!="")
				{
					model.ChannelID=int.Parse(row["ChannelID"].ToString());
				}
				if(row["ParkingChannelID"]!=null && row["ParkingChannelID"].ToString()!="")
				{
					model.ParkingChannelID=int.Parse(row["ParkingChannelID"].ToString());
				}
				if(row["ParkingLotID"]!=null && row["ParkingLotID"].ToString()!="")
				{
					model.ParkingLotID=int.Parse(row["ParkingLotID"].ToString());
				}
                // The column check lets rows from queries that leave out ExtendJsonObject convert
                // without throwing; every other column here must be present in the row.
                if (row.Table.Columns.Contains("ExtendJsonObject") && row["ExtendJsonObject"] != null)
                {
                    model.ExtendJsonObject = row["ExtendJsonObject"].ToString();
                }
			}
			// Callers can pass rows from GetList's DataSet here one at a time to get typed models.
			return model;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select RecordId,LedType,LedNo,LedName,LedIp,Port,Mac,SerialNumber,SubnetMask,DefaultGateway,FirstDNS,SecondDNS,Version,ChannelID,ParkingChannelID,ParkingLotID,ExtendJsonObject");
			strSql.Append(" FROM tc_ledinfo ");
			// strWhere must not be null, because Trim is called on it; an empty or blank string
			// selects every row.
			if(strWhere.Trim()!="")
			{
				// The condition text is appended as given, with no parameters, so it must already
				// be complete SQL.
				strSql.Append(" where "+strWhere);
			}
            return DbHelperMySQL.Query(strSql.ToString()); 
		}

		#endregion  BasicMethod
	}
}
