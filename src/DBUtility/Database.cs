/*
 * Runs SQL through whichever ADO.NET provider the supplied DbProviderFactory creates, so the same
 * calls work against any database that the factory and connection string point to. Every public
 * method opens its own connection with OpenConnection and builds its command with CreateCommand.
 * ExecuteScalar and FillDataSet close the connection before returning, while ExecuteReader hands
 * the open connection to the reader it returns.
 */
using System;
using System.Data;
using System.Data.Common;

namespace DormeVo.DBUtility
{
    /// <summary>
    /// 按提供程序工厂访问数据库
    /// </summary>
    public class Database
    {
        private DbProviderFactory factory;
        private string connectionString;

        public Database(DbProviderFactory factory, string connectionString)
        {
            this.factory = factory;
            this.connectionString = connectionString;
        }

        /// <summary>
        /// A null parameter array is allowed and means no parameters; FillDataSet relies on this.
        /// </summary>
        private DbCommand CreateCommand(DbConnection connection, CommandType commandType, string commandText, DbParameter[] parameters)
        {
            DbCommand cmd = connection.CreateCommand();
            cmd.CommandType = commandType;
            cmd.CommandText = commandText;
            if (parameters != null)
            {
                cmd.Parameters.AddRange(parameters);
            }
            return cmd;
        }

        /// <summary>
        /// Returns a connection that is already open; the caller owns it and must close or dispose
        /// it.
        /// </summary>
        private DbConnection OpenConnection()
        {
            DbConnection connection = factory.CreateConnection();
            connection.ConnectionString = connectionString;
            connection.Open();
            return connection;
        }

        /// <summary>
        /// 执行查询，关闭返回的DbDataReader时关闭连接
        /// </summary>
        public DbDataReader ExecuteReader(CommandType commandType, string commandText, params DbParameter[] parameters)
        {
            DbConnection connection = OpenConnection();
            try
            {
                DbCommand cmd = CreateCommand(connection, commandType, commandText, parameters);
                // CloseConnection ties the connection to the reader, so the caller closes both by
                // closing the reader.
                DbDataReader reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                cmd.Parameters.Clear();
                return reader;
            }
            catch
            {
                // Reached only when building or executing the command fails, when no reader exists
                // to close the connection.
                connection.Close();
                throw;
            }
        }

        /// <summary>
        /// 执行查询，返回第一行第一列
        /// </summary>
        public object ExecuteScalar(CommandType commandType, string commandText, params DbParameter[] parameters)
        {
            using (DbConnection connection = OpenConnection())
            {
                DbCommand cmd = CreateCommand(connection, commandType, commandText, parameters);
                // Returns the provider's raw value: null when there are no rows and DBNull when
                // the first column is NULL. DbHelperMySQL.GetSingle maps both of these to null.
                object obj = cmd.ExecuteScalar();
                cmd.Parameters.Clear();
                return obj;
            }
        }

        /// <summary>
        /// 执行查询，返回DataSet
        /// </summary>
        public DataSet FillDataSet(CommandType commandType, string commandText)
        {
            using (DbConnection connection = OpenConnection())
            {
                DbDataAdapter adapter = factory.CreateDataAdapter();
                adapter.SelectCommand = CreateCommand(connection, commandType, commandText, null);
                DataSet ds = new DataSet();
                // Fill adds one DataTable for each result set the command returns.
                adapter.Fill(ds);
                return ds;
            }
        }
    }
}
