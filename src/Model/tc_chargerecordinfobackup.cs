/*
 * Pairs an operator id, account and DelTime with the same charge columns as tc_chargerecordinfo
 * from ChannelID through IsCharge, plus an IsSendSAAS flag and its own RecordId.
 */
using System;

namespace DormeVo.Model
{
    /// <summary>
    /// 实体类:tc_chargerecordinfobackup
    /// </summary>
    public class tc_chargerecordinfobackup
    {
        /// <summary>
        /// These first three fields do not exist on tc_chargerecordinfo, while that type's fields
        /// after IsCharge, such as GUID and IsReFund, are absent here.
        /// </summary>
        public int OperatorId { get; set; }
        public string OperatorAccount { get; set; }
        public DateTime DelTime { get; set; }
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
        public string StopTime { get; set; }
        public decimal RealChargeAmount { get; set; }
        public DateTime ChargeDate { get; set; }
        public decimal ReductionAmount { get; set; }
        public int ReductionType { get; set; }
        public int ChargeType { get; set; }
        public int InRecordID { get; set; }
        public int OutRecordID { get; set; }
        public string ReductionsName { get; set; }
        public string BarCodeNo { get; set; }
        public int ParkingLotID { get; set; }
        public decimal ChargeMoney { get; set; }
        public decimal ChargeAmount { get; set; }
        public decimal NotChargeAmount { get; set; }
        public bool IsCharge { get; set; }
        public bool IsSendSAAS { get; set; }
        /// <summary>
        /// RecordId is this row's own id, separate from InRecordID and OutRecordID.
        /// </summary>
        public int RecordId { get; set; }
    }
}
