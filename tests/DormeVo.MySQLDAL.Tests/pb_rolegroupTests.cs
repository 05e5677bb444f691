/*
 * Tests the role-group data access class. AddRole inserts a role and returns the newest RoleID.
 * The CRUD test also links an operator to the role to check that Update copies the role's name and
 * powers onto it. Soft-deleted roles are left out of GetList, and batched add, update and delete
 * are sent as typed change sets.
 */
using System;
using DormeVo.IDAL;
using System.Collections.Generic;
using Xunit;

namespace DormeVo.MySQLDAL.Tests
{
    public class pb_rolegroupTests
    {
        private readonly Ipb_rolegroup dal = new pb_rolegroup();

        private int AddRole(string name)
        {
            Model.pb_rolegroup model = new Model.pb_rolegroup();
            model.RoleName = name;
            model.RolePowerValue = "1";
            model.CreateDate = model.UpdateDate = model.DeleteDate = DateTime.Now;
            Assert.Equal(1, dal.Add(model));
            // The newest RoleID is taken as the added role's id, so concurrent inserts would break
            // it.
            return Convert.ToInt32(DBUtility.DbHelperMySQL.GetSingle("select max(RoleID) from pb_rolegroup"));
        }

        [Fact]
        public void CrudAndUpdatePushesTheRoleToItsOperators()
        {
            int id = AddRole("角色");
            Assert.Equal(id + 1, dal.GetMaxId());
            Assert.True(dal.Exists(id));

            // The operator is bound to the new role so the copy done by Update can be checked on
            // it.
            Model.pb_operator op = new Model.pb_operator();
            op.LoginAccounts = TestData.Key("role_");
            op.RoleID = id;
            op.CreateDate = op.UpdateDate = op.DeleteDate = DateTime.Now;
            Ipb_operator operators = new pb_operator();
            operators.Add(op);

            Model.pb_rolegroup model = dal.GetModel(id);
            model.RoleName = "新角色";
            model.RolePowerValue = "1,5";
            Assert.True(dal.Update(model));
            Assert.Equal("新角色", dal.DataRowToModel(dal.GetList("RoleID=" + id).Tables[0].Rows[0]).RoleName);
            // Update is expected to write RoleName and RolePowerValue into RoleName and
            // UserPowerValues of each operator with that RoleID.
            Model.pb_operator pushed = operators.DataRowToModel(operators.GetList("RoleID=" + id).Tables[0].Rows[0]);
            Assert.Equal("新角色", pushed.RoleName);
            Assert.Equal("1,5", pushed.UserPowerValues);

            int deleted = AddRole("已删");
            // The role is soft-deleted by direct SQL, so GetList must return only the live role of
            // the two asked for.
            DBUtility.DbHelperMySQL.ExecuteSql("update pb_rolegroup set IsDelete=1 where RoleID=" + deleted);
            Assert.Single(dal.GetList("RoleID=" + deleted + " or RoleID=" + id).Tables[0].Rows);

            Assert.True(dal.Delete(id));
            Assert.False(dal.Exists(id));
            int a = AddRole("a");
            int b = AddRole("b");
            // An empty id list must return false.
            Assert.False(dal.DeleteList(""));
            Assert.True(dal.DeleteList(a + "," + b));
            Assert.False(dal.Exists(a) || dal.Exists(b));
        }

        [Fact]
        public void DealBySAAS()
        {
            string name = TestData.Key("角色");
            Model.pb_rolegroup a = new Model.pb_rolegroup { RoleName = name, RolePowerValue = "1", CreateDate = DateTime.Now, UpdateDate = DateTime.Now, DeleteDate = DateTime.Now };
            Model.pb_rolegroup b = new Model.pb_rolegroup { RoleName = name, RolePowerValue = "2", CreateDate = DateTime.Now, UpdateDate = DateTime.Now, DeleteDate = DateTime.Now };
            Assert.True(dal.DealBySAAS(new List<Model.RoleGroup_SAAS> { new Model.RoleGroup_SAAS { type = "add", roleGroupList = new List<Model.pb_rolegroup> { a, b } } }));
            // Both roles share one name, so DataTable.Select on RolePowerValue picks each one out.
            System.Data.DataTable rows = dal.GetList("RoleName='" + name + "'").Tables[0];
            Assert.Equal(2, rows.Rows.Count);
            a = dal.DataRowToModel(rows.Select("RolePowerValue='1'")[0]);
            b = dal.DataRowToModel(rows.Select("RolePowerValue='2'")[0]);

            a.RolePowerValue = "1,2,3";
            Assert.True(dal.DealBySAAS(new List<Model.RoleGroup_SAAS> {
                new Model.RoleGroup_SAAS { type = "update", roleGroupList = new List<Model.pb_rolegroup> { a } },
                new Model.RoleGroup_SAAS { type = "delete", roleGroupList = new List<Model.pb_rolegroup> { b } } }));
            Assert.Equal("1,2,3", dal.GetModel(a.RoleID).RolePowerValue);
            Assert.False(dal.Exists(b.RoleID));
        }
    }
}
