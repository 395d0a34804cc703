/*
 * Static helpers that build new lists or arrays from string sequences, and from any sequence in
 * the case of the extension method, without modifying the inputs.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Utilities
{
    public static class ListHelper
    {
        public static List<string> removeDuplicates(IEnumerable<string> inputList)
        {
            // The dictionary serves only as a record of values already seen. The first occurrence
            // wins and input order is kept, so a, b, a, c gives a, b, c. Comparison is ordinal and
            // case-sensitive, and a null element makes ContainsKey throw.
            Dictionary<string, int> uniqueStore = new Dictionary<string, int>();
            List<string> finalList = new List<string>();

            foreach (string currValue in inputList)
                if (!uniqueStore.ContainsKey(currValue))
                {
                    uniqueStore.Add(currValue, 0);
                    finalList.Add(currValue);
                }
            return finalList;
        }

        public static List<String> RemoveNulls(IEnumerable<String> inputList)
        {
            List<String> finalList = new List<String>();

            foreach(String currValue in inputList)
                if(currValue != null)
                    finalList.Add(currValue);

            return finalList;
        }

        public static String[] ConcatenateArrays(IEnumerable<string> arr1, IEnumerable<string> arr2)
        {
            // Duplicates are kept: the items of arr1 come first, followed by those of arr2.
            List<string> finalList = new List<string>(arr1);
            foreach (string val in arr2)
                finalList.Add(val);

            return finalList.ToArray();
        } 
        public static T[] ConcatenateArraysWithDeduplication<T>(this IEnumerable<T> arr1, IEnumerable<T> arr2)
        {
            // Distinct uses the default equality for T, so it removes duplicates both within each
            // input and across the two.
            return arr1.Concat(arr2).Distinct().ToArray();
        }
    }
}
