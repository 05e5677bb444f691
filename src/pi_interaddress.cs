/*
 * Reads the Address column of the pi_interaddress row with the given RecordID through
 * DbHelperMySQL.GetSingle and returns it as text.
 */
using System;
using MySql.Data.MySqlClient;
using DormeVo.DBUtility;

namespace DormeVo.MySQLDAL
{
    /// <summary>
    /// 数据访问类:pi_interaddress
    /// </summary>
    public class pi_interaddress
    {
        /// <summary>
        /// 得到接口地址，不存在时返回""
        /// </summary>
        public string GetAddress(int addressID)
        {
            MySqlParameter[] parameters = {
                    new MySqlParameter("?RecordID", MySqlDbType.Int32)};
            // The value goes on the Int32 parameter that binds to ?RecordID in the query.
            parameters[0].Value = addressID;
            object obj = DbHelperMySQL.GetSingle("select Address from pi_interaddress where RecordID=?RecordID", parameters);
            // A null result from GetSingle becomes an empty string.
            return obj == null ? "" : obj.ToString();
        }
    }
}
