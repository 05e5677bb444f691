/*
 * Records a camera plate capture: node, an optional parking id and time, an optional recorder id
 * and channel, the image, area details, a parking object and its number.
 */
using System;

namespace DormeVo.Model
{
    /// <summary>
    /// 实体类:CameraRecord
    /// </summary>
    public class CameraRecord
    {
        public int RecordId { get; set; }
        public int NodeID { get; set; }
        public int? RealParkingId { get; set; }
        public DateTime? InTime { get; set; }
        public string LicensePlateNumber { get; set; }
        public int? DVRId { get; set; }
        public int? DVRChannel { get; set; }
        public string ImgName { get; set; }
        /// <summary>
        /// NodeId is a separate property from NodeID above; C# names are case-sensitive, so setting
        /// one leaves the other unchanged.
        /// </summary>
        public int NodeId { get; set; }
        public int AreaId { get; set; }
        public string AreaName { get; set; }
        public Parking Parking { get; set; }
        public int orderId { get; set; }
        public string ParkingNo { get; set; }
    }
}
