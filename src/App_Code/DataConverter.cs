/*
 * Pulls the first integer out of a value's text, e.g. "ab-12c3" gives -12; no digits or overflow
 * gives 0.
 */
using System;
using System.Text.RegularExpressions;

namespace EvreTix.Common
{
    public class DataConverter
    {
        /// <summary>
        /// 取值中的整数，没有则为 0
        /// </summary>
        public static int CLng(object input)
        {
            int result;
            int.TryParse(Regex.Match(Convert.ToString(input), @"-?\d+").Value, out result);
            return result;
        }
    }
}
