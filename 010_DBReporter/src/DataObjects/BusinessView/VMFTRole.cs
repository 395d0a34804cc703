/*
 * Byte-backed roles; None is 0, so it is also the default.
 */
namespace DBReporter.DataObjects.BusinessView;

public enum VMFTRole : byte
{
    None,
    Primary,
    Secondary
}
