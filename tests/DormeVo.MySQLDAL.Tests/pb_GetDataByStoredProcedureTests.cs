/*
 * Exercises the stored-procedure data access class against a live MySQL database. It checks paging
 * over a filtered table, summing two money columns and running a named procedure. Each part is
 * also tried on a table, filter or procedure that matches nothing.
 */
using System;
using System.Data;
using DormeVo.DBUtility;
using DormeVo.IDAL;
using Xunit;

namespace DormeVo.MySQLDAL.Tests
{
    public class pb_GetDataByStoredProcedureTests
    {
        private readonly Ipb_GetDataByStoredProcedure dal = new pb_GetDataByStoredProcedure();

        [Fact]
        public void RecordPage()
        {
            string carCode = TestData.Key("粤P");
            int first = 0;
            // The five rows share one unique CarCode so the filter isolates them; first records
            // the id of the first row, and the later assertions assume the next four ids follow on
            // consecutively.
            for (int i = 0; i < 5; i++)
            {
                DbHelperMySQL.ExecuteSql("insert into tc_usercrdtm_in(CarCode) values ('" + carCode + "')");
                if (i == 0) first = Convert.ToInt32(DbHelperMySQL.GetSingle("select max(RecordID) from tc_usercrdtm_in"));
            }
            int total;
            // With page size 2, index 1 and a trailing 0, the expected rows are first+2 and
            // first+3, the second page of two in ascending RecordID order, and total counts all
            // five matches.
            DataTable page = dal.Get_RecordPage(2, 1, "CarCode='" + carCode + "'", out total, "tc_usercrdtm_in", "RecordID", 0).Tables[0];
            Assert.Equal(5, total);
            Assert.Equal(2, page.Rows.Count);
            Assert.Equal(first + 2, Convert.ToInt32(page.Rows[0]["RecordID"]));
            Assert.Equal(first + 3, Convert.ToInt32(page.Rows[1]["RecordID"]));

            // Without the trailing argument, the first row expected is first+4, the newest one, so
            // the default order is descending.
            page = dal.Get_RecordPage(2, 0, "CarCode='" + carCode + "'", out total, "tc_usercrdtm_in", "RecordID").Tables[0];
            Assert.Equal(first + 4, Convert.ToInt32(page.Rows[0]["RecordID"]));
            Assert.Equal(5, total);

            // An unknown table is expected to give null and set total to 0 instead of throwing.
            Assert.Null(dal.Get_RecordPage(2, 0, "", out total, "no_such_table", "RecordID"));
            Assert.Equal(0, total);
        }

        [Fact]
        public void SumOfReductionAndRealCharge()
        {
            string carCode = TestData.Key("粤S");
            DbHelperMySQL.ExecuteSql("insert into tc_chargerecordinfo(CarCode, ReductionAmount, RealChargeAmount) values ('" + carCode + "', 2.5, 10), ('" + carCode + "', 1, 5.25)");
            double redSum, realSum;
            // Expected sums are 2.5 + 1 = 3.5 for reductions and 10 + 5.25 = 15.25 for real
            // charges.
            Assert.True(dal.GetSumOfReducAndRealCost("CarCode='" + carCode + "'", "tc_chargerecordinfo", out redSum, out realSum));
            Assert.Equal(3.5, redSum);
            Assert.Equal(15.25, realSum);
            // The trailing x makes the filter match no rows, which must return false.
            Assert.False(dal.GetSumOfReducAndRealCost("CarCode='" + carCode + "x'", "tc_chargerecordinfo", out redSum, out realSum));
        }

        [Fact]
        public void RunANamedProcedure()
        {
            // Clearing that month's charges first leaves the inserted row as the only input to the
            // monthly procedure.
            DbHelperMySQL.ExecuteSql("delete from tc_chargerecordinfo where ChargeDate between '2023-02-01' and '2023-02-28 23:59:59'");
            DbHelperMySQL.ExecuteSql("insert into tc_chargerecordinfo(ChargeDate, ChargeAmount) values ('2023-02-14 10:00:00', 7)");
            DataTable table = dal.RunProcedure("pro_GetMonthChargeStatement", "2023-02").Tables[0];
            // Two rows are expected, the first for the inserted day, carrying the amount 7 as a
            // decimal.
            Assert.Equal(2, table.Rows.Count);
            Assert.Equal("2023-02-14", table.Rows[0]["ChargeDay"]);
            Assert.Equal(7m, table.Rows[0]["ChargeAmount"]);
            // Naming a procedure that does not exist must give null.
            Assert.Null(dal.RunProcedure("no_such_procedure", ""));
        }
    }
}
