/*
 * Tests the page-menu data access class. AddPage inserts a page with a given PowerValue and
 * returns the newest PageID. The tests cover CRUD, an operator's frequent-function entries, which
 * are keyed by PowerValue and operator id and listed back with their page's fields, and batched
 * changes sent as typed change sets.
 */
using System;
using System.Data;
using DormeVo.IDAL;
using System.Collections.Generic;
using Xunit;

namespace DormeVo.MySQLDAL.Tests
{
    public class pb_pagemenuTests
    {
        private readonly Ipb_pagemenu dal = new pb_pagemenu();

        private int AddPage(int powerValue)
        {
            Model.pb_pagemenu model = new Model.pb_pagemenu();
            model.ControlText = "收费";
            model.PowerValue = powerValue;
            model.FormText = "收费窗体";
            model.Flag = true;
            Assert.Equal(1, dal.Add(model));
            // The newest PageID is taken as the added page's id, so nothing else may insert pages
            // at the same time.
            return Convert.ToInt32(DBUtility.DbHelperMySQL.GetSingle("select max(PageID) from pb_pagemenu"));
        }

        [Fact]
        public void Crud()
        {
            int id = AddPage(9001);
            Assert.Equal(id + 1, dal.GetMaxId());
            Assert.True(dal.Exists(id));
            Model.pb_pagemenu model = dal.GetModel(id);
            Assert.True(model.Flag);
            model.ControlText = "报表";
            Assert.True(dal.Update(model));
            Assert.Equal("报表", dal.DataRowToModel(dal.GetList("PageID=" + id).Tables[0].Rows[0]).ControlText);
            Assert.True(dal.Delete(id));
            Assert.Null(dal.GetModel(id));
            int a = AddPage(9002);
            int b = AddPage(9003);
            Assert.True(dal.DeleteList(a + "," + b));
            Assert.False(dal.Exists(a) || dal.Exists(b));
        }

        [Fact]
        public void OperatorsFrequentFunctions()
        {
            // A random PowerValue and operator id keep entries left by earlier runs from matching.
            int powerValue = TestData.Number();
            int page = AddPage(powerValue);
            int operatorId = TestData.Number();
            Assert.False(dal.ExistsOfenfunction(powerValue, operatorId));
            // Saving the entry is expected to affect one row, after which the existence check by
            // PowerValue and operator finds it.
            Assert.Equal(1, dal.SaveOfenfunction(1, powerValue, operatorId));
            Assert.True(dal.ExistsOfenfunction(powerValue, operatorId));
            // The operator's list is expected to carry the linked page's PageID and FormText.
            DataTable list = dal.GetOfenfunctionList(operatorId).Tables[0];
            Assert.Single(list.Rows);
            Assert.Equal(page.ToString(), list.Rows[0]["PageID"].ToString());
            Assert.Equal("收费窗体", list.Rows[0]["FormText"]);
            Assert.True(dal.DeleteOfenfunction(1, operatorId));
            Assert.False(dal.ExistsOfenfunction(powerValue, operatorId));
        }

        [Fact]
        public void DealBySAAS()
        {
            int powerValue = TestData.Number();
            Model.pb_pagemenu a = new Model.pb_pagemenu { ControlText = "甲", PowerValue = powerValue };
            Model.pb_pagemenu b = new Model.pb_pagemenu { ControlText = "乙", PowerValue = powerValue };
            Assert.True(dal.DealBySAAS(new List<Model.PageMenu_SAAS> { new Model.PageMenu_SAAS { type = "add", pageMenuList = new List<Model.pb_pagemenu> { a, b } } }));
            // The filter text can carry an order by clause; ordering by PageID puts a and b back
            // in insert order so they can be told apart.
            DataTable rows = dal.GetList("PowerValue=" + powerValue + " order by PageID").Tables[0];
            Assert.Equal(2, rows.Rows.Count);
            a = dal.DataRowToModel(rows.Rows[0]);
            b = dal.DataRowToModel(rows.Rows[1]);

            a.ControlText = "丙";
            Assert.True(dal.DealBySAAS(new List<Model.PageMenu_SAAS> {
                new Model.PageMenu_SAAS { type = "update", pageMenuList = new List<Model.pb_pagemenu> { a } },
                new Model.PageMenu_SAAS { type = "delete", pageMenuList = new List<Model.pb_pagemenu> { b } } }));
            Assert.Equal("丙", dal.GetModel(a.PageID).ControlText);
            // The delete set in the same call must have removed page b while a kept its update.
            Assert.False(dal.Exists(b.PageID));
        }
    }
}
