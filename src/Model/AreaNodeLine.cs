/*
 * Links two area nodes as one line within an area, holding each end as a full AreaNode object.
 */
using System;

namespace DormeVo.Model
{
    /// <summary>
    /// 实体类:AreaNodeLine
    /// </summary>
    public class AreaNodeLine
    {
        public int RecordId { get; set; }
        public AreaNode AreaNode1 { get; set; }
        public AreaNode AreaNode2 { get; set; }
        public Area Area { get; set; }
    }
}
