/*
 * Edits a device's reflected-power fault threshold and fault timeout through
 * IReflectedPowerTimerSimple. Each setting lives in a Variable<decimal> whose callbacks, set in
 * the device constructor, link it to its spinner. Read stores the device value in the Variable,
 * which pushes it into the spinner, and the spinner's change handler copies the number back as the
 * user value. The Variable reports difference results that switch the font between bold and
 * regular. Send and UserValuesDifferent act only on fields that differ and pass the ushort check,
 * and each successful set is reported back through UserValueSent.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using VFP.Forms.Common;

namespace VFP.Forms.Configuration.ReflectedPower
{
    /// <summary>
    /// Panel for the reflected-power fault threshold and fault timeout. Each field is held in a
    /// Variable that keeps the device value and the user value apart, so only fields that differ
    /// and pass their check are sent.
    /// </summary>
    public class ReflectedPowerTimerSimpleControl : UserControl, IConfigurationPageControl
    {
        #region Members
        /// <summary>
        /// Designer container, disposed in Dispose when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        protected VFP.Forms.BaseControls.AEGroupBox ReflectedPowerTimerGroupBox;
        protected VFP.Forms.BaseControls.AENumericUpDown FaultTimeoutNumUpDown;
        protected VFP.Forms.BaseControls.AENumericUpDown FaultThresholdNumUpDown;
        protected VFP.Forms.BaseControls.AELabel FaultTimeoutLabel;
        protected VFP.Forms.BaseControls.AELabel FaultThresholdLabel;
        /// <summary>
        /// Set only by the constructor that takes a device.
        /// </summary>
        protected IReflectedPowerTimerSimple Device { get; set; }
        #endregion

        #region Virtual Properties
        public virtual bool UserValuesDifferent
        {
            get
            {
                // A field counts only when it both differs from the device and converts to a
                // ushort, so an out-of-range entry never enables sending.
                return (FaultThreshold.Different && FaultThreshold.UserValueValid) || (FaultTimeout.Different && FaultTimeout.UserValueValid);
            }
        }

        /// <summary>
        /// This class never assigns it, so it stays false unless a subclass sets it.
        /// </summary>
        public bool ReadFlag { get; protected set; }

        public virtual bool ReadOnly { get { return false; } }
        #endregion

        #region Events
        /// <summary>
        /// Raised through each Variable's UserValueChangedAction, that is, whenever a spinner
        /// change reaches its Variable.
        /// </summary>
        public event EventHandler ValuesUpdated;

        protected virtual void OnValuesUpdated()
        {
            // The null-conditional call skips raising when no handler is subscribed.
            ValuesUpdated?.Invoke(this, EventArgs.Empty);
        }
        #endregion

        #region Variables
        public Variable<decimal> FaultThreshold { get; } = new Variable<decimal>()
        {
            ValidCheck = (value) =>
            {
                // A value is valid only if Convert.ToUInt16 accepts it, which covers 0 to 65535.
                // Fractions are rounded first, so 12.6 passes as 13, while -1 or 65536 throw and
                // are rejected.
                try
                {
                    Convert.ToUInt16(value);
                    return true;
                }
                catch { return false; }
            }
        };

        /// <summary>
        /// Same ushort check as FaultThreshold, so 0 to 65535 pass, matching the spinner's Maximum.
        /// </summary>
        public Variable<decimal> FaultTimeout { get; } = new Variable<decimal>()
        {
            ValidCheck = (value) =>
            {
                try
                {
                    Convert.ToUInt16(value);
                    return true;
                }
                catch { return false; }
            }
        };
        #endregion

        #region Constructors
        /// <summary>
        /// Builds the widgets without a device or any Variable callbacks.
        /// </summary>
        public ReflectedPowerTimerSimpleControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Wires each Variable to its spinner: device reads write into the spinner, user edits
        /// raise ValuesUpdated, and difference checks switch the font between bold and regular.
        /// </summary>
        public ReflectedPowerTimerSimpleControl(IReflectedPowerTimerSimple device)
        {
            // The widgets must exist before the callbacks below refer to them.
            InitializeComponent();

            Device = device;

            // Setting the spinner fires its ValueChanged when the number changes. That copies the
            // number into UserValue, so a device read also updates the user value.
            FaultThreshold.DeviceValueUpdatedAction = (value) =>
            {
                FaultThresholdNumUpDown.Value = value;
            };
            FaultThreshold.UserValueChangedAction = (value) =>
            {
                OnValuesUpdated();
            };
            // The Variable passes its difference result here, and a new Font is built from the
            // current one in bold or regular style.
            FaultThreshold.DifferenceCheckedAction = (different) =>
            {
                FaultThresholdNumUpDown.Font = different ? new Font(FaultThresholdNumUpDown.Font, FontStyle.Bold) : new Font(FaultThresholdNumUpDown.Font, FontStyle.Regular);
            };

            FaultTimeout.DeviceValueUpdatedAction = (value) =>
            {
                FaultTimeoutNumUpDown.Value = value;
            };
            FaultTimeout.UserValueChangedAction = (value) =>
            {
                OnValuesUpdated();
            };
            FaultTimeout.DifferenceCheckedAction = (different) =>
            {
                FaultTimeoutNumUpDown.Font = different ? new Font(FaultTimeoutNumUpDown.Font, FontStyle.Bold) : new Font(FaultTimeoutNumUpDown.Font, FontStyle.Regular);
            };
        }
        #endregion
        
        #region Interface implementation
        public virtual void Read()
        {
            // A status of 0 means success. On any other status the stored device value is left as
            // it was, so a failed read does not clear the field.
            if (Device.GetReflectedFaultThreshold(out ushort thresholdValue) == 0)
            {
                FaultThreshold.DeviceValue = thresholdValue;
            }
            if (Device.GetReflectedFaultTimeout(out ushort timeoutValue) == 0)
            {
                FaultTimeout.DeviceValue = timeoutValue;
            }
        }

        /// <summary>
        /// Each field is sent on its own. If the threshold set fails, the timeout is still tried,
        /// and only a field whose set returns 0 is marked as sent.
        /// </summary>
        public virtual void Send()
        {
            if (FaultThreshold.Different && FaultThreshold.UserValueValid)
            {
                // This cannot throw here, because UserValueValid already proved the same
                // conversion succeeds.
                ushort thresholdValue = Convert.ToUInt16(FaultThreshold.UserValue);
                if (Device.SetReflectedFaultThreshold(thresholdValue) == 0)
                {
                    // Not called when the set fails, so that Variable is left as it was.
                    FaultThreshold.UserValueSent();
                }
            }
            if (FaultTimeout.Different && FaultTimeout.UserValueValid)
            {
                // Cannot throw, for the same reason as the threshold conversion above.
                ushort timeoutValue = Convert.ToUInt16(FaultTimeout.UserValue);
                if (Device.SetReflectedFaultTimeout(timeoutValue) == 0)
                {
                    FaultTimeout.UserValueSent();
                }
            }
        }        

        /// <summary>
        /// Same test Send uses to decide whether anything is sent.
        /// </summary>
        public virtual bool ValuesAreDifferent() { return UserValuesDifferent; }
        #endregion

        #region Control Events
        protected virtual void FaultThresholdNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Every spinner change, from the user or from a device read, becomes the Variable's
            // user value.
            FaultThreshold.UserValue = FaultThresholdNumUpDown.Value;
        }

        protected virtual void FaultTimeoutNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            FaultTimeout.UserValue = FaultTimeoutNumUpDown.Value;
        }
        #endregion

        #region Vestigial Code
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Gives both spinners a range of 0 to 65535 with a step of 10, and hooks their change
        /// handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.ReflectedPowerTimerGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.FaultTimeoutNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.FaultThresholdNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.FaultTimeoutLabel = new VFP.Forms.BaseControls.AELabel();
            this.FaultThresholdLabel = new VFP.Forms.BaseControls.AELabel();
            ReflectedPowerTimerGroupBox.SuspendLayout();
            ((ISupportInitialize)(this.FaultTimeoutNumUpDown)).BeginInit();
            ((ISupportInitialize)(this.FaultThresholdNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // ReflectedPowerTimerGroupBox
            // 
            this.ReflectedPowerTimerGroupBox.Controls.Add(this.FaultTimeoutNumUpDown);
            this.ReflectedPowerTimerGroupBox.Controls.Add(this.FaultThresholdNumUpDown);
            this.ReflectedPowerTimerGroupBox.Controls.Add(this.FaultTimeoutLabel);
            this.ReflectedPowerTimerGroupBox.Controls.Add(this.FaultThresholdLabel);
            this.ReflectedPowerTimerGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ReflectedPowerTimerGroupBox.Location = new System.Drawing.Point(0, 0);
            this.ReflectedPowerTimerGroupBox.Name = "ReflectedPowerTimerGroupBox";
            this.ReflectedPowerTimerGroupBox.Size = new System.Drawing.Size(282, 78);
            this.ReflectedPowerTimerGroupBox.TabIndex = 0;
            this.ReflectedPowerTimerGroupBox.TabStop = false;
            this.ReflectedPowerTimerGroupBox.Text = "Reflected Power Timer";
            // 
            // FaultTimeoutNumUpDown
            // 
            this.FaultTimeoutNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.FaultTimeoutNumUpDown.Increment = new decimal(new int[] { 10, 0, 0, 0});
            this.FaultTimeoutNumUpDown.Location = new System.Drawing.Point(192, 47);
            this.FaultTimeoutNumUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0});
            this.FaultTimeoutNumUpDown.MonitorModeDependent = true;
            this.FaultTimeoutNumUpDown.Name = "FaultTimeoutNumUpDown";
            this.FaultTimeoutNumUpDown.Size = new System.Drawing.Size(75, 20);
            this.FaultTimeoutNumUpDown.TabIndex = 10;
            this.FaultTimeoutNumUpDown.ValueChanged += new System.EventHandler(this.FaultTimeoutNumUpDown_ValueChanged);
            // 
            // FaultThresholdNumUpDown
            // 
            this.FaultThresholdNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.FaultThresholdNumUpDown.Increment = new decimal(new int[] { 10, 0, 0, 0});
            this.FaultThresholdNumUpDown.Location = new System.Drawing.Point(192, 21);
            this.FaultThresholdNumUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0});
            this.FaultThresholdNumUpDown.MonitorModeDependent = true;
            this.FaultThresholdNumUpDown.Name = "FaultThresholdNumUpDown";
            this.FaultThresholdNumUpDown.Size = new System.Drawing.Size(75, 20);
            this.FaultThresholdNumUpDown.TabIndex = 9;
            this.FaultThresholdNumUpDown.ValueChanged += new System.EventHandler(this.FaultThresholdNumUpDown_ValueChanged);
            // 
            // FaultTimeoutLabel
            // 
            this.FaultTimeoutLabel.AutoSize = true;
            this.FaultTimeoutLabel.Location = new System.Drawing.Point(18, 49);
            this.FaultTimeoutLabel.Name = "FaultTimeoutLabel";
            this.FaultTimeoutLabel.Size = new System.Drawing.Size(93, 13);
            this.FaultTimeoutLabel.TabIndex = 4;
            this.FaultTimeoutLabel.Text = "Fault Timeout (ms)";
            // 
            // FaultThresholdLabel
            // 
            this.FaultThresholdLabel.AutoSize = true;
            this.FaultThresholdLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.FaultThresholdLabel.Location = new System.Drawing.Point(18, 23);
            this.FaultThresholdLabel.Name = "FaultThresholdLabel";
            this.FaultThresholdLabel.Size = new System.Drawing.Size(100, 13);
            this.FaultThresholdLabel.TabIndex = 3;
            this.FaultThresholdLabel.Text = "Fault Threshold (W)";
            // 
            // ReflectedPowerTimerSimpleControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.ReflectedPowerTimerGroupBox);
            this.Name = "ReflectedPowerTimerSimpleControl";
            this.Size = new System.Drawing.Size(282, 78);
            ReflectedPowerTimerGroupBox.ResumeLayout(false);
            ReflectedPowerTimerGroupBox.PerformLayout();
            ((ISupportInitialize)(this.FaultTimeoutNumUpDown)).EndInit();
            ((ISupportInitialize)(this.FaultThresholdNumUpDown)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
