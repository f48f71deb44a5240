/*
 * Adds an ignition overcurrent duration in whole milliseconds on top of the current-limit panel,
 * using the same read, send and compare pattern. Read loads the duration and then calls the base
 * read, which loads the current limit and then the remaining fields. Send lets the base write
 * first, then writes the duration if it changed and keeps the accepted value. The ValueChanged
 * handler bolds the box while it differs from the stored duration and raises OnValuesUpdated.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using VFP.Forms.BaseControls;

namespace VFP.Forms.Configuration.Limits {
    /// <summary>
    /// Adds the ignition overcurrent duration, in milliseconds, on top of the current-limit panel.
    /// </summary>
    public class PowerLimitsCorrectionCoeffUserMemoryModeCurrentRegModeIgnitionOvercurrentControl : PowerLimitsCorrectionCoeffUserMemoryModeCurrentRegModeControl
    {

        #region Private Variable

        /// <summary>
        /// This field is separate from the base class's own device reference, but the device
        /// constructor sets both to the same object; after the parameterless constructor it stays
        /// null.
        /// </summary>
        IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegModeIgnitionOvercurrent device;

        /// <summary>
        /// Last duration read from or accepted by the device, in milliseconds, with no scaling.
        /// </summary>
        protected uint currentOvercurrentDuration;

        #endregion

        #region Constructor & Destructor

        public PowerLimitsCorrectionCoeffUserMemoryModeCurrentRegModeIgnitionOvercurrentControl() {
            // Builds the layout only and leaves the device unset.
            InitializeComponent();
        }

        public PowerLimitsCorrectionCoeffUserMemoryModeCurrentRegModeIgnitionOvercurrentControl(IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegModeIgnitionOvercurrent _device) : base(_device) {
            InitializeComponent();
            device = _device;
        }

        #endregion

        #region Public methods

        public override void Read() {
            ReadFlag = true;

            // On a nonzero return the box keeps its previous value.
            if (device.GetUserIgnitionOvercurrentDuration(ref currentOvercurrentDuration) == 0)
                IgnitionOvercurrentDurationNumUpDown.Value = (decimal)currentOvercurrentDuration;

            ReadFlag = false;

            // Own field is read first, then the base panels, each inside its own ReadFlag window.
            base.Read();
        }

        public override void Send() {
            // Base fields are sent first; this field is then written only if it differs from the
            // last device value.
            base.Send();

            // The same cast value is sent and then stored, so a later comparison matches what the
            // device accepted.
            if (IgnitionOvercurrentDurationNumUpDown.Value != (decimal)currentOvercurrentDuration && 
                device.SetUserIgnitionOvercurrentDuration((uint)IgnitionOvercurrentDurationNumUpDown.Value) == 0) {

                currentOvercurrentDuration = (uint)IgnitionOvercurrentDurationNumUpDown.Value;

                // Clears the bold set by the handler once the device holds the new duration.
                IgnitionOvercurrentDurationNumUpDown.Font = new System.Drawing.Font(IgnitionOvercurrentDurationNumUpDown.Font, FontStyle.Regular);
            }
        }

        /// <summary>
        /// The comparison uses no scaling: a box value of 250 is checked directly against a stored
        /// 250, unlike the hundredths used for the current limit.
        /// </summary>
        public override bool ValuesAreDifferent() {
            // Any change here counts as a difference even if the base fields match.
            if (IgnitionOvercurrentDurationNumUpDown.Value != (decimal)currentOvercurrentDuration)
                return true;

            return base.ValuesAreDifferent();
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// The uint converts implicitly to decimal, so a box value of 250 against a stored 250
        /// gives regular text.
        /// </summary>
        protected virtual void IgnitionOvercurrentDurationNumUpDown_ValueChanged(object sender, EventArgs e) {
            // Bold shows an edit not yet sent to the device.
            if (IgnitionOvercurrentDurationNumUpDown.Value != currentOvercurrentDuration)
                IgnitionOvercurrentDurationNumUpDown.Font = new System.Drawing.Font(IgnitionOvercurrentDurationNumUpDown.Font, FontStyle.Bold);
            else
                IgnitionOvercurrentDurationNumUpDown.Font = new System.Drawing.Font(IgnitionOvercurrentDurationNumUpDown.Font, FontStyle.Regular);

            // This fires for loads done by Read as well as for user edits.
            OnValuesUpdated();
        }

        #endregion

        #region Component Designer

        private System.ComponentModel.IContainer components = null;

        protected AENumericUpDown IgnitionOvercurrentDurationNumUpDown;
        protected System.Windows.Forms.Label IgnitionOvercurrentDurationLabel;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Repositions and widens the margins of every inherited row for the larger panel. It
        /// places the duration row between the current limit and the correction coefficient, sets
        /// the increment so each arrow step adds 10 ms, and hooks ValueChanged to the handler.
        /// </summary>
        private void InitializeComponent() {
            this.IgnitionOvercurrentDurationNumUpDown = new AENumericUpDown();
            this.IgnitionOvercurrentDurationLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.UserCurrentOutputLimitNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UserCorrectionCoeffNumUpDown)).BeginInit();
            this.PowerLimitsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ForwardPowerNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UserExtFeedbackNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxExtFeedbackNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReflectedLimitNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IgnitionOvercurrentDurationNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // UserCurrentOutputLimitNumUpDown
            // 
            this.UserCurrentOutputLimitNumUpDown.Location = new System.Drawing.Point(285, 167);
            this.UserCurrentOutputLimitNumUpDown.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            // 
            // UserLimitMemoryModeComboBox
            // 
            this.UserLimitMemoryModeComboBox.Location = new System.Drawing.Point(287, 263);
            this.UserLimitMemoryModeComboBox.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            // 
            // UserLimitMemoryModeLabel
            // 
            this.UserLimitMemoryModeLabel.Location = new System.Drawing.Point(25, 266);
            this.UserLimitMemoryModeLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            // 
            // UserCorrectionCoeffNumUpDown
            // 
            this.UserCorrectionCoeffNumUpDown.Location = new System.Drawing.Point(285, 231);
            this.UserCorrectionCoeffNumUpDown.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            // 
            // UserCorrectionCoeffLabel
            // 
            this.UserCorrectionCoeffLabel.Location = new System.Drawing.Point(25, 233);
            this.UserCorrectionCoeffLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            // 
            // PowerLimitsGroupBox
            // 
            this.PowerLimitsGroupBox.Controls.Add(this.IgnitionOvercurrentDurationNumUpDown);
            this.PowerLimitsGroupBox.Controls.Add(this.IgnitionOvercurrentDurationLabel);
            this.PowerLimitsGroupBox.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.PowerLimitsGroupBox.Padding = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.PowerLimitsGroupBox.Size = new System.Drawing.Size(460, 297);
            this.PowerLimitsGroupBox.Controls.SetChildIndex(this.UserCurrentOutputLimitNumUpDown, 0);
            this.PowerLimitsGroupBox.Controls.SetChildIndex(this.UserCurrentOutputLimitLabel, 0);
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
            this.PowerLimitsGroupBox.Controls.SetChildIndex(this.IgnitionOvercurrentDurationLabel, 0);
            this.PowerLimitsGroupBox.Controls.SetChildIndex(this.IgnitionOvercurrentDurationNumUpDown, 0);
            // 
            // ForwardPowerNumUpDown
            // 
            this.ForwardPowerNumUpDown.Location = new System.Drawing.Point(285, 38);
            this.ForwardPowerNumUpDown.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            // 
            // UserExtFeedbackNumUpDown
            // 
            this.UserExtFeedbackNumUpDown.Location = new System.Drawing.Point(285, 134);
            this.UserExtFeedbackNumUpDown.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            // 
            // MaxExtFeedbackNumUpDown
            // 
            this.MaxExtFeedbackNumUpDown.Location = new System.Drawing.Point(285, 102);
            this.MaxExtFeedbackNumUpDown.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            // 
            // ReflectedLimitNumUpDown
            // 
            this.ReflectedLimitNumUpDown.Location = new System.Drawing.Point(285, 70);
            this.ReflectedLimitNumUpDown.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            // 
            // IgnitionOvercurrentDurationNumUpDown
            // 
            this.IgnitionOvercurrentDurationNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.IgnitionOvercurrentDurationNumUpDown.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.IgnitionOvercurrentDurationNumUpDown.Location = new System.Drawing.Point(285, 199);
            this.IgnitionOvercurrentDurationNumUpDown.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.IgnitionOvercurrentDurationNumUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.IgnitionOvercurrentDurationNumUpDown.MonitorModeDependent = true;
            this.IgnitionOvercurrentDurationNumUpDown.Name = "IgnitionOvercurrentDurationNumUpDown";
            this.IgnitionOvercurrentDurationNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.IgnitionOvercurrentDurationNumUpDown.Size = new System.Drawing.Size(115, 22);
            this.IgnitionOvercurrentDurationNumUpDown.TabIndex = 19;
            this.IgnitionOvercurrentDurationNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.IgnitionOvercurrentDurationNumUpDown.ValueChanged += new System.EventHandler(this.IgnitionOvercurrentDurationNumUpDown_ValueChanged);
            // 
            // IgnitionOvercurrentDurationLabel
            // 
            this.IgnitionOvercurrentDurationLabel.AutoSize = true;
            this.IgnitionOvercurrentDurationLabel.Location = new System.Drawing.Point(25, 201);
            this.IgnitionOvercurrentDurationLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.IgnitionOvercurrentDurationLabel.Name = "IgnitionOvercurrentDurationLabel";
            this.IgnitionOvercurrentDurationLabel.Size = new System.Drawing.Size(223, 17);
            this.IgnitionOvercurrentDurationLabel.TabIndex = 18;
            this.IgnitionOvercurrentDurationLabel.Text = "Ignition Overcurrent Duration (ms)";
            // 
            // PowerLimitsCorrectionCoeffUserMemoryModeCurrentRegModeIgnitionOvercurrentControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.Name = "PowerLimitsCorrectionCoeffUserMemoryModeCurrentRegModeIgnitionOvercurrentControl";
            this.Size = new System.Drawing.Size(460, 297);
            ((System.ComponentModel.ISupportInitialize)(this.UserCurrentOutputLimitNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UserCorrectionCoeffNumUpDown)).EndInit();
            this.PowerLimitsGroupBox.ResumeLayout(false);
            this.PowerLimitsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ForwardPowerNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UserExtFeedbackNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxExtFeedbackNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReflectedLimitNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IgnitionOvercurrentDurationNumUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        
    }
}
