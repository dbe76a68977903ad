/*
 * Draws a CheckBox as a toggle switch: a pill-shaped track with a round knob that sits left and
 * whitesmoke when unchecked, and right and green when checked.
 */
namespace quanoNor.btnProduct
{
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    public class MyCheckBox : CheckBox 
    {
        public MyCheckBox()
        {
            // These styles hand all drawing to OnPaint. The padding of 6 sets how far the track
            // sits inside the control.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            this.Padding = new Padding(6);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            this.OnPaintBackground(e);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            using (GraphicsPath path = new GraphicsPath())
            {
                int left = this.Padding.All;
                // With Height 30 the track is 18 high. It is made of two half circles of diameter
                // 18 that CloseFigure joins into a pill shape.
                int edge = this.Height - 2 * left;
                path.AddArc(left, left, edge, edge, 90, 180);
                path.AddArc(this.Width - edge - left, left, edge, edge, 270, 180);
                path.CloseFigure();
                e.Graphics.FillPath(this.Checked ? Brushes.DarkGray : Brushes.LightGray, path);
                edge = this.Height - 1;
                // The knob spans the full height and is placed flush with the left or right edge.
                Rectangle rectangle  = this.Checked ? new Rectangle(this.Width - edge - 1, 0, edge, edge) : new Rectangle(0, 0, edge, edge);
                e.Graphics.FillEllipse(this.Checked ? Brushes.Green : Brushes.WhiteSmoke, rectangle);
            }
        }
    }
}
