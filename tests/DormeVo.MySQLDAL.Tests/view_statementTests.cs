/*
 * Tests the view_statement traffic and charge reports per day, month and year on a live MySQL
 * database. Each test first wipes its date range with ClearRange, then seeds passes through Pass
 * and clearing or charge rows with raw SQL. It then finds a report row by a key column and checks
 * its counts. Month and HistoryMonth sit on either side of the age at which the reports also read
 * tc_usercrdtmhistory. Rows are keyed by zero-padded day or month text, and each report has a 合计
 * row for totals.
 */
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
        /// 40天前所在的月：开始时间不到90天前，统计只读tc_usercrdtm
        /// </summary>
        private static readonly DateTime Month = FirstDay(DateTime.Now.AddDays(-40));

        /// <summary>
        /// 130天前所在的月：开始时间90天以前，统计也读tc_usercrdtmhistory
        /// </summary>
        private static readonly DateTime HistoryMonth = FirstDay(DateTime.Now.AddDays(-130));

        private static DateTime FirstDay(DateTime time)
        {
            // Truncates to midnight on the first of the month, so seeded times built from it stay
            // inside that month.
            return new DateTime(time.Year, time.Month, 1);
        }

        private static string Text(DateTime time)
        {
            // Gives MySQL datetime text on a 24-hour clock, for use inside quoted SQL literals.
            return time.ToString("yyyy-MM-dd HH:mm:ss");
        }

        private static string Where(DateTime from, DateTime to)
        {
            // Builds the extra filter the month and year reports take. Both bounds are inclusive,
            // and the column is qualified by the alias u, while the day report is handed an
            // unqualified Crdtm filter.
            return " and u.Crdtm >= '" + Text(from) + "' and u.Crdtm <= '" + Text(to) + "'";
        }

        /// <summary>
        /// 写一条进出记录，返回其RecordID
        /// </summary>
        private static int Pass(string table, int channelId, int inOrOut, int inRecordId, string crdtm)
        {
            // An out pass (InOrOut 1) points to its in pass through InRecordID, and in passes use
            // 0. The new id is read back as the table's max RecordID.
            DbHelperMySQL.ExecuteSql("insert into " + table + "(CarCode, ChannelID, InOrOut, InRecordID, Crdtm) values ('" + TestData.Key("粤") + "', " + channelId + ", " + inOrOut + ", " + inRecordId + ", '" + crdtm + "')");
            return Convert.ToInt32(DbHelperMySQL.GetSingle("select max(RecordID) from " + table));
        }

        private static void ClearRange(string from, string to)
        {
            // Clears passes, clearing records and charges with inclusive bounds, so rows left by
            // earlier runs cannot change the counts.
            DbHelperMySQL.ExecuteSql("delete from tc_usercrdtm where Crdtm between '" + from + "' and '" + to + "'");
            DbHelperMySQL.ExecuteSql("delete from tc_usercrdtmhistory where Crdtm between '" + from + "' and '" + to + "'");
            DbHelperMySQL.ExecuteSql("delete from tc_clearcarinforecords where OperatorDate between '" + from + "' and '" + to + "'");
            DbHelperMySQL.ExecuteSql("delete from tc_chargerecordinfo where ChargeDate between '" + from + "' and '" + to + "'");
        }

        private static int Channel(string name)
        {
            int id = TestData.Number();
            // Registers a named channel so the day report's row for it can be found by
            // channelName.
            DbHelperMySQL.ExecuteSql("insert into tc_channel(ChannelID, ChannelName) values (" + id + ", '" + name + "')");
            return id;
        }

        private static DataRow Find(DataTable table, string column, string value)
        {
            foreach (DataRow row in table.Rows)
            {
                // Compares the column's text form, so keys must be given exactly as the report
                // renders them, such as "05".
                if (row[column].ToString() == value) return row;
            }
            // Fails the test, naming the key that was not found.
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
        /// Month的5日：A进出；6日：B、C进，清理一辆
        /// </summary>
        private static void WriteMonth()
        {
            // Clears the whole month, from its first second to its last.
            ClearRange(Text(Month), Text(Month.AddMonths(1).AddSeconds(-1)));
            // AddDays(4) is the 5th: car A enters at 08:00, and the out pass at 18:00 points to
            // A's RecordID.
            int a = Pass("tc_usercrdtm", 1, 0, 0, Text(Month.AddDays(4).AddHours(8)));
            Pass("tc_usercrdtm", 1, 1, a, Text(Month.AddDays(4).AddHours(18)));
            Pass("tc_usercrdtm", 1, 0, 0, Text(Month.AddDays(5).AddHours(9)));
            Pass("tc_usercrdtm", 1, 0, 0, Text(Month.AddDays(5).AddHours(10)));
            // The clearing record is dated the 6th at 12:00, so it counts on that day.
            DbHelperMySQL.ExecuteSql("insert into tc_clearcarinforecords(OperatorDate) values ('" + Text(Month.AddDays(5).AddHours(12)) + "')");
        }

        [Fact]
        public void DayTrafficStatement()
        {
            string name = TestData.Key("东门");
            int channel = Channel(name);
            // The range runs from midnight three days back to 23:59:59 of that day.
            DateTime day = DateTime.Now.Date.AddDays(-3), dayEnd = day.AddDays(1).AddSeconds(-1);
            ClearRange(Text(day), Text(dayEnd));
            // 08:05 and 08:55 both fall in hour 8, the out pass at 17:00 falls in hour 17 and hour
            // 9 stays empty, for three passes in all.
            Pass("tc_usercrdtm", channel, 0, 0, Text(day.AddMinutes(8 * 60 + 5)));
            Pass("tc_usercrdtm", channel, 0, 0, Text(day.AddMinutes(8 * 60 + 55)));
            Pass("tc_usercrdtm", channel, 1, 0, Text(day.AddHours(17)));
            DataTable table = dal.Get_DayTrafficStatement(day, dayEnd, " and Crdtm >= '" + Text(day) + "' and Crdtm <= '" + Text(dayEnd) + "'").Tables[0];
            DataRow row = Find(table, "channelName", name);
            Assert.Equal(2, Convert.ToInt32(row["Time8"]));
            Assert.Equal(1, Convert.ToInt32(row["Time17"]));
            Assert.Equal(0, Convert.ToInt32(row["Time9"]));
            Assert.Equal(3, Convert.ToInt32(row["AllCount"]));
        }

        [Fact]
        public void MonthTrafficStatement()
        {
            WriteMonth();
            DateTime end = Month.AddMonths(1).AddSeconds(-1);
            DataTable table = dal.Get_MonthTrafficStatement(Month, end, Where(Month, end)).Tables[0];
            // Only the 5th and the 6th have activity, so the report has those two rows plus the
            // total.
            Assert.Equal(3, table.Rows.Count);
            // The 5th has A's in and its matched out. The 6th has two ins and the clearing.
            AssertCounts(Find(table, "Crdtm", "05"), 1, 1, 0, 0);
            AssertCounts(Find(table, "Crdtm", "06"), 2, 0, 1, 1);
            AssertCounts(Find(table, "Crdtm", "合计"), 3, 1, 1, 1);
        }

        [Fact]
        public void YearTrafficStatement()
        {
            WriteMonth();
            DateTime end = Month.AddMonths(1).AddSeconds(-1);
            DataTable table = dal.Get_YearTrafficStatement(Month, end, Where(Month, end)).Tables[0];
            Assert.Equal(2, table.Rows.Count);
            // The year report folds the month into one row keyed by its two-digit number, with the
            // same counts as the total.
            AssertCounts(Find(table, "Crdtm", Month.ToString("MM")), 3, 1, 1, 1);
            AssertCounts(Find(table, "Crdtm", "合计"), 3, 1, 1, 1);
        }

        [Fact]
        public void TrafficStatementsReadTheHistoryTableNinetyDaysBack()
        {
            string name = TestData.Key("西门");
            int channel = Channel(name);
            DateTime start = HistoryMonth, next = HistoryMonth.AddMonths(1);
            ClearRange(Text(start), Text(next.AddDays(1).AddSeconds(-1)));
            // history ids far above tc_usercrdtm's, so that InRecordID finds one row in the union of both
            DbHelperMySQL.ExecuteSql("alter table tc_usercrdtmhistory auto_increment = 100000000");
            // A enters on the 3rd at 08:00 in the history table. Its out pass is on the 4th at
            // 09:00, with another in on the 4th at 08:30.
            int a = Pass("tc_usercrdtmhistory", channel, 0, 0, Text(start.AddDays(2).AddHours(8)));
            Pass("tc_usercrdtm", channel, 1, a, Text(start.AddDays(3).AddHours(9)));
            Pass("tc_usercrdtm", channel, 0, 0, Text(start.AddDays(3).AddMinutes(8 * 60 + 30)));
            // an out whose in record, up to endTime, is dated after it: not counted as out
            int b = Pass("tc_usercrdtmhistory", channel, 0, 0, Text(next.AddHours(8)));
            // This out pass lies on the last day of the start month, before the in pass it points
            // to.
            Pass("tc_usercrdtm", channel, 1, b, Text(next.AddDays(-1).AddHours(10)));
            DateTime end = next.AddMonths(1).AddSeconds(-1);

            // The filter covers only the start month yet finds 4 passes. Hour 8 holds A's in from
            // history plus the 08:30 in, hour 10 holds the last-day out, and A's out at 09:00
            // makes the fourth. b's in lies past the filter.
            DataRow day = Find(dal.Get_DayTrafficStatement(start, end, " and Crdtm >= '" + Text(start) + "' and Crdtm <= '" + Text(next.AddSeconds(-1)) + "'").Tables[0], "channelName", name);
            Assert.Equal(2, Convert.ToInt32(day["Time8"]));
            Assert.Equal(1, Convert.ToInt32(day["Time10"]));
            Assert.Equal(4, Convert.ToInt32(day["AllCount"]));

            string where = Where(start, next.AddSeconds(-1));
            // Tracing the month report: the 3rd shows one in with InAllCount 1, the 4th one in and
            // A's out, and the last day shows nothing. The total is 2 ins, 1 out and InAllCount 1.
            DataTable month = dal.Get_MonthTrafficStatement(start, end, where).Tables[0];
            AssertCounts(Find(month, "Crdtm", "03"), 1, 0, 0, 1);
            AssertCounts(Find(month, "Crdtm", "04"), 1, 1, 0, 0);
            AssertCounts(Find(month, "Crdtm", next.AddDays(-1).ToString("dd")), 0, 0, 0, 0);
            AssertCounts(Find(month, "Crdtm", "合计"), 2, 1, 0, 1);
            DataTable year = dal.Get_YearTrafficStatement(start, end, where).Tables[0];
            // The year report sums those days into the start month's row.
            AssertCounts(Find(year, "Crdtm", start.ToString("MM")), 2, 1, 0, 1);
        }

        [Fact]
        public void ChargeStatements()
        {
            // Clears a whole year and seeds three charges of 10 with 8 paid, 2 reduced and 0 owed:
            // two on one day and one in a later month.
            ClearRange("2024-01-01", "2024-12-31 23:59:59");
            string[] charges = { "2024-03-05 10:00:00", "2024-03-05 11:00:00", "2024-07-01 09:00:00" };
            foreach (string chargeDate in charges)
            {
                DbHelperMySQL.ExecuteSql("insert into tc_chargerecordinfo(CarCode, ChargeDate, ChargeAmount, RealChargeAmount, ReductionAmount, NotChargeAmount) values ('粤A1', '" + chargeDate + "', 10, 8, 2, 0)");
            }

            // The last argument supplies the whole query, here a count of the charges on the day
            // with two of them.
            DataTable day = dal.Get_DayChargeStatement(DateTime.Now, DateTime.Now, "", "select count(*) as ChargeCount from tc_chargerecordinfo where ChargeDate between '2024-03-05' and '2024-03-05 23:59:59'").Tables[0];
            Assert.Equal(2, Convert.ToInt32(day.Rows[0]["ChargeCount"]));

            // The month report has one row per day with charges plus the total. On the day with
            // two charges the amounts 10 + 10 give 20, and the real amounts 8 + 8 give 16.
            DataTable month = dal.Get_MonthChargeStatement(new DateTime(2024, 3, 1), new DateTime(2024, 3, 31), "").Tables[0];
            Assert.Equal(2, month.Rows.Count);
            DataRow march5 = Find(month, "ChargeDay", "2024-03-05");
            Assert.Equal(2, Convert.ToInt32(march5["ChargeCount"]));
            Assert.Equal(20m, march5["ChargeAmount"]);
            Assert.Equal(16m, Find(month, "ChargeDay", "合计")["RealChargeAmount"]);

            // The year report groups by month: two months with charges plus the total, where three
            // reductions of 2 give 6.
            DataTable year = dal.Get_YearChargeStatement(new DateTime(2024, 1, 1), new DateTime(2024, 12, 31), "").Tables[0];
            Assert.Equal(3, year.Rows.Count);
            Assert.Equal(1, Convert.ToInt32(Find(year, "ChargeMonth", "2024-07")["ChargeCount"]));
            DataRow total = Find(year, "ChargeMonth", "合计");
            Assert.Equal(3, Convert.ToInt32(total["ChargeCount"]));
            Assert.Equal(6m, total["ReductionAmount"]);
        }
    }
}
