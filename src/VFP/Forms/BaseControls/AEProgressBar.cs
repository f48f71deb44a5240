/*
 * A progress bar that paints itself: an accent border plus a fill whose width is in proportion to
 * Value. The fill uses a vertical gradient from forest green to lime to forest green. Values set
 * from code are clamped into range and marshalled to the UI thread.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using VFP.Lib;

namespace VFP.Forms.BaseControls
{
	public class AEProgressBar : ProgressBar
	{
		/// <summary>
		/// Hidden from designer serialization so the background color set in the constructor
		/// applies.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new Color BackColor
		{
			get { return base.BackColor; }
			set { base.BackColor = value; }
		}

		[Category("Appearance")]
		[Description("Sets the border color")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Color BorderColor { get; set; } = AppConstants.VFP_ACCENT_COLOR;

	
		public AEProgressBar()
		{
			BackColor = AppConstants.VFP_BACKGROUND_COLOR;
			// Removes Focus Cues from Control (Squiggly Underscore)
			SetStyle(ControlStyles.UserPaint, true);
			DoubleBuffered = true;
		}

		public new int Value
		{
			get
			{
				return base.Value;
			}
			set
			{
				if (InvokeRequired)
				{
					// Math.Max then Math.Min pins the value between Minimum and Maximum.
					BeginInvoke((MethodInvoker)(() => base.Value = Math.Min(Math.Max(value, Minimum), Maximum)));
				}
				else
				{
					base.Value = Math.Min(Math.Max(value, Minimum), Maximum);
				}
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			e.Graphics.DrawRectangle(new Pen(BorderColor, 1), new Rectangle(0, 0, this.Width - 1, this.Height - 1));

			// Gradient Brush
			Brush Brush = new LinearGradientBrush(this.ClientRectangle, Color.Black, Color.Black, 90, false);

			// Create a blend of color 3 intervals
			var blend = new ColorBlend();
			blend.Positions = new[] { 0f, 0.5f, 1f };
			blend.Colors = new[] { Color.ForestGreen, Color.Lime, Color.ForestGreen };

			((LinearGradientBrush)Brush).InterpolationColors = blend;

			// Skips an empty fill and avoids dividing by zero when Maximum equals Minimum.
			if (Value != Minimum && Maximum != Minimum)
			{
				// Example: ClientRectangle width 104, range 0 to 100 and Value 50 give 100 * 50 /
				// 100 = 50 px.
				int w = (this.ClientRectangle.Width - 4) * (Value - Minimum) / (Maximum - Minimum);
				// For right-to-left layouts the fill is anchored 2 px in from the right edge.
				int x = RightToLeft == RightToLeft.Yes ? this.ClientRectangle.Width - 2 - w : 2;
				int y = 2;
				int h = this.ClientRectangle.Height - 4;
				var rec = new Rectangle(x, y, w, h);

				e.Graphics.FillRectangle(Brush, rec);
			}
		}
	}
}
