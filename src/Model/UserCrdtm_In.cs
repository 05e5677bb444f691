/*
 * Carries one pass summary: an image, an area name, a plate, the time and an order id.
 */
using System;

namespace DormeVo.Model
{
    /// <summary>
    /// 实体类:UserCrdtm_In
    /// </summary>
    public class UserCrdtm_In
    {
        public string CarImage { get; set; }
        public string AreaName { get; set; }
        public string CarCode { get; set; }
        public DateTime CrdTm { get; set; }
        public int orderId { get; set; }
    }
}
