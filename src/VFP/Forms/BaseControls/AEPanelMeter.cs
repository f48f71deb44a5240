using System.Drawing;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using VFP.Lib;

namespace VFP.Forms.BaseControls
{
	/// <summary>
	/// Needle meter drawn as a green vertical line over a stretched background picture.
	/// </summary>
	public class AEPanelMeter : UserControl
	{
		private int minimum = 0; // Default value.
		private int maximum = 100; // Default value.
		private int value; // Default value.

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.PictureBox MeterPictureBox;

		[Category("Data")]
		[Description("Sets the minimum value")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int Minimum
		{			
			get { return minimum; }
			set
			{
				// A minimum that is not below the maximum is ignored, which keeps the span in the
				// paint division nonzero.
				if (value < maximum) // Check if value is less than maximum
				{
					// Raises the current value when the new minimum is above it, so the value
					// stays in range.
					if (value > this.value) // If panel value by chance was set to a value less than new minimum...
					{
						this.value = value; // ...set value equal to the minimum
					}
					minimum = value; // Set mimimum.
				}
				Invalidate(true); // Repaint picture					
			}
		}

		[Category("Data")]
		[Description("Sets the maximum value")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int Maximum
		{
			get { return maximum; }
			set
			{
				if (value > minimum) // Check if value is greater than minimum
				{
					// Lowers the current value when the new maximum is below it.
					if (value < this.value) // If panel value by chance was set to value greater than new maximum...
					{
						this.value = value; // ...set value equal to new maximum
					}
					maximum = value; // Set maximum
				}
				Invalidate(true); // Repaint picture
			}
		}

		[Category("Data")]
		[Description("Sets the value of the meter")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int Value
		{
			get { return value; }
			set
			{
				if (value < minimum) // Check if value is less than the minimum.
				{
					value = minimum; // Set value to be equal to new minimum value.
				}
				else if (value > maximum) // Check if value is greater than the maximum.
				{
					value = maximum; // New maximum value.
				}
				if (InvokeRequired)
				{
					// Two separate posts run in order on the UI thread, so the repaint sees the
					// new value.
					BeginInvoke((MethodInvoker)(() => this.value = value));
					BeginInvoke((MethodInvoker)(() => Refresh()));
				}
				else
				{
					this.value = value;
					// Repaint picture
					Refresh();
				}
			}
		}

		public AEPanelMeter()
		{
			InitializeComponent();
		}

		#region Designer generated code
		private void InitializeComponent()
		{
			MeterPictureBox = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)MeterPictureBox).BeginInit();
			SuspendLayout();
			// 
			// MeterPictureBox
			// 
			MeterPictureBox.BackgroundImage = Properties.Resources.PanelMeter;
			MeterPictureBox.BackgroundImageLayout = ImageLayout.Stretch;
			MeterPictureBox.Dock = DockStyle.Fill;
			MeterPictureBox.Location = new Point(0, 0);
			MeterPictureBox.Margin = new Padding(0);
			MeterPictureBox.Name = "MeterPictureBox";
			MeterPictureBox.Size = new Size(261, 35);
			MeterPictureBox.TabIndex = 0;
			MeterPictureBox.TabStop = false;
			MeterPictureBox.Paint += new PaintEventHandler((object sender, PaintEventArgs e) => MeterPictureBox_OnPaint(sender, e));
			Controls.Add(this.MeterPictureBox);
			Margin = new Padding(0);
			Name = "AEPanelMeter";
			Size = new Size(261, 35);
			((System.ComponentModel.ISupportInitialize)MeterPictureBox).EndInit();
			ResumeLayout(false);
		}
		#endregion

		protected virtual void MeterPictureBox_OnPaint(object sender, PaintEventArgs e)
		{
			// The needle runs over the middle 86% of the width between 7% borders, and vertically
			// from 23% to 77% of the height. Example: width 261 gives border 18 and drawable width
			// 224, so value 50 of 0..100 is drawn at x = 112 + 18 = 130.
			int borderWidth = (int)(MeterPictureBox.Width * 0.07); // 0.07 is the border panel proportional width size.			
			int topHalfBorder = (int)(MeterPictureBox.Height * 0.23); // Top half of border size for panel			
			int bottomHalfBorder = (int)(MeterPictureBox.Height * 0.77); // Bottom half of border size for panel
			int drawableWidth = (int)(MeterPictureBox.Width * 0.86); // Width that can be drawn on (excluding borders)			
			int currentIndicatorDrawPosition = ((int)((double)(this.value - this.minimum) / (double)(this.maximum - this.minimum) * drawableWidth)) + borderWidth;
			e.Graphics.DrawLine(new Pen(Color.Green), new Point(currentIndicatorDrawPosition, topHalfBorder),
				new Point(currentIndicatorDrawPosition, bottomHalfBorder));
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
