/*
 * Tests the system-parameter data access class, whose RecordId is supplied by the caller from
 * GetMaxId rather than generated. The tests cover CRUD with decimal and date round trips, a bulk
 * clear of logs and records that must keep the parameters, and batched add, update and delete sent
 * as typed change sets.
 */
using System;
using DormeVo.IDAL;
using System.Collections.Generic;
using Xunit;

namespace DormeVo.MySQLDAL.Tests
{
    public class pb_sysparamTests
    {
        private readonly Ipb_sysparam dal = new pb_sysparam();

        private int AddParam(string name)
        {
            Model.pb_sysparam model = new Model.pb_sysparam();
            // The key is set by hand to the value GetMaxId gives, and AddParam returns that same
            // value.
            model.RecordId = dal.GetMaxId();
            model.ParamName = name;
            model.IntParam = 3;
            model.CharParam = "Y";
            model.FloatParam = 12.35m;
            model.DatetimeParam = new DateTime(2026, 12, 13, 8, 0, 0);
            Assert.Equal(1, dal.Add(model));
            return model.RecordId;
        }

        [Fact]
        public void Crud()
        {
            int id = AddParam("免费时长");
            Assert.True(dal.Exists(id));
            Model.pb_sysparam model = dal.GetModel(id);
            // Decimal and date values must come back unchanged, e.g. 12.35 stays 12.35.
            Assert.Equal(12.35m, model.FloatParam);
            Assert.Equal(new DateTime(2026, 12, 13, 8, 0, 0), model.DatetimeParam);
            model.IntParam = 30;
            Assert.True(dal.Update(model));
            Assert.Equal(30, dal.DataRowToModel(dal.GetList("RecordId=" + id).Tables[0].Rows[0]).IntParam);
            Assert.True(dal.Delete(id));
            Assert.False(dal.Exists(id));
            int a = AddParam("a");
            int b = AddParam("b");
            Assert.True(dal.DeleteList(a + "," + b));
            Assert.False(dal.Exists(a) || dal.Exists(b));
        }

        [Fact]
        public void DeleteAllTableEmptiesLogsAndRecordsOnly()
        {
            int param = AddParam("保留");
            DBUtility.DbHelperMySQL.ExecuteSql("insert into pb_systemerrorlogs(ModuleID) values (1)");
            DBUtility.DbHelperMySQL.ExecuteSql("insert into tc_usercrdtm_in(CarCode) values ('粤A12345')");
            DBUtility.DbHelperMySQL.ExecuteSql("insert into tc_systemalarm(AlarmType) values (1)");
            // DeleteAllTable is expected to empty the error log, entry and alarm tables while the
            // parameter row survives.
            Assert.True(dal.DeleteAllTable());
            Assert.Equal("0", DBUtility.DbHelperMySQL.GetSingle("select count(*) from pb_systemerrorlogs").ToString());
            Assert.Equal("0", DBUtility.DbHelperMySQL.GetSingle("select count(*) from tc_usercrdtm_in").ToString());
            Assert.Equal("0", DBUtility.DbHelperMySQL.GetSingle("select count(*) from tc_systemalarm").ToString());
            Assert.True(dal.Exists(param));
        }

        [Fact]
        public void DealBySAAS()
        {
            // Both new rows get hand-picked keys, id and id + 1, taken from GetMaxId.
            int id = dal.GetMaxId();
            Assert.True(dal.DealBySAAS(new List<Model.SysParam_SAAS> { new Model.SysParam_SAAS { type = "add", sysparamList = new List<Model.pb_sysparam> {
                new Model.pb_sysparam { RecordId = id, ParamName = "甲", FloatParam = 2.5m },
                new Model.pb_sysparam { RecordId = id + 1, ParamName = "乙" } } } }));
            Assert.Equal(2.5m, dal.GetModel(id).FloatParam);

            Assert.True(dal.DealBySAAS(new List<Model.SysParam_SAAS> {
                new Model.SysParam_SAAS { type = "update", sysparamList = new List<Model.pb_sysparam> { new Model.pb_sysparam { RecordId = id, ParamName = "丙" } } },
                new Model.SysParam_SAAS { type = "delete", sysparamList = new List<Model.pb_sysparam> { new Model.pb_sysparam { RecordId = id + 1 } } } }));
            Assert.Equal("丙", dal.GetModel(id).ParamName);
            // The test expects the row at id + 1 still to be there after the delete set, while the
            // update set on id has been applied.
            Assert.True(dal.Exists(id + 1));
        }
    }
}
