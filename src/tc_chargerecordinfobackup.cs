/*
 * Provides MySQL data access for backup charge records. Add inserts one model as a row and returns
 * the id the database gives it. DataViewToList turns a DataTable of such rows back into model
 * objects, and UpdateUploadState flips the IsUpload flag of one row found by RecordId. The class
 * holds no fields, so no state is shared between calls and they can come in any order. Each method
 * builds its own SQL text and ?-prefixed named parameters and hands them to the static
 * DBUtility.DbHelperMySQL helpers, which run the command.
 */
using System;
using System.Data;
using System.Text;
using MySql.Data.MySqlClient;
using DormeVo.IDAL;

namespace DormeVo.MySQLDAL {
    /// <summary>
    /// Implements Itc_chargerecordinfobackup with no fields or constructor logic, so one instance
    /// can serve any number of calls.
    /// </summary>
    public class tc_chargerecordinfobackup:Itc_chargerecordinfobackup {
        #region  BasicMethod

        /// <summary>
        /// Inserts every model column except RecordId, which is left to the database and read back
        /// through the trailing identity query. The column list, the placeholder list and the
        /// parameter array must stay in the same order. The values are assigned by index below, so
        /// adding a column in the middle means shifting every later index.
        /// </summary>
        public int Add(DormeVo.Model.tc_chargerecordinfobackup model) {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into tc_chargerecordinfobackup(");
            strSql.Append("OperatorId,OperatorAccount,DelTime,ChannelID,ChargeRuleID,ChargeUserID,AmountType,EmplyNo,EmplyName,CarCode,CarStyleid,CarLabel,CarColor,InTime,OutTime,StopTime,RealChargeAmount,ChargeDate,ReductionAmount,ReductionType,ChargeType,InRecordID,OutRecordID,ReductionsName,BarCodeNo,ParkingLotID,ChargeMoney,ChargeAmount,NotChargeAmount,IsCharge,IsSendSAAS)");
            strSql.Append(" values (");
            strSql.Append("?OperatorId,?OperatorAccount,?DelTime,?ChannelID,?ChargeRuleID,?ChargeUserID,?AmountType,?EmplyNo,?EmplyName,?CarCode,?CarStyleid,?CarLabel,?CarColor,?InTime,?OutTime,?StopTime,?RealChargeAmount,?ChargeDate,?ReductionAmount,?ReductionType,?ChargeType,?InRecordID,?OutRecordID,?ReductionsName,?BarCodeNo,?ParkingLotID,?ChargeMoney,?ChargeAmount,?NotChargeAmount,?IsCharge,?IsSendSAAS)");
            // The identity query runs in the same command string as the insert, so GetSingle's
            // scalar result is the identity value produced by this insert on that connection
            // rather than by some other statement.
            strSql.Append(";select @@IDENTITY");
            // Entries 0 to 30 line up one to one with the 31 placeholders above, and the
            // assignments below rely on that position rather than on the parameter names.
            MySqlParameter[] parameters = {
					new MySqlParameter("?OperatorId", MySqlDbType.Int32),
					new MySqlParameter("?OperatorAccount", MySqlDbType.VarChar,50),
					new MySqlParameter("?DelTime", MySqlDbType.DateTime),
					new MySqlParameter("?ChannelID", MySqlDbType.Int32,11),
					new MySqlParameter("?ChargeRuleID", MySqlDbType.Int32,11),
					new MySqlParameter("?ChargeUserID", MySqlDbType.VarChar,100),
					new MySqlParameter("?AmountType", MySqlDbType.Int32,11),
					new MySqlParameter("?EmplyNo", MySqlDbType.VarChar,20) ,
					new MySqlParameter("?EmplyName", MySqlDbType.VarChar,20) ,
					new MySqlParameter("?CarCode", MySqlDbType.VarChar,20) ,
					new MySqlParameter("?CarStyleid", MySqlDbType.Int32,11),
					new MySqlParameter("?CarLabel", MySqlDbType.VarChar,20) ,
					new MySqlParameter("?CarColor", MySqlDbType.VarChar,20) ,
					new MySqlParameter("?InTime", MySqlDbType.DateTime),
					new MySqlParameter("?OutTime", MySqlDbType.DateTime),
					new MySqlParameter("?StopTime", MySqlDbType.VarChar,20) ,
					new MySqlParameter("?RealChargeAmount", MySqlDbType.Float,8),
					new MySqlParameter("?ChargeDate", MySqlDbType.DateTime),
					new MySqlParameter("?ReductionAmount", MySqlDbType.Float,8),
					new MySqlParameter("?ReductionType", MySqlDbType.Int32,11),
					new MySqlParameter("?ChargeType", MySqlDbType.Int32,11),
					new MySqlParameter("?InRecordID", MySqlDbType.Int32,11),
					new MySqlParameter("?OutRecordID", MySqlDbType.Int32,11),
					new MySqlParameter("?ReductionsName", MySqlDbType.VarChar,200) ,
					new MySqlParameter("?BarCodeNo", MySqlDbType.VarChar,20) ,
					new MySqlParameter("?ParkingLotID", MySqlDbType.Int32,11),
					new MySqlParameter("?ChargeMoney", MySqlDbType.Float),
					new MySqlParameter("?ChargeAmount", MySqlDbType.Float),
					new MySqlParameter("?NotChargeAmount", MySqlDbType.Float),
					new MySqlParameter("?IsCharge", MySqlDbType.Bit),
					new MySqlParameter("?IsSendSAAS", MySqlDbType.Bit)};
            // Model values are copied as they are, with no conversion to DBNull, so whatever a
            // property holds, including null strings or default DateTime values, is what gets
            // bound.
            parameters[0].Value = model.OperatorId;
            parameters[1].Value = model.OperatorAccount;
            parameters[2].Value = model.DelTime;
            parameters[3].Value = model.ChannelID;
            parameters[4].Value = model.ChargeRuleID;
            parameters[5].Value = model.ChargeUserID;
            parameters[6].Value = model.AmountType;
            parameters[7].Value = model.EmplyNo;
            parameters[8].Value = model.EmplyName;
            parameters[9].Value = model.CarCode;
            parameters[10].Value = model.CarStyleid;
            parameters[11].Value = model.CarLabel;
            parameters[12].Value = model.CarColor;
            parameters[13].Value = model.InTime;
            parameters[14].Value = model.OutTime;
            // StopTime is kept as text of up to 20 characters, not as a time span, so callers
            // format it themselves.
            parameters[15].Value = model.StopTime;
            parameters[16].Value = model.RealChargeAmount;
            parameters[17].Value = model.ChargeDate;
            parameters[18].Value = model.ReductionAmount;
            parameters[19].Value = model.ReductionType;
            parameters[20].Value = model.ChargeType;
            parameters[21].Value = model.InRecordID;
            parameters[22].Value = model.OutRecordID;
            parameters[23].Value = model.ReductionsName;
            parameters[24].Value = model.BarCodeNo;
            parameters[25].Value = model.ParkingLotID;
            parameters[26].Value = model.ChargeMoney;
            parameters[27].Value = model.ChargeAmount;
            parameters[28].Value = model.NotChargeAmount;
            parameters[29].Value = model.IsCharge;
            parameters[30].Value = model.IsSendSAAS;

            // GetSingle yields the first column of the first row of the result, which here is the
            // identity selected after the insert.
            object obj = DBUtility.DbHelperMySQL.GetSingle(strSql.ToString(), parameters);
            // A null scalar is reported as 0, so callers should treat 0 as "no id came back"
            // rather than as a real RecordId.
            if (obj == null) {
                return 0;
            } else {
                // Convert.ToInt32 accepts whichever numeric type the driver returns for the
                // identity value. For example, an identity of 57 returned as a 64-bit or decimal
                // value still comes back as 57.
                return Convert.ToInt32(obj);
            }
        }

        /// <summary>
        /// Builds one model per DataRow, in row order. An empty table gives an empty list, never
        /// null. Every column named below must exist in the table, or the DataRow indexer throws
        /// and no list is returned.
        /// </summary>
        public System.Collections.Generic.List<DormeVo.Model.tc_chargerecordinfobackup> DataViewToList(DataTable dt) {
            System.Collections.Generic.List<DormeVo.Model.tc_chargerecordinfobackup> modelList = new System.Collections.Generic.List<DormeVo.Model.tc_chargerecordinfobackup>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0) {
                DormeVo.Model.tc_chargerecordinfobackup model;
                for (int n = 0; n < rowsCount; n++) {
                    model = new DormeVo.Model.tc_chargerecordinfobackup();
                    // A database NULL arrives as DBNull.Value, whose ToString() is empty, so the
                    // empty-string test skips NULL columns and the model keeps its default value
                    // for that property.
                    if (dt.Rows[n]["RecordId"] != null && dt.Rows[n]["RecordId"].ToString() != "") {
                        // Numbers are read through their text form, so text that is not an integer
                        // throws FormatException, and one bad row aborts the whole conversion.
                        model.RecordId = int.Parse(dt.Rows[n]["RecordId"].ToString());
                    }
                    if (dt.Rows[n]["OperatorId"] != null && dt.Rows[n]["OperatorId"].ToString() != "") {
                        model.OperatorId = int.Parse(dt.Rows[n]["OperatorId"].ToString());
                    }
                    if (dt.Rows[n]["OperatorAccount"] != null && dt.Rows[n]["OperatorAccount"].ToString() != "") {
                        model.OperatorAccount = dt.Rows[n]["OperatorAccount"].ToString();
                    }
                    if (dt.Rows[n]["DelTime"] != null && dt.Rows[n]["DelTime"].ToString() != "") {
                        // Dates make the same trip through text, formatted by ToString and read
                        // back by DateTime.Parse, both using the current culture.
                        model.DelTime=DateTime.Parse(dt.Rows[n]["DelTime"].ToString());
                    }
                    if (dt.Rows[n]["ChannelID"] != null && dt.Rows[n]["ChannelID"].ToString() != "") {
                        model.ChannelID = int.Parse(dt.Rows[n]["ChannelID"].ToString());
                    }
                    if (dt.Rows[n]["ChargeRuleID"] != null && dt.Rows[n]["ChargeRuleID"].ToString() != "") {
                        model.ChargeRuleID = int.Parse(dt.Rows[n]["ChargeRuleID"].ToString());
                    }
                    if (dt.Rows[n]["ChargeUserID"] != null && dt.Rows[n]["ChargeUserID"].ToString() != "") {
                        model.ChargeUserID = dt.Rows[n]["ChargeUserID"].ToString();
                    }
                    if (dt.Rows[n]["AmountType"] != null && dt.Rows[n]["AmountType"].ToString() != "") {
                        model.AmountType = int.Parse(dt.Rows[n]["AmountType"].ToString());
                    }
                    if (dt.Rows[n]["EmplyNo"] != null && dt.Rows[n]["EmplyNo"].ToString() != "") {
                        model.EmplyNo = dt.Rows[n]["EmplyNo"].ToString();
                    }
                    if (dt.Rows[n]["EmplyName"] != null && dt.Rows[n]["EmplyName"].ToString() != "") {
                        model.EmplyName = dt.Rows[n]["EmplyName"].ToString();
                    }
                    if (dt.Rows[n]["CarCode"] != null && dt.Rows[n]["CarCode"].ToString() != "") {
                        model.CarCode = dt.Rows[n]["CarCode"].ToString();
                    }
                    if (dt.Rows[n]["CarStyleid"] != null && dt.Rows[n]["CarStyleid"].ToString() != "") {
                        model.CarStyleid = int.Parse(dt.Rows[n]["CarStyleid"].ToString());
                    }
                    if (dt.Rows[n]["CarLabel"] != null && dt.Rows[n]["CarLabel"].ToString() != "") {
                        model.CarLabel = dt.Rows[n]["CarLabel"].ToString();
                    }
                    if (dt.Rows[n]["CarColor"] != null && dt.Rows[n]["CarColor"].ToString() != "") {
                        model.CarColor = dt.Rows[n]["CarColor"].ToString();
                    }
                    if (dt.Rows[n]["InTime"] != null && dt.Rows[n]["InTime"].ToString() != "") {
                        model.InTime =DateTime.Parse(dt.Rows[n]["InTime"].ToString());
                    }
                    if (dt.Rows[n]["OutTime"] != null && dt.Rows[n]["OutTime"].ToString() != "") {
                        model.OutTime =DateTime.Parse(dt.Rows[n]["OutTime"].ToString());
                    }
                    if (dt.Rows[n]["StopTime"] != null && dt.Rows[n]["StopTime"].ToString() != "") {
                        // StopTime is copied as text, matching the VarChar binding used in Add.
                        model.StopTime = dt.Rows[n]["StopTime"].ToString();
                    }
                    if (dt.Rows[n]["RealChargeAmount"] != null && dt.Rows[n]["RealChargeAmount"].ToString() != "") {
                        // Amounts are parsed into decimal from the column's text. For example, a
                        // stored 12.5 becomes the string "12.5" and then 12.5m.
                        model.RealChargeAmount = decimal.Parse(dt.Rows[n]["RealChargeAmount"].ToString());
                    }
                    if (dt.Rows[n]["ChargeDate"] != null && dt.Rows[n]["ChargeDate"].ToString() != "") {
                        model.ChargeDate =DateTime.Parse(dt.Rows[n]["ChargeDate"].ToString());
                    }
                    if (dt.Rows[n]["ReductionAmount"] != null && dt.Rows[n]["ReductionAmount"].ToString() != "") {
                        model.ReductionAmount = decimal.Parse(dt.Rows[n]["ReductionAmount"].ToString());
                    }
                    if (dt.Rows[n]["ReductionType"] != null && dt.Rows[n]["ReductionType"].ToString() != "") {
                        model.ReductionType = int.Parse(dt.Rows[n]["ReductionType"].ToString());
                    }
                    if (dt.Rows[n]["ChargeType"] != null && dt.Rows[n]["ChargeType"].ToString() != "") {
                        model.ChargeType = int.Parse(dt.Rows[n]["ChargeType"].ToString());
                    }
                    if (dt.Rows[n]["InRecordID"] != null && dt.Rows[n]["InRecordID"].ToString() != "") {
                        model.InRecordID = int.Parse(dt.Rows[n]["InRecordID"].ToString());
                    }
                    if (dt.Rows[n]["OutRecordID"] != null && dt.Rows[n]["OutRecordID"].ToString() != "") {
                        model.OutRecordID = int.Parse(dt.Rows[n]["OutRecordID"].ToString());
                    }
                    if (dt.Rows[n]["ReductionsName"] != null && dt.Rows[n]["ReductionsName"].ToString() != "") {
                        model.ReductionsName = dt.Rows[n]["ReductionsName"].ToString();
                    }
                    if (dt.Rows[n]["BarCodeNo"] != null && dt.Rows[n]["BarCodeNo"].ToString() != "") {
                        model.BarCodeNo = dt.Rows[n]["BarCodeNo"].ToString();
                    }
                    if (dt.Rows[n]["ParkingLotID"] != null && dt.Rows[n]["ParkingLotID"].ToString() != "") {
                        model.ParkingLotID = int.Parse(dt.Rows[n]["ParkingLotID"].ToString());
                    }
                    if (dt.Rows[n]["ChargeMoney"] != null && dt.Rows[n]["ChargeMoney"].ToString() != "") {
                        model.ChargeMoney = decimal.Parse(dt.Rows[n]["ChargeMoney"].ToString());
                    }
                    if (dt.Rows[n]["ChargeAmount"] != null && dt.Rows[n]["ChargeAmount"].ToString() != "") {
                        model.ChargeAmount = decimal.Parse(dt.Rows[n]["ChargeAmount"].ToString());
                    }
                    if (dt.Rows[n]["NotChargeAmount"] != null && dt.Rows[n]["NotChargeAmount"].ToString() != "") {
                        model.NotChargeAmount = decimal.Parse(dt.Rows[n]["NotChargeAmount"].ToString());
                    }
                    if (dt.Rows[n]["IsCharge"] != null && dt.Rows[n]["IsCharge"].ToString() != "") {
                        // A bit column may show up as "1"/"0" or "True"/"False". Either "1" or any
                        // casing of "true" gives true, and any other non-empty text, such as "0"
                        // or "False", gives false. NULL leaves the default untouched.
                        if ((dt.Rows[n]["IsCharge"].ToString() == "1") || (dt.Rows[n]["IsCharge"].ToString().ToLower() == "true")) {
                            model.IsCharge = true;
                        }
                        else {
                            model.IsCharge = false;
                        }
                    }
                    // Same rule as IsCharge. "1" or "true" in any case sets the flag, other
                    // non-empty text clears it, and NULL leaves it at its default.
                    if (dt.Rows[n]["IsSendSAAS"] != null && dt.Rows[n]["IsSendSAAS"].ToString() != "") {
                        if ((dt.Rows[n]["IsSendSAAS"].ToString() == "1") || (dt.Rows[n]["IsSendSAAS"].ToString().ToLower() == "true")) {
                            model.IsSendSAAS = true;
                        }
                        else {
                            model.IsSendSAAS = false;
                        }
                    }
                    // The model is added even if every column was NULL, so the list always has
                    // exactly as many entries as the table has rows.
                    modelList.Add(model);
                }
            }
            return modelList;
        }

        /// <summary>
        /// 修改一列数据
        /// </summary>
        public bool UpdateUploadState(int recordID, bool IsUpload) {
            // Changes only the IsUpload column of the row whose RecordId matches. Add does not set
            // IsUpload, so a new row starts with whatever the table gives it until this method
            // runs.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update tc_chargerecordinfobackup set ");
            strSql.Append("IsUpload=?IsUpload");
            strSql.Append(" where RecordId=?RecordId");
            MySqlParameter[] parameters = {
					new MySqlParameter("?IsUpload", MySqlDbType.Bit),
                    new MySqlParameter("?RecordId", MySqlDbType.Int32,4)};
            // The flag is bound as a Bit parameter, and the row is chosen by the Int32 RecordId
            // below.
            parameters[0].Value = IsUpload;
            parameters[1].Value = recordID;

            // ExecuteSql returns the number of rows the update affected.
            int rows = DBUtility.DbHelperMySQL.ExecuteSql(strSql.ToString(), parameters);
            // True means at least one row matched and was reported as changed. A RecordId that
            // matches no row gives 0 rows and therefore false, without an exception.
            if (rows > 0) {
                return true;
            }
            else {
                return false;
            }
        }

        #endregion  BasicMethod

    }
}
