/*
 * Extension methods that turn C# values into ADO.NET parameter values, mapping what counts as
 * empty to DBNull.Value. Empty means a null or empty string, a nullable without a value, or
 * DateTime.MinValue. Plain int and decimal values are never treated as empty and come back boxed.
 */
using System;

namespace TELSALIA.BillCommon.BusinessLogic.Common
{
    /// <summary>
    /// 数据校验：把空值转换为数据库的空值
    /// </summary>
    public static class CommValidate
    {
        public static object ConvertEmptyOrNull(this string value)
        {
            return string.IsNullOrEmpty(value) ? (object)DBNull.Value : value;
        }

        public static object ConvertEmptyOrNull(this int value)
        {
            return value;
        }

        public static object ConvertEmptyOrNull(this int? value)
        {
            return value.HasValue ? (object)value.Value : DBNull.Value;
        }

        public static object ConvertEmptyOrNull(this decimal value)
        {
            return value;
        }

        public static object ConvertEmptyOrNull(this DateTime value)
        {
            // default(DateTime) equals DateTime.MinValue, so a date that was never set is stored
            // as NULL.
            return value == DateTime.MinValue ? (object)DBNull.Value : value;
        }

        public static object ConvertEmptyOrNull(this DateTime? value)
        {
            // This goes through the DateTime overload, so a nullable that holds MinValue also
            // becomes DBNull.
            return value.HasValue ? ConvertEmptyOrNull(value.Value) : DBNull.Value;
        }
    }
}
