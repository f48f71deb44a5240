/*
 * Shows and edits five per-state tuning values of a device: start, minimum and maximum frequency,
 * a high gamma threshold and a step time. Each value has a cached copy of what the device last
 * reported or accepted. Read fills the caches and boxes from the device, Send writes only the
 * boxes that differ from their cache, and ValuesAreDifferent reports any such difference. Each
 * box's ValueChanged handler bolds the box while it differs and raises ValuesUpdated, as Read does
 * once at its end. Every device call takes the state index, so State must be set before Read or
 * Send.
 */
using VFP.Forms.BaseControls;
using VFP.Forms.Common;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;

namespace VFP.Forms.Configuration.Frequency
{
    public class TuningParametersMLPControl : 
        UserControl, 
        IConfigurationPageControl,
        IPulseStateDependentControl
    {
        /// <summary>
        /// The source and target of every value read or sent here.
        /// </summary>
        private ITuningParametersMLP device;

        /// <summary>
        /// Holds -1 until State is assigned; until then the group box still shows its designer
        /// caption for state 0.
        /// </summary>
        private int state = -1;

        public virtual int State
        {
            get
            {
                return state;
            }
            // Example: setting 2 retitles the group box to "Tuning Parameters State 2 (kHz)".
            set
            {
                state = value;
                TuningParametersGroupBox.Text = string.Format("Tuning Parameters State {0} (kHz)", state);
            }
        }

        private EventHandler valuesUpdated;
        public event EventHandler ValuesUpdated
        {
            // A handler already in the invocation list is not added again, so subscribing the same
            // handler twice still gives one call per raise.
            add
            {
                if (valuesUpdated == null || !valuesUpdated.GetInvocationList().Contains(value))
                    valuesUpdated += value;
            }

            remove
            {
                valuesUpdated -= value;
            }
        }

        /// <summary>
        /// True only while Read is pushing device values into the boxes, so code reacting to box
        /// changes can tell device loads from user edits.
        /// </summary>
        public bool ReadFlag { get; protected set; }

        public virtual bool ReadOnly { get { return false; } }

        /// <summary>
        /// The values last read from or accepted by the device, one per box; each is the baseline
        /// for that box's bold font and for Send.
        /// </summary>
        protected uint currentTuningStartFrequency;
        protected uint currentMaxTuningFrequency;
        protected uint currentMinTuningFrequency;
        protected ushort currentGammaThreshHigh;
        protected ushort currentTuningStepTime;

        #region GUI Components
        // ReSharper disable once InconsistentNaming
        private System.ComponentModel.IContainer components;

        protected VFP.Forms.BaseControls.AEGroupBox TuningParametersGroupBox;
        protected VFP.Forms.BaseControls.AENumericUpDown StartFrequencyNumUpDown;
        protected VFP.Forms.BaseControls.AELabel StartFrequencyLabel;
        protected VFP.Forms.BaseControls.AENumericUpDown MaximumFrequencyNumUpDown;
        protected VFP.Forms.BaseControls.AELabel MaximumFrequencyLabel;
        protected VFP.Forms.BaseControls.AENumericUpDown MinimumFrequencyNumUpDown;
        protected VFP.Forms.BaseControls.AELabel MinimumFrequencyLabel;
        protected VFP.Forms.BaseControls.AENumericUpDown GammaThresholdHighNumUpDown;
        protected VFP.Forms.BaseControls.AELabel GammaThresholdHighLabel;
        protected VFP.Forms.BaseControls.AENumericUpDown TuningStepTimeNumUpDown;
        protected VFP.Forms.BaseControls.AELabel TuningStepTimeLabel;
        #endregion

        /// <summary>
        /// Leaves device null, so Read and Send need the constructor that takes a device.
        /// </summary>
        public TuningParametersMLPControl()
        {
            InitializeComponent();
        }

        public TuningParametersMLPControl(ITuningParametersMLP _device)
        {
            InitializeComponent();

            device = _device;
        }

        #region IConfigurationPageControl Members

        /// <summary>
        /// Sends data to the GUI
        /// </summary>
        public virtual void Read()
        {
            ReadFlag = true;
            // Each getter returns 0 on success; a failed read leaves that box showing its previous
            // value. When an assignment changes Value, the ValueChanged handler runs against the
            // cache just filled and draws the box in the regular font.
            if (device.GetTuningStartFrequency(State, ref currentTuningStartFrequency) == 0)
                StartFrequencyNumUpDown.Value = currentTuningStartFrequency;

            if (device.GetMinimumTuningFrequency(state, ref currentMinTuningFrequency) == 0)
                MinimumFrequencyNumUpDown.Value = currentMinTuningFrequency;

            if (device.GetMaximumTuningFrequency(state, ref currentMaxTuningFrequency) == 0)
                MaximumFrequencyNumUpDown.Value = currentMaxTuningFrequency;
            
            if (device.GetGammaThresholdHigh(state, ref currentGammaThreshHigh) == 0)
                GammaThresholdHighNumUpDown.Value = currentGammaThreshHigh;

            if (device.GetTuningStepTime(state, ref currentTuningStepTime) == 0)
                TuningStepTimeNumUpDown.Value = currentTuningStepTime;

            ReadFlag = false;

            // Raised once more after all boxes are loaded and ReadFlag is cleared.
            OnValuesUpdated();
        }

        /// <summary>
        /// Sends data to the device.
        /// </summary>
        public virtual void Send()
        {
            // The fields are written one at a time in this order. A failed set keeps the old cache
            // and the bold font, so the box still counts as different and is tried again by the
            // next Send.
            if (StartFrequencyNumUpDown.Value != currentTuningStartFrequency)
            {
                // The casts fit the box ranges. The frequency boxes' Maximum is built from the
                // decimal bits {-1, 0, 0, 0}, which is uint.MaxValue, and the gamma and step time
                // boxes top out at 65535, the ushort maximum.
                if (device.SetTuningStartFrequency(state, (uint)StartFrequencyNumUpDown.Value) == 0)
                {
                    currentTuningStartFrequency = (uint)StartFrequencyNumUpDown.Value;
                    StartFrequencyNumUpDown.Font = new Font(StartFrequencyNumUpDown.Font, FontStyle.Regular);
                }
            }

            if (MinimumFrequencyNumUpDown.Value != currentMinTuningFrequency)
            {
                if (device.SetMinimumTuningFrequency(state, (uint)MinimumFrequencyNumUpDown.Value) == 0)
                {
                    currentMinTuningFrequency = (uint)MinimumFrequencyNumUpDown.Value;
                    MinimumFrequencyNumUpDown.Font = new Font(MinimumFrequencyNumUpDown.Font, FontStyle.Regular);
                }
            }

            if (MaximumFrequencyNumUpDown.Value != currentMaxTuningFrequency)
            {
                if (device.SetMaximumTuningFrequency(state, (uint)MaximumFrequencyNumUpDown.Value) == 0)
                {
                    currentMaxTuningFrequency = (uint)MaximumFrequencyNumUpDown.Value;
                    MaximumFrequencyNumUpDown.Font = new Font(MaximumFrequencyNumUpDown.Font, FontStyle.Regular);
                }
            }

            if (GammaThresholdHighNumUpDown.Value != currentGammaThreshHigh)
            {
                if (device.SetGammaThresholdHigh(state, (ushort)GammaThresholdHighNumUpDown.Value) == 0)
                {
                    currentGammaThreshHigh = (ushort)GammaThresholdHighNumUpDown.Value;
                    GammaThresholdHighNumUpDown.Font = new Font(GammaThresholdHighNumUpDown.Font, FontStyle.Regular);
                }
            }

            if (currentTuningStepTime != TuningStepTimeNumUpDown.Value)
            {
                if (device.SetTuningStepTime(state, (ushort)TuningStepTimeNumUpDown.Value) == 0)
                {
                    currentTuningStepTime = (ushort)TuningStepTimeNumUpDown.Value;
                    TuningStepTimeNumUpDown.Font = new Font(TuningStepTimeNumUpDown.Font, FontStyle.Regular);
                }
            }
        }

        /// <summary>
        /// Gets whether the values currently displayed are different from those we got from the device.
        /// </summary>
        /// <returns>Whether the values currently displayed are different from those we got from the device.</returns>
        public virtual bool ValuesAreDifferent()
        {
            // Checks the same five pairs as Send and stops at the first mismatch; each decimal box
            // value is compared with its integer cache by numeric value.
            if (StartFrequencyNumUpDown.Value != currentTuningStartFrequency)
                return true;

            if (MinimumFrequencyNumUpDown.Value != currentMinTuningFrequency)
                return true;

            if (MaximumFrequencyNumUpDown.Value != currentMaxTuningFrequency)
                return true;

            if (GammaThresholdHighNumUpDown.Value != currentGammaThreshHigh)
                return true;

            if (currentTuningStepTime != TuningStepTimeNumUpDown.Value)
                return true;

            return false;
        }

        #endregion

        #region Events
        /// <summary>
        /// Reads the private backing delegate kept by the custom add accessor, and fires whether or
        /// not ReadFlag is set.
        /// </summary>
        protected virtual void OnValuesUpdated()
        {
            if (valuesUpdated != null)
                valuesUpdated(this, EventArgs.Empty);
        }
        #endregion

        #region GUI Events
        /// <summary>
        /// All five handlers follow this pattern: bold while the box differs from its cache,
        /// regular once it matches again, then notify listeners.
        /// </summary>
        protected virtual void StartFrequencyNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (StartFrequencyNumUpDown.Value != currentTuningStartFrequency)
            {
                StartFrequencyNumUpDown.Font = new Font(StartFrequencyNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                StartFrequencyNumUpDown.Font = new Font(StartFrequencyNumUpDown.Font, FontStyle.Regular);
            }

            OnValuesUpdated();
        }

        protected virtual void MinimumFrequencyNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (MinimumFrequencyNumUpDown.Value != currentMinTuningFrequency)
            {
                MinimumFrequencyNumUpDown.Font = new Font(MinimumFrequencyNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                MinimumFrequencyNumUpDown.Font = new Font(MinimumFrequencyNumUpDown.Font, FontStyle.Regular);
            }

            OnValuesUpdated();
        }

        protected virtual void MaximumFrequencyNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (MaximumFrequencyNumUpDown.Value != currentMaxTuningFrequency)
            {
                MaximumFrequencyNumUpDown.Font = new Font(MaximumFrequencyNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                MaximumFrequencyNumUpDown.Font = new Font(MaximumFrequencyNumUpDown.Font, FontStyle.Regular);
            }

            OnValuesUpdated();
        }

        /// <summary>
        /// InitializeComponent wires GammaThresholdHighNumUpDown's ValueChanged event to this
        /// handler despite the different name.
        /// </summary>
        protected virtual void HighTuningNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (GammaThresholdHighNumUpDown.Value != currentGammaThreshHigh)
            {
                GammaThresholdHighNumUpDown.Font = new Font(GammaThresholdHighNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                GammaThresholdHighNumUpDown.Font = new Font(GammaThresholdHighNumUpDown.Font, FontStyle.Regular);
            }

            OnValuesUpdated();
        }

        protected virtual void TuningStepTimeNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (currentTuningStepTime != TuningStepTimeNumUpDown.Value)
            {
                TuningStepTimeNumUpDown.Font = new Font(TuningStepTimeNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                TuningStepTimeNumUpDown.Font = new Font(TuningStepTimeNumUpDown.Font, FontStyle.Regular);
            }

            OnValuesUpdated();
        }
        #endregion

        #region Disposal
        /// <summary>
        /// Disposes the components container only when disposing is true, as on a Dispose() call,
        /// then lets the base release the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if ((disposing) && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.TuningParametersGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.TuningStepTimeNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.TuningStepTimeLabel = new VFP.Forms.BaseControls.AELabel();
            this.GammaThresholdHighNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.GammaThresholdHighLabel = new VFP.Forms.BaseControls.AELabel();
            this.MaximumFrequencyNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.MaximumFrequencyLabel = new VFP.Forms.BaseControls.AELabel();
            this.MinimumFrequencyNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.MinimumFrequencyLabel = new VFP.Forms.BaseControls.AELabel();
            this.StartFrequencyNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.StartFrequencyLabel = new VFP.Forms.BaseControls.AELabel();
            this.TuningParametersGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TuningStepTimeNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GammaThresholdHighNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaximumFrequencyNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinimumFrequencyNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StartFrequencyNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // TuningParametersGroupBox
            // 
            this.TuningParametersGroupBox.BorderWidth = 1;
            this.TuningParametersGroupBox.Controls.Add(this.TuningStepTimeNumUpDown);
            this.TuningParametersGroupBox.Controls.Add(this.TuningStepTimeLabel);
            this.TuningParametersGroupBox.Controls.Add(this.GammaThresholdHighNumUpDown);
            this.TuningParametersGroupBox.Controls.Add(this.GammaThresholdHighLabel);
            this.TuningParametersGroupBox.Controls.Add(this.MaximumFrequencyNumUpDown);
            this.TuningParametersGroupBox.Controls.Add(this.MaximumFrequencyLabel);
            this.TuningParametersGroupBox.Controls.Add(this.MinimumFrequencyNumUpDown);
            this.TuningParametersGroupBox.Controls.Add(this.MinimumFrequencyLabel);
            this.TuningParametersGroupBox.Controls.Add(this.StartFrequencyNumUpDown);
            this.TuningParametersGroupBox.Controls.Add(this.StartFrequencyLabel);
            this.TuningParametersGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TuningParametersGroupBox.Location = new System.Drawing.Point(0, 0);
            this.TuningParametersGroupBox.Name = "TuningParametersGroupBox";
            this.TuningParametersGroupBox.Size = new System.Drawing.Size(325, 151);
            this.TuningParametersGroupBox.TabIndex = 0;
            this.TuningParametersGroupBox.TabStop = false;
            this.TuningParametersGroupBox.Text = "Tuning Parameters State 0";
            // 
            // TuningStepTimeNumUpDown
            // 
            this.TuningStepTimeNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TuningStepTimeNumUpDown.Location = new System.Drawing.Point(222, 122);
            this.TuningStepTimeNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.TuningStepTimeNumUpDown.MonitorModeDependent = true;
            this.TuningStepTimeNumUpDown.Name = "TuningStepTimeNumUpDown";
            this.TuningStepTimeNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.TuningStepTimeNumUpDown.Size = new System.Drawing.Size(97, 20);
            this.TuningStepTimeNumUpDown.TabIndex = 9;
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
            this.TuningStepTimeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TuningStepTimeLabel.Location = new System.Drawing.Point(15, 124);
            this.TuningStepTimeLabel.Name = "TuningStepTimeLabel";
            this.TuningStepTimeLabel.Size = new System.Drawing.Size(111, 13);
            this.TuningStepTimeLabel.TabIndex = 10;
            this.TuningStepTimeLabel.Text = "Tuning Step Time (µs)";
            // 
            // GammaThresholdHighNumUpDown
            // 
            this.GammaThresholdHighNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.GammaThresholdHighNumUpDown.Location = new System.Drawing.Point(222, 96);
            this.GammaThresholdHighNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.GammaThresholdHighNumUpDown.MonitorModeDependent = true;
            this.GammaThresholdHighNumUpDown.Name = "GammaThresholdHighNumUpDown";
            this.GammaThresholdHighNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.GammaThresholdHighNumUpDown.Size = new System.Drawing.Size(97, 20);
            this.GammaThresholdHighNumUpDown.TabIndex = 8;
            this.GammaThresholdHighNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.GammaThresholdHighNumUpDown.ValueChanged += new System.EventHandler(this.HighTuningNumUpDown_ValueChanged);
            // 
            // GammaThresholdHighLabel
            // 
            this.GammaThresholdHighLabel.AutoSize = true;
            this.GammaThresholdHighLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GammaThresholdHighLabel.Location = new System.Drawing.Point(15, 98);
            this.GammaThresholdHighLabel.Name = "GammaThresholdHighLabel";
            this.GammaThresholdHighLabel.Size = new System.Drawing.Size(65, 13);
            this.GammaThresholdHighLabel.TabIndex = 7;
            this.GammaThresholdHighLabel.Text = "High Tuning";
            // 
            // MaximumFrequencyNumUpDown
            // 
            this.MaximumFrequencyNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.MaximumFrequencyNumUpDown.Location = new System.Drawing.Point(222, 70);
            this.MaximumFrequencyNumUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.MaximumFrequencyNumUpDown.MonitorModeDependent = true;
            this.MaximumFrequencyNumUpDown.Name = "MaximumFrequencyNumUpDown";
            this.MaximumFrequencyNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.MaximumFrequencyNumUpDown.Size = new System.Drawing.Size(97, 20);
            this.MaximumFrequencyNumUpDown.TabIndex = 6;
            this.MaximumFrequencyNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.MaximumFrequencyNumUpDown.ValueChanged += new System.EventHandler(this.MaximumFrequencyNumUpDown_ValueChanged);
            // 
            // MaximumFrequencyLabel
            // 
            this.MaximumFrequencyLabel.AutoSize = true;
            this.MaximumFrequencyLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximumFrequencyLabel.Location = new System.Drawing.Point(15, 72);
            this.MaximumFrequencyLabel.Name = "MaximumFrequencyLabel";
            this.MaximumFrequencyLabel.Size = new System.Drawing.Size(132, 13);
            this.MaximumFrequencyLabel.TabIndex = 5;
            this.MaximumFrequencyLabel.Text = "Maximum Frequency (kHz)";
            // 
            // MinimumFrequencyNumUpDown
            // 
            this.MinimumFrequencyNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.MinimumFrequencyNumUpDown.Location = new System.Drawing.Point(222, 44);
            this.MinimumFrequencyNumUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.MinimumFrequencyNumUpDown.MonitorModeDependent = true;
            this.MinimumFrequencyNumUpDown.Name = "MinimumFrequencyNumUpDown";
            this.MinimumFrequencyNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.MinimumFrequencyNumUpDown.Size = new System.Drawing.Size(97, 20);
            this.MinimumFrequencyNumUpDown.TabIndex = 4;
            this.MinimumFrequencyNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.MinimumFrequencyNumUpDown.ValueChanged += new System.EventHandler(this.MinimumFrequencyNumUpDown_ValueChanged);
            // 
            // MinimumFrequencyLabel
            // 
            this.MinimumFrequencyLabel.AutoSize = true;
            this.MinimumFrequencyLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MinimumFrequencyLabel.Location = new System.Drawing.Point(15, 46);
            this.MinimumFrequencyLabel.Name = "MinimumFrequencyLabel";
            this.MinimumFrequencyLabel.Size = new System.Drawing.Size(129, 13);
            this.MinimumFrequencyLabel.TabIndex = 3;
            this.MinimumFrequencyLabel.Text = "Minimum Frequency (kHz)";
            // 
            // StartFrequencyNumUpDown
            // 
            this.StartFrequencyNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.StartFrequencyNumUpDown.Location = new System.Drawing.Point(222, 18);
            this.StartFrequencyNumUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.StartFrequencyNumUpDown.MonitorModeDependent = true;
            this.StartFrequencyNumUpDown.Name = "StartFrequencyNumUpDown";
            this.StartFrequencyNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.StartFrequencyNumUpDown.Size = new System.Drawing.Size(97, 20);
            this.StartFrequencyNumUpDown.TabIndex = 2;
            this.StartFrequencyNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.StartFrequencyNumUpDown.ValueChanged += new System.EventHandler(this.StartFrequencyNumUpDown_ValueChanged);
            // 
            // StartFrequencyLabel
            // 
            this.StartFrequencyLabel.AutoSize = true;
            this.StartFrequencyLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StartFrequencyLabel.Location = new System.Drawing.Point(15, 20);
            this.StartFrequencyLabel.Name = "StartFrequencyLabel";
            this.StartFrequencyLabel.Size = new System.Drawing.Size(110, 13);
            this.StartFrequencyLabel.TabIndex = 1;
            this.StartFrequencyLabel.Text = "Start Frequency (kHz)";
            // 
            // TuningParametersMLPControl
            // 
            this.Controls.Add(this.TuningParametersGroupBox);
            this.Name = "TuningParametersMLPControl";
            this.Size = new System.Drawing.Size(325, 151);
            this.TuningParametersGroupBox.ResumeLayout(false);
            this.TuningParametersGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TuningStepTimeNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GammaThresholdHighNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaximumFrequencyNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinimumFrequencyNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StartFrequencyNumUpDown)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
