/*
 * Holds one charge rule: id, name, user type, number, child rule id, file and page names,
 * description, audit and delete fields, a fixed flag, parking and user charge types, upload and
 * SAAS flags and area rules text.
 */
using System;

namespace DormeVo.Model
{
    /// <summary>
    /// 实体类:tc_chargerule
    /// </summary>
    public class tc_chargerule
    {
        /// <summary>
        /// In the tests ChargeRuleID is set by the caller, and a delete batch for it removes the
        /// row outright instead of flagging it.
        /// </summary>
        public int ChargeRuleID { get; set; }
        public string ChargeRuleName { get; set; }
        public int UserType { get; set; }
        public int ChargeNo { get; set; }
        public int ChildRuleID { get; set; }
        public string AllFilesName { get; set; }
        public string PageName { get; set; }
        public string ChargeRuleDescribe { get; set; }
        public int CreatePeople { get; set; }
        public DateTime CreateDate { get; set; }
        public int UpdatePeople { get; set; }
        public DateTime UpdateDate { get; set; }
        public bool IsDelete { get; set; }
        public int DeletePeople { get; set; }
        public DateTime DeleteDate { get; set; }
        public bool IsFixed { get; set; }
        public int ParkingType { get; set; }
        public int UserChargeType { get; set; }
        public bool IsUpload { get; set; }
        public bool IsSendSAAS { get; set; }
        public string AreaRules { get; set; }
    }
}
