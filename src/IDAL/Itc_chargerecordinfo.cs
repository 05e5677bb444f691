/*
 * Insert-only contract for tc_chargerecordinfo; Add returns an int.
 */
using System;
using DormeVo.Model;

namespace DormeVo.IDAL
{
    /// <summary>
    /// 接口层tc_chargerecordinfo
    /// </summary>
    public interface Itc_chargerecordinfo
    {
        int Add(tc_chargerecordinfo model);
    }
}
