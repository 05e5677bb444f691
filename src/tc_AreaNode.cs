/*
 * Loads area nodes and the lines joining them from the gd_AreaNode and gd_NodeLine tables, using
 * bracketed names and @ parameters through the Database and CONN_STRING members of BaseDao. Each
 * node row becomes an AreaNode in BuildSingleTableEntityFromDbDataReader, which also fetches the
 * node's Area through Tc_Area. FindNodeLineByAreaId builds on FindByRecordId to resolve both end
 * nodes of every line. When CONN_STRING is null or empty no query runs, giving null or an empty
 * collection. Every method is virtual so a subclass can supply its own SQL dialect.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.ObjectModel;
using System.Data.SqlClient;

using DormeVo.IDAL;
using DormeVo.Model;

namespace DormeVo.MySQLDAL
{
    internal class tc_AreaNode : BaseDao, Itc_AreaNode
    {
        /// <summary>
        /// 查询单一表
        /// </summary>
        private string sqlSelectFromSingleTablePrefix = @"
                SELECT 
                [NodeId],
                [AreaId], 
                [PositionX], 
                [PositionY], 
                [Type]
            FROM 
                [gd_AreaNode]
            WHERE ";

        /// <summary>
        /// Appended after the condition that callers add to the prefix above, which ends in WHERE.
        /// </summary>
        private string orderByClause = "ORDER BY [NodeId] ";

        /// <summary>
        /// Reads every matching row but keeps only the last one built; with no match, or no
        /// connection string, the result is null.
        /// </summary>
        public virtual AreaNode FindByRecordId(int recordId)
        {
            AreaNode areaNodeInfo = null;
            string sqlCommand = sqlSelectFromSingleTablePrefix + " NodeId=@NodeId ";
            SqlParameter paraNodeId = new SqlParameter("@NodeId", recordId);         
            try
            {
                if (!string.IsNullOrEmpty(CONN_STRING))
                {
                    using (DbDataReader reader =  this.Database.ExecuteReader(CommandType.Text, sqlCommand, paraNodeId))
                    {
                        while (reader.Read())
                        {
                            areaNodeInfo = this.BuildSingleTableEntityFromDbDataReader(reader);
                        }
                    }
                }
                return areaNodeInfo;
            }
            catch (Exception ex)
            {
                // Exceptions from the query or the mapping are rethrown to the caller, never
                // swallowed.
                throw ex;
            }
        }

        /// <summary>
        /// 根据所属区域Id，查询区域节点列表
        /// </summary>
        /// <param name="areaId">区域Id</param>
        /// <returns>区域节点列表</returns>
        public virtual Collection<AreaNode> FindByAreaId(int areaId)
        {
            Collection<AreaNode> areaNodes = new Collection<AreaNode>();
            // Rows come back sorted by NodeId, so the collection follows node ID order.
            string sqlCommand = sqlSelectFromSingleTablePrefix + " AreaId=@AreaId " + orderByClause;
            SqlParameter paraAreaId = new SqlParameter("@AreaId", areaId);

            try
            {               
                if (!string.IsNullOrEmpty(CONN_STRING))
                {
                    using (DbDataReader reader = this.Database.ExecuteReader(CommandType.Text, sqlCommand, paraAreaId))
                    {
                        while (reader.Read())
                        {
                            AreaNode areaNode = this.BuildSingleTableEntityFromDbDataReader(reader);
                            areaNodes.Add(areaNode);
                        }
                    }
                }
                return areaNodes;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 根据区域Id查询区域节点线信息
        /// </summary>
        /// <param name="areaId">区域Id</param>
        /// <returns></returns>
        public virtual Collection<AreaNodeLine> FindNodeLineByAreaId(int areaId)
        {
            Collection<AreaNodeLine> areaNodeLines = new Collection<AreaNodeLine>();

            // This column order fixes the ordinals read below: 0 RecordId, 1 and 2 the end node
            // IDs, 3 AreaId.
            string sqlCommand = @"
                        SELECT 
                            [RecordId],
                            [NodeId1], 
                            [NodeId2], 
                            [AreaId]
                        FROM 
                            [gd_NodeLine]
                        WHERE AreaId = @AreaId ORDER BY [RecordId]
                        ";

            try
            {
                SqlParameter[] parameters = new SqlParameter[] {
                    
                    new SqlParameter("@AreaId", SqlDbType.Int)
                };

                parameters[0].Value = areaId;

                if (!string.IsNullOrEmpty(CONN_STRING))
                {
                    // Each line issues further lookups while this reader is still open: two
                    // FindByRecordId calls, each with its own area lookup, plus one more area
                    // lookup, so N lines lead to 2N node queries and 3N area lookups.
                    using (DbDataReader reader = this.Database.ExecuteReader(CommandType.Text, sqlCommand, parameters))
                    {
                        while (reader.Read())
                        {
                            AreaNodeLine areaNodeLine = new AreaNodeLine();
                            areaNodeLine.RecordId = reader.GetInt32(0);
                            // FindByRecordId is virtual, so in a subclass this reaches the
                            // override; an end node ID with no matching row leaves that end null.
                            areaNodeLine.AreaNode1 = this.FindByRecordId(reader.GetInt32(1));
                            areaNodeLine.AreaNode2 = this.FindByRecordId(reader.GetInt32(2));
                            Tc_Area action = new Tc_Area();
                            areaNodeLine.Area  = action.FindByAreaId(reader.GetInt32(3));
                            areaNodeLines.Add(areaNodeLine);
                        }
                    }
                }
                return areaNodeLines;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

       
                
        /// <summary>
        /// 将IDataReader中的属性值赋给实体类Model属性
        /// </summary>
        /// <param name="reader">IDataReader</param>
        /// <returns>AreaNode</returns>
        public virtual AreaNode BuildSingleTableEntityFromDbDataReader(DbDataReader reader)
        {
            // Ordinals 0 to 4 follow the column order of sqlSelectFromSingleTablePrefix (NodeId,
            // AreaId, PositionX, PositionY, Type), so changing that SELECT means changing these
            // reads.
            AreaNode areaNodeInfo = new AreaNode();
            areaNodeInfo.RecordId = reader.GetInt32(0);
            areaNodeInfo.AreaId = reader.GetInt32(1);
            areaNodeInfo.PositionX = reader.GetDecimal(2);
            areaNodeInfo.PositionY = reader.GetDecimal(3);
            // Each built node triggers its own area lookup, even when many nodes share one AreaId.
            Tc_Area action = new Tc_Area();
            areaNodeInfo.Area = action.FindByAreaId(reader.GetInt32(1));
            // The integer is cast to the enum without checking it against the defined members, and
            // a NULL Type makes GetInt32 throw.
            areaNodeInfo.Type = (EnumAreaNodeType?)reader.GetInt32(4);
            return areaNodeInfo;
        }
    }
}
