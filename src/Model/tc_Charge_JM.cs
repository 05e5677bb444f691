/*
 * Describes one JM type: its name, code and kind, money, time and discount amounts, a remark and
 * order, audit and delete fields, SAAS source fields, a discount key and value, and card and mch
 * ids and name.
 */
using System;

namespace DormeVo.Model
{
    /// <summary>
    /// 实体类:tc_Charge_JM
    /// </summary>
    public class tc_Charge_JM
    {
        public string JMTypeName { get; set; }
        public int JMCode { get; set; }
        public int JMKind { get; set; }
        /// <summary>
        /// JMMoney, JMTime and JMDiscount are decimals, while discount_key and discount_value below
        /// are ints.
        /// </summary>
        public decimal JMMoney { get; set; }
        public decimal JMTime { get; set; }
        public decimal JMDiscount { get; set; }
        public string Remark { get; set; }
        public int JMOrder { get; set; }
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
        public int discount_key { get; set; }
        public int discount_value { get; set; }
        public string card_id { get; set; }
        public string mch_id { get; set; }
        public string mch_name { get; set; }
        public int JMTypeId { get; set; }
    }
}
