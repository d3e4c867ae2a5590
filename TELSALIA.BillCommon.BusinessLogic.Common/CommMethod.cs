/*
 * Conversion helpers for call records. Durations convert between a seconds count and an HH:mm:ss
 * string. Traffic-type names convert to and from the numbers stored for them, using
 * Enums.TELEPHONETRAFFICTYPE_CHINESE. Every parse falls back to a default (0 seconds, or the 未知
 * member) instead of throwing.
 */
using System;
using TELSALIA.BillCommon.Models.CustomModel;

namespace TELSALIA.BillCommon.BusinessLogic.Common
{
    /// <summary>
    /// 公共方法
    /// </summary>
    public static class CommMethod
    {
        /// <summary>
        /// 秒数转为 HH:mm:ss
        /// </summary>
        public static string GetTime(int Second)
        {
            // Hours do not wrap at 24. For example, 90061 gives 25 hours, 61 s left gives 1 minute
            // and 1 second, so the result is "25:01:01".
            return string.Format("{0:00}:{1:00}:{2:00}", Second / 3600, Second % 3600 / 60, Second % 60);
        }

        /// <summary>
        /// HH:mm:ss 转为秒数，格式不对时为0
        /// </summary>
        public static int CallTimeToSeconds(string callDuration)
        {
            // Null or empty input counts as zero. Segments after the third are ignored, and
            // minutes or seconds above 59 are accepted, because TimeSpan normalizes them:
            // "00:90:00" gives 5400.
            string[] strings = (string.IsNullOrEmpty(callDuration) ? "00:00:00" : callDuration).Split(':');
            int intH, intM, intSs;
            if (strings.Length >= 3 && int.TryParse(strings[0], out intH) && int.TryParse(strings[1], out intM) && int.TryParse(strings[2], out intSs))
            {
                return Convert.ToInt32(new TimeSpan(intH, intM, intSs).TotalSeconds);
            }
            return 0;
        }

        /// <summary>
        /// 话务类型名称转为存储的数字
        /// </summary>
        public static int GetTelephoneTrafficType_int(string trafficType)
        {
            Enums.TELEPHONETRAFFICTYPE_CHINESE type;
            // Enum.TryParse accepts a member name and also a numeric string, so "2" yields the
            // value 2.
            if (!Enum.TryParse(trafficType, out type))
            {
                type = Enums.TELEPHONETRAFFICTYPE_CHINESE.未知;
            }
            return (int)type;
        }

        /// <summary>
        /// 存储的数字转为话务类型名称
        /// </summary>
        public static string GetTelephoneTrafficType_String(string trafficType)
        {
            int value;
            // The text must both parse as an int and match a defined member. Anything else gives
            // the name of 未知.
            if (int.TryParse(trafficType, out value) && Enum.IsDefined(typeof(Enums.TELEPHONETRAFFICTYPE_CHINESE), value))
            {
                return ((Enums.TELEPHONETRAFFICTYPE_CHINESE)value).ToString();
            }
            return Enums.TELEPHONETRAFFICTYPE_CHINESE.未知.ToString();
        }
    }
}
