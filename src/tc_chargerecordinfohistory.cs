/*
 * Inserts one charge record into the tc_chargerecordinfohistory table and returns the id MySQL
 * generates for the new row. Add takes a tc_chargerecordinfo model and builds a two-statement SQL
 * string. It fills a parameter array by fixed index from the model's properties and runs the
 * statement through DbHelperMySQL.GetSingle. It then turns the single returned value into an int,
 * with 0 when nothing comes back. The class holds no fields, so calls share no state and need no
 * particular order.
 */
using System;
using System.Text;
using MySql.Data.MySqlClient;
using DormeVo.IDAL;
using DormeVo.DBUtility;
using DormeVo.Model;
namespace DormeVo.MySQLDAL
{
    /// <summary>
    /// 数据访问类:tc_chargerecordinfohistory
    /// </summary>
    public partial class tc_chargerecordinfohistory : Itc_chargerecordinfo
    {
        /// <summary>
        /// Empty constructor; the class keeps nothing between calls, so any instance can serve
        /// every insert.
        /// </summary>
        public tc_chargerecordinfohistory()
        { }
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(tc_chargerecordinfo model)
        {
            // The SQL is assembled in pieces: column list, placeholder list, then an identity
            // query appended as a second statement.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into tc_chargerecordinfohistory(");
            // These 39 columns must stay in the same order as the placeholders and the parameter
            // array below, because values are bound by array index. Inserting a column in only one
            // of the three places shifts every later value into the wrong column.
            strSql.Append("ChannelID,ChargeRuleID,ChargeUserID,AmountType,EmplyNo,EmplyName,CarCode,CarStyleid,CarLabel,CarColor,InTime,OutTime,StopTime,RealChargeAmount,ChargeDate,ReductionAmount,ReductionType,ChargeType,InRecordID,OutRecordID,ReductionsName,BarCodeNo,ParkingLotID,ChargeMoney,ChargeAmount,NotChargeAmount,IsCharge,ReliefHour,LastOutTime,ChargeSource,DeviceId,PayRecordId,IsUpload,Serial,CarType,DeformityImage,IsImageUpload,IsReFund,GUID)");
            strSql.Append(" values (");
            strSql.Append("?ChannelID,?ChargeRuleID,?ChargeUserID,?AmountType,?EmplyNo,?EmplyName,?CarCode,?CarStyleid,?CarLabel,?CarColor,?InTime,?OutTime,?StopTime,?RealChargeAmount,?ChargeDate,?ReductionAmount,?ReductionType,?ChargeType,?InRecordID,?OutRecordID,?ReductionsName,?BarCodeNo,?ParkingLotID,?ChargeMoney,?ChargeAmount,?NotChargeAmount,?IsCharge,?ReliefHour,?LastOutTime,?ChargeSource,?DeviceId,?PayRecordId,?IsUpload,?Serial,?CarType,?DeformityImage,?IsImageUpload,?IsReFund,?GUID)");
            // The second statement selects @@IDENTITY, the last auto-increment value MySQL
            // generated in this session, which here is the id of the row just inserted.
            strSql.Append(";select @@IDENTITY");
            // Each entry fixes a placeholder's MySQL type and, where given, its size. For example,
            // ?StopTime is bound as VarChar of 20 rather than a time type, and the money fields
            // are Float of 8.
            MySqlParameter[] parameters = {
					new MySqlParameter("?ChannelID", MySqlDbType.Int32,11),
					new MySqlParameter("?ChargeRuleID", MySqlDbType.Int32,11),
					new MySqlParameter("?ChargeUserID", MySqlDbType.VarChar,100),
					new MySqlParameter("?AmountType", MySqlDbType.Int32,11),
					new MySqlParameter("?EmplyNo", MySqlDbType.VarChar,20),
					new MySqlParameter("?EmplyName", MySqlDbType.VarChar,20),
					new MySqlParameter("?CarCode", MySqlDbType.VarChar,50),
					new MySqlParameter("?CarStyleid", MySqlDbType.Int32,11),
					new MySqlParameter("?CarLabel", MySqlDbType.VarChar,20),
					new MySqlParameter("?CarColor", MySqlDbType.VarChar,20),
					new MySqlParameter("?InTime", MySqlDbType.DateTime),
					new MySqlParameter("?OutTime", MySqlDbType.DateTime),
					new MySqlParameter("?StopTime", MySqlDbType.VarChar,20),
					new MySqlParameter("?RealChargeAmount", MySqlDbType.Float,8),
					new MySqlParameter("?ChargeDate", MySqlDbType.DateTime),
					new MySqlParameter("?ReductionAmount", MySqlDbType.Float,8),
					new MySqlParameter("?ReductionType", MySqlDbType.Int32,11),
					new MySqlParameter("?ChargeType", MySqlDbType.Int32,11),
					new MySqlParameter("?InRecordID", MySqlDbType.Int32,11),
					new MySqlParameter("?OutRecordID", MySqlDbType.Int32,11),
					new MySqlParameter("?ReductionsName", MySqlDbType.VarChar,200),
					new MySqlParameter("?BarCodeNo", MySqlDbType.VarChar,20),
					new MySqlParameter("?ParkingLotID", MySqlDbType.Int32,11),
					new MySqlParameter("?ChargeMoney", MySqlDbType.Float,8),
					new MySqlParameter("?ChargeAmount", MySqlDbType.Float,8),
					new MySqlParameter("?NotChargeAmount", MySqlDbType.Float,8),
					new MySqlParameter("?IsCharge", MySqlDbType.Bit),
					new MySqlParameter("?ReliefHour", MySqlDbType.Int32,11),
					new MySqlParameter("?LastOutTime", MySqlDbType.DateTime),
					new MySqlParameter("?ChargeSource", MySqlDbType.VarChar,10),
					new MySqlParameter("?DeviceId", MySqlDbType.Int32,11),
					new MySqlParameter("?PayRecordId", MySqlDbType.Int32,11),
					new MySqlParameter("?IsUpload", MySqlDbType.Bit),
                    new MySqlParameter("?Serial",MySqlDbType.VarChar,20),
                    new MySqlParameter("?CarType",MySqlDbType.Int32,11),
                    new MySqlParameter("?DeformityImage",MySqlDbType.VarChar,1000),
                    new MySqlParameter("?IsImageUpload",MySqlDbType.Bit),
                    new MySqlParameter("?IsReFund",MySqlDbType.Bit),
                    new MySqlParameter("?GUID",MySqlDbType.VarChar,100)
                                        };
            // Values are copied straight from the model by position, with no conversion or checks.
            // For example, parameters[6] is ?CarCode and receives model.CarCode, and
            // parameters[38] is ?GUID and receives model.GUID.
            parameters[0].Value = model.ChannelID;
            parameters[1].Value = model.ChargeRuleID;
            parameters[2].Value = model.ChargeUserID;
            parameters[3].Value = model.AmountType;
            parameters[4].Value = model.EmplyNo;
            parameters[5].Value = model.EmplyName;
            parameters[6].Value = model.CarCode;
            parameters[7].Value = model.CarStyleid;
            parameters[8].Value = model.CarLabel;
            parameters[9].Value = model.CarColor;
            parameters[10].Value = model.InTime;
            parameters[11].Value = model.OutTime;
            parameters[12].Value = model.StopTime;
            parameters[13].Value = model.RealChargeAmount;
            parameters[14].Value = model.ChargeDate;
            parameters[15].Value = model.ReductionAmount;
            parameters[16].Value = model.ReductionType;
            parameters[17].Value = model.ChargeType;
            parameters[18].Value = model.InRecordID;
            parameters[19].Value = model.OutRecordID;
            parameters[20].Value = model.ReductionsName;
            parameters[21].Value = model.BarCodeNo;
            parameters[22].Value = model.ParkingLotID;
            parameters[23].Value = model.ChargeMoney;
            parameters[24].Value = model.ChargeAmount;
            parameters[25].Value = model.NotChargeAmount;
            // IsCharge, IsUpload, IsImageUpload and IsReFund are all bound as Bit parameters.
            parameters[26].Value = model.IsCharge;
            parameters[27].Value = model.ReliefHour;
            parameters[28].Value = model.LastOutTime;
            parameters[29].Value = model.ChargeSource;
            parameters[30].Value = model.DeviceId;
            parameters[31].Value = model.PayRecordId;
            parameters[32].Value = model.IsUpload;
            parameters[33].Value = model.Serial;
            parameters[34].Value = model.CarType;
            parameters[35].Value = model.DeformityImage;
            parameters[36].Value = model.IsImageUpload;
            parameters[37].Value = model.IsReFund;
            parameters[38].Value = model.GUID;
            // The result of the combined insert-and-select is read back as one object, expected to
            // hold the identity value from the trailing select.
            object result = DbHelperMySQL.GetSingle(strSql.ToString(), parameters);
            // When no value is returned, Add reports 0 rather than throwing, so a caller checks
            // for 0 to tell that no id was obtained.
            if (result == null)
            {
                return 0;
            }
            else
            {
                // @@IDENTITY is a 64-bit value in MySQL, so Convert.ToInt32 throws
                // OverflowException once an id exceeds int.MaxValue (2147483647).
                return Convert.ToInt32(result);
            }
        }

        #endregion  BasicMethod
    }
}
