/*
 * Truncates a string to at most maxLength characters; shorter strings come back unchanged.
 */
using System;

namespace Hss.Shared.Extensions
{
    static class StringExtensions
    {
        public static string Left(this String value, int maxLength)
        {
            if (value.Length > maxLength)
            {
                return value.Substring(0, maxLength);
            }
            return value;
        }
    }
}
