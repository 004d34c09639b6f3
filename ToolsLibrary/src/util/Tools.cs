/*
 * Parses strings into numbers and booleans with TryParse, returning a fallback instead of throwing
 * on null, empty, malformed or out-of-range input. The single-argument overloads fall back to 0 or
 * false.
 */
using System;

namespace ToolsLibrary.util
{
    /// <summary>
    /// 字符串转换：空串或格式错误时返回默认值，不抛异常
    /// </summary>
    public static class Tools
    {
        public static int StrToInt(string value)
        {
            return StrToInt(value, 0);
        }

        public static int StrToInt(string value, int defaultValue)
        {
            int iResult;
            // Out-of-range text also falls back: "3000000000" exceeds int, so it returns
            // defaultValue.
            return int.TryParse(value, out iResult) ? iResult : defaultValue;
        }

        public static long StrToLong(string value)
        {
            long lResult;
            return long.TryParse(value, out lResult) ? lResult : 0;
        }

        public static short StrToShort(string value)
        {
            short sResult;
            return short.TryParse(value, out sResult) ? sResult : (short)0;
        }

        public static double StrToDouble(string value)
        {
            return StrToDouble(value, 0);
        }

        public static double StrToDouble(string value, double defaultValue)
        {
            double dResult;
            // double.TryParse uses the current culture, so whether "1,5" or "1.5" parses depends
            // on the machine's settings.
            return double.TryParse(value, out dResult) ? dResult : defaultValue;
        }

        public static bool StrToBool(string value)
        {
            return StrToBool(value, false);
        }

        public static bool StrToBool(string value, bool defaultValue)
        {
            // Only True or False is accepted, in any letter case and with surrounding whitespace
            // ignored; "1" gives the default.
            bool bResult;
            return bool.TryParse(value, out bResult) ? bResult : defaultValue;
        }
    }
}
