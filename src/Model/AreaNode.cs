/*
 * Describes a point in an area: its record id, the owning area id and object, a decimal X/Y
 * position and a node type that may be null.
 */
using System;

namespace DormeVo.Model
{
    /// <summary>
    /// 实体类:AreaNode
    /// </summary>
    public class AreaNode
    {
        public int RecordId { get; set; }
        public int AreaId { get; set; }
        public decimal PositionX { get; set; }
        public decimal PositionY { get; set; }
        public Area Area { get; set; }
        public EnumAreaNodeType? Type { get; set; }
    }
}
