/*
 * Checks the MySQL area-node lookups against the rows GuidanceData.Write lays down: single nodes
 * by record id, the nodes of an area, and the lines between nodes, each with its Area filled in.
 */
using System;
using System.Collections.ObjectModel;
using DormeVo.IDAL;
using DormeVo.Model;
using Xunit;

namespace DormeVo.MySQLDAL.Tests
{
    public class tc_AreaNodeMySqlTests
    {
        private readonly Itc_AreaNode dal;

        public tc_AreaNodeMySqlTests()
        {
            GuidanceData.Write();
            // The DAL is created by type name from the assembly that holds BaseDao.
            // Assembly.CreateInstance returns null for an unknown name, so a renamed class shows
            // up as a null dal.
            dal = (Itc_AreaNode)typeof(BaseDao).Assembly.CreateInstance("DormeVo.MySQLDAL.tc_AreaNodeMySql");
        }

        [Fact]
        public void AreaNodes()
        {
            AreaNode node = dal.FindByRecordId(11);
            Assert.Equal(1, node.AreaId);
            Assert.Equal(1.5m, node.PositionX);
            Assert.Equal(2.5m, node.PositionY);
            Assert.Equal((EnumAreaNodeType)1, node.Type);
            Assert.Equal("一区", node.Area.AreaName);
            // An unknown id gives null, while an unknown area below gives an empty collection.
            Assert.Null(dal.FindByRecordId(99));

            Collection<AreaNode> nodes = dal.FindByAreaId(1);
            Assert.Equal(new[] { 11, 12 }, new[] { nodes[0].RecordId, nodes[1].RecordId });
            Assert.All(nodes, n => Assert.Equal(1, n.Area.AreaId));
            Assert.Empty(dal.FindByAreaId(99));
        }

        [Fact]
        public void NodeLines()
        {
            Collection<AreaNodeLine> lines = dal.FindNodeLineByAreaId(1);
            Assert.Equal(2, lines.Count);
            Assert.Equal(1, lines[0].RecordId);
            Assert.Equal(11, lines[0].AreaNode1.RecordId);
            Assert.Equal(12, lines[0].AreaNode2.RecordId);
            Assert.Equal("一区", lines[0].Area.AreaName);
            Assert.Equal(11, lines[1].AreaNode2.RecordId);
            // The nested nodes of a line carry their own Area, here the one for area 2.
            Assert.Equal("二区", dal.FindNodeLineByAreaId(2)[0].AreaNode1.Area.AreaName);
        }
    }
}
