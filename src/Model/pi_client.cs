/*
 * Describes a client call target: client, method, assembly and class names, an address id, URL,
 * timeout, enabled flag, JSON text, record id and service IP.
 */
using System;

namespace DormeVo.Model
{
    /// <summary>
    /// 实体类:pi_client
    /// </summary>
    public class pi_client
    {
        public string ClientName { get; set; }
        public string MethodName { get; set; }
        public string AssemblyName { get; set; }
        public string ClassName { get; set; }
        public int AddressID { get; set; }
        public string URL { get; set; }
        public int TimeOut { get; set; }
        public bool Enable { get; set; }
        public string Json { get; set; }
        public int RecordID { get; set; }
        public string ServiceIp { get; set; }
    }
}
