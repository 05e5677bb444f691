/*
 * Tests the MySQL pi_client data access, whose rows point at a pi_interaddress row through
 * AddressID. The CRUD test rebuilds the table, inserts an address and checks how ServiceIp is
 * composed in each read path. The paging test inserts three rows with the same name and reads back
 * a slice of them.
 */
using System;
using System.Data;
using DormeVo.IDAL;
using Xunit;

namespace DormeVo.MySQLDAL.Tests
{
    public class pi_clientTests
    {
        private readonly Ipi_client dal = new pi_client();

        private int AddClient(string name, int addressId)
        {
            Model.pi_client model = new Model.pi_client();
            model.ClientName = name;
            model.MethodName = "Upload";
            model.AssemblyName = "DormeVo.Interface";
            model.ClassName = "Client";
            model.AddressID = addressId;
            model.URL = "/api/upload";
            model.TimeOut = 30;
            model.Enable = true;
            model.Json = "{}";
            Assert.True(dal.Add(model));
            return Convert.ToInt32(DBUtility.DbHelperMySQL.GetSingle("select max(RecordID) from pi_client"));
        }

        [Fact]
        public void CrudWithTheAddressThatPiInteraddressGives()
        {
            DBUtility.DbHelperMySQL.ExecuteSql("drop table pi_client");
            dal.CreateTableIfNotExist();
            // The table is dropped and then created twice, so the second CreateTableIfNotExist
            // must leave the existing table in place without throwing.
            dal.CreateTableIfNotExist();
            DBUtility.DbHelperMySQL.ExecuteSql("insert into pi_interaddress(Address) values ('http://localhost:8080')");
            int addressId = Convert.ToInt32(DBUtility.DbHelperMySQL.GetSingle("select max(RecordID) from pi_interaddress"));
            int id = AddClient("上传", addressId);
            Assert.Equal(id + 1, dal.GetMaxId());
            Assert.True(dal.Exists(id));
            Model.pi_client model = dal.GetModel(id);
            Assert.True(model.Enable);
            // GetModel joins the address and the URL into ServiceIp, while the DataRowToModel read
            // from GetList yields the address alone.
            Assert.Equal("http://localhost:8080/api/upload", model.ServiceIp);
            Assert.Equal("http://localhost:8080", dal.DataRowToModel(dal.GetList("RecordID=" + id).Tables[0].Rows[0]).ServiceIp);
            // This row is given only an AddressID. Its Json reads back null, and with no URL set,
            // ServiceIp is the bare address.
            DBUtility.DbHelperMySQL.ExecuteSql("insert into pi_client(AddressID) values (" + addressId + ")");
            Model.pi_client empty = dal.GetModel(id + 1);
            Assert.Null(empty.Json);
            Assert.Equal("http://localhost:8080", empty.ServiceIp);

            model.TimeOut = 60;
            Assert.True(dal.Update(model));
            Assert.Equal(60, dal.GetModel(id).TimeOut);
            // AddressID 0 matches no address row, so ServiceIp comes back as an empty string
            // rather than null.
            Assert.Equal("", dal.DataRowToModel(dal.GetList("RecordID=" + AddClient("无地址", 0)).Tables[0].Rows[0]).ServiceIp);

            Assert.True(dal.Delete(id));
            Assert.Null(dal.GetModel(id));
            int a = AddClient("a", 0);
            // A list with a non-numeric entry returns false and, as the next assert shows, leaves
            // row a in place.
            Assert.False(dal.DeleteList(a + ",x"));
            Assert.True(dal.DeleteList(a.ToString()));
            Assert.False(dal.Exists(a));
        }

        [Fact]
        public void CountAndPage()
        {
            string name = TestData.Key("page_");
            int first = AddClient(name, 0);
            AddClient(name, 0);
            AddClient(name, 0);
            Assert.Equal(3, dal.GetRecordCount("ClientName='" + name + "'"));
            // Start 2 and end 3 select the second and third matching rows by RecordID, so rows 40,
            // 41 and 42 yield 41 and 42.
            DataTable page = dal.GetListByPage("ClientName='" + name + "'", "RecordID", 2, 3).Tables[0];
            Assert.Equal(2, page.Rows.Count);
            Assert.Equal(first + 1, Convert.ToInt32(page.Rows[0]["RecordID"]));
        }
    }
}
