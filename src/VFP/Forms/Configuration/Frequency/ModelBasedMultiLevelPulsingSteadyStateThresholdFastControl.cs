/*
 * Adds a Tuning Algorithm selector, with Legacy at index 0 and Fast at index 1, on top of the
 * steady-state threshold control, and stores the device setting in currentAlgorithm. Read fetches
 * the device mode, selects the matching entry, then runs the base read. Send first runs the base
 * send, then writes the selected index only when it differs from the cache. A bold font marks an
 * unsent selection, and the selector is enabled only for a nonzero tuning mode.
 */
using System;
using System.Windows.Forms;


using VFP.Forms.BaseControls;

namespace VFP.Forms.Configuration.Frequency
{
    public class ModelBasedMultiLevelPulsingSteadyStateThresholdFastControl : ModelBasedMultiLevelPulsingSteadyStateThresholdControl
    {
        /// <summary>
        /// The same object the base receives, kept under this interface for the fast-mode getter
        /// and setter.
        /// </summary>
        private IModelBasedMultiLevelPulsingSteadyStateThresholdFast device;

        /// <summary>
        /// Current Tuning Algorithm mode setting
        /// </summary>
        /// <remarks>
        /// 0 = Legacy
        /// 1 = Fast
        /// </remarks>
        protected uint currentAlgorithm;

        /// <summary>
        /// Constructor
        /// </summary>
        public ModelBasedMultiLevelPulsingSteadyStateThresholdFastControl()
        {
            // Builds only the layout; device stays unassigned in this constructor.
            InitializeComponent();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="_device">Device object</param>
        public ModelBasedMultiLevelPulsingSteadyStateThresholdFastControl(IModelBasedMultiLevelPulsingSteadyStateThresholdFast _device)
            : base((IModelBasedMultiLevelPulsingSteadyStateThreshold)_device)
        {
            // The device must implement both interfaces: the cast passes it to the base, and it is
            // kept in device after the layout is built.
            InitializeComponent();

            device = _device;
        }

        /// <summary>
        /// Send control values to device
        /// </summary>
        public override void Send()
        {
            base.Send();

            // The combo index is the device value itself, so index 1 (Fast) is sent as 1; nothing
            // is sent when the index matches the cache.
            if (currentAlgorithm != TuningAlgorithmComboBox.SelectedIndex)
            {
                if (device.SetModelBasedFastMode((uint)TuningAlgorithmComboBox.SelectedIndex) == 0)
                {
                    // Only a 0 return updates the cache and clears the bold marker; otherwise the
                    // change stays pending and ValuesAreDifferent keeps returning true.
                    currentAlgorithm = (uint)TuningAlgorithmComboBox.SelectedIndex;
                    TuningAlgorithmComboBox.Font = new System.Drawing.Font(TuningAlgorithmComboBox.Font, System.Drawing.FontStyle.Regular);
                }
            }
        }

        /// <summary>
        /// Read values from device and update control
        /// </summary>
        public override void Read()
        {
            ReadFlag = true;

            // The out parameter writes the cache before SelectedIndex is set, so the
            // SelectedIndexChanged handler sees a match and keeps the font regular.
            if (device.GetModelBasedFastMode(out currentAlgorithm) == 0)
            {
                TuningAlgorithmComboBox.SelectedIndex = (int)currentAlgorithm;
            }

            // Lowered before base.Read, which then reads the inherited values.
            ReadFlag = false;

            base.Read();
        }

        /// <summary>
        /// Update enabled status of each control based on values from device and selections
        /// </summary>
        protected override void SetEnabledControls()
        {
            // Base enabling runs first, then the selector follows tuning mode: disabled for 0,
            // enabled for any other value.
            base.SetEnabledControls();

            //Only enable for model based mode
            if (currentTuningMode == 0)
                TuningAlgorithmComboBox.Enabled = false;
            else
                TuningAlgorithmComboBox.Enabled = true;
        }

        /// <summary>
        /// Check if any values on the control have been changed
        /// </summary>
        /// <returns>
        /// true if control values are different than those read from the device
        /// </returns>
        public override bool ValuesAreDifferent()
        {
            // The uint cache and the int index are compared numerically; a mismatch returns early,
            // before the base values are compared.
            if (currentAlgorithm != TuningAlgorithmComboBox.SelectedIndex)
                return true;

            return base.ValuesAreDifferent();
        }

        /// <summary>
        /// Update style of control to indicate new value has not been sent
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void TuningAlgorithmComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Regular font when the selection matches the cache, bold while a change is unsent.
            if (currentAlgorithm == TuningAlgorithmComboBox.SelectedIndex)
                TuningAlgorithmComboBox.Font = new System.Drawing.Font(TuningAlgorithmComboBox.Font, System.Drawing.FontStyle.Regular);
            else
                TuningAlgorithmComboBox.Font = new System.Drawing.Font(TuningAlgorithmComboBox.Font, System.Drawing.FontStyle.Bold);

            OnValuesUpdated();
        }

        #region Component Designer generated code

        private VFP.Forms.BaseControls.AELabel aeLabel1;
        /// <summary>
        /// Its items Legacy and Fast are added in index order, and Send and Read use that index as
        /// the device value.
        /// </summary>
        private VFP.Forms.BaseControls.AEComboBox TuningAlgorithmComboBox;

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
            this.TuningAlgorithmComboBox = new Forms.BaseControls.AEComboBox();
            this.aeLabel1 = new Forms.BaseControls.AELabel();
            ((System.ComponentModel.ISupportInitialize)(this.SteadyStateGammaThresholdNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SteadyStateGammaThresholdTimeoutNumUpDown)).BeginInit();
            this.ModelBasedGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ReferenceAngleNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DetuneAngleNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LoopCoefficientNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.InitialGammaThresholdNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GammaReferencePointNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // SteadyStateGammaThresholdNumUpDown
            // 
            this.SteadyStateGammaThresholdNumUpDown.Location = new System.Drawing.Point(343, 210);
            // 
            // DelayedGammaThresholdTimeoutLabel
            // 
            this.DelayedGammaThresholdTimeoutLabel.Location = new System.Drawing.Point(20, 245);
            // 
            // DelayedGammaThresholdLabel
            // 
            this.DelayedGammaThresholdLabel.Location = new System.Drawing.Point(20, 213);
            // 
            // SteadyStateGammaThresholdTimeoutNumUpDown
            // 
            this.SteadyStateGammaThresholdTimeoutNumUpDown.Location = new System.Drawing.Point(343, 242);
            // 
            // ModelBasedGroupBox
            // 
            this.ModelBasedGroupBox.Controls.Add(this.aeLabel1);
            this.ModelBasedGroupBox.Controls.Add(this.TuningAlgorithmComboBox);
            this.ModelBasedGroupBox.Size = new System.Drawing.Size(480, 311);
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
            this.ModelBasedGroupBox.Controls.SetChildIndex(this.SteadyStateGammaThresholdNumUpDown, 0);
            this.ModelBasedGroupBox.Controls.SetChildIndex(this.SteadyStateGammaThresholdTimeoutNumUpDown, 0);
            this.ModelBasedGroupBox.Controls.SetChildIndex(this.DelayedGammaThresholdLabel, 0);
            this.ModelBasedGroupBox.Controls.SetChildIndex(this.DelayedGammaThresholdTimeoutLabel, 0);
            this.ModelBasedGroupBox.Controls.SetChildIndex(this.TuningAlgorithmComboBox, 0);
            this.ModelBasedGroupBox.Controls.SetChildIndex(this.aeLabel1, 0);
            // 
            // ReferenceAngleNumUpDown
            // 
            this.ReferenceAngleNumUpDown.Location = new System.Drawing.Point(343, 82);
            // 
            // ReferenceAngleLabel
            // 
            this.ReferenceAngleLabel.Location = new System.Drawing.Point(20, 85);
            // 
            // DetuneAngleLabel
            // 
            this.DetuneAngleLabel.Location = new System.Drawing.Point(20, 149);
            // 
            // DetuneAngleNumUpDown
            // 
            this.DetuneAngleNumUpDown.Location = new System.Drawing.Point(343, 146);
            // 
            // LoopCoefficientLabel
            // 
            this.LoopCoefficientLabel.Location = new System.Drawing.Point(20, 117);
            // 
            // LoopCoefficientNumUpDown
            // 
            this.LoopCoefficientNumUpDown.Location = new System.Drawing.Point(343, 114);
            // 
            // InitialGammaThresholdLabel
            // 
            this.InitialGammaThresholdLabel.Location = new System.Drawing.Point(20, 181);
            // 
            // InitialGammaThresholdNumUpDown
            // 
            this.InitialGammaThresholdNumUpDown.Location = new System.Drawing.Point(343, 178);
            // 
            // GammaReferencePointLabel
            // 
            this.GammaReferencePointLabel.Location = new System.Drawing.Point(20, 277);
            // 
            // GammaReferencePointNumUpDown
            // 
            this.GammaReferencePointNumUpDown.Location = new System.Drawing.Point(343, 274);
            // 
            // TuningAlgorithmComboBox
            // 
            this.TuningAlgorithmComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TuningAlgorithmComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TuningAlgorithmComboBox.FormattingEnabled = true;
            this.TuningAlgorithmComboBox.Items.AddRange(new object[] {
            "Legacy",
            "Fast"});
            this.TuningAlgorithmComboBox.Location = new System.Drawing.Point(343, 51);
            this.TuningAlgorithmComboBox.Name = "TuningAlgorithmComboBox";
            this.TuningAlgorithmComboBox.Size = new System.Drawing.Size(129, 23);
            this.TuningAlgorithmComboBox.TabIndex = 22;
            this.TuningAlgorithmComboBox.SelectedIndexChanged += new System.EventHandler(this.TuningAlgorithmComboBox_SelectedIndexChanged);
            // 
            // aeLabel1
            // 
            this.aeLabel1.AutoSize = true;
            this.aeLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.aeLabel1.Location = new System.Drawing.Point(20, 54);
            this.aeLabel1.Name = "aeLabel1";
            this.aeLabel1.Size = new System.Drawing.Size(115, 17);
            this.aeLabel1.TabIndex = 23;
            this.aeLabel1.Text = "Tuning Algorithm";
            // 
            // ModelBasedMultiLevelPulsingSteadyStateThresholdFastControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ModelBasedMultiLevelPulsingSteadyStateThresholdFastControl";
            this.Size = new System.Drawing.Size(480, 311);
            ((System.ComponentModel.ISupportInitialize)(this.SteadyStateGammaThresholdNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SteadyStateGammaThresholdTimeoutNumUpDown)).EndInit();
            this.ModelBasedGroupBox.ResumeLayout(false);
            this.ModelBasedGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ReferenceAngleNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DetuneAngleNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LoopCoefficientNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.InitialGammaThresholdNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GammaReferencePointNumUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
