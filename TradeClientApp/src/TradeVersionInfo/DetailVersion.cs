/*
 * Turns a raw version string into a Version by parsing its first run of digits and dots, and keeps
 * the raw text beside it; anything that cannot be parsed leaves Version at 0.0.
 */
using System;

namespace TradeVersionInfo
{
    /// <summary>
    /// 详细版本信息：版本串及其中的数字版本号（如 "V2.6.6.1_20120301" 中的 2.6.6.1）
    /// </summary>
    public class VersionInfo
    {
        public string FullVersion = string.Empty;
        public Version Version = new Version(0, 0);
    }

    /// <summary>
    /// 解析服务器返回的版本串
    /// </summary>
    public class DetailVersion
    {
        public VersionInfo GetDetailVersion(string version)
        {
            VersionInfo info = new VersionInfo();
            info.FullVersion = version ?? string.Empty;
            // 取第一段连续的数字与点作为版本号
            int start = 0;
            while (start < info.FullVersion.Length && !char.IsDigit(info.FullVersion[start]))
            {
                start++;
            }
            int end = start;
            while (end < info.FullVersion.Length && (char.IsDigit(info.FullVersion[end]) || info.FullVersion[end] == '.'))
            {
                end++;
            }
            Version parsed;
            string number = info.FullVersion.Substring(start, end - start).Trim('.');
            // Version.TryParse needs at least two parts, so "7" becomes "7.0". Input with no
            // digits becomes ".0", which fails to parse and keeps 0.0.
            if (number.IndexOf('.') < 0)
            {
                number += ".0";
            }
            if (Version.TryParse(number, out parsed))
            {
                info.Version = parsed;
            }
            return info;
        }
    }
}
