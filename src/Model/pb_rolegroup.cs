/*
 * Holds one role: its name, a power value string, audit and delete fields, SAAS source fields and
 * a code.
 */
using System;

namespace DormeVo.Model
{
    /// <summary>
    /// 实体类:pb_rolegroup
    /// </summary>
    public class pb_rolegroup
    {
        public string RoleName { get; set; }
        public string RolePowerValue { get; set; }
        public int CreatePeople { get; set; }
        public DateTime CreateDate { get; set; }
        public int UpdatePeople { get; set; }
        public DateTime UpdateDate { get; set; }
        public bool IsDelete { get; set; }
        public int DeletePeople { get; set; }
        public DateTime DeleteDate { get; set; }
        public string source_id { get; set; }
        public int data_source { get; set; }
        public bool IsSendSAAS { get; set; }
        public int SAASCode { get; set; }
        /// <summary>
        /// In the tests RoleID is chosen by the caller, and adding an existing RoleID throws a
        /// MySqlException that rolls back the whole call.
        /// </summary>
        public int RoleID { get; set; }
    }
}
