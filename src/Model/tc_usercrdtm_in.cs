/*
 * Holds one entry record: record id, user and plate, rule id, vehicle details, time, channel and
 * image, the recognized plate, a note, a parking lot, a second plate, withhold and upload flags, a
 * serial, car type, GUID, interface text, recognition details, and the rule name, user type and
 * channel name.
 */
using System;

namespace DormeVo.Model
{
    /// <summary>
    /// 实体类:tc_usercrdtm_in
    /// </summary>
    public class tc_usercrdtm_in
    {
        public int RecordID { get; set; }
        public string UserName { get; set; }
        public string CarCode { get; set; }
        public int ChargeRuleID { get; set; }
        public string CarLabel { get; set; }
        public string CarColor { get; set; }
        public int CarStyleid { get; set; }
        public DateTime Crdtm { get; set; }
        public int ChannelID { get; set; }
        public string ImagePath { get; set; }
        public string RecognizeCarCode { get; set; }
        public string Note { get; set; }
        public int ParkingLotID { get; set; }
        public string CarCode2 { get; set; }
        public bool IsWithhold { get; set; }
        public string Serial { get; set; }
        public bool IsUpload { get; set; }
        public int CarType { get; set; }
        public string GUID { get; set; }
        public string InterfaceEx { get; set; }
        public int Vehicle_Type { get; set; }
        public string Vehicle_Color { get; set; }
        public string Plate_Color { get; set; }
        public string FeaturesCode { get; set; }
        public string CarBrand { get; set; }
        /// <summary>
        /// CompareFC is a decimal kept next to the FeaturesCode text.
        /// </summary>
        public decimal CompareFC { get; set; }
        /// <summary>
        /// ChargeRuleName, UserType and ChannelName are held beside the ChargeRuleID and ChannelID
        /// ids as separate fields.
        /// </summary>
        public string ChargeRuleName { get; set; }
        public int UserType { get; set; }
        public string ChannelName { get; set; }
    }
}
