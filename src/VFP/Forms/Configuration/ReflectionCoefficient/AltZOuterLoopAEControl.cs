using System;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.BaseControls;
using VFP.Forms.Common;
using GroupBox = VFP.Forms.BaseControls.AEGroupBox;
using VFP.Hal;

namespace VFP.Forms.Configuration.ReflectionCoefficient
{
    /// <summary>
    /// Component wrapper control for the IAltZOuterLoopAE  device.
    /// </summary>
    public class AltZOuterLoopAEControl : UserControl, IConfigurationPageControl
    {
        /// <summary>
        /// The device this control is tied to.
        /// </summary>
        protected IAltZOuterLoopAE Device { get; set; }

        /// <summary>
        /// Property to get if any of the user values is different than the corresponding device values.
        /// </summary>
        public virtual bool UserValuesDifferent
        {
            // A value counts as pending only when it both differs from the device and fits a
            // ushort, so an out-of-range entry never enables sending.
            get { return SlewRate.Different && SlewRate.UserValueValid; }
        }

        public virtual bool ReadOnly => false;

        /// <summary>
        /// Event to be fired after device values are loaded or the UserValuesDifferent changes.
        /// </summary>
        public event EventHandler ValuesUpdated;

        /// <summary>
        /// Method fire the ValuesUpated event.
        /// </summary>
        protected virtual void OnValuesUpdated()
        {
            ValuesUpdated?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Property to store the Alt Z Outer Loop Multiplier Slew Rate user and device values.
        /// </summary>
        public Variable<decimal> SlewRate { get; } = new Variable<decimal>()
        {
            ValidCheck = value =>
            {
                try
                {
                    // Used only for its exception: values outside 0..65535 throw and are reported
                    // invalid, so the cast in Send cannot fail.
                    Convert.ToUInt16(value);
                    return true;
                }
                catch
                {
                    return false;
                }
            },
        };

        /// <summary>
        /// Blank constructor to support the component designer.
        /// </summary>
        public AltZOuterLoopAEControl()
        {
            // Handle the component designer.
            InitializeComponent();
        }

        /// <summary>
        /// Main constructor to build this control with the given device.
        /// </summary>
        public AltZOuterLoopAEControl(IAltZOuterLoopAE device)
        {
            // This constructor should be tied to a device.
            InitializeComponent();
            Device = device;

            // Setting the spinner raises ValueChanged, which copies the device value back into
            // UserValue, so a read clears the difference.
            SlewRate.DeviceValueUpdatedAction = value =>
            {
                OuterLoopMultiplierSlewRateNumUpDown.Value = value;
            };
            SlewRate.UserValueChangedAction = value =>
            {
                OnValuesUpdated();
            };
            SlewRate.DifferenceCheckedAction = different =>
            {
                OuterLoopMultiplierSlewRateNumUpDown.Font = different ? new Font(OuterLoopMultiplierSlewRateNumUpDown.Font, FontStyle.Bold): new Font(OuterLoopMultiplierSlewRateNumUpDown.Font, FontStyle.Regular);
            };
        }

        /// <summary>
        /// Method to read the values from the device and update the variables.
        /// </summary>
        public virtual void Read()
        {
            ushort slewRate;
            // A failed read keeps the previous device value while still raising ValuesUpdated.
            if (Device.GetAltZOuterLoopMultiplierSlewRate(out slewRate) == (int)VFPStatus.SUCCESS)
            {
                SlewRate.DeviceValue = slewRate;
            }

            OnValuesUpdated();
        }

        /// <summary>
        /// Send only values that differ.
        /// </summary>
        public virtual void Send()
        {
            if (SlewRate.Different && SlewRate.UserValueValid)
            {
                var slewRate = Convert.ToUInt16(SlewRate.UserValue);

                // UserValueSent runs only on success, so a rejected slew rate stays marked as
                // different.
                if (Device.SetAltZOuterLoopMultiplierSlewRate(slewRate) == (int)VFPStatus.SUCCESS)
                {
                    SlewRate.UserValueSent();
                }
            }
        }

        public virtual bool ValuesAreDifferent()
        {
            return UserValuesDifferent;
        }

        /// <summary>
        /// Event for when the user switches the value of the numeric component.
        /// </summary>
        protected virtual void OuterLoopMultiplierSlewRateNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            SlewRate.UserValue = OuterLoopMultiplierSlewRateNumUpDown.Value;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            this.AltZOuterLoopGroupBox = new GroupBox();
            this.OuterLoopMultiplierSlewRateNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.OuterLoopMultiplierSlewRateLabel = new AELabel();
            this.AltZOuterLoopGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OuterLoopMultiplierSlewRateNumUpDown)).BeginInit();
            this.SuspendLayout();

            this.AltZOuterLoopGroupBox.BorderWidth = 1F;
            this.AltZOuterLoopGroupBox.Controls.Add(this.OuterLoopMultiplierSlewRateNumUpDown);
            this.AltZOuterLoopGroupBox.Controls.Add(this.OuterLoopMultiplierSlewRateLabel);
            this.AltZOuterLoopGroupBox.Dock = DockStyle.Fill;
            this.AltZOuterLoopGroupBox.Location = new Point(0, 0);
            this.AltZOuterLoopGroupBox.Name = "AltZOuterLoopGroupBox";
            this.AltZOuterLoopGroupBox.Size = new Size(273, 59);
            this.AltZOuterLoopGroupBox.TabIndex = 0;
            this.AltZOuterLoopGroupBox.TabStop = false;
            this.AltZOuterLoopGroupBox.Text = "AltZ Outer Loop - AE";

            this.OuterLoopMultiplierSlewRateNumUpDown.Location = new Point(170, 29);
            this.OuterLoopMultiplierSlewRateNumUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.OuterLoopMultiplierSlewRateNumUpDown.MonitorModeDependent = true;
            this.OuterLoopMultiplierSlewRateNumUpDown.Name = "OuterLoopMultiplierSlewRateNumUpDown";
            this.OuterLoopMultiplierSlewRateNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.OuterLoopMultiplierSlewRateNumUpDown.Size = new Size(97, 20);
            this.OuterLoopMultiplierSlewRateNumUpDown.TabIndex = 1;
            this.OuterLoopMultiplierSlewRateNumUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.OuterLoopMultiplierSlewRateNumUpDown.ValueChanged += new EventHandler(this.OuterLoopMultiplierSlewRateNumUpDown_ValueChanged);

            this.OuterLoopMultiplierSlewRateLabel.AutoSize = true;
            this.OuterLoopMultiplierSlewRateLabel.Font = new Font("Microsoft Sans Serif", 7.8F);
            this.OuterLoopMultiplierSlewRateLabel.Location = new Point(6, 31);
            this.OuterLoopMultiplierSlewRateLabel.Name = "OuterLoopMultiplierSlewRateLabel";
            this.OuterLoopMultiplierSlewRateLabel.Size = new Size(156, 13);
            this.OuterLoopMultiplierSlewRateLabel.TabIndex = 0;
            this.OuterLoopMultiplierSlewRateLabel.Text = "Outer Loop Multiplier Slew Rate";

            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;

            this.Controls.Add(this.AltZOuterLoopGroupBox);
            this.Name = "AltZOuterLoopAEControl";
            this.Size = new Size(273, 59);

            this.AltZOuterLoopGroupBox.ResumeLayout(false);
            this.AltZOuterLoopGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OuterLoopMultiplierSlewRateNumUpDown)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected GroupBox AltZOuterLoopGroupBox;
        protected AENumericUpDown OuterLoopMultiplierSlewRateNumUpDown;
        protected AELabel OuterLoopMultiplierSlewRateLabel;
    }
}
