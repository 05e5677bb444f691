/*
 * Holds a channel id with a delete flag, the id of the person who deleted it and the delete date.
 */
using System;

namespace DormeVo.Model
{
    /// <summary>
    /// 实体类:tc_channel
    /// </summary>
    public class tc_channel
    {
        public bool IsDelete { get; set; }
        public int DeletePeople { get; set; }
        public DateTime DeleteDate { get; set; }
        public int ChannelID { get; set; }
    }
}
