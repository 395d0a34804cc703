namespace Cyleno.Reporter.ReportProcessing.XmlReportProcessing
{
    /// <summary>
    /// Units of measurement.
    /// </summary>
    public enum SizeType
    {
        /// <summary>
        /// Invalid comes first, so it is value zero and the default for any unset SizeType.
        /// </summary>
        Invalid,
        Inch,
        Cm,
        Mm,
        Point,
        Pica,
    }
}
