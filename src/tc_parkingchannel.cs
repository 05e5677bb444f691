/*
 * Maps rows of the MySQL table tc_parkingchannel to DormeVo.Model.tc_parkingchannel objects and
 * back, implementing Itc_parkingchannel by sending SQL text to DbHelperMySQL. Single-row methods
 * bind values as ?-named MySqlParameter objects, while DeleteList, GetList and the five-argument
 * Delete build their SQL by string concatenation. GetModel turns the first result row into a model
 * through DataRowToModel. Delete(int) and DeleteList remove rows outright, whereas the
 * five-argument Delete only flags the channel and its tc_channel rows through IsDelete and removes
 * related LED, camera and station rows; GetList hides flagged rows, but GetModel and Exists do
 * not.
 */
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using DormeVo.IDAL;
using DormeVo.DBUtility;//Please add references
using System.Transactions;
namespace DormeVo.MySQLDAL
{
	/// <summary>
	/// 数据访问类:tc_parkingchannel
	/// </summary>
    public class tc_parkingchannel : Itc_parkingchannel
	{
		public tc_parkingchannel()
		{}
		#region  BasicMethod


		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
		// The column and table names are passed as plain strings, so renaming either in the schema
		// requires changing them here as well.
		return DbHelperMySQL.GetMaxID("RecordID", "tc_parkingchannel"); 
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int RecordID)
		{
			StringBuilder strSql=new StringBuilder();
			// count(1) does not filter on IsDelete, so a channel that has been soft-deleted by the
			// cascading Delete still counts as existing.
			strSql.Append("select count(1) from tc_parkingchannel");
			strSql.Append(" where RecordID=?RecordID");
			MySqlParameter[] parameters = {
					new MySqlParameter("?RecordID", MySqlDbType.Int32)			};
			parameters[0].Value = RecordID;

			return DbHelperMySQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(DormeVo.Model.tc_parkingchannel model)
		{
			StringBuilder strSql=new StringBuilder();
			// RecordID is not in the column list because the database assigns it, and the trailing
			// select hands it back to Add.
			strSql.Append("insert into tc_parkingchannel(");
			strSql.Append("ParkingLotID,ChannelName,ChannelType,MStationNo,IsRepeatInOut,IsChannelControl,ChargeRuleID,CreatePeople,CreateDate,UpdatePeople,UpdateDate,IsDelete,DeletePeople,DeleteDate)");
			strSql.Append(" values (");
			strSql.Append("?ParkingLotID,?ChannelName,?ChannelType,?MStationNo,?IsRepeatInOut,?IsChannelControl,?ChargeRuleID,?CreatePeople,?CreateDate,?UpdatePeople,?UpdateDate,?IsDelete,?DeletePeople,?DeleteDate)");
			// In MySQL, @@IDENTITY is the same value as LAST_INSERT_ID(), so the scalar read by
			// GetSingle is the RecordID the insert just generated.
			strSql.Append(";select @@IDENTITY");
			MySqlParameter[] parameters = {
					new MySqlParameter("?ParkingLotID", MySqlDbType.Int32),
					new MySqlParameter("?ChannelName", MySqlDbType.VarChar,100),
					new MySqlParameter("?ChannelType", MySqlDbType.Int32,11),
					new MySqlParameter("?MStationNo", MySqlDbType.VarChar,10),
					new MySqlParameter("?IsRepeatInOut", MySqlDbType.Bit),
					new MySqlParameter("?IsChannelControl", MySqlDbType.Bit),
					new MySqlParameter("?ChargeRuleID", MySqlDbType.Int32,11),
					new MySqlParameter("?CreatePeople", MySqlDbType.Int32,11),
					new MySqlParameter("?CreateDate", MySqlDbType.DateTime),
					new MySqlParameter("?UpdatePeople", MySqlDbType.Int32,11),
					new MySqlParameter("?UpdateDate", MySqlDbType.DateTime),
					new MySqlParameter("?IsDelete", MySqlDbType.Bit),
					new MySqlParameter("?DeletePeople", MySqlDbType.Int32,11),
					new MySqlParameter("?DeleteDate", MySqlDbType.DateTime)};
			parameters[0].Value = model.ParkingLotID;
			parameters[1].Value = model.ChannelName;
			parameters[2].Value = model.ChannelType;
			parameters[3].Value = model.MStationNo;
			parameters[4].Value = model.IsRepeatInOut;
			parameters[5].Value = model.IsChannelControl;
			parameters[6].Value = model.ChargeRuleID;
			parameters[7].Value = model.CreatePeople;
			parameters[8].Value = model.CreateDate;
			parameters[9].Value = model.UpdatePeople;
			parameters[10].Value = model.UpdateDate;
			parameters[11].Value = model.IsDelete;
			parameters[12].Value = model.DeletePeople;
			parameters[13].Value = model.DeleteDate;

			// A null scalar is returned to the caller as 0, so any other value is the new RecordID
			// converted with Convert.ToInt32.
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
		/// 更新一条数据
		/// </summary>
		public bool Update(DormeVo.Model.tc_parkingchannel model)
		{
			StringBuilder strSql=new StringBuilder();
			// Every column except RecordID is overwritten, including CreatePeople and CreateDate.
			// A caller should therefore load the row with GetModel and change fields on that
			// model, or the model's default values will replace the stored ones.
			strSql.Append("update tc_parkingchannel set ");
			strSql.Append("ParkingLotID=?ParkingLotID,");
			strSql.Append("ChannelName=?ChannelName,");
			strSql.Append("ChannelType=?ChannelType,");
			strSql.Append("MStationNo=?MStationNo,");
			strSql.Append("IsRepeatInOut=?IsRepeatInOut,");
			strSql.Append("IsChannelControl=?IsChannelControl,");
			strSql.Append("ChargeRuleID=?ChargeRuleID,");
			strSql.Append("CreatePeople=?CreatePeople,");
			strSql.Append("CreateDate=?CreateDate,");
			strSql.Append("UpdatePeople=?UpdatePeople,");
			strSql.Append("UpdateDate=?UpdateDate,");
			strSql.Append("IsDelete=?IsDelete,");
			strSql.Append("DeletePeople=?DeletePeople,");
			strSql.Append("DeleteDate=?DeleteDate");
			strSql.Append(" where RecordID=?RecordID");
			MySqlParameter[] parameters = {
					new MySqlParameter("?ParkingLotID", MySqlDbType.Int32),
					new MySqlParameter("?ChannelName", MySqlDbType.VarChar,100),
					new MySqlParameter("?ChannelType", MySqlDbType.Int32,11),
					new MySqlParameter("?MStationNo", MySqlDbType.VarChar,10),
					new MySqlParameter("?IsRepeatInOut", MySqlDbType.Bit),
					new MySqlParameter("?IsChannelControl", MySqlDbType.Bit),
					new MySqlParameter("?ChargeRuleID", MySqlDbType.Int32,11),
					new MySqlParameter("?CreatePeople", MySqlDbType.Int32,11),
					new MySqlParameter("?CreateDate", MySqlDbType.DateTime),
					new MySqlParameter("?UpdatePeople", MySqlDbType.Int32,11),
					new MySqlParameter("?UpdateDate", MySqlDbType.DateTime),
					new MySqlParameter("?IsDelete", MySqlDbType.Bit),
					new MySqlParameter("?DeletePeople", MySqlDbType.Int32,11),
					new MySqlParameter("?DeleteDate", MySqlDbType.DateTime),
					new MySqlParameter("?RecordID", MySqlDbType.Int32,11)};
			parameters[0].Value = model.ParkingLotID;
			parameters[1].Value = model.ChannelName;
			parameters[2].Value = model.ChannelType;
			parameters[3].Value = model.MStationNo;
			parameters[4].Value = model.IsRepeatInOut;
			parameters[5].Value = model.IsChannelControl;
			parameters[6].Value = model.ChargeRuleID;
			parameters[7].Value = model.CreatePeople;
			parameters[8].Value = model.CreateDate;
			parameters[9].Value = model.UpdatePeople;
			parameters[10].Value = model.UpdateDate;
			parameters[11].Value = model.IsDelete;
			parameters[12].Value = model.DeletePeople;
			parameters[13].Value = model.DeleteDate;
			parameters[14].Value = model.RecordID;

			int rows=DbHelperMySQL.ExecuteSql(strSql.ToString(),parameters);
			// The method returns false when no row matched RecordID, which the caller cannot tell
			// apart from an update that affected nothing.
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
			
			StringBuilder strSql=new StringBuilder();
			// This is a hard delete that leaves related tc_channel, LED, camera and station rows
			// untouched, unlike the five-argument overload.
			strSql.Append("delete from tc_parkingchannel ");
			strSql.Append(" where RecordID=?RecordID");
			MySqlParameter[] parameters = {
					new MySqlParameter("?RecordID", MySqlDbType.Int32)			};
			parameters[0].Value = RecordID;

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
        /// Builds one SQL statement per affected row and submits all of them in a single
        /// ExecuteSqlTran call. The channel itself and each tc_channel are flagged through
        /// IsDelete, DeletePeople and DeleteDate and are not removed. LED, camera and station rows
        /// are deleted outright, matched on Mac, CameraID and StationNo. The statements are added
        /// in that order, with the parking channel first.
        /// </summary>
        public bool Delete(DormeVo.Model.tc_parkingchannel model, List<Model.tc_channel> tc_channelList, List<Model.tc_ledinfo> tc_ledinfoList, List<Model.tc_recognitioncamera> tc_recognitioncameraList, List<Model.pb_station> stationList)
        {
            //保证数据的完整性 首先将执行的语句保存到List<string>中，方便一起提交
            List<string> SqlList = new List<string>();
            StringBuilder strSql;

            //修改通道表
            strSql = new StringBuilder();
            strSql.Append("update tc_parkingchannel set ");
            // The values are concatenated rather than parameterised. A bool renders as True or
            // False, which MySQL reads as 1 or 0. DeleteDate is formatted as yyyy-MM-dd HH:mm:ss
            // so the server can parse it whatever the current culture is.
            strSql.Append("IsDelete="+model.IsDelete+",");
            strSql.Append("DeletePeople=" + model.DeletePeople + ",");
            strSql.Append("DeleteDate='" + model.DeleteDate.ToString("yyyy-MM-dd HH:mm:ss") + "'");
            strSql.Append(" where RecordID='" + model.RecordID + "'");
            SqlList.Add(strSql.ToString());

            //修改通道信息表
            foreach (Model.tc_channel tc_channel in tc_channelList)
            {
                strSql = new StringBuilder();
                strSql.Append("update tc_channel set ");
                strSql.Append("IsDelete=" + tc_channel.IsDelete + ",");
                strSql.Append("DeletePeople=" + tc_channel.DeletePeople + ",");
                strSql.Append("DeleteDate='" + tc_channel.DeleteDate.ToString("yyyy-MM-dd HH:mm:ss") + "'");
                // Each channel is matched by its own ChannelID and not by this parking channel's
                // RecordID, so only channels the caller put in the list are flagged.
                strSql.Append(" where ChannelID='" + tc_channel.ChannelID + "'");
                SqlList.Add(strSql.ToString());
            }

            //删除LED表信息
            foreach (Model.tc_ledinfo tc_ledinfo in tc_ledinfoList)
            {
                strSql = new StringBuilder();
                strSql.Append("delete from tc_ledinfo ");
                // A null Mac becomes an empty string, giving where Mac='', which deletes only rows
                // whose Mac is empty. EscapeString backslash-escapes quotes inside the value.
                strSql.Append(" where Mac='" + MySqlHelper.EscapeString(tc_ledinfo.Mac ?? "") + "'");
                SqlList.Add(strSql.ToString());
            }

            //删除识别相机信息
            foreach (Model.tc_recognitioncamera tc_recognitioncamera in tc_recognitioncameraList)
            {
                
                strSql = new StringBuilder();
                strSql.Append("delete from tc_recognitioncamera ");
                // CameraID is converted to text and quoted, so MySQL compares it as a string
                // against the column.
                strSql.Append(" where CameraID='" + MySqlHelper.EscapeString(Convert.ToString(tc_recognitioncamera.CameraID) ?? "") + "'");
                SqlList.Add(strSql.ToString());
            }

            //删除站点信息
            foreach (Model.pb_station station in stationList)
            {
                // Null entries are skipped only in the station list. A null element in any of the
                // other three lists throws when its properties are read.
                if (station == null)
                {
                    continue;
                }
                strSql = new StringBuilder();
                strSql.Append("delete from pb_station ");
                strSql.Append(" where StationNo='" + MySqlHelper.EscapeString(station.StationNo ?? "") + "'");
                SqlList.Add(strSql.ToString());
            }



            int rows = DbHelperMySQL.ExecuteSqlTran(SqlList);
            // The result depends only on the count ExecuteSqlTran returns, and true means that
            // count was positive.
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
			// A null, empty or all-whitespace list returns false without contacting the database,
			// because an empty IN () would be invalid SQL.
			if (string.IsNullOrWhiteSpace(RecordIDlist))
			{
				return false;
			}
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from tc_parkingchannel ");
			// The text is inserted verbatim, so it must be a comma-separated list of integers. For
			// example, "3,5,8" yields where RecordID in (3,5,8).
			strSql.Append(" where RecordID in ("+RecordIDlist + ")  ");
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
		public DormeVo.Model.tc_parkingchannel GetModel(int RecordID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  RecordID,ParkingLotID,ChannelName,ChannelType,MStationNo,IsRepeatInOut,IsChannelControl,ChargeRuleID,CreatePeople,CreateDate,UpdatePeople,UpdateDate,IsDelete,DeletePeople,DeleteDate from tc_parkingchannel ");
			strSql.Append(" where RecordID=?RecordID");
			MySqlParameter[] parameters = {
					new MySqlParameter("?RecordID", MySqlDbType.Int32)			};
			parameters[0].Value = RecordID;

			DormeVo.Model.tc_parkingchannel model=new DormeVo.Model.tc_parkingchannel();
			// The query has no IsDelete filter, so a soft-deleted record is still returned here.
			DataSet ds=DbHelperMySQL.Query(strSql.ToString(),parameters);
			// When no row matches, the method returns null and not an empty model.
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
		public DormeVo.Model.tc_parkingchannel DataRowToModel(DataRow row)
		{
			// A null row yields a model with every property left at its default.
			DormeVo.Model.tc_parkingchannel model=new DormeVo.Model.tc_parkingchannel();
			if (row != null)
			{
				// A database NULL arrives as DBNull, whose ToString is the empty string, so this
				// test leaves the property at its default. A missing column throws, and both
				// queries in this class select all fifteen columns. int.Parse throws if the text
				// is not an integer.
				if(row["RecordID"]!=null && row["RecordID"].ToString()!="")
				{
					model.RecordID=int.Parse(row["RecordID"].ToString());
				}
				if(row["ParkingLotID"]!=null && row["ParkingLotID"].ToString()!="")
				{
					model.ParkingLotID=int.Parse(row["ParkingLotID"].ToString());
				}
				// Only null is checked for string columns, so a NULL ChannelName becomes the empty
				// string rather than staying null.
				if(row["ChannelName"]!=null)
				{
					model.ChannelName=row["ChannelName"].ToString();
				}
				if(row["ChannelType"]!=null && row["ChannelType"].ToString()!="")
				{
					model.ChannelType=int.Parse(row["ChannelType"].ToString());
				}
				if(row["MStationNo"]!=null)
				{
					model.MStationNo=row["MStationNo"].ToString();
				}
				if(row["IsRepeatInOut"]!=null && row["IsRepeatInOut"].ToString()!="")
				{
					// Bit columns may come back as a number or as a Boolean. "1" and any casing of
					// "true" map to true, and every other non-empty text maps to false, so "0" and
					// "False" both give false.
					if((row["IsRepeatInOut"].ToString()=="1")||(row["IsRepeatInOut"].ToString().ToLower()=="true"))
					{
						model.IsRepeatInOut=true;
					}
					else
					{
						model.IsRepeatInOut=false;
					}
				}
				if(row["IsChannelControl"]!=null && row["IsChannelControl"].ToString()!="")
				{
					if((row["IsChannelControl"].ToString()=="1")||(row["IsChannelControl"].ToString().ToLower()=="true"))
					{
						model.IsChannelControl=true;
					}
					else
					{
						model.IsChannelControl=false;
					}
				}
				if(row["ChargeRuleID"]!=null && row["ChargeRuleID"].ToString()!="")
				{
					model.ChargeRuleID=int.Parse(row["ChargeRuleID"].ToString());
				}
				if(row["CreatePeople"]!=null && row["CreatePeople"].ToString()!="")
				{
					model.CreatePeople=int.Parse(row["CreatePeople"].ToString());
				}
				if(row["CreateDate"]!=null && row["CreateDate"].ToString()!="")
				{
					// DateTime.Parse uses the current culture, so the text produced by the
					// provider's ToString must be readable in that culture.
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
			}
			return model;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select RecordID,ParkingLotID,ChannelName,ChannelType,MStationNo,IsRepeatInOut,IsChannelControl,ChargeRuleID,CreatePeople,CreateDate,UpdatePeople,UpdateDate,IsDelete,DeletePeople,DeleteDate ");
			strSql.Append(" FROM tc_parkingchannel ");
			// strWhere is trimmed before the check, so a whitespace-only condition takes the
			// unfiltered branch. A null strWhere throws.
			if(strWhere.Trim()!="")
			{
				//如果选择条件，那么需要判断是否是删除的数据
				strSql.Append(" where (" + strWhere + ")");
				strSql.Append(" and (IsDelete = 0 or IsDelete is NUll)");
			}
			else
			{//如果没有选择条件，那么只显示没有被删除的数据
				// Rows whose IsDelete has never been set are NULL and are treated the same as 0,
				// so only rows flagged 1 by the cascading Delete are hidden.
				strSql.Append(" where IsDelete = 0 or IsDelete is NUll");
			}
			return DbHelperMySQL.Query(strSql.ToString());
		}


        #endregion  BasicMethod
	}
}
