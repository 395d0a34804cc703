/*
 * Builds a new list holding each element's ToString text, in the same order.
 */
using System.Collections.Generic;

namespace Utilities.Conversion
{
    public static class ArrayConversion<T>
    {
        public static List<string> ListToStringList(List<T> list)
        {
            return list.ConvertAll(value => value.ToString());
        }
    }
}
