using System;

namespace DormeVo.Model
{
    /// <summary>
    /// 区域节点类型（gd_AreaNode.Type）
    /// </summary>
    public enum EnumAreaNodeType
    {
    }
}
