/*
 * Holds one whitelist entry: a plate, a validity window, a use count, two remark fields, an event
 * time, type, upload and flag ints, audit fields and SAAS source fields.
 */
using System;

namespace DormeVo.Model
{
    /// <summary>
    /// 实体类:tc_usercarcodewhiteinfo
    /// </summary>
    public class tc_usercarcodewhiteinfo
    {
        /// <summary>
        /// In the tests RecordID is set by the caller; updates are keyed by it, and a delete batch
        /// carrying only it removes the row.
        /// </summary>
        public int RecordID { get; set; }
        public string CarCode { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public int UseCount { get; set; }
        public string Remarks1 { get; set; }
        public string Remarks2 { get; set; }
        public DateTime EventTime { get; set; }
        public int Type { get; set; }
        public int IsUpload { get; set; }
        public DateTime CreateDate { get; set; }
        public int CreatePeople { get; set; }
        public int UpdatePeople { get; set; }
        public DateTime UpdateDate { get; set; }
        public int Flag { get; set; }
        public bool IsSendSAAS { get; set; }
        public string source_id { get; set; }
    }
}
