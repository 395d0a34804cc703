using Microsoft.Office.Interop.Visio;

namespace VisioReport
{
    /// <summary>VisioUtils' size and position helpers as members of the shape, the form the shape arranger calls.</summary>
    internal static class ShapeExtensions
    {
        public static double GetShapeHeightMm(this Shape shape) => VisioUtils.GetShapeHeightMm(shape);

        public static double GetShapeWidthMm(this Shape shape) => VisioUtils.GetShapeWidthMm(shape);

        public static double GetShapePinXmm(this Shape shape) => VisioUtils.GetShapePinXmm(shape);

        public static double GetShapePinYmm(this Shape shape) => VisioUtils.GetShapePinYmm(shape);

        public static void SetShapePinXYmm(this Shape shape, double pinXmm, double pinYmm) => VisioUtils.SetShapePinXYmm(shape, pinXmm, pinYmm);
    }
}
