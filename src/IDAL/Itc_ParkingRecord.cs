/*
 * Query contract for three kinds of parking record (area video, camera and terminal stop sign),
 * each driven by a ParkingRecordFilter. For each kind, a paged overload takes pageIndex and
 * pageSize, a Count method takes the same filter so a caller can work out the number of pages, and
 * an unpaged overload returns all matches; camera queries add a groupType string to all three. Car
 * form-fee searches follow the same paged, counted and unpaged pattern with raw where text, and
 * single-record lookups go by car or sign number.
 */
using System;
using System.Collections.ObjectModel;
using DormeVo.Model;

namespace DormeVo.IDAL
{
    /// <summary>
    /// 接口层tc_ParkingRecord
    /// </summary>
    public interface Itc_ParkingRecord
    {
        Collection<AreaVideoRecord> FindByFilterAreaVideoRecord(ParkingRecordFilter filter, int pageIndex, int pageSize);
        int FindCountByFilterAreaVideoRecord(ParkingRecordFilter filter);
        Collection<AreaVideoRecord> FindByFilterAreaVideoRecord(ParkingRecordFilter filter);
        Collection<CameraRecord> FindByFilterCameraRecord(ParkingRecordFilter filter, int pageIndex, int pageSize, string groupType);
        int FindCountByFilterCameraRecord(ParkingRecordFilter filter, string groupType);
        Collection<CameraRecord> FindByFilterCameraRecord(ParkingRecordFilter filter, string groupType);
        bool TabExists(string TableName);
        Collection<TerminalStopSignRecord> FindByFilterTerminalStopSignRecord(ParkingRecordFilter filter, int pageIndex, int pageSize);
        int FindCountByFilterTerminalStopSignRecord(ParkingRecordFilter filter);
        Collection<TerminalStopSignRecord> FindByFilterTerminalStopSignRecord(ParkingRecordFilter filter);
        Collection<UserCrdtm_In> SearchCarFormFeeByFilter(string sqlWhere, int pageIndex, int pageSize);
        int SearchCarFormFeeCount(string sqlWhere);
        Collection<UserCrdtm_In> SearchCarFormFee(string sqlWhere);
        Collection<string> FindByNumber(string number);
        AreaVideoRecord FindAreaVideoRecordByCarNumber(string carNumber);
        CameraRecord FindCameraRecordByCarNumber(string carNumber);
        TerminalStopSignRecord FindStopSignRecordBySignNumber(string signNumber);
        int FindParkingCount(string sqlWhere);
        string FindParkingNoByRealParkingId(string id);
    }
}
