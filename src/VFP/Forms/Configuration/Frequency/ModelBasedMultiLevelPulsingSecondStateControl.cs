/*
 * Extends the model-based multi-level pulsing control with two more per-state values: a
 * second-state gamma threshold and an initial threshold timer. Each value is shown in an up-down
 * and cached in a field holding the last value read from or accepted by the device. Read fills the
 * caches and up-downs before running the base read. Send pushes only the values whose up-down
 * differs from its cache, and updates the cache when the device call returns 0. The ValueChanged
 * handlers bold an up-down while it differs from its cache, and ValuesAreDifferent uses the same
 * comparisons.
 */
using System;
using System.Windows.Forms;


using VFP.Forms.BaseControls;

namespace VFP.Forms.Configuration.Frequency
{
    /// <summary>
    /// Control for Pulsing Model base tuning with second state parameters
    /// Second state is either simmer or steady state
    /// </summary>
    public class ModelBasedMultiLevelPulsingSecondStateControl : ModelBasedMultiLevelPulsingControl
    {
        /// <summary>
        /// The same device object the base receives, kept under this interface to reach the
        /// second-state getters and setters.
        /// </summary>
        private IModelBasedMultiLevelPulsingSecondState device;

        /// <summary>
        /// Current gamma threshold for the second state
        /// </summary>
        protected uint currentSecondStateThreshold;

        /// <summary>
        /// Timer for which the second state gamma threshold is used
        /// </summary>
        protected uint currentThresholdTimer;

        /// <summary>
        /// Current State index
        /// </summary>
        /// <remarks>
        /// -1 = closed loop
        /// >=0 = open loop state
        /// </remarks>
        public override int State
        {
            get
            {
                return base.State;
            }
            set
            {
                // The base setter runs first so that the State getter below already reads the new
                // value.
                base.State = value;

                // A negative state, such as -1, is closed loop and gets the CW labels; any other
                // state number goes into the text, so state 2 gives "Second State Gamma Threshold
                // State 2".
                if(State < 0)
                {
                    DelayedGammaThresholdLabel.Text = "Second State Gamma Threshold CW";
                    DelayedGammaThresholdTimeoutLabel.Text = "Initial Threshold Timer CW (μs)";
                }
                else
                {
                    DelayedGammaThresholdLabel.Text = string.Format("Second State Gamma Threshold State {0}", value);
                    DelayedGammaThresholdTimeoutLabel.Text = string.Format("Initial Gamma Threshold Timer State {0} (μs)", value);
                }
            }
        }

        /// <summary>
        /// Builds only the layout; device stays unassigned in this constructor.
        /// </summary>
        public ModelBasedMultiLevelPulsingSecondStateControl()
        {

            InitializeComponent();
        }

        /// <summary>
        /// The device must implement both interfaces: the cast hands it to the base, and the same
        /// object is kept in device after the layout is built.
        /// </summary>
        public ModelBasedMultiLevelPulsingSecondStateControl(IModelBasedMultiLevelPulsingSecondState _device) 
            : base((IModelBasedMultiLevelPulsing)_device)
        {
            InitializeComponent();

            device = _device;
        }

        /// <summary>
        /// Send control values to device
        /// </summary>
        public override void Send()
        {
            // Base values are sent first, then the two second-state values, each addressed by the
            // current State index.
            base.Send();

            //Second state gamma threshold
            if (currentSecondStateThreshold != SecondStateGammaThresholdNumUpDown.Value)
            {
                //Set delayed gamma threshold
                if (device.SetModelBasedSecondStateGammaThreshold(State, (uint)SecondStateGammaThresholdNumUpDown.Value) == 0)
                {
                    // A return of 0 is taken as acceptance, so the cache now matches the up-down
                    // and the bold marker is cleared. Any other return leaves the cache and the
                    // bold font, so ValuesAreDifferent stays true and the next Send tries again.
                    // For example, with cache 100 and up-down 120, Set(State, 120) returning 0
                    // makes the cache 120.
                    currentSecondStateThreshold = (uint)SecondStateGammaThresholdNumUpDown.Value;
                    SecondStateGammaThresholdNumUpDown.Font = new System.Drawing.Font(SecondStateGammaThresholdNumUpDown.Font, System.Drawing.FontStyle.Regular);
                }
            }

            //Threshold timer
            if (currentThresholdTimer != InitialGammaThresholdTimerNumUpDown.Value)
            {
                //Set delayed gamma threshold timer
                if (device.SetModelBasedInitialGammaThresholdTimer(State, (uint)InitialGammaThresholdTimerNumUpDown.Value) == 0)
                {
                    // The same rule holds for the timer: only a 0 return updates the cache and
                    // restores the regular font.
                    currentThresholdTimer = (uint)InitialGammaThresholdTimerNumUpDown.Value;
                    InitialGammaThresholdTimerNumUpDown.Font = new System.Drawing.Font(InitialGammaThresholdTimerNumUpDown.Font, System.Drawing.FontStyle.Regular);
                }
            }
        }

        /// <summary>
        /// Read values from device and update control
        /// </summary>
        public override void Read()
        {
            // Both getters write straight into the caches through ref. When the up-down Value is
            // then set, the ValueChanged handler finds them equal and leaves the font regular.
            ReadFlag = true;

            //Second state gamma threshold
            if (device.GetModelBasedSecondStateGammaThreshold(State, ref currentSecondStateThreshold) == 0)
            {
                //Update control value
                SecondStateGammaThresholdNumUpDown.Value = currentSecondStateThreshold;
            }

            //Threshold timer
            if (device.GetModelBasedInitialGammaThresholdTimer(State, ref currentThresholdTimer) == 0)
            {
                //Update control value
                InitialGammaThresholdTimerNumUpDown.Value = currentThresholdTimer;
            }

            // The flag is lowered before base.Read, which reads the base values after these two.
            ReadFlag = false;

            base.Read();
        }

        /// <summary>
        /// Update enabled status of each control based on values from device and selections
        /// </summary>
        protected override void SetEnabledControls()
        {
            // Base enabling runs first; these two up-downs are then set by tuning mode alone,
            // disabled for mode 0 and enabled for any other value.
            base.SetEnabledControls();

            //SteadyState controls not used for manual 
            if (currentTuningMode == 0)
            {
                SecondStateGammaThresholdNumUpDown.Enabled = false;
                InitialGammaThresholdTimerNumUpDown.Enabled = false;
            }
            else
            {
                SecondStateGammaThresholdNumUpDown.Enabled = true;
                InitialGammaThresholdTimerNumUpDown.Enabled = true;
            }
        }

        /// <summary>
        /// Check if any values on the control have been changed
        /// </summary>
        /// <returns>
        /// true if control values are different than those read from the device
        /// </returns>
        public override bool ValuesAreDifferent()
        {
            // The uint caches are compared as decimals with the up-down values. Either mismatch
            // returns early, before the base values are compared.
            if (currentSecondStateThreshold != SecondStateGammaThresholdNumUpDown.Value)
                return true;
            if (currentThresholdTimer != InitialGammaThresholdTimerNumUpDown.Value)
                return true;

            return base.ValuesAreDifferent();
        }

        /// <summary>
        /// Update style of UpDown control to indicate new value has not been sent
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void DelayedGammaThresholdNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Bold marks a value that differs from the cache and has not been accepted by the
            // device; going back to the cached value restores the regular font.
            if (currentSecondStateThreshold != SecondStateGammaThresholdNumUpDown.Value)
                SecondStateGammaThresholdNumUpDown.Font = new System.Drawing.Font(SecondStateGammaThresholdNumUpDown.Font, System.Drawing.FontStyle.Bold);
            else
                SecondStateGammaThresholdNumUpDown.Font = new System.Drawing.Font(SecondStateGammaThresholdNumUpDown.Font, System.Drawing.FontStyle.Regular);

            // Raised after every value change, including the ones made by Read.
            OnValuesUpdated();
        }

        /// <summary>
        /// Update style of UpDown control to indicate new value has not been sent
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void DelayedGammaThresholdTimeoutNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            // The timer up-down uses the same bold-until-accepted marker against its own cache.
            if (currentThresholdTimer != InitialGammaThresholdTimerNumUpDown.Value)
                InitialGammaThresholdTimerNumUpDown.Font = new System.Drawing.Font(InitialGammaThresholdTimerNumUpDown.Font, System.Drawing.FontStyle.Bold);
            else
                InitialGammaThresholdTimerNumUpDown.Font = new System.Drawing.Font(InitialGammaThresholdTimerNumUpDown.Font, System.Drawing.FontStyle.Regular);

            OnValuesUpdated();
        }

        #region Component Designer generated code

        /// <summary>
        /// The designer caps both up-downs at 4294967295, the decimal whose low 32 bits are all
        /// set, which is the largest uint that Send casts their values to.
        /// </summary>
        protected AENumericUpDown SecondStateGammaThresholdNumUpDown;
        protected AELabel DelayedGammaThresholdTimeoutLabel;
        /// <summary>
        /// Its text is replaced by the State setter whenever the state changes.
        /// </summary>
        protected AELabel DelayedGammaThresholdLabel;
        protected AENumericUpDown InitialGammaThresholdTimerNumUpDown;


        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Frees the designer components, then lets the base dispose its own.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SecondStateGammaThresholdNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.InitialGammaThresholdTimerNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.DelayedGammaThresholdLabel = new VFP.Forms.BaseControls.AELabel();
            this.DelayedGammaThresholdTimeoutLabel = new VFP.Forms.BaseControls.AELabel();
            this.ModelBasedGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ReferenceAngleNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DetuneAngleNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LoopCoefficientNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.InitialGammaThresholdNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GammaReferencePointNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SecondStateGammaThresholdNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.InitialGammaThresholdTimerNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // ModelBasedGroupBox
            // 
            this.ModelBasedGroupBox.Controls.Add(this.DelayedGammaThresholdTimeoutLabel);
            this.ModelBasedGroupBox.Controls.Add(this.DelayedGammaThresholdLabel);
            this.ModelBasedGroupBox.Controls.Add(this.InitialGammaThresholdTimerNumUpDown);
            this.ModelBasedGroupBox.Controls.Add(this.SecondStateGammaThresholdNumUpDown);
            this.ModelBasedGroupBox.Margin = new System.Windows.Forms.Padding(4);
            this.ModelBasedGroupBox.Padding = new System.Windows.Forms.Padding(4);
            this.ModelBasedGroupBox.Size = new System.Drawing.Size(480, 278);
            this.ModelBasedGroupBox.Controls.SetChildIndex(this.GammaReferencePointNumUpDown, 0);
            this.ModelBasedGroupBox.Controls.SetChildIndex(this.GammaReferencePointLabel, 0);
            this.ModelBasedGroupBox.Controls.SetChildIndex(this.TuningModeLabel, 0);
            this.ModelBasedGroupBox.Controls.SetChildIndex(this.TuningModeComboBox, 0);
            this.ModelBasedGroupBox.Controls.SetChildIndex(this.ReferenceAngleNumUpDown, 0);
            this.ModelBasedGroupBox.Controls.SetChildIndex(this.ReferenceAngleLabel, 0);
            this.ModelBasedGroupBox.Controls.SetChildIndex(this.LoopCoefficientNumUpDown, 0);
            this.ModelBasedGroupBox.Controls.SetChildIndex(this.LoopCoefficientLabel, 0);
            this.ModelBasedGroupBox.Controls.SetChildIndex(this.DetuneAngleNumUpDown, 0);
            this.ModelBasedGroupBox.Controls.SetChildIndex(this.DetuneAngleLabel, 0);
            this.ModelBasedGroupBox.Controls.SetChildIndex(this.InitialGammaThresholdNumUpDown, 0);
            this.ModelBasedGroupBox.Controls.SetChildIndex(this.InitialGammaThresholdLabel, 0);
            this.ModelBasedGroupBox.Controls.SetChildIndex(this.SecondStateGammaThresholdNumUpDown, 0);
            this.ModelBasedGroupBox.Controls.SetChildIndex(this.InitialGammaThresholdTimerNumUpDown, 0);
            this.ModelBasedGroupBox.Controls.SetChildIndex(this.DelayedGammaThresholdLabel, 0);
            this.ModelBasedGroupBox.Controls.SetChildIndex(this.DelayedGammaThresholdTimeoutLabel, 0);
            // 
            // TuningModeLabel
            // 
            this.TuningModeLabel.Location = new System.Drawing.Point(20, 25);
            this.TuningModeLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            // 
            // ReferenceAngleNumUpDown
            // 
            this.ReferenceAngleNumUpDown.Location = new System.Drawing.Point(343, 54);
            this.ReferenceAngleNumUpDown.Margin = new System.Windows.Forms.Padding(4);
            this.ReferenceAngleNumUpDown.Size = new System.Drawing.Size(129, 22);
            // 
            // ReferenceAngleLabel
            // 
            this.ReferenceAngleLabel.Location = new System.Drawing.Point(20, 57);
            this.ReferenceAngleLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            // 
            // TuningModeComboBox
            // 
            this.TuningModeComboBox.Location = new System.Drawing.Point(343, 21);
            this.TuningModeComboBox.Margin = new System.Windows.Forms.Padding(4);
            this.TuningModeComboBox.Size = new System.Drawing.Size(128, 23);
            // 
            // DetuneAngleLabel
            // 
            this.DetuneAngleLabel.Location = new System.Drawing.Point(20, 121);
            this.DetuneAngleLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            // 
            // DetuneAngleNumUpDown
            // 
            this.DetuneAngleNumUpDown.Location = new System.Drawing.Point(343, 118);
            this.DetuneAngleNumUpDown.Margin = new System.Windows.Forms.Padding(4);
            this.DetuneAngleNumUpDown.Size = new System.Drawing.Size(129, 22);
            // 
            // LoopCoefficientLabel
            // 
            this.LoopCoefficientLabel.Location = new System.Drawing.Point(20, 89);
            this.LoopCoefficientLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            // 
            // LoopCoefficientNumUpDown
            // 
            this.LoopCoefficientNumUpDown.Location = new System.Drawing.Point(343, 86);
            this.LoopCoefficientNumUpDown.Margin = new System.Windows.Forms.Padding(4);
            this.LoopCoefficientNumUpDown.Size = new System.Drawing.Size(129, 22);
            // 
            // InitialGammaThresholdLabel
            // 
            this.InitialGammaThresholdLabel.Location = new System.Drawing.Point(20, 153);
            this.InitialGammaThresholdLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            // 
            // InitialGammaThresholdNumUpDown
            // 
            this.InitialGammaThresholdNumUpDown.Location = new System.Drawing.Point(343, 150);
            this.InitialGammaThresholdNumUpDown.Margin = new System.Windows.Forms.Padding(4);
            this.InitialGammaThresholdNumUpDown.Size = new System.Drawing.Size(129, 22);
            // 
            // GammaReferencePointLabel
            // 
            this.GammaReferencePointLabel.Location = new System.Drawing.Point(20, 249);
            this.GammaReferencePointLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            // 
            // GammaReferencePointNumUpDown
            // 
            this.GammaReferencePointNumUpDown.Location = new System.Drawing.Point(343, 246);
            this.GammaReferencePointNumUpDown.Margin = new System.Windows.Forms.Padding(4);
            this.GammaReferencePointNumUpDown.Size = new System.Drawing.Size(129, 22);
            // 
            // SecondStateGammaThresholdNumUpDown
            // 
            this.SecondStateGammaThresholdNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SecondStateGammaThresholdNumUpDown.Location = new System.Drawing.Point(343, 182);
            this.SecondStateGammaThresholdNumUpDown.Margin = new System.Windows.Forms.Padding(4);
            this.SecondStateGammaThresholdNumUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.SecondStateGammaThresholdNumUpDown.MonitorModeDependent = false;
            this.SecondStateGammaThresholdNumUpDown.Name = "SteadyStateGammaThresholdNumUpDown";
            this.SecondStateGammaThresholdNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.SecondStateGammaThresholdNumUpDown.Size = new System.Drawing.Size(129, 22);
            this.SecondStateGammaThresholdNumUpDown.TabIndex = 18;
            this.SecondStateGammaThresholdNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.SecondStateGammaThresholdNumUpDown.ValueChanged += new System.EventHandler(this.DelayedGammaThresholdNumUpDown_ValueChanged);
            // 
            // InitialGammaThresholdTimerNumUpDown
            // 
            this.InitialGammaThresholdTimerNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.InitialGammaThresholdTimerNumUpDown.Location = new System.Drawing.Point(343, 214);
            this.InitialGammaThresholdTimerNumUpDown.Margin = new System.Windows.Forms.Padding(4);
            this.InitialGammaThresholdTimerNumUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.InitialGammaThresholdTimerNumUpDown.MonitorModeDependent = false;
            this.InitialGammaThresholdTimerNumUpDown.Name = "SteadyStateGammaThresholdTimeoutNumUpDown";
            this.InitialGammaThresholdTimerNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.InitialGammaThresholdTimerNumUpDown.Size = new System.Drawing.Size(129, 22);
            this.InitialGammaThresholdTimerNumUpDown.TabIndex = 19;
            this.InitialGammaThresholdTimerNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.InitialGammaThresholdTimerNumUpDown.ValueChanged += new System.EventHandler(this.DelayedGammaThresholdTimeoutNumUpDown_ValueChanged);
            // 
            // DelayedGammaThresholdLabel
            // 
            this.DelayedGammaThresholdLabel.AutoSize = true;
            this.DelayedGammaThresholdLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.DelayedGammaThresholdLabel.Location = new System.Drawing.Point(20, 185);
            this.DelayedGammaThresholdLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.DelayedGammaThresholdLabel.Name = "DelayedGammaThresholdLabel";
            this.DelayedGammaThresholdLabel.Size = new System.Drawing.Size(240, 17);
            this.DelayedGammaThresholdLabel.TabIndex = 20;
            this.DelayedGammaThresholdLabel.Text = "Second State Gamma Threshold CW";
            // 
            // DelayedGammaThresholdTimeoutLabel
            // 
            this.DelayedGammaThresholdTimeoutLabel.AutoSize = true;
            this.DelayedGammaThresholdTimeoutLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.DelayedGammaThresholdTimeoutLabel.Location = new System.Drawing.Point(20, 217);
            this.DelayedGammaThresholdTimeoutLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.DelayedGammaThresholdTimeoutLabel.Name = "DelayedGammaThresholdTimeoutLabel";
            this.DelayedGammaThresholdTimeoutLabel.Size = new System.Drawing.Size(256, 17);
            this.DelayedGammaThresholdTimeoutLabel.TabIndex = 21;
            this.DelayedGammaThresholdTimeoutLabel.Text = "Initial Gamma Threshold Timer CW (μs)";
            // 
            // ModelBasedMultiLevelPulsingSecondStateControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ModelBasedMultiLevelPulsingSecondStateControl";
            this.Size = new System.Drawing.Size(480, 278);
            this.ModelBasedGroupBox.ResumeLayout(false);
            this.ModelBasedGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ReferenceAngleNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DetuneAngleNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LoopCoefficientNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.InitialGammaThresholdNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GammaReferencePointNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SecondStateGammaThresholdNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.InitialGammaThresholdTimerNumUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
