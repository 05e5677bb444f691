/*
 * Tests the tc_ledinfo data access class against a live MySQL database. AddLed inserts an LED row
 * and reads back the newest RecordId. The test then checks existence, reading, updating, single
 * delete, delete by MAC and delete by an id list.
 */
using System;
using DormeVo.IDAL;
using Xunit;

namespace DormeVo.MySQLDAL.Tests
{
    public class tc_ledinfoTests
    {
        private readonly Itc_ledinfo dal = new tc_ledinfo();

        private int AddLed(string mac)
        {
            Model.tc_ledinfo model = new Model.tc_ledinfo();
            model.LedName = "入口屏";
            model.LedIp = "127.0.0.1";
            model.Port = 5005;
            model.Mac = mac;
            model.ExtendJsonObject = "{\"rows\":2}";
            // Add reports the affected row count, so one inserted row gives 1. The new id is then
            // taken as max(RecordId).
            Assert.Equal(1, dal.Add(model));
            return Convert.ToInt32(DBUtility.DbHelperMySQL.GetSingle("select max(RecordId) from tc_ledinfo"));
        }

        [Fact]
        public void CrudAndDeleteByMac()
        {
            int id = AddLed(TestData.Key("m"));
            // GetMaxId is expected to give the next id, one above the row just added.
            Assert.Equal(id + 1, dal.GetMaxId());
            Assert.True(dal.Exists(id));
            Model.tc_ledinfo model = dal.GetModel(id);
            Assert.Equal(5005, model.Port);
            model.LedName = "出口屏";
            Assert.True(dal.Update(model));
            Assert.Equal("出口屏", dal.DataRowToModel(dal.GetList("RecordId=" + id).Tables[0].Rows[0]).LedName);
            Assert.True(dal.Delete(id));
            Assert.False(dal.Exists(id));

            string mac = TestData.Key("m");
            int a = AddLed(mac);
            int b = AddLed(TestData.Key("m"));
            // The two LEDs get separately generated keys, so deleting by the first MAC must leave
            // the second row in place.
            Assert.True(dal.DeleteByMac(mac));
            Assert.False(dal.Exists(a));
            Assert.True(dal.Exists(b));
            Assert.True(dal.DeleteList(b.ToString()));
            Assert.False(dal.Exists(b));
        }
    }
}
