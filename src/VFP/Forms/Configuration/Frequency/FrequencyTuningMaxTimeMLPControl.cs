/*
 * Shows and edits one frequency tuning maximum time on an IFrequencyTuningMaxTimeMLP device,
 * either for a numbered pulse state or, when State is negative, for the CW case named on the
 * label. Read loads the value for the current State into a cached field and into the box. Send
 * writes the box back only when it differs from the cache, and updates the cache when the device
 * returns 0. The box is bold while it differs from the cache, and each change raises
 * ValuesUpdated.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace VFP.Forms.Configuration.Frequency
{
    public class FrequencyTuningMaxTimeMLPControl : UserControl, IConfigurationPageControl, VFP.Forms.Common.IPulseStateDependentControl
    {
        private IFrequencyTuningMaxTimeMLP device;
        protected EventHandler valuesUpdated;
        protected uint currentTuningMaxTime;
        /// <summary>
        /// It starts at -1, so until State is set the label reads CW and -1 is the state passed to
        /// the device.
        /// </summary>
        protected int state = -1;
        private System.ComponentModel.IContainer components;
        protected BaseControls.AEGroupBox FrequencyTuningMaskTimeGroupBox;
        protected BaseControls.AELabel RequestedMaskTimeLabel;
        protected BaseControls.AENumericUpDown TuningMaxTimeNumUpDown;

        public bool ReadFlag { get; protected set; }

        public virtual int State
        {
            get { return state; }
            set
            {
                state = value;
                if(state >= 0) {
                    // Example: State 3 gives "Tuning Max Time State 3 (μs)"; any negative State
                    // gives the CW label.
                    RequestedMaskTimeLabel.Text = String.Format("Tuning Max Time State {0} (μs)", state);
                }
                else {
                    RequestedMaskTimeLabel.Text = "Tuning Max Time CW (μs)";
                }
            }
        }

        public event EventHandler ValuesUpdated
        {
            add
            {
                // A handler that is already subscribed is ignored, so each handler runs once per
                // raise.
                if (valuesUpdated == null || !valuesUpdated.GetInvocationList().Contains(value)) {
                    valuesUpdated += value;
                }
            }
            remove
            {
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

        public FrequencyTuningMaxTimeMLPControl()
        {
            InitializeComponent();
        }

        public FrequencyTuningMaxTimeMLPControl(IFrequencyTuningMaxTimeMLP _device)
        {
            InitializeComponent();
            device = _device;
        }

        public virtual void Send()
        {
            // On a non-zero result the cache is unchanged and the box stays bold, so
            // ValuesAreDifferent keeps reporting the edit.
            if (currentTuningMaxTime != TuningMaxTimeNumUpDown.Value && device.SetFrequencyTuningMaxTime(state, (uint)TuningMaxTimeNumUpDown.Value) == 0) {
                currentTuningMaxTime = (uint)TuningMaxTimeNumUpDown.Value;
                TuningMaxTimeNumUpDown.Font = new System.Drawing.Font(TuningMaxTimeNumUpDown.Font, FontStyle.Regular);   // Reset to not bold.
            }
        }

        public virtual void Read()
        {
            ReadFlag = true;

            // Setting Value fires the ValueChanged handler, which finds the box equal to the new
            // cache, clears the bold and raises ValuesUpdated while ReadFlag is still true. The
            // call after ReadFlag is cleared raises it again.
            if (device.GetFrequencyTuningMaxTime(state, ref currentTuningMaxTime) == 0) {
                TuningMaxTimeNumUpDown.Value = currentTuningMaxTime;
            }

            ReadFlag = false;
            OnValuesUpdated();
        }

        public virtual bool ValuesAreDifferent()
        {
            if (currentTuningMaxTime != TuningMaxTimeNumUpDown.Value) {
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

        protected virtual void RequestedMaskTimeNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (currentTuningMaxTime != TuningMaxTimeNumUpDown.Value) {
                TuningMaxTimeNumUpDown.Font = new System.Drawing.Font(TuningMaxTimeNumUpDown.Font, FontStyle.Bold);   // Make bold to show changed value.
            }
            else {
                TuningMaxTimeNumUpDown.Font = new System.Drawing.Font(TuningMaxTimeNumUpDown.Font, FontStyle.Regular);   // Reset to not bold.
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
        /// The box starts at 0, the same as the cache's default of 0, so no edit is shown before
        /// the first Read.
        /// </summary>
        private void InitializeComponent()
        {
			this.FrequencyTuningMaskTimeGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
			this.TuningMaxTimeNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
			this.RequestedMaskTimeLabel = new VFP.Forms.BaseControls.AELabel();
			this.FrequencyTuningMaskTimeGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.TuningMaxTimeNumUpDown)).BeginInit();
			this.SuspendLayout();
			// 
			// FrequencyTuningMaskTimeGroupBox
			// 
			this.FrequencyTuningMaskTimeGroupBox.BorderWidth = 1F;
			this.FrequencyTuningMaskTimeGroupBox.Controls.Add(this.TuningMaxTimeNumUpDown);
			this.FrequencyTuningMaskTimeGroupBox.Controls.Add(this.RequestedMaskTimeLabel);
			this.FrequencyTuningMaskTimeGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.FrequencyTuningMaskTimeGroupBox.Location = new System.Drawing.Point(0, 0);
			this.FrequencyTuningMaskTimeGroupBox.Name = "FrequencyTuningMaskTimeGroupBox";
			this.FrequencyTuningMaskTimeGroupBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.FrequencyTuningMaskTimeGroupBox.Size = new System.Drawing.Size(325, 45);
			this.FrequencyTuningMaskTimeGroupBox.TabIndex = 0;
			this.FrequencyTuningMaskTimeGroupBox.TabStop = false;
			this.FrequencyTuningMaskTimeGroupBox.Text = "Frequency Tuning Maximum Time";
			// 
			// TuningMaxTimeNumUpDown
			// 
			this.TuningMaxTimeNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.TuningMaxTimeNumUpDown.Location = new System.Drawing.Point(222, 18);
			this.TuningMaxTimeNumUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
			this.TuningMaxTimeNumUpDown.MonitorModeDependent = true;
			this.TuningMaxTimeNumUpDown.Name = "TuningMaxTimeNumUpDown";
			this.TuningMaxTimeNumUpDown.OnlyShowSignificantDecimalPlaces = true;
			this.TuningMaxTimeNumUpDown.Size = new System.Drawing.Size(97, 20);
			this.TuningMaxTimeNumUpDown.TabIndex = 1;
			this.TuningMaxTimeNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.TuningMaxTimeNumUpDown.ValueChanged += new System.EventHandler(this.RequestedMaskTimeNumUpDown_ValueChanged);
			// 
			// RequestedMaskTimeLabel
			// 
			this.RequestedMaskTimeLabel.AutoSize = true;
			this.RequestedMaskTimeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
			this.RequestedMaskTimeLabel.Location = new System.Drawing.Point(15, 20);
			this.RequestedMaskTimeLabel.Name = "RequestedMaskTimeLabel";
			this.RequestedMaskTimeLabel.Size = new System.Drawing.Size(130, 13);
			this.RequestedMaskTimeLabel.TabIndex = 1;
			this.RequestedMaskTimeLabel.Text = "Tuning Max Time CW (μs)";
			// 
			// FrequencyTuningMaxTimeMLPControl
			// 
			this.Controls.Add(this.FrequencyTuningMaskTimeGroupBox);
			this.Name = "FrequencyTuningMaxTimeMLPControl";
			this.Size = new System.Drawing.Size(325, 45);
			this.FrequencyTuningMaskTimeGroupBox.ResumeLayout(false);
			this.FrequencyTuningMaskTimeGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.TuningMaxTimeNumUpDown)).EndInit();
			this.ResumeLayout(false);

		}
    }
}
