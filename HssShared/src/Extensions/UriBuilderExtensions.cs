/*
 * Appends a key=value pair to a UriBuilder's query string and returns the same builder for
 * chaining.
 */
using System;
using System.Linq;
using System.Web;

namespace Hss.Shared.Extensions
{
    public static class UriBuilderExtensions
    {
        public static UriBuilder AddQueryParam(this UriBuilder builder, string key, string value)
        {
            // Query includes its leading '?', which Substring(1) strips before the existing pairs
            // are joined with '&'.
            var qsLeader = builder.Query.Any() ? string.Format("{0}&", builder.Query.Substring(1)) : "";
            builder.Query = string.Format("{0}{1}={2}", qsLeader, key, value);

            return builder;
        }
    }
}
