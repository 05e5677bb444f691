/*
 * Tests the MySQL tc_Charge_JM data access: CRUD, the discount key/value setter, a count-and-page
 * check over three same-named rows, and DealBySAAS. DealBySAAS applies a list of batches, each
 * tagged add, update or delete. Here Add returns the new JMTypeId itself, not a row count.
 */
using System;
using System.Data;
using DormeVo.IDAL;
using System.Collections.Generic;
using Xunit;

namespace DormeVo.MySQLDAL.Tests
{
    public class tc_Charge_JMTests
    {
        private readonly Itc_Charge_JM dal = new tc_Charge_JM();

        private int AddJM(string name)
        {
            Model.tc_Charge_JM model = new Model.tc_Charge_JM();
            model.JMTypeName = name;
            model.JMMoney = 5.5m;
            model.JMTime = 1.25m;
            model.JMDiscount = 0.8m;
            model.CreateDate = model.UpdateDate = model.DeleteDate = DateTime.Now;
            int id = dal.Add(model);
            Assert.True(id > 0);
            return id;
        }

        [Fact]
        public void CrudAndDiscountKey()
        {
            int id = AddJM("减免");
            // GetMaxId reports the highest JMTypeId plus one, so an insert that got id 57 makes it
            // 58.
            Assert.Equal(id + 1, dal.GetMaxId());
            Assert.True(dal.Exists(id));
            Model.tc_Charge_JM model = dal.GetModel(id);
            // JMTime 1.25 and JMDiscount 0.8 must come back exactly, so these columns keep at
            // least two decimal places.
            Assert.Equal(1.25m, model.JMTime);
            Assert.Equal(0.8m, model.JMDiscount);
            model.JMTypeName = "打折";
            Assert.True(dal.Update(model));
            Assert.True(dal.SetJMKeyAndValue(id, 3, 50));
            model = dal.DataRowToModel(dal.GetList("JMTypeId=" + id).Tables[0].Rows[0]);
            Assert.Equal("打折", model.JMTypeName);
            Assert.Equal(3, model.discount_key);
            Assert.Equal(50, model.discount_value);
            // An id with no row makes SetJMKeyAndValue return false instead of throwing.
            Assert.False(dal.SetJMKeyAndValue(-1, 3, 50));
            Assert.True(dal.Delete(id));
            Assert.False(dal.Exists(id));
            int a = AddJM("a");
            Assert.True(dal.DeleteList(a.ToString()));
            Assert.False(dal.Exists(a));
        }

        [Fact]
        public void CountAndPage()
        {
            string name = TestData.Key("jm_");
            int first = AddJM(name);
            AddJM(name);
            AddJM(name);
            Assert.Equal(3, dal.GetRecordCount("JMTypeName='" + name + "'"));
            // This takes rows 2 to 3 of the three, ordered by JMTypeId, so the page starts at the
            // second insert.
            DataTable page = dal.GetListByPage("JMTypeName='" + name + "'", "JMTypeId", 2, 3).Tables[0];
            Assert.Equal(2, page.Rows.Count);
            Assert.Equal(first + 1, Convert.ToInt32(page.Rows[0]["JMTypeId"]));
        }

        [Fact]
        public void DealBySAAS()
        {
            string name = TestData.Key("jm_");
            Model.tc_Charge_JM a = new Model.tc_Charge_JM { JMTypeName = name, JMMoney = 3m, CreateDate = DateTime.Now, UpdateDate = DateTime.Now, DeleteDate = DateTime.Now };
            Model.tc_Charge_JM b = new Model.tc_Charge_JM { JMTypeName = name, JMMoney = 4m, CreateDate = DateTime.Now, UpdateDate = DateTime.Now, DeleteDate = DateTime.Now };
            // One add batch inserts both models. Their new ids are not set on a and b, so the rows
            // are read back by name.
            Assert.True(dal.DealBySAAS(new List<Model.JM_SAAS> { new Model.JM_SAAS { type = "add", jmList = new List<Model.tc_Charge_JM> { a, b } } }));
            // The order by clause rides along on the where text, which fixes a as the first insert
            // and b as the second.
            DataTable rows = dal.GetList("JMTypeName='" + name + "' order by JMTypeId").Tables[0];
            Assert.Equal(2, rows.Rows.Count);
            a = dal.DataRowToModel(rows.Rows[0]);
            b = dal.DataRowToModel(rows.Rows[1]);

            a.JMMoney = 6.5m;
            // The update and delete batches go in one call, and the two asserts after it check
            // that both took effect.
            Assert.True(dal.DealBySAAS(new List<Model.JM_SAAS> {
                new Model.JM_SAAS { type = "update", jmList = new List<Model.tc_Charge_JM> { a } },
                new Model.JM_SAAS { type = "delete", jmList = new List<Model.tc_Charge_JM> { b } } }));
            Assert.Equal(6.5m, dal.GetModel(a.JMTypeId).JMMoney);
            Assert.False(dal.Exists(b.JMTypeId));
        }
    }
}
