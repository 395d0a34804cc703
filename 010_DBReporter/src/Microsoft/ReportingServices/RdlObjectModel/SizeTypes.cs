/*
 * Measurement units, with Invalid at 0 as the default.
 */
namespace Microsoft.ReportingServices.RdlObjectModel;

public enum SizeTypes
{
    Invalid,
    Inch,
    Cm,
    Mm,
    Point,
    Pica
}
