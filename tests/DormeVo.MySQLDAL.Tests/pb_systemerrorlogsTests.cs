/*
 * Runs the MySQL error-log data access against a live database. A helper inserts a row and takes
 * the highest LogID as that row's id. One test then walks existence, read, update, the upload flag
 * and both delete paths on that id.
 */
using System;
using DormeVo.IDAL;
using Xunit;

namespace DormeVo.MySQLDAL.Tests
{
    public class pb_systemerrorlogsTests
    {
        private readonly Ipb_systemerrorlogs dal = new pb_systemerrorlogs();

        private int AddLog(string content)
        {
            Model.pb_systemerrorlogs model = new Model.pb_systemerrorlogs();
            model.ModuleID = 2;
            model.ActionDate = DateTime.Now;
            model.ActionIP = "127.0.0.1";
            model.ErrorContent = content;
            // Add returns the affected row count, so 1 means one row was written. The id is then
            // found by max(LogID), which assumes no other insert lands in between.
            Assert.Equal(1, dal.Add(model));
            return Convert.ToInt32(DBUtility.DbHelperMySQL.GetSingle("select max(LogID) from pb_systemerrorlogs"));
        }

        [Fact]
        public void CrudAndUploadFlag()
        {
            int id = AddLog("连接失败");
            // GetMaxId reports the highest LogID plus one, so a log stored as 57 makes it return
            // 58.
            Assert.Equal(id + 1, dal.GetMaxId());
            Assert.True(dal.Exists(id));
            Model.pb_systemerrorlogs model = dal.GetModel(id);
            Assert.Equal("连接失败", model.ErrorContent);
            model.ErrorContent = "超时";
            Assert.True(dal.Update(model));
            Assert.Equal("超时", dal.DataRowToModel(dal.GetList("LogID=" + id).Tables[0].Rows[0]).ErrorContent);

            Assert.True(dal.UpdateUploadState(id, true));
            Assert.Equal("1", DBUtility.DbHelperMySQL.GetSingle("select IsUpload from pb_systemerrorlogs where LogID=" + id).ToString());
            Assert.False(dal.UpdateUploadState(-1, true));

            Assert.True(dal.Delete(id));
            Assert.False(dal.Exists(id));
            int a = AddLog("a");
            Assert.True(dal.DeleteList(a.ToString()));
            Assert.False(dal.Exists(a));
        }
    }
}
