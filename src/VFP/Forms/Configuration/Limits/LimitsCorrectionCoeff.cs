/*
 * Three stacked WinForms controls extend a power limits panel with more device settings: a user
 * power correction coefficient, and then either a reflected power threshold and timeout or a user
 * limit memory mode. Each level caches the last value read from the device or accepted by it. That
 * cache decides when an edited field is shown bold, what ValuesAreDifferent reports, and whether
 * Send writes at all. Read fills the cache through ref getters and then sets the controls; Send
 * chains to the base first, writes only changed values, and updates the cache only on SUCCESS.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VFP.Hal;

namespace VFP.Forms.Configuration.Limits
{
    /// <summary>
    /// Control to view/adjust power limits with correction coefficient support
    /// </summary>
    public class PowerLimitsCorrectionCoeffControl : PowerLimitsControl
    {
        /// <summary>
        /// Typed reference to the same object passed to the base constructor. It stays null with
        /// the parameterless constructor, so Read and Send need an instance built with the device
        /// constructor.
        /// </summary>
        private IPowerLimitsCorrectionCoeff device;


        /// <summary>
        /// Last coefficient read from the device or accepted by it, held in hundredths: a displayed
        /// 12.34 is stored as 1234.
        /// </summary>
        protected short currentUserCorrectionCoefficient;

        #region Constructors
        public PowerLimitsCorrectionCoeffControl()
            : base()
        {
            InitializeComponent();
        }

        public PowerLimitsCorrectionCoeffControl(IPowerLimitsCorrectionCoeff _device)
            : base(_device)
        {
            InitializeComponent();
            this.device = _device;
        }


        #endregion

        #region Adjust Control
        /// <summary>
        /// Sets the parameters of the device with the configuration from GUI
        /// </summary>
        public override void Send()
        {
            // The base writes its own limits first; the coefficient write below runs after that
            // whatever the outcome there.
            base.Send();

            // Multiplies by 100 to get the device's integer form, so 1.5 becomes 150. The cast
            // drops any fraction beyond two decimal places.
            short newUserCorrectionCoeffValue = (short)(UserCorrectionCoeffNumUpDown.Value * 100);


            // The && short-circuits, so the device is not called when nothing changed. If the set
            // fails, the cache and the bold font stay as they were, and ValuesAreDifferent keeps
            // reporting a change.
            if ((currentUserCorrectionCoefficient != newUserCorrectionCoeffValue) && (device.SetUserPowerCorrectionCoefficient(newUserCorrectionCoeffValue) == (int)VFPStatus.SUCCESS))
            {   //Was the set successful
                currentUserCorrectionCoefficient = newUserCorrectionCoeffValue;
                // Regular font marks the field as matching the device again.
                UserCorrectionCoeffNumUpDown.Font = new Font(UserCorrectionCoeffNumUpDown.Font, FontStyle.Regular);
            }

        }

        /// <summary>
        /// Reads the parameters from the device and displays them to the GUI
        /// </summary>
        public override void Read()
        {

            ReadFlag = true;

            // On success the ref argument has already updated the cache when the next line sets
            // Value. The ValueChanged handler therefore finds the two equal and leaves the field
            // regular.
            if (device.GetUserPowerCorrectionCoefficient(ref currentUserCorrectionCoefficient) == (int)VFPStatus.SUCCESS)
            {   //Read user power correction coefficient
                // Reverses the scaling: 150 / 100 displays as 1.50.
                UserCorrectionCoeffNumUpDown.Value = currentUserCorrectionCoefficient / (decimal)100;
            }

            ReadFlag = false;

            // The base reads its own fields only after this level has cleared ReadFlag.
            base.Read();
        }
        #endregion

        /// <summary>
        /// Check if controls values are different from the values read from the device
        /// </summary>
        /// <returns></returns>
        public override bool ValuesAreDifferent()
        {
            // Uses the same ×100 scaling as Send, so both sides are integers in hundredths.
            short controlUserCorrectionCoeffValue = (short)(UserCorrectionCoeffNumUpDown.Value * 100);
            if (currentUserCorrectionCoefficient != controlUserCorrectionCoeffValue) return true;

            return base.ValuesAreDifferent();
        }

        #region Control Value Changed
        /// <summary>
        /// Shows the correction coefficient in bold when it differs from the value read from the device
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void UserCorrectionCoeffNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            //Have to keep track of the last known/read value, because the GUI won't have been updated yet
            short controlUserCorrectionCoeffValue = (short)(UserCorrectionCoeffNumUpDown.Value * 100);
            // Compares against the cache rather than any value the base holds, so an edit back to
            // the device value turns regular again.
            if (currentUserCorrectionCoefficient != controlUserCorrectionCoeffValue)
            {
                UserCorrectionCoeffNumUpDown.Font = new Font(UserCorrectionCoeffNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                UserCorrectionCoeffNumUpDown.Font = new Font(UserCorrectionCoeffNumUpDown.Font, FontStyle.Regular);
            }

            // Runs on every change, including changes made by Read.
            OnValuesUpdated();
        }
        #endregion

        #region Initialise Control
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes this level's container, then lets the base release its own.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;


        protected VFP.Forms.BaseControls.AENumericUpDown UserCorrectionCoeffNumUpDown;
        protected VFP.Forms.BaseControls.AELabel UserCorrectionCoeffLabel;

        /// <summary>
        /// Runs after the base constructor has built PowerLimitsGroupBox, so it can add the
        /// coefficient row to it and enlarge both the group box and the control. Each
        /// SetChildIndex(…, 0) brings a child to the front, so the last one listed ends up on top.
        /// BeginInit/EndInit defer value checks until Minimum, Maximum and Value are all set.
        /// </summary>
        private void InitializeComponent()
        {
            this.UserCorrectionCoeffNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.UserCorrectionCoeffLabel = new VFP.Forms.BaseControls.AELabel();
            this.PowerLimitsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ForwardPowerNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UserExtFeedbackNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxExtFeedbackNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReflectedLimitNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UserCorrectionCoeffNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // PowerLimitsGroupBox
            // 
            this.PowerLimitsGroupBox.Controls.Add(this.UserCorrectionCoeffNumUpDown);
            this.PowerLimitsGroupBox.Controls.Add(this.UserCorrectionCoeffLabel);
            this.PowerLimitsGroupBox.Size = new System.Drawing.Size(345, 170);
            this.PowerLimitsGroupBox.Controls.SetChildIndex(this.ForwardPowerLabel, 0);
            this.PowerLimitsGroupBox.Controls.SetChildIndex(this.ForwardPowerNumUpDown, 0);
            this.PowerLimitsGroupBox.Controls.SetChildIndex(this.ReflectedPowerLabel, 0);
            this.PowerLimitsGroupBox.Controls.SetChildIndex(this.ReflectedLimitNumUpDown, 0);
            this.PowerLimitsGroupBox.Controls.SetChildIndex(this.MaxExtFeedbackLabel, 0);
            this.PowerLimitsGroupBox.Controls.SetChildIndex(this.MaxExtFeedbackNumUpDown, 0);
            this.PowerLimitsGroupBox.Controls.SetChildIndex(this.UserExternalFeedbackLabel, 0);
            this.PowerLimitsGroupBox.Controls.SetChildIndex(this.UserExtFeedbackNumUpDown, 0);
            this.PowerLimitsGroupBox.Controls.SetChildIndex(this.UserCorrectionCoeffLabel, 0);
            this.PowerLimitsGroupBox.Controls.SetChildIndex(this.UserCorrectionCoeffNumUpDown, 0);
            // 
            // ForwardPowerNumUpDown
            // 
            this.ForwardPowerNumUpDown.Size = new System.Drawing.Size(86, 20);
            // 
            // UserExtFeedbackNumUpDown
            // 
            this.UserExtFeedbackNumUpDown.Size = new System.Drawing.Size(86, 20);
            // 
            // MaxExtFeedbackNumUpDown
            // 
            this.MaxExtFeedbackNumUpDown.Size = new System.Drawing.Size(86, 20);
            // 
            // ReflectedLimitNumUpDown
            // 
            this.ReflectedLimitNumUpDown.Size = new System.Drawing.Size(86, 20);
            // 
            // UserCorrectionCoeffNumUpDown
            // 
            this.UserCorrectionCoeffNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.UserCorrectionCoeffNumUpDown.DecimalPlaces = 2;
            this.UserCorrectionCoeffNumUpDown.Location = new System.Drawing.Point(242, 135);
            this.UserCorrectionCoeffNumUpDown.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            131072});
            this.UserCorrectionCoeffNumUpDown.Minimum = new decimal(new int[] {
            32768,
            0,
            0,
            -2147352576});
            this.UserCorrectionCoeffNumUpDown.MonitorModeDependent = true;
            this.UserCorrectionCoeffNumUpDown.Name = "UserCorrectionCoeffNumUpDown";
            this.UserCorrectionCoeffNumUpDown.Size = new System.Drawing.Size(86, 20);
            this.UserCorrectionCoeffNumUpDown.TabIndex = 11;
            this.UserCorrectionCoeffNumUpDown.ValueChanged += new System.EventHandler(this.UserCorrectionCoeffNumUpDown_ValueChanged);
            // 
            // UserCorrectionCoeffLabel
            // 
            this.UserCorrectionCoeffLabel.AutoSize = true;
            this.UserCorrectionCoeffLabel.Location = new System.Drawing.Point(19, 137);
            this.UserCorrectionCoeffLabel.Name = "UserCorrectionCoeffLabel";
            this.UserCorrectionCoeffLabel.Size = new System.Drawing.Size(183, 13);
            this.UserCorrectionCoeffLabel.TabIndex = 10;
            this.UserCorrectionCoeffLabel.Text = "User Power Correction Coefficient (%)";
            // 
            // PowerLimitsCorrectionCoeffControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "PowerLimitsCorrectionCoeffControl";
            this.Size = new System.Drawing.Size(345, 170);
            this.PowerLimitsGroupBox.ResumeLayout(false);
            this.PowerLimitsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ForwardPowerNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UserExtFeedbackNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxExtFeedbackNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReflectedLimitNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UserCorrectionCoeffNumUpDown)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }

    /// <summary>
    /// Adds a reflected power trip threshold and timeout on top of the coefficient control. Each
    /// has its own cache and follows the same read, send and bold-on-change scheme.
    /// </summary>
    public class PowerLimitsCorrectionCoeffReflectedTimerControl : PowerLimitsCorrectionCoeffControl
    {
        private IPowerLimitsCorrectionCoeffReflectedTimer device;

        /// <summary>
        /// Compared with the decimal control values through implicit widening to decimal.
        /// </summary>
        protected ushort CurrentReflectedThreshold;
        protected uint CurrentReflectedTimeout;
        public PowerLimitsCorrectionCoeffReflectedTimerControl()
            : base()
        {
            InitializeComponent();
        }

        public PowerLimitsCorrectionCoeffReflectedTimerControl(IPowerLimitsCorrectionCoeffReflectedTimer _device)
            : base(_device)
        {
            InitializeComponent();
            this.device = _device;

        }

        /// <summary>
        /// Reads all parameters from the device and displays them on the GUI
        /// </summary>
        public override void Read()
        {

            ReadFlag = true;
            // These two are read before base.Read, so the coefficient and the base limits are read
            // afterwards.
            if (device.GetReflectedFaultThreshold(ref CurrentReflectedThreshold) == (int)VFPStatus.SUCCESS)
            {   //Read reflected power trip threshold
                ReflectedPowerThresholdNumUpDown.Value = CurrentReflectedThreshold;
            }

            if (device.GetReflectedFaultTimeout(ref CurrentReflectedTimeout) == (int)VFPStatus.SUCCESS)
            {   //Read reflected power trip timeout
                ReflectedPowerTimeoutNumUpDown.Value = CurrentReflectedTimeout;
            }

            ReadFlag = false;

            base.Read();
        }
        /// <summary>
        /// Sets the parameters of the device
        /// </summary>
        public override void Send()
        {
            // After base.Send, the threshold and timeout are written independently, so a failure
            // on one does not stop the other.
            base.Send();

            // The ushort cast stays in range because the control's Maximum, 65535, equals
            // ushort.MaxValue.
            if (CurrentReflectedThreshold != ReflectedPowerThresholdNumUpDown.Value && (device.SetReflectedFaultThreshold((ushort)ReflectedPowerThresholdNumUpDown.Value) == (int)VFPStatus.SUCCESS))
            {   //Was the set of the reflected power threshold successful?
                //Yes
                CurrentReflectedThreshold = (ushort)ReflectedPowerThresholdNumUpDown.Value;
                ReflectedPowerThresholdNumUpDown.Font = new Font(ReflectedPowerThresholdNumUpDown.Font, FontStyle.Regular);
            }

            if (CurrentReflectedTimeout != ReflectedPowerTimeoutNumUpDown.Value && (device.SetReflectedFaultTimeout((uint)ReflectedPowerTimeoutNumUpDown.Value) == (int)VFPStatus.SUCCESS))
            {   //Was the set of the reflected power timeout successful?
                //Yes
                CurrentReflectedTimeout = (uint)ReflectedPowerTimeoutNumUpDown.Value;
                ReflectedPowerTimeoutNumUpDown.Font = new Font(ReflectedPowerTimeoutNumUpDown.Font, FontStyle.Regular);
            }
        }

        /// <summary>
        /// Checks this level's two fields first, then the coefficient and the base limits.
        /// </summary>
        public override bool ValuesAreDifferent()
        {
            if (CurrentReflectedThreshold != ReflectedPowerThresholdNumUpDown.Value) return true;
            if (CurrentReflectedTimeout != ReflectedPowerTimeoutNumUpDown.Value) return true;

            return base.ValuesAreDifferent();
        }


        /// <summary>
        /// Shows the reflected power threshold in bold when it differs from the value read from the device
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void ReflectedPowerThresholdNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Like the other handlers, these two call OnValuesUpdated after updating the bold
            // style.
            if (CurrentReflectedThreshold != ReflectedPowerThresholdNumUpDown.Value)
            {
                ReflectedPowerThresholdNumUpDown.Font = new Font(ReflectedPowerThresholdNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                ReflectedPowerThresholdNumUpDown.Font = new Font(ReflectedPowerThresholdNumUpDown.Font, FontStyle.Regular);
            }

            OnValuesUpdated();
        }


        /// <summary>
        /// Same as the threshold handler, applied to the timeout field and its cache.
        /// </summary>
        protected virtual void ReflectedPowerTimeoutNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (CurrentReflectedTimeout != ReflectedPowerTimeoutNumUpDown.Value)
            {
                ReflectedPowerTimeoutNumUpDown.Font = new Font(ReflectedPowerTimeoutNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                ReflectedPowerTimeoutNumUpDown.Font = new Font(ReflectedPowerTimeoutNumUpDown.Font, FontStyle.Regular);
            }

            OnValuesUpdated();
        }

        #region Initialise Control
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;

        protected VFP.Forms.BaseControls.AENumericUpDown ReflectedPowerTimeoutNumUpDown;
        protected VFP.Forms.BaseControls.AENumericUpDown ReflectedPowerThresholdNumUpDown;
        protected System.Windows.Forms.Label ReflectedPowerTimeoutLabel;
        protected System.Windows.Forms.Label ReflectedPowerThresholdLabel;

        /// <summary>
        /// Adds the threshold and timeout rows below the coefficient row and grows the group box
        /// and control from 170 to 219 pixels high. The coefficient box's BeginInit/EndInit also
        /// bracket this pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.ReflectedPowerTimeoutNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.ReflectedPowerThresholdNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.ReflectedPowerTimeoutLabel = new System.Windows.Forms.Label();
            this.ReflectedPowerThresholdLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.UserCorrectionCoeffNumUpDown)).BeginInit();
            this.PowerLimitsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ForwardPowerNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UserExtFeedbackNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxExtFeedbackNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReflectedLimitNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReflectedPowerTimeoutNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReflectedPowerThresholdNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // PowerLimitsGroupBox
            // 
            this.PowerLimitsGroupBox.Controls.Add(this.ReflectedPowerTimeoutNumUpDown);
            this.PowerLimitsGroupBox.Controls.Add(this.ReflectedPowerThresholdNumUpDown);
            this.PowerLimitsGroupBox.Controls.Add(this.ReflectedPowerTimeoutLabel);
            this.PowerLimitsGroupBox.Controls.Add(this.ReflectedPowerThresholdLabel);
            this.PowerLimitsGroupBox.Size = new System.Drawing.Size(345, 219);
            this.PowerLimitsGroupBox.Controls.SetChildIndex(this.ForwardPowerLabel, 0);
            this.PowerLimitsGroupBox.Controls.SetChildIndex(this.ForwardPowerNumUpDown, 0);
            this.PowerLimitsGroupBox.Controls.SetChildIndex(this.ReflectedPowerLabel, 0);
            this.PowerLimitsGroupBox.Controls.SetChildIndex(this.ReflectedLimitNumUpDown, 0);
            this.PowerLimitsGroupBox.Controls.SetChildIndex(this.MaxExtFeedbackLabel, 0);
            this.PowerLimitsGroupBox.Controls.SetChildIndex(this.MaxExtFeedbackNumUpDown, 0);
            this.PowerLimitsGroupBox.Controls.SetChildIndex(this.UserExternalFeedbackLabel, 0);
            this.PowerLimitsGroupBox.Controls.SetChildIndex(this.UserExtFeedbackNumUpDown, 0);
            this.PowerLimitsGroupBox.Controls.SetChildIndex(this.UserCorrectionCoeffLabel, 0);
            this.PowerLimitsGroupBox.Controls.SetChildIndex(this.UserCorrectionCoeffNumUpDown, 0);
            this.PowerLimitsGroupBox.Controls.SetChildIndex(this.ReflectedPowerThresholdLabel, 0);
            this.PowerLimitsGroupBox.Controls.SetChildIndex(this.ReflectedPowerTimeoutLabel, 0);
            this.PowerLimitsGroupBox.Controls.SetChildIndex(this.ReflectedPowerThresholdNumUpDown, 0);
            this.PowerLimitsGroupBox.Controls.SetChildIndex(this.ReflectedPowerTimeoutNumUpDown, 0);
            // 
            // ReflectedPowerTimeoutNumUpDown
            // 
            this.ReflectedPowerTimeoutNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ReflectedPowerTimeoutNumUpDown.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.ReflectedPowerTimeoutNumUpDown.Location = new System.Drawing.Point(242, 187);
            this.ReflectedPowerTimeoutNumUpDown.Maximum = new decimal(new int[] {
            3600000,
            0,
            0,
            0});
            this.ReflectedPowerTimeoutNumUpDown.MonitorModeDependent = true;
            this.ReflectedPowerTimeoutNumUpDown.Name = "ReflectedPowerTimeoutNumUpDown";
            this.ReflectedPowerTimeoutNumUpDown.Size = new System.Drawing.Size(86, 20);
            this.ReflectedPowerTimeoutNumUpDown.TabIndex = 18;
            this.ReflectedPowerTimeoutNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ReflectedPowerTimeoutNumUpDown.ValueChanged += new System.EventHandler(this.ReflectedPowerTimeoutNumUpDown_ValueChanged);
            // 
            // ReflectedPowerThresholdNumUpDown
            // 
            this.ReflectedPowerThresholdNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ReflectedPowerThresholdNumUpDown.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.ReflectedPowerThresholdNumUpDown.Location = new System.Drawing.Point(242, 161);
            this.ReflectedPowerThresholdNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.ReflectedPowerThresholdNumUpDown.MonitorModeDependent = true;
            this.ReflectedPowerThresholdNumUpDown.Name = "ReflectedPowerThresholdNumUpDown";
            this.ReflectedPowerThresholdNumUpDown.Size = new System.Drawing.Size(85, 20);
            this.ReflectedPowerThresholdNumUpDown.TabIndex = 17;
            this.ReflectedPowerThresholdNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ReflectedPowerThresholdNumUpDown.ValueChanged += new System.EventHandler(this.ReflectedPowerThresholdNumUpDown_ValueChanged);
            // 
            // ReflectedPowerTimeoutLabel
            // 
            this.ReflectedPowerTimeoutLabel.AutoSize = true;
            this.ReflectedPowerTimeoutLabel.Location = new System.Drawing.Point(19, 189);
            this.ReflectedPowerTimeoutLabel.Name = "ReflectedPowerTimeoutLabel";
            this.ReflectedPowerTimeoutLabel.Size = new System.Drawing.Size(141, 13);
            this.ReflectedPowerTimeoutLabel.TabIndex = 16;
            this.ReflectedPowerTimeoutLabel.Text = "Reflected Power Timeout (s)";
            // 
            // ReflectedPowerThresholdLabel
            // 
            this.ReflectedPowerThresholdLabel.AutoSize = true;
            this.ReflectedPowerThresholdLabel.Location = new System.Drawing.Point(19, 163);
            this.ReflectedPowerThresholdLabel.Name = "ReflectedPowerThresholdLabel";
            this.ReflectedPowerThresholdLabel.Size = new System.Drawing.Size(156, 13);
            this.ReflectedPowerThresholdLabel.TabIndex = 15;
            this.ReflectedPowerThresholdLabel.Text = "Reflected Power Threshold (W)";
            // 
            // PowerLimitsCorrectionCoeffReflectedTimerControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "PowerLimitsCorrectionCoeffReflectedTimerControl";
            this.Size = new System.Drawing.Size(345, 219);
            ((System.ComponentModel.ISupportInitialize)(this.UserCorrectionCoeffNumUpDown)).EndInit();
            this.PowerLimitsGroupBox.ResumeLayout(false);
            this.PowerLimitsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ForwardPowerNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UserExtFeedbackNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxExtFeedbackNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReflectedLimitNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReflectedPowerTimeoutNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReflectedPowerThresholdNumUpDown)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

    }

    /// <summary>
    /// Adds a user limit memory mode choice on top of the coefficient control, stored as the combo
    /// box index.
    /// </summary>
    public class PowerLimitsCorrectionCoeffUserMemoryModeControl : PowerLimitsCorrectionCoeffControl
    {
        private IPowerLimitsCorrectionCoeffUserMemoryMode device;

        /// <summary>
        /// The device value is used directly as the combo index: 0 selects "Volatile" and 1 selects
        /// "Non-Volatile".
        /// </summary>
        protected ushort currentUserMemoryMode;
        public PowerLimitsCorrectionCoeffUserMemoryModeControl()
            : base()
        {
            InitializeComponent();
        }

        public PowerLimitsCorrectionCoeffUserMemoryModeControl(IPowerLimitsCorrectionCoeffUserMemoryMode _device)
            : base(_device)
        {
            InitializeComponent();
            this.device = _device;
        }


        #region Adjust Control
        /// <summary>
        /// Reads the parameters from the device and displays them to the GUI
        /// </summary>
        public override void Read()
        {

            // Call the base first to get the forward power limit
            base.Read();

            ReadFlag = true;

            // Get the user limit non-volatile policy stored in the device
            if (device.GetUserLimitMemoryMode(ref currentUserMemoryMode) == (int)VFPStatus.SUCCESS)
            {       // Read successful
                // Any value other than 0 or 1 would make SelectedIndex throw
                // ArgumentOutOfRangeException, so the device must report one of the two item
                // indexes.
                UserLimitMemoryModeComboBox.SelectedIndex = (int)currentUserMemoryMode;
            }

            ReadFlag = false;

            // Runs once more after ReadFlag is cleared, now that the mode is loaded.
            OnValuesUpdated();
        }

        /// <summary>
        /// Sets the parameters of the device with the configuration from GUI
        /// </summary>
        public override void Send()
        {
            // The base limits and coefficient are written before the mode. The SelectedIndex >= 0
            // test stops an empty selection (-1) from being cast to ushort and sent.
            base.Send();

            // Set the user mode policy
            if (UserLimitMemoryModeComboBox.SelectedIndex != currentUserMemoryMode && UserLimitMemoryModeComboBox.SelectedIndex >= 0
                && device.SetUserLimitMemoryMode((ushort)UserLimitMemoryModeComboBox.SelectedIndex) == (int)VFPStatus.SUCCESS)
            {
                // The call was successful
                currentUserMemoryMode = (ushort)UserLimitMemoryModeComboBox.SelectedIndex;
                UserLimitMemoryModeComboBox.Font = new Font(UserLimitMemoryModeComboBox.Font, FontStyle.Regular);
            }
        }
        #endregion

        /// <summary>
        /// An empty selection of -1 never counts as a change here, so it falls through to the base
        /// comparison.
        /// </summary>
        public override bool ValuesAreDifferent()
        {
            // Get the user mode policy from the control.
            if (UserLimitMemoryModeComboBox.SelectedIndex != currentUserMemoryMode && UserLimitMemoryModeComboBox.SelectedIndex >= 0) return true;

            return base.ValuesAreDifferent();
        }

        #region Control Value Changed
        /// <summary>
        /// Shows the memory mode in bold when it differs from the value read from the device
        /// </summary>
        /// <param name="sender"></param>
        ///<param name="e"></param>
        protected virtual void UserLimitMemoryModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            //Have to keep track of the last known/read value, because the GUI won't have been updated yet
            if (currentUserMemoryMode == UserLimitMemoryModeComboBox.SelectedIndex)
            {
                UserLimitMemoryModeComboBox.Font = new Font(UserLimitMemoryModeComboBox.Font, FontStyle.Regular);
            }
            else
            {
                // An empty selection of -1 also lands here and shows bold, even though Send will
                // not write it.
                UserLimitMemoryModeComboBox.Font = new Font(UserLimitMemoryModeComboBox.Font, FontStyle.Bold);
            }

            OnValuesUpdated();
        }
        #endregion

        #region Initialise Control
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;


        protected VFP.Forms.BaseControls.AEComboBox UserLimitMemoryModeComboBox;
        protected VFP.Forms.BaseControls.AELabel UserLimitMemoryModeLabel;

        /// <summary>
        /// Puts the memory mode row where the reflected timer subclass puts its threshold row; the
        /// two subclasses are separate siblings, so the rows never meet. DropDownList limits the
        /// choice to the two listed items.
        /// </summary>
        private void InitializeComponent()
        {
            this.UserLimitMemoryModeComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.UserLimitMemoryModeLabel = new VFP.Forms.BaseControls.AELabel();
            ((System.ComponentModel.ISupportInitialize)(this.UserCorrectionCoeffNumUpDown)).BeginInit();
            this.PowerLimitsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ForwardPowerNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UserExtFeedbackNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxExtFeedbackNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReflectedLimitNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // PowerLimitsGroupBox
            // 
            this.PowerLimitsGroupBox.Controls.Add(this.UserLimitMemoryModeLabel);
            this.PowerLimitsGroupBox.Controls.Add(this.UserLimitMemoryModeComboBox);
            this.PowerLimitsGroupBox.Size = new System.Drawing.Size(345, 200);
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
            // 
            // UserLimitMemoryModeComboBox
            // 
            this.UserLimitMemoryModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.UserLimitMemoryModeComboBox.FormattingEnabled = true;
            this.UserLimitMemoryModeComboBox.Items.AddRange(new object[] {
            "Volatile",
            "Non-Volatile"});
            this.UserLimitMemoryModeComboBox.Location = new System.Drawing.Point(242, 161);
            this.UserLimitMemoryModeComboBox.Name = "UserLimitMemoryModeComboBox";
            this.UserLimitMemoryModeComboBox.Size = new System.Drawing.Size(86, 21);
            this.UserLimitMemoryModeComboBox.TabIndex = 1;
            this.UserLimitMemoryModeComboBox.SelectedIndexChanged += new System.EventHandler(this.UserLimitMemoryModeComboBox_SelectedIndexChanged);
            // 
            // UserLimitMemoryModeLabel
            // 
            this.UserLimitMemoryModeLabel.AutoSize = true;
            this.UserLimitMemoryModeLabel.Location = new System.Drawing.Point(19, 164);
            this.UserLimitMemoryModeLabel.Name = "UserLimitMemoryModeLabel";
            this.UserLimitMemoryModeLabel.Size = new System.Drawing.Size(123, 13);
            this.UserLimitMemoryModeLabel.TabIndex = 2;
            this.UserLimitMemoryModeLabel.Text = "User Limit Memory Mode";
            // 
            // PowerLimitsCorrectionCoeffUserMemoryModeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "PowerLimitsCorrectionCoeffUserMemoryModeControl";
            this.Size = new System.Drawing.Size(345, 200);
            ((System.ComponentModel.ISupportInitialize)(this.UserCorrectionCoeffNumUpDown)).EndInit();
            this.PowerLimitsGroupBox.ResumeLayout(false);
            this.PowerLimitsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ForwardPowerNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UserExtFeedbackNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxExtFeedbackNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReflectedLimitNumUpDown)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
