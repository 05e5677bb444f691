/*
 * Records a plate sighting in an area: time, plate, image name, the camera range and node it came
 * from, the area by id and name, and an order id.
 */
using System;

namespace DormeVo.Model
{
    /// <summary>
    /// 实体类:AreaVideoRecord
    /// </summary>
    public class AreaVideoRecord
    {
        public int RecordId { get; set; }
        public DateTime InTime { get; set; }
        public string LicensePlateNumber { get; set; }
        public string ImgName { get; set; }
        public int CameraRangeId { get; set; }
        public int NodeId { get; set; }
        public int AreaId { get; set; }
        public string AreaName { get; set; }
        public int orderId { get; set; }
    }
}
