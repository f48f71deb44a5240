/*
 * Provides a configuration page that shows and edits a device's communication watchdog timeout
 * through a numeric up-down. A VariableComplex object holds both the value read from the device
 * and the value the user typed, converting between the decimal in the control and the UInt16 the
 * device takes. Read pulls the device value in, edits flow from the up-down's ValueChanged handler
 * into UserValue, and Send writes back when the two differ and the user value is valid.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.Common;

namespace VFP.Forms.Configuration.Watchdog
{
    public class WatchdogControl : UserControl, IConfigurationPageControl
    {
        /// <summary>
        /// Null when built through the parameterless constructor, so Read and Send need the device
        /// constructor.
        /// </summary>
        protected IWatchdog Device { get; set; }

        public virtual bool ReadOnly
        {
            get
            {
                return false;
            }
        }

        public virtual bool UserValuesDifferent
        {
            get
            {
                return WatchdogTimer.Different
                    && WatchdogTimer.UserValueValid;
            }
        }

        #region Events

        /// <summary>Called when user enters new value</summary>
        public event EventHandler ValuesUpdated;

        /// <summary>
        /// Calls ValuesUpdated event
        /// </summary>
        protected void OnValuesUpdated()
        {
            // The null check avoids a NullReferenceException when no handler is subscribed.
            if (ValuesUpdated != null)
                ValuesUpdated(this, EventArgs.Empty);
        }

        #endregion

        /// <summary>
        /// Watchdog Timer
        /// </summary>
        public VariableComplex<Decimal, UInt16> WatchdogTimer { get; } = new VariableComplex<Decimal, UInt16>();

        #region Constructors

        public WatchdogControl()
        {
            // Required for the Visual Studio Designer
            InitializeComponent();            
        }

        public WatchdogControl(IWatchdog device)
        {
            InitializeComponent();
            Device = device;
            WatchdogTimer.DeviceValueUpdatedAction = delegate(Decimal value) { WatchdogTimerNumUpDown.Value = value; };
            WatchdogTimer.UserValueChangedAction = delegate(Decimal value) { OnValuesUpdated(); };
            WatchdogTimer.DifferenceCheckedAction = delegate(Boolean different)
            {
                // Shows the up-down's value in bold while it differs from the device value, and in
                // regular weight otherwise.
                WatchdogTimerNumUpDown.Font = different
                ? new Font(WatchdogTimerNumUpDown.Font, FontStyle.Bold)
                : new Font(WatchdogTimerNumUpDown.Font, FontStyle.Regular);
            };

            // Convert.ToUInt16 rounds to the nearest integer with ties to even, so 100.5 becomes
            // 100, and it throws above 65535, the up-down's maximum.
            WatchdogTimer.Conversion = delegate(Decimal value) { return Convert.ToUInt16(value); };
            WatchdogTimer.ReverseConversion = delegate(UInt16 value) { return (Decimal)value; };
        }

        #endregion

        #region IConfigurationPageControl members

        public virtual void Read()
        {
            UInt16 timeout;
            // Only a zero return is taken as success; on any other the stored device value is left
            // unchanged.
            if (Device.GetWatchdogTimer(out timeout) == 0)
                WatchdogTimer.DeviceValueConverted = timeout;
        }

        public virtual void Send()
        {
            // After a successful write, the user value is recorded as the device value.
            if (WatchdogTimer.Different
                && WatchdogTimer.UserValueValid)
                if (Device.SetWatchdogTimer(WatchdogTimer.UserValueConverted) == 0)
                    WatchdogTimer.DeviceValue = WatchdogTimer.UserValue;
        }

        public virtual Boolean ValuesAreDifferent()
        {
            return UserValuesDifferent;
        }
        #endregion
        #region Control events
        protected virtual void WatchdogTimerNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            WatchdogTimer.UserValue = WatchdogTimerNumUpDown.Value;
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
            this.WatchdogGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.WatchdogTimerNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.WatchdogTimerLabel = new VFP.Forms.BaseControls.AELabel();
            this.WatchdogGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WatchdogTimerNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // WatchdogGroupBox
            // 
            this.WatchdogGroupBox.Controls.Add(this.WatchdogTimerNumUpDown);
            this.WatchdogGroupBox.Controls.Add(this.WatchdogTimerLabel);
            this.WatchdogGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WatchdogGroupBox.Location = new System.Drawing.Point(0, 0);
            this.WatchdogGroupBox.Name = "WatchdogGroupBox";
            this.WatchdogGroupBox.Size = new System.Drawing.Size(273, 71);
            this.WatchdogGroupBox.TabIndex = 0;
            this.WatchdogGroupBox.TabStop = false;
            this.WatchdogGroupBox.Text = "Watchdog";
            // 
            // WatchdogTimerNumUpDown
            // 
            this.WatchdogTimerNumUpDown.Location = new System.Drawing.Point(170, 29);
            this.WatchdogTimerNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.WatchdogTimerNumUpDown.MonitorModeDependent = true;
            this.WatchdogTimerNumUpDown.Name = "WatchdogTimerNumUpDown";
            this.WatchdogTimerNumUpDown.Size = new System.Drawing.Size(74, 20);
            this.WatchdogTimerNumUpDown.TabIndex = 1;
            this.WatchdogTimerNumUpDown.ValueChanged += new System.EventHandler(this.WatchdogTimerNumUpDown_ValueChanged);
            // 
            // WatchdogTimerLabel
            // 
            this.WatchdogTimerLabel.AutoSize = true;
            this.WatchdogTimerLabel.Location = new System.Drawing.Point(21, 31);
            this.WatchdogTimerLabel.Name = "WatchdogTimerLabel";
            this.WatchdogTimerLabel.Size = new System.Drawing.Size(143, 13);
            this.WatchdogTimerLabel.TabIndex = 0;
            this.WatchdogTimerLabel.Text = "Comm Watchdog Timer (ms.)";
            // 
            // WatchdogControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.WatchdogGroupBox);
            this.Name = "WatchdogControl";
            this.Size = new System.Drawing.Size(273, 71);
            this.WatchdogGroupBox.ResumeLayout(false);
            this.WatchdogGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WatchdogTimerNumUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        protected VFP.Forms.BaseControls.AEGroupBox WatchdogGroupBox;
        protected VFP.Forms.BaseControls.AENumericUpDown WatchdogTimerNumUpDown;
        protected VFP.Forms.BaseControls.AELabel WatchdogTimerLabel;

        private IContainer components;
    }
}
