/*
 * Reads parking-related recognition records: area-video plate sightings, camera plate
 * recognitions, terminal stop-sign records and entry-gate plate details. Most list queries first
 * reduce a table to the newest row per group key with MAX(RecordId) and GROUP BY, then LEFT JOIN
 * node, area and parking data. They then apply a WHERE fragment and parameters built from a
 * ParkingRecordFilter by BuildWhere. Each record type has a paged reader, a matching count method
 * with the same FROM and WHERE, and an unpaged reader that numbers rows with ROW_NUMBER. The
 * entry-gate methods take caller-built WHERE text and run through DbHelperMySQL, while the rest go
 * through the inherited Database helper and only query when CONN_STRING is non-empty.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Text;

using DormeVo.IDAL;
using DormeVo.Model;
using DormeVo.DBUtility;
using System.Collections.ObjectModel;
using System.Globalization;

namespace DormeVo.MySQLDAL
{
    /// <summary>
    /// 停车记录数据访问实现。
    /// </summary>
    public class tc_ParkingRecord : BaseDao, Itc_ParkingRecord
    {
        #region 区域视频识别分页读取
        /// <summary>
        /// 区域视频识别分页读取
        /// </summary>
        /// <param name="filter">The filter.</param>
        /// <param name="pageIndex">从0开始.</param>
        /// <param name="pageSize">页大小.</param>
        /// <returns>车辆记录.</returns>
        public virtual Collection<AreaVideoRecord> FindByFilterAreaVideoRecord(
            ParkingRecordFilter filter,
            int pageIndex,
            int pageSize)
        {
            //查询条件
            KeyValuePair<string, SqlParameter[]> sqlPair = BuildWhere(filter);

            //存储值
            var result = new Collection<AreaVideoRecord>();
            // Exactly one of the two SQL texts below is chosen; both return at most pageSize rows,
            // newest RecordId first.
            string sql;
            // The first page needs no boundary: taking TOP pageSize of the newest rows is enough.
            // Later pages need the boundary query in the else branch.
            if (pageIndex == 0)
            {
                // aMax keeps only each plate's highest RecordId, so a plate appears at most once,
                // as its latest sighting. The WHERE filter is applied after that reduction, so a
                // plate whose latest row fails the filter is dropped even when older rows would
                // match. The LEFT JOINs keep records whose camera range, node or area is missing,
                // giving NULL in columns 5 to 7.
                sql = string.Format(
                CultureInfo.InvariantCulture,
                @"SELECT 
                TOP {0}
                L.[RecordId], 
                L.[InTime], 
                L.[LicensePlateNumber], 
                L.[ImgName],
                L.[CameraRangeId],
                [gd_AreaNode].[NodeId],
                [gd_Area].[AreaId],
                [gd_Area].[AreaName]

                FROM (SELECT MAX(RecordId) AS MaxID FROM gd_AreaVideoRecord GROUP BY LicensePlateNumber) AS aMax
                LEFT JOIN [gd_AreaVideoRecord] AS L ON aMax.MaxId = L.RecordId
                LEFT JOIN [dv_Camera_AreaVideoRange] ON  L.[CameraRangeId]    =   [dv_Camera_AreaVideoRange].RecordId
                LEFT JOIN [gd_AreaNode]              ON  [dv_Camera_AreaVideoRange].[NodeId]  =   [gd_AreaNode].[NodeId]
                LEFT JOIN [gd_Area]                  ON  [gd_AreaNode].[AreaId]               =   [gd_Area].[AreaId]
                WHERE {1}
                ORDER BY L.RecordId DESC",
                    pageSize,
                    sqlPair.Key);
            }
            else
            {
                #region 先用显示列的内层查询确定查询所需要的左端点，然后外层查找查询结果。
                // Keyset paging: the inner query takes the newest pageIndex*pageSize matching
                // RecordIds, and MIN of those is the last id already shown. The outer query then
                // takes the next pageSize rows below it. Example: pageIndex 2 and pageSize 20 give
                // TOP 40 inside and rows 41 to 60 outside. If the inner set is empty, MIN is NULL,
                // the comparison is unknown and no rows come back. The filter text {2} appears
                // twice because both levels must see the same rows.
                sql = string.Format(
                CultureInfo.InvariantCulture,
                @"
                SELECT TOP {0}
                    L.[RecordId], 
                    L.[InTime], 
                    L.[LicensePlateNumber], 
                    L.[ImgName],
                    L.[CameraRangeId],
                    [gd_AreaNode].[NodeId],
                    [gd_Area].[AreaId],
                    [gd_Area].[AreaName]
                FROM (SELECT MAX(RecordId) AS MaxID FROM gd_AreaVideoRecord GROUP BY LicensePlateNumber) AS aMax
                LEFT JOIN [gd_AreaVideoRecord] AS L ON aMax.MaxId = L.RecordId
                LEFT JOIN [dv_Camera_AreaVideoRange] ON  L.[CameraRangeId]    =   [dv_Camera_AreaVideoRange].RecordId
                LEFT JOIN [gd_AreaNode]              ON  [dv_Camera_AreaVideoRange].[NodeId]  =   [gd_AreaNode].[NodeId]
                LEFT JOIN [gd_Area]                  ON  [gd_AreaNode].[AreaId]               =   [gd_Area].[AreaId]
                WHERE
                    L.[RecordId] < 
                        (
                            SELECT
                                MIN([RecordId]) AS MinRecordId
                            FROM 
                                (
                                    SELECT TOP {1}
                                        L.[RecordId]
                                    FROM (SELECT MAX(RecordId) AS MaxID FROM gd_AreaVideoRecord GROUP BY LicensePlateNumber) AS aMax
                                    LEFT JOIN gd_AreaVideoRecord AS L ON aMax.MaxId = L.RecordId
                                    LEFT JOIN [dv_Camera_AreaVideoRange] ON  L.[CameraRangeId]    =   [dv_Camera_AreaVideoRange].RecordId
                                    LEFT JOIN [gd_AreaNode]              ON  [dv_Camera_AreaVideoRange].[NodeId]  =   [gd_AreaNode].[NodeId]
                                    LEFT JOIN [gd_Area]                  ON  [gd_AreaNode].[AreaId]               =   [gd_Area].[AreaId]
                                    WHERE {2}
                                    ORDER BY [RecordId] DESC
                                ) DERIVEDTBL
                        )
                    AND {2}
                ORDER BY L.[RecordId] DESC",
                    pageSize,
                    pageIndex * pageSize,
                    sqlPair.Key);
                #endregion
            }
            // Any error from the query or from mapping a row reaches the caller, and the partly
            // filled collection is discarded with it.
            try
            {
                // An empty connection string yields an empty collection without touching the
                // database.
                if (!string.IsNullOrEmpty(CONN_STRING))
                {
                    // The reader is disposed by the using block. The ordinal indexes below follow
                    // the column order of the SELECT text, so adding or moving a column means
                    // renumbering every GetXxx call.
                    using (DbDataReader rdr = Database.ExecuteReader(CommandType.Text, sql, sqlPair.Value))
                    {
                        while (rdr.Read())
                        {
                            AreaVideoRecord record = new AreaVideoRecord();
                            record.RecordId = rdr.GetInt32(0);
                            // InTime is left at the record's default when the column is NULL
                            // instead of failing in Convert.ToDateTime.
                            object obj = rdr.GetValue(1);
                            if (obj != DBNull.Value)
                                record.InTime = Convert.ToDateTime(obj, CultureInfo.InvariantCulture);
                            // Every MaxId comes from gd_AreaVideoRecord itself, so L always
                            // matches and columns 0 to 4 come from a real record row.
                            record.LicensePlateNumber = rdr.GetString(2);

                            record.ImgName = rdr.IsDBNull(3) ? null : rdr.GetString(3);

                            record.CameraRangeId = rdr.GetInt32(4);
                            // A NULL NodeId means the camera-range or node join found nothing.
                            // AreaId and AreaName are read only when a node matched, and otherwise
                            // stay at their defaults.
                            obj = rdr.GetValue(5);
                            if (obj != DBNull.Value)
                            {
                                // The unboxing cast succeeds only if the provider returns the
                                // column as Int32; any other numeric type throws
                                // InvalidCastException.
                                record.NodeId = (int)obj;
                                record.AreaId = rdr.GetInt32(6);
                                record.AreaName = rdr.IsDBNull(7) ? null : rdr.GetString(7);
                            }
                            result.Add(record);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Rethrows to the caller; no result is returned on failure.
                throw ex;
            }
            return result;
        }
        /// <summary>
        ///  区域视频识别查询数量。
        /// </summary>
        /// <param name="filter">The filter.</param>
        /// <returns>The int.</returns>
        public virtual int FindCountByFilterAreaVideoRecord(
            ParkingRecordFilter filter)
        {
            //查询条件
            KeyValuePair<string, SqlParameter[]> sqlPair = BuildWhere(filter);
            // Uses the same reduction, joins and WHERE text as the paged reader, so the count
            // equals the total number of rows the pages walk through. Example: a count of 45 with
            // pageSize 20 means pageIndex 0 to 2, the last page holding 5 rows.
            string sql = string.Format(
                CultureInfo.InvariantCulture,
                @"SELECT COUNT(L.[RecordId]) 
                  FROM (SELECT MAX(RecordId) AS MaxID FROM gd_AreaVideoRecord GROUP BY LicensePlateNumber) AS aMax 
                  LEFT JOIN gd_AreaVideoRecord AS L ON aMax.MaxId = L.RecordId
                  LEFT JOIN [dv_Camera_AreaVideoRange] ON  L.[CameraRangeId]    =   [dv_Camera_AreaVideoRange].RecordId
                  LEFT JOIN [gd_AreaNode]              ON  [dv_Camera_AreaVideoRange].[NodeId]  =   [gd_AreaNode].[NodeId]
                  LEFT JOIN [gd_Area]                  ON  [gd_AreaNode].[AreaId]               =   [gd_Area].[AreaId]
                  WHERE {0}",
                sqlPair.Key);
            // obj stays null when CONN_STRING is empty, and the method then reports 0.
            object obj = null;
            if (!string.IsNullOrEmpty(CONN_STRING))
            {
                obj = Database.ExecuteScalar(CommandType.Text, sql, sqlPair.Value);
            }
            // COUNT always yields one row, so with a connection obj is normally the count itself.
            return Convert.ToInt32(obj == null ? 0 : obj, CultureInfo.InvariantCulture);
                
        }
        #endregion

        #region 区域视频查询
        /// <summary>
        /// Unpaged variant: returns every match in one call and numbers the rows in orderId instead
        /// of limiting them.
        /// </summary>
        public virtual Collection<AreaVideoRecord> FindByFilterAreaVideoRecord(
            ParkingRecordFilter filter)
        {
            Collection<AreaVideoRecord> result = new Collection<AreaVideoRecord>();
            //查询条件
            KeyValuePair<string, SqlParameter[]> sqlPair = BuildWhere(filter);

            // The query has no outer ORDER BY, so the order of rows read is up to the server.
            // orderId from ROW_NUMBER over RecordId descending carries the newest-first rank, 1
            // being the newest match.
            string sql = string.Format(
                CultureInfo.InvariantCulture,
                @"SELECT 
               
                L.[RecordId], 
                L.[InTime], 
                L.[LicensePlateNumber], 
                L.[ImgName],
                L.[CameraRangeId],
                [gd_AreaNode].[NodeId],
                [gd_Area].[AreaId],
                [gd_Area].[AreaName],
                 ROW_NUMBER() over (order by L.[RecordId] desc) orderId
                  FROM (SELECT MAX(RecordId) AS MaxID FROM gd_AreaVideoRecord GROUP BY LicensePlateNumber) AS aMax 
                  LEFT JOIN gd_AreaVideoRecord AS L ON aMax.MaxId = L.RecordId
                  LEFT JOIN [dv_Camera_AreaVideoRange] ON  L.[CameraRangeId]    =   [dv_Camera_AreaVideoRange].RecordId
                  LEFT JOIN [gd_AreaNode]              ON  [dv_Camera_AreaVideoRange].[NodeId]  =   [gd_AreaNode].[NodeId]
                  LEFT JOIN [gd_Area]                  ON  [gd_AreaNode].[AreaId]               =   [gd_Area].[AreaId]
                  WHERE {0}",
                sqlPair.Key);
            
            // Same mapping as the paged reader, plus column 8.
            try
            {
                if (!string.IsNullOrEmpty(CONN_STRING))
                {
                    using (DbDataReader rdr = Database.ExecuteReader(CommandType.Text, sql, sqlPair.Value))
                    {
                        while (rdr.Read())
                        {
                            AreaVideoRecord record = new AreaVideoRecord();
                            record.RecordId = rdr.GetInt32(0);
                            object obj = rdr.GetValue(1);
                            if (obj != DBNull.Value)
                                record.InTime = Convert.ToDateTime(obj, CultureInfo.InvariantCulture);
                            record.LicensePlateNumber = rdr.GetString(2);

                            record.ImgName = rdr.IsDBNull(3) ? null : rdr.GetString(3);

                            record.CameraRangeId = rdr.GetInt32(4);
                            obj = rdr.GetValue(5);
                            if (obj != DBNull.Value)
                            {
                                record.NodeId = (int)obj;
                                record.AreaId = rdr.GetInt32(6);
                                record.AreaName = rdr.IsDBNull(7) ? null : rdr.GetString(7);
                            }

                            // ROW_NUMBER returns bigint, so the value is read as Int64 and
                            // narrowed to int by Convert.ToInt32, which throws OverflowException
                            // past int.MaxValue.
                            record.orderId = Convert.ToInt32(rdr.GetInt64(8));

                            result.Add(record);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }
        #endregion

        #region 摄像头识别分页读取
        /// <summary>
        /// 摄像头识别分页读取
        /// </summary>
        /// <param name="filter">The filter.</param>
        /// <param name="pageIndex">从0开始.</param>
        /// <param name="pageSize">页大小.</param>
        /// <param name="groupType">组类型</param>
        /// <returns>车辆记录.</returns>
        public virtual Collection<CameraRecord> FindByFilterCameraRecord(
            ParkingRecordFilter filter,
            int pageIndex,
            int pageSize,
            string groupType)
        {
            //查询条件
            KeyValuePair<string, SqlParameter[]> sqlPair = BuildWhere(filter);

            //存储值
            var result = new Collection<CameraRecord>();
            // groupType is placed directly into GROUP BY as text, so it must be a column list of
            // gd_LicenseRecognize. Example: "RealParkingId" keeps the newest recognition per
            // parking space, while "LicensePlateNumber,RealParkingId" keeps the newest per plate
            // per space.
            string sql;
            // First page: TOP pageSize newest grouped rows, without the boundary subquery.
            if (pageIndex == 0)
            {
                // gd_Parking is joined on RealParkingId and gd_AreaNode on ParkingID, which lets a
                // filter on [gd_Parking].[ParkingNo] from BuildWhere resolve in this query.
                sql = string.Format(
                CultureInfo.InvariantCulture,
                @"SELECT 
                TOP {0}
                L.[RecordId],
                L.[ParkingID],
                L.[RealParkingId],
                L.[InTime],
                L.[LicensePlateNumber],
                L.[DVRId],
                L.[DVRChannel],
                L.[ImgName],
                [gd_AreaNode].[NodeId],
                [gd_Area].[AreaId],
                [gd_Area].[AreaName],
                [gd_Parking].[ParkingNo]

                FROM (SELECT MAX(RecordId) AS MaxID FROM gd_LicenseRecognize GROUP BY {1}) AS R 
                LEFT JOIN [gd_LicenseRecognize] AS L ON R.MaxId = L.RecordId
                LEFT JOIN [gd_Parking] 	ON  L.[RealParkingId] =   [gd_Parking].[RecordId]
                LEFT JOIN [gd_AreaNode] ON  L.[ParkingID]     =   [gd_AreaNode].[NodeId]
                LEFT JOIN [gd_Area]     ON  [gd_AreaNode].[AreaId]         =   [gd_Area].[AreaId]
                WHERE {2}
                ORDER BY L.RecordId DESC",
                    pageSize,
                    groupType,
                    sqlPair.Key);
            }
            else
            {
                #region 先用显示列的内层查询确定查询所需要的左端点，然后外层查找查询结果。
                // Same keyset scheme as the area-video reader. {1}, the groupType, appears in both
                // the outer and inner reduction so both levels number the same grouped rows, and
                // {2} is pageIndex*pageSize. Example: pageIndex 1 and pageSize 10 skip the newest
                // 10 grouped rows and return the next 10.
                sql = string.Format(
                CultureInfo.InvariantCulture,
                @"
                SELECT TOP {0}
                    L.[RecordId],
                    L.[ParkingID],
                    L.[RealParkingId],
                    L.[InTime],
                    L.[LicensePlateNumber],
                    L.[DVRId],
                    L.[DVRChannel],
                    L.[ImgName],
                    [gd_AreaNode].[NodeId],
                    [gd_Area].[AreaId],
                    [gd_Area].[AreaName],
                    [gd_Parking].[ParkingNo]
                FROM (SELECT MAX(RecordId) AS MaxID FROM gd_LicenseRecognize GROUP BY {1}) AS R 
                LEFT JOIN [gd_LicenseRecognize] AS L ON R.MaxId = L.RecordId
                LEFT JOIN [gd_Parking] 	ON  L.[RealParkingId] =   [gd_Parking].[RecordId]
                LEFT JOIN [gd_AreaNode] ON  L.[ParkingID]     =   [gd_AreaNode].[NodeId]
                LEFT JOIN [gd_Area]     ON  [gd_AreaNode].[AreaId]   =   [gd_Area].[AreaId]
                WHERE
                    L.[RecordId] < 
                        (
                            SELECT
                                MIN([RecordId]) AS MinRecordId
                            FROM 
                                (
                                    SELECT TOP {2}
                                        L.[RecordId]
                                    FROM (SELECT MAX(RecordId) AS MaxID FROM gd_LicenseRecognize GROUP BY {1}) AS R 
                                    LEFT JOIN gd_LicenseRecognize AS L ON R.MaxId = L.RecordId
                                    LEFT JOIN [gd_Parking] 	ON  L.[RealParkingId] =   [gd_Parking].[RecordId]
                                    LEFT JOIN [gd_AreaNode] ON  L.[ParkingID]     =   [gd_AreaNode].[NodeId]
                                    LEFT JOIN [gd_Area]     ON  [gd_AreaNode].[AreaId]         =   [gd_Area].[AreaId]
                                    WHERE {3}
                                    ORDER BY [RecordId] DESC
                                ) DERIVEDTBL
                        )
                    AND {3}
                ORDER BY L.[RecordId] DESC",
                    pageSize,
                    groupType,
                    pageIndex * pageSize,
                    sqlPair.Key);
                #endregion
            }
            // Errors propagate to the caller after the reader is disposed.
            try
            {
                if (!string.IsNullOrEmpty(CONN_STRING))
                {
                    // Ordinals 0 to 11 follow the SELECT list above.
                    using (DbDataReader rdr = Database.ExecuteReader(CommandType.Text, sql, sqlPair.Value))
                    {
                        while (rdr.Read())
                        {
                            CameraRecord record = new CameraRecord();
                            record.RecordId = rdr.GetInt32(0);
                            // NodeID is filled from the ParkingID column and read without a NULL
                            // check, so a NULL there throws. NodeId, filled further down from the
                            // joined gd_AreaNode row, is a separate property.
                            record.NodeID = rdr.GetInt32(1);
                            // Nullable columns of the recognition row map to null instead of
                            // throwing.
                            record.RealParkingId = rdr.IsDBNull(2) ? (int?)null : rdr.GetInt32(2);
                            record.InTime = rdr.IsDBNull(3) ? (DateTime?)null : rdr.GetDateTime(3);
                            record.LicensePlateNumber = rdr.IsDBNull(4) ? null : rdr.GetString(4);
                            record.DVRId = rdr.IsDBNull(5) ? (int?)null : rdr.GetInt32(5);
                            record.DVRChannel = rdr.IsDBNull(6) ? (int?)null : rdr.GetInt32(6);
                            record.ImgName = rdr.IsDBNull(7) ? null : rdr.GetString(7);

                            // NodeId is set only when the gd_AreaNode join matched; otherwise it
                            // keeps its default.
                            object obj = rdr.GetValue(8);
                            if (obj != DBNull.Value)
                            {
                                record.NodeId = (int)obj;
                            }
                            // AreaId likewise stays at its default when no area matched.
                            obj = rdr.GetValue(9);
                            if (obj != DBNull.Value)
                            {
                                record.AreaId = (int)obj;
                            }
                            record.AreaName = rdr.IsDBNull(10) ? null : rdr.GetString(10);
                            // A Parking object is always attached. Its RecordId falls back to 0
                            // when RealParkingId is NULL, and ParkingNo is null when no gd_Parking
                            // row joined.
                            record.Parking = new Parking();
                            record.Parking.RecordId = record.RealParkingId ?? 0;
                            record.Parking.ParkingNo = rdr.IsDBNull(11) ? null : rdr.GetString(11);
                            result.Add(record);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Rethrows to the caller.
                throw ex;
            }
            return result;
        }
        /// <summary>
        ///  摄像头识别查询数量。
        /// </summary>
        /// <param name="filter">The filter.</param>
        /// <param name="groupType">组类型</param>
        /// <returns>The int.</returns>
        public virtual int FindCountByFilterCameraRecord(
            ParkingRecordFilter filter,
            string groupType)
        {
            //查询条件
            KeyValuePair<string, SqlParameter[]> sqlPair = BuildWhere(filter);
            // Same reduction and joins as the paged camera reader with the same groupType. Callers
            // must pass the groupType they used for paging, or the count and the pages disagree.
            string sql = string.Format(
                CultureInfo.InvariantCulture,
                @"SELECT COUNT(L.[RecordId]) 
                FROM (SELECT MAX(RecordId) AS MaxID FROM gd_LicenseRecognize GROUP BY {0} ) AS R 
                LEFT JOIN gd_LicenseRecognize AS L ON R.MaxId = L.RecordId
                LEFT JOIN [gd_Parking] 	ON  L.[RealParkingId] =   [gd_Parking].[RecordId]
                LEFT JOIN [gd_AreaNode] ON  L.[ParkingID]     =   [gd_AreaNode].[NodeId]
                LEFT JOIN [gd_Area]     ON  [gd_AreaNode].[AreaId]         =   [gd_Area].[AreaId]
                WHERE {1}",
                groupType,
                sqlPair.Key);
            // No query and a result of 0 when CONN_STRING is empty.
            object obj = null;
            if (!string.IsNullOrEmpty(CONN_STRING))
            {
                obj = Database.ExecuteScalar(CommandType.Text, sql, sqlPair.Value);
            }
            // Converts the scalar COUNT result, or 0 when nothing was queried.
            return Convert.ToInt32(obj == null ? 0 : obj, CultureInfo.InvariantCulture);

        }
        #endregion

        #region 摄像头识别查询
        /// <summary>
        /// 摄像头识别查询
        /// </summary>
        /// <param name="filter">The filter.</param>
        /// <returns>车辆记录.</returns>
        public virtual Collection<CameraRecord> FindByFilterCameraRecord(
            ParkingRecordFilter filter, string groupType)
        {
            // The whole body, including BuildWhere, runs only when CONN_STRING is non-empty;
            // otherwise the empty collection is returned.
            Collection<CameraRecord> result = new Collection<CameraRecord>();
            if (!string.IsNullOrEmpty(CONN_STRING))
            {
                // When CarNumber is exactly the pattern "无%车%" and no BeginInTime is set, the
                // caller's filter is switched to SearchType 1 in place. BuildWhere then uses its
                // quick-search branch, which matches the CarNumbersForQuick list or, if that list
                // is empty, the exact plate "无车牌". The caller sees the changed SearchType
                // afterwards.
                if (filter.CarNumber == "无%车%" && filter.BeginInTime == null)
                {
                    filter.SearchType = 1;
                }

                //查询条件
                KeyValuePair<string, SqlParameter[]> sqlPair = BuildWhere(filter);

                // Filled by one of the two branches below, which differ in whether
                // dv_Parking_Group_Camera is joined.
                string sql = string.Empty;

                //存在停车场组
                bool IsExists = TabExists("dv_Parking_Group_Camera");

                // Without the group table, the grouping is chosen from the filter, and the
                // caller's groupType argument is replaced.
                if (!IsExists)
                {
                    // No plate text, after trimming, means grouping by RealParkingId alone: one
                    // newest row per parking space. With plate text, grouping by plate and space
                    // gives one newest row per plate in each space. A null CarNumber counts as
                    // empty through the null-conditional Trim.
                    if (string.IsNullOrEmpty(filter.CarNumber?.Trim()))
                        groupType = "RealParkingId";
                    else
                        groupType = "LicensePlateNumber,RealParkingId";

                    // Column order here is 0 to 11 as in the paged reader, plus orderId at index
                    // 12.
                    sql = string.Format(
                    CultureInfo.InvariantCulture,
                    @"SELECT  
                L.[RecordId],
                L.[ParkingID],
                L.[RealParkingId],
                L.[InTime],
                L.[LicensePlateNumber],
                L.[DVRId],
                L.[DVRChannel],
                L.[ImgName],
                [gd_AreaNode].[NodeId],
                [gd_Area].[AreaId],
                [gd_Area].[AreaName],
                [gd_Parking].[ParkingNo],
                ROW_NUMBER() over (order by L.[RecordId] desc) orderId

                FROM (SELECT MAX(RecordId) AS MaxID FROM gd_LicenseRecognize GROUP BY {0} ) AS R 
                LEFT JOIN gd_LicenseRecognize AS L ON R.MaxId = L.RecordId
                LEFT JOIN [gd_Parking] 	ON  L.[RealParkingId] =   [gd_Parking].[RecordId]
                LEFT JOIN [gd_AreaNode] ON  L.[ParkingID]     =   [gd_AreaNode].[NodeId]
                LEFT JOIN [gd_Area]     ON  [gd_AreaNode].[AreaId]         =   [gd_Area].[AreaId]
                WHERE {1}",
                        groupType,
                        sqlPair.Key);
                }
                else
                {
                    // With the group table present, grouping is always by plate and parking space.
                    groupType = "LicensePlateNumber,RealParkingId";

                    // Adds dv_Parking_Group_Camera.ParkingNo as column 13, after orderId at 12.
                    // The mapping below relies on that position.
                    sql = string.Format(
                    CultureInfo.InvariantCulture,
                    @"SELECT  
                L.[RecordId],
                L.[ParkingID],
                L.[RealParkingId],
                L.[InTime],
                L.[LicensePlateNumber],
                L.[DVRId],
                L.[DVRChannel],
                L.[ImgName],
                [gd_AreaNode].[NodeId],
                [gd_Area].[AreaId],
                [gd_Area].[AreaName],
                [gd_Parking].[ParkingNo],
                ROW_NUMBER() over (order by L.[RecordId] desc) orderId,
                [dv_Parking_Group_Camera].[ParkingNo]

                FROM (SELECT MAX(RecordId) AS MaxID FROM gd_LicenseRecognize GROUP BY {0} ) AS R 
                LEFT JOIN gd_LicenseRecognize AS L ON R.MaxId = L.RecordId
                LEFT JOIN [gd_Parking] 	ON  L.[RealParkingId] =   [gd_Parking].[RecordId]
                LEFT JOIN [gd_AreaNode] ON  L.[ParkingID]     =   [gd_AreaNode].[NodeId]
                LEFT JOIN [gd_Area]     ON  [gd_AreaNode].[AreaId]         =   [gd_Area].[AreaId]
                LEFT JOIN [dv_Parking_Group_Camera] ON L.[ParkingGroupCameraId] = [dv_Parking_Group_Camera].[RecordId] 
                WHERE {1}",
                        groupType,
                        sqlPair.Key);
                }

                try
                {
                    // One mapping serves both SQL shapes. Only column 13 is conditional, and it is
                    // read only when IsExists is true.
                    using (DbDataReader rdr = Database.ExecuteReader(CommandType.Text, sql, sqlPair.Value))
                    {
                        while (rdr.Read())
                        {
                            CameraRecord record = new CameraRecord();
                            record.RecordId = rdr.GetInt32(0);
                            record.NodeID = rdr.GetInt32(1);
                            // Nullable columns become null instead of throwing.
                            record.RealParkingId = rdr.IsDBNull(2) ? (int?)null : rdr.GetInt32(2);
                            record.InTime = rdr.IsDBNull(3) ? (DateTime?)null : rdr.GetDateTime(3);
                            record.LicensePlateNumber = rdr.IsDBNull(4) ? null : rdr.GetString(4);
                            record.DVRId = rdr.IsDBNull(5) ? (int?)null : rdr.GetInt32(5);
                            record.DVRChannel = rdr.IsDBNull(6) ? (int?)null : rdr.GetInt32(6);
                            record.ImgName = rdr.IsDBNull(7) ? null : rdr.GetString(7);

                            // NodeId and AreaId are set only when the node and area joins matched.
                            object obj = rdr.GetValue(8);
                            if (obj != DBNull.Value)
                            {
                                record.NodeId = (int)obj;
                            }
                            obj = rdr.GetValue(9);
                            if (obj != DBNull.Value)
                            {
                                record.AreaId = (int)obj;
                            }
                            record.AreaName = rdr.IsDBNull(10) ? null : rdr.GetString(10);
                            record.Parking = new Parking();
                            // RealParkingId of NULL gives Parking.RecordId 0.
                            record.Parking.RecordId = record.RealParkingId ?? 0;
                            // Without the group table, ParkingNo comes only from gd_Parking.
                            if (!IsExists)
                                record.Parking.ParkingNo = rdr.IsDBNull(11) ? null : rdr.GetString(11);
                            else
                                record.Parking.ParkingNo = rdr.IsDBNull(11) ? rdr.IsDBNull(13) ? null : rdr.GetString(13) : rdr.GetString(11);

                            // orderId is column 12 in both SQL shapes, read as bigint and
                            // narrowed.
                            record.orderId = Convert.ToInt32(rdr.GetInt64(12));

                            result.Add(record);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Rethrows any query or mapping error to the caller.
                    throw ex;
                }
            }
            return result;
        }
        #endregion

        /// <summary>
        /// 停车场组是否存在.
        /// </summary>
        /// <param name="TableName">表名.</param>
        /// <returns>符合条件的停车场组.</returns>
        public virtual bool TabExists(string TableName)
        {
            // object_id resolves the bracketed name in the current database, and IsUserTable
            // limits the match to user tables, so a view of that name counts as absent. Example:
            // "dv_Parking_Group_Camera" is looked up as "[dv_Parking_Group_Camera]".
            string strsql = "select count(*) from sysobjects where id = object_id(@TableName) and OBJECTPROPERTY(id, N'IsUserTable') = 1";
            // Unlike most readers here, this call does not check CONN_STRING first.
            object obj = Database.ExecuteScalar(CommandType.Text, strsql, new SqlParameter("@TableName", "[" + TableName + "]"));
            int cmdresult;
            // A null or DBNull scalar is treated as a count of 0, meaning the table is absent.
            if ((Object.Equals(obj, null)) || (Object.Equals(obj, DBNull.Value)))
            {
                cmdresult = 0;
            }
            else
            {
                // The scalar is an int count; parsing its text gives the number of matching
                // objects.
                cmdresult = int.Parse(obj.ToString());
            }
            // Any non-zero count means the table exists.
            if (cmdresult == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        #region 终端停车分页读取
        /// <summary>
        /// 终端停车分页读取
        /// </summary>
        /// <param name="filter">The filter.</param>
        /// <param name="pageIndex">从0开始.</param>
        /// <param name="pageSize">页大小.</param>
        /// <returns>车牌记录.</returns>
        public virtual Collection<TerminalStopSignRecord> FindByFilterTerminalStopSignRecord(
            ParkingRecordFilter filter,
            int pageIndex,
            int pageSize)
        {
            //查询条件
            KeyValuePair<string, SqlParameter[]> sqlPair = BuildWhere(filter);

            //存储值
            var result = new Collection<TerminalStopSignRecord>();
            // Terminal records are reduced to the newest row per StopSignNumber, and their NodeID
            // joins gd_AreaNode directly, without a camera-range step.
            string sql;
            // First page: TOP pageSize newest sign records, without a boundary.
            if (pageIndex == 0)
            {
                // Columns 0 to 6 of this SELECT are the ordinals read by the mapping loop below.
                sql = string.Format(
                CultureInfo.InvariantCulture,
                @"SELECT 
                TOP {0}
                L.[RecordId], 
                L.[NodeID], 
                L.[StopSignID]  ,
                L.[StopSignNumber], 
                L.[InTime],
                [gd_Area].[AreaId],
                [gd_Area].[AreaName]

                FROM (SELECT MAX(RecordId) AS MaxID FROM gd_TerminalStopSignRecord GROUP BY StopSignNumber) AS R 
                LEFT JOIN [gd_TerminalStopSignRecord] AS L ON R.MaxId = L.RecordId
                LEFT JOIN gd_AreaNode ON L.[NodeID] = gd_AreaNode.[NodeId]
                LEFT JOIN gd_Area     ON gd_AreaNode.[AreaId] = gd_Area.[AreaId]
                WHERE {1}
                ORDER BY L.RecordId DESC",
                    pageSize,
                    sqlPair.Key);
            }
            else
            {
                #region 先用显示列的内层查询确定查询所需要的左端点，然后外层查找查询结果。
                // Keyset paging as in the other readers. The inner query finds the oldest of the
                // newest pageIndex*pageSize matching ids, and the outer query returns pageSize
                // rows below it. Example: pageIndex 3 and pageSize 15 skip 45 rows and return rows
                // 46 to 60.
                sql = string.Format(
                CultureInfo.InvariantCulture,
                @"
                SELECT TOP {0}
                    L.[RecordId], 
                    L.[NodeID], 
                    L.[StopSignID]  ,
                    L.[StopSignNumber], 
                    L.[InTime],
                    [gd_Area].[AreaId],
                    [gd_Area].[AreaName]
                  
                FROM (SELECT MAX(RecordId) AS MaxID FROM gd_TerminalStopSignRecord GROUP BY StopSignNumber) AS R 
                LEFT JOIN [gd_TerminalStopSignRecord] AS L ON R.MaxId = L.RecordId
                LEFT JOIN gd_AreaNode ON L.[NodeID] = gd_AreaNode.[NodeId]
                LEFT JOIN gd_Area     ON gd_AreaNode.[AreaId] = gd_Area.[AreaId]
                WHERE
                    L.[RecordId] < 
                        (
                            SELECT
                                MIN([RecordId]) AS MinRecordId
                            FROM 
                                (
                                    SELECT TOP {1}
                                        [RecordId]
                                    FROM (SELECT MAX(RecordId) AS MaxID FROM gd_TerminalStopSignRecord GROUP BY StopSignNumber) AS R 
                                    LEFT JOIN gd_TerminalStopSignRecord AS L ON R.MaxId = L.RecordId
                                    LEFT JOIN gd_AreaNode ON L.[NodeID] = gd_AreaNode.[NodeId]
                                    LEFT JOIN gd_Area     ON gd_AreaNode.[AreaId] = gd_Area.[AreaId]
                                    WHERE {2}
                                    ORDER BY [RecordId] DESC
                                ) DERIVEDTBL
                        )
                    AND {2}
                ORDER BY L.[RecordId] DESC",
                    pageSize,
                    pageIndex * pageSize,
                    sqlPair.Key);
                #endregion
            }
            // Errors are rethrown to the caller.
            try
            {
                // An empty connection string returns an empty collection.
                if (!string.IsNullOrEmpty(CONN_STRING))
                {
                    using (DbDataReader rdr = Database.ExecuteReader(CommandType.Text, sql, sqlPair.Value))
                    {
                        while (rdr.Read())
                        {
                            TerminalStopSignRecord record = new TerminalStopSignRecord();
                            record.RecordId = rdr.GetInt32(0);
                            // NodeID, StopSignID and InTime are read without NULL checks, so a
                            // NULL in any of them throws and aborts the whole read.
                            record.NodeID = rdr.GetInt32(1);
                            record.StopSignID = rdr.GetInt32(2);
                            // StopSignNumber is read through GetValue with a cast, which requires
                            // the provider to return a string.
                            record.StopSignNumber = rdr.IsDBNull(3) ? null : (string)rdr.GetValue(3);
                            record.InTime = rdr.GetDateTime(4);
                            // AreaId is set only when the area join matched.
                            object obj = rdr.GetValue(5);
                            if (obj != DBNull.Value)
                            {
                                record.AreaId = (int)obj;
                            }
                            record.AreaName = rdr.IsDBNull(6) ? null : rdr.GetString(6);

                            result.Add(record);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }
        /// <summary>
        ///  终端停车查询数量。
        /// </summary>
        /// <param name="filter">The filter.</param>
        /// <returns>The int.</returns>
        public virtual int FindCountByFilterTerminalStopSignRecord(
            ParkingRecordFilter filter)
        {
            //查询条件
            KeyValuePair<string, SqlParameter[]> sqlPair = BuildWhere(filter);
            // Count over the same reduction, joins and WHERE as the terminal paged reader, for
            // computing the page total.
            string sql = string.Format(
                CultureInfo.InvariantCulture,
                @"SELECT COUNT(L.[RecordId]) 
                FROM (SELECT MAX(RecordId) AS MaxID FROM gd_TerminalStopSignRecord GROUP BY StopSignNumber ) AS R 
                LEFT JOIN gd_TerminalStopSignRecord AS L ON R.MaxId = L.RecordId
                LEFT JOIN gd_AreaNode ON L.[NodeID] = gd_AreaNode.[NodeId]
                LEFT JOIN gd_Area     ON gd_AreaNode.[AreaId] = gd_Area.[AreaId]
                WHERE {0}",
                sqlPair.Key);
            // Runs without checking CONN_STRING first, unlike the other count methods.
            object obj = Database.ExecuteScalar(CommandType.Text, sql, sqlPair.Value);
            // A null scalar gives 0; otherwise the COUNT value is converted.
            return Convert.ToInt32(obj == null ? 0 : obj, CultureInfo.InvariantCulture);
        }
        #endregion

        #region 终端停车查询
        /// <summary>
        /// 终端停车查询
        /// </summary>
        /// <param name="filter">The filter.</param>
        /// <returns>车辆记录.</returns>
        public virtual Collection<TerminalStopSignRecord> FindByFilterTerminalStopSignRecord(
            ParkingRecordFilter filter)
        {
            // Unpaged terminal read: returns all matches with a ROW_NUMBER rank.
            Collection<TerminalStopSignRecord> result = new Collection<TerminalStopSignRecord>();
            //查询条件
            KeyValuePair<string, SqlParameter[]> sqlPair = BuildWhere(filter);

            // orderId ranks newest first; without an outer ORDER BY, the order of rows read is
            // left to the server.
            string sql = string.Format(
                CultureInfo.InvariantCulture,
                @"SELECT  
                L.[RecordId], 
                L.[NodeID], 
                L.[StopSignID]  ,
                L.[StopSignNumber], 
                L.[InTime],
                [gd_Area].[AreaId],
                [gd_Area].[AreaName],
                ROW_NUMBER() over (order by L.[RecordId] desc) orderId
                FROM (SELECT MAX(RecordId) AS MaxID FROM gd_TerminalStopSignRecord GROUP BY StopSignNumber ) AS R 
                LEFT JOIN gd_TerminalStopSignRecord AS L ON R.MaxId = L.RecordId
                LEFT JOIN gd_AreaNode ON L.[NodeID] = gd_AreaNode.[NodeId]
                LEFT JOIN gd_Area     ON gd_AreaNode.[AreaId] = gd_Area.[AreaId]
                WHERE {0}",
                sqlPair.Key);

            // Any failure propagates, and no partial list is returned.
            try
            {
                if (!string.IsNullOrEmpty(CONN_STRING))
                {
                    using (DbDataReader rdr = Database.ExecuteReader(CommandType.Text, sql, sqlPair.Value))
                    {
                        while (rdr.Read())
                        {
                            TerminalStopSignRecord record = new TerminalStopSignRecord();
                            record.RecordId = rdr.GetInt32(0);
                            record.NodeID = rdr.GetInt32(1);
                            record.StopSignID = rdr.GetInt32(2);
                            record.StopSignNumber = rdr.IsDBNull(3) ? null : (string)rdr.GetValue(3);
                            record.InTime = rdr.GetDateTime(4);
                            object obj = rdr.GetValue(5);
                            if (obj != DBNull.Value)
                            {
                                record.AreaId = (int)obj;
                            }
                            record.AreaName = rdr.IsDBNull(6) ? null : rdr.GetString(6);

                            // The bigint row number is narrowed to int.
                            record.orderId = Convert.ToInt32(rdr.GetInt64(7));

                            result.Add(record);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }
        #endregion

        #region 查询入口车牌明细
        /// <summary>
        /// 查询入口车牌明细
        /// </summary>
        /// <param name="sqlWhere">查询条件.</param>
        /// <returns>车辆记录.</returns>
        public virtual Collection<UserCrdtm_In> SearchCarFormFeeByFilter(
            string sqlWhere, int pageIndex, int pageSize)
        {
            // MySQL-dialect paging with LIMIT over Tc_UserCrdtm_In, with no newest-per-group
            // reduction. sqlWhere is placed verbatim into the SQL text and no parameters are sent,
            // so the caller must supply a complete, valid condition.
            string sql;
            // First page: the newest pageSize rows.
            if (pageIndex == 0)
            {
                // In the format string, {1} is the condition and {0} the LIMIT.
                sql = string.Format(
                  CultureInfo.InvariantCulture,
                    @"
SELECT
    ImagePath AS CarImage, CarCode, CrdTm
FROM
    Tc_UserCrdtm_In
WHERE
    {1}
ORDER BY
    RecordId DESC limit {0}
",
                  pageSize,
                  sqlWhere);
            }
            else
            {
                // Keyset paging: the inner query takes the newest pageIndex*pageSize matching
                // RecordIds, MIN gives the boundary and the outer query returns pageSize rows
                // below it. Example: pageIndex 1 and pageSize 30 return rows 31 to 60. The
                // condition {2} is used at both levels.
                sql = string.Format(
                    CultureInfo.InvariantCulture,
                    @"
SELECT
    ImagePath AS CarImage, CarCode, CrdTm
FROM
    Tc_UserCrdtm_In
WHERE
    RecordId < 
        (
            SELECT
                MIN(RecordId) AS MinRecordId
            FROM 
                (
                    SELECT
                        RecordId
                    FROM
                        Tc_UserCrdtm_In
                    WHERE
                        {2}
                    ORDER BY
                        RecordId DESC limit {1}
                ) DERIVEDTBL
        )
    AND {2}
ORDER BY
    RecordId DESC limit {0}
",
                    pageSize,
                    pageIndex * pageSize,
                    sqlWhere);
            }

            // Entities are built from a DataTable, so the whole result is loaded into memory
            // before mapping.
            Collection<UserCrdtm_In> result = new Collection<UserCrdtm_In>();
            try
            {
                // Only the first table of the returned DataSet is read.
                DataTable dt = DbHelperMySQL.Query(sql).Tables[0];

                foreach (DataRow dr in dt.Rows)
                {
                    UserCrdtm_In entity = new UserCrdtm_In();

                    // DBNull.ToString() is the empty string, so a NULL image path or plate becomes
                    // "".
                    entity.CarImage = dr["CarImage"].ToString();
                    // This table supplies no area, so AreaName is always empty.
                    entity.AreaName = string.Empty;
                    entity.CarCode = dr["CarCode"].ToString();
                    // Convert.ToDateTime on a DBNull CrdTm throws, and the exception is rethrown
                    // below.
                    entity.CrdTm = Convert.ToDateTime(dr["CrdTm"]);

                    result.Add(entity);
                }
            }
            catch (Exception ex)
            {
                // Rethrows to the caller.
                throw ex;
            }
            return result;
        }
        #endregion

        #region 查询查询总收费入口车牌明细数
        /// <summary>
        /// 查询查询总收费入口车牌明细数
        /// </summary>
        /// <param name="sqlWhere">查询条件.</param>
        /// <returns>车辆记录.</returns>
        public virtual int SearchCarFormFeeCount(
            string sqlWhere)
        {
            // Stays 0 when the query returns no rows.
            int result = 0;

            try
            {
                // sqlWhere is appended as raw text after WHERE and must not be empty, or the
                // statement ends in a bare WHERE.
                string sql = "SELECT COUNT(RecordId) as RecordIdCount FROM Tc_UserCrdtm_In WHERE " + sqlWhere;

                DataTable dt = DbHelperMySQL.Query(sql).Tables[0];

                // COUNT yields one row; the loop simply takes its value.
                foreach (DataRow dr in dt.Rows)
                {
                    result = Convert.ToInt32(dr["RecordIdCount"]);
                }
            }
            catch (Exception ex)
            {
                // Rethrows to the caller.
                throw ex;
            }
            return result;
        }
        #endregion

        #region 查询查询表Tc_UserCrdtm_In明细
        /// <summary>
        /// 查询查询表Tc_UserCrdtm_In明细
        /// </summary>
        /// <param name="sqlWhere">查询条件.</param>
        /// <returns>车辆记录.</returns>
        public virtual Collection<UserCrdtm_In> SearchCarFormFee(
            string sqlWhere)
        {
            // The MySQL session variable @curRow is reset to 0 by the joined one-row derived table
            // r, then incremented once per produced row. orderId is therefore 1, 2, 3... in the
            // order the server emits rows. sqlWhere is appended verbatim after WHERE.
            string sql =
             @"SELECT CarCode,Crdtm,ImagePath,@curRow := @curRow + 1 AS  orderId
            FROM Tc_UserCrdtm_In l JOIN    (SELECT @curRow := 0) r WHERE " + sqlWhere;

            // All rows are loaded and mapped; there is no paging.
            Collection<UserCrdtm_In> result = new Collection<UserCrdtm_In>();
            try
            {
                DataTable dt = DbHelperMySQL.Query(sql).Tables[0];

                foreach (DataRow dr in dt.Rows)
                {
                    UserCrdtm_In entity = new UserCrdtm_In();

                    entity.CarCode = dr["CarCode"].ToString();

                    // A NULL Crdtm makes Convert.ToDateTime throw.
                    entity.CrdTm = Convert.ToDateTime(dr["Crdtm"]);
                    // NULL image paths become "".
                    entity.CarImage = dr["ImagePath"].ToString();
                    // The user-variable counter arrives as a numeric value and is converted to
                    // int.
                    entity.orderId = Convert.ToInt32(dr["orderId"]);

                    result.Add(entity);
                }
            }
            catch (Exception ex)
            {
                // Rethrows to the caller.
                throw ex;
            }
            return result;
        }
        #endregion

        #region 车牌识别搜索----黄标车与政府车辆
        /// <summary>
        /// 根据编号搜索
        /// </summary>
        /// <param name="number">编号</param>
        /// <returns>字符集合</returns>
        public virtual Collection<string> FindByNumber(string number)
        {
            // Returns every Alphabet value stored for the given Number, in the order the reader
            // delivers them.
            Collection<string> result = new Collection<string>();
            // The number is sent as a parameter, not spliced into the SQL text.
            string sql = "select [Alphabet] from [gd_char_number] where [Number] = @Number";
            try
            {
                // Empty CONN_STRING gives an empty collection.
                if (!string.IsNullOrEmpty(CONN_STRING))
                {
                    // A null number is sent as an empty string.
                    using (DbDataReader rdr = Database.ExecuteReader(CommandType.Text, sql, new SqlParameter("@Number", number ?? string.Empty)))
                    {
                        while (rdr.Read())
                        {
                            // A NULL Alphabet becomes "" because DBNull.ToString() returns the
                            // empty string.
                            result.Add(rdr.GetValue(0).ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Rethrows to the caller.
                throw ex;
            }
            return result;
        }
        #endregion

    /// <summary>
        /// 构建查询条件。
        /// </summary>
        /// <param name="filter">The filter.</param>
        /// <returns>The key-value.</returns>
        private static KeyValuePair<string, SqlParameter[]> BuildWhere(ParkingRecordFilter filter)
        {
            // The filter is mandatory; null fails before any SQL is built.
            if (filter == null)
                throw new ArgumentNullException("filter");
            // Starting with the always-true " 1 = 1 " lets every later condition begin with AND,
            // whichever ones apply. An empty filter therefore yields just " 1 = 1 " and no
            // parameters. The trailing space keeps the quick-search "AND (" from touching the 1.
            StringBuilder sb = new StringBuilder(" 1 = 1 ");
            // Parameter names are added together with their clauses, so the two stay in step.
            List<SqlParameter> paras = new List<SqlParameter>();

            // SearchType 1 is the quick-search mode; any other value uses CarNumber with a
            // contains-match.
            if (filter.SearchType == 1)//快速查询
            {
                // Each entry of CarNumbersForQuick becomes one LIKE alternative joined by OR. The
                // entries are used as given, so any wildcards must already be in them.
                if (filter.CarNumbersForQuick != null && filter.CarNumbersForQuick.Count > 0)//替换字符后的车牌号
                {
                    sb.Append("AND ( L.[LicensePlateNumber] LIKE @LicensePlateNumber0");
                    paras.Add(new SqlParameter("@LicensePlateNumber0", filter.CarNumbersForQuick[0]));
                    // Numbering continues from 1, after @LicensePlateNumber0. Example: three
                    // entries give "AND ( L.[LicensePlateNumber] LIKE @LicensePlateNumber0 OR ...
                    // LIKE @LicensePlateNumber1 OR ... LIKE @LicensePlateNumber2)".
                    for (int i = 1; i < filter.CarNumbersForQuick.Count; i++)
                    {
                        sb.Append(" OR L.[LicensePlateNumber] LIKE @LicensePlateNumber" + i);
                        paras.Add(new SqlParameter("@LicensePlateNumber" + i, filter.CarNumbersForQuick[i]));
                    }
                    sb.Append(")");
                }
                else
                {
                    // Quick search with no plate list matches only rows whose plate is exactly
                    // "无车牌".
                    sb.Append("AND L.[LicensePlateNumber] = @LicensePlateNumber");
                    paras.Add(new SqlParameter("@LicensePlateNumber", "无车牌"));
                }
            }
            else
            {
                // An empty or null CarNumber adds no plate condition.
                if (!String.IsNullOrEmpty(filter.CarNumber))
                {
                    sb.Append(" AND L.[LicensePlateNumber] LIKE @LicensePlateNumber");
                    // CarNumber is wrapped in % on both sides, so it matches anywhere in the
                    // plate. Wildcards inside CarNumber stay active: "无%车%" becomes "%无%车%%".
                    paras.Add(new SqlParameter("@LicensePlateNumber", "%" + filter.CarNumber + "%"));
                }
            }

            // inTime selects a one-hour window starting at the given time.
            if (filter.inTime != null)
            {
                sb.Append(" AND L.[InTime] >= @InTimeMin");
                paras.Add(new SqlParameter("@InTimeMin", filter.inTime.Value));

                sb.Append(" AND L.[InTime] <= @InTimeMax");
                // The upper bound is inTime plus one hour minus one second, inclusive. Example:
                // 08:00:00 gives 08:00:00 to 08:59:59, so a row at 08:59:59.5 is outside both this
                // and the next window.
                paras.Add(new SqlParameter("@InTimeMax", filter.inTime.Value.AddHours(1).AddSeconds(-1)));
            }

            // This clause refers to [gd_Parking], which only the camera-record queries join.
            if (!string.IsNullOrEmpty(filter.ParkingNo))
            {
                sb.Append(" AND [gd_Parking].[ParkingNo] = @ParkingNo");
                paras.Add(new SqlParameter("@ParkingNo", filter.ParkingNo));
            }

            // Exact match on the sign number.
            if (!string.IsNullOrEmpty(filter.StopSignNumber))
            {
                sb.Append(" AND L.[StopSignNumber] = @StopSignNumber");
                paras.Add(new SqlParameter("@StopSignNumber", filter.StopSignNumber));
            }

            // BeginInTime and EndInTime add inclusive bounds on their own, independently of
            // inTime. All of them can apply at once, and the tightest wins.
            if (filter.BeginInTime != null)
            {
                sb.Append(" AND L.[InTime] >= @BeginInTime");
                paras.Add(new SqlParameter("@BeginInTime", filter.BeginInTime.Value));
            }

            // The nullable value is passed as is; it is non-null here because of the check.
            if (filter.EndInTime != null)
            {
                sb.Append(" AND L.[InTime] <= @EndInTime");
                paras.Add(new SqlParameter("@EndInTime", filter.EndInTime));
            }

            // Key is the WHERE text and Value the parameters it names. Callers place the text
            // after WHERE, and in the paged readers twice, reusing one parameter array.
            return new KeyValuePair<string, SqlParameter[]>(sb.ToString(), paras.ToArray());
        }


        #region 根据车牌号查找
        /// <summary>
        /// [视频车牌]根据车牌号查找
        /// </summary>
        /// <param name="carNumber"></param>
        /// <returns></returns>
        public virtual AreaVideoRecord FindAreaVideoRecordByCarNumber(string carNumber)
        {
            // Stays null when no record has this exact plate, or when CONN_STRING is empty.
            AreaVideoRecord result = null;
            // Exact plate match, with no wildcards, against the newest row per plate, so at most
            // one row can match. TOP 1 and the descending order only confirm that.
            string sql =
                @"SELECT 
                TOP 1
                L.[RecordId], 
                L.[InTime], 
                L.[LicensePlateNumber], 
                L.[ImgName],
                L.[CameraRangeId],
                [gd_AreaNode].[NodeId],
                [gd_Area].[AreaId],
                [gd_Area].[AreaName]

                FROM (SELECT MAX(RecordId) AS MaxID FROM gd_AreaVideoRecord GROUP BY LicensePlateNumber) AS aMax
                LEFT JOIN [gd_AreaVideoRecord] AS L ON aMax.MaxId = L.RecordId
                LEFT JOIN [dv_Camera_AreaVideoRange] ON  L.[CameraRangeId]    =   [dv_Camera_AreaVideoRange].RecordId
                LEFT JOIN [gd_AreaNode]              ON  [dv_Camera_AreaVideoRange].[NodeId]  =   [gd_AreaNode].[NodeId]
                LEFT JOIN [gd_Area]                  ON  [gd_AreaNode].[AreaId]               =   [gd_Area].[AreaId]
                WHERE L.LicensePlateNumber = @LicensePlateNumber
                ORDER BY L.RecordId DESC";
            try
            {
                if (!string.IsNullOrEmpty(CONN_STRING))
                {
                    // A null carNumber is sent as an empty string, which matches only rows with an
                    // empty plate.
                    using (DbDataReader rdr = Database.ExecuteReader(CommandType.Text, sql, new SqlParameter("@LicensePlateNumber", carNumber ?? string.Empty)))
                    {
                        // The loop runs at most once because of TOP 1; with no row, result remains
                        // null.
                        while (rdr.Read())
                        {
                            result = new AreaVideoRecord();
                            result.RecordId = rdr.GetInt32(0);
                            object obj = rdr.GetValue(1);
                            if (obj != DBNull.Value)
                                result.InTime = Convert.ToDateTime(obj, CultureInfo.InvariantCulture);
                            result.LicensePlateNumber = rdr.GetString(2);

                            result.ImgName = rdr.IsDBNull(3) ? null : rdr.GetString(3);

                            result.CameraRangeId = rdr.GetInt32(4);
                            obj = rdr.GetValue(5);
                            // Node and area values are set only when the joins matched. AreaName
                            // falls back to "" here, while the list readers use null.
                            if (obj != DBNull.Value)
                            {
                                result.NodeId = (int)obj;
                                result.AreaId = rdr.GetInt32(6);
                                result.AreaName = rdr.IsDBNull(7) ? "" : rdr.GetString(7);
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Rethrows to the caller.
                throw ex;
            }
            return result;
        }

        /// <summary>
        /// [摄像头车牌]根据车牌号查找
        /// </summary>
        /// <param name="carNumber"></param>
        /// <returns></returns>
        public virtual CameraRecord FindCameraRecordByCarNumber(string carNumber)
        {
            // Null when no recognition has this exact plate or CONN_STRING is empty.
            CameraRecord result = null;
            // Grouping by LicensePlateNumber alone returns the plate's newest recognition across
            // all parking spaces, unlike the list readers that may group by space.
            string sql =
                @"SELECT 
                TOP 1
                 L.[RecordId],
                L.[ParkingID],
                L.[RealParkingId],
                L.[InTime],
                L.[LicensePlateNumber],
                L.[DVRId],
                L.[DVRChannel],
                L.[ImgName],
                [gd_AreaNode].[NodeId],
                [gd_Area].[AreaId],
                [gd_Area].[AreaName],
                [gd_Parking].ParkingNo

                FROM (SELECT MAX(RecordId) AS MaxID FROM gd_LicenseRecognize GROUP BY LicensePlateNumber) AS R 
                LEFT JOIN [gd_LicenseRecognize] AS L ON R.MaxId = L.RecordId
                LEFT JOIN [gd_Parking] 	ON  L.[RealParkingId] =   [gd_Parking].[RecordId]
                LEFT JOIN [gd_AreaNode] ON  L.[ParkingID]     =   [gd_AreaNode].[NodeId]
                LEFT JOIN [gd_Area]     ON  [gd_AreaNode].[AreaId]         =   [gd_Area].[AreaId]
                WHERE L.LicensePlateNumber = @LicensePlateNumber
                ORDER BY L.RecordId DESC";
            try
            {
                if (!string.IsNullOrEmpty(CONN_STRING))
                {
                    using (DbDataReader rdr = Database.ExecuteReader(CommandType.Text, sql, new SqlParameter("@LicensePlateNumber", carNumber ?? string.Empty)))
                    {
                        while (rdr.Read())
                        {
                            result = new CameraRecord();
                            result.RecordId = rdr.GetInt32(0);
                            // NodeID comes from ParkingID and throws on NULL; the other nullable
                            // columns map to null.
                            result.NodeID = rdr.GetInt32(1);
                            result.RealParkingId = rdr.IsDBNull(2) ? (int?)null : rdr.GetInt32(2);
                            result.InTime = rdr.IsDBNull(3) ? (DateTime?)null : rdr.GetDateTime(3);
                            result.LicensePlateNumber = rdr.IsDBNull(4) ? null : rdr.GetString(4);
                            result.DVRId = rdr.IsDBNull(5) ? (int?)null : rdr.GetInt32(5);
                            result.DVRChannel = rdr.IsDBNull(6) ? (int?)null : rdr.GetInt32(6);
                            result.ImgName = rdr.IsDBNull(7) ? null : rdr.GetString(7);

                            // NodeId and AreaId are set only when the node and area joins matched.
                            object obj = rdr.GetValue(8);
                            if (obj != DBNull.Value)
                            {
                                result.NodeId = (int)obj;
                            }

                            obj = rdr.GetValue(9);
                            if (obj != DBNull.Value)
                            {
                                result.AreaId = (int)obj;
                            }
                            // Missing area names and parking numbers become "" in this lookup.
                            result.AreaName = rdr.IsDBNull(10) ? "" : rdr.GetString(10);

                            // The number goes to the record's own ParkingNo; no Parking object is
                            // attached here, unlike the list readers.
                            result.ParkingNo = rdr.IsDBNull(11) ? "" : rdr.GetString(11);

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Rethrows to the caller.
                throw ex;
            }
            return result;
        }

        /// <summary>
        /// [终端主机停车数据]根据指示牌编号查找
        /// </summary>
        /// <param name="signNumber"></param>
        /// <returns></returns>
        public virtual TerminalStopSignRecord FindStopSignRecordBySignNumber(string signNumber)
        {
            // Null when no terminal record has this exact sign number or CONN_STRING is empty.
            TerminalStopSignRecord result = null;
            // Newest row per StopSignNumber, filtered to one exact number, so at most one row.
            string sql =
                @"SELECT 
                TOP 1
                L.[RecordId], 
                L.[NodeID], 
                L.[StopSignID]  ,
                L.[StopSignNumber], 
                L.[InTime],
                [gd_Area].[AreaId],
                [gd_Area].[AreaName]

                FROM (SELECT MAX(RecordId) AS MaxID FROM gd_TerminalStopSignRecord GROUP BY StopSignNumber) AS R 
                LEFT JOIN [gd_TerminalStopSignRecord] AS L ON R.MaxId = L.RecordId
                LEFT JOIN gd_AreaNode ON L.[NodeID] = gd_AreaNode.[NodeId]
                LEFT JOIN gd_Area     ON gd_AreaNode.[AreaId] = gd_Area.[AreaId]
                WHERE L.StopSignNumber = @StopSignNumber
                ORDER BY L.RecordId DESC";
            try
            {
                if (!string.IsNullOrEmpty(CONN_STRING))
                {
                    // A null signNumber is sent as an empty string.
                    using (DbDataReader rdr = Database.ExecuteReader(CommandType.Text, sql, new SqlParameter("@StopSignNumber", signNumber ?? string.Empty)))
                    {
                        while (rdr.Read())
                        {
                            result = new TerminalStopSignRecord();
                            result.RecordId = rdr.GetInt32(0);
                            // NodeID, StopSignID and InTime are read without NULL checks and throw
                            // on NULL.
                            result.NodeID = rdr.GetInt32(1);
                            result.StopSignID = rdr.GetInt32(2);
                            result.StopSignNumber = rdr.IsDBNull(3) ? null : (string)rdr.GetValue(3);
                            result.InTime = rdr.GetDateTime(4);
                            // AreaId is set only when the area join matched, and a missing
                            // AreaName becomes "".
                            object obj = rdr.GetValue(5);
                            if (obj != DBNull.Value)
                            {
                                result.AreaId = (int)obj;
                            }
                            result.AreaName = rdr.IsDBNull(6) ? "" : rdr.GetString(6);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Rethrows to the caller.
                throw ex;
            }
            return result;
        }
        #endregion

        /// <summary>
        /// [停车场车位信息] 统计
        /// </summary>
        /// <param name="sqlWhere"></param>
        /// <returns></returns>
        public int FindParkingCount(string sqlWhere)
        {
            // Stays 0 when CONN_STRING is empty or no row comes back.
            int result = 0;

            try
            {
                // A null or empty condition counts every row of dv_Parking_Group_Camera.
                if (string.IsNullOrEmpty(sqlWhere))
                    sqlWhere = "1=1";
                // sqlWhere is appended verbatim after WHERE, with no parameters.
                string sql = "SELECT COUNT(1) as RecordIdCount FROM dv_Parking_Group_Camera WHERE " + sqlWhere;

                // No query is run without a connection string.
                if (!string.IsNullOrEmpty(CONN_STRING))
                {
                    DataTable dt = Database.FillDataSet(CommandType.Text, sql).Tables[0];

                    // COUNT(1) yields one row; its value becomes the result.
                    foreach (DataRow dr in dt.Rows)
                    {
                        result = Convert.ToInt32(dr["RecordIdCount"]);
                    }
                }
            }
            catch (Exception ex)
            {
                // Rethrows to the caller.
                throw ex;
            }
            return result;
        }

        /// <summary>
        /// Looks up the ParkingNo of the gd_parking row whose RecordId equals id and returns it as
        /// a string. It returns "" when nothing matches and also when any error occurs, so callers
        /// cannot tell a missing row from a failed query.
        /// </summary>
        public virtual string FindParkingNoByRealParkingId(string id)
        {
            // Default returned when no row matches.
            string result = "";

            string sql = "select ParkingNo from gd_parking where RecordId=@RecordId";

            try
            {
                // The id string is sent as a parameter, with null sent as an empty string. The
                // loop keeps the last row read if several match.
                using (DbDataReader rdr = Database.ExecuteReader(CommandType.Text, sql, new SqlParameter("@RecordId", id ?? string.Empty)))
                {
                    while (rdr.Read())
                    {
                        // A NULL ParkingNo makes GetString throw, which the catch below turns into
                        // "".
                        result = rdr.GetString(0);
                    }
                }
            }
            catch (Exception ex)
            {
                // Every exception, including connection and conversion errors, is swallowed and
                // reported as "".
                result = "";
            }
            return result;
        }
    }
}
