/*
 * Tests the tc_systemalarm data access class. One test runs CRUD and the upload flag on an alarm
 * stored through AddAlarm. The other checks that Save_SystemAlarm refuses a repeat of the same
 * alarm inside a time window but stores it once the window has passed.
 */
using System;
using DormeVo.IDAL;
using Xunit;

namespace DormeVo.MySQLDAL.Tests
{
    public class tc_systemalarmTests
    {
        private readonly Itc_systemalarm dal = new tc_systemalarm();

        private int AddAlarm(string desc)
        {
            Model.tc_systemalarm model = new Model.tc_systemalarm();
            model.ChannleID = 1;
            model.AlarmType = 2;
            model.AlarmDesc = desc;
            model.AlarmDate = DateTime.Now;
            model.StationNo = "S1";
            Assert.Equal(1, dal.Add(model));
            return Convert.ToInt32(DBUtility.DbHelperMySQL.GetSingle("select max(RecordId) from tc_systemalarm"));
        }

        [Fact]
        public void CrudAndUploadFlag()
        {
            int id = AddAlarm("道闸故障");
            Assert.Equal(id + 1, dal.GetMaxId());
            Assert.True(dal.Exists(id));
            Model.tc_systemalarm model = dal.GetModel(id);
            model.AlarmDesc = "相机离线";
            Assert.True(dal.Update(model));
            Assert.Equal("相机离线", dal.DataRowToModel(dal.GetList("RecordId=" + id).Tables[0].Rows[0]).AlarmDesc);
            // UpdateUploadState is confirmed by reading IsUpload directly, which must come back as
            // 1.
            Assert.True(dal.UpdateUploadState(id, true));
            Assert.Equal("1", DBUtility.DbHelperMySQL.GetSingle("select IsUpload from tc_systemalarm where RecordId=" + id).ToString());
            Assert.True(dal.Delete(id));
            Assert.False(dal.Exists(id));
            int a = AddAlarm("a");
            Assert.True(dal.DeleteList(a.ToString()));
            Assert.False(dal.Exists(a));
        }

        [Fact]
        public void SaveSystemAlarmRefusesTheSameAlarmWithinItsWindow()
        {
            string station = TestData.Key("s");
            DateTime first = new DateTime(2026, 12, 13, 10, 0, 0);
            // The last argument is the window in seconds. This first alarm for the freshly keyed
            // station is stored.
            Assert.True(dal.Save_SystemAlarm(3, station, 5, "满位", first, 60));
            // Exactly 60 seconds later the identical alarm is refused, so the window's end is
            // inclusive.
            Assert.False(dal.Save_SystemAlarm(3, station, 5, "满位", first.AddSeconds(60), 60));
            // Changing the third argument, or in the next call the first, makes it a different
            // alarm, which is stored even inside the window.
            Assert.True(dal.Save_SystemAlarm(3, station, 6, "满位", first.AddSeconds(30), 60));
            Assert.True(dal.Save_SystemAlarm(4, station, 5, "满位", first.AddSeconds(30), 60));
            // At 61 seconds the window has passed and the alarm is stored again, leaving four rows
            // for the station.
            Assert.True(dal.Save_SystemAlarm(3, station, 5, "满位", first.AddSeconds(61), 60));
            Assert.Equal(4, dal.GetList("StationNo='" + station + "'").Tables[0].Rows.Count);
        }
    }
}
