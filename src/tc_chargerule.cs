/*
 * Reads and writes rows of the MySQL table tc_chargerule through the static DbHelperMySQL helper,
 * and maps each row to and from the DormeVo.Model.tc_chargerule model. Lookups by id, insert,
 * update and delete bind their values as named ?parameters, while the list queries splice
 * caller-supplied WHERE text directly into the SQL. Most reads hide rows flagged IsDelete. Delete
 * and DeleteList remove rows outright, and GetListBySAAS and GetAllModelByRuleID also see flagged
 * rows. The id helpers split ChargeRuleID values into a band up to 1000 and a band from 1001
 * upward, and Add inserts whatever ChargeRuleID the caller has already put in the model.
 */
using DormeVo.DBUtility;
using DormeVo.IDAL;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace DormeVo.MySQLDAL
{
    /// <summary>
    /// 数据访问类:tc_chargerule
    /// </summary>
    public class tc_chargerule : Itc_chargerule
    {
        /// <summary>
        /// The class has no fields, so each call stands alone and one instance can serve any number
        /// of calls.
        /// </summary>
        public tc_chargerule()
        { }
        #region Manual Methods

        /// <summary>
        /// 获取长期车计费规则的ID
        /// </summary>
        /// <returns></returns>
        public int Get_LongUserChargeRuleID()
        {
            // Takes the table-wide maximum from GetMaxId, with no filter on ChargeNo or IsDelete,
            // so flagged rows still raise the value.
            int MaxId = GetMaxId();
            // Values at or below 1000 are lifted to 1001 so the result never falls in the lower
            // band; for example, a helper result of 57 gives 1001, while 1005 is returned
            // unchanged.
            if (MaxId <= 1000)
            {
                MaxId = 1001;
            }
            return MaxId;
        }

        /// <summary>
        /// 获取对应计费规则类型的最大ID（临时N型：最大不超过1000；长期X型，最小从1001开始，没有上限）
        /// </summary>
        /// <param name="ChargeNo">计费方式(ChargeNo)</param>
        /// <returns>最大ID</returns>
        public int Get_MaxIDByChargeNo(int ChargeNo)
        {
            int MaxId = 0;

            // The filter text is built by concatenation with the number quoted, so ChargeNo 3
            // gives " ChargeNo='3'"; an int renders only digits and a minus sign, so the text
            // stays well formed, and flagged rows are counted too.
            MaxId = DbHelperMySQL.GetMaxID("ChargeRuleID", "tc_chargerule", " ChargeNo='" + ChargeNo + "'");
            // Caps the result at 1000 so it never enters the band from 1001; a helper result of
            // 1203 comes back as 1000, while 87 stays 87, and once the band is full every call
            // returns 1000.
            if (MaxId > 1000)
                MaxId = 1000;
            return MaxId;
        }

        /// <summary>
        /// 更新计费规则的上传状态
        /// </summary>
        /// <param name="UserTypeId">计费规则ID</param>
        /// <param name="IsUpload">是否已上传</param>
        /// <returns>修改成功返回true，失败返回false</returns>
        public bool UpdateUploadState(int UserTypeId, bool IsUpload)
        {
            // Changes only IsUpload; the first argument is matched against ChargeRuleID, and the
            // row is updated whether or not IsDelete is set.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update tc_chargerule set ");
            strSql.Append("IsUpload=?IsUpload");
            strSql.Append(" where ChargeRuleID=?ChargeRuleID");
            MySqlParameter[] parameters = {
					new MySqlParameter("?IsUpload", SqlDbType.Bit),
					new MySqlParameter("?ChargeRuleID", MySqlDbType.Int32,4)};
            parameters[0].Value = IsUpload;
            parameters[1].Value = UserTypeId;
            int rows = DbHelperMySQL.ExecuteSql(strSql.ToString(), parameters);
            // True means the statement reported at least one row; an id with no row gives false
            // rather than an exception.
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
        /// 获取限时停车的计费规则ID
        /// </summary>
        /// <returns>限时停车的计费规则集合</returns>
        public List<string> GetALLTempId()
        {
            List<string> li = new List<string>();
            // Selects rules whose ChargeNo equals 10007; GetList appends the same IsDelete test
            // itself, so the result holds only rows with IsDelete 0 or null.
            DataSet ds = GetList(" ChargeNo = " + 10007 + " and ( IsDelete = 0 or IsDelete is null ) ");
            // A null DataSet, a missing table or zero rows all yield an empty list rather than
            // null, so callers can iterate without checks.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    // ids come back as their string form, for example "12", so callers comparing
                    // with ints must parse them.
                    li.Add(ds.Tables[0].Rows[i]["ChargeRuleID"].ToString());
                }
            }
            return li;
        }

        /// <summary>
        /// 获取已经删除的费规则ID
        /// </summary>
        /// <returns>已被删除的计费规则集合</returns>
        public List<string> GetDelId()
        {
            List<string> li = new List<string>();
            // Goes through GetListBySAAS because GetList appends its own IsDelete filter and so
            // could never return a row with IsDelete = 1.
            DataSet ds = GetListBySAAS(" IsDelete = 1 ");
            if ((ds != null) && (ds.Tables.Count > 0) && (ds.Tables[0].Rows.Count > 0))
            {
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    li.Add(ds.Tables[0].Rows[i]["ChargeRuleID"].ToString());
                }
            }
            return li;
        }

        /// <summary>
        /// 获取长期车的计费规则ID
        /// </summary>
        /// <returns></returns>
        public List<string> GetALLLongId()
        {
            List<string> li = new List<string>();
            // The complement of GetALLTempId among live rules; rows whose ChargeNo is null match
            // neither query, because a comparison with NULL is never true in SQL.
            DataSet ds = GetList(" ChargeNo != " + 10007 + " and ( IsDelete = 0 or IsDelete is null ) ");
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    li.Add(ds.Tables[0].Rows[i]["ChargeRuleID"].ToString());
                }
            }
            return li;
        }
        #endregion

        #region  BasicMethod
        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
        {
            // Covers every row, flagged or not, with no ChargeNo filter; Get_LongUserChargeRuleID
            // builds its result from this value.
            return DbHelperMySQL.GetMaxID("ChargeRuleID", "tc_chargerule");
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int ChargeRuleID)
        {
            StringBuilder strSql = new StringBuilder();
            // count(1) ignores IsDelete, so a flagged rule still counts as existing; since Add
            // inserts the id it is given, this is how a caller can tell whether an id is already
            // taken.
            strSql.Append("select count(1) from tc_chargerule");
            strSql.Append(" where ChargeRuleID=?ChargeRuleID");
            MySqlParameter[] parameters = {
					new MySqlParameter("?ChargeRuleID", MySqlDbType.Int32)			};
            parameters[0].Value = ChargeRuleID;

            return DbHelperMySQL.Exists(strSql.ToString(), parameters);
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(DormeVo.Model.tc_chargerule model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into tc_chargerule(");
            // The column list and the values list must stay in the same order, and each ?name must
            // match a parameter declared below; ChargeRuleID is written as given, not generated by
            // the database.
            strSql.Append("ChargeRuleID,ChargeRuleName,UserType,ChargeNo,ChildRuleID,AllFilesName,PageName,ChargeRuleDescribe,CreatePeople,CreateDate,UpdatePeople,UpdateDate,IsDelete,DeletePeople,DeleteDate,IsFixed,ParkingType,UserChargeType,IsUpload,IsSendSAAS,AreaRules)");
            strSql.Append(" values (");
            strSql.Append("?ChargeRuleID, ?ChargeRuleName,?UserType,?ChargeNo,?ChildRuleID,?AllFilesName,?PageName,?ChargeRuleDescribe,?CreatePeople,?CreateDate,?UpdatePeople,?UpdateDate,?IsDelete,?DeletePeople,?DeleteDate,?IsFixed,?ParkingType,?UserChargeType,?IsUpload,?IsSendSAAS,?AreaRules)");
            MySqlParameter[] parameters = {
					new MySqlParameter("?ChargeRuleID", MySqlDbType.Int32,11),
					new MySqlParameter("?ChargeRuleName", MySqlDbType.VarChar,100),
					new MySqlParameter("?UserType", MySqlDbType.Int32,11),
					new MySqlParameter("?ChargeNo", MySqlDbType.Int32,11),
					new MySqlParameter("?ChildRuleID", MySqlDbType.Int32,11),
					new MySqlParameter("?AllFilesName", MySqlDbType.VarChar,2000),
					new MySqlParameter("?PageName", MySqlDbType.VarChar,100),
					new MySqlParameter("?ChargeRuleDescribe", MySqlDbType.VarChar,2000),
					new MySqlParameter("?CreatePeople", MySqlDbType.Int32,1),
					new MySqlParameter("?CreateDate", MySqlDbType.DateTime),
					new MySqlParameter("?UpdatePeople", MySqlDbType.Int32,1),
					new MySqlParameter("?UpdateDate", MySqlDbType.DateTime),
					new MySqlParameter("?IsDelete", MySqlDbType.Bit),
					new MySqlParameter("?DeletePeople", MySqlDbType.Int32,1),
					new MySqlParameter("?DeleteDate", MySqlDbType.DateTime),
					new MySqlParameter("?IsFixed", MySqlDbType.Bit),
					new MySqlParameter("?ParkingType", MySqlDbType.Int32,11),
					new MySqlParameter("?UserChargeType",  MySqlDbType.Int32,11),
					new MySqlParameter("?IsUpload",  MySqlDbType.Bit),
					new MySqlParameter("?IsSendSAAS",   MySqlDbType.Bit),
			        new MySqlParameter("?AreaRules", MySqlDbType.VarChar,255)};
            // Each index here must fill the parameter declared at that position in the array
            // above; moving one declaration without moving its assignment binds a value to the
            // wrong column.
            parameters[0].Value = model.ChargeRuleID;
            parameters[1].Value = model.ChargeRuleName;
            parameters[2].Value = model.UserType;
            parameters[3].Value = model.ChargeNo;
            parameters[4].Value = model.ChildRuleID;
            parameters[5].Value = model.AllFilesName;
            parameters[6].Value = model.PageName;
            parameters[7].Value = model.ChargeRuleDescribe;
            parameters[8].Value = model.CreatePeople;
            parameters[9].Value = model.CreateDate;
            parameters[10].Value = model.UpdatePeople;
            parameters[11].Value = model.UpdateDate;
            parameters[12].Value = model.IsDelete;
            parameters[13].Value = model.DeletePeople;
            parameters[14].Value = model.DeleteDate;
            parameters[15].Value = model.IsFixed;
            parameters[16].Value = model.ParkingType;
            parameters[17].Value = model.UserChargeType;
            parameters[18].Value = model.IsUpload;
            parameters[19].Value = model.IsSendSAAS;
            parameters[20].Value = model.AreaRules;
            // Returns the affected-row count from ExecuteSql, not a new id; a successful single
            // insert gives 1.
            return DbHelperMySQL.ExecuteSql(strSql.ToString(), parameters);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(DormeVo.Model.tc_chargerule model)
        {
            StringBuilder strSql = new StringBuilder();
            // Every column except ChargeRuleID is overwritten, including CreatePeople and
            // CreateDate, so fields left unset in the model replace the stored values; load the
            // full row first, for example through GetAllModelByRuleID.
            strSql.Append("update tc_chargerule set ");
            strSql.Append("ChargeRuleName=?ChargeRuleName,");
            strSql.Append("UserType=?UserType,");
            strSql.Append("ChargeNo=?ChargeNo,");
            strSql.Append("ChildRuleID=?ChildRuleID,");
            strSql.Append("AllFilesName=?AllFilesName,");
            strSql.Append("PageName=?PageName,");
            strSql.Append("ChargeRuleDescribe=?ChargeRuleDescribe,");
            strSql.Append("CreatePeople=?CreatePeople,");
            strSql.Append("CreateDate=?CreateDate,");
            strSql.Append("UpdatePeople=?UpdatePeople,");
            strSql.Append("UpdateDate=?UpdateDate,");
            strSql.Append("IsDelete=?IsDelete,");
            strSql.Append("DeletePeople=?DeletePeople,");
            strSql.Append("DeleteDate=?DeleteDate,");
            strSql.Append("IsFixed=?IsFixed,");
            strSql.Append("ParkingType=?ParkingType,");
            strSql.Append("IsUpload=?IsUpload,");
            strSql.Append("UserChargeType=?UserChargeType, ");
            strSql.Append("IsSendSAAS=?IsSendSAAS, ");
            strSql.Append("AreaRules=?AreaRules ");
            strSql.Append(" where ChargeRuleID=?ChargeRuleID");
            // This array is ordered differently from the SET clause, with ChargeRuleID at index 14
            // and IsUpload before ParkingType; values bind by ?name, so only the index assignments
            // below must match these positions.
            MySqlParameter[] parameters = {
					new MySqlParameter("?ChargeRuleName", MySqlDbType.VarChar,100),
					new MySqlParameter("?UserType", MySqlDbType.Int32,11),
					new MySqlParameter("?ChargeNo", MySqlDbType.Int32,11),
					new MySqlParameter("?ChildRuleID", MySqlDbType.Int32,11),
					new MySqlParameter("?AllFilesName", MySqlDbType.VarChar,2000),
					new MySqlParameter("?PageName", MySqlDbType.VarChar,100),
					new MySqlParameter("?ChargeRuleDescribe", MySqlDbType.VarChar,2000),
					new MySqlParameter("?CreatePeople", MySqlDbType.Int32,11),
					new MySqlParameter("?CreateDate", MySqlDbType.DateTime),
					new MySqlParameter("?UpdatePeople", MySqlDbType.Int32,1),
					new MySqlParameter("?UpdateDate", MySqlDbType.DateTime),
					new MySqlParameter("?IsDelete", MySqlDbType.Bit),
					new MySqlParameter("?DeletePeople", MySqlDbType.Int32,1),
					new MySqlParameter("?DeleteDate", MySqlDbType.DateTime),
					new MySqlParameter("?ChargeRuleID", MySqlDbType.Int32,1),
					new MySqlParameter("?IsFixed", MySqlDbType.Bit),
					new MySqlParameter("?IsUpload", MySqlDbType.Bit),
					new MySqlParameter("?ParkingType", MySqlDbType.Int32,11),
					new MySqlParameter("?UserChargeType", MySqlDbType.Int32,11),
					new MySqlParameter("?IsSendSAAS", MySqlDbType.Bit),
					new MySqlParameter("?AreaRules", MySqlDbType.VarChar,255)
			        };
            parameters[0].Value = model.ChargeRuleName;
            parameters[1].Value = model.UserType;
            parameters[2].Value = model.ChargeNo;
            parameters[3].Value = model.ChildRuleID;
            parameters[4].Value = model.AllFilesName;
            parameters[5].Value = model.PageName;
            parameters[6].Value = model.ChargeRuleDescribe;
            parameters[7].Value = model.CreatePeople;
            parameters[8].Value = model.CreateDate;
            parameters[9].Value = model.UpdatePeople;
            parameters[10].Value = model.UpdateDate;
            parameters[11].Value = model.IsDelete;
            parameters[12].Value = model.DeletePeople;
            parameters[13].Value = model.DeleteDate;
            parameters[14].Value = model.ChargeRuleID;
            parameters[15].Value = model.IsFixed;
            parameters[16].Value = model.IsUpload;
            parameters[17].Value = model.ParkingType;
            parameters[18].Value = model.UserChargeType;
            parameters[19].Value = model.IsSendSAAS;
            parameters[20].Value = model.AreaRules;
            // Returns true when the statement reports a row for the id, and false when no row has
            // it.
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
        public bool Delete(int ChargeRuleID)
        {

            StringBuilder strSql = new StringBuilder();
            // Removes the row physically, unlike the IsDelete flag that the read methods filter
            // on, so the rule disappears even from GetListBySAAS and Exists.
            strSql.Append("delete from tc_chargerule ");
            strSql.Append(" where ChargeRuleID=?ChargeRuleID");
            MySqlParameter[] parameters = {
					new MySqlParameter("?ChargeRuleID", MySqlDbType.Int32)			};
            parameters[0].Value = ChargeRuleID;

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
        public bool DeleteList(string ChargeRuleIDlist)
        {
            List<string> ids = new List<string>();
            // Splits on commas, treating null as empty; each piece is trimmed of spaces and single
            // quotes and kept only if it parses as an int, then rewritten from the parsed number,
            // so "'3', 5,abc" becomes "3" and "5".
            foreach (string id in (ChargeRuleIDlist ?? "").Split(','))
            {
                int value;
                if (int.TryParse(id.Trim().Trim('\''), out value))
                {
                    ids.Add(value.ToString());
                }
            }
            // With nothing parsable, returns false without touching the database.
            if (ids.Count == 0)
            {
                return false;
            }

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from tc_chargerule ");
            // Only the re-rendered integers reach the IN clause, and a repeated id such as "3,3"
            // matches the same row once.
            strSql.Append(" where ChargeRuleID in (" + string.Join(",", ids) + ")  ");
            int rows = DbHelperMySQL.ExecuteSql(strSql.ToString());
            // True if any row was deleted, even when some listed ids had no row.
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
        public DormeVo.Model.tc_chargerule GetModel(int ChargeRuleID)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ChargeRuleID,ChargeRuleName,UserType,ChargeNo,ChildRuleID,AllFilesName,PageName,ChargeRuleDescribe,CreatePeople,CreateDate,UpdatePeople,UpdateDate,IsDelete,DeletePeople,DeleteDate,IsFixed,ParkingType,UserChargeType,IsSendSAAS,IsUpload,AreaRules from tc_chargerule ");
            // IsDelete=0 drops flagged rows and also rows with a null IsDelete, because NULL = 0
            // is not true in SQL; GetList, by contrast, accepts null.
            strSql.Append(" where ChargeRuleID=?ChargeRuleID and IsDelete=0 ");
            MySqlParameter[] parameters = {
					new MySqlParameter("?ChargeRuleID", MySqlDbType.Int32)			};
            parameters[0].Value = ChargeRuleID;

            DormeVo.Model.tc_chargerule model = new DormeVo.Model.tc_chargerule();
            DataSet ds = DbHelperMySQL.Query(strSql.ToString(), parameters);
            // Only the first returned row is mapped, and no matching row gives null.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return DataRowToModel(ds.Tables[0].Rows[0]);
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// Same select as GetModel but without the IsDelete test, so flagged rules are returned as
        /// well; an unknown id gives null.
        /// </summary>
        public DormeVo.Model.tc_chargerule GetAllModelByRuleID(int ChargeRuleID)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ChargeRuleID,ChargeRuleName,UserType,ChargeNo,ChildRuleID,AllFilesName,PageName,ChargeRuleDescribe,CreatePeople,CreateDate,UpdatePeople,UpdateDate,IsDelete,DeletePeople,DeleteDate,IsFixed,ParkingType,UserChargeType,IsSendSAAS,IsUpload,AreaRules from tc_chargerule ");
            strSql.Append(" where ChargeRuleID=?ChargeRuleID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("?ChargeRuleID", MySqlDbType.Int32)			};
            parameters[0].Value = ChargeRuleID;
            DormeVo.Model.tc_chargerule model = new DormeVo.Model.tc_chargerule();
            DataSet ds = DbHelperMySQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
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
        public DormeVo.Model.tc_chargerule DataRowToModel(DataRow row)
        {
            // A null row yields a model holding only its default values rather than null.
            DormeVo.Model.tc_chargerule model = new DormeVo.Model.tc_chargerule();
            if (row != null)
            {
                // A database null arrives as DBNull, whose text is "", so the != "" test leaves
                // the model default in place for null numeric and date columns.
                if (row["ChargeRuleID"] != null && row["ChargeRuleID"].ToString() != "")
                {
                    // int.Parse throws FormatException on non-numeric text, and only the
                    // UserChargeType block below catches such a failure.
                    model.ChargeRuleID = int.Parse(row["ChargeRuleID"].ToString());
                }
                // String columns are copied even when null in the database, where they become ""
                // rather than null.
                if (row["ChargeRuleName"] != null)
                {
                    model.ChargeRuleName = row["ChargeRuleName"].ToString();
                }
                if (row["UserType"] != null && row["UserType"].ToString() != "")
                {
                    model.UserType = int.Parse(row["UserType"].ToString());
                }
                if (row["ChargeNo"] != null && row["ChargeNo"].ToString() != "")
                {
                    model.ChargeNo = int.Parse(row["ChargeNo"].ToString());
                }
                if (row["ChildRuleID"] != null && row["ChildRuleID"].ToString() != "")
                {
                    model.ChildRuleID = int.Parse(row["ChildRuleID"].ToString());
                }
                if (row["AllFilesName"] != null)
                {
                    model.AllFilesName = row["AllFilesName"].ToString();
                }
                if (row["PageName"] != null)
                {
                    model.PageName = row["PageName"].ToString();
                }
                if (row["ChargeRuleDescribe"] != null)
                {
                    model.ChargeRuleDescribe = row["ChargeRuleDescribe"].ToString();
                }
                if (row["CreatePeople"] != null && row["CreatePeople"].ToString() != "")
                {
                    model.CreatePeople = int.Parse(row["CreatePeople"].ToString());
                }
                if (row["CreateDate"] != null && row["CreateDate"].ToString() != "")
                {
                    // The date is read back from its text form with DateTime.Parse, so ToString
                    // and Parse run under the same current culture.
                    model.CreateDate = DateTime.Parse(row["CreateDate"].ToString());
                }
                if (row["UpdatePeople"] != null && row["UpdatePeople"].ToString() != "")
                {
                    model.UpdatePeople = int.Parse(row["UpdatePeople"].ToString());
                }
                if (row["UpdateDate"] != null && row["UpdateDate"].ToString() != "")
                {
                    model.UpdateDate = DateTime.Parse(row["UpdateDate"].ToString());
                }
                if (row["IsDelete"] != null && row["IsDelete"].ToString() != "")
                {
                    // Bit columns may arrive as numbers or Booleans; "1" or "true" in any case
                    // gives true, and any other non-empty text, such as "0" or "False", gives
                    // false.
                    if ((row["IsDelete"].ToString() == "1") || (row["IsDelete"].ToString().ToLower() == "true"))
                    {
                        model.IsDelete = true;
                    }
                    else
                    {
                        model.IsDelete = false;
                    }
                }
                if (row["DeletePeople"] != null && row["DeletePeople"].ToString() != "")
                {
                    model.DeletePeople = int.Parse(row["DeletePeople"].ToString());
                }
                if (row["DeleteDate"] != null && row["DeleteDate"].ToString() != "")
                {
                    model.DeleteDate = DateTime.Parse(row["DeleteDate"].ToString());
                }
                if (row["IsFixed"] != null && row["IsFixed"].ToString() != "")
                {
                    if ((row["IsFixed"].ToString() == "1") || (row["IsFixed"].ToString().ToLower() == "true"))
                    {
                        model.IsFixed = true;
                    }
                    else
                    {
                        model.IsFixed = false;
                    }
                }
                if (row["ParkingType"] != null && row["ParkingType"].ToString() != "")
                {
                    model.ParkingType = int.Parse(row["ParkingType"].ToString());
                }
                // GetList and GetListBySAAS do not select UserChargeType, so for their rows the
                // column lookup throws; the catch turns that, and any parse failure, into 0.
                try
                {
                    if (row["UserChargeType"] != null && row["UserChargeType"].ToString() != "")
                    {
                        model.UserChargeType = int.Parse(row["UserChargeType"].ToString());
                    }
                }
                catch
                {
                    model.UserChargeType = 0;
                }
                if (row["IsSendSAAS"] != null && row["IsSendSAAS"].ToString() != "")
                {
                    // Same Boolean reading as IsDelete; a null IsSendSAAS leaves the model
                    // default.
                    if ((row["IsSendSAAS"].ToString() == "1") || (row["IsSendSAAS"].ToString().ToLower() == "true"))
                    {
                        model.IsSendSAAS = true;
                    }
                    else
                    {
                        model.IsSendSAAS = false;
                    }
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
                // GetList selects AreaRules, so it maps for list rows too; a null value becomes
                // "".
                if (row["AreaRules"] != null)
                {
                    model.AreaRules = row["AreaRules"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // UserChargeType is not in this column list, so rows from here map with UserChargeType
            // 0 in DataRowToModel.
            strSql.Append("select ChargeRuleID,ChargeRuleName,UserType,ChargeNo,ChildRuleID,AllFilesName,PageName,ChargeRuleDescribe,CreatePeople,CreateDate,UpdatePeople,UpdateDate,IsDelete,DeletePeople,DeleteDate,IsFixed,ParkingType,IsSendSAAS,IsUpload,AreaRules ");
            strSql.Append(" FROM tc_chargerule ");
            // strWhere must not be null, since Trim is called on it, and its text is placed into
            // the SQL unchanged.
            if (strWhere.Trim() != "")
            {
                // The caller's condition is wrapped in parentheses so an OR inside it cannot
                // bypass the IsDelete test; "a=1 or b=2" gives "(a=1 or b=2) and (IsDelete = 0 or
                // IsDelete is NUll)".
                strSql.Append(" where (" + strWhere + ")");
                strSql.Append(" and (IsDelete = 0 or IsDelete is NUll)");
            }
            else
            {
                // With no condition, only rows with IsDelete 0 or null come back.
                strSql.Append(" where IsDelete = 0 or IsDelete is NUll");
            }
            return DbHelperMySQL.Query(strSql.ToString());
        }



        /// <summary>
        /// Like GetList but with no IsDelete filter and no parentheses around the condition, so
        /// flagged rows are included; an empty condition returns the whole table.
        /// </summary>
        public DataSet GetListBySAAS(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ChargeRuleID,ChargeRuleName,UserType,ChargeNo,ChildRuleID,AllFilesName,PageName,ChargeRuleDescribe,CreatePeople,CreateDate,UpdatePeople,UpdateDate,IsDelete,DeletePeople,DeleteDate,IsFixed,ParkingType,IsSendSAAS,IsUpload,AreaRules ");
            strSql.Append(" FROM tc_chargerule ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            else
            {
                strSql.Append(" ");
            }
            return DbHelperMySQL.Query(strSql.ToString());
        }
        /// <summary>
        /// 获得指定字段的数据列表
        /// </summary>
        public DataSet GetList(string strField, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // An empty field list becomes "*", which selects every column, UserChargeType
            // included.
            if (strField == "")
            {
                strField = "*";
            }
            // strField is placed into the SQL as given, so it must name real columns of
            // tc_chargerule or be "*".
            strSql.Append("select " + strField + " from tc_chargerule");
            // Filtering matches the one-argument GetList: the condition is parenthesized and rows
            // with IsDelete 1 are excluded.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where (" + strWhere + ")");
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
