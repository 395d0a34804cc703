/*
 * Adds every item to a HashSet and returns true only if each one was new; &= does not
 * short-circuit, so items after a duplicate are still added.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using FastColoredTextBoxNS;
using System.Diagnostics.CodeAnalysis;

namespace Editor
{
    public static class Extensions
    {
        public static bool AddRange<T>(this HashSet<T> source, IEnumerable<T> items)
        {
            var allAdded = true;
            foreach (var item in items) allAdded &= source.Add(item);
            return allAdded;
        }
    }
}
