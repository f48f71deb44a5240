/*
 * Adds minimum and maximum frequency step fields to the fast ignition tuning panel and keeps them
 * in step with a device through IFastIgnitionTuningStepBounds. Read loads the base fields first,
 * then fetches both bounds into cached fields and shows them. Send writes the base fields first,
 * then writes each bound that differs from its cache. The caches are the reference for change
 * tracking: the ValueChanged handlers make a field bold when it differs from its cache, and
 * ValuesAreDifferent reports such a difference. A device call counts as successful only when it
 * returns 0.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VFP.Forms.Configuration.Frequency
{
    public class FastIgnitionTuningStepBoundsControl : FastIgnitionTuningControl
    {
        /// <summary>
        /// Holds the same object that is passed to the base constructor, typed to reach the step
        /// bound calls; it stays null when the parameterless constructor is used.
        /// </summary>
        IFastIgnitionTuningStepBounds device;

        /// <summary>
        /// Last value read from or accepted by the device; the controls are compared against these
        /// for bold fonts, Send writes and ValuesAreDifferent.
        /// </summary>
        protected uint currentStepMinimum;
        protected uint currentStepMaximum;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Leaves device null, and Read and Send dereference it, so those two need the constructor
        /// that takes a device.
        /// </summary>
        public FastIgnitionTuningStepBoundsControl()
        {
            InitializeComponent();
        }
        public FastIgnitionTuningStepBoundsControl(IFastIgnitionTuningStepBounds _device) : base(_device)
        {
            InitializeComponent();
            device = _device;
        }

        public override void Read()
        {
            base.Read();
            ReadFlag = true;
            // The device writes into the cache by ref before the control is set, so the
            // ValueChanged handler finds them equal and keeps a regular font; on a nonzero result
            // the control keeps its previous value.
            if (device.GetFastIgnitionStepMinimum(ref currentStepMinimum) == 0)
            {
                FrequencyStepMinNumUpDown.Value = currentStepMinimum;
            }

            if (device.GetFastIgnitionStepMaximum(ref currentStepMaximum) == 0)
            {
                FrequencyStepMaxNumUpDown.Value = currentStepMaximum;
            }
            ReadFlag = false;

            OnValuesUpdated();
        }

        public override void Send()
        {
            // The base fields are written before the step bounds, and each write below is
            // independent, so one failed write does not stop the next.
            base.Send();

            // Only changed values are written, as the uint that the device takes.
            if (currentStepMinimum != FrequencyStepMinNumUpDown.Value && device.SetFastIgnitionStepMinimum((uint)FrequencyStepMinNumUpDown.Value) == 0)
            {
                // The cache changes only on a 0 result; after a failed write the field stays bold
                // and ValuesAreDifferent keeps returning true, so the next Send tries it again.
                currentStepMinimum = (uint)FrequencyStepMinNumUpDown.Value;
                FrequencyStepMinNumUpDown.Font = new Font(FrequencyStepMinNumUpDown.Font, FontStyle.Regular);
            }

            if (currentStepMaximum != FrequencyStepMaxNumUpDown.Value && device.SetFastIgnitionStepMaximum((uint)FrequencyStepMaxNumUpDown.Value) == 0)
            {
                currentStepMaximum = (uint)FrequencyStepMaxNumUpDown.Value;
                FrequencyStepMaxNumUpDown.Font = new Font(FrequencyStepMaxNumUpDown.Font, FontStyle.Regular);
            }
        }

        public override bool ValuesAreDifferent()
        {
            // The uint caches convert exactly to decimal for this comparison: with cache 500, a
            // control value of 500 is equal and 501 differs.
            if (currentStepMaximum != FrequencyStepMaxNumUpDown.Value)
                return true;
            if (currentStepMinimum != FrequencyStepMinNumUpDown.Value)
                return true;
            return base.ValuesAreDifferent();
        }

        /// <summary>
        /// Bold marks an edit not yet sent, and setting the control back to the cached value
        /// restores the regular font; this also runs for values set by Read.
        /// </summary>
        private void FrequencyStepMinNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (currentStepMinimum != FrequencyStepMinNumUpDown.Value)
            {
                FrequencyStepMinNumUpDown.Font = new Font(FrequencyStepMinNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                FrequencyStepMinNumUpDown.Font = new Font(FrequencyStepMinNumUpDown.Font, FontStyle.Regular);
            }
            OnValuesUpdated();
        }

        private void FrequencyStepMaxNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (currentStepMaximum != FrequencyStepMaxNumUpDown.Value)
            {
                FrequencyStepMaxNumUpDown.Font = new Font(FrequencyStepMaxNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                FrequencyStepMaxNumUpDown.Font = new Font(FrequencyStepMaxNumUpDown.Font, FontStyle.Regular);
            }
            OnValuesUpdated();
        }

        #region Designer Generated Code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adds the two step bound controls below the inherited fields at y 146 and 172 and brings
        /// them to the front of the group box.
        /// </summary>
        private void InitializeComponent()
        {
            this.FrequencyStepMaxNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.FrequencyStepMaxLabel = new VFP.Forms.BaseControls.AELabel();
            this.FrequencyStepMinNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.FrequencyStepMinLabel = new VFP.Forms.BaseControls.AELabel();
            ((System.ComponentModel.ISupportInitialize)(this.TuningStepTimeNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxTuningCountNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StartDelayNumUpDown)).BeginInit();
            this.FastIgnitionGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RampTimeNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SweepTimeNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FrequencyStepMaxNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FrequencyStepMinNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // TuningStepTimeNumUpDown
            // 
            this.TuningStepTimeNumUpDown.Location = new System.Drawing.Point(197, 118);
            this.TuningStepTimeNumUpDown.Size = new System.Drawing.Size(97, 20);
            // 
            // MaxTuningCountNumUpDown
            // 
            this.MaxTuningCountNumUpDown.Location = new System.Drawing.Point(197, 92);
            this.MaxTuningCountNumUpDown.Size = new System.Drawing.Size(97, 20);
            // 
            // StartDelayNumUpDown
            // 
            this.StartDelayNumUpDown.Location = new System.Drawing.Point(197, 66);
            this.StartDelayNumUpDown.Size = new System.Drawing.Size(97, 20);
            // 
            // FastIgnitionGroupBox
            // 
            this.FastIgnitionGroupBox.Controls.Add(this.FrequencyStepMaxNumUpDown);
            this.FastIgnitionGroupBox.Controls.Add(this.FrequencyStepMaxLabel);
            this.FastIgnitionGroupBox.Controls.Add(this.FrequencyStepMinNumUpDown);
            this.FastIgnitionGroupBox.Controls.Add(this.FrequencyStepMinLabel);
            this.FastIgnitionGroupBox.Size = new System.Drawing.Size(300, 193);
            this.FastIgnitionGroupBox.Controls.SetChildIndex(this.SweepTimeLabel, 0);
            this.FastIgnitionGroupBox.Controls.SetChildIndex(this.RampTimeLabel, 0);
            this.FastIgnitionGroupBox.Controls.SetChildIndex(this.SweepTimeNumUpDown, 0);
            this.FastIgnitionGroupBox.Controls.SetChildIndex(this.RampTimeNumUpDown, 0);
            this.FastIgnitionGroupBox.Controls.SetChildIndex(this.StartDelayLabel, 0);
            this.FastIgnitionGroupBox.Controls.SetChildIndex(this.StartDelayNumUpDown, 0);
            this.FastIgnitionGroupBox.Controls.SetChildIndex(this.MaxTuningCountLabel, 0);
            this.FastIgnitionGroupBox.Controls.SetChildIndex(this.MaxTuningCountNumUpDown, 0);
            this.FastIgnitionGroupBox.Controls.SetChildIndex(this.TuningStepTimeLabel, 0);
            this.FastIgnitionGroupBox.Controls.SetChildIndex(this.TuningStepTimeNumUpDown, 0);
            this.FastIgnitionGroupBox.Controls.SetChildIndex(this.FrequencyStepMinLabel, 0);
            this.FastIgnitionGroupBox.Controls.SetChildIndex(this.FrequencyStepMinNumUpDown, 0);
            this.FastIgnitionGroupBox.Controls.SetChildIndex(this.FrequencyStepMaxLabel, 0);
            this.FastIgnitionGroupBox.Controls.SetChildIndex(this.FrequencyStepMaxNumUpDown, 0);
            // 
            // RampTimeNumUpDown
            // 
            this.RampTimeNumUpDown.Location = new System.Drawing.Point(197, 40);
            this.RampTimeNumUpDown.Size = new System.Drawing.Size(97, 20);
            // 
            // SweepTimeNumUpDown
            // 
            this.SweepTimeNumUpDown.Location = new System.Drawing.Point(197, 14);
            this.SweepTimeNumUpDown.Size = new System.Drawing.Size(97, 20);
            // 
            // FrequencyStepMaxNumUpDown
            // 
            this.FrequencyStepMaxNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.FrequencyStepMaxNumUpDown.Location = new System.Drawing.Point(197, 172);
            this.FrequencyStepMaxNumUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.FrequencyStepMaxNumUpDown.MonitorModeDependent = true;
            this.FrequencyStepMaxNumUpDown.Name = "FrequencyStepMaxNumUpDown";
            this.FrequencyStepMaxNumUpDown.Size = new System.Drawing.Size(97, 20);
            this.FrequencyStepMaxNumUpDown.TabIndex = 19;
            this.FrequencyStepMaxNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.FrequencyStepMaxNumUpDown.ValueChanged += new System.EventHandler(this.FrequencyStepMaxNumUpDown_ValueChanged);
            // 
            // FrequencyStepMaxLabel
            // 
            this.FrequencyStepMaxLabel.AutoSize = true;
            this.FrequencyStepMaxLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.FrequencyStepMaxLabel.Location = new System.Drawing.Point(6, 172);
            this.FrequencyStepMaxLabel.Name = "FrequencyStepMaxLabel";
            this.FrequencyStepMaxLabel.Size = new System.Drawing.Size(151, 13);
            this.FrequencyStepMaxLabel.TabIndex = 18;
            this.FrequencyStepMaxLabel.Text = "Frequency Step Maximum (Hz)";
            // 
            // FrequencyStepMinNumUpDown
            // 
            this.FrequencyStepMinNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.FrequencyStepMinNumUpDown.Location = new System.Drawing.Point(197, 146);
            this.FrequencyStepMinNumUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.FrequencyStepMinNumUpDown.MonitorModeDependent = true;
            this.FrequencyStepMinNumUpDown.Name = "FrequencyStepMinNumUpDown";
            this.FrequencyStepMinNumUpDown.Size = new System.Drawing.Size(97, 20);
            this.FrequencyStepMinNumUpDown.TabIndex = 17;
            this.FrequencyStepMinNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.FrequencyStepMinNumUpDown.ValueChanged += new System.EventHandler(this.FrequencyStepMinNumUpDown_ValueChanged);
            // 
            // FrequencyStepMinLabel
            // 
            this.FrequencyStepMinLabel.AutoSize = true;
            this.FrequencyStepMinLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.FrequencyStepMinLabel.Location = new System.Drawing.Point(6, 146);
            this.FrequencyStepMinLabel.Name = "FrequencyStepMinLabel";
            this.FrequencyStepMinLabel.Size = new System.Drawing.Size(148, 13);
            this.FrequencyStepMinLabel.TabIndex = 16;
            this.FrequencyStepMinLabel.Text = "Frequency Step Minimum (Hz)";
            // 
            // FastIgnitionTuningStepBoundsControl
            // 
            this.Name = "FastIgnitionTuningStepBoundsControl";
            this.Size = new System.Drawing.Size(300, 193);
            ((System.ComponentModel.ISupportInitialize)(this.TuningStepTimeNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxTuningCountNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StartDelayNumUpDown)).EndInit();
            this.FastIgnitionGroupBox.ResumeLayout(false);
            this.FastIgnitionGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RampTimeNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SweepTimeNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FrequencyStepMaxNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FrequencyStepMinNumUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #region Controls

        protected VFP.Forms.BaseControls.AENumericUpDown FrequencyStepMaxNumUpDown;
        protected VFP.Forms.BaseControls.AELabel FrequencyStepMaxLabel;
        protected VFP.Forms.BaseControls.AENumericUpDown FrequencyStepMinNumUpDown;
        protected VFP.Forms.BaseControls.AELabel FrequencyStepMinLabel;

        #endregion Controls

        #endregion Designer Generated Code
    }
}
