/*
 * A progress bar that paints itself: turning on UserPaint makes OnPaint run, and OnPaint draws the
 * system bar background when visual styles allow it, then a blue fill whose width follows Value.
 */
using System.Windows.Forms;
using System.Drawing;

namespace BVEditor
{
    class ProgressBarColor : ProgressBar
    {
        public ProgressBarColor()
            : base()
        {
            this.SetStyle(ControlStyles.UserPaint, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle rec = e.ClipRectangle;

            // The fill width is the clip width times Value/Maximum; for example, a clip 200 px
            // wide at Value 30 of Maximum 120 gives a 50 px fill.
            rec.Width = (int)(rec.Width * ((double)Value / Maximum));
            if (ProgressBarRenderer.IsSupported)
                ProgressBarRenderer.DrawHorizontalBar(e.Graphics, e.ClipRectangle);
            rec.Height = rec.Height;
            SolidBrush aBrush = new SolidBrush(Color.FromArgb(255, 73, 151, 199));

            e.Graphics.FillRectangle(aBrush, 0, 0, rec.Width, rec.Height);
        }
    }
}
