/*
 * Tests the tc_parkingchannel data access class, whose Add returns the new RecordID directly. Crud
 * covers reads, update and deletion, and shows that GetList leaves out rows flagged IsDelete=1.
 * RetireALaneAndItsDevices seeds a channel, camera, LED and station with raw SQL, then calls the
 * Delete overload that takes related lists. It checks that the lane and channel are kept but
 * marked deleted with the given date, while the camera, LED and station rows are removed.
 */
using System;
using System.Collections.Generic;
using DormeVo.IDAL;
using Xunit;

namespace DormeVo.MySQLDAL.Tests
{
    public class tc_parkingchannelTests
    {
        private readonly Itc_parkingchannel dal = new tc_parkingchannel();

        private int AddChannel(string name)
        {
            Model.tc_parkingchannel model = new Model.tc_parkingchannel();
            model.ChannelName = name;
            model.ChannelType = 1;
            model.ChargeRuleID = 10;
            model.MStationNo = "S1";
            model.CreateDate = model.UpdateDate = model.DeleteDate = DateTime.Now;
            int id = dal.Add(model);
            // Add returns the new id rather than a row count, so any positive value is accepted.
            Assert.True(id > 0);
            return id;
        }

        /// <summary>
        /// Returns a scalar query result as text, such as a count(*) of "0" or "1".
        /// </summary>
        private static string Count(string sql)
        {
            return DBUtility.DbHelperMySQL.GetSingle(sql).ToString();
        }

        [Fact]
        public void Crud()
        {
            int id = AddChannel("东门");
            Assert.Equal(id + 1, dal.GetMaxId());
            Assert.True(dal.Exists(id));
            Model.tc_parkingchannel model = dal.GetModel(id);
            Assert.Equal(10, model.ChargeRuleID);
            model.ChannelName = "西门";
            Assert.True(dal.Update(model));
            Assert.Equal("西门", dal.DataRowToModel(dal.GetList("RecordID=" + id).Tables[0].Rows[0]).ChannelName);
            int deleted = AddChannel("已删");
            // Marks the second lane deleted by raw SQL. The next GetList matches both ids yet must
            // return only the live lane.
            DBUtility.DbHelperMySQL.ExecuteSql("update tc_parkingchannel set IsDelete=1 where RecordID=" + deleted);
            Assert.Single(dal.GetList("RecordID=" + deleted + " or RecordID=" + id).Tables[0].Rows);
            Assert.True(dal.Delete(id));
            Assert.False(dal.Exists(id));
            int a = AddChannel("a");
            Assert.True(dal.DeleteList(a.ToString()));
            Assert.False(dal.Exists(a));
        }

        [Fact]
        public void RetireALaneAndItsDevices()
        {
            int id = AddChannel("北门");
            int channelId = TestData.Number();
            int cameraId = TestData.Number();
            string mac = TestData.Key("m");
            string station = TestData.Key("s");
            // The related rows are inserted with only the key columns that the Delete call is
            // later given to find them by.
            DBUtility.DbHelperMySQL.ExecuteSql("insert into tc_channel(ChannelID, ChannelName, IsDelete) values (" + channelId + ", '北门入口', 0)");
            DBUtility.DbHelperMySQL.ExecuteSql("insert into tc_recognitioncamera(CameraID) values (" + cameraId + ")");
            DBUtility.DbHelperMySQL.ExecuteSql("insert into tc_ledinfo(Mac) values ('" + mac + "')");
            DBUtility.DbHelperMySQL.ExecuteSql("insert into pb_station(StationNo) values ('" + station + "')");

            Model.tc_parkingchannel model = dal.GetModel(id);
            model.IsDelete = true;
            model.DeletePeople = 4;
            model.DeleteDate = new DateTime(2026, 12, 13, 14, 47, 41);
            Model.tc_channel channel = new Model.tc_channel();
            channel.ChannelID = channelId;
            channel.IsDelete = true;
            channel.DeletePeople = 4;
            channel.DeleteDate = model.DeleteDate;
            Model.tc_ledinfo led = new Model.tc_ledinfo();
            led.Mac = mac;
            Model.tc_recognitioncamera camera = new Model.tc_recognitioncamera();
            camera.CameraID = cameraId;
            Model.pb_station pbStation = new Model.pb_station();
            pbStation.StationNo = station;

            // The station list ends with a null entry, and Delete must still return true with it
            // present.
            Assert.True(dal.Delete(model, new List<Model.tc_channel> { channel }, new List<Model.tc_ledinfo> { led },
                new List<Model.tc_recognitioncamera> { camera }, new List<Model.pb_station> { pbStation, null }));
            // After the delete the lane is gone from GetList, but GetModel still reads it with the
            // DeleteDate passed in.
            Assert.Empty(dal.GetList("RecordID=" + id).Tables[0].Rows);
            Assert.Equal(new DateTime(2026, 12, 13, 14, 47, 41), dal.GetModel(id).DeleteDate);
            // The channel is flagged deleted with the lane's DeleteDate, matched here by its text
            // form.
            Assert.Equal("1", Count("select count(*) from tc_channel where IsDelete=1 and DeleteDate='2026-12-13 14:47:41' and ChannelID=" + channelId));
            // Camera, LED and station rows are expected to be removed outright, not flagged.
            Assert.Equal("0", Count("select count(*) from tc_recognitioncamera where CameraID=" + cameraId));
            Assert.Equal("0", Count("select count(*) from tc_ledinfo where Mac='" + mac + "'"));
            Assert.Equal("0", Count("select count(*) from pb_station where StationNo='" + station + "'"));
        }
    }
}
