/*
 * Splits a management path string into a class name, an instance flag and a key/value dictionary.
 * The parser is chosen by the characters present: '@' first, then '.', otherwise a plain class
 * name. Only the dotted form fills the dictionary, by rejoining comma-separated pieces that belong
 * to one quoted value.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Management;
using System.Text;

namespace Cyleno.DM.Requester.Interaction.Specific.Management
{
    internal static class StringExtenstion
    {
        /// <summary>
        /// Never reports failure: the shown code returns true for every input and leaves key
        /// non-null, though parsing can throw.
        /// </summary>
        public static bool TryParseManagementPath(this string path, out string type, out bool instance, [NotNullWhen(true)] out Dictionary<string, string> key)
        {
            // Order matters: a path with both '@' and '.' goes to ParseEmptyPath. For example
            // "Cls=@" gives ("Cls", true, {}) and "Cls" gives ("Cls", false, {}).
            var (t, it, k) = path.Contains('@') ? ParseEmptyPath(path) : 
                path.Contains('.') ? ParseComplexPath(path) : 
                ParseSimplePath(path);
            type = t;
            instance = it;
            key = k;
            return true;
        }

        internal static (string, bool, Dictionary<string, string>) ParseEmptyPath(string path) => 
            (path.Split('=').First().Trim(), true, new Dictionary<string, string>());

        /// <summary>
        /// Splits on the first '.' only, so dots inside key values stay intact. For example
        /// `Svc.Name="a,b"` gives type "Svc" and keys {Name: "a,b"}.
        /// </summary>
        internal static (string, bool, Dictionary<string, string>) ParseComplexPath(string path) => 
            path.Split('.', 2)
                .Select((part, index) => (index, part.Trim()))
                .Aggregate(
                    (string.Empty, true, new Dictionary<string, string>()),
                    (tuple, part) =>
                    {
                        if (part.index == 0)
                        {
                            tuple.Item1 = part.Item2;
                        }
                        else
                        {
                            // Splitting on ',' can cut a quoted value apart. The StringBuilder
                            // collects pieces of an open quoted value until a piece closes it, and
                            // the list holds finished "key=value" items.
                            tuple.Item3 = part.Item2.Split(',')
                                .Aggregate(
                                    (sb: new StringBuilder(), list: new List<string>()),
                                    (t, x) =>
                                    {
                                        if (t.sb.Length == 0)
                                        {
                                            // A piece starts a quoted value when a quote follows
                                            // '='. In `Name="a` the quote-split parts are "Name="
                                            // and "a", so it opens a value; `Key=5` has no quote
                                            // and is added as it is.
                                            if (x.Split('"', StringSplitOptions.RemoveEmptyEntries).Any(sub => sub.EndsWith('=')))
                                            {
                                                // A trailing quote closes the value unless it is
                                                // escaped with a backslash; `Name="a` is not closed,
                                                // so "Name=\"a," is buffered.
                                                if (x.EndsWith('"') && !x.EndsWith(@"\"""))
                                                {
                                                    t.list.Add(x);
                                                }
                                                else
                                                {
                                                    t.sb.Append(x).Append(',');
                                                }
                                            }
                                            else
                                            {
                                                t.list.Add(x);
                                            }
                                        }
                                        else
                                        {
                                            // In the example, piece `b"` closes the buffered
                                            // value, producing `Name="a,b"`, and the buffer is
                                            // cleared for the next key.
                                            if (x.EndsWith('"') && !x.EndsWith(@"\"""))
                                            {
                                                t.list.Add(t.sb.Append(x).ToString());
                                                t.sb.Clear();
                                            }
                                            else
                                            {
                                                t.sb.Append(x).Append(',');
                                            }
                                        }
                                        return t;
                                    }).list
                                .Select(@as => @as.Split('=', 2))
                                .ToDictionary(by => by[0], @do => @do[1].StartsWith('"') && @do[1].EndsWith('"') ? @do[1].Remove(@do[1].Length - 1).Remove(0, 1) : @do[1]);
                        }
                        return tuple;
                    });

        internal static (string, bool, Dictionary<string, string>) ParseSimplePath(string path) => 
            (path.Trim(), false, new Dictionary<string, string>());
    }
}
