/*
 * Holds one area row as an integer id and a name; Tc_Area.FindArea fills both.
 */
using System;

namespace DormeVo.Model
{
    /// <summary>
    /// 实体类:gd_Area
    /// </summary>
    public class Area
    {
        public int AreaId { get; set; }
        public string AreaName { get; set; }
    }
}
