/*
 * Contract for tc_chargerecordinfobackup: add a record, turn a DataTable into a model list, and
 * set one record's upload flag.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DormeVo.Model;

namespace DormeVo.IDAL
{
    /// <summary>
    /// 接口层tc_chargerecordinfobackup
    /// </summary>
    public interface Itc_chargerecordinfobackup
    {
        int Add(tc_chargerecordinfobackup model);
        List<tc_chargerecordinfobackup> DataViewToList(DataTable dt);
        bool UpdateUploadState(int recordID, bool IsUpload);
    }
}
