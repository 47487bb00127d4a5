/*
 * Checks input formats with a regular expression: the whole string must be four dot-separated
 * decimal numbers from 0 to 255.
 */
using System.Text.RegularExpressions;

namespace SwitchTCPIP
{
    /// <summary>
    /// 用正则表达式检查输入内容的格式
    /// </summary>
    public class BsRegex
    {
        /// <summary>
        /// 四段以点分隔的 0-255 的十进制数，前后不能有其他字符
        /// </summary>
        private const string IPv4Pattern = @"^((25[0-5]|2[0-4][0-9]|1[0-9][0-9]|[1-9]?[0-9])\.){3}(25[0-5]|2[0-4][0-9]|1[0-9][0-9]|[1-9]?[0-9])$";

        /// <summary>
        /// 判断是否为合法的IPv4地址
        /// </summary>
        public bool IsIPv4Address(string text)
        {
            return Regex.IsMatch(text, IPv4Pattern);
        }
    }
}
