/*
 * Tests the dictionary-item data access class. AddItem inserts one item and reads back the highest
 * ID as its key, and the single test walks through add, read, update, soft-delete filtering and
 * hard delete in that order.
 */
using System;
using DormeVo.IDAL;
using Xunit;

namespace DormeVo.MySQLDAL.Tests
{
    public class pb_dictypeTests
    {
        private readonly Ipb_dictype dal = new pb_dictype();

        private int AddItem(string name, bool isDelete)
        {
            Model.pb_dictype model = new Model.pb_dictype();
            model.ItemName = name;
            model.ItemValue = "1";
            model.ItemTypeName = "车型";
            model.IsDelete = isDelete;
            model.CreateDate = model.UpdateDate = model.DeleteDate = DateTime.Now;
            Assert.Equal(1, dal.Add(model));
            // The new row is taken to be the one with the highest ID, which holds only while no
            // other insert lands in between.
            return Convert.ToInt32(DBUtility.DbHelperMySQL.GetSingle("select max(ID) from pb_dictype"));
        }

        [Fact]
        public void CrudAndSoftDeletedRowsLeftOutOfTheList()
        {
            int id = AddItem("小车", false);
            // GetMaxId is expected to give the next free id, one above the current maximum.
            Assert.Equal(id + 1, dal.GetMaxId());
            Assert.True(dal.Exists(id));
            Model.pb_dictype model = dal.GetModel(id);
            Assert.False(model.IsDelete);
            model.ItemName = "大车";
            Assert.True(dal.Update(model));
            Assert.Equal("大车", dal.GetList("ID=" + id).Tables[0].Rows[0]["ItemName"]);

            int deleted = AddItem("旧车", true);
            Assert.True(dal.GetModel(deleted).IsDelete);
            // A row with IsDelete set is left out of GetList even though GetModel still returns
            // it.
            Assert.Empty(dal.GetList("ID=" + deleted).Tables[0].Rows);

            Assert.True(dal.Delete(id));
            Assert.False(dal.Exists(id));
            // DeleteList takes the ids as a comma-separated string.
            Assert.True(dal.DeleteList(deleted.ToString()));
            Assert.Null(dal.GetModel(deleted));
        }
    }
}
