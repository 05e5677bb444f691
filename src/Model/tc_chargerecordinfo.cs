/*
 * Holds one charge record: channel, rule and user ids, plate and vehicle details, in and out
 * times, several decimal amounts, reduction details, links to in and out records, device and pay
 * ids, and upload, image and refund flags.
 */
using System;

namespace DormeVo.Model
{
    /// <summary>
    /// 实体类:tc_chargerecordinfo
    /// </summary>
    public class tc_chargerecordinfo
    {
        public int ChannelID { get; set; }
        public int ChargeRuleID { get; set; }
        public string ChargeUserID { get; set; }
        public int AmountType { get; set; }
        public string EmplyNo { get; set; }
        public string EmplyName { get; set; }
        public string CarCode { get; set; }
        public int CarStyleid { get; set; }
        public string CarLabel { get; set; }
        public string CarColor { get; set; }
        public DateTime InTime { get; set; }
        public DateTime OutTime { get; set; }
        /// <summary>
        /// StopTime is kept as text beside the DateTime InTime and OutTime; nothing in this type
        /// derives one from the others.
        /// </summary>
        public string StopTime { get; set; }
        public decimal RealChargeAmount { get; set; }
        public DateTime ChargeDate { get; set; }
        public decimal ReductionAmount { get; set; }
        public int ReductionType { get; set; }
        public int ChargeType { get; set; }
        /// <summary>
        /// InRecordID and OutRecordID are plain ints, not object references.
        /// </summary>
        public int InRecordID { get; set; }
        public int OutRecordID { get; set; }
        public string ReductionsName { get; set; }
        public string BarCodeNo { get; set; }
        public int ParkingLotID { get; set; }
        /// <summary>
        /// ChargeMoney, ChargeAmount, NotChargeAmount, RealChargeAmount and ReductionAmount are
        /// separate decimals, and this type enforces no relation between them.
        /// </summary>
        public decimal ChargeMoney { get; set; }
        public decimal ChargeAmount { get; set; }
        public decimal NotChargeAmount { get; set; }
        public bool IsCharge { get; set; }
        public int ReliefHour { get; set; }
        public DateTime LastOutTime { get; set; }
        public string ChargeSource { get; set; }
        public int DeviceId { get; set; }
        public int PayRecordId { get; set; }
        public bool IsUpload { get; set; }
        public string Serial { get; set; }
        public int CarType { get; set; }
        public string DeformityImage { get; set; }
        public bool IsImageUpload { get; set; }
        public bool IsReFund { get; set; }
        public string GUID { get; set; }
    }
}
