/*
 * Shows a frequency setpoint as a scrollbar and a numeric box that are kept equal. Changes are
 * sent to the device, and the control is refreshed from the device snapshot when polled. The
 * constructor that takes a device reads the allowed range, enabling the control reads it again,
 * and a zero range hides the control. While ReadFlag is set, values pushed in by SetupBounds or
 * Read are not written back to the device. UpdateControl runs Read on the UI thread, but only when
 * at least 750 ms have passed since the last value change and the scrollbar's mouse button is not
 * held.
 */
using System;
using VFP.Forms.Common;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Main.Input
{
	public class MediumFrequencyInputControl : System.Windows.Forms.UserControl, ITimedUpdateControl
	{
		#region Private Members

        /// <summary>
        /// Source of the range, the snapshot value and setpoint writes. It is assigned only by the
        /// constructor that takes a device.
        /// </summary>
        private IMediumFrequencyInput device;

        private System.ComponentModel.IContainer components;

        protected VFP.Forms.BaseControls.AELabel MediumFrequencyLabel;
        protected VFP.Forms.BaseControls.AENumericUpDown SetpointNumUpDown;
        protected VFP.Forms.BaseControls.AEScrollBar SetpointScrollbar;
        protected VFP.Forms.BaseControls.AELabel SetpointUnitLabel;
        protected VFP.Forms.BaseControls.AEGroupBox MainGroupBox;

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

        #endregion

        public MediumFrequencyInputControl()
        {
            InitializeComponent();
        }

        public MediumFrequencyInputControl(IMediumFrequencyInput _device)
        {
            InitializeComponent();

            device = _device;

            // The bounds come from the device, so this call must follow the field assignment.
            SetupBounds();
        }

        /// <summary>
        /// Initializes all of the bounds on the ui elements
        /// </summary>
        protected virtual void SetupBounds()
        {
            // If a new bound moves a value, the ValueChanged handlers fire, and with ReadFlag set
            // they do not write that value to the device.
            ReadFlag = true;

            // On any error code, the bounds and visibility stay as they were.
            if (device.GetMediumFrequencyRange(out uint min, out uint delta) == (int)Devices.Device.ErrorCode.ERR_NONE)
            {
                if (delta == 0)
                {
                    //If the frequency range is 0 just hide this control
                    Visible = false;
                }
                else
                {
                    Visible = true;

                    // The range is centred on min with half-width delta. For example, min 400000
                    // and delta 20000 give 380000 to 420000.
                    uint ll = min - delta;
                    uint ul = min + delta;

                    SetpointNumUpDown.Maximum = ul;
                    SetpointScrollbar.Maximum = (int)ul;

                    SetpointNumUpDown.Minimum = ll;
                    SetpointScrollbar.Minimum = (int)ll;
                }
            }

            ReadFlag = false;
        }

        /// <summary>
        /// Reads the values from the laser.
        /// </summary>
        protected virtual void Read()
        {
            // Set before the scrollbar is written, so the chained handlers update the numeric box
            // without sending the read value back to the device.
            ReadFlag = true;

            if (device.GetSnapshotValue(Devices.SnapshotVars.MediumFrequency, out byte[] received))
            {
                // The bytes are decoded from offset 0 as a 32-bit integer in machine byte order,
                // so a buffer shorter than four bytes throws.
                SetpointScrollbar.Value = BitConverter.ToInt32(received, 0);
            }

            ReadFlag = false;
        }

        #region Setpoint

        protected virtual void SetpointScrollbar_ValueChanged(object sender, EventArgs e)
        {
            // This equality test ends the handler ping-pong: after the numeric box is set, its own
            // handler finds both values equal and returns.
            if (!(SetpointScrollbar.Value == SetpointNumUpDown.Value))
            {
                SetpointNumUpDown.Value = SetpointScrollbar.Value;

                if (!ReadFlag)
                {
                    device.SetMediumFrequency((uint)SetpointScrollbar.Value);
                }

                // This is refreshed on every differing change, including changes that come from
                // Read, so UpdateControl then waits another 750 ms.
                ManualChangeTimestamp = DateTime.Now;
            }
        }

        protected virtual void SetpointNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (!(SetpointScrollbar.Value == SetpointNumUpDown.Value))
            {
                // The decimal-to-int cast drops any fraction, so 400000.7 becomes 400000.
                SetpointScrollbar.Value = (int)SetpointNumUpDown.Value;

                if (!ReadFlag)
                {
                    device.SetMediumFrequency((uint)SetpointScrollbar.Value);
                }

                ManualChangeTimestamp = DateTime.Now;
            }
        }
        #endregion

        public virtual void UpdateControl()
        {
            // A hidden control is never read, including one hidden because its range was zero.
            if (Visible == false) return;

            // Read is skipped while the scrollbar is held or within 750 ms of a change, so a
            // device value cannot overwrite a setpoint being edited.
            if (((DateTime.Now - ManualChangeTimestamp).TotalMilliseconds > 750) && (ManualChangeFlag == false))
            {
                if (InvokeRequired)
                {
                    // Read writes to controls, so it is queued on the UI thread. BeginInvoke
                    // returns without waiting.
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

        protected virtual void SetpointScrollbar_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // MouseUp clears this flag; while it is set, UpdateControl does not read.
            ManualChangeFlag = true;
        }

        protected virtual void SetpointScrollbar_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ManualChangeFlag = false;
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);

            //When the control is enabled reset the bounds
            if (Enabled)
            {
                // Reads the device range again each time the control becomes enabled.
                SetupBounds();
            }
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
            this.SetpointUnitLabel = new VFP.Forms.BaseControls.AELabel();
            this.SetpointNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.SetpointScrollbar = new VFP.Forms.BaseControls.AEScrollBar();
            this.MediumFrequencyLabel = new VFP.Forms.BaseControls.AELabel();
            this.MainGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SetpointNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // MainGroupBox
            // 
            this.MainGroupBox.BorderWidth = 1F;
            this.MainGroupBox.Controls.Add(this.SetpointUnitLabel);
            this.MainGroupBox.Controls.Add(this.SetpointNumUpDown);
            this.MainGroupBox.Controls.Add(this.SetpointScrollbar);
            this.MainGroupBox.Controls.Add(this.MediumFrequencyLabel);
            this.MainGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainGroupBox.Location = new System.Drawing.Point(0, 0);
            this.MainGroupBox.Name = "MainGroupBox";
            this.MainGroupBox.Size = new System.Drawing.Size(370, 70);
            this.MainGroupBox.TabIndex = 0;
            this.MainGroupBox.TabStop = false;
            // 
            // SetpointUnitLabel
            // 
            this.SetpointUnitLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SetpointUnitLabel.AutoSize = true;
            this.SetpointUnitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SetpointUnitLabel.Location = new System.Drawing.Point(308, 36);
            this.SetpointUnitLabel.Name = "SetpointUnitLabel";
            this.SetpointUnitLabel.Size = new System.Drawing.Size(27, 18);
            this.SetpointUnitLabel.TabIndex = 51;
            this.SetpointUnitLabel.Text = "Hz";
            // 
            // SetpointNumUpDown
            // 
            this.SetpointNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SetpointNumUpDown.Location = new System.Drawing.Point(227, 36);
            this.SetpointNumUpDown.Maximum = new decimal(new int[] {
            420000,
            0,
            0,
            0});
            this.SetpointNumUpDown.Minimum = new decimal(new int[] {
            380000,
            0,
            0,
            0});
            this.SetpointNumUpDown.MonitorModeDependent = true;
            this.SetpointNumUpDown.Name = "SetpointNumUpDown";
            this.SetpointNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.SetpointNumUpDown.Size = new System.Drawing.Size(75, 22);
            this.SetpointNumUpDown.TabIndex = 48;
            this.SetpointNumUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.SetpointNumUpDown.Value = new decimal(new int[] {
            380000,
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
            this.SetpointScrollbar.Location = new System.Drawing.Point(9, 37);
            this.SetpointScrollbar.Maximum = 420000;
            this.SetpointScrollbar.Minimum = 380000;
            this.SetpointScrollbar.MonitorModeDependent = true;
            this.SetpointScrollbar.Name = "SetpointScrollbar";
            this.SetpointScrollbar.Orientation = VFP.Forms.BaseControls.ScrollBarOrientation.Horizontal;
            this.SetpointScrollbar.Size = new System.Drawing.Size(215, 19);
            this.SetpointScrollbar.SmallChange = 10;
            this.SetpointScrollbar.TabIndex = 47;
            this.SetpointScrollbar.Value = 380000;
            this.SetpointScrollbar.ValueChanged += new System.EventHandler(this.SetpointScrollbar_ValueChanged);
            this.SetpointScrollbar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SetpointScrollbar_MouseDown);
            this.SetpointScrollbar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SetpointScrollbar_MouseUp);
            // 
            // MediumFrequencyLabel
            // 
            this.MediumFrequencyLabel.AutoSize = true;
            this.MediumFrequencyLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MediumFrequencyLabel.Location = new System.Drawing.Point(6, 9);
            this.MediumFrequencyLabel.Name = "MediumFrequencyLabel";
            this.MediumFrequencyLabel.Size = new System.Drawing.Size(248, 18);
            this.MediumFrequencyLabel.TabIndex = 46;
            this.MediumFrequencyLabel.Text = "Medium Frequency To Be Measured";
            // 
            // MediumFrequencyInputControl
            // 
            this.Controls.Add(this.MainGroupBox);
            this.Name = "MediumFrequencyInputControl";
            this.Size = new System.Drawing.Size(370, 70);
            this.MainGroupBox.ResumeLayout(false);
            this.MainGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SetpointNumUpDown)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
