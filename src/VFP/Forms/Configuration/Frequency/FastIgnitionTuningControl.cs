/*
 * Reads and writes three device-wide fast-ignition values (start delay, max tuning count and
 * tuning step time) on top of the inherited sweep and ramp fields. Read fills each cached field by
 * reference and then its control. Send writes each control that differs from its cache, and moves
 * the cache only when the device returns zero. The ValueChanged handlers bold edited controls and
 * raise OnValuesUpdated, and ValuesAreDifferent reports pending edits from the same comparisons.
 * The caches and controls are protected, so derived panels can reuse them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Configuration.Frequency
{
    /// <summary>
    /// Adds start delay, max tuning count and tuning step time to the fast-ignition panel without
    /// any state argument, so one set of values applies to the whole device.
    /// </summary>
    public class FastIgnitionTuningControl : FastIgnitionControl
    {
        /// <summary>
        /// Holds the same object passed to the base constructor, typed as IFastIgnitionTuning. The
        /// parameterless constructor leaves it null, so Read and Send need the other constructor.
        /// </summary>
        private IFastIgnitionTuning device;
        /// <summary>
        /// Cached values last read from or accepted by the device; comparing them with the controls
        /// marks edits in bold and decides what Send writes.
        /// </summary>
        protected uint currentStartDelay;
        /// <summary>
        /// These and currentStartDelay start at zero, matching the controls' designer value of
        /// zero, so a fresh panel shows no field as edited before the first Read.
        /// </summary>
        protected uint currentMaxCount;
        protected uint currentStepTime;

        private System.ComponentModel.IContainer components;
        protected AENumericUpDown TuningStepTimeNumUpDown;
        protected AELabel TuningStepTimeLabel;
        protected AENumericUpDown MaxTuningCountNumUpDown;
        protected AELabel MaxTuningCountLabel;
        protected AENumericUpDown StartDelayNumUpDown;
        protected AELabel StartDelayLabel;

        public FastIgnitionTuningControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes the device up so the base panel loads and writes its own sweep and ramp fields.
        /// </summary>
        public FastIgnitionTuningControl(IFastIgnitionTuning _device) : base(_device)
        {
            InitializeComponent();
            device = _device;
        }

        /// <summary>
        /// The base read runs first so its fields are loaded before this class fills its own;
        /// ReadFlag is set again here because the base call clears it.
        /// </summary>
        public override void Read()
        {
            base.Read();
            ReadFlag = true;
            // On success the getter updates the cache through ref before the control is set. The
            // ValueChanged that follows then finds them equal and sets the regular font, which
            // clears bold from an unsent edit.
            if (device.GetFastIgnitionStartDelay(ref currentStartDelay) == 0)
            {
                StartDelayNumUpDown.Value = currentStartDelay;
            }

            if (device.GetFastIgnitionMaxTuningCount(ref currentMaxCount) == 0)
            {
                MaxTuningCountNumUpDown.Value = currentMaxCount;
            }

            if (device.GetFastIgnitionTuningStepTime(ref currentStepTime) == 0)
            {
                TuningStepTimeNumUpDown.Value = currentStepTime;
            }
            ReadFlag = false;
            // Each field whose value changed has already raised OnValuesUpdated through its
            // handler; this final call reports the loaded set even when nothing changed.
            OnValuesUpdated();
        }

        public override void Send()
        {
            // Base fields are written before this class's fields, giving a fixed order of device
            // writes.
            base.Send();

            if (currentStartDelay != StartDelayNumUpDown.Value)
            {
                // The control allows values above 65535, and the cast to uint keeps the full
                // value, so 70000 is sent and cached as 70000.
                if (device.SetFastIgnitionStartDelay((uint)StartDelayNumUpDown.Value) == 0)
                {
                    // Example: the device returns nonzero for 70000, so the cache keeps its old
                    // value, the field stays bold, and the next Send tries again.
                    currentStartDelay = (uint)StartDelayNumUpDown.Value;
                    // The font is rebuilt from the current one, so only the style changes while
                    // family and size are kept.
                    StartDelayNumUpDown.Font = new Font(StartDelayNumUpDown.Font, FontStyle.Regular);
                }
            }

            if (currentMaxCount != MaxTuningCountNumUpDown.Value)
            {
                if (device.SetFastIgnitionMaxTuningCount((uint)MaxTuningCountNumUpDown.Value) == 0)
                {
                    currentMaxCount = (uint)MaxTuningCountNumUpDown.Value;
                    MaxTuningCountNumUpDown.Font = new Font(MaxTuningCountNumUpDown.Font, FontStyle.Regular);
                }
            }

            if (currentStepTime != TuningStepTimeNumUpDown.Value)
            {
                if (device.SetFastIgnitionTuningStepTime((uint)TuningStepTimeNumUpDown.Value) == 0)
                {
                    currentStepTime = (uint)TuningStepTimeNumUpDown.Value;
                    TuningStepTimeNumUpDown.Font = new Font(TuningStepTimeNumUpDown.Font, FontStyle.Regular);
                }
            }
        }

        /// <summary>
        /// True as soon as any one field differs from its cached value; only when none here do is
        /// the base class asked.
        /// </summary>
        public override bool ValuesAreDifferent()
        {
            // Example: with a cache of 50 and a control showing 80, this returns true without
            // asking the base.
            if (currentStartDelay != StartDelayNumUpDown.Value)
            {
                return true;
            }
            if (currentMaxCount != MaxTuningCountNumUpDown.Value)
            {
                return true;
            }
            if (currentStepTime != TuningStepTimeNumUpDown.Value)
            {
                return true;
            }
            return base.ValuesAreDifferent();
        }

        /// <summary>
        /// Bold marks a value that has not yet been written; setting the control back to the cached
        /// value restores the regular font without a device call.
        /// </summary>
        protected virtual void StartDelayNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (currentStartDelay != StartDelayNumUpDown.Value)
            {
                StartDelayNumUpDown.Font = new Font(StartDelayNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                StartDelayNumUpDown.Font = new Font(StartDelayNumUpDown.Font, FontStyle.Regular);
            }
            // Raised on every change, whether an edit or a return to the cached value, so
            // listeners see the bold state flip in both directions.
            OnValuesUpdated();
        }

        /// <summary>
        /// Same bold rule as the start delay handler, compared against currentMaxCount.
        /// </summary>
        protected virtual void MaxTuningCountNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (currentMaxCount != MaxTuningCountNumUpDown.Value)
            {
                MaxTuningCountNumUpDown.Font = new Font(MaxTuningCountNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                MaxTuningCountNumUpDown.Font = new Font(MaxTuningCountNumUpDown.Font, FontStyle.Regular);
            }
            OnValuesUpdated();
        }

        /// <summary>
        /// Same rule again, compared against currentStepTime.
        /// </summary>
        protected virtual void TuningStepTimeNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (currentStepTime != TuningStepTimeNumUpDown.Value)
            {
                TuningStepTimeNumUpDown.Font = new Font(TuningStepTimeNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                TuningStepTimeNumUpDown.Font = new Font(TuningStepTimeNumUpDown.Font, FontStyle.Regular);
            }
            OnValuesUpdated();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adds this class's three fields to the inherited group box and moves the inherited sweep
        /// and ramp fields up to make room. SetChildIndex with 0 places each control at the front,
        /// so the last one set ends up first in the z-order.
        /// </summary>
        private void InitializeComponent()
        {
            this.TuningStepTimeNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.TuningStepTimeLabel = new VFP.Forms.BaseControls.AELabel();
            this.MaxTuningCountNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.MaxTuningCountLabel = new VFP.Forms.BaseControls.AELabel();
            this.StartDelayNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.StartDelayLabel = new VFP.Forms.BaseControls.AELabel();
            this.FastIgnitionGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RampTimeNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SweepTimeNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TuningStepTimeNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxTuningCountNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StartDelayNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // FastIgnitionGroupBox
            // 
            this.FastIgnitionGroupBox.Controls.Add(this.TuningStepTimeNumUpDown);
            this.FastIgnitionGroupBox.Controls.Add(this.TuningStepTimeLabel);
            this.FastIgnitionGroupBox.Controls.Add(this.MaxTuningCountNumUpDown);
            this.FastIgnitionGroupBox.Controls.Add(this.MaxTuningCountLabel);
            this.FastIgnitionGroupBox.Controls.Add(this.StartDelayNumUpDown);
            this.FastIgnitionGroupBox.Controls.Add(this.StartDelayLabel);
            this.FastIgnitionGroupBox.Size = new System.Drawing.Size(300, 142);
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
            this.RampTimeNumUpDown.Location = new System.Drawing.Point(197, 40);
            this.RampTimeNumUpDown.Size = new System.Drawing.Size(97, 20);
            this.SweepTimeNumUpDown.Location = new System.Drawing.Point(197, 14);
            this.SweepTimeNumUpDown.Size = new System.Drawing.Size(97, 20);
            // 
            // TuningStepTimeNumUpDown
            // 
            this.TuningStepTimeNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TuningStepTimeNumUpDown.Location = new System.Drawing.Point(197, 118);
            this.TuningStepTimeNumUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.TuningStepTimeNumUpDown.MonitorModeDependent = true;
            this.TuningStepTimeNumUpDown.Name = "TuningStepTimeNumUpDown";
            this.TuningStepTimeNumUpDown.Size = new System.Drawing.Size(97, 20);
            this.TuningStepTimeNumUpDown.TabIndex = 15;
            this.TuningStepTimeNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.TuningStepTimeNumUpDown.ValueChanged += new System.EventHandler(this.TuningStepTimeNumUpDown_ValueChanged);
            // 
            // TuningStepTimeLabel
            // 
            this.TuningStepTimeLabel.AutoSize = true;
            this.TuningStepTimeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.TuningStepTimeLabel.Location = new System.Drawing.Point(6, 120);
            this.TuningStepTimeLabel.Name = "TuningStepTimeLabel";
            this.TuningStepTimeLabel.Size = new System.Drawing.Size(111, 13);
            this.TuningStepTimeLabel.TabIndex = 14;
            this.TuningStepTimeLabel.Text = "Tuning Step Time (μs)";
            // 
            // MaxTuningCountNumUpDown
            // 
            this.MaxTuningCountNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.MaxTuningCountNumUpDown.Location = new System.Drawing.Point(197, 92);
            this.MaxTuningCountNumUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.MaxTuningCountNumUpDown.MonitorModeDependent = true;
            this.MaxTuningCountNumUpDown.Name = "MaxTuningCountNumUpDown";
            this.MaxTuningCountNumUpDown.Size = new System.Drawing.Size(97, 20);
            this.MaxTuningCountNumUpDown.TabIndex = 13;
            this.MaxTuningCountNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.MaxTuningCountNumUpDown.ValueChanged += new System.EventHandler(this.MaxTuningCountNumUpDown_ValueChanged);
            // 
            // MaxTuningCountLabel
            // 
            this.MaxTuningCountLabel.AutoSize = true;
            this.MaxTuningCountLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.MaxTuningCountLabel.Location = new System.Drawing.Point(6, 94);
            this.MaxTuningCountLabel.Name = "MaxTuningCountLabel";
            this.MaxTuningCountLabel.Size = new System.Drawing.Size(94, 13);
            this.MaxTuningCountLabel.TabIndex = 12;
            this.MaxTuningCountLabel.Text = "Max Tuning Count";
            // 
            // StartDelayNumUpDown
            // 
            this.StartDelayNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.StartDelayNumUpDown.Location = new System.Drawing.Point(197, 66);
            this.StartDelayNumUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.StartDelayNumUpDown.MonitorModeDependent = true;
            this.StartDelayNumUpDown.Name = "StartDelayNumUpDown";
            this.StartDelayNumUpDown.Size = new System.Drawing.Size(97, 20);
            this.StartDelayNumUpDown.TabIndex = 11;
            this.StartDelayNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.StartDelayNumUpDown.ValueChanged += new System.EventHandler(this.StartDelayNumUpDown_ValueChanged);
            // 
            // StartDelayLabel
            // 
            this.StartDelayLabel.AutoSize = true;
            this.StartDelayLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.StartDelayLabel.Location = new System.Drawing.Point(6, 68);
            this.StartDelayLabel.Name = "StartDelayLabel";
            this.StartDelayLabel.Size = new System.Drawing.Size(81, 13);
            this.StartDelayLabel.TabIndex = 10;
            this.StartDelayLabel.Text = "Start Delay (ms)";
            // 
            // FastIgnitionTuningControl
            // 
            this.Name = "FastIgnitionTuningControl";
            this.Size = new System.Drawing.Size(300, 142);
            this.FastIgnitionGroupBox.ResumeLayout(false);
            this.FastIgnitionGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RampTimeNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SweepTimeNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TuningStepTimeNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxTuningCountNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StartDelayNumUpDown)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
