/*
 * Create, read, update and delete contract for pb_dictype keyed by an int ID; bulk delete takes
 * the IDs as one string and listing takes raw where text.
 */
using System;
using System.Data;
using DormeVo.Model;

namespace DormeVo.IDAL
{
    /// <summary>
    /// 接口层pb_dictype
    /// </summary>
    public interface Ipb_dictype
    {
        int GetMaxId();
        bool Exists(int ID);
        int Add(pb_dictype model);
        bool Update(pb_dictype model);
        bool Delete(int ID);
        bool DeleteList(string IDlist);
        pb_dictype GetModel(int ID);
        DataSet GetList(string strWhere);
    }
}
