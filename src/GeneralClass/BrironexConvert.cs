using System;
using System.Globalization;

namespace GeneralClass
{
    /// <summary>
    /// Conversions that never throw on empty or unparsable input: null, DBNull and text that does
    /// not parse give the empty value of the type.
    /// </summary>
    public static class BrironexConvert
    {
        public static string ToString(object Value)
        {
            return Convert.ToString(Value);
        }

        public static decimal ToDecimal(object Value)
        {
            decimal result;
            decimal.TryParse(ToString(Value), NumberStyles.Any, CultureInfo.CurrentCulture, out result);
            return result;
        }

        public static long ToInt64(object Value)
        {
            return (long)ToDecimal(Value);
        }

        public static int ToInt32(object Value)
        {
            return (int)ToDecimal(Value);
        }

        public static DateTime ToDateTime(object Value)
        {
            if (Value is DateTime)
                return (DateTime)Value;
            DateTime result;
            DateTime.TryParse(ToString(Value), CultureInfo.CurrentCulture, DateTimeStyles.None, out result);
            return result;
        }
    }
}
