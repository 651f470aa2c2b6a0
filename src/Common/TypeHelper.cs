using System;

namespace LorsaRa.Common
{
    /// <summary>
    /// Checks on values of any type.
    /// </summary>
    public static class TypeHelper
    {
        /// <summary>
        /// True for null and for DBNull.Value.
        /// </summary>
        public static bool IsNull(object value)
        {
            return value == null || value is DBNull;
        }
    }
}
