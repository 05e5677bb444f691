/*
 * Contract for tc_parkingchannel keyed by RecordID, with the usual keyed calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DormeVo.Model;

namespace DormeVo.IDAL
{
    /// <summary>
    /// 接口层tc_parkingchannel
    /// </summary>
    public interface Itc_parkingchannel
    {
        int GetMaxId();
        bool Exists(int RecordID);
        int Add(tc_parkingchannel model);
        bool Update(tc_parkingchannel model);
        bool Delete(int RecordID);
        /// <summary>
        /// This Delete overload takes the channel model together with lists of tc_channel,
        /// tc_ledinfo, tc_recognitioncamera and pb_station models, and returns one bool for all of
        /// them.
        /// </summary>
        bool Delete(tc_parkingchannel model, List<tc_channel> tc_channelList, List<tc_ledinfo> tc_ledinfoList, List<tc_recognitioncamera> tc_recognitioncameraList, List<pb_station> stationList);
        bool DeleteList(string RecordIDlist);
        tc_parkingchannel GetModel(int RecordID);
        tc_parkingchannel DataRowToModel(DataRow row);
        DataSet GetList(string strWhere);
    }
}
