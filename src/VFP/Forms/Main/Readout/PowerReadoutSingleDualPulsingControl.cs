/*
 * Shows forward, reflected and delivered power and the setpoint as bars and text, refreshed
 * whenever a caller invokes UpdateControl. SetupBounds derives each bar's maximum and the divisors
 * for raw readings from the device; it runs once at construction and again when the device raises
 * any of four limit or mode events. UpdateControl reads raw 16-bit snapshot values, scales them by
 * those divisors and clamps them to the bar maxima, so both methods share the multiplier and
 * maximum state. The event subscriptions are dropped when the window handle is destroyed.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using VFP.Devices;
using VFP.Forms.BaseControls;
using VFP.Forms.Common;

namespace VFP.Forms.Main.Readout
{
    public class PowerReadoutSingleDualPulsingControl : UserControl, ITimedUpdateControl
    {
        private IPowerReadoutSingleDualPulsing device;

        private IContainer components;
        protected AEGroupBox MainGroupBox;
        protected AELabel SetpointTextBox;
        protected AELabel DeliveredPowerTextBox;
        protected AELabel ReflectedPowerTextBox;
        protected AELabel ForwardPowerTextBox;
        protected AEProgressBar ForwardPowerProgressBar;
        protected AELabel ForwardPowerLabel;
        protected AELabel ForwardPowerUnitLabel;
        protected AELabel ReflectedPowerLabel;
        protected AEProgressBar ReflectedPowerProgressBar;
        protected AELabel ReflectedPowerUnitLabel;
        protected AELabel DeliveredPowerLabel;
        protected AEProgressBar DeliveredPowerProgressBar;
        protected AELabel DeliveredPowerUnitLabel;
        protected AELabel SetpointUnitLabel;
        protected AELabel SetpointLabel;
        protected AEProgressBar SetpointProgressBar;

        /// <summary>
        /// A value of 0 selects the State0 snapshot variables in UpdateControl; any other value,
        /// including the default -1, selects the plain ones.
        /// </summary>
        public int State { get; set; } = -1;

        protected byte currentRegulationMode { get; set; }

        /// <summary>
        /// Divisor for raw power readings: SetupBounds sets it to 10 when the device has the HALO
        /// feature, so a raw 12345 shows as 1234.5; otherwise it is 1.
        /// </summary>
        protected decimal HALOMultiplier { get; set; } = 1;

        /// <summary>
        /// Divisor for the raw setpoint: 1 in regulation mode 8, where the setpoint is shown in
        /// volts, and HALOMultiplier in every other mode.
        /// </summary>
        protected decimal SetpointMultiplier { get; set; } = 1;

        public PowerReadoutSingleDualPulsingControl()
        {
            this.InitializeComponent();
        }

        public PowerReadoutSingleDualPulsingControl(IPowerReadoutSingleDualPulsing _device)
        {
            this.InitializeComponent();

            this.device = _device;

            // These four subscriptions are removed again in OnHandleDestroyed.
            device.MaxPowerLimitChanged += this.Device_MaxPowerLimitChanged;

            device.ReflectedPowerLimitChanged += this.Device_ReflectedPowerLimitChanged;

            device.RegulationModeChanged += this.Device_RegulationModeChanged;

            device.MaxExternalLimitChanged += this.Device_MaxExternalLimitChanged;

            // Sets the bar maxima before the first UpdateControl, which clamps each reading to
            // them.
            this.SetupBounds();
        }

        protected virtual void SetupBounds()
        {
            // In regulation mode 7 the forward bar also has room for the reflected limit, e.g.
            // 1000 + 200 gives a maximum of 1200; in other modes it is MaxPower.
            if (device.RegulationMode == 7)
                ForwardPowerProgressBar.Maximum = device.MaxPower + device.ReflectedPowerLimit;
            else ForwardPowerProgressBar.Maximum = (int)device.MaxPower;

            ReflectedPowerProgressBar.Maximum = (int)device.MaxPower;
            DeliveredPowerProgressBar.Maximum = (int)device.MaxPower;

            // This has to come before the setpoint branch, because the non-volts setpoint
            // multiplier copies HALOMultiplier.
            if (device.Features.HALO)
                HALOMultiplier = 10;
            else HALOMultiplier = 1;

            // Mode 8 scales the setpoint bar against MaxExternalLimit with no divisor.
            if (device.RegulationMode == 8)
            {
                SetpointUnitLabel.Text = "Volts";
                SetpointMultiplier = 1;
                SetpointProgressBar.Maximum = (int)device.MaxExternalLimit;
            }
            else
            {
                SetpointUnitLabel.Text = "Watts";
                SetpointMultiplier = HALOMultiplier;
                SetpointProgressBar.Maximum = (int)device.MaxPower;
            }
        }

        protected virtual void Device_MaxPowerLimitChanged(object sender, EventArgs e)
            => this.SetupBounds();

        protected virtual void Device_ReflectedPowerLimitChanged(object sender, EventArgs e)
        {
            // When the event arrives off the UI thread, BeginInvoke queues SetupBounds onto the UI
            // thread and returns without waiting, so the new maxima apply a little later.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(() => this.SetupBounds()));
                return;
            }

            this.SetupBounds();
        }

        protected virtual void Device_RegulationModeChanged(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(() => this.SetupBounds()));
                return;
            }

            this.SetupBounds();
        }

        protected virtual void Device_MaxExternalLimitChanged(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(() => this.SetupBounds()));
                return;
            }

            this.SetupBounds();
        }

        public virtual void UpdateControl()
        {
            // Each reading stays 0 when its GetSnapshotValue call returns false, so a missing
            // value shows as 0 with an empty bar.
            byte[] data;
            decimal forwardPower = 0;
            decimal reflectedPower = 0;
            decimal deliveredPower = 0;
            decimal setpoint = 0;

            if (State == 0)
            {
                // The first two bytes are read as an unsigned 16-bit value in the machine's byte
                // order, giving 0 to 65535 before scaling; with HALO, 65535 becomes 6553.5.
                if (device.GetSnapshotValue(SnapshotVars.State0ForwardPower, out data))
                    forwardPower = BitConverter.ToUInt16(data, 0) / HALOMultiplier;

                if (device.GetSnapshotValue(SnapshotVars.State0ReflectedPower, out data))
                    reflectedPower = BitConverter.ToUInt16(data, 0) / HALOMultiplier;

                if (device.GetSnapshotValue(SnapshotVars.State0DeliveredPower, out data))
                    deliveredPower = BitConverter.ToUInt16(data, 0) / HALOMultiplier;

                if (device.GetSnapshotValue(SnapshotVars.State0Setpoint, out data))
                    setpoint = BitConverter.ToUInt16(data, 0) / SetpointMultiplier;
            }
            else
            {
                if (device.GetSnapshotValue(SnapshotVars.ForwardPower, out data))
                    forwardPower = BitConverter.ToUInt16(data, 0) / HALOMultiplier;

                if (device.GetSnapshotValue(SnapshotVars.ReflectedPower, out data))
                    reflectedPower = BitConverter.ToUInt16(data, 0) / HALOMultiplier;

                if (device.GetSnapshotValue(SnapshotVars.DeliveredPower, out data))
                    deliveredPower = BitConverter.ToUInt16(data, 0) / HALOMultiplier;

                if (device.GetSnapshotValue(SnapshotVars.Setpoint, out data))
                    setpoint = BitConverter.ToUInt16(data, 0) / SetpointMultiplier;
            }

            // The int cast drops the fraction (1234.5 becomes 1234), and Math.Min keeps Value
            // within the bar's Maximum, while the text still shows the full unclamped decimal.
            ForwardPowerProgressBar.Value = Math.Min((int)forwardPower, ForwardPowerProgressBar.Maximum);
            ForwardPowerTextBox.Text = forwardPower.ToString();

            ReflectedPowerProgressBar.Value = Math.Min((int)reflectedPower, ReflectedPowerProgressBar.Maximum);
            ReflectedPowerTextBox.Text = reflectedPower.ToString();

            DeliveredPowerProgressBar.Value = Math.Min((int)deliveredPower, DeliveredPowerProgressBar.Maximum);
            DeliveredPowerTextBox.Text = deliveredPower.ToString();

            SetpointProgressBar.Value = Math.Min((int)setpoint, SetpointProgressBar.Maximum);
            SetpointTextBox.Text = setpoint.ToString();
        }

        /// <summary>
        /// Detaching the handlers here stops the device from calling into this control once its
        /// handle is gone; nothing in this class attaches them again if the handle is recreated.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (device != null)
            {
                device.MaxPowerLimitChanged -= this.Device_MaxPowerLimitChanged;

                device.ReflectedPowerLimitChanged -= this.Device_ReflectedPowerLimitChanged;

                device.RegulationModeChanged -= this.Device_RegulationModeChanged;

                device.MaxExternalLimitChanged -= this.Device_MaxExternalLimitChanged;
            }

            base.OnHandleDestroyed(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.MainGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.SetpointTextBox = new VFP.Forms.BaseControls.AELabel();
            this.DeliveredPowerTextBox = new VFP.Forms.BaseControls.AELabel();
            this.ReflectedPowerTextBox = new VFP.Forms.BaseControls.AELabel();
            this.ForwardPowerTextBox = new VFP.Forms.BaseControls.AELabel();
            this.ForwardPowerProgressBar = new VFP.Forms.BaseControls.AEProgressBar();
            this.ForwardPowerLabel = new VFP.Forms.BaseControls.AELabel();
            this.ForwardPowerUnitLabel = new VFP.Forms.BaseControls.AELabel();
            this.ReflectedPowerLabel = new VFP.Forms.BaseControls.AELabel();
            this.ReflectedPowerProgressBar = new VFP.Forms.BaseControls.AEProgressBar();
            this.ReflectedPowerUnitLabel = new VFP.Forms.BaseControls.AELabel();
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
            this.MainGroupBox.Controls.Add(this.ReflectedPowerTextBox);
            this.MainGroupBox.Controls.Add(this.ForwardPowerTextBox);
            this.MainGroupBox.Controls.Add(this.ForwardPowerProgressBar);
            this.MainGroupBox.Controls.Add(this.ForwardPowerLabel);
            this.MainGroupBox.Controls.Add(this.ForwardPowerUnitLabel);
            this.MainGroupBox.Controls.Add(this.ReflectedPowerLabel);
            this.MainGroupBox.Controls.Add(this.ReflectedPowerProgressBar);
            this.MainGroupBox.Controls.Add(this.ReflectedPowerUnitLabel);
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
            this.MainGroupBox.Size = new System.Drawing.Size(370, 219);
            this.MainGroupBox.TabIndex = 0;
            this.MainGroupBox.TabStop = false;
            // 
            // SetpointTextBox
            // 
            this.SetpointTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SetpointTextBox.BackColor = System.Drawing.Color.White;
            this.SetpointTextBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.SetpointTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.SetpointTextBox.Location = new System.Drawing.Point(237, 188);
            this.SetpointTextBox.Name = "SetpointTextBox";
            this.SetpointTextBox.Size = new System.Drawing.Size(72, 23);
            this.SetpointTextBox.TabIndex = 60;
            this.SetpointTextBox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // DeliveredPowerTextBox
            // 
            this.DeliveredPowerTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DeliveredPowerTextBox.BackColor = System.Drawing.Color.White;
            this.DeliveredPowerTextBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DeliveredPowerTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.DeliveredPowerTextBox.Location = new System.Drawing.Point(237, 133);
            this.DeliveredPowerTextBox.Name = "DeliveredPowerTextBox";
            this.DeliveredPowerTextBox.Size = new System.Drawing.Size(72, 23);
            this.DeliveredPowerTextBox.TabIndex = 59;
            this.DeliveredPowerTextBox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ReflectedPowerTextBox
            // 
            this.ReflectedPowerTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ReflectedPowerTextBox.BackColor = System.Drawing.Color.White;
            this.ReflectedPowerTextBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ReflectedPowerTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.ReflectedPowerTextBox.Location = new System.Drawing.Point(237, 78);
            this.ReflectedPowerTextBox.Name = "ReflectedPowerTextBox";
            this.ReflectedPowerTextBox.Size = new System.Drawing.Size(72, 23);
            this.ReflectedPowerTextBox.TabIndex = 58;
            this.ReflectedPowerTextBox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ForwardPowerTextBox
            // 
            this.ForwardPowerTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ForwardPowerTextBox.BackColor = System.Drawing.Color.White;
            this.ForwardPowerTextBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ForwardPowerTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.ForwardPowerTextBox.Location = new System.Drawing.Point(237, 23);
            this.ForwardPowerTextBox.Name = "ForwardPowerTextBox";
            this.ForwardPowerTextBox.Size = new System.Drawing.Size(72, 23);
            this.ForwardPowerTextBox.TabIndex = 57;
            this.ForwardPowerTextBox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ForwardPowerProgressBar
            // 
            this.ForwardPowerProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ForwardPowerProgressBar.Location = new System.Drawing.Point(4, 23);
            this.ForwardPowerProgressBar.MarqueeAnimationSpeed = 0;
            this.ForwardPowerProgressBar.Name = "ForwardPowerProgressBar";
            this.ForwardPowerProgressBar.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ForwardPowerProgressBar.Size = new System.Drawing.Size(227, 23);
            this.ForwardPowerProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.ForwardPowerProgressBar.TabIndex = 46;
            // 
            // ForwardPowerLabel
            // 
            this.ForwardPowerLabel.AutoSize = true;
            this.ForwardPowerLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForwardPowerLabel.Location = new System.Drawing.Point(3, 3);
            this.ForwardPowerLabel.Name = "ForwardPowerLabel";
            this.ForwardPowerLabel.Size = new System.Drawing.Size(110, 18);
            this.ForwardPowerLabel.TabIndex = 45;
            this.ForwardPowerLabel.Text = "Forward Power";
            // 
            // ForwardPowerUnitLabel
            // 
            this.ForwardPowerUnitLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ForwardPowerUnitLabel.AutoSize = true;
            this.ForwardPowerUnitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForwardPowerUnitLabel.Location = new System.Drawing.Point(315, 26);
            this.ForwardPowerUnitLabel.Name = "ForwardPowerUnitLabel";
            this.ForwardPowerUnitLabel.Size = new System.Drawing.Size(47, 18);
            this.ForwardPowerUnitLabel.TabIndex = 47;
            this.ForwardPowerUnitLabel.Text = "Watts";
            // 
            // ReflectedPowerLabel
            // 
            this.ReflectedPowerLabel.AutoSize = true;
            this.ReflectedPowerLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ReflectedPowerLabel.Location = new System.Drawing.Point(3, 58);
            this.ReflectedPowerLabel.Name = "ReflectedPowerLabel";
            this.ReflectedPowerLabel.Size = new System.Drawing.Size(117, 18);
            this.ReflectedPowerLabel.TabIndex = 48;
            this.ReflectedPowerLabel.Text = "Reflected Power";
            // 
            // ReflectedPowerProgressBar
            // 
            this.ReflectedPowerProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ReflectedPowerProgressBar.Location = new System.Drawing.Point(4, 78);
            this.ReflectedPowerProgressBar.MarqueeAnimationSpeed = 0;
            this.ReflectedPowerProgressBar.Name = "ReflectedPowerProgressBar";
            this.ReflectedPowerProgressBar.Size = new System.Drawing.Size(227, 23);
            this.ReflectedPowerProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.ReflectedPowerProgressBar.TabIndex = 49;
            // 
            // ReflectedPowerUnitLabel
            // 
            this.ReflectedPowerUnitLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ReflectedPowerUnitLabel.AutoSize = true;
            this.ReflectedPowerUnitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ReflectedPowerUnitLabel.Location = new System.Drawing.Point(315, 81);
            this.ReflectedPowerUnitLabel.Name = "ReflectedPowerUnitLabel";
            this.ReflectedPowerUnitLabel.Size = new System.Drawing.Size(47, 18);
            this.ReflectedPowerUnitLabel.TabIndex = 50;
            this.ReflectedPowerUnitLabel.Text = "Watts";
            // 
            // DeliveredPowerLabel
            // 
            this.DeliveredPowerLabel.AutoSize = true;
            this.DeliveredPowerLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DeliveredPowerLabel.Location = new System.Drawing.Point(3, 113);
            this.DeliveredPowerLabel.Name = "DeliveredPowerLabel";
            this.DeliveredPowerLabel.Size = new System.Drawing.Size(116, 18);
            this.DeliveredPowerLabel.TabIndex = 51;
            this.DeliveredPowerLabel.Text = "Delivered Power";
            // 
            // DeliveredPowerProgressBar
            // 
            this.DeliveredPowerProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DeliveredPowerProgressBar.Location = new System.Drawing.Point(4, 133);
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
            this.DeliveredPowerUnitLabel.Location = new System.Drawing.Point(315, 136);
            this.DeliveredPowerUnitLabel.Name = "DeliveredPowerUnitLabel";
            this.DeliveredPowerUnitLabel.Size = new System.Drawing.Size(47, 18);
            this.DeliveredPowerUnitLabel.TabIndex = 53;
            this.DeliveredPowerUnitLabel.Text = "Watts";
            // 
            // SetpointUnitLabel
            // 
            this.SetpointUnitLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SetpointUnitLabel.AutoSize = true;
            this.SetpointUnitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SetpointUnitLabel.Location = new System.Drawing.Point(315, 191);
            this.SetpointUnitLabel.Name = "SetpointUnitLabel";
            this.SetpointUnitLabel.Size = new System.Drawing.Size(47, 18);
            this.SetpointUnitLabel.TabIndex = 56;
            this.SetpointUnitLabel.Text = "Watts";
            // 
            // SetpointLabel
            // 
            this.SetpointLabel.AutoSize = true;
            this.SetpointLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SetpointLabel.Location = new System.Drawing.Point(3, 168);
            this.SetpointLabel.Name = "SetpointLabel";
            this.SetpointLabel.Size = new System.Drawing.Size(62, 18);
            this.SetpointLabel.TabIndex = 54;
            this.SetpointLabel.Text = "Setpoint";
            // 
            // SetpointProgressBar
            // 
            this.SetpointProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SetpointProgressBar.Location = new System.Drawing.Point(4, 188);
            this.SetpointProgressBar.MarqueeAnimationSpeed = 0;
            this.SetpointProgressBar.Name = "SetpointProgressBar";
            this.SetpointProgressBar.Size = new System.Drawing.Size(227, 23);
            this.SetpointProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.SetpointProgressBar.TabIndex = 55;
            // 
            // PowerReadoutSingleDualPulsingControl
            // 
            this.Controls.Add(this.MainGroupBox);
            this.Name = "PowerReadoutSingleDualPulsingControl";
            this.Size = new System.Drawing.Size(370, 219);
            this.MainGroupBox.ResumeLayout(false);
            this.MainGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
