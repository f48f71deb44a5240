/*
 * Shows a device's forward, reflected and delivered power for the selected pulse State as three
 * text progress bars. UpdateControl marshals itself onto the UI thread. For each quantity it reads
 * a 32-bit snapshot value for State, scales it by SetpointMultiplier, and then updates the bar and
 * its text. SetupBounds gives all three bars MaxPower as their maximum and runs again whenever the
 * device reports a power limit change.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using VFP;
using VFP.Forms.BaseControls;
using VFP.Forms.Main.Readout;
using VFP.Devices;
using VFP.Forms.Common;

namespace VFP.Forms.Main.Readout
{
    public class PowerReadoutMLPControl : UserControl, ITimedUpdateControl, IPulseStateDependentControl
    {
        private IPowerReadoutMLP device;
        private System.ComponentModel.IContainer components;
        protected VFP.Forms.BaseControls.AEGroupBox MainGroupBox;
        protected VFP.Forms.BaseControls.AEProgressTextBar ForwardPowerProgressBar;
        protected VFP.Forms.BaseControls.AELabel ForwardPowerLabel;
        protected VFP.Forms.BaseControls.AELabel ReflectedPowerLabel;
        protected VFP.Forms.BaseControls.AEProgressTextBar ReflectedPowerProgressBar;
        protected VFP.Forms.BaseControls.AELabel DeliveredPowerLabel;
        protected VFP.Forms.BaseControls.AEProgressTextBar DeliveredPowerProgressBar;

        /// <summary>
        /// Passed to GetStateSnapshotValue to select the pulse state. It starts at 0.
        /// </summary>
        public int State { get; set; }
        /// <summary>
        /// Multiplier on raw power counts. The constructor sets it to 0.1 on HALO devices, and it
        /// is 1 otherwise.
        /// </summary>
        protected Decimal SetpointMultiplier { get; set; } = Decimal.One;

        public PowerReadoutMLPControl()
        {
            InitializeComponent();
        }

        public PowerReadoutMLPControl(IPowerReadoutMLP _device)
        {
            // This call is required by the designer.

            InitializeComponent();
            device = _device;
            device.MaxPowerLimitChanged += Device_MaxPowerLimitChanged;
            // HALO is checked only here, so a later limit change leaves the scale as it is.
            if (device.Features.HALO)
            {
                //Only Forward, Reflected, and Delivered readouts change here
                SetpointMultiplier = 0.1m;

            }
            SetupBounds();
        }

        private void SetupBounds()
        {
            ForwardPowerProgressBar.Maximum = (int)device.MaxPower;
            ReflectedPowerProgressBar.Maximum = (int)device.MaxPower;
            DeliveredPowerProgressBar.Maximum = (int)device.MaxPower;
        }

        protected virtual void Device_MaxPowerLimitChanged(object sender, EventArgs e)
        {
            SetupBounds();
        }

        public virtual void UpdateControl()
        {
            // The timed update runs on its own thread; the bars are set on the UI thread.
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)(() => UpdateControl()));
                return;
            }
            byte[] tmp;
            if(device.GetStateSnapshotValue(State, SnapshotVars.ForwardPower, out tmp))
            {
                // With HALO, a raw 1234 gives 1234 × 0.1 = 123.4 Watts; without HALO it stays
                // 1234.
                Decimal forwardPower = (Decimal)BitConverter.ToUInt32(tmp, 0) * SetpointMultiplier;
                // Clamping to Maximum keeps the bar in range when a reading exceeds MaxPower. The
                // text still shows the full value.
                ForwardPowerProgressBar.Value = Math.Min((int)forwardPower, ForwardPowerProgressBar.Maximum);
                ForwardPowerProgressBar.Text = forwardPower.ToString() + " Watts";
            }

            if(device.GetStateSnapshotValue(State, SnapshotVars.ReflectedPower, out tmp))
            {
                Decimal reflectedPower = (Decimal)BitConverter.ToUInt32(tmp, 0) * SetpointMultiplier;
                ReflectedPowerProgressBar.Value = Math.Min((int)reflectedPower, ReflectedPowerProgressBar.Maximum);
                ReflectedPowerProgressBar.Text = reflectedPower.ToString() + " Watts";
            }

            // If a read fails, that bar keeps its previous value and text.
            if (device.GetStateSnapshotValue(State, SnapshotVars.DeliveredPower, out tmp))
            {
                Decimal deliveredPower = (Decimal)BitConverter.ToUInt32(tmp, 0) * SetpointMultiplier;
                DeliveredPowerProgressBar.Value = Math.Min((int)deliveredPower, DeliveredPowerProgressBar.Maximum);
                DeliveredPowerProgressBar.Text = deliveredPower.ToString() + " Watts";
            }

           }
        

        /// <summary>
        /// Detaches the limit handler so the device stops calling into a control whose handle is
        /// gone.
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
            this.ForwardPowerProgressBar = new VFP.Forms.BaseControls.AEProgressTextBar();
            this.ForwardPowerLabel = new VFP.Forms.BaseControls.AELabel();
            this.ReflectedPowerLabel = new VFP.Forms.BaseControls.AELabel();
            this.ReflectedPowerProgressBar = new VFP.Forms.BaseControls.AEProgressTextBar();
            this.DeliveredPowerLabel = new VFP.Forms.BaseControls.AELabel();
            this.DeliveredPowerProgressBar = new VFP.Forms.BaseControls.AEProgressTextBar();
            this.MainGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainGroupBox
            // 
            this.MainGroupBox.BorderWidth = 1F;
            this.MainGroupBox.Controls.Add(this.ForwardPowerProgressBar);
            this.MainGroupBox.Controls.Add(this.ForwardPowerLabel);
            this.MainGroupBox.Controls.Add(this.ReflectedPowerLabel);
            this.MainGroupBox.Controls.Add(this.ReflectedPowerProgressBar);
            this.MainGroupBox.Controls.Add(this.DeliveredPowerLabel);
            this.MainGroupBox.Controls.Add(this.DeliveredPowerProgressBar);
            this.MainGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.MainGroupBox.Location = new System.Drawing.Point(0, 0);
            this.MainGroupBox.Name = "MainGroupBox";
            this.MainGroupBox.Padding = new System.Windows.Forms.Padding(3, 16, 3, 3);
            this.MainGroupBox.Size = new System.Drawing.Size(370, 102);
            this.MainGroupBox.TabIndex = 0;
            this.MainGroupBox.TabStop = false;
            // 
            // ForwardPowerProgressBar
            // 
            this.ForwardPowerProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ForwardPowerProgressBar.Location = new System.Drawing.Point(125, 11);
            this.ForwardPowerProgressBar.MarqueeAnimationSpeed = 0;
            this.ForwardPowerProgressBar.Name = "ForwardPowerProgressBar";
            this.ForwardPowerProgressBar.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ForwardPowerProgressBar.Size = new System.Drawing.Size(229, 23);
            this.ForwardPowerProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.ForwardPowerProgressBar.TabIndex = 46;
            // 
            // ForwardPowerLabel
            // 
            this.ForwardPowerLabel.AutoSize = true;
            this.ForwardPowerLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForwardPowerLabel.Location = new System.Drawing.Point(10, 15);
            this.ForwardPowerLabel.Name = "ForwardPowerLabel";
            this.ForwardPowerLabel.Size = new System.Drawing.Size(90, 15);
            this.ForwardPowerLabel.TabIndex = 45;
            this.ForwardPowerLabel.Text = "Forward Power";
            // 
            // ReflectedPowerLabel
            // 
            this.ReflectedPowerLabel.AutoSize = true;
            this.ReflectedPowerLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ReflectedPowerLabel.Location = new System.Drawing.Point(10, 44);
            this.ReflectedPowerLabel.Name = "ReflectedPowerLabel";
            this.ReflectedPowerLabel.Size = new System.Drawing.Size(97, 15);
            this.ReflectedPowerLabel.TabIndex = 48;
            this.ReflectedPowerLabel.Text = "Reflected Power";
            // 
            // ReflectedPowerProgressBar
            // 
            this.ReflectedPowerProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ReflectedPowerProgressBar.Location = new System.Drawing.Point(125, 40);
            this.ReflectedPowerProgressBar.MarqueeAnimationSpeed = 0;
            this.ReflectedPowerProgressBar.Name = "ReflectedPowerProgressBar";
            this.ReflectedPowerProgressBar.Size = new System.Drawing.Size(229, 23);
            this.ReflectedPowerProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.ReflectedPowerProgressBar.TabIndex = 49;
            // 
            // DeliveredPowerLabel
            // 
            this.DeliveredPowerLabel.AutoSize = true;
            this.DeliveredPowerLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DeliveredPowerLabel.Location = new System.Drawing.Point(10, 73);
            this.DeliveredPowerLabel.Name = "DeliveredPowerLabel";
            this.DeliveredPowerLabel.Size = new System.Drawing.Size(97, 15);
            this.DeliveredPowerLabel.TabIndex = 51;
            this.DeliveredPowerLabel.Text = "Delivered Power";
            // 
            // DeliveredPowerProgressBar
            // 
            this.DeliveredPowerProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DeliveredPowerProgressBar.Location = new System.Drawing.Point(125, 69);
            this.DeliveredPowerProgressBar.MarqueeAnimationSpeed = 0;
            this.DeliveredPowerProgressBar.Name = "DeliveredPowerProgressBar";
            this.DeliveredPowerProgressBar.Size = new System.Drawing.Size(229, 23);
            this.DeliveredPowerProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.DeliveredPowerProgressBar.TabIndex = 52;
            // 
            // PowerReadoutMLPControl
            // 
            this.Controls.Add(this.MainGroupBox);
            this.Name = "PowerReadoutMLPControl";
            this.Size = new System.Drawing.Size(370, 102);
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
            // The container is released only when disposing is true. The base disposal always
            // follows.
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
