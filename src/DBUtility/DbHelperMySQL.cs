/*
 * Static helpers that run SQL text and stored procedures against MySQL, using one connection
 * string read from appSettings when the class is first used. Each call opens its own connection
 * and disposes it before returning, except ExecuteReader, whose connection closes together with
 * the returned reader. PrepareCommand is the shared step that opens the connection, binds the
 * optional transaction and attaches parameters. GetMaxID and Exists are built on GetSingle, which
 * turns both empty and NULL results into null. Both ExecuteSqlTran overloads run a batch inside
 * one transaction and roll it back on the first exception.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MySql.Data.MySqlClient;

namespace DormeVo.DBUtility
{
    /// <summary>
    /// MySQL数据访问类，连接App.config中的ConnectionString
    /// </summary>
    public static class DbHelperMySQL
    {
        /// <summary>
        /// Set once by the static initializer from the appSettings key "ConnectionString"; if that
        /// key is missing, it is null.
        /// </summary>
        private static string connectionString = PubConstant.GetConnectionString("ConnectionString");

        #region 公用方法

        /// <summary>
        /// 得到字段的最大值加一，表中无数据时为1
        /// </summary>
        public static int GetMaxID(string FieldName, string TableName)
        {
            // Passing an empty filter makes the overload below skip the where clause.
            return GetMaxID(FieldName, TableName, "");
        }

        /// <summary>
        /// 得到满足条件的记录中字段的最大值加一，无记录时为1
        /// </summary>
        public static int GetMaxID(string FieldName, string TableName, string strWhere)
        {
            // max(field)+1 is NULL on an empty table or when no row matches. GetSingle turns that
            // into null, and this method then returns 1. When the highest value is 41, the query
            // returns 42.
            string strsql = "select max(" + FieldName + ")+1 from " + TableName;
            // strWhere must not be null, because Trim is called on it; a blank or whitespace-only
            // filter adds no where clause.
            if (strWhere.Trim() != "")
            {
                strsql += " where " + strWhere;
            }
            object obj = GetSingle(strsql);
            if (obj == null)
            {
                return 1;
            }
            // The scalar is parsed from its text form, so it must fit in an int.
            return int.Parse(obj.ToString());
        }

        /// <summary>
        /// 执行count查询，结果大于0返回true
        /// </summary>
        public static bool Exists(string strSql, params MySqlParameter[] cmdParms)
        {
            // strSql should return a count in its first column: 0 gives false, 3 gives true, and
            // no row or a NULL value gives false through GetSingle's null.
            object obj = GetSingle(strSql, cmdParms);
            if (obj == null)
            {
                return false;
            }
            return int.Parse(obj.ToString()) > 0;
        }

        #endregion

        #region 执行SQL语句

        /// <summary>
        /// 执行SQL语句，返回影响的记录数
        /// </summary>
        public static int ExecuteSql(string SQLString, params MySqlParameter[] cmdParms)
        {
            using (MySqlConnection connection = new MySqlConnection(connectionString))
            {
                using (MySqlCommand cmd = new MySqlCommand())
                {
                    // PrepareCommand opens the connection; no transaction is bound.
                    PrepareCommand(cmd, connection, null, SQLString, cmdParms);
                    int rows = cmd.ExecuteNonQuery();
                    // Detaches the caller's parameter objects from this command before the command
                    // is disposed.
                    cmd.Parameters.Clear();
                    return rows;
                }
            }
        }

        /// <summary>
        /// 在一个事务中执行多条SQL语句，返回执行的语句数；出错时回滚并抛出异常
        /// </summary>
        public static int ExecuteSqlTran(List<string> SQLStringList)
        {
            using (MySqlConnection connection = new MySqlConnection(connectionString))
            {
                // Opened explicitly because the commands in this loop are built without
                // PrepareCommand.
                connection.Open();
                using (MySqlTransaction trans = connection.BeginTransaction())
                {
                    int count = 0;
                    try
                    {
                        foreach (string strsql in SQLStringList)
                        {
                            using (MySqlCommand cmd = new MySqlCommand(strsql, connection, trans))
                            {
                                cmd.ExecuteNonQuery();
                                // count tracks statements executed, not rows: three successful
                                // statements return 3 whatever number of rows each one touched.
                                count++;
                            }
                        }
                        // Commit happens only after every statement has run; an empty list commits
                        // nothing and returns 0.
                        trans.Commit();
                    }
                    catch
                    {
                        // Rolls back and then rethrows, so callers still see the original
                        // exception.
                        trans.Rollback();
                        throw;
                    }
                    return count;
                }
            }
        }

        /// <summary>
        /// 在一个事务中执行多条带参数的SQL语句，返回影响的记录总数；某条语句未影响记录时回滚并返回0，出错时回滚并抛出异常
        /// </summary>
        public static int ExecuteSqlTran(List<CommandInfo> cmdList)
        {
            using (MySqlConnection connection = new MySqlConnection(connectionString))
            {
                connection.Open();
                using (MySqlTransaction trans = connection.BeginTransaction())
                {
                    int count = 0;
                    try
                    {
                        foreach (CommandInfo myDE in cmdList)
                        {
                            using (MySqlCommand cmd = new MySqlCommand())
                            {
                                // Parameters is cast as a whole array, so it must have been
                                // created as MySqlParameter[] or be null; the statement runs
                                // inside trans.
                                PrepareCommand(cmd, connection, trans, myDE.CommandText, (MySqlParameter[])myDE.Parameters);
                                int rows = cmd.ExecuteNonQuery();
                                cmd.Parameters.Clear();
                                // A statement that affects no rows aborts the whole batch. The
                                // earlier statements are rolled back and 0 is returned without an
                                // exception. With row counts 2, 0, 5 the result is 0; with 2, 1, 5
                                // it is 8. An empty list also returns 0.
                                if (rows == 0)
                                {
                                    trans.Rollback();
                                    return 0;
                                }
                                count += rows;
                            }
                        }
                        trans.Commit();
                    }
                    catch
                    {
                        trans.Rollback();
                        throw;
                    }
                    return count;
                }
            }
        }

        /// <summary>
        /// 执行查询，返回第一行第一列；无记录或为DBNull时返回null
        /// </summary>
        public static object GetSingle(string SQLString, params MySqlParameter[] cmdParms)
        {
            using (MySqlConnection connection = new MySqlConnection(connectionString))
            {
                using (MySqlCommand cmd = new MySqlCommand())
                {
                    PrepareCommand(cmd, connection, null, SQLString, cmdParms);
                    object obj = cmd.ExecuteScalar();
                    cmd.Parameters.Clear();
                    // A missing row (null) and a NULL column (DBNull) both become null, so callers
                    // need only one check; GetMaxID and Exists depend on this.
                    if ((Object.Equals(obj, null)) || (Object.Equals(obj, System.DBNull.Value)))
                    {
                        return null;
                    }
                    return obj;
                }
            }
        }

        /// <summary>
        /// 执行查询，返回MySqlDataReader；关闭它时关闭连接
        /// </summary>
        public static MySqlDataReader ExecuteReader(string strSQL, params MySqlParameter[] cmdParms)
        {
            // Not in a using block, because the reader must keep the connection open after this
            // method returns.
            MySqlConnection connection = new MySqlConnection(connectionString);
            MySqlCommand cmd = new MySqlCommand();
            try
            {
                PrepareCommand(cmd, connection, null, strSQL, cmdParms);
                // Callers must close or dispose the reader to release the connection.
                MySqlDataReader myReader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                cmd.Parameters.Clear();
                return myReader;
            }
            catch
            {
                // Reached only when opening or executing fails, when no reader exists to close the
                // connection.
                connection.Close();
                throw;
            }
        }

        /// <summary>
        /// 执行查询，返回DataSet
        /// </summary>
        public static DataSet Query(string SQLString, params MySqlParameter[] cmdParms)
        {
            using (MySqlConnection connection = new MySqlConnection(connectionString))
            {
                MySqlCommand cmd = new MySqlCommand();
                PrepareCommand(cmd, connection, null, SQLString, cmdParms);
                using (MySqlDataAdapter da = new MySqlDataAdapter(cmd))
                {
                    DataSet ds = new DataSet();
                    // The first result table is named "ds"; any further result sets get "ds1",
                    // "ds2" and so on.
                    da.Fill(ds, "ds");
                    cmd.Parameters.Clear();
                    return ds;
                }
            }
        }

        private static void PrepareCommand(MySqlCommand cmd, MySqlConnection conn, MySqlTransaction trans, string cmdText, MySqlParameter[] cmdParms)
        {
            // Opens the connection only if it is not already open, so ExecuteSqlTran's open
            // connection and its transaction are used as they are.
            if (conn.State != ConnectionState.Open)
            {
                conn.Open();
            }
            cmd.Connection = conn;
            cmd.CommandText = cmdText;
            // trans is null for single statements and is the open transaction inside
            // ExecuteSqlTran; it must belong to conn.
            cmd.Transaction = trans;
            // Always plain text; stored procedures go through RunProcedure, which sets its own
            // command type.
            cmd.CommandType = CommandType.Text;
            if (cmdParms != null)
            {
                cmd.Parameters.AddRange(cmdParms);
            }
        }

        #endregion

        #region 存储过程操作

        /// <summary>
        /// 执行存储过程，返回DataSet；输出参数的值在调用后可读
        /// </summary>
        public static DataSet RunProcedure(string storedProcName, MySqlParameter[] parameters, string tableName)
        {
            using (MySqlConnection connection = new MySqlConnection(connectionString))
            {
                connection.Open();
                MySqlCommand cmd = new MySqlCommand(storedProcName, connection);
                cmd.CommandType = CommandType.StoredProcedure;
                // Unlike PrepareCommand, there is no null check here, so pass an empty array when
                // the procedure takes no parameters.
                cmd.Parameters.AddRange(parameters);
                using (MySqlDataAdapter da = new MySqlDataAdapter(cmd))
                {
                    DataSet dataSet = new DataSet();
                    // The first result set becomes a table named tableName.
                    da.Fill(dataSet, tableName);
                    // Clearing the collection leaves the caller's parameter objects, including
                    // their output values, as they are.
                    cmd.Parameters.Clear();
                    return dataSet;
                }
            }
        }

        #endregion
    }
}
