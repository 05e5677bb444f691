/*
 * Holds one operator account: login name and password, display name, power values, role id and
 * name, audit and delete fields, SAAS source fields, a phone number and a parent id.
 */
using System;

namespace DormeVo.Model
{
    /// <summary>
    /// 实体类:pb_operator
    /// </summary>
    public class pb_operator
    {
        public string LoginAccounts { get; set; }
        public string LoginPassword { get; set; }
        public string OperatorName { get; set; }
        public string UserPowerValues { get; set; }
        public int RoleID { get; set; }
        public string RoleName { get; set; }
        /// <summary>
        /// Audit fields pair an int person id with a DateTime; the tests fill all three dates even
        /// for adds.
        /// </summary>
        public int CreatePeople { get; set; }
        public DateTime CreateDate { get; set; }
        public int UpdatePeople { get; set; }
        public DateTime UpdateDate { get; set; }
        public bool IsDelete { get; set; }
        public int DeletePeople { get; set; }
        public DateTime DeleteDate { get; set; }
        public bool IsQueryWeb { get; set; }
        public string ReliefHours { get; set; }
        public int MerchantType { get; set; }
        public string source_id { get; set; }
        public int data_source { get; set; }
        public bool IsSendSAAS { get; set; }
        public string TelPhone { get; set; }
        public string SAASCreate_Person { get; set; }
        public string SAASUpdate_Person { get; set; }
        public int ParentId { get; set; }
        /// <summary>
        /// The tests add operators with OperatorID 0, find the stored id afterwards by
        /// LoginAccounts, and key later updates and deletes on it.
        /// </summary>
        public int OperatorID { get; set; }
    }
}
