/*
 * Holds one statement and its parameters for DbHelperMySQL.ExecuteSqlTran, which runs a list of
 * these in order inside one transaction.
 */
using System;
using System.Data.Common;

namespace DormeVo.DBUtility
{
    /// <summary>
    /// 事务中的一条命令
    /// </summary>
    public class CommandInfo
    {
        public string CommandText { get; set; }
        public DbParameter[] Parameters { get; set; }
        public EffentNextType EffentNextType { get; set; }
    }
}
