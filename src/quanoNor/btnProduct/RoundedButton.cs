/*
 * Clips a Button to a rounded rectangle and outlines it in silver after the normal button
 * painting.
 */
namespace quanoNor.btnProduct
{
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    public class RoundedButton : Button
    {
        /// <summary>
        /// Builds the outline clockwise from the top-left corner. Every corner arc has diameter
        /// radius, and the whole path is inset by strokeWidth 2.75 from the edges. The straight
        /// segments take Rect.Width and Rect.Height as the far edges, which match the right and
        /// bottom because OnPaint passes a rectangle starting at 0,0.
        /// </summary>
        GraphicsPath GetRoundPath(RectangleF Rect, int radius)
        {
            float strokeWidth = 2.75F;
            float r2 = radius / 2f;
            GraphicsPath GraphPath = new GraphicsPath();

            GraphPath.AddArc(Rect.X + strokeWidth, Rect.Y + strokeWidth, radius, radius, 180, 90);
            GraphPath.AddLine(Rect.X + r2 + strokeWidth, Rect.Y + strokeWidth, Rect.Width - r2 - strokeWidth, Rect.Y + strokeWidth);
            GraphPath.AddArc(Rect.X + Rect.Width - radius - strokeWidth, Rect.Y + strokeWidth, radius, radius, 270, 90);
            GraphPath.AddLine(Rect.Width - strokeWidth, Rect.Y + r2, Rect.Width - strokeWidth, Rect.Height - r2 - strokeWidth);
            GraphPath.AddArc(Rect.X + Rect.Width - radius - strokeWidth, Rect.Y + Rect.Height - radius - strokeWidth, radius, radius, 0, 90);
            GraphPath.AddLine(Rect.Width - r2 - strokeWidth, Rect.Height - strokeWidth, Rect.X + r2 - strokeWidth, Rect.Height - strokeWidth);
            GraphPath.AddArc(Rect.X + strokeWidth, Rect.Y + Rect.Height - radius - strokeWidth, radius, radius, 90, 90);
            GraphPath.AddLine(Rect.X + strokeWidth, Rect.Height - r2 - strokeWidth, Rect.X + strokeWidth, Rect.Y + r2 + strokeWidth);
            GraphPath.CloseFigure();


            return GraphPath;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // R is the corner diameter, so each corner curves over 50 pixels. On a button smaller
            // than 50 pixels the opposite arcs overlap.
            int R = 50;
            float borderWidth = 1.75F;
            base.OnPaint(e);
            RectangleF Rect = new RectangleF(0, 0, this.Width, this.Height);
            GraphicsPath GraphPath = GetRoundPath(Rect, R);
            // Setting Region clips both drawing and mouse hits to the rounded shape. It is rebuilt
            // on every paint, so it follows the current size.
            this.Region = new Region(GraphPath);

            using (Pen penFocus = new Pen(Color.Silver, borderWidth))
            {
                // Inset alignment keeps the 1.75-wide stroke inside the path, so the clipping
                // region does not cut it off.
                penFocus.Alignment = PenAlignment.Inset;
                e.Graphics.DrawPath(penFocus, GraphPath);
            }
            GraphPath.Dispose();

        }

    }

}
