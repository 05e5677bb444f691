using System;
using System.Data;
using DormeVo.DBUtility;
using DormeVo.IDAL;
using Xunit;

namespace DormeVo.MySQLDAL.Tests
{
    public class view_statementTests
    {
        private readonly IView_statement dal = new view_statement();

        /// <summary>
        /// 写一条进出记录，返回其RecordID
        /// </summary>
        private static int Pass(string table, int channelId, int inOrOut, int inRecordId, string crdtm)
        {
            DbHelperMySQL.ExecuteSql("insert into " + table + "(CarCode, ChannelID, InOrOut, InRecordID, Crdtm) values ('" + TestData.Key("粤") + "', " + channelId + ", " + inOrOut + ", " + inRecordId + ", '" + crdtm + "')");
            return Convert.ToInt32(DbHelperMySQL.GetSingle("select max(RecordID) from " + table));
        }

        private static void ClearRange(string from, string to)
        {
            DbHelperMySQL.ExecuteSql("delete from tc_usercrdtm where Crdtm between '" + from + "' and '" + to + "'");
            DbHelperMySQL.ExecuteSql("delete from tc_usercrdtmhistory where Crdtm between '" + from + "' and '" + to + "'");
            DbHelperMySQL.ExecuteSql("delete from tc_clearcarinforecords where OperatorDate between '" + from + "' and '" + to + "'");
            DbHelperMySQL.ExecuteSql("delete from tc_chargerecordinfo where ChargeDate between '" + from + "' and '" + to + "'");
        }

        private static int Channel(string name)
        {
            int id = TestData.Number();
            DbHelperMySQL.ExecuteSql("insert into tc_channel(ChannelID, ChannelName) values (" + id + ", '" + name + "')");
            return id;
        }

        private static DataRow Find(DataTable table, string column, string value)
        {
            foreach (DataRow row in table.Rows)
            {
                if (row[column].ToString() == value) return row;
            }
            throw new Xunit.Sdk.XunitException(value + " not in " + column);
        }

        private static void AssertCounts(DataRow row, int inCount, int outCount, int clearCount, int inAllCount)
        {
            Assert.Equal(inCount, Convert.ToInt32(row["InCount"]));
            Assert.Equal(outCount, Convert.ToInt32(row["OutCount"]));
            Assert.Equal(clearCount, Convert.ToInt32(row["ClearCount"]));
            Assert.Equal(inAllCount, Convert.ToInt32(row["InAllCount"]));
        }

        /// <summary>
        /// 10月5日：A进出；10月6日：B、C进，清理一辆
        /// </summary>
        private static void WriteOctober()
        {
            ClearRange("2026-10-01", "2026-10-31 23:59:59");
            int a = Pass("tc_usercrdtm", 1, 0, 0, "2026-10-05 08:00:00");
            Pass("tc_usercrdtm", 1, 1, a, "2026-10-05 18:00:00");
            Pass("tc_usercrdtm", 1, 0, 0, "2026-10-06 09:00:00");
            Pass("tc_usercrdtm", 1, 0, 0, "2026-10-06 10:00:00");
            DbHelperMySQL.ExecuteSql("insert into tc_clearcarinforecords(OperatorDate) values ('2026-10-06 12:00:00')");
        }

        [Fact]
        public void DayTrafficStatement()
        {
            string name = TestData.Key("东门");
            int channel = Channel(name);
            ClearRange("2026-12-10", "2026-12-10 23:59:59");
            Pass("tc_usercrdtm", channel, 0, 0, "2026-12-10 08:05:00");
            Pass("tc_usercrdtm", channel, 0, 0, "2026-12-10 08:55:00");
            Pass("tc_usercrdtm", channel, 1, 0, "2026-12-10 17:00:00");
            DataTable table = dal.Get_DayTrafficStatement(new DateTime(2026, 12, 10), new DateTime(2026, 12, 10, 23, 59, 59),
                " and Crdtm >= '2026-12-10 00:00:00' and Crdtm <= '2026-12-10 23:59:59'").Tables[0];
            DataRow row = Find(table, "channelName", name);
            Assert.Equal(2, Convert.ToInt32(row["Time8"]));
            Assert.Equal(1, Convert.ToInt32(row["Time17"]));
            Assert.Equal(0, Convert.ToInt32(row["Time9"]));
            Assert.Equal(3, Convert.ToInt32(row["AllCount"]));
        }

        [Fact]
        public void MonthTrafficStatement()
        {
            WriteOctober();
            DataTable table = dal.Get_MonthTrafficStatement(new DateTime(2026, 10, 1), new DateTime(2026, 10, 31, 23, 59, 59),
                " and u.Crdtm >= '2026-10-01 00:00:00' and u.Crdtm <= '2026-10-31 23:59:59'").Tables[0];
            Assert.Equal(3, table.Rows.Count);
            AssertCounts(Find(table, "Crdtm", "05"), 1, 1, 0, 0);
            AssertCounts(Find(table, "Crdtm", "06"), 2, 0, 1, 1);
            AssertCounts(Find(table, "Crdtm", "合计"), 3, 1, 1, 1);
        }

        [Fact]
        public void YearTrafficStatement()
        {
            WriteOctober();
            DataTable table = dal.Get_YearTrafficStatement(new DateTime(2026, 10, 1), new DateTime(2026, 10, 31, 23, 59, 59),
                " and u.Crdtm >= '2026-10-01 00:00:00' and u.Crdtm <= '2026-10-31 23:59:59'").Tables[0];
            Assert.Equal(2, table.Rows.Count);
            AssertCounts(Find(table, "Crdtm", "10"), 3, 1, 1, 1);
            AssertCounts(Find(table, "Crdtm", "合计"), 3, 1, 1, 1);
        }

        [Fact]
        public void TrafficStatementsReadTheHistoryTableNinetyDaysBack()
        {
            string name = TestData.Key("西门");
            int channel = Channel(name);
            ClearRange("2026-08-01", "2026-09-01 23:59:59");
            // history ids far above tc_usercrdtm's, so that InRecordID finds one row in the union of both
            DbHelperMySQL.ExecuteSql("alter table tc_usercrdtmhistory auto_increment = 100000000");
            int a = Pass("tc_usercrdtmhistory", channel, 0, 0, "2026-08-03 08:00:00");
            Pass("tc_usercrdtm", channel, 1, a, "2026-08-04 09:00:00");
            Pass("tc_usercrdtm", channel, 0, 0, "2026-08-04 08:30:00");
            // an out whose in record, up to endTime, is dated after it: not counted as out
            int b = Pass("tc_usercrdtmhistory", channel, 0, 0, "2026-09-01 08:00:00");
            Pass("tc_usercrdtm", channel, 1, b, "2026-08-31 10:00:00");
            DateTime start = new DateTime(2026, 8, 1);
            DateTime end = new DateTime(2026, 9, 30, 23, 59, 59);

            DataRow day = Find(dal.Get_DayTrafficStatement(start, end, " and Crdtm >= '2026-08-01' and Crdtm <= '2026-08-31 23:59:59'").Tables[0], "channelName", name);
            Assert.Equal(2, Convert.ToInt32(day["Time8"]));
            Assert.Equal(1, Convert.ToInt32(day["Time10"]));
            Assert.Equal(4, Convert.ToInt32(day["AllCount"]));

            string where = " and u.Crdtm >= '2026-08-01 00:00:00' and u.Crdtm <= '2026-08-31 23:59:59'";
            DataTable month = dal.Get_MonthTrafficStatement(start, end, where).Tables[0];
            AssertCounts(Find(month, "Crdtm", "03"), 1, 0, 0, 1);
            AssertCounts(Find(month, "Crdtm", "04"), 1, 1, 0, 0);
            AssertCounts(Find(month, "Crdtm", "31"), 0, 0, 0, 0);
            AssertCounts(Find(month, "Crdtm", "合计"), 2, 1, 0, 1);
            DataTable year = dal.Get_YearTrafficStatement(start, end, where).Tables[0];
            AssertCounts(Find(year, "Crdtm", "08"), 2, 1, 0, 1);
        }

        [Fact]
        public void ChargeStatements()
        {
            ClearRange("2024-01-01", "2024-12-31 23:59:59");
            string[] charges = { "2024-03-05 10:00:00", "2024-03-05 11:00:00", "2024-07-01 09:00:00" };
            foreach (string chargeDate in charges)
            {
                DbHelperMySQL.ExecuteSql("insert into tc_chargerecordinfo(CarCode, ChargeDate, ChargeAmount, RealChargeAmount, ReductionAmount, NotChargeAmount) values ('粤A1', '" + chargeDate + "', 10, 8, 2, 0)");
            }

            DataTable day = dal.Get_DayChargeStatement(DateTime.Now, DateTime.Now, "", "select count(*) as ChargeCount from tc_chargerecordinfo where ChargeDate between '2024-03-05' and '2024-03-05 23:59:59'").Tables[0];
            Assert.Equal(2, Convert.ToInt32(day.Rows[0]["ChargeCount"]));

            DataTable month = dal.Get_MonthChargeStatement(new DateTime(2024, 3, 1), new DateTime(2024, 3, 31), "").Tables[0];
            Assert.Equal(2, month.Rows.Count);
            DataRow march5 = Find(month, "ChargeDay", "2024-03-05");
            Assert.Equal(2, Convert.ToInt32(march5["ChargeCount"]));
            Assert.Equal(20m, march5["ChargeAmount"]);
            Assert.Equal(16m, Find(month, "ChargeDay", "合计")["RealChargeAmount"]);

            DataTable year = dal.Get_YearChargeStatement(new DateTime(2024, 1, 1), new DateTime(2024, 12, 31), "").Tables[0];
            Assert.Equal(3, year.Rows.Count);
            Assert.Equal(1, Convert.ToInt32(Find(year, "ChargeMonth", "2024-07")["ChargeCount"]));
            DataRow total = Find(year, "ChargeMonth", "合计");
            Assert.Equal(3, Convert.ToInt32(total["ChargeCount"]));
            Assert.Equal(6m, total["ReductionAmount"]);
        }
    }
}
