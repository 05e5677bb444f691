/*
 * Checks tc_notuploadshinoutrecords persistence on a live MySQL database. AddRecord stores a row
 * with a given Command and returns the highest RecordID. The tests use those ids for CRUD and for
 * top-N, count and paged queries filtered by a single Command value.
 */
using System;
using System.Data;
using DormeVo.IDAL;
using Xunit;

namespace DormeVo.MySQLDAL.Tests
{
    public class tc_notuploadshinoutrecordsTests
    {
        private readonly Itc_notuploadshinoutrecords dal = new tc_notuploadshinoutrecords();

        private int AddRecord(string command)
        {
            Model.tc_notuploadshinoutrecords model = new Model.tc_notuploadshinoutrecords();
            model.Command = command;
            model.SerialData = "{}";
            model.AddDate = DateTime.Now;
            // Here Add returns a bool rather than a row count.
            Assert.True(dal.Add(model));
            return Convert.ToInt32(DBUtility.DbHelperMySQL.GetSingle("select max(RecordID) from tc_notuploadshinoutrecords"));
        }

        [Fact]
        public void Crud()
        {
            int id = AddRecord("in");
            Assert.Equal(id + 1, dal.GetMaxId());
            Assert.True(dal.Exists(id));
            Model.tc_notuploadshinoutrecords model = dal.GetModel(id);
            model.Flag = 1;
            Assert.True(dal.Update(model));
            Assert.Equal(1, dal.DataRowToModel(dal.GetList("RecordID=" + id).Tables[0].Rows[0]).Flag);
            Assert.True(dal.Delete(id));
            Assert.False(dal.Exists(id));
            int a = AddRecord("out");
            Assert.True(dal.DeleteList(a.ToString()));
            Assert.False(dal.Exists(a));
        }

        [Fact]
        public void TopCountAndPage()
        {
            string command = TestData.Key("c");
            int first = AddRecord(command);
            AddRecord(command);
            int last = AddRecord(command);
            // A top of 2 ordered by RecordID desc returns the newest two of the three rows, so the
            // first row is the last insert.
            DataTable top = dal.GetList(2, "Command='" + command + "'", "RecordID desc").Tables[0];
            Assert.Equal(2, top.Rows.Count);
            Assert.Equal(last, Convert.ToInt32(top.Rows[0]["RecordID"]));
            Assert.Equal(3, dal.GetRecordCount("Command='" + command + "'"));
            // The last two arguments act as inclusive row positions. Positions 2 to 3 of the three
            // rows in RecordID order give two rows, starting with the second insert, first + 1.
            DataTable page = dal.GetListByPage("Command='" + command + "'", "RecordID", 2, 3).Tables[0];
            Assert.Equal(2, page.Rows.Count);
            Assert.Equal(first + 1, Convert.ToInt32(page.Rows[0]["RecordID"]));
        }
    }
}
