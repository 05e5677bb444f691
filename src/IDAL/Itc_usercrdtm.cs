/*
 * Insert-only contract for tc_usercrdtm; Add returns an int.
 */
using System;
using DormeVo.Model;

namespace DormeVo.IDAL
{
    /// <summary>
    /// 接口层tc_usercrdtm
    /// </summary>
    public interface Itc_usercrdtm
    {
        int Add(tc_usercrdtm model);
    }
}
