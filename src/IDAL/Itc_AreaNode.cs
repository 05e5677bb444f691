/*
 * Lookups of one AreaNode by record id, and of an area's nodes and node lines by area id, returned
 * as Collections.
 */
using System;
using System.Collections.ObjectModel;
using DormeVo.Model;

namespace DormeVo.IDAL
{
    /// <summary>
    /// 接口层tc_AreaNode
    /// </summary>
    public interface Itc_AreaNode
    {
        AreaNode FindByRecordId(int recordId);
        Collection<AreaNode> FindByAreaId(int areaId);
        Collection<AreaNodeLine> FindNodeLineByAreaId(int areaId);
    }
}
