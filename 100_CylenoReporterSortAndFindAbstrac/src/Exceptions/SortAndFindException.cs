/*
 * Base for query failures that keeps a UI text and an HTTP status code in the exception's Data
 * dictionary, so both travel with the exception. Its constructor is protected, so only derived
 * types create it, and a null message gives Message a generic default text.
 */
using System;

namespace Cyleno.Reporter.SortAndFind.Abstractions.Exceptions
{
    public class SortAndFindException : Exception
    {
        private const string DefaultText = "Failed to query the data. Unknown error.";

        /// <summary>
        /// The text for UI
        /// </summary>
        public string TextForUi
        {
            // Both getters read back through as-casts, so a missing key or a value of another type
            // yields null.
            get => Data["TextForUi"] as string;
            protected set => Data["TextForUi"] = value;
        }

        public int? HttpCode
        {
            get => Data["HttpCode"] as int?;
            protected set => Data["HttpCode"] = value;
        }

        protected SortAndFindException(string message, int httpCode, Exception e) : 
            base(message ?? DefaultText, e)
        {
            TextForUi = message;
            HttpCode = httpCode;
        }
    }
}
