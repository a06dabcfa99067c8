/*
 * Builds a file name from the local time to the second plus eight hex digits of a new GUID.
 */
using System;

namespace EvreTix.Common
{
    public class DataSecurity
    {
        /// <summary>
        /// 随机文件名（不含扩展名）
        /// </summary>
        public static string MakeFileRndName()
        {
            return DateTime.Now.ToString("yyyyMMddHHmmss") + Guid.NewGuid().ToString("N").Substring(0, 8);
        }
    }
}
