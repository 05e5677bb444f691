/*
 * Reads a named value from the appSettings section of the application configuration; DbHelperMySQL
 * uses it once, for its connection string.
 */
using System;
using System.Configuration;

namespace DormeVo.DBUtility
{
    public class PubConstant
    {
        /// <summary>
        /// 得到App.config里配置项的数据库连接字符串
        /// </summary>
        /// <param name="configName">appSettings中的键名</param>
        public static string GetConnectionString(string configName)
        {
            // Returns null when the key is absent.
            return ConfigurationManager.AppSettings[configName];
        }
    }
}
