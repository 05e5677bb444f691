/*
 * Reads and writes rows of the MySQL table tc_deluserinfo, where each row holds a user number, up
 * to five car codes (CarCode through CarCode4), a charge rule id, dates, contact fields and the
 * IsSendSAAS and IsUpload flags. Inserts, updates and deletes pass named MySqlParameter values to
 * DbHelperMySQL. The existence checks instead build a text filter from escaped input and hand it
 * to GetList, which appends that filter after WHERE. GetModel and callers of GetList turn result
 * rows into model objects through DataRowToModel, which tolerates a missing CarStyleName or
 * Balance column. The class holds no fields, so its methods can be called in any order.
 */
using System;
using System.Data;
using System.Text;
using MySql.Data.MySqlClient;
using DormeVo.IDAL;
using DormeVo.DBUtility;
using DormeVo.Model;
namespace DormeVo.MySQLDAL
{
	/// <summary>
	/// 数据访问类:tc_deluserinfo
	/// </summary>
	public class tc_deluserinfo:Itc_deluserinfo
	{
		public tc_deluserinfo()
		{}
		#region  BasicMethod

        /// <summary>
        /// Escapes quotes and other special characters with MySqlHelper.EscapeString, so that a
        /// value can sit between single quotes in a filter string. Null is passed through
        /// unchanged, and concatenating null later yields an empty literal, e.g. UserNo=''.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : MySqlHelper.EscapeString(value);
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool IsExist_UserNo(string UserNo)
        {
            bool isHas = false;
            UserNo = EscapeSqlValue(UserNo);
            // The filter is plain text rather than a parameter, so the escaping on the previous
            // line is what stops a quote inside UserNo from ending the literal early. A single
            // matching row is enough to return true.
            DataSet ds = this.GetList("UserNo='" + UserNo + "'");
            // GetList returns the helper's DataSet. Checking for null, for at least one table and
            // for at least one row turns an empty result into false.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                isHas = true;
            }
            return isHas;
        }
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool IsExist_CarCode(string CarCode)
        {
            bool isHas = false;
            CarCode = EscapeSqlValue(CarCode);
            // Tests the value against all five car code columns, so a code stored in any slot of
            // any row counts. For example, 'A1' held only in CarCode3 returns true.
            DataSet ds = this.GetList("CarCode='" + CarCode + "' or CarCode1='" + CarCode + "' or CarCode2='" + CarCode + "' or CarCode3='" + CarCode + "' or CarCode4='" + CarCode + "'");
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                isHas = true;
            }
            return isHas;
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool IsExist_CarCodeNoOwn(string UserNo, string CarCode)
        {
            bool isHas = false;
            UserNo = EscapeSqlValue(UserNo);
            CarCode = EscapeSqlValue(CarCode);
            // Uses the same five-slot match, but rows whose RecordID equals the UserNo argument
            // are left out. The argument is compared with the RecordID column, not with the UserNo
            // column.
            DataSet ds = this.GetList("(CarCode='" + CarCode + "' or CarCode1='" + CarCode + "' or CarCode2='" + CarCode + "' or CarCode3='" + CarCode + "' or CarCode4='" + CarCode + "') and " + "  RecordID!='" + UserNo + "'");
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                isHas = true;
            }
            return isHas;
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool IsLongUserByCarCode(string CarCode)
        {
            bool isHas = false;
            CarCode = EscapeSqlValue(CarCode);
            // Returns true only when some row holding the car code in any slot also has
            // UserPropertiy equal to '0'. Matching rows with any other UserPropertiy value are
            // ignored.
            DataSet ds = this.GetList("(CarCode='" + CarCode + "' or CarCode1='" + CarCode + "' or CarCode2='" + CarCode + "' or CarCode3='" + CarCode + "' or CarCode4='" + CarCode + "') and UserPropertiy='0'");
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                isHas = true;
            }
            return isHas;
        }
        /// <summary>
        /// 更新数据上传状态
        /// </summary>
        public bool UpdateUploadState(int recordID,bool IsUpload)
        {

            // Changes only IsUpload on the row with the given RecordId and leaves every other
            // column as it is.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update tc_deluserinfo set ");
            strSql.Append("IsUpload=?IsUpload");
            strSql.Append(" where RecordId=?RecordId");
            MySqlParameter[] parameters = {
					new MySqlParameter("?IsUpload", MySqlDbType.Bit),
					new MySqlParameter("?RecordId", MySqlDbType.Int32,4)};
            parameters[0].Value = IsUpload;
            parameters[1].Value = recordID;

            int rows = DbHelperMySQL.ExecuteSql(strSql.ToString(), parameters);
            // Returns true when the helper reports at least one affected row. An unknown recordID
            // gives false rather than an exception.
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
        /// 删除离线数据，只保留最后一条记录
        /// </summary>
        public void DeleteByCarCodeAndBeforeNow(string carCode, int ruleId, DateTime dt)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from tc_deluserinfo ");
            // Deletes rows that carry carCode in any of the five slots under the given charge rule
            // and whose CreateDate is strictly before dt. If dt is the newest row's CreateDate,
            // that row and any row sharing its timestamp stay.
            strSql.Append(" where (CarCode=?CarCode or CarCode1=?CarCode or CarCode2=?CarCode or CarCode3=?CarCode or CarCode4=?CarCode) and ChargeRuleID=?ChargeRuleID and CreateDate <?CreateDate");
            MySqlParameter[] parameters = {
					new MySqlParameter("?CarCode", MySqlDbType.VarChar,20),
					new MySqlParameter("?ChargeRuleID", MySqlDbType.Int32,11),
					new MySqlParameter("?CreateDate", MySqlDbType.DateTime)};
            // One ?CarCode parameter is referenced five times in the statement, and named binding
            // lets that single value serve every slot.
            parameters[0].Value = carCode;
            parameters[1].Value = ruleId;
            parameters[2].Value = dt;

            // The affected-row count is stored in rows but not returned, because the method is
            // void.
            int rows = DbHelperMySQL.ExecuteSql(strSql.ToString(), parameters);
        
        
        }

        /// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
			// Passes the key column and the table name to DbHelperMySQL.GetMaxID and returns
			// whatever that helper computes.
			return DbHelperMySQL.GetMaxID("RecordID", "tc_deluserinfo"); 
		}
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int RecordID)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from tc_deluserinfo");
			strSql.Append(" where RecordID=?RecordID");
			MySqlParameter[] parameters = {
					new MySqlParameter("?RecordID", MySqlDbType.Int32)			};
			parameters[0].Value = RecordID;

			// The statement yields a count, and DbHelperMySQL.Exists turns that query into the
			// boolean result.
			return DbHelperMySQL.Exists(strSql.ToString(),parameters);
		}


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(DormeVo.Model.tc_deluserinfo model)
        {
            // Inserts every column, including RecordID, data_source and source_id, so the caller
            // must supply the key in model.RecordID.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into tc_deluserinfo(");
            strSql.Append("RecordID,UserNo,UserName,ParkingLot,CarCode,CarCode1,CarCode2,CarCode3,CarCode4,ChargeRuleID,UserPropertiy,Bgndt,Enddt,CarLabel,CarColor,CarStyleid,UserTel,UserAddress,UserMemo,CreatePeople,CreateDate,UpdatePeople,UpdateDate,IsWhiteList,Balance,data_source,source_id,IsSendSAAS,IsUpload)");
            strSql.Append(" values (");
            strSql.Append("?RecordID,?UserNo,?UserName,?ParkingLot,?CarCode,?CarCode1,?CarCode2,?CarCode3,?CarCode4,?ChargeRuleID,?UserPropertiy,?Bgndt,?Enddt,?CarLabel,?CarColor,?CarStyleid,?UserTel,?UserAddress,?UserMemo,?CreatePeople,?CreateDate,?UpdatePeople,?UpdateDate,?IsWhiteList,?Balance,?data_source,?source_id,?IsSendSAAS,?IsUpload)");
            // The array order differs from the column order in the SQL. The connector binds by
            // name, but the index assignments below must follow the array: here index 17 is
            // ?ParkingLot and 24 is ?RecordID.
            MySqlParameter[] parameters = {
					new MySqlParameter("?UserNo", MySqlDbType.VarChar,20),
					new MySqlParameter("?UserName", MySqlDbType.VarChar,20),
					new MySqlParameter("?CarCode", MySqlDbType.VarChar,50),
					new MySqlParameter("?ChargeRuleID", MySqlDbType.Int32,11),
					new MySqlParameter("?UserPropertiy", MySqlDbType.Int32,11),
					new MySqlParameter("?Bgndt", MySqlDbType.DateTime),
					new MySqlParameter("?Enddt", MySqlDbType.DateTime),
					new MySqlParameter("?CarLabel", MySqlDbType.VarChar,20),
					new MySqlParameter("?CarColor", MySqlDbType.VarChar,20),
					new MySqlParameter("?CarStyleid", MySqlDbType.Int32,11),
					new MySqlParameter("?UserTel", MySqlDbType.VarChar,20),
					new MySqlParameter("?UserAddress", MySqlDbType.VarChar,100),
					new MySqlParameter("?UserMemo", MySqlDbType.VarChar,500),
					new MySqlParameter("?CreatePeople", MySqlDbType.Int32,11),
					new MySqlParameter("?CreateDate", MySqlDbType.DateTime),
					new MySqlParameter("?UpdatePeople", MySqlDbType.Int32,11),
					new MySqlParameter("?UpdateDate", MySqlDbType.DateTime),
					new MySqlParameter("?ParkingLot", MySqlDbType.Int32,20),
					new MySqlParameter("?CarCode1", MySqlDbType.VarChar,50),
					new MySqlParameter("?CarCode2", MySqlDbType.VarChar,50),
					new MySqlParameter("?CarCode3", MySqlDbType.VarChar,50),
					new MySqlParameter("?CarCode4", MySqlDbType.VarChar,50),
					new MySqlParameter("?IsWhiteList", MySqlDbType.Int32,11),
					new MySqlParameter("?Balance", MySqlDbType.Decimal),
					new MySqlParameter("?RecordID", MySqlDbType.Int32,11),
					new MySqlParameter("?data_source", MySqlDbType.Int32,11),
					new MySqlParameter("?source_id", MySqlDbType.VarChar,100),
					new MySqlParameter("?IsSendSAAS", MySqlDbType.Bit),
					new MySqlParameter("?IsUpload", MySqlDbType.Bit)};
            parameters[0].Value = model.UserNo;
            parameters[1].Value = model.UserName;
            parameters[2].Value = model.CarCode;
            parameters[3].Value = model.ChargeRuleID;
            parameters[4].Value = model.UserPropertiy;
            parameters[5].Value = model.Bgndt;
            parameters[6].Value = model.Enddt;
            parameters[7].Value = model.CarLabel;
            parameters[8].Value = model.CarColor;
            parameters[9].Value = model.CarStyleid;
            parameters[10].Value = model.UserTel;
            parameters[11].Value = model.UserAddress;
            parameters[12].Value = model.UserMemo;
            parameters[13].Value = model.CreatePeople;
            parameters[14].Value = model.CreateDate;
            parameters[15].Value = model.UpdatePeople;
            parameters[16].Value = model.UpdateDate;
            parameters[17].Value = model.ParkingLot;
            parameters[18].Value = model.CarCode1;
            parameters[19].Value = model.CarCode2;
            parameters[20].Value = model.CarCode3;
            parameters[21].Value = model.CarCode4;
            parameters[22].Value = model.IsWhiteList;
            parameters[23].Value = model.Balance;
            parameters[24].Value = model.RecordID;
            parameters[25].Value = model.data_source;
            parameters[26].Value = model.source_id;
            parameters[27].Value = model.IsSendSAAS;
            parameters[28].Value = model.IsUpload;

            // Returns the helper's result directly. This is the same value the other methods treat
            // as an affected-row count, not a generated key.
            return DbHelperMySQL.ExecuteSql(strSql.ToString(), parameters);
        }
        public int AddEx(DormeVo.Model.tc_deluserinfo model)
        {
            // Same insert as Add without RecordID, data_source and source_id, so those columns
            // take whatever the table definition supplies.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into tc_deluserinfo(");
            strSql.Append("UserNo,UserName,ParkingLot,CarCode,CarCode1,CarCode2,CarCode3,CarCode4,ChargeRuleID,UserPropertiy,Bgndt,Enddt,CarLabel,CarColor,CarStyleid,UserTel,UserAddress,UserMemo,CreatePeople,CreateDate,UpdatePeople,UpdateDate,IsWhiteList,Balance,IsUpload,IsSendSAAS)");
            strSql.Append(" values (");
           strSql.Append("?UserNo,?UserName,?ParkingLot,?CarCode,?CarCode1,?CarCode2,?CarCode3,?CarCode4,?ChargeRuleID,?UserPropertiy,?Bgndt,?Enddt,?CarLabel,?CarColor,?CarStyleid,?UserTel,?UserAddress,?UserMemo,?CreatePeople,?CreateDate,?UpdatePeople,?UpdateDate,?IsWhiteList,?Balance,?IsUpload,?IsSendSAAS)");
            // IsUpload is index 24 and IsSendSAAS is 25, the reverse of their order in Add (28 and
            // 27). Keep this array and the Value assignments in step when editing.
            MySqlParameter[] parameters = {
					new MySqlParameter("?UserNo", MySqlDbType.VarChar,20),
					new MySqlParameter("?UserName", MySqlDbType.VarChar,20),
					new MySqlParameter("?CarCode", MySqlDbType.VarChar,50),
					new MySqlParameter("?ChargeRuleID", MySqlDbType.Int32,11),
					new MySqlParameter("?UserPropertiy", MySqlDbType.Int32,11),
					new MySqlParameter("?Bgndt", MySqlDbType.DateTime),
					new MySqlParameter("?Enddt", MySqlDbType.DateTime),
					new MySqlParameter("?CarLabel", MySqlDbType.VarChar,20),
					new MySqlParameter("?CarColor", MySqlDbType.VarChar,20),
					new MySqlParameter("?CarStyleid", MySqlDbType.Int32,11),
					new MySqlParameter("?UserTel", MySqlDbType.VarChar,20),
					new MySqlParameter("?UserAddress", MySqlDbType.VarChar,100),
					new MySqlParameter("?UserMemo", MySqlDbType.VarChar,500),
					new MySqlParameter("?CreatePeople", MySqlDbType.Int32,11),
					new MySqlParameter("?CreateDate", MySqlDbType.DateTime),
					new MySqlParameter("?UpdatePeople", MySqlDbType.Int32,11),
					new MySqlParameter("?UpdateDate", MySqlDbType.DateTime),
					new MySqlParameter("?ParkingLot", MySqlDbType.Int32,20),
					new MySqlParameter("?CarCode1", MySqlDbType.VarChar,50),
					new MySqlParameter("?CarCode2", MySqlDbType.VarChar,50),
					new MySqlParameter("?CarCode3", MySqlDbType.VarChar,50),
					new MySqlParameter("?CarCode4", MySqlDbType.VarChar,50),
					new MySqlParameter("?IsWhiteList", MySqlDbType.Int32,11),
					new MySqlParameter("?Balance", MySqlDbType.Decimal),
					new MySqlParameter("?IsUpload", MySqlDbType.Bit),
					new MySqlParameter("?IsSendSAAS", MySqlDbType.Bit)};
            parameters[0].Value = model.UserNo;
            parameters[1].Value = model.UserName;
            parameters[2].Value = model.CarCode;
            parameters[3].Value = model.ChargeRuleID;
            parameters[4].Value = model.UserPropertiy;
            parameters[5].Value = model.Bgndt;
            parameters[6].Value = model.Enddt;
            parameters[7].Value = model.CarLabel;
            parameters[8].Value = model.CarColor;
            parameters[9].Value = model.CarStyleid;
            parameters[10].Value = model.UserTel;
            parameters[11].Value = model.UserAddress;
            parameters[12].Value = model.UserMemo;
            parameters[13].Value = model.CreatePeople;
            parameters[14].Value = model.CreateDate;
            parameters[15].Value = model.UpdatePeople;
            parameters[16].Value = model.UpdateDate;
            parameters[17].Value = model.ParkingLot;
            parameters[18].Value = model.CarCode1;
            parameters[19].Value = model.CarCode2;
            parameters[20].Value = model.CarCode3;
            parameters[21].Value = model.CarCode4;
            parameters[22].Value = model.IsWhiteList;
            parameters[23].Value = model.Balance;
            parameters[24].Value = model.IsUpload;
            parameters[25].Value = model.IsSendSAAS;


            // As in Add, the helper's result is returned unchanged.
            return DbHelperMySQL.ExecuteSql(strSql.ToString(), parameters);
        }
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(DormeVo.Model.tc_deluserinfo model)
		{
			// Overwrites every listed column from the model, including CreatePeople and
			// CreateDate. data_source and source_id are not in the SET list, so they keep their
			// stored values.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update tc_deluserinfo set ");
			strSql.Append("UserNo=?UserNo,");
			strSql.Append("UserName=?UserName,");
			strSql.Append("ParkingLot=?ParkingLot,");
			strSql.Append("CarCode=?CarCode,");
			strSql.Append("CarCode1=?CarCode1,");
			strSql.Append("CarCode2=?CarCode2,");
			strSql.Append("CarCode3=?CarCode3,");
			strSql.Append("CarCode4=?CarCode4,");
			strSql.Append("ChargeRuleID=?ChargeRuleID,");
			strSql.Append("UserPropertiy=?UserPropertiy,");
			strSql.Append("Bgndt=?Bgndt,");
			strSql.Append("Enddt=?Enddt,");
			strSql.Append("CarLabel=?CarLabel,");
			strSql.Append("CarColor=?CarColor,");
			strSql.Append("CarStyleid=?CarStyleid,");
			strSql.Append("UserTel=?UserTel,");
			strSql.Append("UserAddress=?UserAddress,");
			strSql.Append("UserMemo=?UserMemo,");
			strSql.Append("CreatePeople=?CreatePeople,");
			strSql.Append("CreateDate=?CreateDate,");
			strSql.Append("UpdatePeople=?UpdatePeople,");
			strSql.Append("UpdateDate=?UpdateDate,");
			strSql.Append("IsWhiteList=?IsWhiteList,");
			strSql.Append("Balance=?Balance,");
            strSql.Append("IsUpload=?IsUpload,");
			strSql.Append("IsSendSAAS=?IsSendSAAS");
			strSql.Append(" where RecordID=?RecordID");
			// Here ?RecordID is index 17, which shifts ParkingLot to 18 and the car codes to 19
			// through 22 compared with Add. Assignment lines copied between the two methods would
			// therefore bind values to the wrong parameters.
			MySqlParameter[] parameters = {
					new MySqlParameter("?UserNo", MySqlDbType.VarChar,20),
					new MySqlParameter("?UserName", MySqlDbType.VarChar,20),
					new MySqlParameter("?CarCode", MySqlDbType.VarChar,50),
					new MySqlParameter("?ChargeRuleID", MySqlDbType.Int32,11),
					new MySqlParameter("?UserPropertiy", MySqlDbType.Int32,11),
					new MySqlParameter("?Bgndt", MySqlDbType.DateTime),
					new MySqlParameter("?Enddt", MySqlDbType.DateTime),
					new MySqlParameter("?CarLabel", MySqlDbType.VarChar,20),
					new MySqlParameter("?CarColor", MySqlDbType.VarChar,20),
					new MySqlParameter("?CarStyleid", MySqlDbType.Int32,11),
					new MySqlParameter("?UserTel", MySqlDbType.VarChar,20),
					new MySqlParameter("?UserAddress", MySqlDbType.VarChar,100),
					new MySqlParameter("?UserMemo", MySqlDbType.VarChar,500),
					new MySqlParameter("?CreatePeople", MySqlDbType.Int32,11),
					new MySqlParameter("?CreateDate", MySqlDbType.DateTime),
					new MySqlParameter("?UpdatePeople", MySqlDbType.Int32,11),
					new MySqlParameter("?UpdateDate", MySqlDbType.DateTime),
					new MySqlParameter("?RecordID", MySqlDbType.Int32,11),
					new MySqlParameter("?ParkingLot", MySqlDbType.Int32,20),
					new MySqlParameter("?CarCode1", MySqlDbType.VarChar,50),
					new MySqlParameter("?CarCode2", MySqlDbType.VarChar,50),
					new MySqlParameter("?CarCode3", MySqlDbType.VarChar,50),
					new MySqlParameter("?CarCode4", MySqlDbType.VarChar,50),
					new MySqlParameter("?IsWhiteList", MySqlDbType.Int32,11),
					new MySqlParameter("?Balance", MySqlDbType.Decimal),
                    new MySqlParameter("?IsUpload", MySqlDbType.Bit),
					new MySqlParameter("?IsSendSAAS", MySqlDbType.Bit)};
			parameters[0].Value = model.UserNo;
			parameters[1].Value = model.UserName;
			parameters[2].Value = model.CarCode;
			parameters[3].Value = model.ChargeRuleID;
			parameters[4].Value = model.UserPropertiy;
			parameters[5].Value = model.Bgndt;
			parameters[6].Value = model.Enddt;
			parameters[7].Value = model.CarLabel;
			parameters[8].Value = model.CarColor;
			parameters[9].Value = model.CarStyleid;
			parameters[10].Value = model.UserTel;
			parameters[11].Value = model.UserAddress;
			parameters[12].Value = model.UserMemo;
			parameters[13].Value = model.CreatePeople;
			parameters[14].Value = model.CreateDate;
			parameters[15].Value = model.UpdatePeople;
			parameters[16].Value = model.UpdateDate;
			parameters[17].Value = model.RecordID;
			parameters[18].Value = model.ParkingLot;
			parameters[19].Value = model.CarCode1;
			parameters[20].Value = model.CarCode2;
			parameters[21].Value = model.CarCode3;
			parameters[22].Value = model.CarCode4;
			parameters[23].Value = model.IsWhiteList;
            parameters[24].Value = model.Balance;
            parameters[25].Value = model.IsUpload;
			parameters[26].Value = model.IsSendSAAS;

			int rows=DbHelperMySQL.ExecuteSql(strSql.ToString(),parameters);
			// Returns false when no row has model.RecordID.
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
			strSql.Append("delete from tc_deluserinfo ");
			// Removes at most the single row whose key matches, and returns true only if one was
			// found.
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
        /// 删除一条数据
        /// </summary>
        public bool DeleteByCarCode(string carCode,int ChargeRuleID)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from tc_deluserinfo ");
            // Removes every row holding carCode in any of the five slots under ChargeRuleID, not
            // just one. Returns true when at least one row was deleted.
            strSql.Append(" where (CarCode=?CarCode or CarCode1=?CarCode or CarCode2=?CarCode or CarCode3=?CarCode or CarCode4=?CarCode) and ChargeRuleID=?ChargeRuleID");
            MySqlParameter[] parameters = {
					new MySqlParameter("?CarCode", MySqlDbType.VarChar,50),
                    new MySqlParameter("?ChargeRuleID", MySqlDbType.Int32,11)			};
            parameters[0].Value = carCode;
            parameters[1].Value = ChargeRuleID;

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
		public bool DeleteList(string RecordIDlist )
		{
			// Null, empty or whitespace input returns false without touching the database.
			if (string.IsNullOrWhiteSpace(RecordIDlist))
			{
				return false;
			}
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from tc_deluserinfo ");
			// The list is inserted verbatim between the parentheses, so it must be comma-separated
			// ids. For example, "3,7,9" gives where RecordID in (3,7,9).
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
		public DormeVo.Model.tc_deluserinfo GetModel(int RecordID)
		{
			
			StringBuilder strSql=new StringBuilder();
			// Selects the same columns as GetList, without CarStyleName, so DataRowToModel falls
			// back on its try block for that field.
			strSql.Append("select RecordID,UserNo,UserName,ParkingLot,CarCode,CarCode1,CarCode2,CarCode3,CarCode4,ChargeRuleID,UserPropertiy,Bgndt,Enddt,CarLabel,CarColor,CarStyleid,UserTel,UserAddress,UserMemo,CreatePeople,CreateDate,UpdatePeople,UpdateDate,IsWhiteList,Balance,IsSendSAAS,IsUpload from tc_deluserinfo ");
			strSql.Append(" where RecordID=?RecordID");
			MySqlParameter[] parameters = {
					new MySqlParameter("?RecordID", MySqlDbType.Int32)			};
			parameters[0].Value = RecordID;

			DormeVo.Model.tc_deluserinfo model=new DormeVo.Model.tc_deluserinfo();
			DataSet ds=DbHelperMySQL.Query(strSql.ToString(),parameters);
			// Only the first matching row is converted, and null is returned when no row matches.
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
		public DormeVo.Model.tc_deluserinfo DataRowToModel(DataRow row)
		{
			// A null row produces a model with default field values rather than null.
			DormeVo.Model.tc_deluserinfo model=new DormeVo.Model.tc_deluserinfo();
			if (row != null)
			{
				// The DataRow indexer returns DBNull.Value for SQL NULL, not null, and its
				// ToString is empty, so the empty-string test is what skips NULL numbers and
				// dates. The indexer throws if the column is absent from the row's table.
				if(row["RecordID"]!=null && row["RecordID"].ToString()!="")
				{
					model.RecordID=int.Parse(row["RecordID"].ToString());
				}
				// String fields have only the null test, so a SQL NULL becomes an empty string in
				// the model.
				if(row["UserNo"]!=null)
				{
					model.UserNo=row["UserNo"].ToString();
				}
				if(row["UserName"]!=null)
				{
					model.UserName=row["UserName"].ToString();
				}
				// ParkingLot is checked against DBNull directly and converted with Convert.ToInt32
				// instead of being parsed from text.
				if(row["ParkingLot"]!=DBNull.Value)
				{
					model.ParkingLot=Convert.ToInt32(row["ParkingLot"]);
				}
				if(row["CarCode"]!=null)
				{
					model.CarCode=row["CarCode"].ToString();
				}
				if(row["CarCode1"]!=null)
				{
					model.CarCode1=row["CarCode1"].ToString();
				}
				if(row["CarCode2"]!=null)
				{
					model.CarCode2=row["CarCode2"].ToString();
				}
				if(row["CarCode3"]!=null)
				{
					model.CarCode3=row["CarCode3"].ToString();
				}
				if(row["CarCode4"]!=null)
				{
					model.CarCode4=row["CarCode4"].ToString();
				}
				if(row["ChargeRuleID"]!=null && row["ChargeRuleID"].ToString()!="")
				{
					model.ChargeRuleID=int.Parse(row["ChargeRuleID"].ToString());
				}
				if(row["UserPropertiy"]!=null && row["UserPropertiy"].ToString()!="")
				{
					model.UserPropertiy=int.Parse(row["UserPropertiy"].ToString());
				}
				if(row["Bgndt"]!=null && row["Bgndt"].ToString()!="")
				{
					// DateTime.Parse reads the text produced by ToString, and both use the current
					// culture, so the value round-trips under one culture setting.
					model.Bgndt=DateTime.Parse(row["Bgndt"].ToString());
				}
				if(row["Enddt"]!=null && row["Enddt"].ToString()!="")
				{
					model.Enddt=DateTime.Parse(row["Enddt"].ToString());
				}
				if(row["CarLabel"]!=null)
				{
					model.CarLabel=row["CarLabel"].ToString();
				}
				if(row["CarColor"]!=null)
				{
					model.CarColor=row["CarColor"].ToString();
				}
				if(row["CarStyleid"]!=null && row["CarStyleid"].ToString()!="")
				{
					model.CarStyleid=int.Parse(row["CarStyleid"].ToString());
				}
                // Neither select in this class returns CarStyleName, so for those rows the indexer
                // throws and the empty catch leaves CarStyleName at its default. A row whose table
                // does include that column gets the value.
                try
                {
                    if (row["CarStyleName"] != null)
                    {
                        model.CarStyleName = row["CarStyleName"].ToString();
                    }
                }
                catch
                { 
                
                }
				if(row["UserTel"]!=null)
				{
					model.UserTel=row["UserTel"].ToString();
				}
				if(row["UserAddress"]!=null)
				{
					model.UserAddress=row["UserAddress"].ToString();
				}
				if(row["UserMemo"]!=null)
				{
					model.UserMemo=row["UserMemo"].ToString();
				}
				if(row["CreatePeople"]!=null && row["CreatePeople"].ToString()!="")
				{
					model.CreatePeople=int.Parse(row["CreatePeople"].ToString());
				}
				if(row["CreateDate"]!=null && row["CreateDate"].ToString()!="")
				{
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
				if(row["IsWhiteList"]!=null && row["IsWhiteList"].ToString()!="")
				{
					model.IsWhiteList=int.Parse(row["IsWhiteList"].ToString());
				}
                // Balance is guarded by Columns.Contains, so a table without that column skips it
                // instead of throwing, unlike the other columns here.
                if (row.Table.Columns.Contains("Balance") && row["Balance"] != null && row["Balance"].ToString() != "")
                {
                    model.Balance=decimal.Parse(row["Balance"].ToString());
                }
				if(row["IsSendSAAS"]!=null && row["IsSendSAAS"].ToString()!="")
				{
					// A bit column may come back as 1 or as a boolean whose text is True, and both
					// map to true. For example, "True".ToLower() is "true", while "0" or "False"
					// give false.
					if((row["IsSendSAAS"].ToString()=="1")||(row["IsSendSAAS"].ToString().ToLower()=="true"))
					{
					model.IsSendSAAS=true;
					}
					else
					{
						model.IsSendSAAS=false;
					}
				}

                // Uses the same rule as IsSendSAAS, and an empty value leaves IsUpload at the
                // model's default.
                if (row["IsUpload"] != null && row["IsUpload"].ToString() != "")
                {
                    if ((row["IsUpload"].ToString() == "1") || (row["IsUpload"].ToString().ToLower() == "true"))
                    {
                        model.IsUpload = true;
                    }
                    else
                    {
                        model.IsUpload = false;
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
			// data_source and source_id are selected by neither this list nor DataRowToModel, and
			// CarStyleName is absent, so models built from these rows keep defaults for all three.
			strSql.Append("select RecordID,UserNo,UserName,ParkingLot,CarCode,CarCode1,CarCode2,CarCode3,CarCode4, ChargeRuleID,UserPropertiy,Bgndt,Enddt,CarLabel,CarColor,CarStyleid,UserTel,UserAddress,UserMemo,CreatePeople,CreateDate,UpdatePeople,UpdateDate,IsWhiteList,Balance,IsSendSAAS,IsUpload ");
			strSql.Append(" FROM tc_deluserinfo ");
			// An empty or blank filter returns every row. A null filter throws at Trim, so callers
			// pass an empty string to read the whole table.
			if(strWhere.Trim()!="")
			{
				// The filter is appended as raw SQL text, so values inside it must already be
				// escaped, as the IsExist methods do with EscapeSqlValue.
				strSql.Append(" where "+strWhere);
			}
			return DbHelperMySQL.Query(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
