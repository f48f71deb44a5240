/*
 * Shows a device's frequency step minimum, maximum and tuning step time in three numeric boxes,
 * and caches the values last read from or written to the device through IFrequencyStep. Read fills
 * the cache and the boxes. Each box's ValueChanged handler bolds the box while it differs from the
 * cache, and Send writes back only the differing values, restoring the regular font after each
 * successful write. ValuesAreDifferent makes the same comparisons, and Read and every edit raise
 * ValuesUpdated for the hosting page. Read and Send use the device field, which only the
 * one-argument constructor sets.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

using VFP.Forms.BaseControls;

namespace VFP.Forms.Configuration.Frequency
{
    /// <summary>
    /// Base control for Frequency Step configuration page
    /// </summary>
    public class FrequencyStepControl : UserControl,  IConfigurationPageControl
    {
        /// <summary>
        /// Source and target of every value; stays null when the parameterless constructor is used.
        /// </summary>
        private IFrequencyStep device;

        /// <summary>
        /// Backing delegate for ValuesUpdated; OnValuesUpdated is the path that raises it here.
        /// </summary>
        protected EventHandler valuesUpdated;

        /// <summary>
        /// Cached device values: the last value read or successfully written, 0 until Read
        /// succeeds. Bold state, ValuesAreDifferent and Send all compare the boxes against these.
        /// </summary>
        protected uint currentStepMinimum, currentStepMaximum;
        protected ushort currentTuningStepTime;

        /// <summary>
        /// True only while Read is filling the boxes, so code reacting to the resulting changes can
        /// tell a device load from a user edit.
        /// </summary>
        public bool ReadFlag { get; protected set; }

        /// <summary>
        /// Always false here; subclasses may override it.
        /// </summary>
        public virtual bool ReadOnly
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// The add accessor skips a delegate already in the invocation list, so subscribing the
        /// same handler twice still gives one call per raise.
        /// </summary>
        public event EventHandler ValuesUpdated
        {
            add
            {
                if(valuesUpdated == null || !valuesUpdated.GetInvocationList().Contains(value))
                { 
                    valuesUpdated += value;
                }
            }
            remove
            {
                valuesUpdated -= value;
            }
        }

        private System.ComponentModel.IContainer components = null;      

        /// <summary>
        /// Creates a new instance of a <see cref="FrequencyStepControl"/>
        /// </summary>
        public FrequencyStepControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Creates a new instance of a <see cref="FrequencyStepControl"/>
        /// </summary>
        /// <param name="_device"></param>

        public FrequencyStepControl(IFrequencyStep _device)
        {
            this.InitializeComponent();
            this.device = _device;
        }

        public virtual void Read()
        {
            ReadFlag = true;
            // A return of 0 counts as success; any other value leaves that box as it was. Setting
            // Value fires the box's handler, which finds it equal to the just-filled cache and
            // keeps the regular font.
            if (device.GetFrequencyStepMinimum(ref currentStepMinimum) == 0)
            {
                this.MinimumNumUpDown.Value = currentStepMinimum;
            }
            if (device.GetFrequencyStepMaximum(ref currentStepMaximum) == 0)
            {
                this.MaximumNumUpDown.Value = currentStepMaximum;
            }
            if (device.GetTuningStepTime(ref currentTuningStepTime) == 0)
            {
                this.TuningStepTimeNumUpDown.Value = currentTuningStepTime;
            }
            // Cleared before the single closing notification, so subscribers see that raise as a
            // finished read.
            ReadFlag = false;
            OnValuesUpdated();
        }

        /// <summary>
        /// Writes in the order minimum, maximum, step time, and only where a box differs from the
        /// cache. A failed setter leaves the cache and the bold font, so the box still counts as
        /// different and a later Send retries it.
        /// </summary>
        public virtual void Send()
        {
            if(currentStepMinimum != this.MinimumNumUpDown.Value)
            {
                if(device.SetFrequencyStepMinimum((uint)this.MinimumNumUpDown.Value) == 0)
                {
                    currentStepMinimum = (uint)this.MinimumNumUpDown.Value;
                    this.MinimumNumUpDown.Font = new Font(this.MinimumNumUpDown.Font, FontStyle.Regular);
                }
            }
            if (currentStepMaximum != this.MaximumNumUpDown.Value)
            {
                if (device.SetFrequencyStepMaximum((uint)this.MaximumNumUpDown.Value) == 0)
                {
                    currentStepMaximum = (uint)this.MaximumNumUpDown.Value;
                    this.MaximumNumUpDown.Font = new Font(this.MaximumNumUpDown.Font, FontStyle.Regular);
                }
            }
            // The box's Maximum of 65535 keeps the ushort cast in range.
            if (currentTuningStepTime != this.TuningStepTimeNumUpDown.Value)
            {
                if (device.SetTuningStepTime((ushort)this.TuningStepTimeNumUpDown.Value) == 0)
                {
                    currentTuningStepTime = (ushort)this.TuningStepTimeNumUpDown.Value;
                    this.TuningStepTimeNumUpDown.Font = new Font(this.TuningStepTimeNumUpDown.Font, FontStyle.Regular);
                }
            }
        }

        /// <summary>
        /// Returns true on the first box that differs from its cached value, using the same pairs
        /// Send checks.
        /// </summary>
        public virtual bool ValuesAreDifferent()
        {
            if(currentStepMinimum != this.MinimumNumUpDown.Value)
            {
                return true;
            }
            if(currentStepMaximum != this.MaximumNumUpDown.Value)
            {
                return true;
            }
            if(currentTuningStepTime != this.TuningStepTimeNumUpDown.Value)
            {
                return true;
            }
            return false;
        }

        protected void OnValuesUpdated()
        {
            if(valuesUpdated != null)
            {
                valuesUpdated(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Bold marks an unsent edit; going back to the cached value, for example typing 100 again
        /// after 100 was read, restores the regular font. Every call raises ValuesUpdated,
        /// including those triggered by Read.
        /// </summary>
        protected virtual void MinimumNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (currentStepMinimum != this.MinimumNumUpDown.Value)
            {
                this.MinimumNumUpDown.Font = new Font(this.MinimumNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                this.MinimumNumUpDown.Font = new Font(this.MinimumNumUpDown.Font, FontStyle.Regular);
            }
            OnValuesUpdated();
        }

        protected virtual void MaximumNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (currentStepMaximum != this.MaximumNumUpDown.Value)
            {
                this.MaximumNumUpDown.Font = new Font(this.MaximumNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                this.MaximumNumUpDown.Font = new Font(this.MaximumNumUpDown.Font, FontStyle.Regular);
            }
            OnValuesUpdated();
        }

        protected virtual void TuningStepTimeNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (currentTuningStepTime != this.TuningStepTimeNumUpDown.Value)
            {
                this.TuningStepTimeNumUpDown.Font = new Font(this.TuningStepTimeNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                this.TuningStepTimeNumUpDown.Font = new Font(this.TuningStepTimeNumUpDown.Font, FontStyle.Regular);
            }
            OnValuesUpdated();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so only base disposal runs unless
            // something sets it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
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
            // FrequencyStepControl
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
        #endregion

        #region Automation Designer generated code        

        /// <summary>
        /// Protected so subclasses can reach the boxes and labels the methods above read and write.
        /// </summary>
        protected VFP.Forms.BaseControls.AEGroupBox FrequencyStepGroupBox;
        protected VFP.Forms.BaseControls.AENumericUpDown TuningStepTimeNumUpDown;
        protected VFP.Forms.BaseControls.AELabel TuningStepTimeLabel;
        protected VFP.Forms.BaseControls.AENumericUpDown MaximumNumUpDown;
        protected VFP.Forms.BaseControls.AELabel MaximumLabel;
        protected VFP.Forms.BaseControls.AENumericUpDown MinimumNumUpDown;
        protected VFP.Forms.BaseControls.AELabel MinimumLabel;
        #endregion


    }
}
