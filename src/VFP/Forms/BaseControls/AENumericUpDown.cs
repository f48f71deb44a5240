/*
 * A numeric spinner that hides the stock up/down buttons and paints its own accent-bordered
 * control, with a 16-pixel strip at the right edge split into an up half and a down half. Mouse
 * moves record which half is under the pointer, and repaints show it in the highlight color. A
 * mouse press there steps once and starts a 25 ms timer. After the pointer has been held for 750
 * ms, each tick steps again in the hovered direction, until mouse up or leave stops the timer.
 * Values set from code are clamped and marshalled to the UI thread, and the text can drop trailing
 * zero decimals.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;

using VFP.Lib;

namespace VFP.Forms.BaseControls
{
	public class AENumericUpDown : NumericUpDown
	{
		#region Flag Fields
		private bool monitorModeDependent;
		#endregion

		/// <summary>
		/// Hidden from designer serialization so the FixedSingle style set in the constructor is
		/// not overwritten by form code.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new BorderStyle BorderStyle
		{ 
			get { return base.BorderStyle; }
			set { base.BorderStyle = value; }
		}

		/// <summary>
		/// Clamping first means out-of-range values are pinned to a bound instead of reaching the
		/// base setter. Calls from another thread are queued with BeginInvoke, so a read straight
		/// afterwards may still return the old value.
		/// </summary>
		public new decimal Value
		{
			get
			{
				return base.Value;
			}
			set
			{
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

		/// <summary>
		/// Hover flags set by OnMouseMove; OnPaint reads them for color and the timer tick reads
		/// them for direction.
		/// </summary>
		protected bool mouseOverUpButton { get; set; } = false;
		protected bool mouseOverDownButton { get; set; } = false;
		/// <summary>
		/// Set only while ValueChanged handlers run, so any tick dispatched during them is ignored.
		/// </summary>
		protected bool pauseIncrementTimer { get; set; } = false;

		#region Properties
		#region Category - "Data"
		#endregion

		#region Category - "Layout"
		#endregion

		#region Category - "Appearance"
		/// <summary>
		/// Used for the outer border and for whichever button half is not hovered.
		/// </summary>
		[Category("Appearance")]
		[Description("Sets the color of the outer border and up down buttons")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Color BorderColor { get; set; } = AppConstants.VFP_ACCENT_COLOR;

		[Category("Appearance")]
		[Description("Sets the color of the up down buttons on mouse hover")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Color HilightColor { get; set; } = AppConstants.VFP_ACCENT_HILIGHT_COLOR;
		#endregion

		#region Category - "Behavior"
		/// <summary>
		/// Gets or sets a value indicating whether the control should be disabled when VFP is run in Monitor Mode.
		/// </summary>
		/// <returns><c>true</c> if the control is disabled if VFP runs in Monitor Mode; otherwise <c>false</c>.
		/// The default is <c>false</c>.</returns>
		public bool MonitorModeDependent
		{
			get
			{
				return monitorModeDependent;
			}
			// Setting the flag can disable the control, but clearing it does not re-enable it.
			set
			{
				this.monitorModeDependent = value;
				if (monitorModeDependent && AppStatus.VFP_MODE == VFPMode.Monitor)
				{
					Enabled = false;
				}
			}
		}

		/// <summary>
		/// Read only in UpdateEditText; changing it shows in the text the next time that method
		/// runs.
		/// </summary>
		[Category("Behavior")]
		[Description("Only show significant decimal places up to limit. Ex: If DecimalPlaces is set to 2, a value of 5.00 will display as '5', while a value of 5.01 will display as '5.01'")]
		public bool OnlyShowSignificantDecimalPlaces { get; set; } = true;
		#endregion

		#region Category - "Design"
		#endregion

		#region Category - "Events"
		#endregion
		#endregion

		/// <summary>
		/// Start of the current hold; the tick waits until 750 ms have passed since this time
		/// before repeating.
		/// </summary>
		protected DateTime mousePressTimeStamp = DateTime.Now;

		protected Timer continuousIncrementTimer { get; set; } = new Timer();

		public AENumericUpDown()
		{
			BorderStyle = BorderStyle.FixedSingle;
			SetStyle(ControlStyles.UserPaint, true);
			DoubleBuffered = true;
			// Controls[0] is the stock button pair; with it hidden, the mouse and paint handlers
			// here provide the buttons.
			Controls[0].Visible = false; // Remove up/down button controls.
			continuousIncrementTimer.Interval = 25;
			continuousIncrementTimer.Tick += new EventHandler(ContinuousIncrementTimer_Tick);
		}

		#region Event Handling
		/// <summary>
		/// Forces Enabled back to false when the flag applies; the re-raised event then finds the
		/// control already disabled, so it does not loop. Disabled controls get a Linen background.
		/// </summary>
		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);
			// Disable if Monitor Mode and flagged
			if (monitorModeDependent && AppStatus.VFP_MODE == VFPMode.Monitor)
			{
				Enabled = false;
			}
			if (Enabled == false)
			{
				BackColor = Color.Linen;
				return;
			}
			BackColor = Color.White;
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);

			// The hit zone is the rightmost 20 pixels, a little wider than the 16 painted ones.
			// The timer starts even when neither hover flag is set, and its ticks then do nothing.
			if (e.X > Width - 20)
			{
				// increment
				if (mouseOverUpButton)
				{
					UpButton();
				}
				// decrement
				else if (mouseOverDownButton)
				{
					DownButton();
				}
				// Timer
				mousePressTimeStamp = DateTime.Now;
				continuousIncrementTimer.Start();
			}
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			mouseOverDownButton = false;
			mouseOverUpButton = false;
			continuousIncrementTimer.Stop();
			Refresh();
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (e.X > Width - 20 && e.X <= Width)
			{
				// Integer half height decides the half; with Height 21, Y 0 to 9 is up and 10 and
				// below is down.
				if (e.Y < Height / 2)
				{
					// Sliding from one half to the other while held resets the timestamp, so the
					// new direction waits its own 750 ms before repeating.
					if (continuousIncrementTimer.Enabled && mouseOverDownButton)
					{
						mousePressTimeStamp = DateTime.Now;
					}
					mouseOverUpButton = true;
					mouseOverDownButton = false;
				}
				else
				{
					if (continuousIncrementTimer.Enabled && mouseOverUpButton)
					{
						mousePressTimeStamp = DateTime.Now;
					}
					mouseOverUpButton = false;
					mouseOverDownButton = true;
				}
			}
			else
			{
				mouseOverDownButton = false;
				mouseOverUpButton = false;
			}
			Refresh();
		}

		/// <summary>
		/// Keeps the edit box clear of the 16 pixels where the buttons are painted; Mono's layout
		/// stretches it over the hidden stock buttons, which would hide and cover them.
		/// </summary>
		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			// Controls[1] is the text edit box.
			Control edit = Controls[1];
			// Example: ClientSize.Width 120 and edit.Left 2 give 102, so a wider box is cut to
			// 102. A zero or negative result, on very narrow controls, leaves the box as it is.
			int width = ClientSize.Width - 16 - edit.Left;
			if (edit.Width > width && width > 0)
			{
				edit.Width = width;
			}
		}

		protected override void OnMouseUp(MouseEventArgs mevent)
		{
			base.OnMouseUp(mevent);
			continuousIncrementTimer.Stop();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Color upButtonColor;
			if (mouseOverUpButton)
			{
				upButtonColor = HilightColor;
			}
			else
			{
				upButtonColor = BorderColor;
			}
			Color downButtonColor;
			if (mouseOverDownButton)
			{
				downButtonColor = HilightColor;
			}
			else
			{
				downButtonColor = BorderColor;
			}

			// Outer border
			e.Graphics.Clear(BackColor);
			Graphics g = e.Graphics;
			g.SmoothingMode = SmoothingMode.AntiAlias;
			// One pixel is taken off the width and height so the right and bottom edges fall
			// inside the control.
			g.DrawRectangle(new Pen(BorderColor, 1), new Rectangle(0, 0, this.Width - 1, this.Height - 1));

			// Increment Button
			// First half, upper
			g.FillRectangle(new SolidBrush(upButtonColor), new Rectangle(new Point(Width - 16, 0), new Size(16, Height / 2 + 1)));
			// Increment Arrow
			// Path for arrow
			var arrowPath = new GraphicsPath();
			// The up arrow has its base 2 px above the middle and its tip 3 px higher. With Height
			// 21 the base is at y 8 and the tip at y 5, spanning Width-12 to Width-4.
			var arrowTopLeftPoint = new Point(Width - 12, (Height / 2) - 2);
			var arrowTopRightPoint = new Point(Width - 4, (Height / 2) - 2);
			var arrowBottomPoint = new Point(Width - 8, (Height / 2) - 5);
			arrowPath.AddLine(arrowTopLeftPoint, arrowTopRightPoint);
			arrowPath.AddLine(arrowTopRightPoint, arrowBottomPoint);
			arrowPath.AddLine(arrowBottomPoint, arrowTopLeftPoint);

			// Decrement Button
			// Bottom Button
			g.FillRectangle(new SolidBrush(downButtonColor), new Rectangle(new Point(Width - 16, Height / 2), new Size(16, Height / 2)));
			// Decrement Arrow
			// Path for arrow
			var arrowPath2 = new GraphicsPath();
			// Mirror of the up arrow below the middle: with Height 21 the base is at y 12 and the
			// tip at y 15.
			var arrowTopLeftPoint2 = new Point(Width - 12, (Height / 2) + 2);
			var arrowTopRightPoint2 = new Point(Width - 4, (Height / 2) + 2);
			var arrowBottomPoint2 = new Point(Width - 8, (Height / 2) + 5);
			arrowPath2.AddLine(arrowTopLeftPoint2, arrowTopRightPoint2);
			arrowPath2.AddLine(arrowTopRightPoint2, arrowBottomPoint2);
			arrowPath2.AddLine(arrowBottomPoint2, arrowTopLeftPoint2);

			if (Enabled)
			{
				e.Graphics.FillPath(new SolidBrush(Color.Black), arrowPath);
				e.Graphics.FillPath(new SolidBrush(Color.Black), arrowPath2);
			}
			else
			{
				e.Graphics.FillPath(new SolidBrush(Color.Gray), arrowPath);
				e.Graphics.FillPath(new SolidBrush(Color.Gray), arrowPath2);
			}
		}

		protected virtual void ContinuousIncrementTimer_Tick(object sender, EventArgs e)
		{
			// Still waiting for initial hold down pause to finish OR Timer is paused
			if (((DateTime.Now - mousePressTimeStamp).TotalMilliseconds < 750) || pauseIncrementTimer)
			{
				return;
			}
			if (mouseOverUpButton)
			{
				UpButton();
			}
			else if (mouseOverDownButton)
			{
				DownButton();
			}
		}

		// Override method. UpdateEditText() used instead of Text to properly update "Value" on change.
		protected override void UpdateEditText()
		{
			if (OnlyShowSignificantDecimalPlaces)
			{
				// With DecimalPlaces 2 the pattern is "0.##", so 5.00 shows as "5" and 5.01 as
				// "5.01".
				Text = Value.ToString("0." + new string('#', DecimalPlaces));
				return;
			}
			// With DecimalPlaces 2 the pattern is "0.00", so 5 shows as "5.00".
			Text = Value.ToString("0." + new string('0', DecimalPlaces));
		}

		protected override void OnValueChanged(EventArgs e)
		{			
			pauseIncrementTimer = true;			
			base.OnValueChanged(e);
			pauseIncrementTimer = false;
		}

		#endregion
	}
}
