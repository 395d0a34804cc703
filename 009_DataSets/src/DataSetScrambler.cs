/*
 * Masks text in a DataSetVi in place. Object values, and the values of properties whose Label is
 * Name, are overwritten with copies whose trailing characters are asterisks. Objects whose Type is
 * in the exclusion list keep their text, and so do the Name properties that belong to them.
 */
using System;
using System.Collections.Generic;

namespace DataSets
{
    using System.Data;

    public static class DataSetScrambler
    {
        /// <summary>
        /// Keeps strings of six or fewer characters as they are. For 7 to 12 characters it keeps
        /// the first six, so "abcdefghij" becomes "abcdef****". Longer strings have exactly their
        /// last six characters masked, so a 20-character string keeps its first 14.
        /// </summary>
        private static string DoScramble(string theStr)
        {
            if (string.IsNullOrEmpty(theStr) || theStr.Length <= 6)
            {
                return theStr;
            }

            int startPos = 0;
            int endPos = theStr.Length - 1;

            if (theStr.Length > 6 && theStr.Length <= 12)
            {
                startPos = 6;
            }

            if (theStr.Length > 12)
            {
                startPos = theStr.Length - 6;
            }

            char[] theChars = theStr.ToCharArray();
            for (var j = startPos; j <= endPos; j++)
            {
                theChars[j] = '*';
            }

            return new string(theChars);
        }

        public static void Scramble(DataSetVi dsVi, List<string> excludedTypes)
        {
            if (dsVi == null)
            {
                throw new InvalidOperationException("Failed in scrambling dataset due to dataset reference is null.");
            }

            foreach (DataSetVi.DataTableObjectsRow dsObject in ((DataTable)dsVi.DataTableObjects).Rows)
            {
                // Find returns null when no entry equals the object's Type, so only objects of
                // types that are not excluded are masked.
                if (dsObject != null && excludedTypes.Find(extyp => extyp == dsObject.Type) == null)
                {
                    dsObject.Value = DoScramble(dsObject.Value);
                }
            }

            var filteredRows = ((DataTable)dsVi.DataTableProperties).Select("Label='Name'");
            foreach (DataSetVi.DataTablePropertiesRow dsProp in (DataSetVi.DataTablePropertiesRow[])filteredRows)
            {
                DataSetVi.DataTableObjectsRow dsObject = dsProp.DataTableObjectsRow;
                // A Name property with no owning object is always masked, because there is no type
                // to check against the exclusions.
                if (dsObject == null
                    || excludedTypes.Find(extyp => extyp == dsObject.Type) == null)
                {
                    dsProp.Value = DoScramble(dsProp.Value);
                }
            }
        }
    }
}
