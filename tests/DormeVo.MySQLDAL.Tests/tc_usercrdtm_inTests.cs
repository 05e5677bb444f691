/*
 * Tests the tc_usercrdtm_in data access class, whose rows carry a plate, a second plate, a charge
 * rule, a channel and an entry time. NewCar builds such a row and AddCar stores it and reads back
 * the newest RecordID. The tests cover CRUD with and without a caller-set RecordID, counts and
 * paging, and mapping of joined columns. They also cover the withhold and upload flags, changing
 * the charge rule by plate and time, and swapping the two plates. That swap spans this table,
 * tc_usercrdtm and tc_usercrdtm_inout.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DormeVo.IDAL;
using Xunit;

namespace DormeVo.MySQLDAL.Tests
{
    public class tc_usercrdtm_inTests
    {
        private readonly Itc_usercrdtm_in dal = new tc_usercrdtm_in();

        private static Model.tc_usercrdtm_in NewCar(string carCode, DateTime crdtm)
        {
            Model.tc_usercrdtm_in model = new Model.tc_usercrdtm_in();
            model.CarCode = carCode;
            // CarCode2 is the plate plus "X", the same pairing SwapMisreadPlates seeds into
            // tc_usercrdtm.
            model.CarCode2 = carCode + "X";
            model.ChargeRuleID = 10;
            model.ChannelID = 1;
            model.Crdtm = crdtm;
            model.CompareFC = 0.95m;
            return model;
        }

        private int AddCar(string carCode, DateTime crdtm)
        {
            Assert.Equal(1, dal.Add(NewCar(carCode, crdtm)));
            return Convert.ToInt32(DBUtility.DbHelperMySQL.GetSingle("select max(RecordID) from tc_usercrdtm_in"));
        }

        private static string Single(string sql)
        {
            // Convert.ToString turns a null or DBNull result into text instead of throwing, unlike
            // calling ToString on it.
            return Convert.ToString(DBUtility.DbHelperMySQL.GetSingle(sql));
        }

        [Fact]
        public void CrudWithAndWithoutAnExplicitRecordID()
        {
            int id = AddCar(TestData.Key("粤A"), DateTime.Now);
            Assert.Equal(id + 1, dal.GetMaxId());
            Model.tc_usercrdtm_in model = NewCar(TestData.Key("粤A"), DateTime.Now);
            // Setting RecordID five above the last id makes Add insert under that explicit id,
            // leaving a gap that Exists then confirms.
            model.RecordID = id + 5;
            Assert.Equal(1, dal.Add(model));
            Assert.True(dal.Exists(id + 5));
            model = dal.GetModel(id + 5);
            Assert.Equal(0.95m, model.CompareFC);
            model.Note = "备注";
            Assert.True(dal.Update(model));
            Assert.Equal("备注", dal.DataRowToModel(dal.GetList("RecordID=" + model.RecordID).Tables[0].Rows[0]).Note);
            // Delete and DeleteList are run on the auto-numbered row and the explicit-id row
            // respectively.
            Assert.True(dal.Delete(id));
            Assert.False(dal.Exists(id));
            Assert.True(dal.DeleteList((id + 5).ToString()));
            Assert.False(dal.Exists(id + 5));
            // A non-numeric id list must throw FormatException rather than return false.
            Assert.Throws<FormatException>(() => dal.DeleteList("x"));
        }

        [Fact]
        public void CountTopAndPage()
        {
            string carCode = TestData.Key("粤B");
            // GetUserCrdtmInTop is read before and after: three inserts must raise it by exactly
            // three.
            int before = dal.GetUserCrdtmInTop();
            int first = AddCar(carCode, DateTime.Now);
            AddCar(carCode, DateTime.Now);
            int last = AddCar(carCode, DateTime.Now);
            Assert.Equal(before + 3, dal.GetUserCrdtmInTop());
            Assert.Equal(3, dal.GetRecordCount("CarCode='" + carCode + "'"));
            // Positions 2 to 3 in RecordID order give two rows, the first being the second insert.
            DataTable page = dal.GetListByPage("CarCode='" + carCode + "'", "RecordID", 2, 3).Tables[0];
            Assert.Equal(2, page.Rows.Count);
            Assert.Equal(first + 1, Convert.ToInt32(page.Rows[0]["RecordID"]));
            DataTable top = dal.GetList(1, "CarCode='" + carCode + "'", "RecordID desc").Tables[0];
            Assert.Single(top.Rows);
            Assert.Equal(last, Convert.ToInt32(top.Rows[0]["RecordID"]));
        }

        [Fact]
        public void DataViewToListReadsTheJoinedColumns()
        {
            int id = AddCar(TestData.Key("粤C"), new DateTime(2026, 12, 13, 8, 0, 0));
            // ChargeRuleName, UserType and ChannelName are literal columns in the select, giving
            // DataViewToList the shape of a joined result.
            DataTable dt = DBUtility.DbHelperMySQL.Query("select i.*, '月租车' as ChargeRuleName, 2 as UserType, '东门' as ChannelName from tc_usercrdtm_in i where RecordID=" + id).Tables[0];
            List<Model.tc_usercrdtm_in> list = dal.DataViewToList(dt);
            Assert.Single(list);
            Assert.Equal(id, list[0].RecordID);
            Assert.Equal("月租车", list[0].ChargeRuleName);
            Assert.Equal(2, list[0].UserType);
            Assert.Equal("东门", list[0].ChannelName);
            Assert.Equal(new DateTime(2026, 12, 13, 8, 0, 0), list[0].Crdtm);
        }

        [Fact]
        public void FlagsAndRuleByPlate()
        {
            string carCode = TestData.Key("粤D");
            DateTime inTime = new DateTime(2026, 12, 13, 7, 0, 0);
            int id = AddCar(carCode, inTime);
            // A fresh entry starts with withholding off.
            Assert.False(dal.GetWithholdStateByCarCode(carCode));
            Assert.True(dal.UpdateWithholdState(carCode, true));
            Assert.True(dal.GetWithholdStateByCarCode(carCode));
            // A plate with an extra digit matches no row, so UpdateWithholdState returns false.
            Assert.False(dal.UpdateWithholdState(carCode + "9", true));
            Assert.True(dal.UpdateUploadState(carCode, true));
            Assert.True(dal.GetModel(id).IsUpload);
            // ChangeRuleId only changes a row whose current rule equals the given old rule. 11
            // does not match the stored 10, so it fails, while 10 switches the rule to 12.
            Assert.False(dal.ChangeRuleId(carCode, inTime, 11, 12));
            Assert.True(dal.ChangeRuleId(carCode, inTime, 10, 12));
            Assert.Equal(12, dal.GetModel(id).ChargeRuleID);
        }

        [Fact]
        public void SwapMisreadPlates()
        {
            string carCode = TestData.Key("粤E");
            string carCode2 = carCode + "X";
            DateTime inTime = new DateTime(2026, 12, 13, 6, 0, 0);
            int id = AddCar(carCode, inTime);
            // Rows with the same plates and entry time are added to tc_usercrdtm and
            // tc_usercrdtm_inout so the swap has something to change in each table.
            DBUtility.DbHelperMySQL.ExecuteSql("insert into tc_usercrdtm(CarCode, CarCode2, Crdtm, InOrOut) values ('" + carCode + "', '" + carCode2 + "', '2026-12-13 06:00:00', 0)");
            DBUtility.DbHelperMySQL.ExecuteSql("insert into tc_usercrdtm_inout(CarCode, InTime) values ('" + carCode + "', '2026-12-13 06:00:00')");
            // After the swap, the two plates are exchanged on the entry row and in tc_usercrdtm,
            // and the tc_usercrdtm_inout row now carries the second plate.
            Assert.True(dal.ChangeCarCodeAndCarCode2ByCarCodeAndTime(carCode, carCode2, inTime));
            Model.tc_usercrdtm_in model = dal.GetModel(id);
            Assert.Equal(carCode2, model.CarCode);
            Assert.Equal(carCode, model.CarCode2);
            Assert.Equal(carCode, Single("select CarCode2 from tc_usercrdtm where CarCode='" + carCode2 + "'"));
            Assert.Equal("1", Single("select count(*) from tc_usercrdtm_inout where CarCode='" + carCode2 + "'"));
        }
    }
}
