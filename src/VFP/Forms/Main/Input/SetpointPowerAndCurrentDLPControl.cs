/*
 * Edits a power setpoint and a current setpoint for the device entry chosen by State, each shown
 * as a scrollbar and a numeric box kept equal. Device calls use scrollbar units: tenths of a watt
 * with the HALO feature, whole watts without it, and hundredths of an amp for current. SetupBounds
 * sets units, steps and maxima, and it runs again when the device raises its power-limit,
 * current-limit or regulation-mode events. UpdateControl reads both setpoints once 750 ms have
 * passed since the last change and no scrollbar is held, unless the snapshot reports ENTIRELY_ON.
 * ReadFlag keeps values written by SetupBounds and Read from going back to the device.
 */
using System;
using VFP.Forms.Common;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Main.Input
{
	public class SetpointPowerAndCurrentDLPControl : System.Windows.Forms.UserControl, ITimedUpdateControl
	{
		#region Private Members

        /// <summary>
        /// This field is subscribed to in the constructor and unsubscribed in OnHandleDestroyed. It
        /// stays null when the parameterless constructor is used.
        /// </summary>
        private ISetpointPowerAndCurrentDLP device;

        private System.ComponentModel.IContainer components;

        protected VFP.Forms.BaseControls.AELabel SetpointLabel;
        protected VFP.Forms.BaseControls.AENumericUpDown SetpointNumUpDown;
        protected VFP.Forms.BaseControls.AEScrollBar SetpointScrollbar;
        protected VFP.Forms.BaseControls.AELabel SetpointUnitLabel;
        protected VFP.Forms.BaseControls.AEGroupBox MainGroupBox;
        private VFP.Forms.BaseControls.AELabel AmpsLabel;
        private VFP.Forms.BaseControls.AENumericUpDown CurrentSetpointNumUpDown;
        /// <summary>
        /// Counts hundredths of an amp, so a value of 1234 shows as 12.34 in
        /// CurrentSetpointNumUpDown.
        /// </summary>
        private VFP.Forms.BaseControls.AEScrollBar CurrentSetpointScrollbar;
        private VFP.Forms.BaseControls.AELabel CurrentSetpointLabel;

        #endregion

        #region Properties
        /// <summary>
        /// Internal timestamp to indicate when the control was last modified by the user
        /// </summary>
        protected DateTime ManualChangeTimestamp { get; set; }

        /// <summary>
        /// Flag to indicate that the user is holding down the mouse button on the scrollbar.
        /// </summary>
        protected bool ManualChangeFlag { get; set; }

        /// <summary>
        /// A flag that indicates the control is reading data from the laser and not request more data.
        /// </summary>
        protected bool ReadFlag { get; set; }

        /// <summary>
        /// A flag that indicates if the bounds have been initialized.
        /// </summary>
        protected bool BoundsSetupFlag { get; set; }

        /// <summary>
        /// A number that indicates to the device itemm what state this power is for.  Normally -1 for
        /// the power setpoint, 0 for the low power, and 1 for the high damage power.
        /// </summary>
        public int State { get; set; } = -1;

        /// <summary>
        /// This is a way to allow larger numbers in the scrollbar than the numericup down.  We use this for the HALO
        /// </summary>
        protected int SetpointMultiplier { get; set; } = 1;

        #endregion

        public SetpointPowerAndCurrentDLPControl()
        {
            InitializeComponent();
        }

        public SetpointPowerAndCurrentDLPControl(ISetpointPowerAndCurrentDLP _device)
        {
            InitializeComponent();

            device = _device;
            // These subscriptions keep the control in the device's event lists until
            // OnHandleDestroyed removes them.
            device.MaxPowerLimitChanged += Device_MaxPowerLimitChanged;
            device.RegulationModeChanged += Device_RegulationModeChanged;
            device.MaxCurrentLimitChanged += Device_MaxCurrentLimitChanged;

            SetupBounds();
        }

        /// <summary>
        /// Initializes all of the bounds on the ui elements
        /// </summary>
        protected virtual void SetupBounds()
        {
            // If a changed maximum moves a value, the resulting ValueChanged handlers do not write
            // that value to the device.
            ReadFlag = true;

            SetpointUnitLabel.Text = "Watts";
            if (device.Features.HALO)
            {
                // With HALO the scrollbar works in tenths of a watt. For example, MaxPower 50
                // gives a box maximum of 50 and a scrollbar maximum of 500, and SmallChange 10
                // moves by 1 W.
                SetpointMultiplier = 10;

                //We change the control to a single decimal place for the HALO
                SetpointNumUpDown.DecimalPlaces = 1;

                //We don't support arrow key up and down so set the scrollbar to a large change
                SetpointScrollbar.SmallChange = 10;
                SetpointScrollbar.LargeChange = 1000;
            }
            else
            {
                // Without HALO both controls count whole watts, so the box and the scrollbar hold
                // the same number.
                SetpointMultiplier = 1;

                //We change the control to no decimal places
                SetpointNumUpDown.DecimalPlaces = 0;

                //We don't support arrow key up and down so set the scrollbar to a large change
                SetpointScrollbar.SmallChange = 1;
                SetpointScrollbar.LargeChange = 100;
            }

            // Only the maxima are set here; the minima keep what InitializeComponent left.
            SetpointNumUpDown.Maximum = (decimal)device.MaxPower;
            SetpointScrollbar.Maximum = device.MaxPower * SetpointMultiplier;

            // The cast happens before the division, so the division is done in decimal. For
            // example, MaxCurrentLimit 1550 gives a box maximum of 15.5 and a scrollbar maximum of
            // 1550.
            CurrentSetpointNumUpDown.Maximum = (decimal)device.MaxCurrentLimit / 100;
            CurrentSetpointScrollbar.Maximum = (int)device.MaxCurrentLimit;

            ReadFlag = false;
        }

        /// <summary>
        /// Reads the values from the laser.
        /// </summary>
        protected virtual void Read()
        {
            //If the laser is in ENTIRELY ON mode ignore the msg because
            //the user is probably actually adjusting a different power
            if (device.GetSnapshotValue(Devices.SnapshotVars.ControlMode, out byte[] byteValue))
            {
                // Only the first snapshot byte is compared. In ENTIRELY_ON mode nothing is read,
                // but if the snapshot itself cannot be read, the setpoints are read anyway.
                if (byteValue[0] == (byte)Devices.Platform.ControlMode.ENTIRELY_ON)
                {
                    return;
                }
            }

            // Set after the mode check, so the early return leaves the flag clear.
            ReadFlag = true;

            // State selects which device setpoint is read. The raw value is in scrollbar units,
            // e.g. 123 with HALO stands for 12.3 W.
            if (device.GetPowerSetpoint(State, out uint received) == (int)Devices.Device.ErrorCode.ERR_NONE)
            {
                SetpointScrollbar.Value = (int)received;
            }

            // A failed power read does not stop the current read, and each value updates only on
            // ERR_NONE.
            if (device.GetCurrentSetpoint(State, out received) == (int)Devices.Device.ErrorCode.ERR_NONE)
            {
                // Setting the scrollbar in code raises its Scroll event as well, which updates
                // CurrentSetpointNumUpDown while ReadFlag is true.
                CurrentSetpointScrollbar.Value = (int)received;
            }

            ReadFlag = false;
        }

        #region Device

        /// <summary>
        /// On max power changed event, update the bounds
        /// </summary>
        protected virtual void Device_MaxPowerLimitChanged(object sender, EventArgs e)
        {
            // SetupBounds recomputes both maxima, not only the power maximum.
            SetupBounds();
        }

        /// <summary>
        /// On max current changed event, update the bounds
        /// </summary>
        protected virtual void Device_MaxCurrentLimitChanged(object sender, EventArgs e)
        {
            // The power side is reset too, because SetupBounds handles both pairs.
            SetupBounds();
        }

        /// <summary>
        /// On regulation mode changed, update the max setpoint
        /// </summary>
        protected virtual void Device_RegulationModeChanged(object sender, EventArgs e)
        {
            // SetupBounds writes to controls, so when this event arrives off the UI thread the
            // call is queued there with BeginInvoke.
            if (InvokeRequired)
            {
                BeginInvoke(new System.Windows.Forms.MethodInvoker(delegate ()
                {
                    SetupBounds();
                }));
            }
            else
            {
                SetupBounds();
            }
        }
        #endregion

        #region Setpoint

        protected virtual void SetpointScrollbar_ValueChanged(object sender, EventArgs e)
        {
            // The comparison is in scrollbar units. For example, scrollbar 123 equals box 12.3 ×
            // 10, so the handler stops there.
            if (!(SetpointScrollbar.Value == SetpointNumUpDown.Value * SetpointMultiplier))
            {
                // Decimal division keeps the tenth, so 123 / 10 gives 12.3.
                SetpointNumUpDown.Value = (decimal)SetpointScrollbar.Value / SetpointMultiplier;

                if (!ReadFlag)
                {
                    // The device receives scrollbar units, not the displayed watts.
                    device.SetSetpoint(State, (uint)SetpointScrollbar.Value);
                }

                // This is refreshed even when the change came from Read, which delays the next
                // poll by 750 ms.
                ManualChangeTimestamp = DateTime.Now;
            }
        }

        protected virtual void SetpointNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (!(SetpointScrollbar.Value == SetpointNumUpDown.Value * SetpointMultiplier))
            {
                // The int cast drops any fraction left after scaling, so 12.34 × 10 = 123.4
                // becomes 123.
                SetpointScrollbar.Value = (int)(SetpointNumUpDown.Value * SetpointMultiplier);

                if (!ReadFlag)
                {
                    // Sends the same scaled, truncated value that the scrollbar just received.
                    device.SetSetpoint(State, (uint)(SetpointNumUpDown.Value * SetpointMultiplier));
                }

                ManualChangeTimestamp = DateTime.Now;
            }
        }


        #endregion

        /// <summary>
        /// Removing the handlers here stops device events from reaching a control whose window has
        /// been destroyed.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (device != null)
            {
                // All three device events subscribed in the constructor are removed here.
                device.MaxPowerLimitChanged -= Device_MaxPowerLimitChanged;
                device.RegulationModeChanged -= Device_RegulationModeChanged;
                device.MaxCurrentLimitChanged -= Device_MaxCurrentLimitChanged;
            }

            base.OnHandleDestroyed(e);
        }

        public virtual void UpdateControl()
        {
            // Reads wait 750 ms after the last change and while either scrollbar is held by the
            // mouse.
            if (((DateTime.Now - ManualChangeTimestamp).TotalMilliseconds > 750) && (ManualChangeFlag == false))
            {
                if (InvokeRequired)
                {
                    // Read writes to controls, so it is queued on the UI thread without waiting.
                    BeginInvoke(new System.Windows.Forms.MethodInvoker(delegate ()
                    {
                        Read(); // this MUST BE A call to a READ ONLY
                    }));
                }
                else
                {
                    Read();
                }
            }
        }

        protected virtual void CurrentSetpointScrollbar_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            // Same pattern as the power pair, with a fixed factor of 100: scrollbar 1234 shows
            // 12.34 A and sends 1234 to the device.
            if (!(CurrentSetpointScrollbar.Value == CurrentSetpointNumUpDown.Value * 100))
            {
                // The decimal cast keeps the hundredths; integer division would turn 1234 into 12.
                CurrentSetpointNumUpDown.Value = (decimal)CurrentSetpointScrollbar.Value / 100;

                if (!ReadFlag)
                {
                    device.SetCurrentSetpoint(State, (uint)CurrentSetpointScrollbar.Value);
                }

                ManualChangeTimestamp = DateTime.Now;
            }
        }

        private void CurrentSetpointNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (!(CurrentSetpointScrollbar.Value == CurrentSetpointNumUpDown.Value * 100))
            {
                // The int cast truncates, so 12.345 × 100 = 1234.5 becomes 1234.
                CurrentSetpointScrollbar.Value = (int)(CurrentSetpointNumUpDown.Value * 100);

                if (!ReadFlag)
                {
                    // Sends the same truncated hundredths value that the scrollbar now holds.
                    device.SetCurrentSetpoint(State, (uint)(CurrentSetpointNumUpDown.Value * 100));
                }

                // Any differing change delays the next poll, as in the power handlers.
                ManualChangeTimestamp = DateTime.Now;
            }
        }

        /// <summary>
        /// Both scrollbars' MouseDown events are wired here, so holding either one pauses reads.
        /// </summary>
        protected virtual void SetpointScrollbar_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ManualChangeFlag = true;
        }

        /// <summary>
        /// Both scrollbars' MouseUp events are wired here, so releasing either one clears the
        /// pause.
        /// </summary>
        protected virtual void SetpointScrollbar_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ManualChangeFlag = false;
        }

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The child controls in Controls are disposed by the base class.
			base.Dispose( disposing );
		}
		#endregion
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.MainGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.AmpsLabel = new VFP.Forms.BaseControls.AELabel();
            this.CurrentSetpointNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.CurrentSetpointScrollbar = new VFP.Forms.BaseControls.AEScrollBar();
            this.CurrentSetpointLabel = new VFP.Forms.BaseControls.AELabel();
            this.SetpointUnitLabel = new VFP.Forms.BaseControls.AELabel();
            this.SetpointNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.SetpointScrollbar = new VFP.Forms.BaseControls.AEScrollBar();
            this.SetpointLabel = new VFP.Forms.BaseControls.AELabel();
            this.MainGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CurrentSetpointNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SetpointNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // MainGroupBox
            // 
            this.MainGroupBox.BorderWidth = 1F;
            this.MainGroupBox.Controls.Add(this.AmpsLabel);
            this.MainGroupBox.Controls.Add(this.CurrentSetpointNumUpDown);
            this.MainGroupBox.Controls.Add(this.CurrentSetpointScrollbar);
            this.MainGroupBox.Controls.Add(this.CurrentSetpointLabel);
            this.MainGroupBox.Controls.Add(this.SetpointUnitLabel);
            this.MainGroupBox.Controls.Add(this.SetpointNumUpDown);
            this.MainGroupBox.Controls.Add(this.SetpointScrollbar);
            this.MainGroupBox.Controls.Add(this.SetpointLabel);
            this.MainGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainGroupBox.Location = new System.Drawing.Point(0, 0);
            this.MainGroupBox.Name = "MainGroupBox";
            this.MainGroupBox.Size = new System.Drawing.Size(453, 113);
            this.MainGroupBox.TabIndex = 0;
            this.MainGroupBox.TabStop = false;
            // 
            // AmpsLabel
            // 
            this.AmpsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.AmpsLabel.AutoSize = true;
            this.AmpsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AmpsLabel.Location = new System.Drawing.Point(392, 83);
            this.AmpsLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.AmpsLabel.Name = "AmpsLabel";
            this.AmpsLabel.Size = new System.Drawing.Size(46, 18);
            this.AmpsLabel.TabIndex = 59;
            this.AmpsLabel.Text = "Amps";
            // 
            // CurrentSetpointNumUpDown
            // 
            this.CurrentSetpointNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CurrentSetpointNumUpDown.DecimalPlaces = 2;
            this.CurrentSetpointNumUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.CurrentSetpointNumUpDown.Location = new System.Drawing.Point(310, 81);
            this.CurrentSetpointNumUpDown.Margin = new System.Windows.Forms.Padding(4);
            this.CurrentSetpointNumUpDown.MonitorModeDependent = false;
            this.CurrentSetpointNumUpDown.Name = "CurrentSetpointNumUpDown";
            this.CurrentSetpointNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.CurrentSetpointNumUpDown.Size = new System.Drawing.Size(75, 22);
            this.CurrentSetpointNumUpDown.TabIndex = 58;
            this.CurrentSetpointNumUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.CurrentSetpointNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.CurrentSetpointNumUpDown.ValueChanged += new System.EventHandler(this.CurrentSetpointNumUpDown_ValueChanged);
            // 
            // CurrentSetpointScrollbar
            // 
            this.CurrentSetpointScrollbar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CurrentSetpointScrollbar.LargeChange = 100;
            this.CurrentSetpointScrollbar.Location = new System.Drawing.Point(11, 83);
            this.CurrentSetpointScrollbar.Margin = new System.Windows.Forms.Padding(4);
            this.CurrentSetpointScrollbar.MonitorModeDependent = false;
            this.CurrentSetpointScrollbar.Name = "CurrentSetpointScrollbar";
            this.CurrentSetpointScrollbar.Orientation = VFP.Forms.BaseControls.ScrollBarOrientation.Horizontal;
            this.CurrentSetpointScrollbar.Size = new System.Drawing.Size(296, 19);
            this.CurrentSetpointScrollbar.TabIndex = 57;
            this.CurrentSetpointScrollbar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.CurrentSetpointScrollbar_Scroll);
            this.CurrentSetpointScrollbar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SetpointScrollbar_MouseDown);
            this.CurrentSetpointScrollbar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SetpointScrollbar_MouseUp);
            // 
            // CurrentSetpointLabel
            // 
            this.CurrentSetpointLabel.AutoSize = true;
            this.CurrentSetpointLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CurrentSetpointLabel.Location = new System.Drawing.Point(7, 61);
            this.CurrentSetpointLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.CurrentSetpointLabel.Name = "CurrentSetpointLabel";
            this.CurrentSetpointLabel.Size = new System.Drawing.Size(115, 18);
            this.CurrentSetpointLabel.TabIndex = 56;
            this.CurrentSetpointLabel.Text = "Current Setpoint";
            // 
            // SetpointUnitLabel
            // 
            this.SetpointUnitLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SetpointUnitLabel.AutoSize = true;
            this.SetpointUnitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SetpointUnitLabel.Location = new System.Drawing.Point(391, 30);
            this.SetpointUnitLabel.Name = "SetpointUnitLabel";
            this.SetpointUnitLabel.Size = new System.Drawing.Size(47, 18);
            this.SetpointUnitLabel.TabIndex = 51;
            this.SetpointUnitLabel.Text = "Watts";
            // 
            // SetpointNumUpDown
            // 
            this.SetpointNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SetpointNumUpDown.Location = new System.Drawing.Point(310, 30);
            this.SetpointNumUpDown.MonitorModeDependent = true;
            this.SetpointNumUpDown.Name = "SetpointNumUpDown";
            this.SetpointNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.SetpointNumUpDown.Size = new System.Drawing.Size(75, 22);
            this.SetpointNumUpDown.TabIndex = 48;
            this.SetpointNumUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.SetpointNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.SetpointNumUpDown.ValueChanged += new System.EventHandler(this.SetpointNumUpDown_ValueChanged);
            // 
            // SetpointScrollbar
            // 
            this.SetpointScrollbar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SetpointScrollbar.LargeChange = 100;
            this.SetpointScrollbar.Location = new System.Drawing.Point(9, 31);
            this.SetpointScrollbar.MonitorModeDependent = true;
            this.SetpointScrollbar.Name = "SetpointScrollbar";
            this.SetpointScrollbar.Orientation = VFP.Forms.BaseControls.ScrollBarOrientation.Horizontal;
            this.SetpointScrollbar.Size = new System.Drawing.Size(298, 19);
            this.SetpointScrollbar.SmallChange = 10;
            this.SetpointScrollbar.TabIndex = 47;
            this.SetpointScrollbar.ValueChanged += new System.EventHandler(this.SetpointScrollbar_ValueChanged);
            this.SetpointScrollbar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SetpointScrollbar_MouseDown);
            this.SetpointScrollbar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SetpointScrollbar_MouseUp);
            // 
            // SetpointLabel
            // 
            this.SetpointLabel.AutoSize = true;
            this.SetpointLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SetpointLabel.Location = new System.Drawing.Point(6, 9);
            this.SetpointLabel.Name = "SetpointLabel";
            this.SetpointLabel.Size = new System.Drawing.Size(109, 18);
            this.SetpointLabel.TabIndex = 46;
            this.SetpointLabel.Text = "Power Setpoint";
            // 
            // SetpointPowerAndCurrentDLPControl
            // 
            this.Controls.Add(this.MainGroupBox);
            this.Name = "SetpointPowerAndCurrentDLPControl";
            this.Size = new System.Drawing.Size(453, 113);
            this.MainGroupBox.ResumeLayout(false);
            this.MainGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CurrentSetpointNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SetpointNumUpDown)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
