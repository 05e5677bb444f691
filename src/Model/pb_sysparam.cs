/*
 * Holds one named parameter with int, char, varchar, decimal and date slots side by side; the
 * tests update rows by RecordId.
 */
using System;

namespace DormeVo.Model
{
    /// <summary>
    /// 实体类:pb_sysparam
    /// </summary>
    public class pb_sysparam
    {
        public string ParamName { get; set; }
        public int IntParam { get; set; }
        public string CharParam { get; set; }
        public string VarCharParam { get; set; }
        public decimal FloatParam { get; set; }
        public DateTime DatetimeParam { get; set; }
        public int RecordId { get; set; }
    }
}
