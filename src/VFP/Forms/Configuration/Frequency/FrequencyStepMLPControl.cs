/*
 * Shows and edits the frequency step minimum, maximum and tuning step time for one pulse state of
 * an IFrequencyStepMLP device. Read copies the three values for the current State into cached
 * fields and into the numeric boxes. Send writes back only the boxes whose value differs from its
 * cached value, and updates the cache when the device accepts it. A box turns bold while it
 * differs from its cached value, and every value change raises ValuesUpdated so a host can call
 * ValuesAreDifferent. State should be set before Read or Send, since both pass it to the device.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace VFP.Forms.Configuration.Frequency
{
    public class FrequencyStepMLPControl : UserControl, IConfigurationPageControl, VFP.Forms.Common.IPulseStateDependentControl
    {
        /// <summary>
        /// Set only by the second constructor; Read and Send call it directly.
        /// </summary>
        private IFrequencyStepMLP device;
        private int state;
        protected EventHandler valuesUpdated;
        /// <summary>
        /// These hold the last values read from the device or accepted by it; a box that differs
        /// from its cached value counts as an unsent edit.
        /// </summary>
        protected uint currentStepMinimum;
        protected uint currentStepMaximum;
        protected ushort currentTuningStepTime;
        private System.ComponentModel.IContainer components;
        protected BaseControls.AEGroupBox FrequencyStepGroupBox;
        protected BaseControls.AENumericUpDown TuningStepTimeNumUpDown;
        protected BaseControls.AELabel TuningStepTimeLabel;
        protected BaseControls.AENumericUpDown MaximumNumUpDown;
        protected BaseControls.AELabel MaximumLabel;
        protected BaseControls.AENumericUpDown MinimumNumUpDown;
        protected BaseControls.AELabel MinimumLabel;

        public virtual int State
        {
            get
            {
                return state;
            }
            set
            {
                state = value;
                // Example: State 2 gives the group box the title "Frequency Step State 2".
                FrequencyStepGroupBox.Text = String.Format("Frequency Step State {0}", value);
            }
        }

        public bool ReadFlag { get; protected set; }

        public event EventHandler ValuesUpdated
        {
            add {
                // A handler already in the invocation list is skipped, so subscribing the same
                // handler twice still runs it only once per raise.
                if (valuesUpdated == null || !valuesUpdated.GetInvocationList().Contains(value)) {
                    valuesUpdated += value;
                }
            }
            remove {
                valuesUpdated -= value;
            }
        }

        public virtual bool ReadOnly
        {
            get
            {
                return false;
            }
        }

        public FrequencyStepMLPControl()
        {
            InitializeComponent();
        }

        public FrequencyStepMLPControl(IFrequencyStepMLP _device)
        {
            InitializeComponent();
            device = _device;
        }

        public virtual void Read()
        {
            ReadFlag = true;

            // A return of 0 counts as success; any other result leaves the box at its prior value.
            // Setting Value fires the ValueChanged handler, which finds the box equal to the new
            // cache, resets the font to regular and raises ValuesUpdated while ReadFlag is still
            // true.
            if (device.GetFrequencyStepMinimum(state, ref currentStepMinimum) == 0) {
                MinimumNumUpDown.Value = currentStepMinimum;
            }
            if (device.GetFrequencyStepMaximum(state, ref currentStepMaximum) == 0) {
                MaximumNumUpDown.Value = currentStepMaximum;
            }
            if (device.GetTuningStepTime(state, ref currentTuningStepTime) == 0) {
                TuningStepTimeNumUpDown.Value = currentTuningStepTime;
            }

            ReadFlag = false;
            // This raise comes after ReadFlag is cleared, so listeners get one notice outside the
            // read.
            OnValuesUpdated();
        }

        public virtual void Send()
        {
            // Each value is sent on its own. A failed set leaves its box bold and its cache
            // unchanged, so ValuesAreDifferent stays true, and the other two values are still
            // tried.
            if (currentStepMinimum != MinimumNumUpDown.Value && device.SetFrequencyStepMinimum(state, (uint)MinimumNumUpDown.Value) == 0) {
                currentStepMinimum = (uint)MinimumNumUpDown.Value;
                MinimumNumUpDown.Font = new System.Drawing.Font(MinimumNumUpDown.Font, FontStyle.Regular);
            }
            if (currentStepMaximum != MaximumNumUpDown.Value && device.SetFrequencyStepMaximum(state, (uint)MaximumNumUpDown.Value) == 0) {
                currentStepMaximum = (uint)MaximumNumUpDown.Value;
                MaximumNumUpDown.Font = new System.Drawing.Font(MaximumNumUpDown.Font, FontStyle.Regular);
            }
            // The cast to ushort fits because the designer caps this box at 65535.
            if (currentTuningStepTime != TuningStepTimeNumUpDown.Value && device.SetTuningStepTime(state, (ushort)TuningStepTimeNumUpDown.Value) == 0) {
                currentTuningStepTime = (ushort)TuningStepTimeNumUpDown.Value;
                TuningStepTimeNumUpDown.Font = new System.Drawing.Font(TuningStepTimeNumUpDown.Font, FontStyle.Regular);
            }
        }

        /// <summary>
        /// Compares the cache with the boxes, so it reports edits that were never sent and edits
        /// the device rejected.
        /// </summary>
        public virtual bool ValuesAreDifferent()
        {
            if (currentStepMinimum != MinimumNumUpDown.Value) {
                return true;
            }
            if (currentStepMaximum != MaximumNumUpDown.Value) {
                return true;
            }
            if (currentTuningStepTime != TuningStepTimeNumUpDown.Value) {
                return true;
            }

            return false;
        }

        protected void OnValuesUpdated()
        {
            if (valuesUpdated != null) {
                valuesUpdated(this, EventArgs.Empty);
            }
        }

        protected virtual void MinimumNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Bold marks an edit that has not been sent; setting the value back to the cached one
            // clears the bold.
            if (currentStepMinimum != MinimumNumUpDown.Value) {
                MinimumNumUpDown.Font = new System.Drawing.Font(MinimumNumUpDown.Font, FontStyle.Bold);
            }
            else {
                MinimumNumUpDown.Font = new System.Drawing.Font(MinimumNumUpDown.Font, FontStyle.Regular);
            }
            OnValuesUpdated();
        }

        protected virtual void MaximumNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (currentStepMaximum != MaximumNumUpDown.Value) {
                MaximumNumUpDown.Font = new System.Drawing.Font(MaximumNumUpDown.Font, FontStyle.Bold);
            }
            else {
                MaximumNumUpDown.Font = new System.Drawing.Font(MaximumNumUpDown.Font, FontStyle.Regular);
            }
            OnValuesUpdated();
        }

        protected virtual void TuningStepTimeNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (currentTuningStepTime != TuningStepTimeNumUpDown.Value) {
                TuningStepTimeNumUpDown.Font = new System.Drawing.Font(TuningStepTimeNumUpDown.Font, FontStyle.Bold);
            }
            else {
                TuningStepTimeNumUpDown.Font = new System.Drawing.Font(TuningStepTimeNumUpDown.Font, FontStyle.Regular);
            }
            OnValuesUpdated();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
		
        /// <summary>
        /// Builds the group box with three label and box pairs and wires each box's ValueChanged to
        /// its handler. The Maximum settings limit user input to the ranges that the casts in Send
        /// expect.
        /// </summary>
        private void InitializeComponent()
        {
			this.FrequencyStepGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
			this.TuningStepTimeNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
			this.TuningStepTimeLabel = new VFP.Forms.BaseControls.AELabel();
			this.MaximumNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
			this.MaximumLabel = new VFP.Forms.BaseControls.AELabel();
			this.MinimumNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
			this.MinimumLabel = new VFP.Forms.BaseControls.AELabel();
			this.FrequencyStepGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.TuningStepTimeNumUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.MaximumNumUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.MinimumNumUpDown)).BeginInit();
			this.SuspendLayout();
			// 
			// FrequencyStepGroupBox
			// 
			this.FrequencyStepGroupBox.Controls.Add(this.TuningStepTimeNumUpDown);
			this.FrequencyStepGroupBox.Controls.Add(this.TuningStepTimeLabel);
			this.FrequencyStepGroupBox.Controls.Add(this.MaximumNumUpDown);
			this.FrequencyStepGroupBox.Controls.Add(this.MaximumLabel);
			this.FrequencyStepGroupBox.Controls.Add(this.MinimumNumUpDown);
			this.FrequencyStepGroupBox.Controls.Add(this.MinimumLabel);
			this.FrequencyStepGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.FrequencyStepGroupBox.Location = new System.Drawing.Point(0, 0);
			this.FrequencyStepGroupBox.Name = "FrequencyStepGroupBox";
			this.FrequencyStepGroupBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.FrequencyStepGroupBox.Size = new System.Drawing.Size(335, 95);
			this.FrequencyStepGroupBox.TabIndex = 1;
			this.FrequencyStepGroupBox.TabStop = false;
			this.FrequencyStepGroupBox.Text = "Frequency Step";
			// 
			// TuningStepTimeNumUpDown
			// 
			this.TuningStepTimeNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.TuningStepTimeNumUpDown.Location = new System.Drawing.Point(232, 70);
			this.TuningStepTimeNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
			this.TuningStepTimeNumUpDown.MonitorModeDependent = true;
			this.TuningStepTimeNumUpDown.Name = "TuningStepTimeNumUpDown";
			this.TuningStepTimeNumUpDown.Size = new System.Drawing.Size(97, 20);
			this.TuningStepTimeNumUpDown.TabIndex = 4;
			this.TuningStepTimeNumUpDown.ValueChanged += new System.EventHandler(this.TuningStepTimeNumUpDown_ValueChanged);
			// 
			// TuningStepTimeLabel
			// 
			this.TuningStepTimeLabel.AutoSize = true;
			this.TuningStepTimeLabel.Location = new System.Drawing.Point(15, 72);
			this.TuningStepTimeLabel.Name = "TuningStepTimeLabel";
			this.TuningStepTimeLabel.Size = new System.Drawing.Size(111, 13);
			this.TuningStepTimeLabel.TabIndex = 5;
			this.TuningStepTimeLabel.Text = "Tuning Step Time (µs)";
			// 
			// MaximumNumUpDown
			// 
			this.MaximumNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.MaximumNumUpDown.Location = new System.Drawing.Point(232, 44);
			this.MaximumNumUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
			this.MaximumNumUpDown.MonitorModeDependent = true;
			this.MaximumNumUpDown.Name = "MaximumNumUpDown";
			this.MaximumNumUpDown.Size = new System.Drawing.Size(97, 20);
			this.MaximumNumUpDown.TabIndex = 2;
			this.MaximumNumUpDown.ValueChanged += new System.EventHandler(this.MaximumNumUpDown_ValueChanged);
			// 
			// MaximumLabel
			// 
			this.MaximumLabel.AutoSize = true;
			this.MaximumLabel.Location = new System.Drawing.Point(15, 46);
			this.MaximumLabel.Name = "MaximumLabel";
			this.MaximumLabel.Size = new System.Drawing.Size(73, 13);
			this.MaximumLabel.TabIndex = 3;
			this.MaximumLabel.Text = "Maximum (Hz)";
			// 
			// MinimumNumUpDown
			// 
			this.MinimumNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.MinimumNumUpDown.Location = new System.Drawing.Point(232, 18);
			this.MinimumNumUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
			this.MinimumNumUpDown.MonitorModeDependent = true;
			this.MinimumNumUpDown.Name = "MinimumNumUpDown";
			this.MinimumNumUpDown.Size = new System.Drawing.Size(97, 20);
			this.MinimumNumUpDown.TabIndex = 1;
			this.MinimumNumUpDown.ValueChanged += new System.EventHandler(this.MinimumNumUpDown_ValueChanged);
			// 
			// MinimumLabel
			// 
			this.MinimumLabel.AutoSize = true;
			this.MinimumLabel.Location = new System.Drawing.Point(15, 20);
			this.MinimumLabel.Name = "MinimumLabel";
			this.MinimumLabel.Size = new System.Drawing.Size(70, 13);
			this.MinimumLabel.TabIndex = 1;
			this.MinimumLabel.Text = "Minimum (Hz)";
			// 
			// FrequencyStepMLPControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.FrequencyStepGroupBox);
			this.Name = "FrequencyStepControl";
			this.Size = new System.Drawing.Size(335, 95);
			this.FrequencyStepGroupBox.ResumeLayout(false);
			this.FrequencyStepGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.TuningStepTimeNumUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.MaximumNumUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.MinimumNumUpDown)).EndInit();
			this.ResumeLayout(false);

		}
    }
}
