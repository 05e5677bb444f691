/*
 * Writes a tc_usercrdtm model into the tc_usercrdtmhistory table, giving the history store the
 * same Itc_usercrdtm contract as the main table. Add binds each model field to a named parameter,
 * then runs the insert and a follow-up select of the generated key as one command through
 * DbHelperMySQL.GetSingle. It returns that key as an int. Nothing is shared between calls.
 */
using System;
using System.Text;
using MySql.Data.MySqlClient;
using DormeVo.IDAL;
using DormeVo.DBUtility;
namespace DormeVo.MySQLDAL
{
	/// <summary>
	/// 数据访问类:tc_usercrdtm<历史库>
	/// </summary>
    public partial class tc_usercrdtmhistory : Itc_usercrdtm
	{
        public tc_usercrdtmhistory()
		{}

        #region  ExtensionMethod


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(DormeVo.Model.tc_usercrdtm model)
        {
            // The column list and the placeholder list run in the same order, with 24 entries
            // each. A column added to one must be added to the other at the same position.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into tc_usercrdtmhistory(");
            strSql.Append("UserName,CarCode,ChargeRuleID,CarLabel,CarColor,CarStyleid,InOrOut,Crdtm,ChannelID,ImagePath,InRecordID,OldCarCode,ParkingLotID,CarCode2,CarType,GUID,Vehicle_Type,Vehicle_Color,Plate_Color,CarBrand,Reliability,IsUpload,Serial,IsUploadImage)");
            strSql.Append(" values (");
            strSql.Append("?UserName,?CarCode,?ChargeRuleID,?CarLabel,?CarColor,?CarStyleid,?InOrOut,?Crdtm,?ChannelID,?ImagePath,?InRecordID,?OldCarCode,?ParkingLotID,?CarCode2,?CarType,?GUID,?Vehicle_Type,?Vehicle_Color,?Plate_Color,?CarBrand,?Reliability,?IsUpload,?Serial,?IsUploadImage)");
            // Selecting @@IDENTITY in the same command returns the key the insert just generated.
            // The caller gets the new row's id without a second query.
            strSql.Append(";select @@IDENTITY");
            // The types and sizes here bind the values for the history table. IsUpload and
            // IsUploadImage are bound as Bit.
            MySqlParameter[] parameters = {
					new MySqlParameter("?UserName", MySqlDbType.VarChar,20),
					new MySqlParameter("?CarCode", MySqlDbType.VarChar,50),
					new MySqlParameter("?ChargeRuleID", MySqlDbType.Int32,11),
					new MySqlParameter("?CarLabel", MySqlDbType.VarChar,20),
					new MySqlParameter("?CarColor", MySqlDbType.VarChar,20),
					new MySqlParameter("?CarStyleid", MySqlDbType.Int32,11),
					new MySqlParameter("?InOrOut", MySqlDbType.Int32,11),
					new MySqlParameter("?Crdtm", MySqlDbType.DateTime),
					new MySqlParameter("?ChannelID", MySqlDbType.Int32,11),
					new MySqlParameter("?ImagePath", MySqlDbType.VarChar,200),
					new MySqlParameter("?InRecordID", MySqlDbType.Int32,11),
					new MySqlParameter("?OldCarCode", MySqlDbType.VarChar,50),
					new MySqlParameter("?ParkingLotID", MySqlDbType.Int32,11),
                    new MySqlParameter("?CarCode2",MySqlDbType.VarChar,50),
					new MySqlParameter("?CarType", MySqlDbType.Int32,11),
		            new MySqlParameter("?GUID", MySqlDbType.VarChar,64),
                    new MySqlParameter("?Vehicle_Type", MySqlDbType.Int32,11),
                    new MySqlParameter("?Vehicle_Color", MySqlDbType.VarChar,20),
                    new MySqlParameter("?Plate_Color", MySqlDbType.VarChar,20),
                    new MySqlParameter("?CarBrand", MySqlDbType.VarChar,50),
                    new MySqlParameter("?Reliability", MySqlDbType.VarChar,100),
                    new MySqlParameter("?IsUpload",MySqlDbType.Bit),
                    new MySqlParameter("?Serial", MySqlDbType.VarChar,20),
                    new MySqlParameter("?IsUploadImage", MySqlDbType.Bit)
            };
            // Values are assigned by index, so index n must belong to the nth parameter above. A
            // shifted index writes a field into the wrong column without any error.
            parameters[0].Value = model.UserName; //车位锁电脑人员
            parameters[1].Value = model.CarCode; //车辆牌照
            parameters[2].Value = model.ChargeRuleID;  //计费规则ID
            parameters[3].Value = model.CarLabel;  //车标志
            parameters[4].Value = model.CarColor;  //车辆颜色
            parameters[5].Value = model.CarStyleid;  //车型（车位锁没用）
            parameters[6].Value = model.InOrOut;  //是否内部
            parameters[7].Value = model.Crdtm;   //停车时间
            parameters[8].Value = model.ChannelID;   //道口Id
            parameters[9].Value = model.ImagePath;   //图片存放路径
            parameters[10].Value = model.InRecordID;   //车辆入场记录Id
            parameters[11].Value = model.OldCarCode;  //旧编号10行发送此参数
            parameters[12].Value = model.ParkingLotID;   //车场Id
            parameters[13].Value = model.CarCode2;   //卡类编号
            parameters[14].Value = model.CarType;  //卡类编码
            parameters[15].Value = model.GUID;  //本次通过GUID
            parameters[16].Value = model.Vehicle_Type;  //车辆类型
            parameters[17].Value = model.Vehicle_Color;  //车辆颜色
            parameters[18].Value = model.Plate_Color;  //车牌颜色
            parameters[19].Value = model.CarBrand;  //车品牌
            parameters[20].Value = model.Reliability;  //识别可信度
            parameters[21].Value = model.IsUpload;  //上传标记
            parameters[22].Value = model.Serial;  //车牌来源
            parameters[23].Value = model.IsUploadImage;  //车牌图片上传标记
            // A null scalar becomes 0, which signals that no id came back. Otherwise
            // Convert.ToInt32 turns whatever numeric type the driver returns for the identity into
            // an int.
            object obj = DormeVo.DBUtility.DbHelperMySQL.GetSingle(strSql.ToString(), parameters);
            if (obj == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(obj);
            }
        }
        #endregion  ExtensionMethod
    }
}
