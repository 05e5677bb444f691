/*
 * Tests the tc_opengaterecord data access class, which stores gate openings with channel,
 * operator, trigger plate and reason. AddRecord writes such a row with fixed values and returns
 * the newest RecordId. That id drives CRUD and an upload flag check. A second test hands
 * DataViewToList a query result with extra name columns and checks how they are mapped.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DormeVo.IDAL;
using Xunit;

namespace DormeVo.MySQLDAL.Tests
{
    public class tc_opengaterecordTests
    {
        private readonly Itc_opengaterecord dal = new tc_opengaterecord();

        private int AddRecord(string carCode)
        {
            Model.tc_opengaterecord model = new Model.tc_opengaterecord();
            model.ChannelID = 1;
            model.GateType = 2;
            model.OperatorId = 3;
            // One fixed timestamp feeds both OperatorDate and TriggerEvent, so the mapped
            // TriggerEvent can be compared exactly later.
            model.OperatorDate = model.TriggerEvent = new DateTime(2026, 12, 13, 9, 30, 0);
            model.TriggerCarcode = carCode;
            model.Reasons = "手动开闸";
            Assert.Equal(1, dal.Add(model));
            return Convert.ToInt32(DBUtility.DbHelperMySQL.GetSingle("select max(RecordId) from tc_opengaterecord"));
        }

        [Fact]
        public void CrudAndUploadFlag()
        {
            int id = AddRecord("粤A00001");
            Assert.True(dal.Exists(id));
            Model.tc_opengaterecord model = dal.GetModel(id);
            Assert.Equal("手动开闸", model.Reasons);
            model.Reasons = "故障";
            Assert.True(dal.Update(model));
            Assert.Equal("故障", dal.DataRowToModel(dal.GetList("RecordId=" + id).Tables[0].Rows[0]).Reasons);
            Assert.True(dal.UpdateUploadState(id, true));
            // The upload flag is checked at column level: after UpdateUploadState(id, true),
            // IsUpload must read back as 1.
            Assert.Equal("1", DBUtility.DbHelperMySQL.GetSingle("select IsUpload from tc_opengaterecord where RecordId=" + id).ToString());
            Assert.True(dal.Delete(id));
            Assert.False(dal.Exists(id));
            int a = AddRecord("粤A00002");
            Assert.True(dal.DeleteList(a.ToString()));
            Assert.False(dal.Exists(a));
        }

        [Fact]
        public void DataViewToListReadsTheJoinedNames()
        {
            int id = AddRecord("粤A00003");
            // ChannelName and OperatorName are added as literal columns beside the table's own.
            // This gives DataViewToList the shape of a joined result without needing rows in any
            // other table.
            DataTable dt = DBUtility.DbHelperMySQL.Query("select g.*, '东门入口' as ChannelName, '值班员' as OperatorName from tc_opengaterecord g where RecordId=" + id).Tables[0];
            List<Model.tc_opengaterecord> list = dal.DataViewToList(dt);
            Assert.Single(list);
            Assert.Equal(id, list[0].RecordId);
            Assert.Equal("东门入口", list[0].ChannelName);
            Assert.Equal("值班员", list[0].OperatorName);
            Assert.Equal("粤A00003", list[0].TriggerCarcode);
            Assert.Equal(new DateTime(2026, 12, 13, 9, 30, 0), list[0].TriggerEvent);
        }
    }
}
