namespace VisioReport
{
    /// <summary>
    /// AddinCmd Parameters.
    /// </summary>
    public static class AddinCmdParams
    {
        /// <summary>
        /// Solution paramerter.
        /// </summary>
        public const string SOLUTION = "solution";
        /// <summary>
        /// XML Configuration parameter.
        /// </summary>
        public const string XML_CONFIG = "xml_config";
    }
    /// <summary>
    /// AddinCmd paramerters values.
    /// </summary>
    public static class AddinCmdValues
    {
        /// <summary>
        /// Unknown solution.
        /// </summary>
        public const string SOLUTION_UNKNOWN = "unknown";

        /// <summary>
        /// Reporter solution.
        /// </summary>
        public const string SOLUTION_REPORTER = "reporter";
    }
}
