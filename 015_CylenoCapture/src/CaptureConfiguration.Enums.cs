/*
 * Defines the process exit codes of a capture run, the choice between a dashboard and a chart
 * capture, and the output format (SVG or PNG).
 */
using Cyleno.StructuredLogging;

namespace Cyleno.Capture
{
    public enum CaptureRetCodes
    {
        Ok = 0,
        ArgumentsError = 1,
        Timeout = 2,
        WebserverNotFound = 3,
        AccessDenied = 4,
        UnknownError = -1,
    }

    enum CaptureConfigurationType
    {
        Unknown = 0,
        Dashboard = 1,
        Chart = 2
    }

    enum CaptureFormat
    {
        Unknown = 0,
        Svg = 1,
        Png = 2,
    }
}
