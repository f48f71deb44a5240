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
    /// Component wrapper control for the IAltZOuterLoop  device.
    /// </summary>
    public class AltZOuterLoopControl : UserControl, IConfigurationPageControl
    {
        /// <summary>
        /// The device this control is tied to.
        /// </summary>
        protected IAltZOuterLoop Device { get; set; }

        /// <summary>
        /// Property to get if any of the user values is different than the corresponding device values.
        /// </summary>
        public virtual bool UserValuesDifferent
        {
            // A value counts as pending only when it both differs from the device and fits a
            // ushort, so an out-of-range entry never enables sending.
            get { return Multiplier.Different && Multiplier.UserValueValid; }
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
        /// Property to store the Alt Z Outer Loop Multiplier user and device values.
        /// </summary>
        public Variable<decimal> Multiplier { get; } = new Variable<decimal>()
        {
            ValidCheck = value =>
            {
                try
                {
                    // Used only for its exception: any value outside 0..65535 throws and is
                    // reported invalid, which keeps the later cast in Send from failing.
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
        public AltZOuterLoopControl()
        {
            // Handle the component designer.
            InitializeComponent();
        }

        /// <summary>
        /// Main constructor to build this control with the given device.
        /// </summary>
        public AltZOuterLoopControl(IAltZOuterLoop device)
        {
            // This constructor should be tied to a device.
            InitializeComponent();
            Device = device;

            // Pushing the device value into the spinner raises ValueChanged, which copies it back
            // into UserValue, so a read leaves user and device values equal.
            Multiplier.DeviceValueUpdatedAction = value =>
            {
                OuterLoopMultiplierNumUpDown.Value = value;
            };
            Multiplier.UserValueChangedAction = value =>
            {
                OnValuesUpdated();
            };
            Multiplier.DifferenceCheckedAction = different =>
            {
                // Builds a new Font from the current one on every check, so the size and family
                // stay and only the weight toggles between bold and regular.
                OuterLoopMultiplierNumUpDown.Font = different ? new Font(OuterLoopMultiplierNumUpDown.Font, FontStyle.Bold): new Font(OuterLoopMultiplierNumUpDown.Font, FontStyle.Regular);
            };
        }

        /// <summary>
        /// Method to read the values from the device and update the variables.
        /// </summary>
        public virtual void Read()
        {
            ushort outerLoopMultiplier;
            // On a failed read the previous device value is kept and the event still fires, so
            // listeners refresh even when nothing was loaded.
            if (Device.GetAltZOuterLoopMultiplier(out outerLoopMultiplier) == (int)VFPStatus.SUCCESS)
            {
                Multiplier.DeviceValue = outerLoopMultiplier;
            }

            OnValuesUpdated();
        }

        /// <summary>
        /// Send only values that differ.
        /// </summary>
        public virtual void Send()
        {
            // The same test as UserValuesDifferent; the conversion below cannot throw because
            // UserValueValid already passed the ushort check.
            if (Multiplier.Different && Multiplier.UserValueValid)
            {
                var multiplier = Convert.ToUInt16(Multiplier.UserValue);

                // UserValueSent is called only on success, so a rejected write stays marked as
                // different and is retried on the next Send.
                if (Device.SetAltZOuterLoopMultiplier(multiplier) == (int)VFPStatus.SUCCESS)
                {
                    Multiplier.UserValueSent();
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
        protected virtual void OuterLoopMultiplierNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Every spinner change, including one caused by a device read, becomes the new user
            // value.
            Multiplier.UserValue = OuterLoopMultiplierNumUpDown.Value;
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
            this.OuterLoopMultiplierNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.OuterLoopMultiplierLabel = new AELabel();
            this.AltZOuterLoopGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OuterLoopMultiplierNumUpDown)).BeginInit();
            this.SuspendLayout();

            this.AltZOuterLoopGroupBox.BorderWidth = 1F;
            this.AltZOuterLoopGroupBox.Controls.Add(this.OuterLoopMultiplierNumUpDown);
            this.AltZOuterLoopGroupBox.Controls.Add(this.OuterLoopMultiplierLabel);
            this.AltZOuterLoopGroupBox.Dock = DockStyle.Fill;
            this.AltZOuterLoopGroupBox.Location = new Point(0, 0);
            this.AltZOuterLoopGroupBox.Name = "AltZOuterLoopGroupBox";
            this.AltZOuterLoopGroupBox.Size = new Size(273, 61);
            this.AltZOuterLoopGroupBox.TabIndex = 0;
            this.AltZOuterLoopGroupBox.TabStop = false;
            this.AltZOuterLoopGroupBox.Text = "AltZ Outer Loop";

            this.OuterLoopMultiplierNumUpDown.Location = new Point(170, 29);
            this.OuterLoopMultiplierNumUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.OuterLoopMultiplierNumUpDown.MonitorModeDependent = true;
            this.OuterLoopMultiplierNumUpDown.Name = "OuterLoopMultiplierNumUpDown";
            this.OuterLoopMultiplierNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.OuterLoopMultiplierNumUpDown.Size = new Size(97, 20);
            this.OuterLoopMultiplierNumUpDown.TabIndex = 1;
            this.OuterLoopMultiplierNumUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.OuterLoopMultiplierNumUpDown.ValueChanged += new EventHandler(this.OuterLoopMultiplierNumUpDown_ValueChanged);

            this.OuterLoopMultiplierLabel.AutoSize = true;
            this.OuterLoopMultiplierLabel.Font = new Font("Microsoft Sans Serif", 7.8F);
            this.OuterLoopMultiplierLabel.Location = new Point(6, 31);
            this.OuterLoopMultiplierLabel.Name = "OuterLoopMultiplierLabel";
            this.OuterLoopMultiplierLabel.Size = new Size(104, 13);
            this.OuterLoopMultiplierLabel.TabIndex = 0;
            this.OuterLoopMultiplierLabel.Text = "Outer Loop Multiplier";

            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;

            this.Controls.Add(this.AltZOuterLoopGroupBox);
            this.Name = "AltZOuterLoopControl";
            this.Size = new Size(273, 61);

            this.AltZOuterLoopGroupBox.ResumeLayout(false);
            this.AltZOuterLoopGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OuterLoopMultiplierNumUpDown)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected GroupBox AltZOuterLoopGroupBox;
        protected AENumericUpDown OuterLoopMultiplierNumUpDown;
        protected AELabel OuterLoopMultiplierLabel;
    }
}
