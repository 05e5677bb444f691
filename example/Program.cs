/*
 * Demonstrates the data-access classes through their interfaces. It adds an operator and tries two
 * logins, raises the same alarm twice, adds two tc_usercrdtm_in rows and compares counts, then
 * reads one page through the paging call. A time stamp from the current clock is appended to the
 * account, station and car codes, so repeated runs create distinct rows and the paging filter can
 * pick out this run's cars by suffix.
 */
using System;
using System.Data;
using DormeVo.IDAL;
using DormeVo.MySQLDAL;

namespace DormeVo.MySQLDAL.Example
{
    /// <summary>
    /// 示例：调用方通过DormeVo.IDAL接口使用数据访问类
    /// </summary>
    public class Program
    {
        public static void Main(string[] args)
        {
            Ipb_operator operators = new pb_operator();
            Itc_systemalarm alarms = new tc_systemalarm();
            Itc_usercrdtm_in carsIn = new tc_usercrdtm_in();
            Ipb_GetDataByStoredProcedure pages = new pb_GetDataByStoredProcedure();
            // Format HHmmss turns 14:05:09 into "140509".
            string key = DateTime.Now.ToString("HHmmss");

            // 操作员：新增后用正确与错误的密码登录
            Model.pb_operator op = new Model.pb_operator();
            op.LoginAccounts = "demo" + key;
            op.LoginPassword = "123456";
            op.OperatorName = "示例操作员";
            // The chained assignment gives all three dates the same instant.
            op.CreateDate = op.UpdateDate = op.DeleteDate = DateTime.Now;
            Console.WriteLine("Add operator {0}: {1} row", op.LoginAccounts, operators.Add(op));
            int operatorId;
            Console.WriteLine("Log in with the right password: {0}", operators.Check_UserLogin(op.LoginAccounts, "123456", out operatorId));
            Console.WriteLine("Log in with a wrong password: {0}", operators.Check_UserLogin(op.LoginAccounts, "654321", out operatorId));

            // 报警：60秒内同一岗亭、通道、类型的报警只记一次
            DateTime now = DateTime.Now;
            Console.WriteLine("Raise an alarm: {0}", alarms.Save_SystemAlarm(1, "S" + key, 3, "道闸未关", now, 60));
            // The channel, station, type and description match the first call, and the time is 10
            // seconds later, inside the 60-second window passed as the last argument.
            Console.WriteLine("Raise it again 10 seconds later: {0}", alarms.Save_SystemAlarm(1, "S" + key, 3, "道闸未关", now.AddSeconds(10), 60));

            // 场内车辆：两辆车入场后计数
            int before = carsIn.GetUserCrdtmInTop();
            foreach (string carCode in new[] { "粤A" + key, "粤B" + key })
            {
                Model.tc_usercrdtm_in car = new Model.tc_usercrdtm_in();
                car.CarCode = carCode;
                car.Crdtm = now;
                car.ChannelID = 1;
                carsIn.Add(car);
            }
            Console.WriteLine("Cars in the park: {0} before, {1} after two entries", before, carsIn.GetUserCrdtmInTop());

            // 分页：存储过程pro_GetRecordAsPage
            int total;
            // Page size 1 and page index 0, with a LIKE filter matching car codes that end with
            // this run's key, on table tc_usercrdtm_in ordered by RecordID with order type 1; the
            // total row count comes back through total.
            DataSet page = pages.Get_RecordPage(1, 0, "CarCode like '%" + key + "'", out total, "tc_usercrdtm_in", "RecordID", 1);
            Console.WriteLine("Page 1 of tc_usercrdtm_in, 1 a page: {0} of {1} rows, newest {2}", page.Tables[0].Rows.Count, total, page.Tables[0].Rows[0]["CarCode"]);
        }
    }
}
