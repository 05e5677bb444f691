/*
 * Holds a user record with plates, a rule id, validity dates, vehicle details, contact text, audit
 * fields, a parking lot, a whitelist flag, a balance and upload and SAAS source fields.
 */
using System;

namespace DormeVo.Model
{
    /// <summary>
    /// 实体类:tc_deluserinfo
    /// </summary>
    public class tc_deluserinfo
    {
        public string UserNo { get; set; }
        public string UserName { get; set; }
        public string CarCode { get; set; }
        public int ChargeRuleID { get; set; }
        public int UserPropertiy { get; set; }
        /// <summary>
        /// Bgndt and Enddt are not nullable, so an unset value reads as DateTime.MinValue.
        /// </summary>
        public DateTime Bgndt { get; set; }
        public DateTime Enddt { get; set; }
        public string CarLabel { get; set; }
        public string CarColor { get; set; }
        public int CarStyleid { get; set; }
        public string UserTel { get; set; }
        public string UserAddress { get; set; }
        public string UserMemo { get; set; }
        public int CreatePeople { get; set; }
        public DateTime CreateDate { get; set; }
        public int UpdatePeople { get; set; }
        public DateTime UpdateDate { get; set; }
        public int ParkingLot { get; set; }
        /// <summary>
        /// CarCode1 to CarCode4 give four more plate slots beside CarCode.
        /// </summary>
        public string CarCode1 { get; set; }
        public string CarCode2 { get; set; }
        public string CarCode3 { get; set; }
        public string CarCode4 { get; set; }
        /// <summary>
        /// IsWhiteList is an int, not a bool like the other Is fields here.
        /// </summary>
        public int IsWhiteList { get; set; }
        public decimal Balance { get; set; }
        public int RecordID { get; set; }
        public int data_source { get; set; }
        public string source_id { get; set; }
        public bool IsSendSAAS { get; set; }
        public bool IsUpload { get; set; }
        public string CarStyleName { get; set; }
    }
}
