/*
 * Tests the MySQL tc_deluserinfo data access. Add writes a caller-chosen RecordID, while AddEx
 * lets the database assign it and the helper reads the highest RecordID back. Beyond CRUD, the
 * tests check the lookups by user number and by plate, which also match CarCode3, and the deletes
 * by plate and charge rule.
 */
using System;
using DormeVo.IDAL;
using Xunit;

namespace DormeVo.MySQLDAL.Tests
{
    public class tc_deluserinfoTests
    {
        private readonly Itc_deluserinfo dal = new tc_deluserinfo();

        private static Model.tc_deluserinfo NewUser(string userNo, string carCode, int rule, DateTime created)
        {
            Model.tc_deluserinfo model = new Model.tc_deluserinfo();
            model.UserNo = userNo;
            model.UserName = "车主";
            model.CarCode = carCode;
            model.CarCode3 = carCode + "3";
            model.ChargeRuleID = rule;
            model.UserPropertiy = 0;
            model.Balance = 10.5m;
            model.Bgndt = model.Enddt = model.UpdateDate = DateTime.Now;
            model.CreateDate = created;
            return model;
        }

        private int AddEx(string carCode, int rule, DateTime created)
        {
            Assert.Equal(1, dal.AddEx(NewUser(TestData.Key("u"), carCode, rule, created)));
            return Convert.ToInt32(DBUtility.DbHelperMySQL.GetSingle("select max(RecordID) from tc_deluserinfo"));
        }

        [Fact]
        public void CrudWithAndWithoutAnExplicitId()
        {
            Model.tc_deluserinfo model = NewUser(TestData.Key("u"), TestData.Key("粤B"), 1, DateTime.Now);
            // The id is ten past the next free id, so GetMaxId afterwards returns that id plus
            // one. A next id of 50 puts the row at 60 and makes GetMaxId return 61.
            model.RecordID = dal.GetMaxId() + 10;
            Assert.Equal(1, dal.Add(model));
            Assert.True(dal.Exists(model.RecordID));
            Assert.Equal(model.RecordID + 1, dal.GetMaxId());
            model = dal.GetModel(model.RecordID);
            Assert.Equal(10.5m, model.Balance);
            model.UserName = "新车主";
            Assert.True(dal.Update(model));
            Assert.Equal("新车主", dal.DataRowToModel(dal.GetList("RecordID=" + model.RecordID).Tables[0].Rows[0]).UserName);
            Assert.True(dal.UpdateUploadState(model.RecordID, true));
            Assert.True(dal.GetModel(model.RecordID).IsUpload);
            Assert.True(dal.Delete(model.RecordID));
            Assert.False(dal.Exists(model.RecordID));

            int a = AddEx(TestData.Key("粤B"), 1, DateTime.Now);
            Assert.True(dal.DeleteList(a.ToString()));
            Assert.False(dal.Exists(a));
        }

        [Fact]
        public void ExistenceChecksByUserAndPlate()
        {
            string carCode = TestData.Key("粤C");
            Model.tc_deluserinfo model = NewUser(TestData.Key("u"), carCode, 1, DateTime.Now);
            dal.AddEx(model);
            int id = Convert.ToInt32(DBUtility.DbHelperMySQL.GetSingle("select max(RecordID) from tc_deluserinfo"));
            Assert.True(dal.IsExist_UserNo(model.UserNo));
            // A user number holding quotes and an always-true condition must match no user.
            Assert.False(dal.IsExist_UserNo("x' or '1'='1"));
            Assert.True(dal.IsExist_CarCode(carCode));
            // A plate also counts as existing when it equals CarCode3, which here is the plate
            // with 3 appended.
            Assert.True(dal.IsExist_CarCode(carCode + "3"));
            Assert.False(dal.IsExist_CarCode(carCode + "9"));
            // Excluding the row's own id leaves no match, while excluding any other id finds this
            // row.
            Assert.False(dal.IsExist_CarCodeNoOwn(id.ToString(), carCode));
            Assert.True(dal.IsExist_CarCodeNoOwn((id + 1).ToString(), carCode));
            Assert.True(dal.IsLongUserByCarCode(carCode));
            model = dal.GetModel(id);
            model.UserPropertiy = 1;
            dal.Update(model);
            // Changing UserPropertiy from 0 to 1 makes IsLongUserByCarCode return false for the
            // plate.
            Assert.False(dal.IsLongUserByCarCode(carCode));
        }

        [Fact]
        public void DeleteByPlate()
        {
            string carCode = TestData.Key("粤D");
            DateTime now = DateTime.Now;
            int older = AddEx(carCode, 5, now.AddHours(-2));
            int latest = AddEx(carCode, 5, now);
            int otherRule = AddEx(carCode, 6, now.AddHours(-2));
            // This deletes rows with this plate and rule 5 created before the cutoff one minute
            // ago. The row two hours old goes, and both the current row and the rule 6 row stay.
            dal.DeleteByCarCodeAndBeforeNow(carCode, 5, now.AddMinutes(-1));
            Assert.False(dal.Exists(older));
            Assert.True(dal.Exists(latest));
            Assert.True(dal.Exists(otherRule));
            // The delete by plate matches CarCode3 too and removes the remaining rule 5 row. The
            // second call finds no such row and returns false.
            Assert.True(dal.DeleteByCarCode(carCode + "3", 5));
            Assert.False(dal.Exists(latest));
            Assert.True(dal.Exists(otherRule));
            Assert.False(dal.DeleteByCarCode(carCode, 5));
        }
    }
}
