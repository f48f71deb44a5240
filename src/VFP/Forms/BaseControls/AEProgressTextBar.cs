/*
 * A progress bar that paints a solid lime fill in proportion to Value, with caption text centered
 * over it and an accent border. Text and Value setters marshal to the UI thread when called from
 * another thread. Value is clamped into range first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using VFP.Lib;

namespace VFP.Forms.BaseControls
{
	public class AEProgressTextBar : ProgressBar
	{
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new Color BackColor
		{
			get { return base.BackColor; }
			set { base.BackColor = value; }
		}

		/// <summary>
		/// Invalidate is needed because the control paints its own text; without it a new caption
		/// would not show until the next repaint.
		/// </summary>
		[Category("Appearance")]
		[Description("Sets the Text on the Progress Bar")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override string Text
		{
			get { return base.Text; }
			set
			{
				if (InvokeRequired)
				{
					BeginInvoke((MethodInvoker)(() => base.Text = value));
				}
				else
				{
					base.Text = value;
				}
				Invalidate();
			}
		}

		[Category("Appearance")]
		[Description("Sets the border color")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Color BorderColor { get; set; } = AppConstants.VFP_ACCENT_COLOR;
		
		public AEProgressTextBar()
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
				// Pins out-of-range values to the nearest bound.
				if (value < Minimum)
				{
					value = Minimum;
				}
				else if (value > Maximum)
				{
					value = Maximum;
				}
				if (InvokeRequired)
				{
					BeginInvoke((MethodInvoker)(() => base.Value = value));
				}
				else
				{
					base.Value = value;
				}
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);	

			e.Graphics.DrawRectangle(new Pen(BorderColor, 1), new Rectangle(0, 0, this.Width - 1, this.Height - 1));

			// Closest visual thing to a progress bar's cell color.
			Brush valueBarBrush = new SolidBrush(Color.Lime);

			// Draw the progress area
			if (Value != Minimum && Maximum != Minimum)
			{
				// Example: width 104, range 0 to 10 and Value 3 give 100 * 3 / 10 = 30 px, inset 2
				// px from each edge.
				Rectangle progressArea = new Rectangle(2, 2, (ClientRectangle.Width - 4) * (Value - Minimum) / (Maximum - Minimum), ClientRectangle.Height - 4);
				e.Graphics.FillRectangle(valueBarBrush, progressArea);
			}
			// The Code to Draw Text			
			var stringFormat = new StringFormat();
			stringFormat.LineAlignment = StringAlignment.Center; // Vertical center
			stringFormat.Alignment = StringAlignment.Center; // Horizontal center
			e.Graphics.DrawString(Text, Font, Brushes.Black, ClientRectangle, stringFormat);
		}
	}
}
