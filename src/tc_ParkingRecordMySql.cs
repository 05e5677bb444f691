/*
 * Reads three kinds of recognition records from MySQL (area video records, license recognitions
 * and terminal stop-sign records) and maps each row into an AreaVideoRecord, CameraRecord or
 * TerminalStopSignRecord. Every record query, whether a list, a count or a single lookup, first
 * keeps only the newest row per group by taking MAX(RecordId) grouped on a key. It then left-joins
 * node and area tables, plus parking tables for recognitions. BuildWhere turns a
 * ParkingRecordFilter into a WHERE fragment over alias L and its MySqlParameter array;
 * QuoteGroupColumns checks and backtick-quotes caller grouping columns before they enter GROUP BY.
 * Most methods skip the database and return an empty, zero or null result when BaseDao.CONN_STRING
 * is empty.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DormeVo.DBUtility;
using System.Data.Common;
using DormeVo.Model;
using System.Data;
using System.Collections.ObjectModel;
using System.Globalization;
using MySql.Data.MySqlClient;

namespace DormeVo.MySQLDAL
{
    /// <summary>
    /// Overrides the tc_ParkingRecord members with MySQL queries; it declares no fields, so each
    /// call builds its SQL text and parameter array afresh and reads only through Database.
    /// </summary>
    public class tc_ParkingRecordMySql : tc_ParkingRecord
    {
        /// <summary>
        /// 根据查询条件查询车辆信息列表 (带分页，且PageIndex为0时，查询第一页)
        /// </summary>
        /// <param name="filter">查询条件</param>
        /// <param name="pageIndex">起始行索引(从0开始)</param>
        /// <param name="pageSize">每页显示记录数</param>
        /// <returns>车辆信息列表</returns>
        public override Collection<AreaVideoRecord> FindByFilterAreaVideoRecord(
            ParkingRecordFilter filter, int pageIndex, int pageSize)
        {
            // Built before either page shape so both share one fragment and one parameter array;
            // BuildWhere throws ArgumentNullException for a null filter before any SQL is formed.
            KeyValuePair<string, MySqlParameter[]> whereConditionAndParams = BuildWhere(filter);

            var records = new Collection<AreaVideoRecord>(); //返回值

            string commandText;
            //当PageIndex为0时，查询第一页
            if (pageIndex == 0)
            {
                // First page: the newest row per plate, highest RecordId first, cut to pageSize
                // rows. The fragment always begins with 1 = 1, so WHERE {1} stays valid SQL even
                // when the filter sets nothing.
                commandText = string.Format(CultureInfo.InvariantCulture,
@"SELECT 
                L.RecordId, 
                L.InTime, 
                L.LicensePlateNumber, 
                L.ImgName,
                L.CameraRangeId,
                gd_AreaNode.NodeId,
                gd_Area.AreaId,
                gd_Area.AreaName

                FROM (SELECT MAX(RecordId) AS MaxID FROM gd_AreaVideoRecord GROUP BY LicensePlateNumber) AS aMax
                LEFT JOIN gd_AreaVideoRecord AS L ON aMax.MaxId = L.RecordId
                LEFT JOIN dv_Camera_AreaVideoRange ON  L.CameraRangeId    =   dv_Camera_AreaVideoRange.RecordId
                LEFT JOIN gd_AreaNode              ON  dv_Camera_AreaVideoRange.NodeId  =   gd_AreaNode.NodeId
                LEFT JOIN gd_Area                  ON  gd_AreaNode.AreaId               =   gd_Area.AreaId
                WHERE {1}
                ORDER BY L.RecordId DESC limit {0}", pageSize, whereConditionAndParams.Key);
            }
            else
            {
                // Later pages use keyset paging instead of OFFSET. The inner query takes the first
                // pageIndex*pageSize matching rows, and the outer query keeps matching rows whose
                // RecordId is below the smallest of them. Example: pageIndex 2 and pageSize 10 put
                // limit 20 inside, so the outer query returns rows 21 to 30. If 20 or fewer rows
                // match, the inner set already holds all of them and the page is empty. The
                // fragment appears twice, and the same named parameters fill both copies.
                commandText = string.Format(CultureInfo.InvariantCulture, @"
                SELECT 
                    L.RecordId, 
                    L.InTime, 
                    L.LicensePlateNumber, 
                    L.ImgName,
                    L.CameraRangeId,
                    gd_AreaNode.NodeId,
                    gd_Area.AreaId,
                    gd_Area.AreaName
                FROM (SELECT MAX(RecordId) AS MaxID FROM gd_AreaVideoRecord GROUP BY LicensePlateNumber) AS aMax
                LEFT JOIN gd_AreaVideoRecord AS L ON aMax.MaxId = L.RecordId
                LEFT JOIN dv_Camera_AreaVideoRange ON  L.CameraRangeId    =   dv_Camera_AreaVideoRange.RecordId
                LEFT JOIN gd_AreaNode              ON  dv_Camera_AreaVideoRange.NodeId  =   gd_AreaNode.NodeId
                LEFT JOIN gd_Area                  ON  gd_AreaNode.AreaId               =   gd_Area.AreaId
                WHERE
                    L.RecordId < 
                        (
                            SELECT
                                MIN(RecordId) AS MinRecordId
                            FROM 
                                (
                                    SELECT 
                                        L.RecordId
                                    FROM (SELECT MAX(RecordId) AS MaxID FROM gd_AreaVideoRecord GROUP BY LicensePlateNumber) AS aMax
                                    LEFT JOIN gd_AreaVideoRecord AS L ON aMax.MaxId = L.RecordId
                                    LEFT JOIN dv_Camera_AreaVideoRange ON  L.CameraRangeId    =   dv_Camera_AreaVideoRange.RecordId
                                    LEFT JOIN gd_AreaNode              ON  dv_Camera_AreaVideoRange.NodeId  =   gd_AreaNode.NodeId
                                    LEFT JOIN gd_Area                  ON  gd_AreaNode.AreaId               =   gd_Area.AreaId
                                    WHERE {2}
                                    ORDER BY RecordId DESC limit {1}
                                ) DERIVEDTBL
                        )
                    AND {2}
                ORDER BY L.RecordId DESC limit {0}", pageSize, (pageIndex * pageSize), whereConditionAndParams.Key);
            }

            // Exceptions from running the query or from mapping a row propagate to the caller, so
            // a type mismatch in any column ends the whole call without a partial list.
            try
            {
                // With no connection string the query is never run, and the empty collection
                // created above is returned.
                if (!string.IsNullOrEmpty(BaseDao.CONN_STRING))
                {
                    // The using block disposes the reader, which closes it even when a row fails
                    // to map.
                    using (DbDataReader reader = Database.ExecuteReader(CommandType.Text, commandText, whereConditionAndParams.Value))
                    {
                        while (reader.Read())
                        {
                            AreaVideoRecord record = new AreaVideoRecord();

                            record.RecordId = reader.GetInt32(0);

                            // InTime keeps its default value when the column is NULL, and a
                            // non-NULL value is converted with the invariant culture.
                            object tmp = reader.GetValue(1);
                            if (tmp != DBNull.Value)
                                record.InTime = Convert.ToDateTime(tmp, CultureInfo.InvariantCulture);
                            record.LicensePlateNumber = reader.GetString(2);

                            // A NULL image name maps to null here, whereas the single-plate lookup
                            // further down uses the same rule.
                            record.ImgName = reader.IsDBNull(3) ? null : reader.GetString(3);
                            record.CameraRangeId = reader.GetInt32(4);

                            // Ordinal 5 is the joined node id. It is NULL when the camera range
                            // row or the node row is missing, and then AreaId and AreaName are
                            // also left unset. The unboxing cast needs the value to arrive boxed
                            // as an int.
                            tmp = reader.GetValue(5);
                            if (tmp != DBNull.Value)
                            {
                                record.NodeId = (int)tmp;
                                record.AreaId = reader.GetInt32(6);
                                record.AreaName = reader.IsDBNull(7) ? null : reader.GetString(7);
                            }

                            records.Add(record);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }

            return records;
        }

        /// <summary>
        /// 根据查询条件查询有多少条记录
        /// </summary>
        /// <param name="filter">查询条件</param>
        /// <returns>符合查询条件的记录数</returns>
        public override int FindCountByFilterAreaVideoRecord(ParkingRecordFilter filter)
        {
            // Counts with the same grouping, joins and fragment as the paged list, so the total
            // equals the number of rows all its pages return together. For example, 25 rows with
            // pageSize 10 span pages 0 to 2.
            KeyValuePair<string, MySqlParameter[]> whereConditionAndParams = BuildWhere(filter);

            string commandText = string.Format(CultureInfo.InvariantCulture,
                  @"SELECT COUNT(L.RecordId) 
                  FROM (SELECT MAX(RecordId) AS MaxID FROM gd_AreaVideoRecord GROUP BY LicensePlateNumber) AS aMax 
                  LEFT JOIN gd_AreaVideoRecord AS L ON aMax.MaxId = L.RecordId
                  LEFT JOIN dv_Camera_AreaVideoRange ON  L.CameraRangeId    =   dv_Camera_AreaVideoRange.RecordId
                  LEFT JOIN gd_AreaNode              ON  dv_Camera_AreaVideoRange.NodeId  =   gd_AreaNode.NodeId
                  LEFT JOIN gd_Area                  ON  gd_AreaNode.AreaId               =   gd_Area.AreaId
                  WHERE {0}",
                whereConditionAndParams.Key);

            // tmp stays null without a connection string, and the conversion below turns that into
            // 0. COUNT itself returns a 64-bit value, which Convert.ToInt32 narrows to int.
            object tmp = null;
            if (!string.IsNullOrEmpty(BaseDao.CONN_STRING))
            {
                tmp = Database.ExecuteScalar(CommandType.Text, commandText, whereConditionAndParams.Value);
            }

            return Convert.ToInt32(tmp == null ? 0 : tmp, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 根据查询条件查询车辆信息列表 
        /// </summary>
        /// <param name="filter">查询条件</param>
        /// <returns>车辆信息列表</returns>
        public override Collection<AreaVideoRecord> FindByFilterAreaVideoRecord(ParkingRecordFilter filter)
        {
            var records = new Collection<AreaVideoRecord>(); //返回值

            KeyValuePair<string, MySqlParameter[]> whereConditionAndParams = BuildWhere(filter);

            //不带分页
            string commandText = string.Format(CultureInfo.InvariantCulture,
            @"

select RecordId ,InTime,LicensePlateNumber,ImgName,CameraRangeId,NodeId,AreaId,AreaName,(@rownum:=@rownum+1) as orderId
FROM
(
(
SELECT             
                L.RecordId, 
                L.InTime, 
                L.LicensePlateNumber, 
                L.ImgName,
                L.CameraRangeId,
                gd_AreaNode.NodeId,
                gd_Area.AreaId,
                gd_Area.AreaName
                  FROM (SELECT MAX(RecordId) AS MaxID FROM gd_AreaVideoRecord GROUP BY LicensePlateNumber) AS aMax 
                  LEFT JOIN gd_AreaVideoRecord AS L ON aMax.MaxId = L.RecordId
                  LEFT JOIN dv_Camera_AreaVideoRange ON  L.CameraRangeId    =   dv_Camera_AreaVideoRange.RecordId
                  LEFT JOIN gd_AreaNode              ON  dv_Camera_AreaVideoRange.NodeId  =   gd_AreaNode.NodeId
                  LEFT JOIN gd_Area                  ON  gd_AreaNode.AreaId               =   gd_Area.AreaId
                  WHERE {0}  
                  order by L.RecordId desc limit 18446744073709551615) a,
(select  @rownum :=0 ) b
)",
            whereConditionAndParams.Key);

            try
            {
                if (!string.IsNullOrEmpty(BaseDao.CONN_STRING))
                {
                    // The mapping matches the paged list column for column, plus the row number at
                    // ordinal 8.
                    using (DbDataReader reader = Database.ExecuteReader(CommandType.Text, commandText, whereConditionAndParams.Value))
                    {
                        while (reader.Read())
                        {
                            AreaVideoRecord record = new AreaVideoRecord();
                            record.RecordId = reader.GetInt32(0);
                            object tmp = reader.GetValue(1);
                            if (tmp != DBNull.Value)
                                record.InTime = Convert.ToDateTime(tmp, CultureInfo.InvariantCulture);

                            record.LicensePlateNumber = reader.GetString(2);
                            record.ImgName = reader.IsDBNull(3) ? null : reader.GetString(3);
                            record.CameraRangeId = reader.GetInt32(4);

                            tmp = reader.GetValue(5);
                            if (tmp != DBNull.Value)
                            {
                                record.NodeId = (int)tmp;
                                record.AreaId = reader.GetInt32(6);
                                record.AreaName = reader.IsDBNull(7) ? null : reader.GetString(7);
                            }
                              // The @rownum expression comes back as a 64-bit integer, so it is
                              // read with GetInt64; Convert.ToInt32 throws OverflowException above
                              // int.MaxValue.
                              record.orderId = Convert.ToInt32(reader.GetInt64(8));
                            records.Add(record);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }

            return records;
        }

        /// <summary>
        /// 根据查询条件查询车辆信息列表 (带分页，且PageIndex为0时，查询第一页)
        /// </summary>
        /// <param name="filter">查询条件</param>
        /// <param name="pageIndex">起始行索引(从0开始)</param>
        /// <param name="pageSize">每页显示记录数</param>
        /// <param name="groupType">分组方式</param>
        /// <returns>车辆信息列表</returns>
        public override Collection<CameraRecord> FindByFilterCameraRecord(
            ParkingRecordFilter filter, int pageIndex, int pageSize, string groupType)
        {
            // An empty or malformed groupType makes QuoteGroupColumns throw ArgumentException
            // while the SQL is being formatted, before any database call.
            KeyValuePair<string, MySqlParameter[]> whereConditionAndParams = BuildWhere(filter);

            var records = new Collection<CameraRecord>(); //返回值

            string commandText;
            //当PageIndex为0时，查询第一页
            if (pageIndex == 0)
            {
                // The caller chooses the grouping: one row survives per distinct combination of
                // the quoted groupType columns. For groupType "LicensePlateNumber" that is the
                // newest recognition per plate, and for "LicensePlateNumber,RealParkingId" it is
                // the newest per plate and bay.
                commandText = string.Format(CultureInfo.InvariantCulture,
@"SELECT 

                L.RecordId,
                L.ParkingID,
                L.RealParkingId,
                L.InTime,
                L.LicensePlateNumber,
                L.DVRId,
                L.DVRChannel,
                L.ImgName,
                gd_AreaNode.NodeId,
                gd_Area.AreaId,
                gd_Area.AreaName,
                gd_Parking.ParkingNo

                FROM (SELECT MAX(RecordId) AS MaxID FROM gd_LicenseRecognize GROUP BY {1}) AS R 
                LEFT JOIN gd_LicenseRecognize AS L ON R.MaxId = L.RecordId
                LEFT JOIN gd_Parking 	ON  L.RealParkingId =   gd_Parking.RecordId
                LEFT JOIN gd_AreaNode ON  L.ParkingID     =   gd_AreaNode.NodeId
                LEFT JOIN gd_Area     ON  gd_AreaNode.AreaId         =   gd_Area.AreaId
                WHERE {2}
                ORDER BY L.RecordId DESC limit {0}", pageSize, QuoteGroupColumns(groupType), whereConditionAndParams.Key);
            }
            else
            {
                // Same keyset paging as the area-video list, with an inner limit of
                // pageIndex*pageSize and outer rows below that set's smallest RecordId. The quoted
                // grouping appears in both subqueries, so they walk the same newest-per-group set.
                commandText = string.Format(CultureInfo.InvariantCulture, @"
                SELECT 
                    L.RecordId,
                    L.ParkingID,
                    L.RealParkingId,
                    L.InTime,
                    L.LicensePlateNumber,
                    L.DVRId,
                    L.DVRChannel,
                    L.ImgName,
                    gd_AreaNode.NodeId,
                    gd_Area.AreaId,
                    gd_Area.AreaName,
                    gd_Parking.ParkingNo
                FROM (SELECT MAX(RecordId) AS MaxID FROM gd_LicenseRecognize GROUP BY {1}) AS R 
                LEFT JOIN gd_LicenseRecognize AS L ON R.MaxId = L.RecordId
                LEFT JOIN gd_Parking 	ON  L.RealParkingId =   gd_Parking.RecordId
                LEFT JOIN gd_AreaNode ON  L.ParkingID     =   gd_AreaNode.NodeId
                LEFT JOIN gd_Area     ON  gd_AreaNode.AreaId   =   gd_Area.AreaId
                WHERE
                    L.RecordId < 
                        (
                            SELECT
                                MIN(RecordId) AS MinRecordId
                            FROM 
                                (
                                    SELECT 
                                        L.RecordId
                                    FROM (SELECT MAX(RecordId) AS MaxID FROM gd_LicenseRecognize GROUP BY {1}) AS R 
                                    LEFT JOIN gd_LicenseRecognize AS L ON R.MaxId = L.RecordId
                                    LEFT JOIN gd_Parking 	ON  L.RealParkingId =   gd_Parking.RecordId
                                    LEFT JOIN gd_AreaNode ON  L.ParkingID     =   gd_AreaNode.NodeId
                                    LEFT JOIN gd_Area     ON  gd_AreaNode.AreaId         =   gd_Area.AreaId
                                    WHERE {3}
                                    ORDER BY RecordId DESC limit {2}
                                ) DERIVEDTBL
                        )
                    AND {3}
                ORDER BY L.RecordId DESC limit {0}", pageSize, QuoteGroupColumns(groupType), (pageIndex * pageSize), whereConditionAndParams.Key);
            }

            try
            {
                if (!string.IsNullOrEmpty(BaseDao.CONN_STRING))
                {
                    // Ordinals follow the SELECT list above: twelve columns, with ParkingNo from
                    // gd_Parking last at 11.
                    using (DbDataReader reader = Database.ExecuteReader(CommandType.Text, commandText, whereConditionAndParams.Value))
                    {
                        while (reader.Read())
                        {
                            CameraRecord record = new CameraRecord();

                            record.RecordId = reader.GetInt32(0);
                            // NodeID is taken from L.ParkingID. NodeId below comes from the joined
                            // gd_AreaNode row and stays unset when no node matches.
                            record.NodeID = reader.GetInt32(1);
                            // Nullable columns map to null-valued properties instead of default
                            // numbers or dates.
                            record.RealParkingId = reader.IsDBNull(2) ? (int?)null : reader.GetInt32(2);
                            record.InTime = reader.IsDBNull(3) ? null : new DateTime?(reader.GetDateTime(3));
                            record.LicensePlateNumber = reader.IsDBNull(4) ? null : reader.GetString(4);
                            record.DVRId = reader.IsDBNull(5) ? (int?)null : reader.GetInt32(5);
                            record.DVRChannel = reader.IsDBNull(6) ? (int?)null : reader.GetInt32(6);
                            record.ImgName = reader.IsDBNull(7) ? null : reader.GetString(7);

                            object tmp = reader.GetValue(8);
                            if (tmp != DBNull.Value)
                                record.NodeId = (int)tmp;

                            // AreaId is checked on its own here, not nested under NodeId as in the
                            // area-video mapping.
                            tmp = reader.GetValue(9);
                            if (tmp != DBNull.Value)
                                record.AreaId = (int)tmp;
                            record.AreaName = reader.IsDBNull(10) ? null : reader.GetString(10);
                            // Parking.RecordId mirrors RealParkingId (0 for a recognition without a
                            // bay), and its number comes from the gd_Parking join.
                            record.Parking = new Parking();
                            record.Parking.RecordId = record.RealParkingId ?? 0;
                            record.Parking.ParkingNo = reader.IsDBNull(11) ? null : reader.GetString(11);
                            records.Add(record);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }

            return records;
        }

        /// <summary>
        /// 根据查询条件查询有多少条记录
        /// </summary>
        /// <param name="filter">查询条件</param>
        /// <param name="groupType">分组方式</param>
        /// <returns>符合查询条件的记录数</returns>
        public override int FindCountByFilterCameraRecord(ParkingRecordFilter filter, string groupType)
        {
            // Uses the same quoted grouping and fragment as the paged camera list, so for equal
            // groupType and filter the count matches what those pages cover.
            KeyValuePair<string, MySqlParameter[]> whereConditionAndParams = BuildWhere(filter);

            string commandText = string.Format(CultureInfo.InvariantCulture,
                @"SELECT COUNT(L.RecordId) 
                FROM (SELECT MAX(RecordId) AS MaxID FROM gd_LicenseRecognize GROUP BY {0} ) AS R 
                LEFT JOIN gd_LicenseRecognize AS L ON R.MaxId = L.RecordId
                LEFT JOIN gd_Parking 	ON  L.RealParkingId =   gd_Parking.RecordId
                LEFT JOIN gd_AreaNode ON  L.ParkingID     =   gd_AreaNode.NodeId
                LEFT JOIN gd_Area     ON  gd_AreaNode.AreaId         =   gd_Area.AreaId
                WHERE {1}",
                QuoteGroupColumns(groupType), whereConditionAndParams.Key);

            object tmp = null;
            if (!string.IsNullOrEmpty(BaseDao.CONN_STRING))
            {
                tmp = Database.ExecuteScalar(CommandType.Text, commandText, whereConditionAndParams.Value);
            }

            // Same zero fallback as the area-video count when no connection string is set.
            return Convert.ToInt32(tmp == null ? 0 : tmp, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 根据查询条件查询车辆信息列表 
        /// </summary>
        /// <param name="filter">查询条件</param>
        /// <param name="groupType">分组方式</param>
        /// <returns>车辆信息列表</returns>
        public override Collection<CameraRecord> FindByFilterCameraRecord(ParkingRecordFilter filter, string groupType)
        {
            var records = new Collection<CameraRecord>(); //返回值

            // All the work in this method, including the filter change below, happens only when a
            // connection string is set; otherwise the empty collection returns.
            if (!string.IsNullOrEmpty(BaseDao.CONN_STRING))
            {
                // CarNumber is compared against one fixed pattern literal. Setting SearchType
                // writes to the filter object the caller passed in, and it sends BuildWhere into
                // its quick-search branch, which ignores CarNumber.
                if (filter.CarNumber == "无%车%")
                {
                    //如果搜索无牌车且未设开始时间,用一键查询
                    if (filter.BeginInTime == null)
                        filter.SearchType = 1;

                }

                // Built after the SearchType change so that the fragment reflects it.
                KeyValuePair<string, MySqlParameter[]> whereConditionAndParams = BuildWhere(filter);

                //不带分页
                string commandText = string.Empty;
                // isParking is true when FindParkingCount returns more than zero for an empty
                // argument. It chooses between the two query shapes and later decides where
                // ParkingNo comes from.
                bool isParking = FindParkingCount("") > 0;
                if (!isParking)
                {
                    // The groupType argument is overwritten here, so the caller's value has no
                    // effect on this method: one newest row per bay, or per plate and bay when a
                    // plate is given.
                    if (string.IsNullOrEmpty(filter.CarNumber?.Trim()))
                        groupType = "RealParkingId";
                    else
                        groupType = "LicensePlateNumber,RealParkingId";
                    // groupType here is always one of two fixed column lists, so it is formatted
                    // in without QuoteGroupColumns. Rows are numbered into orderId by the same
                    // @rownum reset-and-increment as the unpaged area-video query.
                    commandText = string.Format(CultureInfo.InvariantCulture,
                    @"
select RecordId ,ParkingID,RealParkingId,InTime,LicensePlateNumber,DVRId,DVRChannel,ImgName,NodeId,AreaId,AreaName,ParkingNo,(@rownum:=@rownum+1) as orderId
FROM
(
(
SELECT  
                L.RecordId,
                L.ParkingID,
                L.RealParkingId,
                L.InTime,
                L.LicensePlateNumber,
                L.DVRId,
                L.DVRChannel,
                L.ImgName,
                gd_AreaNode.NodeId,
                gd_Area.AreaId,
                gd_Area.AreaName,
                gd_Parking.ParkingNo
           
                FROM (SELECT MAX(RecordId) AS MaxID FROM gd_LicenseRecognize GROUP BY {0} ) AS R 
                LEFT JOIN gd_LicenseRecognize AS L ON R.MaxId = L.RecordId
                LEFT JOIN gd_Parking 	ON  L.RealParkingId =   gd_Parking.RecordId
                LEFT JOIN gd_AreaNode ON  L.ParkingID     =   gd_AreaNode.NodeId
                LEFT JOIN gd_Area     ON  gd_AreaNode.AreaId         =   gd_Area.AreaId
                WHERE {1}
                order by L.RecordId desc limit 18446744073709551615) a,
(select  @rownum :=0 ) b
)
",
                    groupType, whereConditionAndParams.Key);
                }
                else
                {
                    // This branch always groups by plate and bay. It also left-joins
                    // dv_Parking_Group_Camera through L.ParkingGroupCameraId, and its outer list
                    // puts orderId at ordinal 12 and the group-camera number at ordinal 13, after
                    // gd_Parking's ParkingNo at 11. Two outer columns share the label ParkingNo,
                    // but the reader goes by ordinal.
                    groupType = "LicensePlateNumber,RealParkingId";
                    commandText = string.Format(CultureInfo.InvariantCulture,
                    @"
select RecordId ,ParkingID,RealParkingId,InTime,LicensePlateNumber,DVRId,DVRChannel,ImgName,NodeId,AreaId,AreaName,ParkingNo,(@rownum:=@rownum+1) as orderId,a.GroupCameraParkingNo as ParkingNo
FROM
(
(
SELECT  
                L.RecordId,
                L.ParkingID,
                L.RealParkingId,
                L.InTime,
                L.LicensePlateNumber,
                L.DVRId,
                L.DVRChannel,
                L.ImgName,
                gd_AreaNode.NodeId,
                gd_Area.AreaId,
                gd_Area.AreaName,
                gd_Parking.ParkingNo,

                dv_Parking_Group_Camera.ParkingNo as GroupCameraParkingNo

                FROM (SELECT MAX(RecordId) AS MaxID FROM gd_LicenseRecognize GROUP BY {0} ) AS R 
                LEFT JOIN gd_LicenseRecognize AS L ON R.MaxId = L.RecordId
                LEFT JOIN gd_Parking 	ON  L.RealParkingId =   gd_Parking.RecordId
                LEFT JOIN gd_AreaNode ON  L.ParkingID     =   gd_AreaNode.NodeId
                LEFT JOIN gd_Area     ON  gd_AreaNode.AreaId         =   gd_Area.AreaId
                LEFT JOIN dv_Parking_Group_Camera ON L.ParkingGroupCameraId = dv_Parking_Group_Camera.RecordId 
                WHERE {1}
   order by L.RecordId desc limit 18446744073709551615) a,
(select  @rownum :=0 ) b
)
",
                   groupType, whereConditionAndParams.Key);
                }
                // Unlike the sibling methods, this try sits inside the connection-string check.
                try
                {
                    using (DbDataReader reader = Database.ExecuteReader(CommandType.Text, commandText, whereConditionAndParams.Value))
                    {
                        while (reader.Read())
                        {
                            CameraRecord record = new CameraRecord();
                            record.RecordId = reader.GetInt32(0);
                            // As in the paged camera list, NodeID takes L.ParkingID and NodeId
                            // takes the joined node id.
                            record.NodeID = reader.GetInt32(1);
                            record.RealParkingId = reader.IsDBNull(2) ? (int?)null : reader.GetInt32(2);
                            record.InTime = reader.IsDBNull(3) ? null : new DateTime?(reader.GetDateTime(3));
                            record.LicensePlateNumber = reader.IsDBNull(4) ? null : reader.GetString(4);
                            record.DVRId = reader.IsDBNull(5) ? (int?)null : reader.GetInt32(5);
                            record.DVRChannel = reader.IsDBNull(6) ? (int?)null : reader.GetInt32(6);
                            record.ImgName = reader.IsDBNull(7) ? null : reader.GetString(7);

                            object tmp = reader.GetValue(8);
                            if (tmp != DBNull.Value)
                                record.NodeId = (int)tmp;

                            tmp = reader.GetValue(9);
                            if (tmp != DBNull.Value)
                                record.AreaId = (int)tmp;
                            record.AreaName = reader.IsDBNull(10) ? null : reader.GetString(10);
                            record.Parking = new Parking();
                            record.Parking.RecordId = record.RealParkingId ?? 0;
                            // When isParking is false, ParkingNo comes only from gd_Parking. When
                            // it is true, gd_Parking's number is used first, and the group
                            // camera's number at ordinal 13 fills in when that is NULL; if both
                            // are NULL, ParkingNo stays null.
                            if (!isParking)
                                record.Parking.ParkingNo = reader.IsDBNull(11) ? null : reader.GetString(11);
                            else
                                record.Parking.ParkingNo = reader.IsDBNull(11) ? (reader.IsDBNull(13) ? null : reader.GetString(13)) : reader.GetString(11);
                            // orderId sits at ordinal 12 in both query shapes, so this one read
                            // serves either branch.
                            record.orderId = Convert.ToInt32(reader.GetInt64(12));
                            records.Add(record);
                        }
                    }
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
            return records;
        }

        /// <summary>
        /// 根据查询条件查询车辆信息列表 (带分页，且PageIndex为0时，查询第一页)
        /// </summary>
        /// <param name="filter">查询条件</param>
        /// <param name="pageIndex">起始行索引(从0开始)</param>
        /// <param name="pageSize">每页显示记录数</param>
        /// <returns>车辆信息列表</returns>
        public override Collection<TerminalStopSignRecord> FindByFilterTerminalStopSignRecord(
            ParkingRecordFilter filter, int pageIndex, int pageSize)
        {
            // Stop-sign queries group by StopSignNumber, so each sign contributes only its newest
            // record.
            KeyValuePair<string, MySqlParameter[]> whereConditionAndParams = BuildWhere(filter);

            var records = new Collection<TerminalStopSignRecord>(); //返回值

            string commandText;
            //当PageIndex为0时，查询第一页
            if (pageIndex == 0)
            {
                // First page of the newest row per StopSignNumber, highest RecordId first. Only
                // gd_AreaNode and gd_Area are joined, with no gd_Parking join.
                commandText = string.Format(CultureInfo.InvariantCulture,
@"SELECT 
       
                L.RecordId, 
                L.NodeID, 
                L.StopSignID  ,
                L.StopSignNumber, 
                L.InTime,
                gd_Area.AreaId,
                gd_Area.AreaName

                FROM (SELECT MAX(RecordId) AS MaxID FROM gd_TerminalStopSignRecord GROUP BY StopSignNumber) AS R 
                LEFT JOIN gd_TerminalStopSignRecord AS L ON R.MaxId = L.RecordId
                LEFT JOIN gd_AreaNode ON L.NodeID = gd_AreaNode.NodeId
                LEFT JOIN gd_Area     ON gd_AreaNode.AreaId = gd_Area.AreaId
                WHERE {1}
                ORDER BY L.RecordId DESC limit {0}", pageSize, whereConditionAndParams.Key);
            }
            else
            {
                // Keyset paging as in the other paged lists. For example, pageIndex 1 with
                // pageSize 20 skips the newest 20 matching stop-sign rows and returns the next 20,
                // or nothing if no more match.
                commandText = string.Format(CultureInfo.InvariantCulture, @"
                SELECT 
                    L.RecordId, 
                    L.NodeID, 
                    L.StopSignID  ,
                    L.StopSignNumber, 
                    L.InTime,
                    gd_Area.AreaId,
                    gd_Area.AreaName
                  
                FROM (SELECT MAX(RecordId) AS MaxID FROM gd_TerminalStopSignRecord GROUP BY StopSignNumber) AS R 
                LEFT JOIN gd_TerminalStopSignRecord AS L ON R.MaxId = L.RecordId
                LEFT JOIN gd_AreaNode ON L.NodeID = gd_AreaNode.NodeId
                LEFT JOIN gd_Area     ON gd_AreaNode.AreaId = gd_Area.AreaId
                WHERE
                    L.RecordId < 
                        (
                            SELECT
                                MIN(RecordId) AS MinRecordId
                            FROM 
                                (
                                    SELECT 
                                        RecordId
                                    FROM (SELECT MAX(RecordId) AS MaxID FROM gd_TerminalStopSignRecord GROUP BY StopSignNumber) AS R 
                                    LEFT JOIN gd_TerminalStopSignRecord AS L ON R.MaxId = L.RecordId
                                    LEFT JOIN gd_AreaNode ON L.NodeID = gd_AreaNode.NodeId
                                    LEFT JOIN gd_Area     ON gd_AreaNode.AreaId = gd_Area.AreaId
                                    WHERE {2}
                                    ORDER BY RecordId DESC limit {1}
                                ) DERIVEDTBL
                        )
                    AND {2}
                ORDER BY L.RecordId DESC limit {0}", pageSize, (pageIndex * pageSize), whereConditionAndParams.Key);
            }

            try
            {
                if (!string.IsNullOrEmpty(BaseDao.CONN_STRING))
                {
                    using (DbDataReader reader = Database.ExecuteReader(CommandType.Text, commandText, whereConditionAndParams.Value))
                    {
                        while (reader.Read())
                        {
                            TerminalStopSignRecord record = new TerminalStopSignRecord();

                            record.RecordId = reader.GetInt32(0);
                            // NodeID, StopSignID and InTime are read without DBNull checks, while
                            // StopSignNumber, AreaId and AreaName handle NULL.
                            record.NodeID = reader.GetInt32(1);
                            record.StopSignID = reader.GetInt32(2);
                            record.StopSignNumber = reader.IsDBNull(3) ? null : (string)reader.GetValue(3);
                            record.InTime = reader.GetDateTime(4);
                            object tmp = reader.GetValue(5);
                            if (tmp != DBNull.Value)
                                record.AreaId = (int)tmp;
                            record.AreaName = reader.IsDBNull(6) ? null : reader.GetString(6);

                            records.Add(record);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }

            return records;
        }

        /// <summary>
        /// 根据查询条件查询有多少条记录
        /// </summary>
        /// <param name="filter">查询条件</param>
        /// <returns>符合查询条件的记录数</returns>
        public override int FindCountByFilterTerminalStopSignRecord(ParkingRecordFilter filter)
        {
            // Counts newest-per-sign rows with the same fragment the stop-sign lists use.
            KeyValuePair<string, MySqlParameter[]> whereConditionAndParams = BuildWhere(filter);

            string commandText = string.Format(CultureInfo.InvariantCulture,
                @"SELECT COUNT(L.RecordId) 
                FROM (SELECT MAX(RecordId) AS MaxID FROM gd_TerminalStopSignRecord GROUP BY StopSignNumber ) AS R 
                LEFT JOIN gd_TerminalStopSignRecord AS L ON R.MaxId = L.RecordId
                LEFT JOIN gd_AreaNode ON L.NodeID = gd_AreaNode.NodeId
                LEFT JOIN gd_Area     ON gd_AreaNode.AreaId = gd_Area.AreaId
                WHERE {0}",
                whereConditionAndParams.Key);

            // This count has no connection-string check before ExecuteScalar, and a null scalar
            // still converts to 0.
            object tmp = Database.ExecuteScalar(CommandType.Text, commandText, whereConditionAndParams.Value);
            return Convert.ToInt32(tmp == null ? 0 : tmp, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 根据查询条件查询车辆信息列表 
        /// </summary>
        /// <param name="filter">查询条件</param>
        /// <returns>车辆信息列表</returns>
        public override Collection<TerminalStopSignRecord> FindByFilterTerminalStopSignRecord(ParkingRecordFilter filter)
        {
            var records = new Collection<TerminalStopSignRecord>(); //返回值

            KeyValuePair<string, MySqlParameter[]> whereConditionAndParams = BuildWhere(filter);

            //不带分页
            string commandText = string.Format(CultureInfo.InvariantCulture,
            @"
select RecordId ,NodeId,StopSignID,StopSignNumber,InTime,AreaId,AreaName,(@rownum:=@rownum+1) as orderId
FROM
(
(
SELECT  
                L.RecordId, 
                L.NodeID, 
                L.StopSignID  ,
                L.StopSignNumber, 
                L.InTime,
                gd_Area.AreaId,
                gd_Area.AreaName
                FROM (SELECT MAX(RecordId) AS MaxID FROM gd_TerminalStopSignRecord GROUP BY StopSignNumber ) AS R 
                LEFT JOIN gd_TerminalStopSignRecord AS L ON R.MaxId = L.RecordId
                LEFT JOIN gd_AreaNode ON L.NodeID = gd_AreaNode.NodeId
                LEFT JOIN gd_Area     ON gd_AreaNode.AreaId = gd_Area.AreaId
                WHERE {0}
 order by L.RecordId desc limit 18446744073709551615) a,
(select  @rownum :=0 ) b
)
",
            whereConditionAndParams.Key);

            try
            {
                if (!string.IsNullOrEmpty(BaseDao.CONN_STRING))
                {
                    using (DbDataReader reader = Database.ExecuteReader(CommandType.Text, commandText, whereConditionAndParams.Value))
                    {
                        while (reader.Read())
                        {
                            TerminalStopSignRecord record = new TerminalStopSignRecord();
                            record.RecordId = reader.GetInt32(0);
                            record.NodeID = reader.GetInt32(1);
                            record.StopSignID = reader.GetInt32(2);
                            record.StopSignNumber = reader.IsDBNull(3) ? null : (string)reader.GetValue(3);
                            record.InTime = reader.GetDateTime(4);
                            object tmp = reader.GetValue(5);
                            if (tmp != DBNull.Value)
                                record.AreaId = (int)tmp;
                            record.AreaName = reader.IsDBNull(6) ? null : reader.GetString(6);
                            // The row number is the eighth column (ordinal 7), read as 64-bit and
                            // narrowed to int.
                            record.orderId = Convert.ToInt32(reader.GetInt64(7));
                            records.Add(record);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }

            return records;
        }

        /// <summary>
        /// Returns every Alphabet value stored for one Number in gd_char_number, in the order the
        /// reader yields them.
        /// </summary>
        public override Collection<string> FindByNumber(string number)
        {
            Collection<string> collection = new Collection<string>();
            // A null number is sent as an empty string. No match, or no connection string, gives
            // an empty collection.
            string strCmd = "select Alphabet from gd_char_number where Number = ?Number";
            try
            {
                if (!string.IsNullOrEmpty(BaseDao.CONN_STRING))
                {
                    using (DbDataReader reader = Database.ExecuteReader(CommandType.Text, strCmd, new DbParameter[] { new MySqlParameter("?Number", number ?? string.Empty) }))
                    {
                        while (reader.Read())
                        {
                            // ToString on a DBNull value yields an empty string, so a NULL
                            // Alphabet adds "" instead of throwing.
                            collection.Add(reader.GetValue(0).ToString());
                        }
                    }
                }
            }
            catch (Exception e)
            {

                throw e;
            }

            return collection;
        }

        /// <summary>
        /// 各种查询条件组成查询筛选语句
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        private static KeyValuePair<string, MySqlParameter[]> BuildWhere(ParkingRecordFilter filter)
        {
            // The paged lists and the counts call this first, so a null filter fails before any
            // SQL text is built.
            if (null == filter)
                throw new ArgumentNullException("filter");

            // Starting with 1 = 1 lets callers always write WHERE {n} and AND {n}, and lets every
            // clause here begin with AND. The trailing space matters, because the quick-search
            // clauses are appended without a leading space.
            StringBuilder whereCondition = new StringBuilder(" 1 = 1 ");
            var parameters = new List<MySqlParameter>();

            // Quick search replaces the CarNumber match entirely. Its plates are used as LIKE
            // patterns exactly as given, with no % added around them.
            if (filter.SearchType != null &&
                filter.SearchType == 1)
            {
                //如果是一键查询，只支持车牌精确查询

                if (filter.CarNumbersForQuick != null && filter.CarNumbersForQuick.Count > 0)
                {
                    // Example with two plates: AND ( L.LicensePlateNumber LIKE
                    // ?LicensePlateNumber0 OR L.LicensePlateNumber LIKE ?LicensePlateNumber1),
                    // with one parameter per list entry. The parentheses keep the ORs from mixing
                    // with the AND clauses appended after them.
                    whereCondition.Append("AND ( L.LicensePlateNumber LIKE ?LicensePlateNumber0");
                    parameters.Add(new MySqlParameter("?LicensePlateNumber0", filter.CarNumbersForQuick[0]));

                    for (int i = 1; i < filter.CarNumbersForQuick.Count; i++)
                    {
                        whereCondition.Append(" OR L.LicensePlateNumber LIKE ?LicensePlateNumber" + i);
                        parameters.Add(new MySqlParameter("?LicensePlateNumber" + i, filter.CarNumbersForQuick[i]));
                    }
                    whereCondition.Append(")");
                }
                else
                {
                    // With quick search but an empty or null plate list, the clause matches one
                    // fixed plate literal exactly.
                    whereCondition.Append("AND L.LicensePlateNumber = ?LicensePlateNumber");
                    parameters.Add(new MySqlParameter("?LicensePlateNumber", "无车牌"));
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(filter.CarNumber))
                {
                    // The plate is wrapped in % for a substring match, so "123" matches any plate
                    // containing 123. Any % or _ inside CarNumber also acts as a LIKE wildcard.
                    whereCondition.Append(" AND L.LicensePlateNumber LIKE ?LicensePlateNumber");
                    parameters.Add(new MySqlParameter("?LicensePlateNumber", "%" + filter.CarNumber + "%"));
                }
            }
            // inTime selects a one-hour window that starts at its value: 08:00:00 gives 08:00:00
            // through 08:59:59 inclusive. It is ANDed with BeginInTime and EndInTime when those
            // are also set.
            if (filter.inTime != null)
            {
                whereCondition.Append(" AND L.InTime >= ?InTimeMin");
                DateTime inTime = filter.inTime.Value;
                parameters.Add(new MySqlParameter("?InTimeMin", filter.inTime.Value));

                whereCondition.Append(" AND L.InTime <= ?InTimeMax");
                parameters.Add(new MySqlParameter("?InTimeMax", inTime.AddHours(1).AddSeconds(-1)));
            }
            // This clause names gd_Parking, so it fits only queries that join that table.
            // ParkingNo and StopSignNumber are exact matches, not LIKE patterns.
            if (!string.IsNullOrEmpty(filter.ParkingNo))
            {
                whereCondition.Append(" AND gd_Parking.ParkingNo = ?ParkingNo");
                parameters.Add(new MySqlParameter("?ParkingNo", filter.ParkingNo));
            }
            if (!string.IsNullOrEmpty(filter.StopSignNumber))
            {
                whereCondition.Append(" AND L.StopSignNumber = ?StopSignNumber");
                parameters.Add(new MySqlParameter("?StopSignNumber", filter.StopSignNumber));
            }

            // Both bounds include their endpoint.
            if (filter.BeginInTime != null)
            {
                whereCondition.Append(" AND L.InTime >= ?BeginInTime");
                parameters.Add(new MySqlParameter("?BeginInTime", filter.BeginInTime.Value));
            }
            if (filter.EndInTime != null)
            {
                whereCondition.Append(" AND L.InTime <= ?EndInTime");
                parameters.Add(new MySqlParameter("?EndInTime", filter.EndInTime));
            }

            // The fragment contains only placeholders and fixed SQL, and every filter value
            // travels in the parameter array returned with it.
            return new KeyValuePair<string, MySqlParameter[]>(whereCondition.ToString(), parameters.ToArray());
        }

        /// <summary>
        /// 将分组列名列表转换为带引号的MySQL标识符
        /// </summary>
        private static string QuoteGroupColumns(string groupType)
        {
            // Rejects null or empty input. Each comma-separated column is trimmed and split on
            // dots, every part must be non-empty and contain only letters, digits, _ or $, and
            // each part is wrapped in backticks. Example: "LicensePlateNumber, L.RealParkingId"
            // becomes `LicensePlateNumber`,`L`.`RealParkingId`, while a trailing comma or a space
            // inside a name throws ArgumentException.
            if (string.IsNullOrEmpty(groupType))
                throw new ArgumentException("groupType is empty.", "groupType");

            string[] columns = groupType.Split(',');
            for (int i = 0; i < columns.Length; i++)
            {
                string[] parts = columns[i].Trim().Split('.');
                for (int j = 0; j < parts.Length; j++)
                {
                    if (parts[j].Length == 0)
                        throw new ArgumentException("Invalid column name in groupType.", "groupType");
                    foreach (char c in parts[j])
                    {
                        // char.IsLetterOrDigit accepts Unicode letters and digits, not only ASCII
                        // ones.
                        if (!char.IsLetterOrDigit(c) && c != '_' && c != '$')
                            throw new ArgumentException("Invalid column name in groupType.", "groupType");
                    }
                    // Backticks are added only after the character check, which already excludes
                    // backticks from every part.
                    parts[j] = "`" + parts[j] + "`";
                }
                columns[i] = string.Join(".", parts);
            }
            return string.Join(",", columns);
        }

        /// <summary>
        /// 根据车牌查询
        /// </summary>
        /// <returns>车辆信息</returns>
        public override AreaVideoRecord FindAreaVideoRecordByCarNumber(string carNumber)
        {

            AreaVideoRecord record = null;

            // Exact plate match against the newest-per-plate set, with LIMIT 1 keeping a single
            // row. string.Format gets no arguments here, yet any literal brace added to this SQL
            // would still have to be doubled.
            string commandText = string.Format(CultureInfo.InvariantCulture,
@"SELECT 
              
                L.RecordId, 
                L.InTime, 
                L.LicensePlateNumber, 
                L.ImgName,
                L.CameraRangeId,
                gd_AreaNode.NodeId,
                gd_Area.AreaId,
                gd_Area.AreaName

                FROM (SELECT MAX(RecordId) AS MaxID FROM gd_AreaVideoRecord GROUP BY LicensePlateNumber) AS aMax
                LEFT JOIN gd_AreaVideoRecord AS L ON aMax.MaxId = L.RecordId
                LEFT JOIN dv_Camera_AreaVideoRange ON  L.CameraRangeId    =   dv_Camera_AreaVideoRange.RecordId
                LEFT JOIN gd_AreaNode              ON  dv_Camera_AreaVideoRange.NodeId  =   gd_AreaNode.NodeId
                LEFT JOIN gd_Area                  ON  gd_AreaNode.AreaId               =   gd_Area.AreaId
                WHERE L.LicensePlateNumber = ?CarNumber
                ORDER BY L.RecordId DESC   limit 1");

            try
            {
                if (!string.IsNullOrEmpty(BaseDao.CONN_STRING))
                {
                    // A null carNumber is sent as an empty string rather than NULL.
                    using (DbDataReader reader = Database.ExecuteReader(CommandType.Text, commandText, new DbParameter[] { new MySqlParameter("?CarNumber", carNumber ?? string.Empty) }))
                    {
                        while (reader.Read())
                        {
                            // record stays null when nothing matches or no connection string is
                            // set, so callers must handle a null result.
                            record = new AreaVideoRecord();

                            record.RecordId = reader.GetInt32(0);

                            object tmp = reader.GetValue(1);
                            if (tmp != DBNull.Value)
                                record.InTime = Convert.ToDateTime(tmp, CultureInfo.InvariantCulture);
                            record.LicensePlateNumber = reader.GetString(2);

                            record.ImgName = reader.IsDBNull(3) ? null : reader.GetString(3);
                            record.CameraRangeId = reader.GetInt32(4);

                            tmp = reader.GetValue(5);
                            if (tmp != DBNull.Value)
                            {
                                record.NodeId = (int)tmp;
                                record.AreaId = reader.GetInt32(6);
                                // This lookup turns a NULL AreaName into "" rather than the null
                                // the list mappings use.
                                record.AreaName = reader.IsDBNull(7) ? "" : reader.GetString(7);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }

            return record;
        }

        /// <summary>
        /// 根据车牌查询
        /// </summary>
        /// <returns>车辆信息</returns>
        public override CameraRecord FindCameraRecordByCarNumber(string carNumber)
        {
            CameraRecord record = null;

            // Newest recognition for one plate, matched exactly. The result fills ParkingNo on the
            // record directly instead of building a Parking object as the list methods do.
            string commandText = string.Format(CultureInfo.InvariantCulture,
@"SELECT 
               
                 L.RecordId,
                L.ParkingID,
                L.RealParkingId,
                L.InTime,
                L.LicensePlateNumber,
                L.DVRId,
                L.DVRChannel,
                L.ImgName,
                gd_AreaNode.NodeId,
                gd_Area.AreaId,
                gd_Area.AreaName,
                gd_Parking.ParkingNo

                FROM (SELECT MAX(RecordId) AS MaxID FROM gd_LicenseRecognize GROUP BY LicensePlateNumber) AS R 
                LEFT JOIN gd_LicenseRecognize AS L ON R.MaxId = L.RecordId
                LEFT JOIN gd_Parking 	ON  L.RealParkingId =   gd_Parking.RecordId
                LEFT JOIN gd_AreaNode ON  L.ParkingID     =   gd_AreaNode.NodeId
                LEFT JOIN gd_Area     ON  gd_AreaNode.AreaId         =   gd_Area.AreaId
                WHERE L.LicensePlateNumber = ?CarNumber
                ORDER BY L.RecordId DESC  limit 1");

            try
            {
                if (!string.IsNullOrEmpty(BaseDao.CONN_STRING))
                {
                    using (DbDataReader reader = Database.ExecuteReader(CommandType.Text, commandText, new DbParameter[] { new MySqlParameter("?CarNumber", carNumber ?? string.Empty) }))
                    {
                        while (reader.Read())
                        {
                            record = new CameraRecord();
                            record.RecordId = reader.GetInt32(0);
                            record.NodeID = reader.GetInt32(1);
                            record.RealParkingId = reader.IsDBNull(2) ? (int?)null : reader.GetInt32(2);
                            record.InTime = reader.IsDBNull(3) ? null : new DateTime?(reader.GetDateTime(3));
                            record.LicensePlateNumber = reader.IsDBNull(4) ? null : reader.GetString(4);
                            record.DVRId = reader.IsDBNull(5) ? (int?)null : reader.GetInt32(5);
                            record.DVRChannel = reader.IsDBNull(6) ? (int?)null : reader.GetInt32(6);
                            record.ImgName = reader.IsDBNull(7) ? null : reader.GetString(7);

                            object tmp = reader.GetValue(8);
                            if (tmp != DBNull.Value)
                                record.NodeId = (int)tmp;

                            tmp = reader.GetValue(9);
                            if (tmp != DBNull.Value)
                                record.AreaId = (int)tmp;
                            record.AreaName = reader.IsDBNull(10) ? "" : reader.GetString(10);
                            // NULL area and parking names both become empty strings in this
                            // lookup.
                            record.ParkingNo = reader.IsDBNull(11) ? "" : reader.GetString(11);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }

            return record;
        }

        /// <summary>
        /// 道闸查询
        /// </summary>
        /// <returns>车辆信息</returns>
        public override TerminalStopSignRecord FindStopSignRecordBySignNumber(string signNumber)
        {

            TerminalStopSignRecord record = null;

            // Newest record for one StopSignNumber, matched exactly; a null signNumber is sent as
            // an empty string, and null comes back when nothing matches.
            string commandText = string.Format(CultureInfo.InvariantCulture,
@"
SELECT 
                
                L.RecordId, 
                L.NodeID, 
                L.StopSignID  ,
                L.StopSignNumber, 
                L.InTime,
                gd_Area.AreaId,
                gd_Area.AreaName

                FROM (SELECT MAX(RecordId) AS MaxID FROM gd_TerminalStopSignRecord GROUP BY StopSignNumber) AS R 
                LEFT JOIN gd_TerminalStopSignRecord AS L ON R.MaxId = L.RecordId
                LEFT JOIN gd_AreaNode ON L.NodeID = gd_AreaNode.NodeId
                LEFT JOIN gd_Area     ON gd_AreaNode.AreaId = gd_Area.AreaId
                WHERE L.StopSignNumber = ?SignNumber
                ORDER BY L.RecordId DESC limit 1");

            try
            {
                if (!string.IsNullOrEmpty(BaseDao.CONN_STRING))
                {
                    using (DbDataReader reader = Database.ExecuteReader(CommandType.Text, commandText, new DbParameter[] { new MySqlParameter("?SignNumber", signNumber ?? string.Empty) }))
                    {
                        while (reader.Read())
                        {
                            record = new TerminalStopSignRecord();

                            record.RecordId = reader.GetInt32(0);
                            record.NodeID = reader.GetInt32(1);
                            record.StopSignID = reader.GetInt32(2);
                            record.StopSignNumber = reader.IsDBNull(3) ? null : (string)reader.GetValue(3);
                            record.InTime = reader.GetDateTime(4);
                            object tmp = reader.GetValue(5);
                            if (tmp != DBNull.Value)
                                record.AreaId = (int)tmp;
                            record.AreaName = reader.IsDBNull(6) ? "" : reader.GetString(6);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }

            return record;
        }

        /// <summary>
        /// 表是否存在（当前数据库）
        /// </summary>
        /// <param name="TableName">表名.</param>
        public override bool TabExists(string TableName)
        {
            // database() limits the count to the schema of the current connection, and the table
            // name is bound as a parameter rather than formatted in.
            string strsql = "select count(*) from information_schema.tables where table_schema = database() and table_name = ?TableName";
            object obj = Database.ExecuteScalar(CommandType.Text, strsql, new MySqlParameter("?TableName", TableName));
            // Any count above zero means the table exists. A null scalar converts to 0, which
            // reads as absent.
            return Convert.ToInt32(obj, CultureInfo.InvariantCulture) > 0;
        }

        /// <summary>
        /// 根据车位Id查询车位编号，出错时返回""
        /// </summary>
        public override string FindParkingNoByRealParkingId(string id)
        {
            // Returns the ParkingNo for the id, or "" when there is none. The id goes in as a
            // string parameter and MySQL compares it with RecordId.
            string result = "";
            string sql = "select ParkingNo from gd_parking where RecordId=?RecordId";
            try
            {
                using (DbDataReader rdr = Database.ExecuteReader(CommandType.Text, sql, new MySqlParameter("?RecordId", id ?? string.Empty)))
                {
                    while (rdr.Read())
                    {
                        // If several rows share the RecordId, the last one read wins.
                        result = rdr.GetString(0);
                    }
                }
            }
            catch (Exception)
            {
                // Any exception, including a failed connection, is caught here and also yields "",
                // so a query error and a missing bay give the same result.
                result = "";
            }
            return result;
        }
    }
}
