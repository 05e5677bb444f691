/*
 * Builds MySQL statistics queries for traffic counts per hour of day, per day of month and per
 * month, and hands charge statistics to either caller-supplied SQL or stored procedures. Each
 * traffic method first counts the rows in tc_usercrdtmhistory. When startTime is at least 90 whole
 * days back and that table has rows, it queries tc_usercrdtm and tc_usercrdtmhistory joined with
 * UNION ALL; otherwise it queries tc_usercrdtm alone. The strWhere text is spliced into the SQL
 * after a "1=1" term, so a non-empty filter has to begin with a connective such as "and". The
 * class holds no state, and every query goes through the static DbHelperMySQL helpers.
 */
using DormeVo.DBUtility;
using DormeVo.IDAL;
using DormeVo.Model;
using System;
using System.Data;
using System.Text;
using MySql.Data.MySqlClient;
namespace DormeVo.MySQLDAL {
    /// <summary>
    /// Implements IView_statement with no fields, so one instance can serve any number of calls.
    /// </summary>
    public class view_statement : IView_statement {
        /// <summary>
        /// 获取 统计(日通行统计)
        /// </summary>
        /// <param name="strWhere">where条件</param>
        public DataSet Get_DayTrafficStatement(DateTime startTime, DateTime endTime, string strWhere) {
            StringBuilder strSql = new StringBuilder();
            // This runs on every call, even when startTime is recent. Its single scalar only
            // decides which branch below builds the SQL.
            DataSet historyCount = DbHelperMySQL.Query("select count(1) from tc_usercrdtmhistory");         
            #region 查看90天数据是否包含去历史数据库
            // TimeSpan.Days truncates, so a startTime 89 days and 23 hours back gives 89 and uses
            // the live table only. The null, table and row checks short-circuit, so Rows[0][0] is
            // read only when a row exists. A count of "0" also keeps the live-only branch. endTime
            // plays no part in the choice.
            if ((DateTime.Now - startTime).Days >= 90 && historyCount != null && historyCount.Tables.Count > 0 && historyCount.Tables[0].Rows.Count > 0 && historyCount.Tables[0].Rows[0][0].ToString() != "0") {
                // Seeding with "1=1 " means an empty strWhere still leaves a valid "where 1=1" in
                // both halves of the union.
                StringBuilder strSqlWhere = new StringBuilder("1=1 ");
                if (strWhere.Trim() != "") {
                    strSqlWhere.Append(strWhere);
                }
                // The inner select joins records to tc_channel and groups by channel name and
                // two-digit hour. The outer select pivots those counts into Time0 to Time23 by
                // matching the hour string, and AllCount adds all 24. For example, a channel with
                // 3 records at 08 and 2 at 17 gives Time8=3, Time17=2 and AllCount=5. A null Crdtm
                // becomes 'total', which matches no hour and so adds to no column. The same {0}
                // filter goes into both halves of the union, so any column it names must exist in
                // both tables.
                strSql.Append(string.Format(@"
select 
channelName,
sum(if(channelTotal='00',channelCount,0)) as Time0,
sum(if(channelTotal='01',channelCount,0)) as Time1,
sum(if(channelTotal='02',channelCount,0)) as Time2,
sum(if(channelTotal='03',channelCount,0)) as Time3,
sum(if(channelTotal='04',channelCount,0)) as Time4,
sum(if(channelTotal='05',channelCount,0)) as Time5,
sum(if(channelTotal='06',channelCount,0)) as Time6,
sum(if(channelTotal='07',channelCount,0)) as Time7,
sum(if(channelTotal='08',channelCount,0)) as Time8,
sum(if(channelTotal='09',channelCount,0)) as Time9,
sum(if(channelTotal='10',channelCount,0)) as Time10,
sum(if(channelTotal='11',channelCount,0)) as Time11,
sum(if(channelTotal='12',channelCount,0)) as Time12,
sum(if(channelTotal='13',channelCount,0)) as Time13,
sum(if(channelTotal='14',channelCount,0)) as Time14,
sum(if(channelTotal='15',channelCount,0)) as Time15,
sum(if(channelTotal='16',channelCount,0)) as Time16,
sum(if(channelTotal='17',channelCount,0)) as Time17,
sum(if(channelTotal='18',channelCount,0)) as Time18,
sum(if(channelTotal='19',channelCount,0)) as Time19,
sum(if(channelTotal='20',channelCount,0)) as Time20,
sum(if(channelTotal='21',channelCount,0)) as Time21,
sum(if(channelTotal='22',channelCount,0)) as Time22,
sum(if(channelTotal='23',channelCount,0)) as Time23,
sum(if(channelTotal='00',channelCount,0))+sum(if(channelTotal='01',channelCount,0))+
sum(if(channelTotal='02',channelCount,0))+sum(if(channelTotal='03',channelCount,0)) +
sum(if(channelTotal='04',channelCount,0))+sum(if(channelTotal='05',channelCount,0))+
sum(if(channelTotal='06',channelCount,0))+sum(if(channelTotal='07',channelCount,0)) +
sum(if(channelTotal='08',channelCount,0))+sum(if(channelTotal='09',channelCount,0))+
sum(if(channelTotal='10',channelCount,0))+sum(if(channelTotal='11',channelCount,0))+
sum(if(channelTotal='12',channelCount,0))+sum(if(channelTotal='13',channelCount,0))+
sum(if(channelTotal='14',channelCount,0))+sum(if(channelTotal='15',channelCount,0))+
sum(if(channelTotal='16',channelCount,0))+sum(if(channelTotal='17',channelCount,0))+
sum(if(channelTotal='18',channelCount,0))+sum(if(channelTotal='19',channelCount,0))+
sum(if(channelTotal='20',channelCount,0))+sum(if(channelTotal='21',channelCount,0))+
sum(if(channelTotal='22',channelCount,0))+sum(if(channelTotal='23',channelCount,0))
  AS AllCount
from
(
select 
c.channelName,
ifnull(date_format(Crdtm, '%H'),'total') as channelTotal,count(RecordID) as channelCount
from 
(
SELECT * FROM `tc_usercrdtm` where {0}

UNION ALL

SELECT * FROM `tc_usercrdtmhistory` where {0}
) t,tc_channel c  where t.ChannelID = c.ChannelID and 1=1", strSqlWhere.ToString()));
                // This closes the derived table aliased channel and folds its per-hour rows into
                // one row per channel. The join to tc_channel is inner, so channels with no
                // records in the filter get no row.
                strSql.Append("  group by c.channelName,date_format(Crdtm, '%H') \r\n) as channel\r\ngroup by channelName");
            } else {
                // This builds the same hourly pivot over tc_usercrdtm only. Here strWhere is
                // appended after "and 1=1" instead of through a placeholder.
                strSql.Append(string.Format(@"
select 
channelName,
sum(if(channelTotal='00',channelCount,0)) as Time0,
sum(if(channelTotal='01',channelCount,0)) as Time1,
sum(if(channelTotal='02',channelCount,0)) as Time2,
sum(if(channelTotal='03',channelCount,0)) as Time3,
sum(if(channelTotal='04',channelCount,0)) as Time4,
sum(if(channelTotal='05',channelCount,0)) as Time5,
sum(if(channelTotal='06',channelCount,0)) as Time6,
sum(if(channelTotal='07',channelCount,0)) as Time7,
sum(if(channelTotal='08',channelCount,0)) as Time8,
sum(if(channelTotal='09',channelCount,0)) as Time9,
sum(if(channelTotal='10',channelCount,0)) as Time10,
sum(if(channelTotal='11',channelCount,0)) as Time11,
sum(if(channelTotal='12',channelCount,0)) as Time12,
sum(if(channelTotal='13',channelCount,0)) as Time13,
sum(if(channelTotal='14',channelCount,0)) as Time14,
sum(if(channelTotal='15',channelCount,0)) as Time15,
sum(if(channelTotal='16',channelCount,0)) as Time16,
sum(if(channelTotal='17',channelCount,0)) as Time17,
sum(if(channelTotal='18',channelCount,0)) as Time18,
sum(if(channelTotal='19',channelCount,0)) as Time19,
sum(if(channelTotal='20',channelCount,0)) as Time20,
sum(if(channelTotal='21',channelCount,0)) as Time21,
sum(if(channelTotal='22',channelCount,0)) as Time22,
sum(if(channelTotal='23',channelCount,0)) as Time23,
sum(if(channelTotal='00',channelCount,0))+sum(if(channelTotal='01',channelCount,0))+
sum(if(channelTotal='02',channelCount,0))+sum(if(channelTotal='03',channelCount,0)) +
sum(if(channelTotal='04',channelCount,0))+sum(if(channelTotal='05',channelCount,0))+
sum(if(channelTotal='06',channelCount,0))+sum(if(channelTotal='07',channelCount,0)) +
sum(if(channelTotal='08',channelCount,0))+sum(if(channelTotal='09',channelCount,0))+
sum(if(channelTotal='10',channelCount,0))+sum(if(channelTotal='11',channelCount,0))+
sum(if(channelTotal='12',channelCount,0))+sum(if(channelTotal='13',channelCount,0))+
sum(if(channelTotal='14',channelCount,0))+sum(if(channelTotal='15',channelCount,0))+
sum(if(channelTotal='16',channelCount,0))+sum(if(channelTotal='17',channelCount,0))+
sum(if(channelTotal='18',channelCount,0))+sum(if(channelTotal='19',channelCount,0))+
sum(if(channelTotal='20',channelCount,0))+sum(if(channelTotal='21',channelCount,0))+
sum(if(channelTotal='22',channelCount,0))+sum(if(channelTotal='23',channelCount,0))
  AS AllCount
from
(
select 
channelName,
ifnull(date_format(Crdtm, '%H'),'total') as channelTotal,count(RecordID) as channelCount
from tc_usercrdtm t,tc_channel c    /*进出记录表，进出口记录表*/
where t.ChannelID = c.ChannelID and 1=1
"));
                // A blank or whitespace-only filter is skipped. Otherwise it is added after a
                // space, so it must start with a connective.
                if (strWhere.Trim() != "") {
                    strSql.Append(" " + strWhere);
                }
                strSql.Append("  group by channelName,date_format(Crdtm, '%H') \r\n) as channel\r\ngroup by channelName");
            }
            #endregion
            return DbHelperMySQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 获取 统计(月通行统计)
        /// </summary>
        /// <param name="strWhere">where条件</param>
        public DataSet Get_MonthTrafficStatement(DateTime startTime, DateTime endTime, string strWhere) {
            StringBuilder strSql = new StringBuilder();
            // This is the same history check as the hourly method: it decides whether older
            // records must be read from tc_usercrdtmhistory.
            DataSet historyCount = DbHelperMySQL.Query("select count(1) from tc_usercrdtmhistory");
            #region 查看90天数据是否包含去历史数据库
            if ((DateTime.Now - startTime).Days >= 90 && historyCount !=null && historyCount.Tables.Count > 0 && historyCount.Tables[0].Rows.Count>0 && historyCount.Tables[0].Rows[0][0].ToString() != "0") {
                StringBuilder strSqlWhere = new StringBuilder("1=1 ");
                if (strWhere.Trim() != "") {
                    strSqlWhere.Append(strWhere);
                }
                // The innermost select groups by calendar date WITH ROLLUP, which adds a
                // grand-total row whose date is null. InCount counts InorOut=0 rows. OutCount
                // counts InorOut=1 rows whose entry record, linked by InRecordID, is on or before
                // the exit date or is not found. InAllCount is InCount minus OutCount. The middle
                // select turns each date into its day-of-month string and the null rollup date
                // into the total label, converted to utf8. The entry set i only holds rows with
                // Crdtm up to endTime, so an exit whose entry is later counts as out. For example,
                // a day with 10 entries and 6 matched exits gives 10, 6 and 4 before clears are
                // taken off.
                strSql.Append(string.Format(@"
select 
Crdtm,  /*查询时间更改为 Utf8格式，否则会出现乱码*/
InCount,    /* 统计进入数量 */
OutCount,   /* 统计出场数量 */
ifnull(b.ClearCount,0) ClearCount,
(InAllCount-ifnull(b.ClearCount,0)) InAllCount  /* 统计场内数量 */ 
from
(  
select 
Convert(ifnull(date_format(Crdtm, '%d') ,'合计') using utf8) as Crdtm, /*Convert(ifnull(Crdtm,'合计') using utf8)  as Crdtm,*/  /*查询时间更改为 Utf8格式，否则会出现乱码*/
InCount,    /* 统计进入数量 */
OutCount,   /* 统计出场数量 */
InAllCount
from
(    
 select
    convert(u.Crdtm,Date)  as Crdtm,
    sum(case when u.InorOut=0 then 1 else 0 end)  as InCount,   /* 根据进出类型，统计进入数量*/
    sum(case when  (convert(i.Crdtm,Date) <= convert(u.Crdtm,Date) or i.Crdtm IS null) and  u.InorOut=1 then 1 else 0 end) as OutCount  ,/* 根据进出类型，统计出场数量*/
    sum(case when u.InorOut=0 then 1 else 0 end) -  sum(case when (convert(i.Crdtm,Date) <= convert(u.Crdtm,Date)or i.Crdtm IS null) 
        and  u.InorOut=1 then 1 else 0 end)  as InAllCount  /* 根据进出类型，统计场内数量*/ 
    from 
(
SELECT  *  FROM `tc_usercrdtm` u where {0}

UNION ALL

SELECT  *  FROM `tc_usercrdtmhistory` u where {0}
) u  
LEFT JOIN 
(
SELECT  *  FROM `tc_usercrdtm` where Crdtm<='{1}'

UNION ALL

SELECT * FROM `tc_usercrdtmhistory` where Crdtm<='{1}'
)i 
on u.InRecordID = i.Recordid ", strSqlWhere.ToString(), endTime.ToString("yyyy-MM-dd HH:mm:ss")));
                // The rollup is applied before the date is formatted, so the total row carries a
                // null date that the middle select labels.
                strSql.Append("  group by convert(u.Crdtm,Date)   with rollup ) as Record) Record /* 根据时间分组 */ ");
                // Every "Crdtm" in the caller's filter is renamed to "OperatorDate", so a date
                // range on records becomes the same range on clear records. Other column names
                // pass through unchanged and must exist in tc_clearcarinforecords.
                string clearWhere = strWhere.Replace("Crdtm", "OperatorDate");
                // This counts clear records per date with rollup and formats them the same way as
                // the record side. They are joined on that string, so day rows pair with day rows
                // and the total label pairs with the total label. A missing match gives ClearCount
                // 0, so the final InAllCount is entries minus exits minus clears.
                string clearJoin = @"left JOIN
(select Convert(ifnull(date_format(OperatorDate, '%d') ,'合计') using utf8) as OperatorDate, /*Convert(ifnull(Crdtm,'合计') using utf8)  as Crdtm,*/  /*查询时间更改为 Utf8格式，否则会出现乱码*/
ClearCount    /* 统计进入数量 */
from
( select convert(u.OperatorDate,Date) as OperatorDate,sum(1) ClearCount  FROM tc_clearcarinforecords u
where 1=1  " + clearWhere + "  group by convert(u.OperatorDate,Date)   with rollup) b) b on Record.Crdtm=b.OperatorDate  ORDER BY Crdtm";
                strSql.Append(clearJoin);
            } else {
                // This is the same daily query over tc_usercrdtm alone, self-joined for the entry
                // lookup. It has no endTime bound on the entry side.
                strSql.Append(@"
select 
Crdtm,  /*查询时间更改为 Utf8格式，否则会出现乱码*/
InCount,    /* 统计进入数量 */
OutCount,   /* 统计出场数量 */
ifnull(b.ClearCount,0) ClearCount,
(InAllCount-ifnull(b.ClearCount,0)) InAllCount  /* 统计场内数量 */ 
from
(  
select 
Convert(ifnull(date_format(Crdtm, '%d') ,'合计') using utf8) as Crdtm, /*Convert(ifnull(Crdtm,'合计') using utf8)  as Crdtm,*/  /*查询时间更改为 Utf8格式，否则会出现乱码*/
InCount,    /* 统计进入数量 */
OutCount,   /* 统计出场数量 */
InAllCount
from
(    
 select
    convert(u.Crdtm,Date)  as Crdtm,
    sum(case when u.InorOut=0 then 1 else 0 end)  as InCount,   /* 根据进出类型，统计进入数量*/
    sum(case when  (convert(i.Crdtm,Date) <= convert(u.Crdtm,Date) or i.Crdtm IS null) and  u.InorOut=1 then 1 else 0 end) as OutCount  ,/* 根据进出类型，统计出场数量*/
    sum(case when u.InorOut=0 then 1 else 0 end) -  sum(case when (convert(i.Crdtm,Date) <= convert(u.Crdtm,Date)or i.Crdtm IS null) 
        and  u.InorOut=1 then 1 else 0 end)  as InAllCount  /* 根据进出类型，统计场内数量*/ 
    from
    tc_usercrdtm u
    LEFT JOIN tc_usercrdtm i on u.InRecordID = i.Recordid
");
                // A WHERE clause is added only for a non-blank filter; otherwise every record in
                // the table is grouped.
                if (strWhere.Trim() != "") {
                    strSql.Append(" where 1=1 " + strWhere);
                }
                // This must follow the optional WHERE, because GROUP BY ... WITH ROLLUP closes
                // both derived tables that make up Record.
                strSql.Append("  group by convert(u.Crdtm,Date)   with rollup ) as Record) Record /* 根据时间分组 */ ");
                // This applies the same Crdtm to OperatorDate renaming as the history branch, so
                // both clear-record filters behave alike.
                string clearWhere = strWhere.Replace("Crdtm", "OperatorDate");
                // This has the same day-string join and ClearCount subtraction as the history
                // branch, and the same sort on the formatted Crdtm column.
                string clearJoin = @"left JOIN
(select Convert(ifnull(date_format(OperatorDate, '%d') ,'合计') using utf8) as OperatorDate, /*Convert(ifnull(Crdtm,'合计') using utf8)  as Crdtm,*/  /*查询时间更改为 Utf8格式，否则会出现乱码*/
ClearCount    /* 统计进入数量 */
from
( select convert(u.OperatorDate,Date) as OperatorDate,sum(1) ClearCount  FROM tc_clearcarinforecords u
where 1=1  " + clearWhere + "  group by convert(u.OperatorDate,Date)   with rollup) b) b on Record.Crdtm=b.OperatorDate  ORDER BY Crdtm";
                strSql.Append(clearJoin);
            }
            #endregion
            return DbHelperMySQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 获取 统计(年通行统计)
        /// </summary>
        /// <param name="strWhere">where条件</param>
        public DataSet Get_YearTrafficStatement(DateTime startTime, DateTime endTime, string strWhere) {
            StringBuilder strSql = new StringBuilder();
            // This is the same history check again, here for the yearly statement.
            DataSet historyCount = DbHelperMySQL.Query("select count(1) from tc_usercrdtmhistory");
            #region 查看90天数据是否包含去历史数据库
            // This uses the same 90-whole-day and non-empty-history test as the daily and hourly
            // methods.
            if ((DateTime.Now - startTime).Days >= 90 && historyCount != null && historyCount.Tables.Count > 0 && historyCount.Tables[0].Rows.Count > 0 && historyCount.Tables[0].Rows[0][0].ToString() != "0") {
                StringBuilder strSqlWhere = new StringBuilder("1=1 ");
                if (strWhere.Trim() != "") {
                    strSqlWhere.Append(strWhere);
                }
                // This has the same shape as the monthly query, but it groups by the two-digit
                // month '%m'. OutCount compares convert(...,char(7)), the leading year-month part
                // of each datetime string. So an exit counts when its entry is in the same or an
                // earlier month, or is absent. For example, an entry on the last day of month 03
                // with an exit early in month 04 counts as an exit in month 04. The month values
                // are already strings, so the middle select only replaces the null rollup value
                // with the total label.
                strSql.Append(string.Format(@"
select 
Crdtm,  /*查询时间更改为 Utf8格式，否则会出现乱码*/
InCount,    /* 统计进入数量 */
OutCount,   /* 统计出场数量 */
ifnull(b.ClearCount,0) ClearCount,
(InAllCount-ifnull(b.ClearCount,0)) InAllCount  /* 统计场内数量 */ 
from
(  
select 
Convert(ifnull(Crdtm,'合计') using utf8)  as Crdtm,  /*查询时间更改为 Utf8格式，否则会出现乱码*/
InCount,    /* 统计进入数量 */
OutCount,   /* 统计出场数量 */
InAllCount
from
(   
   select 
    date_format(u.Crdtm, '%m') as  Crdtm, /* convert(u.Crdtm,char(7)) 原来统计方式将 日期格式转换字符串统计*/
    sum(case when  u.InorOut=0 then 1 else 0 end) as  InCount ,
    sum(case when (convert(i.Crdtm,char(7))<= convert(u.Crdtm,char(7)) or i.Crdtm IS null) and  u.InorOut=1 then 1 else 0 end) as OutCount ,
    sum(case when u.InorOut=0 then 1 else 0 end) -  sum(case when (convert(i.Crdtm,char(7))<= convert(u.Crdtm,char(7)) or i.Crdtm IS null) 
         and  u.InorOut=1 then 1 else 0 end)  as InAllCount
    from 
(
SELECT * FROM `tc_usercrdtm` u where {0}

UNION ALL

SELECT * FROM `tc_usercrdtmhistory` u where {0}
) u 
LEFT JOIN 
(
SELECT * FROM `tc_usercrdtm` where Crdtm<='{1}'

UNION ALL

SELECT * FROM `tc_usercrdtmhistory` where Crdtm<='{1}'
) i on u.InRecordID = i.Recordid", strSqlWhere.ToString(), endTime.ToString("yyyy-MM-dd HH:mm:ss")));
                // Grouping on the formatted month merges the same month number across different
                // years into one row.
                strSql.Append(" group by   date_format(u.Crdtm, '%m') with rollup ) as Record) Record  /* 根据时间分组 */ ");
                // This renames the filter columns so the clear records get the same range as the
                // traffic records.
                string clearWhere = strWhere.Replace("Crdtm", "OperatorDate");
                // Clear records are grouped by '%m' with rollup, so their month strings and total
                // label line up with Record.Crdtm for the join.
                string clearJoin = @"left JOIN
(select Convert(ifnull(OperatorDate ,'合计') using utf8) as OperatorDate, /*Convert(ifnull(Crdtm,'合计') using utf8)  as Crdtm,*/  /*查询时间更改为 Utf8格式，否则会出现乱码*/
ClearCount    /* 统计进入数量 */
from
( select date_format(u.OperatorDate,'%m') as OperatorDate,sum(1) ClearCount  FROM tc_clearcarinforecords u
where 1=1 " + clearWhere + "  group by date_format(u.OperatorDate,'%m')   with rollup)b ) b on Record.Crdtm=b.OperatorDate  ORDER BY Crdtm";
                strSql.Append(clearJoin);
            } else {
                // This is the same monthly aggregation over tc_usercrdtm alone, self-joined on
                // InRecordID.
                strSql.Append(@"
select 
Crdtm,  /*查询时间更改为 Utf8格式，否则会出现乱码*/
InCount,    /* 统计进入数量 */
OutCount,   /* 统计出场数量 */
ifnull(b.ClearCount,0) ClearCount,
(InAllCount-ifnull(b.ClearCount,0)) InAllCount  /* 统计场内数量 */ 
from
(  
select 
Convert(ifnull(Crdtm,'合计') using utf8)  as Crdtm,  /*查询时间更改为 Utf8格式，否则会出现乱码*/
InCount,    /* 统计进入数量 */
OutCount,   /* 统计出场数量 */
InAllCount
from
(   
   select 
    date_format(u.Crdtm, '%m') as  Crdtm, /* convert(u.Crdtm,char(7)) 原来统计方式将 日期格式转换字符串统计*/
    sum(case when  u.InorOut=0 then 1 else 0 end) as  InCount ,
    sum(case when (convert(i.Crdtm,char(7))<= convert(u.Crdtm,char(7)) or i.Crdtm IS null) and  u.InorOut=1 then 1 else 0 end) as OutCount ,
    sum(case when u.InorOut=0 then 1 else 0 end) -  sum(case when (convert(i.Crdtm,char(7))<= convert(u.Crdtm,char(7)) or i.Crdtm IS null) 
         and  u.InorOut=1 then 1 else 0 end)  as InAllCount
    from
    tc_usercrdtm u
    LEFT JOIN tc_usercrdtm i on u.InRecordID = i.Recordid
");
                // Without a filter, every record in the table is counted.
                if (strWhere.Trim() != "") {
                    strSql.Append(" where 1=1 " + strWhere);
                }
                // The grouping and rollup match the history branch, so both branches return the
                // same columns.
                strSql.Append(" group by   date_format(u.Crdtm, '%m') with rollup ) as Record) Record  /* 根据时间分组 */ ");
                // This uses the same renaming as the history branch, which keeps the clear-record
                // filter in step with the traffic filter.
                string clearWhere = strWhere.Replace("Crdtm", "OperatorDate");
                // This is the same month-keyed clear-count join as the history branch, sorted on
                // the month string.
                string clearJoin = @"left JOIN
(select Convert(ifnull(OperatorDate ,'合计') using utf8) as OperatorDate, /*Convert(ifnull(Crdtm,'合计') using utf8)  as Crdtm,*/  /*查询时间更改为 Utf8格式，否则会出现乱码*/
ClearCount    /* 统计进入数量 */
from
( select date_format(u.OperatorDate,'%m') as OperatorDate,sum(1) ClearCount  FROM tc_clearcarinforecords u
where 1=1 " + clearWhere + "  group by date_format(u.OperatorDate,'%m')   with rollup)b ) b on Record.Crdtm=b.OperatorDate  ORDER BY Crdtm";
                strSql.Append(clearJoin);
            }
            #endregion
            return DbHelperMySQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 获取 统计（日收费统计）
        /// </summary>
        /// <param name="strWhere">where条件</param>
        public DataSet Get_DayChargeStatement(DateTime startTime, DateTime endTime, string strWhere, string strSql) {
            // The caller builds the whole query text. Only strSql is read here, and it is run
            // unchanged.
            return DbHelperMySQL.Query(strSql);
        }

        /// <summary>
        /// 获取 统计（月收费统计）
        /// </summary>
        /// <param name="strWhere">where条件</param>
        public DataSet Get_MonthChargeStatement(DateTime startTime, DateTime endTime, string strWhere) {
           //开始时间转化为月份
            string time = startTime.ToString("yyyy-MM");
            // The procedure gets one VarChar(50) parameter named ?strSqlWhere, which carries the
            // month string from startTime in yyyy-MM form, for example 7 characters for any March.
            MySqlParameter[] parameters = {
					new MySqlParameter("?strSqlWhere", MySqlDbType.VarChar,50)
           	};
            // Only the month of startTime reaches the procedure; endTime and strWhere are not
            // passed.
            parameters[0].Value = time;
            // RunProcedure names the returned table "ds". Which rows come back depends on
            // pro_GetMonthChargeStatement.
            return DbHelperMySQL.RunProcedure("pro_GetMonthChargeStatement", parameters, "ds");
        }

        /// <summary>
        /// 获取 统计（年收费统计）
        /// </summary>
        /// <param name="strWhere">where条件</param>
        public DataSet Get_YearChargeStatement(DateTime startTime, DateTime endTime, string strWhere) {
            //开始时间转化为年份
            string time = startTime.ToString("yyyy");
            // This uses the same single-parameter layout as the monthly method, here filled with a
            // four-digit year.
            MySqlParameter[] parameters = {
					new MySqlParameter("?strSqlWhere", MySqlDbType.VarChar,50)
           	};
            // Only the year of startTime is passed, so any range inside one year gives the same
            // call.
            parameters[0].Value = time;
            // The result table is again named "ds", with rows shaped by
            // pro_GetYearChargeStatement.
            return DbHelperMySQL.RunProcedure("pro_GetYearChargeStatement", parameters, "ds");
        }

    }
}
