/*
 * Chainable UriBuilder helpers that change the builder they are given and return it, passing a
 * null builder through. One replaces a loopback host with the machine's host name, one appends a
 * path segment or sets a fragment, and one appends query text joined with "&".
 */
using System;
using System.IO;
using System.Linq;
using System.Net;

namespace Cyleno.Reporter.Shared
{
    public static class UriExtensions
    {
        public static UriBuilder? ReplaceLocalhostWithMachineName(this UriBuilder? ub)
        {
            if (ub == null)
            {
                return null;
            }

            if (IsLoopackHost(ub.Host))
            {
                try
                {
                    // GetHostEntry("") resolves the local machine; if DNS fails, the host falls
                    // back to Environment.MachineName.
                    ub.Host = Dns.GetHostEntry("").HostName;
                }
                catch (Exception)
                {
                    ub.Host = Environment.MachineName;
                }
            }
            return ub;

            static bool IsLoopackHost(string host)
            {
                // Check if the host is loopback (like localhost) or represent the machine name

                if (string.Equals(host, "localhost", StringComparison.InvariantCultureIgnoreCase))
                {
                    return true;
                }

                try
                {
                    return Dns.GetHostAddresses(host).Any(IPAddress.IsLoopback);
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Slashes at both ends are trimmed first, so "/reports/" is appended as "reports" and "/"
        /// adds nothing; text starting with "#" replaces the fragment instead of the path.
        /// </summary>
        public static UriBuilder? AddPath(this UriBuilder? ub, string? path)
        {
            path = path?.Trim('/');
            if (ub == null || string.IsNullOrEmpty(path))
            {
                return ub;
            }

            if (path.StartsWith("#"))
            {
                ub.Fragment = path;
            }
            else
            {
                ub.Path = Path.Combine(ub.Path, path);
            }
            return ub;
        }

        public static UriBuilder? AddQuery(this UriBuilder? ub, string? query)
        {
            if (ub == null)
            {
                return null;
            }

            // Stray "?" and "&" are trimmed on both sides before joining: a query of "?a=1&" plus
            // "b=2" becomes "a=1&b=2". A null or empty query still rewrites the existing query in
            // trimmed form.
            var combinedQuery = ub.Query.TrimStart('?').TrimEnd('&');
            query = query?.TrimStart('?').TrimEnd('&');

            if (query.NotEmpty())
            {
                if (combinedQuery.NotEmpty())
                {
                    combinedQuery += "&";
                }
                combinedQuery += query;
            }

            ub.Query = combinedQuery;
            return ub;
        }
    }
}
