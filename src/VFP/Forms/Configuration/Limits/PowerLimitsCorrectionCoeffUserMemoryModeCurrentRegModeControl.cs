/*
 * Extends the base power-limits panel with one more field, a user output current limit, which the
 * device keeps as a whole number of hundredths of an amp and the box shows in amps with two
 * decimals. Read loads this field and then calls the base read; Send calls the base send first and
 * then writes this field only if it changed. The ValueChanged handler bolds the box while it
 * differs from the stored value and raises OnValuesUpdated. ValuesAreDifferent makes the same
 * comparison, so callers can tell whether there is anything left to send.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using VFP.Forms.BaseControls;

namespace VFP.Forms.Configuration.Limits {
    /// <summary>
    /// Adds the user output current limit to the base power-limits panel; the device holds it in
    /// hundredths of an amp, the box shows amps.
    /// </summary>
    public class PowerLimitsCorrectionCoeffUserMemoryModeCurrentRegModeControl : PowerLimitsCorrectionCoeffUserMemoryModeControl
    {

        #region Private Variable

        /// <summary>
        /// Kept beside the base class's own reference under the narrower interface that has the
        /// current-limit calls; the device constructor sets both to the same object, and the
        /// parameterless one leaves this field null.
        /// </summary>
        IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegMode device;
        /// <summary>
        /// Last value read from or accepted by the device, in hundredths of an amp; edits are
        /// compared against it to decide bold text and whether to send.
        /// </summary>
        protected uint currentCurrentLimit;

        #endregion

        #region Constructor & Destructor

        /// <summary>
        /// Builds the layout only, so Read and Send cannot be used on an instance made this way.
        /// </summary>
        public PowerLimitsCorrectionCoeffUserMemoryModeCurrentRegModeControl()
        {
            InitializeComponent();
        }

        public PowerLimitsCorrectionCoeffUserMemoryModeCurrentRegModeControl(IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegMode _device) : base(_device) {
            InitializeComponent();
            device = _device;
        }

        #endregion

        #region Public methods

        public override void Read() {
            // ReadFlag is raised around the device read so that setting the box value is treated
            // as a load, not a user edit.
            ReadFlag = true;

            // A nonzero return leaves both the stored value and the box unchanged. Example: 1250
            // from the device shows as 12.50 A.
            if (device.GetMaximumCurrentOutputLimit(ref currentCurrentLimit) == 0)
                UserCurrentOutputLimitNumUpDown.Value = (decimal)currentCurrentLimit / 100M;

            ReadFlag = false;

            // Base fields load only after this one, once ReadFlag is already cleared again.
            base.Read();
        }

        public override void Send() {
            base.Send();

            // Amps back to hundredths; the box allows two decimal places, so 12.50 becomes 1250.
            uint cLimit = (uint)(UserCurrentOutputLimitNumUpDown.Value * 100);

            // Only writes when the value changed, and the stored value and regular font are
            // updated only if the device accepts it, so a failed write stays bold.
            if (cLimit != currentCurrentLimit && 
                device.SetMaximumCurrentOutputLimit(cLimit) == 0) {

                currentCurrentLimit = cLimit;

                // The new Font copies family and size from the old one and changes only the style.
                UserCurrentOutputLimitNumUpDown.Font = new System.Drawing.Font(UserCurrentOutputLimitNumUpDown.Font, FontStyle.Regular);
            }
        }

        public override bool ValuesAreDifferent() {
            // Compares in hundredths against the last device value, matching the scaling used by
            // Send.
            if (UserCurrentOutputLimitNumUpDown.Value * 100 != currentCurrentLimit)
                return true;

            // The base fields are checked only when this field matches.
            return base.ValuesAreDifferent();
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Bold marks an unsent edit; returning to the device value clears it.
        /// </summary>
        protected virtual void UserCurrentOutputLimitNumUpDown_ValueChanged(object sender, EventArgs e) {
            if (UserCurrentOutputLimitNumUpDown.Value * 100 != currentCurrentLimit)
                UserCurrentOutputLimitNumUpDown.Font = new System.Drawing.Font(UserCurrentOutputLimitNumUpDown.Font, FontStyle.Bold);
            else
                UserCurrentOutputLimitNumUpDown.Font = new System.Drawing.Font(UserCurrentOutputLimitNumUpDown.Font, FontStyle.Regular);

            // This also runs for values set by Read, after the font has been updated.
            OnValuesUpdated();
        }

        #endregion

        #region Component Designer

        private System.ComponentModel.IContainer components = null;

        protected AENumericUpDown UserCurrentOutputLimitNumUpDown;
        protected AELabel UserCurrentOutputLimitLabel;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adds the current-limit row at the top-right column of the inherited group box, above the
        /// correction coefficient, and moves the coefficient and memory-mode rows down to make
        /// room. It also hooks ValueChanged to the handler.
        /// </summary>
        private void InitializeComponent() {
            this.UserCurrentOutputLimitNumUpDown = new AENumericUpDown();
            this.UserCurrentOutputLimitLabel = new AELabel();
            ((System.ComponentModel.ISupportInitialize)(this.UserCorrectionCoeffNumUpDown)).BeginInit();
            this.PowerLimitsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ForwardPowerNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UserExtFeedbackNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxExtFeedbackNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReflectedLimitNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UserCurrentOutputLimitNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // UserLimitMemoryModeComboBox
            // 
            this.UserLimitMemoryModeComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.UserLimitMemoryModeComboBox.Location = new System.Drawing.Point(242, 187);
            // 
            // UserLimitMemoryModeLabel
            // 
            this.UserLimitMemoryModeLabel.Location = new System.Drawing.Point(19, 190);
            // 
            // UserCorrectionCoeffNumUpDown
            // 
            this.UserCorrectionCoeffNumUpDown.Location = new System.Drawing.Point(242, 161);
            // 
            // UserCorrectionCoeffLabel
            // 
            this.UserCorrectionCoeffLabel.Location = new System.Drawing.Point(19, 163);
            // 
            // PowerLimitsGroupBox
            // 
            this.PowerLimitsGroupBox.Controls.Add(this.UserCurrentOutputLimitLabel);
            this.PowerLimitsGroupBox.Controls.Add(this.UserCurrentOutputLimitNumUpDown);
            this.PowerLimitsGroupBox.Size = new System.Drawing.Size(345, 217);
            this.PowerLimitsGroupBox.Controls.SetChildIndex(this.ForwardPowerLabel, 0);
            this.PowerLimitsGroupBox.Controls.SetChildIndex(this.ForwardPowerNumUpDown, 0);
            this.PowerLimitsGroupBox.Controls.SetChildIndex(this.ReflectedPowerLabel, 0);
            this.PowerLimitsGroupBox.Controls.SetChildIndex(this.ReflectedLimitNumUpDown, 0);
            this.PowerLimitsGroupBox.Controls.SetChildIndex(this.MaxExtFeedbackLabel, 0);
            this.PowerLimitsGroupBox.Controls.SetChildIndex(this.MaxExtFeedbackNumUpDown, 0);
            this.PowerLimitsGroupBox.Controls.SetChildIndex(this.UserExternalFeedbackLabel, 0);
            this.PowerLimitsGroupBox.Controls.SetChildIndex(this.UserExtFeedbackNumUpDown, 0);
            this.PowerLimitsGroupBox.Controls.SetChildIndex(this.UserCorrectionCoeffLabel, 0);
            this.PowerLimitsGroupBox.Controls.SetChildIndex(this.UserLimitMemoryModeComboBox, 0);
            this.PowerLimitsGroupBox.Controls.SetChildIndex(this.UserCorrectionCoeffNumUpDown, 0);
            this.PowerLimitsGroupBox.Controls.SetChildIndex(this.UserLimitMemoryModeLabel, 0);
            this.PowerLimitsGroupBox.Controls.SetChildIndex(this.UserCurrentOutputLimitNumUpDown, 0);
            this.PowerLimitsGroupBox.Controls.SetChildIndex(this.UserCurrentOutputLimitLabel, 0);

            // 
            // UserCurrentOutputLimitNumUpDown
            // 
            
            this.UserCurrentOutputLimitNumUpDown.DecimalPlaces = 2;
            this.UserCurrentOutputLimitNumUpDown.Location = new System.Drawing.Point(242, 135);
            this.UserCurrentOutputLimitNumUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.UserCurrentOutputLimitNumUpDown.MonitorModeDependent = false;
            this.UserCurrentOutputLimitNumUpDown.Name = "UserCurrentOutputLimitNumUpDown";
            this.UserCurrentOutputLimitNumUpDown.Size = new System.Drawing.Size(86, 20);
            this.UserCurrentOutputLimitNumUpDown.TabIndex = 1;
            this.UserCurrentOutputLimitNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.UserCurrentOutputLimitNumUpDown.ValueChanged += new System.EventHandler(this.UserCurrentOutputLimitNumUpDown_ValueChanged);
            // 
            // UserCurrentOutputLimitLabel
            // 
            this.UserCurrentOutputLimitLabel.AutoSize = true;
            this.UserCurrentOutputLimitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.UserCurrentOutputLimitLabel.Location = new System.Drawing.Point(19, 137);
            this.UserCurrentOutputLimitLabel.Name = "UserCurrentOutputLimitLabel";
            this.UserCurrentOutputLimitLabel.Size = new System.Drawing.Size(160, 13);
            this.UserCurrentOutputLimitLabel.TabIndex = 12;
            this.UserCurrentOutputLimitLabel.Text = "User Current Output Limit (Amps)";
            // 
            // PowerLimitsCorrectionCoeffUserMemoryModeCurrentRegModeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "PowerLimitsCorrectionCoeffUserMemoryModeCurrentRegModeControl";
            this.Size = new System.Drawing.Size(345, 217);
            ((System.ComponentModel.ISupportInitialize)(this.UserCorrectionCoeffNumUpDown)).EndInit();
            this.PowerLimitsGroupBox.ResumeLayout(false);
            this.PowerLimitsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ForwardPowerNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UserExtFeedbackNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxExtFeedbackNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReflectedLimitNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UserCurrentOutputLimitNumUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        
    }
}
