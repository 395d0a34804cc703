/*
 * Contract for an object that decides whether something should close.
 */
namespace ReportViewer
{
    public interface ICloseCondition
    {
        bool IsShouldClose();
    }
}
