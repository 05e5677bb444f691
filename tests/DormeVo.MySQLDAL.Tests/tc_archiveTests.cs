/*
 * Checks the write paths of the history and backup tables, whose DALs implement the same
 * interfaces as the live tables. Each test adds a model, reads the row straight back by the id Add
 * returned and compares columns. The backup test also maps the row through DataViewToList and sets
 * the upload flag.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DormeVo.IDAL;
using Xunit;

namespace DormeVo.MySQLDAL.Tests
{
    public class tc_archiveTests
    {
        private static DataRow Row(string sql)
        {
            // Row returns the first row of the first result table. An empty result makes the Rows
            // indexer throw.
            return DBUtility.DbHelperMySQL.Query(sql).Tables[0].Rows[0];
        }

        [Fact]
        public void UserCrdtmHistoryAdd()
        {
            Itc_usercrdtm dal = new tc_usercrdtmhistory();
            Model.tc_usercrdtm model = new Model.tc_usercrdtm();
            model.CarCode = TestData.Key("粤F");
            model.InOrOut = 1;
            model.InRecordID = 7;
            model.Crdtm = new DateTime(2026, 12, 13, 12, 0, 0);
            model.Reliability = "98";
            int id = dal.Add(model);
            // Add returns the new RecordID, so any positive value is taken as a successful insert.
            Assert.True(id > 0);
            DataRow row = Row("select * from tc_usercrdtmhistory where RecordID=" + id);
            Assert.Equal(model.CarCode, row["CarCode"]);
            // Assert.Equal compares these values as object. So InRecordID must come back boxed as
            // an int, and RealChargeAmount below as a decimal, not as another numeric type.
            Assert.Equal(7, row["InRecordID"]);
            Assert.Equal("98", row["Reliability"]);
        }

        [Fact]
        public void ChargeRecordInfoHistoryAdd()
        {
            Itc_chargerecordinfo dal = new tc_chargerecordinfohistory();
            Model.tc_chargerecordinfo model = new Model.tc_chargerecordinfo();
            model.CarCode = TestData.Key("粤G");
            model.ChargeAmount = 20m;
            model.RealChargeAmount = 15.5m;
            model.ChargeDate = model.InTime = model.OutTime = model.LastOutTime = DateTime.Now;
            model.IsCharge = true;
            int id = dal.Add(model);
            Assert.True(id > 0);
            DataRow row = Row("select * from tc_chargerecordinfohistory where RecordId=" + id);
            Assert.Equal(model.CarCode, row["CarCode"]);
            Assert.Equal(15.5m, row["RealChargeAmount"]);
        }

        [Fact]
        public void ChargeRecordInfoBackup()
        {
            Itc_chargerecordinfobackup dal = new tc_chargerecordinfobackup();
            Model.tc_chargerecordinfobackup model = new Model.tc_chargerecordinfobackup();
            model.OperatorAccount = "admin";
            model.CarCode = TestData.Key("粤H");
            model.RealChargeAmount = 12.35m;
            model.IsCharge = true;
            model.DelTime = model.InTime = model.OutTime = model.ChargeDate = new DateTime(2026, 12, 13, 11, 0, 0);
            int id = dal.Add(model);
            Assert.True(id > 0);
            // DataViewToList takes a DataTable and maps each row to a model, so one selected row
            // gives one entry.
            List<Model.tc_chargerecordinfobackup> list = dal.DataViewToList(DBUtility.DbHelperMySQL.Query("select * from tc_chargerecordinfobackup where RecordId=" + id).Tables[0]);
            Assert.Single(list);
            Assert.Equal(id, list[0].RecordId);
            Assert.Equal(model.CarCode, list[0].CarCode);
            Assert.Equal(12.35m, list[0].RealChargeAmount);
            Assert.True(list[0].IsCharge);
            Assert.True(dal.UpdateUploadState(id, true));
            // UpdateUploadState stores true as 1, which GetSingle reads back and the test compares
            // as text.
            Assert.Equal("1", DBUtility.DbHelperMySQL.GetSingle("select IsUpload from tc_chargerecordinfobackup where RecordId=" + id).ToString());
        }
    }
}
