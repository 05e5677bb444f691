/*
 * Reads and writes rows of the MySQL table tc_usercrdtm_in through the static DbHelperMySQL
 * helper, implementing Itc_usercrdtm_in. The class keeps no fields, so any instance behaves the
 * same. Most methods build SQL text in a StringBuilder, bind values as ?-prefixed MySqlParameter
 * objects, run the statement and turn the affected-row count into a bool. Query results come back
 * as DataSets, and DataRowToModel and DataViewToList turn their rows into
 * DormeVo.Model.tc_usercrdtm_in objects; GetModel returns what DataRowToModel builds. Several list
 * and count methods splice caller-supplied where and order-by text into the SQL as given, and
 * ChangeCarCodeAndCarCode2ByCarCodeAndTime sends three statements across three tables to
 * ExecuteSqlTran together.
 */
using System;
using System.Text;
using System.Data;
using MySql.Data.MySqlClient;
using DormeVo.IDAL;
using DormeVo.DBUtility;
using System.Collections.Generic;
namespace DormeVo.MySQLDAL
{
    /// <summary>
    /// 数据访问类:tc_usercrdtm_in
    /// </summary>
    public class tc_usercrdtm_in : Itc_usercrdtm_in
    {
        /// <summary>
        /// Holds no state, so callers may create instances freely; all database access goes through
        /// DbHelperMySQL.
        /// </summary>
        public tc_usercrdtm_in()
        { }

        #region  BasicMethod

        /// <summary>
        /// Sets IsWithhold on every row whose CarCode matches, not on one record, and returns true
        /// when ExecuteSql reports at least one affected row, so an unknown plate gives false.
        /// </summary>
        public bool UpdateWithholdState(string CarCode, bool IsWithhold)
        { 
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update tc_usercrdtm_in set ");
            strSql.Append("IsWithhold=?IsWithhold");
            strSql.Append(" where CarCode=?CarCode");
            MySqlParameter[] parameters = {
					new MySqlParameter("?IsWithhold", MySqlDbType.Bit) ,            
                     new MySqlParameter("?CarCode", MySqlDbType.VarChar,50) 
                                    };
            // Values are assigned by array index, so each index must keep matching the order of
            // the parameters declared just above; the SQL itself binds them by name.
            parameters[0].Value = IsWithhold;
            parameters[1].Value = CarCode;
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
        /// 获取当前表记录数
        /// </summary>
        public int GetUserCrdtmInTop() 
        { 
            // Counts all rows with no filter; Convert.ToInt32 turns a null result from GetSingle
            // into 0 rather than throwing.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(*) from tc_usercrdtm_in");
            return Convert.ToInt32(DbHelperMySQL.GetSingle(strSql.ToString()));
        }

        public bool GetWithholdStateByCarCode(String CarCode) 
        {
            // Looks up rows by plate and reads IsWithhold from the first returned row only; the
            // flag starts false, so no row, a NULL value or any text other than "1" returns false.
            bool flag = false;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * FROM tc_usercrdtm_in where CarCode=?CarCode");
            MySqlParameter[] parameters = {
                    new MySqlParameter("?CarCode", MySqlDbType.VarChar,50)
                                    };
            // A null plate is sent as an empty string so the parameter always carries a value.
            parameters[0].Value = CarCode ?? "";
            DataSet ds = DbHelperMySQL.Query(strSql.ToString(), parameters);
            // A SQL NULL arrives as DBNull.Value, which passes the != null test but prints as an
            // empty string, so the empty-string test is what skips NULL here.
            if (ds != null)
                if (ds.Tables.Count > 0)
                    if (ds.Tables[0].Rows.Count > 0)
                        if (ds.Tables[0].Rows[0]["IsWithhold"] != null)
                            if (ds.Tables[0].Rows[0]["IsWithhold"].ToString() != "")
                            {
                                String IsWithhold= ds.Tables[0].Rows[0]["IsWithhold"].ToString();
                                // Only the exact text "1" sets the flag; unlike DataRowToModel,
                                // the text "true" is not accepted by this method.
                                if (IsWithhold == "1")
                                    flag = true;
                            }
            return flag;
        }

        /// <summary>
        /// 更新上传状态
        /// </summary>
        public bool UpdateUploadState(string carCode, bool IsUpload) 
        {
            // Like UpdateWithholdState, this changes IsUpload on every row with the given plate
            // and returns true when any row was affected.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update tc_usercrdtm_in set ");
            strSql.Append("IsUpload=?IsUpload");
            strSql.Append(" where CarCode=?CarCode");
            MySqlParameter[] parameters = {
					new MySqlParameter("?IsUpload", MySqlDbType.Bit) ,            
                     new MySqlParameter("?CarCode", MySqlDbType.VarChar,50) 
                                    };
            parameters[0].Value = IsUpload;
            parameters[1].Value = carCode;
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
        /// 由包期变包期（包月到包季，包月到包月）
        /// </summary>
        public bool ChangeRuleId(string carCode, DateTime inTime, int FromUserTypeid, int ToUserTypeid)
        {
            // Moves an entry to another charge rule only when plate, entry time Crdtm and the
            // current ChargeRuleID all match; if the row already carries ToUserTypeid, or no row
            // has that plate and time, nothing is affected and the method returns false.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update tc_usercrdtm_in set ");
            strSql.Append("ChargeRuleID=?ToUserTypeid");
            // Because the current rule is part of the condition, calling this twice with the same
            // arguments changes the row once and returns false the second time.
            strSql.Append(" where CarCode=?CarCode and Crdtm=?Crdtm and ChargeRuleID=?FromUserTypeid");
            MySqlParameter[] parameters = {
					new MySqlParameter("?ToUserTypeid", MySqlDbType.Int32,11) ,            
                    new MySqlParameter("?CarCode", MySqlDbType.VarChar,50),
                    new MySqlParameter("?Crdtm", MySqlDbType.DateTime),
                    new MySqlParameter("?FromUserTypeid", MySqlDbType.Int32,11)
                                    };
            parameters[0].Value = ToUserTypeid;
            parameters[1].Value = carCode;
            // Crdtm is compared for equality with the DateTime parameter, so inTime has to equal
            // the stored entry time exactly for the row to match.
            parameters[2].Value = inTime;
            parameters[3].Value = FromUserTypeid;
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
            // Delegates to DbHelperMySQL.GetMaxID with the key column name and the table name; how
            // the value is computed is decided in that helper.
            return DbHelperMySQL.GetMaxID("RecordID", "tc_usercrdtm_in");
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int RecordID)
        {
            // Counts rows with the given key; DbHelperMySQL.Exists turns that count into the bool
            // result.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from tc_usercrdtm_in");
            strSql.Append(" where RecordID=?RecordID");
            MySqlParameter[] parameters = {
					new MySqlParameter("?RecordID", MySqlDbType.Int32)			};
            parameters[0].Value = RecordID;

            return DbHelperMySQL.Exists(strSql.ToString(), parameters);
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(DormeVo.Model.tc_usercrdtm_in model)
        {
            // Inserts one row from the model and returns the count from ExecuteSql, which the
            // other methods in this class treat as the number of affected rows.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into tc_usercrdtm_in(");
            // RecordID is written only when positive: RecordID 42 gives "insert into
            // tc_usercrdtm_in( RecordID,UserName,..." and "values (42,?UserName,...", while 0
            // leaves the column out of both lists so its value comes from the table definition.
            if (model.RecordID > 0)
            {
                strSql.Append(" RecordID,");
            }
            // The column list and the placeholder list in VALUES are paired by position, so
            // adding, removing or moving a column means changing both strings at the same place.
            strSql.Append("UserName,CarCode,ChargeRuleID,CarLabel,CarColor,CarStyleid,Crdtm,ChannelID,ImagePath,RecognizeCarCode,Note,ParkingLotID,CarCode2,IsWithhold,Serial,IsUpload,CarType,GUID,InterfaceEx,Vehicle_Type,Vehicle_Color,Plate_Color,FeaturesCode,CarBrand,CompareFC)");
            strSql.Append(" values (");
            if (model.RecordID > 0)
            {
                // The key is appended as an integer literal rather than as a parameter; with its
                // comma it must come before ?UserName to line up with the optional RecordID in the
                // column list.
                strSql.Append(model.RecordID + ",");
            }
            strSql.Append("?UserName,?CarCode,?ChargeRuleID,?CarLabel,?CarColor,?CarStyleid,?Crdtm,?ChannelID,?ImagePath,?RecognizeCarCode,?Note,?ParkingLotID,?CarCode2,?IsWithhold,?Serial,?IsUpload,?CarType,?GUID,?InterfaceEx,?Vehicle_Type,?Vehicle_Color,?Plate_Color,?FeaturesCode,?CarBrand,?CompareFC)");
            // Binding is by name, so the order of this array matters only for the index-based
            // assignments that follow; each index must point at the parameter of the same name.
            MySqlParameter[] parameters = {
					new MySqlParameter("?UserName", MySqlDbType.VarChar,20),
					new MySqlParameter("?CarCode", MySqlDbType.VarChar,50),
                 new MySqlParameter("?ChargeRuleID", MySqlDbType.Int32,11),
					new MySqlParameter("?CarLabel", MySqlDbType.VarChar,20),
					new MySqlParameter("?CarColor", MySqlDbType.VarChar,20),
                 new MySqlParameter("?CarStyleid", MySqlDbType.Int32,11),
					new MySqlParameter("?Crdtm", MySqlDbType.DateTime),
					new MySqlParameter("?ChannelID", MySqlDbType.Int32,11),
					new MySqlParameter("?ImagePath", MySqlDbType.VarChar,200),
					new MySqlParameter("?RecognizeCarCode", MySqlDbType.VarChar,50),
					new MySqlParameter("?Note", MySqlDbType.VarChar,500),
					new MySqlParameter("?ParkingLotID", MySqlDbType.Int32,11),
					new MySqlParameter("?CarCode2", MySqlDbType.VarChar,50),
					new MySqlParameter("?IsWithhold", MySqlDbType.Bit),
					new MySqlParameter("?Serial", MySqlDbType.VarChar,20),
                    new MySqlParameter("?IsUpload", MySqlDbType.Bit),
                    new MySqlParameter("?CarType", MySqlDbType.Int32,11),
                    new MySqlParameter("?GUID", MySqlDbType.VarChar,64),
                    new MySqlParameter("?InterfaceEx", MySqlDbType.VarChar,500),
                    new MySqlParameter("?Vehicle_Type", MySqlDbType.Int32,11),
                    new MySqlParameter("?Vehicle_Color", MySqlDbType.VarChar,20),
                    new MySqlParameter("?Plate_Color", MySqlDbType.VarChar,20),
                    new MySqlParameter("?FeaturesCode",MySqlDbType.VarChar,500),
                    new MySqlParameter("?CarBrand",MySqlDbType.VarChar,50),
                    new MySqlParameter("?CompareFC",MySqlDbType.Decimal,10)
                                    };
            // Indexes 0 to 24 follow the array above one for one, ending with CompareFC at 24.
            parameters[0].Value = model.UserName;
            parameters[1].Value = model.CarCode;
            parameters[2].Value = model.ChargeRuleID;
            parameters[3].Value = model.CarLabel;
            parameters[4].Value = model.CarColor;
            parameters[5].Value = model.CarStyleid;
            parameters[6].Value = model.Crdtm;
            parameters[7].Value = model.ChannelID;
            parameters[8].Value = model.ImagePath;
            parameters[9].Value = model.RecognizeCarCode;
            parameters[10].Value = model.Note;
            parameters[11].Value = model.ParkingLotID;
            parameters[12].Value = model.CarCode2;
            parameters[13].Value = model.IsWithhold;
            parameters[14].Value = model.Serial;
            parameters[15].Value = model.IsUpload;
            parameters[16].Value = model.CarType;
            parameters[17].Value = model.GUID;
            parameters[18].Value = model.InterfaceEx;
            parameters[19].Value = model.Vehicle_Type;
            parameters[20].Value = model.Vehicle_Color;
            parameters[21].Value = model.Plate_Color;
            parameters[22].Value = model.FeaturesCode;
            parameters[23].Value = model.CarBrand;
            parameters[24].Value = model.CompareFC;
            return DbHelperMySQL.ExecuteSql(strSql.ToString(), parameters);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(DormeVo.Model.tc_usercrdtm_in model)
        {
            // Overwrites every data column of the row whose RecordID equals model.RecordID with
            // the model's current values, so a property left at its default replaces the stored
            // value; returns true when a row was affected.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update tc_usercrdtm_in set ");
            strSql.Append("UserName=?UserName,");
            strSql.Append("CarCode=?CarCode,");
            strSql.Append("ChargeRuleID=?ChargeRuleID,");
            strSql.Append("CarLabel=?CarLabel,");
            strSql.Append("CarColor=?CarColor,");
            strSql.Append("CarStyleid=?CarStyleid,");
            strSql.Append("Crdtm=?Crdtm,");
            strSql.Append("ChannelID=?ChannelID,");
            strSql.Append("ImagePath=?ImagePath,");
            strSql.Append("RecognizeCarCode=?RecognizeCarCode,");
            strSql.Append("Note=?Note,");
            strSql.Append("ParkingLotID=?ParkingLotID,");
            strSql.Append("CarCode2=?CarCode2,");
            strSql.Append("IsWithhold=?IsWithhold,");
            strSql.Append("Serial=?Serial,");
            strSql.Append("IsUpload=?IsUpload,");
            strSql.Append("CarType=?CarType,");
            strSql.Append("GUID=?GUID,");
            strSql.Append("InterfaceEx=?InterfaceEx,");
            strSql.Append("Vehicle_Type=?Vehicle_Type,");
            strSql.Append("Vehicle_Color=?Vehicle_Color,");
            strSql.Append("Plate_Color=?Plate_Color,");
            strSql.Append("FeaturesCode=?FeaturesCode,");
            strSql.Append("CarBrand=?CarBrand,");
            strSql.Append("CompareFC=?CompareFC");
            strSql.Append(" where RecordID=?RecordID");
            // This array is ordered differently from Add, with CarType at index 20 here against 16
            // there; binding is by name, so what matters is that each assignment below uses this
            // array's own indexes.
            MySqlParameter[] parameters = {
					new MySqlParameter("?UserName", MySqlDbType.VarChar,20),
					new MySqlParameter("?CarCode", MySqlDbType.VarChar,50),
                 new MySqlParameter("?ChargeRuleID", MySqlDbType.Int32,11),
					new MySqlParameter("?CarLabel", MySqlDbType.VarChar,20),
					new MySqlParameter("?CarColor", MySqlDbType.VarChar,20),
                 new MySqlParameter("?CarStyleid", MySqlDbType.Int32,11),
					new MySqlParameter("?Crdtm", MySqlDbType.DateTime),
					new MySqlParameter("?ChannelID", MySqlDbType.Int32,11),
					new MySqlParameter("?ImagePath", MySqlDbType.VarChar,200),
					new MySqlParameter("?RecognizeCarCode", MySqlDbType.VarChar,50),
					new MySqlParameter("?Note", MySqlDbType.VarChar,500),
					new MySqlParameter("?ParkingLotID", MySqlDbType.Int32,11),
					new MySqlParameter("?CarCode2", MySqlDbType.VarChar,50),
					new MySqlParameter("?IsWithhold", MySqlDbType.Bit),
					new MySqlParameter("?Serial", MySqlDbType.VarChar,20),
					new MySqlParameter("?IsUpload", MySqlDbType.Bit),
					new MySqlParameter("?RecordID", MySqlDbType.Int32,11),
					new MySqlParameter("?UpdateDate", MySqlDbType.DateTime),
                    new MySqlParameter("?GUID", MySqlDbType.VarChar,64),
                    new MySqlParameter("?InterfaceEx", MySqlDbType.VarChar,500),
                    new MySqlParameter("?CarType", MySqlDbType.Int32,11),
                    new MySqlParameter("?Vehicle_Type", MySqlDbType.Int32,11),
                    new MySqlParameter("?Vehicle_Color", MySqlDbType.VarChar,20),
                    new MySqlParameter("?Plate_Color", MySqlDbType.VarChar,20),
                    new MySqlParameter("?FeaturesCode", MySqlDbType.VarChar,500),
                    new MySqlParameter("?CarBrand",MySqlDbType.VarChar,50),
                    new MySqlParameter("?CompareFC",MySqlDbType.Decimal,10)

                                    };
            parameters[0].Value = model.UserName;
            parameters[1].Value = model.CarCode;
            parameters[2].Value = model.ChargeRuleID;
            parameters[3].Value = model.CarLabel;
            parameters[4].Value = model.CarColor;
            parameters[5].Value = model.CarStyleid;
            parameters[6].Value = model.Crdtm;
            parameters[7].Value = model.ChannelID;
            parameters[8].Value = model.ImagePath;
            parameters[9].Value = model.RecognizeCarCode;
            parameters[10].Value = model.Note;
            parameters[11].Value = model.ParkingLotID;
            parameters[12].Value = model.CarCode2;
            parameters[13].Value = model.IsWithhold;
            parameters[14].Value = model.Serial;
            parameters[15].Value = model.IsUpload;
            // RecordID at index 16 feeds the WHERE clause; a RecordID that is not in the table
            // updates nothing and the method returns false.
            parameters[16].Value = model.RecordID;
            parameters[17].Value = System.DateTime.Now;
            parameters[18].Value = model.GUID;
            parameters[19].Value = model.InterfaceEx;
            parameters[20].Value = model.CarType;
            parameters[21].Value = model.Vehicle_Type;
            parameters[22].Value = model.Vehicle_Color;
            parameters[23].Value = model.Plate_Color;
            parameters[24].Value = model.FeaturesCode;
            parameters[25].Value = model.CarBrand;
            parameters[26].Value = model.CompareFC;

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
        public bool Delete(int RecordID)
        {

            // Deletes the single row with that key and returns false when no row had it.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from tc_usercrdtm_in ");
            strSql.Append(" where RecordID=?RecordID");
            MySqlParameter[] parameters = {
					new MySqlParameter("?RecordID", MySqlDbType.Int32)			};
            parameters[0].Value = RecordID;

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
        public bool DeleteList(string RecordIDlist)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from tc_usercrdtm_in ");
            List<string> idList = new List<string>();
            // Splits on commas and drops empty entries, so " 3, 5,,7" yields " 3", " 5" and "7"; a
            // null argument fails here because Split is called on it.
            foreach (string id in RecordIDlist.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                // Each entry is trimmed, parsed as an int and written back as text, so the IN list
                // holds only integers; in the example above the list becomes "3,5,7". A
                // non-numeric entry makes int.Parse throw before any SQL runs.
                idList.Add(int.Parse(id.Trim()).ToString());
            }
            // Input with no ids, such as "" or ",,", returns false without touching the database.
            if (idList.Count == 0)
            {
                return false;
            }
            strSql.Append(" where RecordID in (" + string.Join(",", idList.ToArray()) + ")  ");
            int rows = DbHelperMySQL.ExecuteSql(strSql.ToString());
            // True when at least one listed id was deleted; ids that do not exist are passed over
            // without error.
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
        public DormeVo.Model.tc_usercrdtm_in GetModel(int RecordID)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select RecordID,UserName,CarCode,ChargeRuleID,CarLabel,CarColor,CarStyleid,Crdtm,ChannelID,ImagePath,RecognizeCarCode,Note,ParkingLotID,CarCode2,CarType,GUID,InterfaceEx,Vehicle_Type,Vehicle_Color,Plate_Color,FeaturesCode,CarBrand,CompareFC,IsWithhold,Serial,IsUpload,CarType  ");
            strSql.Append("  from tc_usercrdtm_in  ");
            strSql.Append(" where RecordID=?RecordID");
            MySqlParameter[] parameters = {
					new MySqlParameter("?RecordID", MySqlDbType.Int32)			};
            parameters[0].Value = RecordID;

            DormeVo.Model.tc_usercrdtm_in model = new DormeVo.Model.tc_usercrdtm_in();
            DataSet ds = DbHelperMySQL.Query(strSql.ToString(), parameters);
            // With no matching row the method returns null; otherwise the result is built from the
            // first returned row.
            if (ds.Tables[0].Rows.Count > 0)
            {
                if (ds.Tables[0].Columns.Contains("GUID"))
                {
                    if (ds.Tables[0].Rows[0]["GUID"] != null)
                    {
                        model.GUID = ds.Tables[0].Rows[0]["GUID"].ToString();
                    }
                }
                if (ds.Tables[0].Columns.Contains("InterfaceEx"))
                {
                    if (ds.Tables[0].Rows[0]["InterfaceEx"] != null)
                    {
                        model.InterfaceEx = ds.Tables[0].Rows[0]["InterfaceEx"].ToString();
                    }
                }
                if (ds.Tables[0].Rows[0]["Vehicle_Type"] != null && ds.Tables[0].Rows[0]["Vehicle_Type"].ToString() != "")
                {
                    model.Vehicle_Type = int.Parse(ds.Tables[0].Rows[0]["Vehicle_Type"].ToString());
                }
                if (ds.Tables[0].Columns.Contains("Vehicle_Color"))
                {
                    if (ds.Tables[0].Rows[0]["Vehicle_Color"] != null)
                    {
                        model.Vehicle_Color = ds.Tables[0].Rows[0]["Vehicle_Color"].ToString();
                    }
                }
                if (ds.Tables[0].Columns.Contains("Plate_Color"))
                {
                    if (ds.Tables[0].Rows[0]["Plate_Color"] != null)
                    {
                        model.Plate_Color = ds.Tables[0].Rows[0]["Plate_Color"].ToString();
                    }
                }
                if (ds.Tables[0].Columns.Contains("FeaturesCode"))
                {
                    if (ds.Tables[0].Rows[0]["FeaturesCode"] != null)
                    {
                        model.FeaturesCode = ds.Tables[0].Rows[0]["FeaturesCode"].ToString();
                    }
                }
                if (ds.Tables[0].Columns.Contains("CarBrand"))
                {
                    if (ds.Tables[0].Rows[0]["CarBrand"] != null)
                    {
                        model.CarBrand = ds.Tables[0].Rows[0]["CarBrand"].ToString();
                    }
                }
                if (ds.Tables[0].Rows[0]["CompareFC"] != null && ds.Tables[0].Rows[0]["CompareFC"].ToString() != "")
                {
                    model.CompareFC = Convert.ToDecimal(ds.Tables[0].Rows[0]["CompareFC"].ToString());
                }
                // The object handed back is the one DataRowToModel creates from the first row, so
                // its mapping rules decide every field of the result.
                return DataRowToModel(ds.Tables[0].Rows[0]);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Builds a model from one row; a null row yields a model with only default values. Columns
        /// RecordID through CarType are read without a Columns.Contains check, so the row's table
        /// must contain them or the DataRow indexer throws; the later columns are checked and
        /// skipped when absent, so narrower result sets still map.
        /// </summary>
        public DormeVo.Model.tc_usercrdtm_in DataRowToModel(DataRow row)
        {

            DormeVo.Model.tc_usercrdtm_in model = new DormeVo.Model.tc_usercrdtm_in();
            if (row != null)
            {
                // Numeric and date columns are converted only when their text is non-empty; a SQL
                // NULL arrives as DBNull.Value, whose text is empty, so it leaves the model's
                // default instead of reaching int.Parse.
                if (row["RecordID"] != null && row["RecordID"].ToString() != "")
                {
                    model.RecordID = int.Parse(row["RecordID"].ToString());
                }
                // String columns have no empty-text check, so a NULL becomes "" on the model
                // rather than null.
                if (row["UserName"] != null)
                {
                    model.UserName = row["UserName"].ToString();
                }
                if (row["CarCode"] != null)
                {
                    model.CarCode = row["CarCode"].ToString();
                }
                if (row["ChargeRuleID"] != null && row["ChargeRuleID"].ToString() != "")
                {
                    model.ChargeRuleID = int.Parse(row["ChargeRuleID"].ToString());
                }
                if (row["CarLabel"] != null)
                {
                    model.CarLabel = row["CarLabel"].ToString();
                }
                if (row["CarColor"] != null)
                {
                    model.CarColor = row["CarColor"].ToString();
                }
                if (row["CarStyleid"] != null && row["CarStyleid"].ToString() != "")
                {
                    model.CarStyleid = int.Parse(row["CarStyleid"].ToString());
                }
                if (row["Crdtm"] != null && row["Crdtm"].ToString() != "")
                {
                    // The value goes through ToString and DateTime.Parse, both using the current
                    // culture; the default format has no fractional seconds, so any sub-second
                    // part of Crdtm is dropped on the way.
                    model.Crdtm = DateTime.Parse(row["Crdtm"].ToString());
                }
                if (row["ChannelID"] != null && row["ChannelID"].ToString() != "")
                {
                    model.ChannelID = int.Parse(row["ChannelID"].ToString());
                }
                if (row["ImagePath"] != null)
                {
                    model.ImagePath = row["ImagePath"].ToString();
                }
                if (row["RecognizeCarCode"] != null)
                {
                    model.RecognizeCarCode = row["RecognizeCarCode"].ToString();
                }
                if (row["Note"] != null)
                {
                    model.Note = row["Note"].ToString();
                }
                if (row["ParkingLotID"] != null && row["ParkingLotID"].ToString() != "")
                {
                    model.ParkingLotID = int.Parse(row["ParkingLotID"].ToString());
                }
                if (row["CarCode2"] != null)
                {
                    model.CarCode2 = row["CarCode2"].ToString();
                }
                if (row["IsWithhold"] != null && row["IsWithhold"].ToString() != "")
                {
                    // Both "1" and "true" in any letter case count as true; any other non-empty
                    // text sets false, and NULL leaves the model's default.
                    if ((row["IsWithhold"].ToString() == "1") || (row["IsWithhold"].ToString().ToLower() == "true"))
                    {
                        model.IsWithhold = true;
                    }
                    else
                    {
                        model.IsWithhold = false;
                    }
                }
                if (row["Serial"] != null)
                {
                    model.Serial = row["Serial"].ToString();
                }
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
                if (row["CarType"] != null && row["CarType"].ToString() != "")
                {
                    model.CarType = int.Parse(row["CarType"].ToString());
                }

                // From here on each column is read only when the source table has it, so result
                // sets without these columns still convert.
                if (row.Table.Columns.Contains("GUID") && row["GUID"] != null)
                {
                    model.GUID = row["GUID"].ToString();
                }
                if (row.Table.Columns.Contains("InterfaceEx") && row["InterfaceEx"] != null)
                {
                    model.InterfaceEx = row["InterfaceEx"].ToString();
                }
                // Vehicle_Type and CompareFC test for empty text rather than null, which also
                // skips NULL values before they are parsed.
                if (row.Table.Columns.Contains("Vehicle_Type") && row["Vehicle_Type"].ToString() != "")
                {
                    model.Vehicle_Type = int.Parse(row["Vehicle_Type"].ToString());
                }
                if (row.Table.Columns.Contains("Vehicle_Color") && row["Vehicle_Color"] != null)
                {
                    model.Vehicle_Color = row["Vehicle_Color"].ToString();
                }
                if (row.Table.Columns.Contains("Plate_Color") && row["Plate_Color"] != null)
                {
                    model.Plate_Color = row["Plate_Color"].ToString();
                }
                if (row.Table.Columns.Contains("FeaturesCode") && row["FeaturesCode"] != null)
                {
                    model.FeaturesCode = row["FeaturesCode"].ToString();
                }
                if (row.Table.Columns.Contains("CarBrand") && row["CarBrand"] != null)
                {
                    model.CarBrand = row["CarBrand"].ToString();
                }
                if (row.Table.Columns.Contains("CompareFC") && row["CompareFC"].ToString() != "")
                {
                    // Convert.ToDecimal on the string form reads the number with the current
                    // culture's decimal separator.
                    model.CompareFC = Convert.ToDecimal(row["CompareFC"].ToString());
                }
            }
            return model;
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            // strWhere is appended after " where " as raw SQL, so it must be a complete condition
            // without the keyword: "ParkingLotID=3" gives "select count(1) FROM tc_usercrdtm_in
            // where ParkingLotID=3". Blank or whitespace-only text counts every row, and a null
            // argument throws at Trim.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM tc_usercrdtm_in ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            object obj = DbHelperMySQL.GetSingle(strSql.ToString());
            // A null result from GetSingle is reported as 0 rather than passed to Convert.ToInt32.
            if (obj == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(obj);
            }
        }

        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            // Numbers rows with ROW_NUMBER over the chosen ordering inside a derived table, then
            // keeps those whose number lies between startIndex and endIndex inclusive; numbering
            // starts at 1, so 11 and 20 return rows 11 to 20, the second page of ten.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                // The order text is prefixed with "T.", so its first column must be a column of
                // the aliased table: "Crdtm desc" becomes "order by T.Crdtm desc". Blank text
                // falls back to the highest RecordID first.
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.RecordID desc");
            }
            strSql.Append(")AS Row, T.*  from tc_usercrdtm_in T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                // The filter is applied inside the derived table before numbering, so row numbers
                // count only matching rows and page bounds refer to the filtered set.
                strSql.Append(" WHERE " + strWhere);
            }
            strSql.Append(" ) TT");
            // Both bounds are formatted into the text as integers, not bound as parameters.
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return DbHelperMySQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<DormeVo.Model.tc_usercrdtm_in> DataViewToList(DataTable dt)
        {
            // Converts every row of the table into a model in row order; an empty table yields an
            // empty list, not null.
            List<DormeVo.Model.tc_usercrdtm_in> listTc_usercrdtm_in = new List<DormeVo.Model.tc_usercrdtm_in>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                DormeVo.Model.tc_usercrdtm_in tc_usercrdtm_inTmp;
                for (int i = 0; i < rowsCount; i++)
                {
                    tc_usercrdtm_inTmp = new DormeVo.Model.tc_usercrdtm_in();


                    // Unlike DataRowToModel, this mapper also skips empty strings, so a NULL or ""
                    // text column leaves the model's default instead of setting "".
                    if (dt.Rows[i]["RecordID"] != null && dt.Rows[i]["RecordID"].ToString() != "")
                    {
                        tc_usercrdtm_inTmp.RecordID = int.Parse(dt.Rows[i]["RecordID"].ToString());
                    }
                    if (dt.Rows[i]["ChargeRuleID"] != null && dt.Rows[i]["ChargeRuleID"].ToString() != "")
                    {
                        tc_usercrdtm_inTmp.ChargeRuleID = int.Parse(dt.Rows[i]["ChargeRuleID"].ToString());
                    }
                    if (dt.Rows[i]["UserName"] != null && dt.Rows[i]["UserName"].ToString() != "")
                    {
                        tc_usercrdtm_inTmp.UserName = dt.Rows[i]["UserName"].ToString();
                    }
                    if (dt.Rows[i]["CarCode"] != null && dt.Rows[i]["CarCode"].ToString() != "")
                    {
                        tc_usercrdtm_inTmp.CarCode = dt.Rows[i]["CarCode"].ToString();
                    }
                    if (dt.Rows[i]["CarLabel"] != null && dt.Rows[i]["CarLabel"].ToString() != "")
                    {
                        tc_usercrdtm_inTmp.CarLabel = dt.Rows[i]["CarLabel"].ToString();
                    }
                    if (dt.Rows[i]["CarColor"] != null && dt.Rows[i]["CarColor"].ToString() != "")
                    {
                        tc_usercrdtm_inTmp.CarColor = dt.Rows[i]["CarColor"].ToString();
                    }
                    if (dt.Rows[i]["CarStyleid"] != null && dt.Rows[i]["CarStyleid"].ToString() != "")
                    {
                        tc_usercrdtm_inTmp.CarStyleid = int.Parse(dt.Rows[i]["CarStyleid"].ToString());
                    }
                    if (dt.Rows[i]["Crdtm"] != null && dt.Rows[i]["Crdtm"].ToString() != "")
                    {
                        tc_usercrdtm_inTmp.Crdtm = DateTime.Parse(dt.Rows[i]["Crdtm"].ToString());
                    }
                    if (dt.Rows[i]["ChannelID"] != null && dt.Rows[i]["ChannelID"].ToString() != "")
                    {
                        tc_usercrdtm_inTmp.ChannelID = int.Parse(dt.Rows[i]["ChannelID"].ToString());
                    }
                    if (dt.Rows[i]["ImagePath"] != null && dt.Rows[i]["ImagePath"].ToString() != "")
                    {
                        tc_usercrdtm_inTmp.ImagePath = dt.Rows[i]["ImagePath"].ToString();
                    }
                    if (dt.Rows[i]["RecognizeCarCode"] != null && dt.Rows[i]["RecognizeCarCode"].ToString() != "")
                    {
                        tc_usercrdtm_inTmp.RecognizeCarCode = dt.Rows[i]["RecognizeCarCode"].ToString();
                    }
                    if (dt.Rows[i]["Note"] != null && dt.Rows[i]["Note"].ToString() != "")
                    {
                        tc_usercrdtm_inTmp.Note = dt.Rows[i]["Note"].ToString();
                    }
                    // ChargeRuleName, UserType and ChannelName are not columns returned by this
                    // class's queries, and they are read without a Columns.Contains check; the
                    // table passed in must come from a query that supplies them, or the DataRow
                    // indexer throws.
                    if (dt.Rows[i]["ChargeRuleName"] != null && dt.Rows[i]["ChargeRuleName"].ToString() != "")
                    {
                        tc_usercrdtm_inTmp.ChargeRuleName = dt.Rows[i]["ChargeRuleName"].ToString();
                    }
                    if (dt.Rows[i]["UserType"] != null && dt.Rows[i]["UserType"].ToString() != "")
                    {
                        tc_usercrdtm_inTmp.UserType = int.Parse(dt.Rows[i]["UserType"].ToString());
                    }
                    if (dt.Rows[i]["ChannelName"] != null && dt.Rows[i]["ChannelName"].ToString() != "")
                    {
                        tc_usercrdtm_inTmp.ChannelName = dt.Rows[i]["ChannelName"].ToString();
                    }
                    if (dt.Rows[i]["ParkingLotID"] != null && dt.Rows[i]["ParkingLotID"].ToString() != "")
                    {
                        tc_usercrdtm_inTmp.ParkingLotID = int.Parse(dt.Rows[i]["ParkingLotID"].ToString());
                    }
                    if (dt.Rows[i]["CarCode2"] != null && dt.Rows[i]["CarCode2"].ToString() != "")
                    {
                        tc_usercrdtm_inTmp.CarCode2 = dt.Rows[i]["CarCode2"].ToString();

                    }
                    if (dt.Rows[i]["CarType"] != null && dt.Rows[i]["CarType"].ToString() != "")
                    {
                        tc_usercrdtm_inTmp.CarType = int.Parse(dt.Rows[i]["CarType"].ToString());

                    }

                    // The columns from GUID to CompareFC are optional here as in DataRowToModel
                    // and are read only when the table has them.
                    if (dt.Columns.Contains("GUID"))
                    {
                        if (dt.Rows[i]["GUID"] != null)
                        {
                            tc_usercrdtm_inTmp.GUID = dt.Rows[i]["GUID"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("InterfaceEx"))
                    {
                        if (dt.Rows[i]["InterfaceEx"] != null)
                        {
                            tc_usercrdtm_inTmp.InterfaceEx = dt.Rows[i]["InterfaceEx"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("Vehicle_Type"))
                    {
                        if (dt.Rows[i]["Vehicle_Type"].ToString() != "")
                        {
                            tc_usercrdtm_inTmp.Vehicle_Type = int.Parse(dt.Rows[i]["Vehicle_Type"].ToString());
                        }
                    }
                    if (dt.Columns.Contains("Vehicle_Color"))
                    {
                        if (dt.Rows[i]["Vehicle_Color"] != null)
                        {
                            tc_usercrdtm_inTmp.Vehicle_Color = dt.Rows[i]["Vehicle_Color"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("Plate_Color"))
                    {
                        if (dt.Rows[i]["Plate_Color"] != null)
                        {
                            tc_usercrdtm_inTmp.Plate_Color = dt.Rows[i]["Plate_Color"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("FeaturesCode"))
                    {
                        if (dt.Rows[i]["FeaturesCode"] != null)
                        {
                            tc_usercrdtm_inTmp.FeaturesCode = dt.Rows[i]["FeaturesCode"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("CarBrand"))
                    {
                        if (dt.Rows[i]["CarBrand"] != null)
                        {
                            tc_usercrdtm_inTmp.CarBrand = dt.Rows[i]["CarBrand"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("CompareFC") && dt.Rows[i]["CompareFC"].ToString() != "")
                    {
                        tc_usercrdtm_inTmp.CompareFC = Convert.ToDecimal(dt.Rows[i]["CompareFC"].ToString());
                    }
                    // Serial is the last field read; IsWithhold and IsUpload are not read by this
                    // mapper, so they keep whatever defaults the model gives them.
                    if (dt.Rows[i]["Serial"] != null && dt.Rows[i]["Serial"].ToString() != "")
                    {
                        tc_usercrdtm_inTmp.Serial = dt.Rows[i]["Serial"].ToString();
                    }
                    listTc_usercrdtm_in.Add(tc_usercrdtm_inTmp);
                }
            }
            return listTc_usercrdtm_in;
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Selects a fixed list of 26 columns, which covers every column DataRowToModel reads
            // unconditionally, so these rows can go straight to it; DataViewToList also needs
            // joined columns this query does not return.
            strSql.Append("select RecordID,UserName,CarCode,ChargeRuleID,CarLabel,CarColor,CarStyleid,Crdtm,ChannelID,ImagePath,RecognizeCarCode,Note,ParkingLotID,CarCode2,CarType,GUID,InterfaceEx,Vehicle_Type,Vehicle_Color,Plate_Color,FeaturesCode,CarBrand,CompareFC,IsWithhold,Serial,IsUpload  ");
            strSql.Append(" FROM tc_usercrdtm_in ");
            // The filter follows the same raw-text rule as GetRecordCount; an empty or
            // whitespace-only filter returns the whole table.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperMySQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string orderby)
        {
            StringBuilder strSql = new StringBuilder();
            // Same columns as GetList(string); the order text is appended as given when it is not
            // exactly "", before the limit.
            strSql.Append("select RecordID,UserName,CarCode,ChargeRuleID,CarLabel,CarColor,CarStyleid,Crdtm,ChannelID,ImagePath,RecognizeCarCode,Note,ParkingLotID,CarCode2,CarType,GUID,InterfaceEx,Vehicle_Type,Vehicle_Color,Plate_Color,FeaturesCode,CarBrand,CompareFC,IsWithhold,Serial,IsUpload   ");
            strSql.Append(" FROM tc_usercrdtm_in ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            if (orderby != "")
            {
                strSql.Append(" order by " + orderby);
            }
            // Top is written into LIMIT as an integer, so Top 5 adds " limit 5" and caps the row
            // count at five.
            strSql.Append(" limit " + Top);
            return DbHelperMySQL.Query(strSql.ToString());
        }

        // 根据车牌和时间修改串位车信息
        public bool ChangeCarCodeAndCarCode2ByCarCodeAndTime(string carCode, string carCode2, DateTime inTime)
        {
            // Both plates are escaped with MySqlHelper.EscapeString, with null turned into empty
            // text first, because the statements below embed the values inside quoted literals
            // rather than using parameters.
            string safeCarCode = MySqlHelper.EscapeString(carCode ?? "");
            string safeCarCode2 = MySqlHelper.EscapeString(carCode2 ?? "");
            List<string> sql = new List<string>();
            // Exchanges CarCode and CarCode2 on the entry row that matches the plate pair and
            // entry time; the table is joined to itself on RecordID, so each row meets itself and
            // the new values are read from the alias t2. The time literal has whole seconds only,
            // so any fraction in inTime is left out.
            sql.Add(string.Format("update tc_usercrdtm_in t1,tc_usercrdtm_in t2 set t1.CarCode=t2.CarCode2,t1.CarCode2=t2.CarCode where t1.RecordID=t2.RecordID and t1.CarCode='{0}' and t1.CarCode2='{1}' and t1.Crdtm='{2}'", safeCarCode, safeCarCode2, inTime.ToString("yyyy-MM-dd HH:mm:ss")));
            // Applies the same exchange, with the same plate and Crdtm conditions, to
            // tc_usercrdtm.
            sql.Add(string.Format("update tc_usercrdtm t1,tc_usercrdtm t2 set t1.CarCode=t2.CarCode2,t1.CarCode2=t2.CarCode where t1.RecordID=t2.RecordID and t1.CarCode='{0}' and t1.CarCode2='{1}' and t1.Crdtm='{2}'", safeCarCode, safeCarCode2, inTime.ToString("yyyy-MM-dd HH:mm:ss")));
            // In tc_usercrdtm_inout only CarCode changes, from carCode to carCode2, and rows are
            // matched on InTime rather than Crdtm.
            sql.Add(string.Format("update tc_usercrdtm_inout set CarCode='{0}' where CarCode='{1}' and InTime='{2}'", safeCarCode2, safeCarCode, inTime.ToString("yyyy-MM-dd HH:mm:ss")));
            // The three statements go to DbHelperMySQL.ExecuteSqlTran as one list, in the order
            // added; the method returns true only when that call returns a positive number.
            return DbHelperMySQL.ExecuteSqlTran(sql) > 0;
        }
        #endregion  BasicMethod
    }
}
