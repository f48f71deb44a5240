/*
 * Displays a device's delivered power and setpoint as two progress bars, each with a numeric
 * label, and refreshes them whenever UpdateControl is called. Snapshot values are read from the
 * device, choosing the State0 variables when State is 0. They are divided by a scale factor and
 * written into the bars and labels. SetupBounds must run before UpdateControl, because it sets the
 * bar maxima and the divisors that UpdateControl uses, and it runs again when the device reports a
 * changed limit. The two derived controls add a regulation mode. When that mode marks current
 * regulation, the setpoint is shown in Amps with its own divisor, and SetupBounds is redone
 * whenever State changes.
 */
using System;
using System.Windows.Forms;
using VFP;
using VFP.Forms.BaseControls;
using VFP.Forms.Main.Readout;
using VFP.Devices;
using VFP.Forms.Common;
using System.Drawing;

namespace VFP.Forms.Main.Readout
{
    /// <summary>
    /// Base readout: it reads delivered power and setpoint as 16-bit snapshot values and scales
    /// both by HALOMultiplier.
    /// </summary>
    public class PowerReadoutDualPulsingDeliveredOnlyControl : UserControl, ITimedUpdateControl
    {
        /// <summary>
        /// Only the device constructor assigns this. The designer constructor, which the derived
        /// classes also go through, leaves it null, and OnHandleDestroyed checks for that.
        /// </summary>
        private IPowerReadoutDualPulsingDeliveredOnly device;
        private System.ComponentModel.IContainer components;
        protected VFP.Forms.BaseControls.AEGroupBox MainGroupBox;
        protected VFP.Forms.BaseControls.AELabel SetpointTextBox;
        protected VFP.Forms.BaseControls.AELabel DeliveredPowerTextBox;
        protected VFP.Forms.BaseControls.AELabel DeliveredPowerLabel;
        protected VFP.Forms.BaseControls.AEProgressBar DeliveredPowerProgressBar;
        protected VFP.Forms.BaseControls.AELabel DeliveredPowerUnitLabel;
        protected VFP.Forms.BaseControls.AELabel SetpointUnitLabel;
        protected VFP.Forms.BaseControls.AELabel SetpointLabel;
        protected VFP.Forms.BaseControls.AEProgressBar SetpointProgressBar;
        
        protected byte currentRegulationMode { get; set; }
        /// <summary>
        /// Selects which snapshot variables are read. 0 picks the State0 values, and any other
        /// value, including the initial -1, picks the main ones.
        /// </summary>
        public int State { get; set; } = -1;

        /// <summary>
        /// Divisor for raw delivered-power and setpoint counts. It is 10 on HALO devices and 1
        /// otherwise, and SetupBounds sets it.
        /// </summary>
        protected Decimal HALOMultiplier { get; set; } = Decimal.One;

        public PowerReadoutDualPulsingDeliveredOnlyControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// InitializeComponent has to run before SetupBounds, since SetupBounds writes to the
        /// progress bars that it creates.
        /// </summary>
        public PowerReadoutDualPulsingDeliveredOnlyControl(IPowerReadoutDualPulsingDeliveredOnly _device)
        {
            // This call is required by the designer.

            InitializeComponent();
            device = _device;
            device.MaxPowerLimitChanged += Device_MaxPowerLimitChanged;

            SetupBounds();
        }

        protected virtual void SetupBounds()
        {
            // The cast to int drops any fraction of MaxPower, and both bars share the same
            // maximum.
            DeliveredPowerProgressBar.Maximum = (int)device.MaxPower;
            SetpointProgressBar.Maximum = (int)device.MaxPower;

            // On HALO devices the raw counts are in tenths. For example, a raw 1234 is shown as
            // 123.4 watts.
            if (device.Features.HALO)
            {
                //Only deliveredPower and Setpoint readouts change here
                HALOMultiplier = 10m;

            }
            else
            {
                HALOMultiplier = Decimal.One;
            }

        }

        /// <summary>
        /// SetupBounds is virtual, so in a derived control this handler runs that class's override.
        /// </summary>
        protected virtual void Device_MaxPowerLimitChanged(object sender, EventArgs e)
        {
            SetupBounds();
        }

        /// <summary>
        /// If a snapshot read fails, that reading stays 0 for this pass. The numbers are produced
        /// by reading the first two bytes of each snapshot with BitConverter in machine byte order,
        /// then dividing by HALOMultiplier.
        /// </summary>
        public virtual void UpdateControl()
        {
            byte[] tmp;
            Decimal deliveredPower = 0;
            Decimal setpoint = 0;

            if(State == 0)
            {
                if (device.GetSnapshotValue(SnapshotVars.State0DeliveredPower, out tmp))
                {
                    // With HALO, a raw 1234 gives 1234 / 10 = 123.4; without HALO it stays 1234.
                    deliveredPower = (Decimal)BitConverter.ToUInt16(tmp, 0) / HALOMultiplier;
                }
                if (device.GetSnapshotValue(SnapshotVars.State0Setpoint, out tmp))
                {
                    setpoint = (Decimal)BitConverter.ToUInt16(tmp, 0) / HALOMultiplier;
                }
            }
            else
            {
                if (device.GetSnapshotValue(SnapshotVars.DeliveredPower, out tmp))
                {
                    deliveredPower = (Decimal)BitConverter.ToUInt16(tmp, 0) / HALOMultiplier;
                }
                if (device.GetSnapshotValue(SnapshotVars.Setpoint, out tmp))
                {
                    setpoint = (Decimal)BitConverter.ToUInt16(tmp, 0) / HALOMultiplier;
                }

            }

            // The cast truncates, so 123.4 sets the bar to 123 while the label shows 123.4.
            DeliveredPowerProgressBar.Value = (int)deliveredPower;
            DeliveredPowerTextBox.Text = deliveredPower.ToString();
            SetpointProgressBar.Value = (int)setpoint;
            SetpointTextBox.Text = setpoint.ToString();
        }

        /// <summary>
        /// Unhooks the limit event so the device no longer holds a reference to this control once
        /// its handle is gone.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (device != null)
            {
                device.MaxPowerLimitChanged -= Device_MaxPowerLimitChanged;
            }
            base.OnHandleDestroyed(e); 

        }



        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.MainGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.SetpointTextBox = new VFP.Forms.BaseControls.AELabel();
            this.DeliveredPowerTextBox = new VFP.Forms.BaseControls.AELabel();
            this.DeliveredPowerLabel = new VFP.Forms.BaseControls.AELabel();
            this.DeliveredPowerProgressBar = new VFP.Forms.BaseControls.AEProgressBar();
            this.DeliveredPowerUnitLabel = new VFP.Forms.BaseControls.AELabel();
            this.SetpointUnitLabel = new VFP.Forms.BaseControls.AELabel();
            this.SetpointLabel = new VFP.Forms.BaseControls.AELabel();
            this.SetpointProgressBar = new VFP.Forms.BaseControls.AEProgressBar();
            this.MainGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainGroupBox
            // 
            this.MainGroupBox.BorderWidth = 1F;
            this.MainGroupBox.Controls.Add(this.SetpointTextBox);
            this.MainGroupBox.Controls.Add(this.DeliveredPowerTextBox);
            this.MainGroupBox.Controls.Add(this.DeliveredPowerLabel);
            this.MainGroupBox.Controls.Add(this.DeliveredPowerProgressBar);
            this.MainGroupBox.Controls.Add(this.DeliveredPowerUnitLabel);
            this.MainGroupBox.Controls.Add(this.SetpointUnitLabel);
            this.MainGroupBox.Controls.Add(this.SetpointLabel);
            this.MainGroupBox.Controls.Add(this.SetpointProgressBar);
            this.MainGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.MainGroupBox.Location = new System.Drawing.Point(0, 0);
            this.MainGroupBox.Name = "MainGroupBox";
            this.MainGroupBox.Padding = new System.Windows.Forms.Padding(3, 16, 3, 3);
            this.MainGroupBox.Size = new System.Drawing.Size(370, 113);
            this.MainGroupBox.TabIndex = 0;
            this.MainGroupBox.TabStop = false;
            // 
            // SetpointTextBox
            // 
            this.SetpointTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.SetpointTextBox.BackColor = System.Drawing.Color.White;
            this.SetpointTextBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.SetpointTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.SetpointTextBox.Location = new System.Drawing.Point(239, 77);
            this.SetpointTextBox.Name = "SetpointTextBox";
            this.SetpointTextBox.Size = new System.Drawing.Size(72, 23);
            this.SetpointTextBox.TabIndex = 60;
            this.SetpointTextBox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // DeliveredPowerTextBox
            // 
            this.DeliveredPowerTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.DeliveredPowerTextBox.BackColor = System.Drawing.Color.White;
            this.DeliveredPowerTextBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DeliveredPowerTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.DeliveredPowerTextBox.Location = new System.Drawing.Point(239, 31);
            this.DeliveredPowerTextBox.Name = "DeliveredPowerTextBox";
            this.DeliveredPowerTextBox.Size = new System.Drawing.Size(72, 23);
            this.DeliveredPowerTextBox.TabIndex = 59;
            this.DeliveredPowerTextBox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // DeliveredPowerLabel
            // 
            this.DeliveredPowerLabel.AutoSize = true;
            this.DeliveredPowerLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DeliveredPowerLabel.Location = new System.Drawing.Point(5, 11);
            this.DeliveredPowerLabel.Name = "DeliveredPowerLabel";
            this.DeliveredPowerLabel.Size = new System.Drawing.Size(81, 15);
            this.DeliveredPowerLabel.TabIndex = 51;
            this.DeliveredPowerLabel.Text = "Output Power";
            // 
            // DeliveredPowerProgressBar
            // 
            this.DeliveredPowerProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DeliveredPowerProgressBar.Location = new System.Drawing.Point(6, 31);
            this.DeliveredPowerProgressBar.MarqueeAnimationSpeed = 0;
            this.DeliveredPowerProgressBar.Name = "DeliveredPowerProgressBar";
            this.DeliveredPowerProgressBar.Size = new System.Drawing.Size(227, 23);
            this.DeliveredPowerProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.DeliveredPowerProgressBar.TabIndex = 52;
            // 
            // DeliveredPowerUnitLabel
            // 
            this.DeliveredPowerUnitLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DeliveredPowerUnitLabel.AutoSize = true;
            this.DeliveredPowerUnitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DeliveredPowerUnitLabel.Location = new System.Drawing.Point(317, 34);
            this.DeliveredPowerUnitLabel.Name = "DeliveredPowerUnitLabel";
            this.DeliveredPowerUnitLabel.Size = new System.Drawing.Size(37, 15);
            this.DeliveredPowerUnitLabel.TabIndex = 53;
            this.DeliveredPowerUnitLabel.Text = "Watts";
            // 
            // SetpointUnitLabel
            // 
            this.SetpointUnitLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SetpointUnitLabel.AutoSize = true;
            this.SetpointUnitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SetpointUnitLabel.Location = new System.Drawing.Point(317, 80);
            this.SetpointUnitLabel.Name = "SetpointUnitLabel";
            this.SetpointUnitLabel.Size = new System.Drawing.Size(37, 15);
            this.SetpointUnitLabel.TabIndex = 56;
            this.SetpointUnitLabel.Text = "Watts";
            // 
            // SetpointLabel
            // 
            this.SetpointLabel.AutoSize = true;
            this.SetpointLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SetpointLabel.Location = new System.Drawing.Point(5, 57);
            this.SetpointLabel.Name = "SetpointLabel";
            this.SetpointLabel.Size = new System.Drawing.Size(52, 15);
            this.SetpointLabel.TabIndex = 54;
            this.SetpointLabel.Text = "Setpoint";
            // 
            // SetpointProgressBar
            // 
            this.SetpointProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SetpointProgressBar.Location = new System.Drawing.Point(6, 77);
            this.SetpointProgressBar.MarqueeAnimationSpeed = 0;
            this.SetpointProgressBar.Name = "SetpointProgressBar";
            this.SetpointProgressBar.Size = new System.Drawing.Size(227, 23);
            this.SetpointProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.SetpointProgressBar.TabIndex = 55;
            // 
            // PowerReadoutDeliveredOnlyControl
            // 
            this.Controls.Add(this.MainGroupBox);
            this.Name = "PowerReadoutDeliveredOnlyControl";
            this.Size = new System.Drawing.Size(370, 113);
            this.MainGroupBox.ResumeLayout(false);
            this.MainGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }


        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The component container is released only on the disposing path. The base disposal
            // runs last in every case.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Variant whose setpoint comes from GetActiveSetpointAndRegMode. Its unit and divisor follow
    /// the device's regulation mode for the current State.
    /// </summary>
    public class PowerReadoutDualPulsingDeliveredOnlyCurrentRegulation164Control : PowerReadoutDualPulsingDeliveredOnlyControl
    {
        /// <summary>
        /// Separate from the base class's device field, which stays null in this class, so the
        /// handlers here use this one.
        /// </summary>
        private IPowerReadoutDualPulsingDeliveredOnlyCurrentRegulation164 device;
        /// <summary>
        /// The State value that SetupBounds last used. UpdateControl compares it with State to
        /// decide whether the bounds must be rebuilt. Both start at -1, so they match at first.
        /// </summary>
        private int boundsState = -1;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Divisor for the raw setpoint: 100 in current regulation, otherwise the same as
        /// HALOMultiplier.
        /// </summary>
        protected Decimal SetpointMultiplier { get; set; } = Decimal.One;
        public PowerReadoutDualPulsingDeliveredOnlyCurrentRegulation164Control()
        {
            InitializeComponent();
        }

        /// <summary>
        /// It subscribes to three device events, and each one leads back to SetupBounds.
        /// MaxPowerLimitChanged reaches it through the inherited handler.
        /// </summary>
        public PowerReadoutDualPulsingDeliveredOnlyCurrentRegulation164Control(IPowerReadoutDualPulsingDeliveredOnlyCurrentRegulation164 _device)
        {
            // This call is required by the designer.
            InitializeComponent();
            device = _device;
            device.MaxCurrentLimitChanged += Device_MaxCurrentLimitChanged;
            device.RegulationModeChanged += Device_RegulationModeChanged;
            device.MaxPowerLimitChanged += Device_MaxPowerLimitChanged;

            SetupBounds();
        }

        /// <summary>
        /// Uses the State0 regulation mode only when State is 0. UpdateControl calls it again when
        /// State has changed since the last call.
        /// </summary>
        protected override void SetupBounds()
        {
            Byte mode;
            // Recording State before reading the mode keeps boundsState matched to the mode chosen
            // below.
            boundsState = State;
            if (State == 0)
            {
                mode = device.State0RegulationMode;
            }
            else
            {
                mode = device.RegulationMode;
            }

            DeliveredPowerProgressBar.Maximum = (int)device.MaxPower;
            SetpointProgressBar.Maximum = (int)device.MaxPower;

            if (device.Features.HALO)
            {
                //Only deliveredPower and Setpoint readouts change here
                HALOMultiplier = 10m;

            }
            else
            {
                HALOMultiplier = Decimal.One;
            }

            // Current regulation: a raw setpoint of 250 is shown as 250 / 100 = 2.5 Amps.
            if (mode == 0x0A)  //current regulation
            {
                SetpointUnitLabel.Text = "Amps";
                // The current bar is scaled the same way. For example, a MaxCurrentLimit of 5000
                // gives a maximum of 50.
                SetpointProgressBar.Maximum = (int)(device.MaxCurrentLimit / 100);
                SetpointMultiplier = 100;
            }
            else
            {
                SetpointUnitLabel.Text = "Watts";
                SetpointProgressBar.Maximum = (int)device.MaxPower;
                // Outside current regulation the setpoint uses the delivered-power scaling, so
                // HALOMultiplier must already be set above.
                SetpointMultiplier = HALOMultiplier;
            }

        }

        public override void UpdateControl()
        {
            byte[] tmp;
            Decimal deliveredPower = 0;
            Decimal setpoint = 0;

            // The rebuild may only be posted to the UI thread. In that case this pass still
            // divides by the previous SetpointMultiplier, and the new bounds take effect on a
            // later call.
            if (State != boundsState)
            {
                if (this.InvokeRequired == true)
                {
                    BeginInvoke(new MethodInvoker(() => { SetupBounds(); }));
                }
                else
                {
                    SetupBounds();
                }
            }

            if (State == 0)
            {
                if (device.GetSnapshotValue(SnapshotVars.State0DeliveredPower, out tmp))
                {
                    deliveredPower = (Decimal)BitConverter.ToUInt16(tmp, 0) / HALOMultiplier;
                }
            }
            else if (device.GetSnapshotValue(SnapshotVars.DeliveredPower, out tmp))
            {
                deliveredPower = (Decimal)BitConverter.ToUInt16(tmp, 0) / HALOMultiplier;
            }

            uint tmpSetpoint;
            Byte tmpMode;

            // Only a return value of 0 is taken as a valid reading. Otherwise the setpoint stays 0
            // for this pass.
            if (device.GetActiveSetpointAndRegMode(State, out tmpSetpoint, out tmpMode) == 0)
            {
                setpoint = (Decimal)tmpSetpoint / SetpointMultiplier;
            }

            DeliveredPowerProgressBar.Value = (int)deliveredPower;
            DeliveredPowerTextBox.Text = deliveredPower.ToString();
            SetpointProgressBar.Value = (int)setpoint;
            SetpointTextBox.Text = setpoint.ToString();
        }

        /// <summary>
        /// The event may be raised off the UI thread, so SetupBounds is posted through BeginInvoke
        /// in that case.
        /// </summary>
        protected virtual void Device_RegulationModeChanged(object sender, EventArgs e)
        {
            if (this.InvokeRequired == true)
            {
                BeginInvoke(new MethodInvoker(() => { SetupBounds(); }));
                return;
            }
            SetupBounds();
        }

        /// <summary>
        /// Unlike the mode handler, this calls SetupBounds on whichever thread raises the event.
        /// </summary>
        protected virtual void Device_MaxCurrentLimitChanged(object sender, EventArgs e)
        {
            SetupBounds();
        }


        /// <summary>
        /// Unhooks all three events from this class's device field. The base override then finds
        /// its own device null and skips its part.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (device != null)
            {
                device.MaxPowerLimitChanged -= Device_MaxPowerLimitChanged;
                device.MaxCurrentLimitChanged -= Device_MaxCurrentLimitChanged;
                device.RegulationModeChanged -= Device_RegulationModeChanged;
            }

            base.OnHandleDestroyed(e);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }



        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes this class's own container, then the base class disposes its container and
            // the control.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Same bounds logic as the 164 variant, but the setpoint comes from the State0Setpoint or
    /// Setpoint snapshot and is divided by SetpointMultiplier.
    /// </summary>
    public class PowerReadoutDualPulsingDeliveredOnlyCurrentRegulationControl : PowerReadoutDualPulsingDeliveredOnlyControl
    {
        private IPowerReadoutDualPulsingDeliveredOnlyCurrentRegulation device;
        private int boundsState = -1;
        private System.ComponentModel.IContainer components;
        protected Decimal SetpointMultiplier { get; set; } = Decimal.One;
        public PowerReadoutDualPulsingDeliveredOnlyCurrentRegulationControl()
        {
            InitializeComponent();
        }

        public PowerReadoutDualPulsingDeliveredOnlyCurrentRegulationControl(IPowerReadoutDualPulsingDeliveredOnlyCurrentRegulation _device)
        {
            // This call is required by the designer.
            InitializeComponent();
            device = _device;
            device.MaxCurrentLimitChanged += Device_MaxCurrentLimitChanged;
            device.RegulationModeChanged += Device_RegulationModeChanged;
            device.MaxPowerLimitChanged += Device_MaxPowerLimitChanged;

            SetupBounds();
        }

        protected override void SetupBounds()
        {
            Byte mode;
            // Taken before the mode is read, so the next UpdateControl can tell whether State has
            // moved on.
            boundsState = State;
            if(State == 0)
            {
                mode = device.State0RegulationMode;
            }
            else
            {
                mode = device.RegulationMode;
            }

            DeliveredPowerProgressBar.Maximum = (int)device.MaxPower;
            SetpointProgressBar.Maximum = (int)device.MaxPower;

            if (device.Features.HALO)
            {
                //Only deliveredPower and Setpoint readouts change here
                HALOMultiplier = 10m;

            }
            else
            {
                HALOMultiplier = Decimal.One;
            }

            // Selecting current regulation switches the setpoint label, its bar maximum and its
            // divisor together. This keeps the three consistent.
            if (mode == 0x0A)  //current regulation
            {
                SetpointUnitLabel.Text = "Amps";
                SetpointProgressBar.Maximum = (int)(device.MaxCurrentLimit / 100);
                SetpointMultiplier = 100;
            }
            else
            {
                SetpointUnitLabel.Text = "Watts";
                SetpointProgressBar.Maximum = (int)device.MaxPower;
                SetpointMultiplier = HALOMultiplier;
            }

        }

        public override void UpdateControl()
        {
            byte[] tmp;
            Decimal deliveredPower = 0;
            Decimal setpoint = 0;

            // UpdateControl runs on the timed update thread; SetupBounds changes labels and bars,
            // so it is posted to the control's thread, as in Device_RegulationModeChanged.
            if (State != boundsState)
            {
                if (this.InvokeRequired == true)
                {
                    BeginInvoke(new MethodInvoker(() => { SetupBounds(); }));
                }
                else
                {
                    SetupBounds();
                }
            }

            if (State == 0)
            {
                if (device.GetSnapshotValue(SnapshotVars.State0DeliveredPower, out tmp))
                {
                    deliveredPower = (Decimal)BitConverter.ToUInt16(tmp, 0) / HALOMultiplier;
                }
                if (device.GetSnapshotValue(SnapshotVars.State0Setpoint, out tmp))
                {
                    // In current regulation a raw 250 gives 2.5. Otherwise the same divisor as
                    // delivered power is used.
                    setpoint = (Decimal)BitConverter.ToUInt16(tmp, 0) / SetpointMultiplier;
                }
            }
            else
            {
                if (device.GetSnapshotValue(SnapshotVars.DeliveredPower, out tmp))
                {
                    deliveredPower = (Decimal)BitConverter.ToUInt16(tmp, 0) / HALOMultiplier;
                }
                if (device.GetSnapshotValue(SnapshotVars.Setpoint, out tmp))
                {
                    setpoint = (Decimal)BitConverter.ToUInt16(tmp, 0) / SetpointMultiplier;
                }
            }

            DeliveredPowerProgressBar.Value = (int)deliveredPower;
            DeliveredPowerTextBox.Text = deliveredPower.ToString();
            SetpointProgressBar.Value = (int)setpoint;
            SetpointTextBox.Text = setpoint.ToString();
        }

        /// <summary>
        /// The same marshalling as in UpdateControl: SetupBounds is posted when called off the UI
        /// thread.
        /// </summary>
        protected virtual void Device_RegulationModeChanged(object sender, EventArgs e)
        {
            if (this.InvokeRequired == true)
            {
                BeginInvoke(new MethodInvoker(() => { SetupBounds(); }));
                return;
            }
            SetupBounds();
        }

        protected virtual void Device_MaxCurrentLimitChanged(object sender, EventArgs e)
        {
            SetupBounds();
        }


        /// <summary>
        /// Removes the three subscriptions made in the device constructor.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (device != null)
            {
                device.MaxPowerLimitChanged -= Device_MaxPowerLimitChanged;
                device.MaxCurrentLimitChanged -= Device_MaxCurrentLimitChanged;
                device.RegulationModeChanged -= Device_RegulationModeChanged;
            }

            base.OnHandleDestroyed(e);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }



        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases this class's container before handing off to the base disposal.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
