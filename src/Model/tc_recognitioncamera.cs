/*
 * Holds a camera id and nothing else.
 */
using System;

namespace DormeVo.Model
{
    /// <summary>
    /// 实体类:tc_recognitioncamera
    /// </summary>
    public class tc_recognitioncamera
    {
        public int CameraID { get; set; }
    }
}
