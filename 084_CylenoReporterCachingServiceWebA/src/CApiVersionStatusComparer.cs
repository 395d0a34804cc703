/*
 * Orders ApiVersion values for sorting. A null version sorts lowest. Otherwise group version,
 * major version and minor version are compared in turn, with a missing minor counted as 0, and the
 * status decides only on a tie.
 */
using Asp.Versioning;
using System;
using System.Collections.Generic;

namespace Cyleno.Reporter.CachingService.WebApi.Framework
{
    public class CApiVersionStatusComparer : IComparer<ApiVersion>
    {
        public int Compare(ApiVersion first, ApiVersion second)
        {
            if (first == null && second == null)
            {
                return 0;
            }

            if (first == null)
            {
                return -1;
            }

            if (second == null)
            {
                return 1;
            }

            int result = Nullable.Compare(first.GroupVersion, second.GroupVersion);
            if (result != 0)
            {
                return result;
            }

            result = Nullable.Compare(first.MajorVersion, second.MajorVersion);
            if (result != 0)
            {
                return result;
            }

            var num1 = first.MinorVersion.GetValueOrDefault();
            var num2 = second.MinorVersion.GetValueOrDefault();
            result = num1.CompareTo(num2);
            if (result != 0)
            {
                return result;
            }

            // A version with no status ranks above one that has a status, so 1.0 compares greater
            // than 1.0-rev3. Two versions with no status stay equal.
            if (string.IsNullOrEmpty(first.Status))
            {
                if (!string.IsNullOrEmpty(second.Status))
                {
                    result = 1;
                }
            }
            else
            {
                if (string.IsNullOrEmpty(second.Status))
                {
                    result = -1;
                }
                else
                {
                    // The status is read as a number after its first three characters, e.g. rev12
                    // gives 12, so rev12 ranks above rev9 where text order would not. A status
                    // that is shorter or not numeric there makes Substring or int.Parse throw.
                    var firstStatusValue = int.Parse(first.Status.Substring(3));
                    var secondStatusValue = int.Parse(second.Status.Substring(3));
                    result = firstStatusValue.CompareTo(secondStatusValue);

                    if (result < 0)
                    {
                        result = -1;
                    }
                    else if (result > 0)
                    {
                        result = 1;
                    }
                }
            }

            return result;
        }
    }
}
