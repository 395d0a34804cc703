namespace Cyleno.Reporter.CachingService.WebApi.Framework
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Cyleno.Reporter.CachingService.Resources;

    /// <summary>
    /// Methods for data conversion from Service Layer models to REST Api request/response models
    /// </summary>
    public static class SRestModelsConversionHelper
    {
        /// <summary>
        /// Converts enumerator by value
        /// </summary>
        /// <typeparam name="TEnum">Output type</typeparam>
        /// <param name="enumValue">Input enum</param>
        /// <returns><see cref="TEnum"/></returns>
        /// <exception cref="ArgumentOutOfRangeException">When enum value cannot be mapped</exception>
        public static TEnum Convert<TEnum>(this Enum enumValue) where TEnum : struct
        {
            // Maps by member name, not by number. For example, Color.Red becomes OtherColor.Red
            // even if the two underlying values differ.
            if (Enum.TryParse(enumValue.ToString(), out TEnum result))
            {
                return result;
            }

            // Thrown when the target enum has no member of the same name.
            throw new ArgumentOutOfRangeException(
                nameof(enumValue),
                string.Format(CommonResources.EnumConversionError, enumValue, enumValue.GetType(), typeof(TEnum)));
        }

        /// <summary>
        /// Conversion method for enumerables
        /// </summary>
        /// <typeparam name="TEnumIn">Service layer enum</typeparam>
        /// <typeparam name="TEnumOut">REST Api enum</typeparam>
        /// <param name="enums">Service layer enum collection</param>
        /// <returns>Collection of REST Api enums</returns>
        public static List<TEnumOut> Convert<TEnumIn, TEnumOut>(this IEnumerable<TEnumIn> enums)
            where TEnumOut : struct
        {
            var result = new List<TEnumOut>();
            foreach (var enumValue in enums)
            {
                // A value that cannot be mapped throws and stops the conversion of the whole
                // collection.
                result.Add((enumValue as Enum).Convert<TEnumOut>());
            }

            return result;
        }

        /// <summary>
        /// Conversion from double list to jagged array
        /// </summary>
        /// <typeparam name="T">Data type of list and array cells</typeparam>
        /// <param name="doubleList">List of T lists</param>
        /// <returns>Jagged array of cells of type T</returns>
        public static T[][] ToJaggedArray<T>(this List<List<T>> doubleList)
        {
            // Empty input returns an empty array. Null input throws, and so does a null inner
            // list.
            if (doubleList.Count == 0)
            {
                return new T[][] { };
            }

            var jaggedArray = new T[doubleList.Count][];
            for (int i = 0; i < jaggedArray.Length; i++)
            {
                // Each row is copied, so later changes to the lists do not reach the array.
                jaggedArray[i] = doubleList[i].ToArray();
            }

            return jaggedArray;
        }

        /// <summary>
        /// Conversion from jagged array to double list type
        /// </summary>
        /// <typeparam name="T">Data type of list and array cells</typeparam>
        /// <param name="jaggedArray">Multidimentional array of cells of type T </param>
        /// <returns>List of lists of cells of type T</returns>
        public static List<List<T>> ToDoubleList<T>(this T[][] jaggedArray)
        {
            // Null input or a null row throws. An empty array gives an empty list.
            var resultList = new List<List<T>>();
            if (jaggedArray.Length == 0)
            {
                return resultList;
            }

            for (int i = 0; i < jaggedArray.Length; i++)
            {
                resultList.Add(jaggedArray[i].ToList());
            }

            return resultList;
        }
    }
}
