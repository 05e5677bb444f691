/*
 * Holds a parking record id together with its ParkingNo string.
 */
using System;

namespace DormeVo.Model
{
    /// <summary>
    /// 实体类:Parking
    /// </summary>
    public class Parking
    {
        public int RecordId { get; set; }
        public string ParkingNo { get; set; }
    }
}
