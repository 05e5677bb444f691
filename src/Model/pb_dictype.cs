/*
 * Holds one dictionary item: a name and value under a type name, create and update dates, a delete
 * flag and date, and an id.
 */
using System;

namespace DormeVo.Model
{
    /// <summary>
    /// 实体类:pb_dictype
    /// </summary>
    public class pb_dictype
    {
        public string ItemName { get; set; }
        public string ItemValue { get; set; }
        public string ItemTypeName { get; set; }
        public DateTime CreateDate { get; set; }
        public DateTime UpdateDate { get; set; }
        public bool IsDelete { get; set; }
        public DateTime DeleteDate { get; set; }
        public int ID { get; set; }
    }
}
