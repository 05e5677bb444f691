/*
 * Values a CommandInfo can carry in its EffentNextType property.
 */
using System;

namespace DormeVo.DBUtility
{
    /// <summary>
    /// 命令在事务中的类型（ExecuteSqlTran对每种类型一样执行）
    /// </summary>
    public enum EffentNextType
    {
        WhenHaveContine,
        WhenHaveContinueInfo,
        ExcuteEffectRows
    }
}
