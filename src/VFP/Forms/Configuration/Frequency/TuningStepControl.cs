/*
 * Shows a device's minimum tuning step and initial fine tuning step in two numeric boxes, caching
 * the values last read from or written to the device through ITuningStep. Read fills the cache and
 * the boxes, each box's ValueChanged handler bolds it while it differs from the cache, and Send
 * writes back only the differing values, restoring the regular font after each successful write.
 * ValuesAreDifferent makes the same comparisons, and Read and every edit raise ValuesUpdated for
 * the hosting page. Read and Send use the device field, which only the one-argument constructor
 * sets.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

using VFP.Forms.BaseControls;

namespace VFP.Forms.Configuration.Frequency
{
    /// <summary>
    /// Base control for Tuning Step configuration page
    /// </summary>
    public class TuningStepControl : UserControl, IConfigurationPageControl
    {
        /// <summary>
        /// Stays null when the parameterless constructor is used.
        /// </summary>
        private ITuningStep device;

        protected EventHandler valuesUpdated;

        /// <summary>
        /// Last values read or successfully written, 0 until Read succeeds; boldness,
        /// ValuesAreDifferent and Send compare the boxes against these.
        /// </summary>
        protected uint currentMinStep, currentFineStep;

        /// <summary>
        /// True only during Read, so reactions to the box changes it causes can be told apart from
        /// user edits.
        /// </summary>
        public bool ReadFlag { get; protected set; }

        public virtual bool ReadOnly
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Ignores a delegate that is already subscribed, so adding the same handler twice still
        /// gives one call per raise.
        /// </summary>
        public event EventHandler ValuesUpdated
        {
            add
            {
                if (valuesUpdated == null || !valuesUpdated.GetInvocationList().Contains(value))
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
        /// Creates a new instance of a <see cref="TuningStepControl"/>
        /// </summary>
        public TuningStepControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Creates a new instance of a <see cref="TuningStepControl"/>
        /// </summary>
        /// <param name="_device"></param>
        public TuningStepControl(ITuningStep _device)
        {
            this.InitializeComponent();
            this.device = _device;
        }

        public virtual void Read()
        {
            ReadFlag = true;

            // A return of 0 counts as success; otherwise the box keeps its contents. Setting Value
            // fires the handler, which sees box and cache equal and keeps the regular font.
            if (device.GetMinimumTuningStep(ref currentMinStep) == 0)
            {
                this.MinimumTuningStepNumUpDown.Value = currentMinStep;
            }
            if (device.GetInitialFineTuningStep(ref currentFineStep) == 0)
            {
                this.InitialFineTuningStepNumUpDown.Value = currentFineStep;
            }

            // Cleared before the closing notification, so subscribers see it as a finished read.
            ReadFlag = false;

            OnValuesUpdated();
        }

        /// <summary>
        /// Minimum step is written first, then fine step, each only if its box differs from the
        /// cache. On a non-zero return the cache and bold font stay, so the box still counts as
        /// different and the next Send tries again.
        /// </summary>
        public virtual void Send()
        {
            if (currentMinStep != this.MinimumTuningStepNumUpDown.Value)
            {
                if (device.SetMinimumTuningStep((uint)this.MinimumTuningStepNumUpDown.Value) == 0)
                {
                    currentMinStep = (uint)this.MinimumTuningStepNumUpDown.Value;
                    this.MinimumTuningStepNumUpDown.Font = new Font(this.MinimumTuningStepNumUpDown.Font, FontStyle.Regular);
                }
            }
            if (currentFineStep != this.InitialFineTuningStepNumUpDown.Value)
            {
                if (device.SetInitialFineTuningStep((uint)this.InitialFineTuningStepNumUpDown.Value) == 0)
                {
                    currentFineStep = (uint)this.InitialFineTuningStepNumUpDown.Value;
                    this.InitialFineTuningStepNumUpDown.Font = new Font(this.InitialFineTuningStepNumUpDown.Font, FontStyle.Regular);
                }
            }
        }

        /// <summary>
        /// True as soon as either box differs from its cached value.
        /// </summary>
        public virtual bool ValuesAreDifferent()
        {
            if (currentMinStep != this.MinimumTuningStepNumUpDown.Value)
            {
                return true;
            }
            if (currentFineStep != this.InitialFineTuningStepNumUpDown.Value)
            {
                return true;
            }
            return false;
        }

        protected void OnValuesUpdated()
        {
            if (valuesUpdated != null)
            {
                valuesUpdated(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Bold means the box holds an unsent edit; typing the cached value back, say 50 after 50
        /// was read, returns it to regular. Each call raises ValuesUpdated.
        /// </summary>
        protected virtual void InitialFineTuningStepNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (currentFineStep != this.InitialFineTuningStepNumUpDown.Value)
            {
                this.InitialFineTuningStepNumUpDown.Font = new Font(this.InitialFineTuningStepNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                this.InitialFineTuningStepNumUpDown.Font = new Font(this.InitialFineTuningStepNumUpDown.Font, FontStyle.Regular);
            }
            OnValuesUpdated();
        }

        protected virtual void MinimumTuningStepNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (currentMinStep != this.MinimumTuningStepNumUpDown.Value)
            {
                this.MinimumTuningStepNumUpDown.Font = new Font(this.MinimumTuningStepNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                this.MinimumTuningStepNumUpDown.Font = new Font(this.MinimumTuningStepNumUpDown.Font, FontStyle.Regular);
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
            this.TuningStepGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.InitialFineTuningStepNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.InitialFineTuningStepLabel = new VFP.Forms.BaseControls.AELabel();
            this.MinimumTuningStepNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.MinimumTuningStepLabel = new VFP.Forms.BaseControls.AELabel();
            this.TuningStepGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.InitialFineTuningStepNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinimumTuningStepNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // TuningStepGroupBox
            // 
            this.TuningStepGroupBox.BorderWidth = 1F;
            this.TuningStepGroupBox.Controls.Add(this.InitialFineTuningStepNumUpDown);
            this.TuningStepGroupBox.Controls.Add(this.InitialFineTuningStepLabel);
            this.TuningStepGroupBox.Controls.Add(this.MinimumTuningStepNumUpDown);
            this.TuningStepGroupBox.Controls.Add(this.MinimumTuningStepLabel);
            this.TuningStepGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TuningStepGroupBox.Location = new System.Drawing.Point(0, 0);
            this.TuningStepGroupBox.Name = "TuningStepGroupBox";
            this.TuningStepGroupBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TuningStepGroupBox.Size = new System.Drawing.Size(335, 73);
            this.TuningStepGroupBox.TabIndex = 1;
            this.TuningStepGroupBox.TabStop = false;
            this.TuningStepGroupBox.Text = "Tuning Step";
            // 
            // InitialFineTuningStepNumUpDown
            // 
            this.InitialFineTuningStepNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.InitialFineTuningStepNumUpDown.Location = new System.Drawing.Point(232, 44);
            this.InitialFineTuningStepNumUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.InitialFineTuningStepNumUpDown.MonitorModeDependent = true;
            this.InitialFineTuningStepNumUpDown.Name = "InitialFineTuningStepNumUpDown";
            this.InitialFineTuningStepNumUpDown.Size = new System.Drawing.Size(97, 20);
            this.InitialFineTuningStepNumUpDown.TabIndex = 2;
            this.InitialFineTuningStepNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.InitialFineTuningStepNumUpDown.ValueChanged += new System.EventHandler(this.InitialFineTuningStepNumUpDown_ValueChanged);
            // 
            // InitialFineTuningStepLabel
            // 
            this.InitialFineTuningStepLabel.AutoSize = true;
            this.InitialFineTuningStepLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.InitialFineTuningStepLabel.Location = new System.Drawing.Point(15, 46);
            this.InitialFineTuningStepLabel.Name = "InitialFineTuningStepLabel";
            this.InitialFineTuningStepLabel.Size = new System.Drawing.Size(137, 13);
            this.InitialFineTuningStepLabel.TabIndex = 3;
            this.InitialFineTuningStepLabel.Text = "Initial Fine Tuning Step (Hz)";
            // 
            // MinimumTuningStepNumUpDown
            // 
            this.MinimumTuningStepNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.MinimumTuningStepNumUpDown.Location = new System.Drawing.Point(232, 18);
            this.MinimumTuningStepNumUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.MinimumTuningStepNumUpDown.MonitorModeDependent = true;
            this.MinimumTuningStepNumUpDown.Name = "MinimumTuningStepNumUpDown";
            this.MinimumTuningStepNumUpDown.Size = new System.Drawing.Size(97, 20);
            this.MinimumTuningStepNumUpDown.TabIndex = 1;
            this.MinimumTuningStepNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.MinimumTuningStepNumUpDown.ValueChanged += new System.EventHandler(this.MinimumTuningStepNumUpDown_ValueChanged);
            // 
            // MinimumTuningStepLabel
            // 
            this.MinimumTuningStepLabel.AutoSize = true;
            this.MinimumTuningStepLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.MinimumTuningStepLabel.Location = new System.Drawing.Point(15, 20);
            this.MinimumTuningStepLabel.Name = "MinimumTuningStepLabel";
            this.MinimumTuningStepLabel.Size = new System.Drawing.Size(131, 13);
            this.MinimumTuningStepLabel.TabIndex = 1;
            this.MinimumTuningStepLabel.Text = "Minimum Tuning Step (Hz)";
            // 
            // TuningStepControl
            // 
            this.Controls.Add(this.TuningStepGroupBox);
            this.Name = "TuningStepControl";
            this.Size = new System.Drawing.Size(335, 73);
            this.TuningStepGroupBox.ResumeLayout(false);
            this.TuningStepGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.InitialFineTuningStepNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinimumTuningStepNumUpDown)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Automation Designer generated code

        /// <summary>
        /// Protected so subclasses can reach the boxes and labels used above.
        /// </summary>
        protected VFP.Forms.BaseControls.AEGroupBox TuningStepGroupBox;
        protected VFP.Forms.BaseControls.AENumericUpDown InitialFineTuningStepNumUpDown;
        protected VFP.Forms.BaseControls.AELabel InitialFineTuningStepLabel;
        protected VFP.Forms.BaseControls.AENumericUpDown MinimumTuningStepNumUpDown;
        protected VFP.Forms.BaseControls.AELabel MinimumTuningStepLabel;
        #endregion


    }
}
