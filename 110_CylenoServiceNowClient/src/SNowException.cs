/*
 * Base type for the client's ServiceNow exceptions. HttpCode and ErrorType, and the extra fields
 * added by subclasses, live in the Data dictionary, and ToString appends every Data entry after
 * the standard exception text.
 */
using System;
using System.Collections;
using System.Linq;

namespace Cyleno.ServiceNow.Client
{
    public class SNowException : Exception
    {
        public int? HttpCode
        {
            get => Data["HttpCode"] as int?;
            protected set => Data["HttpCode"] = value;
        }

        public SNowErrorTypes? ErrorType
        {
            get => Data["ErrorType"] as SNowErrorTypes?;
            protected set => Data["ErrorType"] = value;
        }

        public SNowException(string message, Exception innerException = null, int? httpCode = null, SNowErrorTypes? errorType = null)
            : base(message, innerException)
        {
            HttpCode = httpCode;
            // For a nullable enum, "?? default" yields the enum's zero value, so the constructor
            // never leaves ErrorType null.
            ErrorType = errorType ?? default;
        }

        public override string ToString()
        {
            // Each entry is added as "\r\n\tKey: Value", for example "\r\n\tHttpCode: 401"; a null
            // value prints with nothing after the colon.
            var args = from DictionaryEntry p in Data
                       select $"\r\n\t{p.Key}: {p.Value}";
            return base.ToString() + string.Concat(args);
        }
    }
}
