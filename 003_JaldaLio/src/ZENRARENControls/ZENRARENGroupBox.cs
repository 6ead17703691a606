/*
 * A group box that draws its own caption and frame. The constructor turns on double-buffered user
 * painting, so OnPaint alone draws the control. OnPaint writes the text at the top left and traces
 * a border in BorderColor that leaves a gap where the caption sits. The colour starts as
 * ThemedColors.ToolBorder.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
namespace JaldaLio.ZENRARENControls
{
    [ToolboxBitmap(typeof(GroupBox))]
    [ToolboxItem(true)]
    [ToolboxItemFilter("System.Windows.Forms")]
    public class ZENRARENGroupBox : GroupBox
    {
        public ZENRARENGroupBox()
            : base()
        {
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            // UserPaint with AllPaintingInWmPaint makes OnPaint responsible for the caption and
            // border in place of the native group box drawing.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.StandardDoubleClick, true);
            this.UpdateStyles();

            _borderColor = ThemedColors.ToolBorder;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            this.SuspendLayout();
            Rectangle bounds = this.ClientRectangle;

            Size tSize = e.Graphics.MeasureString(this.Text, this.Font).ToSize();
            // Shrinking by one pixel keeps the frame inside the client area; for a 200x100 box the
            // bounds run from 1,1 to 199,99.
            bounds.Inflate(-1, -1);

            Brush brush = new SolidBrush(this.ForeColor);
            e.Graphics.DrawString(this.Text, this.Font, brush, new PointF(10, 0));

            Pen PengColor = new Pen(_borderColor);
            // The polyline starts just after the caption, runs round the box and stops at x 10,
            // which leaves the caption gap; with a caption 40 pixels wide in that 200x100 box the
            // points are (50,6), (199,6), (199,99), (1,99), (1,6), (10,6).
            Point[] points = new Point[] {
             new Point(10 + tSize.Width, bounds.Top + 5),
             new Point(bounds.Right , bounds.Top + 5),
             new Point(bounds.Right, bounds.Bottom),
             new Point(bounds.Left, bounds.Bottom),
             new Point(bounds.Left,bounds.Top + 5),
             new Point(10,bounds.Top + 5),

            };
            e.Graphics.DrawLines(PengColor, points);
            this.ResumeLayout();
        }
        /// <summary>
        /// Set in the constructor and read on every paint.
        /// </summary>
        private Color _borderColor ;
          /// <summary>
        /// 边框颜色
        /// </summary>
        [System.ComponentModel.Description("边框颜色")]
        [System.ComponentModel.DefaultValueAttribute(typeof(Color), "ToolBorder")]
        public virtual System.Drawing.Color BorderColor
        {
            get
            {
                return _borderColor;
            }
            set
            {
                // The new colour is only stored here and appears on the next paint.
                if (!_borderColor.Equals(value))
                {
                    _borderColor = value;
                }
            }
        }
    }
}
