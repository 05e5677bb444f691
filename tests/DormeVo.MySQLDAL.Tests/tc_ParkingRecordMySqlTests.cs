/*
 * Runs the MySQL parking-record queries against data GuidanceData.Write lays down before each
 * test; xUnit builds a new instance of the class per test, so the constructor runs every time.
 * Area-video, camera-recognition and stop-sign records are each fetched paged, counted and listed
 * whole, and the asserts compare record ids rather than whole rows. The camera queries also take a
 * list of group columns. Several tests insert rows of their own with raw SQL before querying.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using DormeVo.DBUtility;
using DormeVo.IDAL;
using DormeVo.Model;
using Xunit;

namespace DormeVo.MySQLDAL.Tests
{
    public class tc_ParkingRecordMySqlTests
    {
        private readonly Itc_ParkingRecord dal = new tc_ParkingRecordMySql();

        public tc_ParkingRecordMySqlTests()
        {
            // ParkingGroupSupport expects an empty group-camera table even though another test
            // inserts into it, so each test relies on this write to restore the data.
            GuidanceData.Write();
        }

        /// <summary>
        /// There is one helper per record table, each passing its fixed table name along with n to
        /// GuidanceData.
        /// </summary>
        private static int Video(int n) { return GuidanceData.Id("gd_AreaVideoRecord", n); }
        private static int Camera(int n) { return GuidanceData.Id("gd_LicenseRecognize", n); }
        private static int Sign(int n) { return GuidanceData.Id("gd_TerminalStopSignRecord", n); }

        private static int[] Ids<T>(IEnumerable<T> records, Func<T, int> id)
        {
            // Ids keeps the query's order, so asserts that use it also check the sort.
            return records.Select(id).ToArray();
        }

        /// <summary>
        /// 按orderId编号排列的RecordId
        /// </summary>
        private static int[] Numbered<T>(IEnumerable<T> records, Func<T, int> orderId, Func<T, int> id)
        {
            return records.OrderBy(orderId).Select(id).ToArray();
        }

        /// <summary>
        /// 不排序的列表：只比较集合
        /// </summary>
        private static int[] SortedIds<T>(IEnumerable<T> records, Func<T, int> id)
        {
            return records.Select(id).OrderByDescending(i => i).ToArray();
        }

        [Fact]
        public void AreaVideoRecordsKeepTheNewestPerPlate()
        {
            ParkingRecordFilter all = new ParkingRecordFilter();
            // The page index is zero-based with two rows per page. Page 0 holds Video(4) and
            // Video(3), page 1 only Video(2), which matches the count of 3. Video(1) appears in no
            // result.
            Assert.Equal(new[] { Video(4), Video(3) }, Ids(dal.FindByFilterAreaVideoRecord(all, 0, 2), r => r.RecordId));
            Assert.Equal(new[] { Video(2) }, Ids(dal.FindByFilterAreaVideoRecord(all, 1, 2), r => r.RecordId));
            Assert.Equal(3, dal.FindCountByFilterAreaVideoRecord(all));
            Collection<AreaVideoRecord> list = dal.FindByFilterAreaVideoRecord(all);
            // The unpaged list numbers its rows by orderId from 1, newest first: Video(4) gets 1,
            // Video(3) gets 2 and Video(2) gets 3.
            Assert.Equal(new[] { Video(4), Video(3), Video(2) }, Numbered(list, r => r.orderId, r => r.RecordId));
            Assert.Equal(new[] { 3, 2, 1 }, SortedIds(list, r => r.orderId));
            Assert.Equal("二区", list.Single(r => r.RecordId == Video(3)).AreaName);

            ParkingRecordFilter plate = new ParkingRecordFilter { CarNumber = "A111" };
            // The plate filter matches part of a plate, not only the whole of it.
            Assert.Equal(new[] { Video(3) }, Ids(dal.FindByFilterAreaVideoRecord(plate), r => r.RecordId));
            AreaVideoRecord record = dal.FindAreaVideoRecordByCarNumber("粤A11111");
            Assert.Equal(Video(3), record.RecordId);
            Assert.Equal(21, record.NodeId);
            Assert.Equal(new DateTime(2026, 12, 13, 8, 20, 0), record.InTime);
            // An unknown plate gives null from the lookup and an empty page from the filter.
            Assert.Null(dal.FindAreaVideoRecordByCarNumber("粤Z99999"));
            Assert.Empty(dal.FindByFilterAreaVideoRecord(new ParkingRecordFilter { CarNumber = "Z999" }, 0, 10));
        }

        [Fact]
        public void CameraRecordsKeepTheNewestPerGroup()
        {
            // An empty CarNumber here and an unset one below both let every plate through.
            ParkingRecordFilter all = new ParkingRecordFilter { CarNumber = "" };
            Assert.Equal(new[] { Camera(4), Camera(3) }, Ids(dal.FindByFilterCameraRecord(all, 0, 2, "RealParkingId"), r => r.RecordId));
            Collection<CameraRecord> page2 = dal.FindByFilterCameraRecord(all, 1, 2, "RealParkingId");
            Assert.Equal(new[] { Camera(2) }, Ids(page2, r => r.RecordId));
            // Paged results fill the nested Parking object, including its ParkingNo.
            Assert.Equal("P-002", page2[0].Parking.ParkingNo);
            Assert.Equal(3, dal.FindCountByFilterCameraRecord(all, "RealParkingId"));
            // a filter whose plate is not set
            Collection<CameraRecord> list = dal.FindByFilterCameraRecord(new ParkingRecordFilter(), "ignored");
            // The group argument here is "ignored", yet the numbering matches the bay-grouped
            // pages above.
            Assert.Equal(new[] { Camera(4), Camera(3), Camera(2) }, Numbered(list, r => r.orderId, r => r.RecordId));
            Assert.Equal(new[] { 3, 2, 1 }, SortedIds(list, r => r.orderId));

            // bay 201 now holds another plate: grouped by plate and bay, 粤A11111 is still listed
            ParkingRecordFilter plate = new ParkingRecordFilter { CarNumber = "粤A" };
            // Grouped by bay alone, Camera(1) still appears, while the unfiltered bay grouping
            // above leaves it out. So the plate filter is applied before the newest row per bay is
            // picked.
            Assert.Equal(new[] { Camera(1) }, Ids(dal.FindByFilterCameraRecord(plate, "RealParkingId"), r => r.RecordId));
            Assert.Equal(new[] { Camera(1) }, Ids(dal.FindByFilterCameraRecord(plate, 0, 10, "LicensePlateNumber,RealParkingId"), r => r.RecordId));
            Assert.Equal(1, dal.FindCountByFilterCameraRecord(plate, "LicensePlateNumber,RealParkingId"));

            CameraRecord record = dal.FindCameraRecordByCarNumber("粤D44444");
            Assert.Equal(Camera(3), record.RecordId);
            // The plate lookup puts ParkingNo and AreaName on the record itself rather than in
            // nested objects.
            Assert.Equal("P-001", record.ParkingNo);
            Assert.Equal("一区", record.AreaName);
            Assert.Null(dal.FindCameraRecordByCarNumber("粤Z99999"));
        }

        [Fact]
        public void CameraQuickSearchAndTheGroupCameraBayNumber()
        {
            // A % in CarNumber acts as a wildcard in the plate match.
            Collection<CameraRecord> noPlate = dal.FindByFilterCameraRecord(new ParkingRecordFilter { CarNumber = "无%车%" }, "RealParkingId");
            Assert.Equal(new[] { Camera(4) }, Ids(noPlate, r => r.RecordId));
            // With SearchType 1, rows matching any entry of CarNumbersForQuick are returned,
            // whether the entry is a % pattern or a full plate.
            ParkingRecordFilter quick = new ParkingRecordFilter { SearchType = 1, CarNumbersForQuick = new List<string> { "粤B%", "粤D44444" } };
            Assert.Equal(new[] { Camera(3), Camera(2) }, Ids(dal.FindByFilterCameraRecord(quick, 0, 10, "RealParkingId"), r => r.RecordId));

            DbHelperMySQL.ExecuteSql("insert into dv_Parking_Group_Camera(RecordId, ParkingNo) values (301, 'G-301')");
            DbHelperMySQL.ExecuteSql("insert into gd_LicenseRecognize(ParkingID, RealParkingId, LicensePlateNumber, InTime, ParkingGroupCameraId) values (12, 204, '粤E55555', '2026-12-13 10:00:00', 301)");
            // An empty where counts every group-camera row, here the single one just inserted.
            Assert.Equal(1, dal.FindParkingCount(""));
            Collection<CameraRecord> list = dal.FindByFilterCameraRecord(new ParkingRecordFilter { CarNumber = "" }, "RealParkingId");
            Assert.Equal(new[] { Camera(5), Camera(4), Camera(3), Camera(2), Camera(1) }, Numbered(list, r => r.orderId, r => r.RecordId));
            // A recognition with ParkingGroupCameraId set takes its ParkingNo from the
            // group-camera row, while Camera(3) keeps its bay's number.
            Assert.Equal("G-301", list.Single(r => r.LicensePlateNumber == "粤E55555").Parking.ParkingNo);
            Assert.Equal("P-001", list.Single(r => r.RecordId == Camera(3)).Parking.ParkingNo);

            // a recognition without a bay
            DbHelperMySQL.ExecuteSql("insert into gd_LicenseRecognize(ParkingID, LicensePlateNumber, InTime) values (12, '粤F66666', '2026-12-13 11:00:00')");
            ParkingRecordFilter noBay = new ParkingRecordFilter { CarNumber = "粤F" };
            // With no bay, the paged query still returns a Parking object, whose RecordId is 0.
            // The unpaged query leaves RealParkingId null.
            Assert.Equal(0, dal.FindByFilterCameraRecord(noBay, 0, 10, "RealParkingId").Single().Parking.RecordId);
            Assert.Null(dal.FindByFilterCameraRecord(noBay, "RealParkingId").Single().RealParkingId);
        }

        [Fact]
        public void TheInTimeWindowAndTheTimeBounds()
        {
            ParkingRecordFilter hour = new ParkingRecordFilter { CarNumber = "", inTime = new DateTime(2026, 12, 13, 8, 0, 0) };
            // inTime on its own keeps Camera(3), Camera(2) and Camera(1). Adding BeginInTime and
            // EndInTime narrows that to Camera(2).
            Assert.Equal(new[] { Camera(3), Camera(2), Camera(1) }, Ids(dal.FindByFilterCameraRecord(hour, 0, 10, "LicensePlateNumber,RealParkingId"), r => r.RecordId));
            hour.BeginInTime = new DateTime(2026, 12, 13, 8, 5, 0);
            hour.EndInTime = new DateTime(2026, 12, 13, 8, 10, 0);
            Assert.Equal(new[] { Camera(2) }, Ids(dal.FindByFilterCameraRecord(hour, 0, 10, "LicensePlateNumber,RealParkingId"), r => r.RecordId));
            // The same bounds also apply to stop-sign records, leaving one of them.
            Assert.Equal(1, dal.FindCountByFilterTerminalStopSignRecord(hour));
        }

        [Fact]
        public void BadFiltersAndGroupsThrow()
        {
            // A null filter throws ArgumentNullException rather than being taken as no filter.
            Assert.Throws<ArgumentNullException>(() => dal.FindByFilterAreaVideoRecord(null));
            Assert.Throws<ArgumentNullException>(() => dal.FindCountByFilterTerminalStopSignRecord(null));
            // A group string with a parenthesis, a semicolon and a comment marker makes the camera
            // queries throw ArgumentException, and so does an empty group string.
            Assert.Throws<ArgumentException>(() => dal.FindByFilterCameraRecord(new ParkingRecordFilter(), 0, 10, "RealParkingId) x; --"));
            Assert.Throws<ArgumentException>(() => dal.FindCountByFilterCameraRecord(new ParkingRecordFilter(), ""));
        }

        [Fact]
        public void TerminalStopSignRecords()
        {
            ParkingRecordFilter all = new ParkingRecordFilter();
            // With one row per page, page 0 is Sign(3) and page 1 is Sign(2), and the count covers
            // only those two.
            Assert.Equal(new[] { Sign(3) }, Ids(dal.FindByFilterTerminalStopSignRecord(all, 0, 1), r => r.RecordId));
            Assert.Equal(new[] { Sign(2) }, Ids(dal.FindByFilterTerminalStopSignRecord(all, 1, 1), r => r.RecordId));
            Assert.Equal(2, dal.FindCountByFilterTerminalStopSignRecord(all));
            DbHelperMySQL.ExecuteSql("insert into gd_TerminalStopSignRecord(NodeID, StopSignID, StopSignNumber, InTime) values (21, 7, 'T-09', '2026-12-13 10:00:00')");
            // After the insert, Sign(4) leads the numbering with orderId 1, ahead of Sign(3) and
            // Sign(2).
            Assert.Equal(new[] { Sign(4), Sign(3), Sign(2) }, Numbered(dal.FindByFilterTerminalStopSignRecord(all), r => r.orderId, r => r.RecordId));
            Collection<TerminalStopSignRecord> list = dal.FindByFilterTerminalStopSignRecord(new ParkingRecordFilter { StopSignNumber = "T-02" });
            Assert.Equal(new[] { Sign(2) }, Ids(list, r => r.RecordId));
            Assert.Equal("二区", list[0].AreaName);
            TerminalStopSignRecord record = dal.FindStopSignRecordBySignNumber("T-01");
            Assert.Equal(Sign(3), record.RecordId);
            Assert.Equal(new DateTime(2026, 12, 13, 9, 0, 0), record.InTime);
            Assert.Null(dal.FindStopSignRecordBySignNumber("T-99"));
        }

        [Fact]
        public void PlateCharacters()
        {
            // The order of the returned characters is not part of the check, so they are sorted
            // first.
            Assert.Equal(new[] { "A", "I" }, dal.FindByNumber("1").OrderBy(c => c).ToArray());
            Assert.Empty(dal.FindByNumber("9"));
        }

        [Fact]
        public void EntryRecordsForTheFeeSearch()
        {
            // The where clause below selects by this plate alone, so the counts of 3 need no other
            // rows with it.
            string carCode = TestData.Key("粤F");
            for (int i = 1; i <= 3; i++)
            {
                DbHelperMySQL.ExecuteSql("insert into tc_usercrdtm_in(CarCode, Crdtm, ImagePath) values ('" + carCode + "', '2026-12-13 0" + i + ":00:00', 'in" + i + ".jpg')");
            }
            string where = "CarCode='" + carCode + "'";
            // Pages run newest first by Crdtm. Page 0 of size 2 gives the entries at hour 3 and
            // hour 2, and page 1 gives the one at hour 1.
            Collection<UserCrdtm_In> page = dal.SearchCarFormFeeByFilter(where, 0, 2);
            Assert.Equal(new[] { "in3.jpg", "in2.jpg" }, page.Select(r => r.CarImage).ToArray());
            Assert.Equal(new DateTime(2026, 12, 13, 3, 0, 0), page[0].CrdTm);
            Assert.Equal(new[] { "in1.jpg" }, dal.SearchCarFormFeeByFilter(where, 1, 2).Select(r => r.CarImage).ToArray());
            Assert.Equal(3, dal.SearchCarFormFeeCount(where));
            // The unpaged list numbers its rows 1 to 3, but its order is not asserted, so the
            // images are compared after sorting.
            Collection<UserCrdtm_In> all = dal.SearchCarFormFee(where);
            Assert.Equal(new[] { 3, 2, 1 }, SortedIds(all, r => r.orderId));
            Assert.Equal(carCode, all[0].CarCode);
            Assert.Equal(new[] { "in1.jpg", "in2.jpg", "in3.jpg" }, all.Select(r => r.CarImage).OrderBy(i => i).ToArray());
        }

        [Fact]
        public void ParkingGroupSupport()
        {
            // The group-camera table starts empty, and an empty where counts all of its rows.
            Assert.Equal(0, dal.FindParkingCount(""));
            DbHelperMySQL.ExecuteSql("insert into dv_Parking_Group_Camera(RecordId, ParkingNo) values (301, 'G-301'), (302, 'G-302')");
            Assert.Equal(1, dal.FindParkingCount("ParkingNo='G-302'"));
            Assert.Equal("P-002", dal.FindParkingNoByRealParkingId("202"));
            // An unknown bay id gives an empty string, not null.
            Assert.Equal("", dal.FindParkingNoByRealParkingId("999"));
            Assert.True(dal.TabExists("gd_Parking"));
            Assert.True(dal.TabExists("dv_Parking_Group_Camera"));
            Assert.False(dal.TabExists("no_such_table"));
        }
    }
}
