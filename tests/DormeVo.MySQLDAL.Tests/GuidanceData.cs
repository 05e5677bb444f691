/*
 * Seeds a fixed guidance data set for tests. Write first empties every listed table, then inserts
 * areas, nodes, node lines, camera ranges, video records, parking bays, bay recognitions,
 * stop-sign records and a number-to-letter table, whose explicit keys point at each other. Id
 * turns a 1-based insert position into the generated RecordId of a table filled without explicit
 * keys.
 */
using System;
using DormeVo.DBUtility;

namespace DormeVo.MySQLDAL.Tests
{
    /// <summary>
    /// 区域、节点、车位与三种识别记录的测试数据（每次写入前清空这些表）
    /// </summary>
    public static class GuidanceData
    {
        public static void Write()
        {
            // Clearing these tables first lets Write run again and again while leaving exactly the
            // rows below, so counts asserted by tests stay fixed across runs.
            foreach (string table in new[] { "gd_Area", "gd_AreaNode", "gd_NodeLine", "dv_Camera_AreaVideoRange", "gd_AreaVideoRecord",
                "gd_LicenseRecognize", "gd_Parking", "dv_Parking_Group_Camera", "gd_TerminalStopSignRecord", "gd_char_number" })
            {
                DbHelperMySQL.ExecuteSql("delete from " + table);
            }
            DbHelperMySQL.ExecuteSql("insert into gd_Area(AreaId, AreaName) values (1, '一区'), (2, '二区')");
            // Nodes 11 and 12 belong to area 1 and node 21 to area 2, and the two nodes of area 1
            // have different Type values.
            DbHelperMySQL.ExecuteSql("insert into gd_AreaNode(NodeId, AreaId, PositionX, PositionY, Type) values (11, 1, 1.5, 2.5, 1), (12, 1, 3, 4, 2), (21, 2, 5, 6, 1)");
            DbHelperMySQL.ExecuteSql("insert into gd_NodeLine(RecordId, NodeId1, NodeId2, AreaId) values (1, 11, 12, 1), (2, 12, 11, 1), (3, 21, 21, 2)");
            // Camera ranges 101 and 102 sit on nodes 11 and 21, so a video record reaches its area
            // through CameraRangeId, then NodeId, then AreaId.
            DbHelperMySQL.ExecuteSql("insert into dv_Camera_AreaVideoRange(RecordId, NodeId) values (101, 11), (102, 21)");
            // One plate appears twice, first in range 101 and later in range 102, so queries on a
            // plate's latest position see two candidate rows.
            DbHelperMySQL.ExecuteSql("insert into gd_AreaVideoRecord(LicensePlateNumber, CameraRangeId, InTime, ImgName) values " +
                "('粤A11111', 101, '2026-12-13 08:00:00', 'a1.jpg'), ('粤B22222', 102, '2026-12-13 08:10:00', 'b.jpg'), " +
                "('粤A11111', 102, '2026-12-13 08:20:00', 'a2.jpg'), ('粤C33333', 101, '2026-12-13 09:00:00', 'c.jpg')");
            DbHelperMySQL.ExecuteSql("insert into gd_Parking(RecordId, ParkingNo) values (201, 'P-001'), (202, 'P-002'), (203, 'P-003')");
            // bay 201 held 粤A11111, then 粤D44444
            DbHelperMySQL.ExecuteSql("insert into gd_LicenseRecognize(ParkingID, RealParkingId, LicensePlateNumber, InTime, DVRId, DVRChannel, ImgName) values " +
                "(11, 201, '粤A11111', '2026-12-13 08:00:00', 1, 1, 'l1.jpg'), (11, 202, '粤B22222', '2026-12-13 08:05:00', 1, 2, 'l2.jpg'), " +
                "(12, 201, '粤D44444', '2026-12-13 08:30:00', 2, 1, 'l3.jpg'), (21, 203, '无车牌', '2026-12-13 09:40:00', null, null, null)");
            // Stop sign 5 is seen at node 11 twice, an hour apart, so a latest-record query has to
            // pick between them.
            DbHelperMySQL.ExecuteSql("insert into gd_TerminalStopSignRecord(NodeID, StopSignID, StopSignNumber, InTime) values " +
                "(11, 5, 'T-01', '2026-12-13 08:00:00'), (21, 6, 'T-02', '2026-12-13 08:10:00'), (11, 5, 'T-01', '2026-12-13 09:00:00')");
            // Number '1' maps to two letters, so a lookup by Number can return more than one row.
            DbHelperMySQL.ExecuteSql("insert into gd_char_number(Number, Alphabet) values ('1', 'A'), ('1', 'I'), ('2', 'Z')");
        }

        /// <summary>
        /// 第n条写入的记录的RecordId（从1开始）
        /// </summary>
        public static int Id(string table, int n)
        {
            // Adds n-1 to the smallest RecordId, e.g. a minimum of 40 gives Id(table, 3) = 42.
            // This holds only when the table was emptied and its rows got consecutive ids in
            // insert order, as Write arranges.
            return Convert.ToInt32(DbHelperMySQL.GetSingle("select min(RecordId) from " + table)) + n - 1;
        }
    }
}
