/*
 * Holds a station number string.
 */
using System;

namespace DormeVo.Model
{
    /// <summary>
    /// 实体类:pb_station
    /// </summary>
    public class pb_station
    {
        public string StationNo { get; set; }
    }
}
