/*
 * Carries search criteria: a plate, an in-time range with nullable ends, a nullable search type
 * and in-time, a plate list for quick search, and parking and stop sign numbers.
 */
using System;
using System.Collections.Generic;

namespace DormeVo.Model
{
    /// <summary>
    /// 实体类:ParkingRecordFilter
    /// </summary>
    public class ParkingRecordFilter
    {
        public string CarNumber { get; set; }
        public DateTime? BeginInTime { get; set; }
        public int? SearchType { get; set; }
        public List<string> CarNumbersForQuick { get; set; }
        public DateTime? inTime { get; set; }
        public string ParkingNo { get; set; }
        public string StopSignNumber { get; set; }
        public DateTime? EndInTime { get; set; }
    }
}
