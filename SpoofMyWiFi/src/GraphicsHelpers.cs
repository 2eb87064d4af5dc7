/*
 * Renders gradient bitmaps for a form's background and its 24-pixel caption strip, and rescales a
 * form and its direct child controls by the scale factors stored on xcore.CoreHost. frmCaption
 * overlays the "cap" image fetched through globals.Resources on top of its gradient. adjustforDPI
 * depends on CoreHost.scaleX and scaleY having been filled in first, which Main does through
 * getScales at startup. Each bitmap is newly created and belongs to the caller.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Drawing2D = System.Drawing.Drawing2D;

namespace SpoofMyWiFi
{
    static class GraphicsHelpers
    {
        /// <summary>
        /// Produces a horizontal gradient whose two edges are mid grey and whose centre is lighter;
        /// width and height must be positive or the Bitmap constructor throws.
        /// </summary>
        public static Bitmap frmBackground(int width, int height)
        {
            Bitmap bm = new Bitmap(width, height);
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bm))
            {
                Drawing2D.ColorBlend cblend;
                cblend = new Drawing2D.ColorBlend(3);
                cblend.Colors = new Color[] { System.Drawing.ColorTranslator.FromHtml("#b7b7b7"), System.Drawing.ColorTranslator.FromHtml("#dcdcdc"), System.Drawing.ColorTranslator.FromHtml("#b7b7b7") };
                // One position per colour: the number of Positions must match the number of
                // Colors, or setting InterpolationColors throws.
                cblend.Positions = new float[] { 0, 0.5f, 1f };

                // The two end colours passed here are replaced by the three-colour blend assigned
                // on the next line.
                using (Drawing2D.LinearGradientBrush Hbrushn = new Drawing2D.LinearGradientBrush(new Rectangle(0, 0, width, height), Color.Gray, Color.Gray, Drawing2D.LinearGradientMode.Horizontal))
                {
                    Hbrushn.InterpolationColors = cblend;
                    g.FillRectangle(Hbrushn, new Rectangle(0, 0, width, height));
                }
            }


            return bm;
        }

        public static Bitmap frmCaption(int width)
        {
            // Fixed height of 24: rows 0 to 21 show only the gradient, and rows 22 and 23 are then
            // overdrawn with a dark line and a light line.
            Bitmap bm = new Bitmap(width, 24);
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bm))
            {
                Drawing2D.ColorBlend cblend;
                cblend = new Drawing2D.ColorBlend(3);
                cblend.Colors = new Color[] { System.Drawing.ColorTranslator.FromHtml("#525252"), System.Drawing.ColorTranslator.FromHtml("#9e9e9e"), System.Drawing.ColorTranslator.FromHtml("#525252") };
                cblend.Positions = new float[] { 0, 0.5f, 1f };

                using (Drawing2D.LinearGradientBrush Hbrushn = new Drawing2D.LinearGradientBrush(new Rectangle(0, 0, width, 24), Color.Gray, Color.Gray, Drawing2D.LinearGradientMode.Horizontal))
                {
                    Hbrushn.InterpolationColors = cblend;
                    g.FillRectangle(Hbrushn, new Rectangle(0, 0, width, 24));
                }

                using (Pen line = new Pen(System.Drawing.ColorTranslator.FromHtml("#6d6d6d")))
                    g.DrawLine(line, new Point(0, 22), new Point(width, 22));
                using (Pen line = new Pen(System.Drawing.ColorTranslator.FromHtml("#c9c9c9")))
                    g.DrawLine(line, new Point(0, 23), new Point(width, 23));

                // Drawn last at its own size from the top-left corner, so the image sits above
                // both the gradient and the lines.
                g.DrawImage(globals.Resources.GetImage("cap"), new Point(0, 0));
            }

            return bm;
        }

        /// <summary>
        /// Only controls directly in frm.Controls are moved and resized; controls nested in
        /// containers are left unchanged. With scaleX 1.5, a control 100 wide at Left 10 becomes
        /// 150 wide at Left 15. The checked casts throw OverflowException if a scaled value exceeds
        /// int. The method always returns null.
        /// </summary>
        public static object adjustforDPI(ref Form frm, int x = 0, int y = 0)
        {
            foreach (Control ctrl in frm.Controls)
            {
                ctrl.Size = new System.Drawing.Size(
                    checked((int)Math.Round(ctrl.Size.Width * xcore.CoreHost.scaleX)),
                    checked((int)Math.Round(ctrl.Size.Height * xcore.CoreHost.scaleY)));
                ctrl.Location = new System.Drawing.Point(
                    checked((int)Math.Round(ctrl.Left * xcore.CoreHost.scaleX)),
                    checked((int)Math.Round(ctrl.Top * xcore.CoreHost.scaleY)));
            }
            // With x left at 0 the form's current size is scaled; otherwise x and y serve as the
            // base size, so a nonzero x with y at 0 gives a height of 0.
            if (x == 0)
            {
                frm.Width = checked((int)Math.Round(frm.Width * xcore.CoreHost.scaleX));
                frm.Height = checked((int)Math.Round(frm.Height * xcore.CoreHost.scaleY));
            }
            else
            {
                frm.Width = checked((int)Math.Round(x * xcore.CoreHost.scaleX));
                frm.Height = checked((int)Math.Round(y * xcore.CoreHost.scaleY));
            }
            return null;
        }

    }
}
