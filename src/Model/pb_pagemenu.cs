/*
 * Describes one menu entry: control text, name and image, a power value, a parent menu id, form
 * name, text and image, a flag, a sort order, SAAS source fields and a page id.
 */
using System;

namespace DormeVo.Model
{
    /// <summary>
    /// 实体类:pb_pagemenu
    /// </summary>
    public class pb_pagemenu
    {
        public string ControlText { get; set; }
        public string ControlName { get; set; }
        public string ControlImageName { get; set; }
        /// <summary>
        /// PowerValue is a single int here, while pb_operator and pb_rolegroup keep their power
        /// values as strings.
        /// </summary>
        public int PowerValue { get; set; }
        public int MenuFID { get; set; }
        public string MenuForm { get; set; }
        public string FormText { get; set; }
        public string FormImageName { get; set; }
        public bool Flag { get; set; }
        public int OrderBy { get; set; }
        public string source_id { get; set; }
        public int data_source { get; set; }
        public bool IsSendSAAS { get; set; }
        public int PageID { get; set; }
    }
}
