using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace SelveVia
{
    public class FlatLED : Control
    {
        #region PROPERTIES

        /// <summary>
        /// This default matches the Lime set in the constructor, so the designer does not write it
        /// out.
        /// </summary>
        [DefaultValue(typeof(Color), "0, 255, 0")]
        public Color Color
        {
            get { return _color; }
            set { _color = value; Invalidate(); }
        }

        [DefaultValue(typeof(int), "2")]
        public int BorderDistance
        {
            get { return _borderDistance; }
            set { _borderDistance = value; Invalidate();  }
        }

        public bool On
        {
            get { return _on; }
            set { _on = value; Invalidate(); }
        }

        #endregion

        #region FIELDS

        private Color _color;
        private int _borderDistance = 2;
        private bool _on = true;
        private Timer _timer = new Timer();

        #endregion

        #region CONSTRUCTORS

        public FlatLED()
        {
            // Set doublebuffered to on to reduce flicker
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor |
                     ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);

            // Initial state of control
            Color = Color.Lime;

            // Blink Timer
            _timer.Tick += (sender, e) => On = !On;
        }

        #endregion

        #region METHODS

        protected override void OnPaint(PaintEventArgs e)
        {
            // Create a bitmap the size of the control
            using (Bitmap offScreenBmp = new Bitmap(this.ClientRectangle.Width, this.ClientRectangle.Height))
            using (Graphics g = Graphics.FromImage(offScreenBmp))
            {
                // Set smoothing mode to higher for better output image
                g.SmoothingMode = SmoothingMode.HighQuality;

                // Draw the control onto the offscreen bitmap
                drawControl(g, On);

                // Now bit-blit the contents of the offscreen bitmap to the screen
                e.Graphics.DrawImageUnscaled(offScreenBmp, 0, 0);
            }
        }

        private void drawControl(Graphics g, bool on)
        {
            // Get control rectangle with padding
            int innerWidth = this.Width - (this.Padding.Left + this.Padding.Right);
            int innerHeight = this.Height - (this.Padding.Top + this.Padding.Bottom);

            // Calculate correct dimensions for full ellipse within the control
            int diameter = Math.Min(innerWidth, innerHeight);
            // One is taken off so the 1.5 pixel pen stays inside the control, and a zero or
            // negative size is raised to 1.
            diameter = Math.Max(diameter - 1, 1);
            // With the default distance of 2 and a diameter of 20, the inner circle is 16 across
            // and sits 2 pixels in from each edge.
            int innerDiameter = Math.Max(diameter - (this.BorderDistance * 2), 1);

            // Draw the outer circle (fore color)
            Rectangle outer = new Rectangle(this.Padding.Left, this.Padding.Top, diameter, diameter);
            using (Pen pen = new Pen(this.ForeColor, 1.5f))
                g.DrawEllipse(pen, outer);

            // Draw the inner circle (color)
            Rectangle inner = new Rectangle(this.Padding.Left + BorderDistance, this.Padding.Top + BorderDistance, innerDiameter, innerDiameter);
            // When off, the inner circle is filled with the back colour, so only the outline
            // shows.
            using (SolidBrush brush = new SolidBrush(on ? Color : this.BackColor))
                g.FillEllipse(brush, inner);
        }

        public void Blink(int milliseconds)
        {
            // Zero or a negative value stops blinking and leaves the lamp off.
            if (milliseconds > 0)
            {
                // Each tick flips On, so the lamp starts lit and changes state once per interval.
                On = true;
                _timer.Interval = milliseconds;
                _timer.Enabled = true;
            }
            else
            {
                _timer.Enabled = false;
                On = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The blink timer would otherwise keep ticking and hold the control.
            if (disposing)
            {
                _timer.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
