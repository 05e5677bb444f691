/*
 * Makes test keys unlikely to repeat between runs: Key appends the first eight hex digits of a new
 * Guid to a prefix, and Number draws a random integer from 100000 up to 99999999.
 */
using System;

namespace DormeVo.MySQLDAL.Tests
{
    /// <summary>
    /// 测试数据的公用方法
    /// </summary>
    public static class TestData
    {
        /// <summary>
        /// 本次运行独有的键，使测试可重复运行
        /// </summary>
        public static string Key(string prefix)
        {
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        /// <summary>
        /// 本次运行独有的数字键
        /// </summary>
        public static int Number()
        {
            return Random.Shared.Next(100000, 100000000);
        }
    }
}
