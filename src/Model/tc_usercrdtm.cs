/*
 * Holds one plate pass event: user and plate, rule id, vehicle details, InOrOut as an int, the
 * time, channel and image, the linked in record, an old plate, a parking lot, a second plate, car
 * type, GUID, recognition details and upload flags.
 */
using System;

namespace DormeVo.Model
{
    /// <summary>
    /// 实体类:tc_usercrdtm
    /// </summary>
    public class tc_usercrdtm
    {
        public string UserName { get; set; }
        public string CarCode { get; set; }
        public int ChargeRuleID { get; set; }
        public string CarLabel { get; set; }
        public string CarColor { get; set; }
        public int CarStyleid { get; set; }
        /// <summary>
        /// InOrOut is a plain int code; this type does not limit its values.
        /// </summary>
        public int InOrOut { get; set; }
        public DateTime Crdtm { get; set; }
        public int ChannelID { get; set; }
        public string ImagePath { get; set; }
        public int InRecordID { get; set; }
        public string OldCarCode { get; set; }
        public int ParkingLotID { get; set; }
        public string CarCode2 { get; set; }
        public int CarType { get; set; }
        public string GUID { get; set; }
        public int Vehicle_Type { get; set; }
        public string Vehicle_Color { get; set; }
        public string Plate_Color { get; set; }
        public string CarBrand { get; set; }
        public string Reliability { get; set; }
        public bool IsUpload { get; set; }
        public string Serial { get; set; }
        public bool IsUploadImage { get; set; }
    }
}
