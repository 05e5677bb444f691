/*
 * Base data-access class that builds a Database when constructed, from the shared static
 * connection string and a provider factory chosen by the runtime class name. Subclasses and
 * callers can read or replace that Database and an optional DbTransaction through the public
 * properties.
 */
using System;
using System.Data.Common;
using MySql.Data.MySqlClient;
using System.Data.SqlClient;
using DormeVo.DBUtility;

namespace DormeVo.MySQLDAL
{
    public class BaseDao
    {
        /// <summary>
        /// 数据库链接
        /// </summary>
        protected Database database;

        /// <summary>
        /// 事务
        /// </summary>
        protected DbTransaction transaction = null;

        /// <summary>
        /// 连接字符串
        /// </summary>
        public static string CONN_STRING = PubConstant.GetConnectionString("ConnectionString1");

        /// <summary>
        /// 构造器
        /// </summary>
        public BaseDao()
        {
            this.database = GetDatabase();
        }

        public Database Database
        {
            get { return database; }
            set { this.database = value; }
        }

        public DbTransaction Transaction
        {
            get { return transaction; }
            set { this.transaction = value; }
        }

        private Database GetDatabase()
        {
            // The test uses the runtime type's simple name and is case-sensitive. A subclass whose
            // name contains "MySql" gets MySqlClientFactory, and any other name, including BaseDao
            // itself, gets SqlClientFactory with the same connection string.
            if (this.GetType().Name.Contains("MySql"))
            {
                return new Database(MySqlClientFactory.Instance, CONN_STRING);
            }
            else
                return new Database(SqlClientFactory.Instance, CONN_STRING);
        }
    }
}
