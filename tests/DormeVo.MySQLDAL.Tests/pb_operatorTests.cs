/*
 * Tests the operator data access class against the database. AddOperator inserts an operator whose
 * fixed password contains a quote and returns the newest OperatorID. The tests cover login and
 * password checks, soft-deleted operators, CRUD, copying a role onto its operators, and batched
 * add, update and delete sent as typed change sets.
 */
using System;
using System.Data;
using DormeVo.IDAL;
using System.Collections.Generic;
using Xunit;

namespace DormeVo.MySQLDAL.Tests
{
    public class pb_operatorTests
    {
        private readonly Ipb_operator dal = new pb_operator();

        private int AddOperator(string account, bool isDelete)
        {
            Model.pb_operator model = new Model.pb_operator();
            model.LoginAccounts = account;
            // The quote in the password checks that such values are stored and compared intact.
            model.LoginPassword = "pw'1";
            model.OperatorName = "操作员";
            model.RoleID = 7;
            model.RoleName = "收费员";
            model.IsDelete = isDelete;
            model.CreateDate = model.UpdateDate = model.DeleteDate = DateTime.Now;
            Assert.Equal(1, dal.Add(model));
            return Convert.ToInt32(DBUtility.DbHelperMySQL.GetSingle("select max(OperatorID) from pb_operator"));
        }

        [Fact]
        public void LogInAndCheckPassword()
        {
            string account = TestData.Key("op_");
            int id = AddOperator(account, false);
            int loggedIn;
            // On success the operator's id comes back through the out parameter.
            Assert.True(dal.Check_UserLogin(account, "pw'1", out loggedIn));
            Assert.Equal(id, loggedIn);
            Assert.True(dal.IsExistByLoginPassword(id, "pw'1"));
            Assert.False(dal.IsExistByLoginPassword(id, "wrong"));
        }

        [Fact]
        public void WrongPasswordOrDeletedOperatorCannotLogIn()
        {
            string account = TestData.Key("op_");
            AddOperator(account, false);
            int id;
            // A password with an extra quoted clause differs from the stored one and must not log
            // in; the out id is then 0.
            Assert.False(dal.Check_UserLogin(account, "pw'1' or '1'='1", out id));
            Assert.Equal(0, id);

            account = TestData.Key("op_");
            int deleted = AddOperator(account, true);
            // A soft-deleted operator fails to log in even with the right password, GetList hides
            // it, and GetModel still returns it.
            Assert.False(dal.Check_UserLogin(account, "pw'1", out id));
            Assert.Equal(0, dal.GetList("OperatorID=" + deleted).Tables[0].Rows.Count);
            Assert.True(dal.GetModel(deleted).IsDelete);
        }

        [Fact]
        public void Crud()
        {
            int id = AddOperator(TestData.Key("op_"), false);
            Assert.Equal(id + 1, dal.GetMaxId());
            Assert.True(dal.Exists(id));
            Model.pb_operator model = dal.GetModel(id);
            Assert.Equal("操作员", model.OperatorName);
            model.OperatorName = "新名";
            model.ParentId = 3;
            Assert.True(dal.Update(model));
            // Reading back through GetList and DataRowToModel checks the row mapping as well,
            // including ParentId.
            model = dal.DataRowToModel(dal.GetList("OperatorID=" + id).Tables[0].Rows[0]);
            Assert.Equal("新名", model.OperatorName);
            Assert.Equal(3, model.ParentId);
            Assert.True(dal.Delete(id));
            Assert.False(dal.Exists(id));

            int a = AddOperator(TestData.Key("op_"), false);
            int b = AddOperator(TestData.Key("op_"), false);
            // The id string mixes a bare id, a quoted id and a non-number, and both operators are
            // still expected to be removed with a true result.
            Assert.True(dal.DeleteList(a + ",'" + b + "',x"));
            Assert.False(dal.Exists(a) || dal.Exists(b));
        }

        [Fact]
        public void UpdateByRoleIDPushesTheRoleToItsOperators()
        {
            // The fixed account and RoleID 7 are shared by every run, so UpdateByRoleID touches
            // all operators left with that role.
            int id = AddOperator("op_role", false);
            Model.pb_rolegroup role = new Model.pb_rolegroup();
            role.RoleID = 7;
            role.RoleName = "值班长";
            role.RolePowerValue = "1,2,3";
            role.UpdateDate = DateTime.Now;
            // The role's name and power values are expected to land in each operator's RoleName
            // and UserPowerValues.
            Assert.True(dal.UpdateByRoleID(role));
            Model.pb_operator model = dal.GetModel(id);
            Assert.Equal("值班长", model.RoleName);
            Assert.Equal("1,2,3", model.UserPowerValues);
        }

        [Fact]
        public void DealBySAAS()
        {
            string accountA = TestData.Key("op_"), accountB = TestData.Key("op_");
            Model.pb_operator a = new Model.pb_operator { LoginAccounts = accountA, TelPhone = "13800000000", ParentId = 5, CreateDate = DateTime.Now, UpdateDate = DateTime.Now, DeleteDate = DateTime.Now };
            Model.pb_operator b = new Model.pb_operator { LoginAccounts = accountB, CreateDate = DateTime.Now, UpdateDate = DateTime.Now, DeleteDate = DateTime.Now };
            Assert.True(dal.DealBySAAS(new List<Model.Operator_SAAS> { new Model.Operator_SAAS { type = "add", OperatorList = new List<Model.pb_operator> { a, b } } }));
            // The ids are only known after insert, so each operator is read back by its unique
            // account.
            a = dal.DataRowToModel(dal.GetList("LoginAccounts='" + accountA + "'").Tables[0].Rows[0]);
            b = dal.DataRowToModel(dal.GetList("LoginAccounts='" + accountB + "'").Tables[0].Rows[0]);
            Assert.Equal("13800000000", a.TelPhone);
            Assert.Equal(5, a.ParentId);

            a.OperatorName = "云端";
            // One call can carry several change sets of different types, here an update and a
            // delete.
            Assert.True(dal.DealBySAAS(new List<Model.Operator_SAAS> {
                new Model.Operator_SAAS { type = "update", OperatorList = new List<Model.pb_operator> { a } },
                new Model.Operator_SAAS { type = "delete", OperatorList = new List<Model.pb_operator> { b } } }));
            Assert.Equal("云端", dal.GetModel(a.OperatorID).OperatorName);
            Assert.False(dal.Exists(b.OperatorID));
            // Deleting an operator that is already gone must return false.
            Assert.False(dal.DealBySAAS(new List<Model.Operator_SAAS> {
                new Model.Operator_SAAS { type = "delete", OperatorList = new List<Model.pb_operator> { b } } }));
        }
    }
}
