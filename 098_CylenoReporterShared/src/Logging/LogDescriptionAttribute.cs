using System;

namespace Cyleno.Reporter.Shared.Logging
{
    /// <summary>
    /// The text that describes a call of the method it marks, with the method's arguments and values in
    /// braces (for example "... for report with id \"{reportId}\"").
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class LogDescriptionAttribute : Attribute
    {
        public string Template { get; set; }
    }
}
