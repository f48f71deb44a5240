/*
 * Lets the user view and edit one reflection coefficient, as a magnitude and an angle, for a
 * pulsing state picked in a combo box. Two Variable<decimal> objects hold the user and device
 * values; their callbacks copy device values into the numeric boxes, raise ValuesUpdated on user
 * edits and bold a box whose value differs. Changing the state selection maps it to StateSelect
 * and calls Read, which fetches both values for that state. Send writes both values to the device
 * in one call for the same state.
 */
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
    /// Component wrapper control for the IReflectionCoefficientDualLevelPulsing  device.
    /// </summary>
    public class ReflectionCoefficientDualLevelPulsingControl : UserControl, IConfigurationPageControl
    {
        /// <summary>
        /// The device this control is tied to.
        /// </summary>
        protected IReflectionCoefficientDualLevelPulsing Device { get; set; }

        /// <summary>
        /// Property to get if any of the user values is different than the corresponding device values.
        /// </summary>
        public virtual bool UserValuesDifferent
        {
            // A change to either value is enough, but both must be valid. For example, a changed
            // magnitude with an invalid angle gives false.
            get { return (Magnitude.Different || Angle.Different) && Magnitude.UserValueValid && Angle.UserValueValid; }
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
        /// Property to store the Magnitude user and device values.
        /// </summary>
        public Variable<decimal> Magnitude { get; } = new Variable<decimal>()
        {
            ValidCheck = value =>
            {
                // A value counts as valid when Convert.ToSingle accepts it; any exception marks it
                // invalid.
                try
                {
                    Convert.ToSingle(value);
                    return true;
                }
                catch
                {
                    return false;
                }
            },
        };

        /// <summary>
        /// Property to store the Angle user and device values.
        /// </summary>
        public Variable<decimal> Angle { get; } = new Variable<decimal>()
        {
            ValidCheck = value =>
            {
                try
                {
                    Convert.ToSingle(value);
                    return true;
                }
                catch
                {
                    return false;
                }
            },
        };

        /// <summary>
        /// Property to store the State Select value.
        /// </summary>
        protected int StateSelect { get; set; } = -1;

        /// <summary>
        /// Blank constructor to support the component designer.
        /// </summary>
        public ReflectionCoefficientDualLevelPulsingControl()
        {
            // Handle the component designer.
            InitializeComponent();
        }

        /// <summary>
        /// Main constructor to build this control with the given device.
        /// </summary>
        public ReflectionCoefficientDualLevelPulsingControl(IReflectionCoefficientDualLevelPulsing device)
        {
            // This constructor should be tied to a device.
            InitializeComponent();
            Device = device;

            // Callbacks are set only in the device constructor, so the designer-only instance
            // never links the variables to the boxes.
            Magnitude.DeviceValueUpdatedAction = value =>
            {
                // Setting the box's Value raises its ValueChanged handler, which copies the same
                // number back into Magnitude.UserValue.
                GammaMagnitudeNumUpDown.Value = value;
            };
            Magnitude.UserValueChangedAction = value =>
            {
                OnValuesUpdated();
            };
            Magnitude.DifferenceCheckedAction = different =>
            {
                // A new Font is built from the current one, with only the style switched between
                // bold and regular.
                GammaMagnitudeNumUpDown.Font = different ? new Font(GammaMagnitudeNumUpDown.Font, FontStyle.Bold): new Font(GammaMagnitudeNumUpDown.Font, FontStyle.Regular);
            };
            Angle.DeviceValueUpdatedAction = value =>
            {
                GammaAngleNumUpDown.Value = value;
            };
            Angle.UserValueChangedAction = value =>
            {
                OnValuesUpdated();
            };
            Angle.DifferenceCheckedAction = different =>
            {
                GammaAngleNumUpDown.Font = different ? new Font(GammaAngleNumUpDown.Font, FontStyle.Bold): new Font(GammaAngleNumUpDown.Font, FontStyle.Regular);
            };

            // This runs after Device and all callbacks are set, because moving from the default
            // index -1 to 0 raises SelectedIndexChanged. Its handler sets StateSelect to -1 and
            // calls Read on the device.
            StateSelectComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Method to read the values from the device and update the variables.
        /// </summary>
        public virtual void Read()
        {
            float magnitude;
            float angle;
            // StateSelect picks the state being read. It is -1 for "Both States" and for any other
            // index outside 1 and 2.
            if (Device.GetReflectionCoefficient(StateSelect, out magnitude, out angle) == (int)VFPStatus.SUCCESS)
            {
                // The device floats are cast to decimal, and both values change only together, on
                // success. On failure the old device values remain, but ValuesUpdated still fires.
                Magnitude.DeviceValue = (decimal)magnitude;
                Angle.DeviceValue = (decimal)angle;
            }

            OnValuesUpdated();
        }

        /// <summary>
        /// Send the magnitude and angle to the device for the selected state.
        /// </summary>
        public virtual void Send()
        {
            // Both values go out together whether or not each one differs. An unchanged angle is
            // therefore resent next to a changed magnitude.
            var magnitude = Convert.ToSingle(Magnitude.UserValue);
            var angle = Convert.ToSingle(Angle.UserValue);

            if (Device.SetReflectionCoefficient(StateSelect, magnitude, angle) == (int)VFPStatus.SUCCESS)
            {
                // Both are marked as sent only when the device reports success. Otherwise they
                // keep their user values for a later Send.
                Magnitude.UserValueSent();
                Angle.UserValueSent();
            }
        }

        public virtual bool ValuesAreDifferent()
        {
            return UserValuesDifferent;
        }

        /// <summary>
        /// Event for when the user switches the value of the numeric component.
        /// </summary>
        protected virtual void GammaMagnitudeNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            Magnitude.UserValue = GammaMagnitudeNumUpDown.Value;
        }

        /// <summary>
        /// Event for when the user switches the value of the numeric component.
        /// </summary>
        protected virtual void GammaAngleNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            Angle.UserValue = GammaAngleNumUpDown.Value;
        }

        /// <summary>
        /// Event for when the StateSelectComboBox component index changes.
        /// </summary>
        protected virtual void StateSelectComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 2 ("State 0") maps to StateLevelZero and index 1 ("State 1") maps to
            // StateLevelOne. Index 0 ("Both States") and any other index give -1.
            StateSelect = StateSelectComboBox.SelectedIndex == 2 ? (int)EStateLevel.StateLevelZero : (StateSelectComboBox.SelectedIndex == 1 ? (int)EStateLevel.StateLevelOne : -1);

            // The values are re-read so the boxes show the device values for the newly selected
            // state.
            Read();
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
            this.ReflectionCoefficientGroupBox = new GroupBox();
            this.GammaAngleNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.GammaAngleLabel = new AELabel();
            this.GammaMagnitudeNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.GammaMagnitudeLabel = new AELabel();
            this.StateSelectComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.ReflectionCoefficientGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GammaAngleNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GammaMagnitudeNumUpDown)).BeginInit();
            this.SuspendLayout();

            this.ReflectionCoefficientGroupBox.BorderWidth = 1F;
            this.ReflectionCoefficientGroupBox.Controls.Add(this.StateSelectComboBox);
            this.ReflectionCoefficientGroupBox.Controls.Add(this.GammaAngleNumUpDown);
            this.ReflectionCoefficientGroupBox.Controls.Add(this.GammaAngleLabel);
            this.ReflectionCoefficientGroupBox.Controls.Add(this.GammaMagnitudeNumUpDown);
            this.ReflectionCoefficientGroupBox.Controls.Add(this.GammaMagnitudeLabel);
            this.ReflectionCoefficientGroupBox.Dock = DockStyle.Fill;
            this.ReflectionCoefficientGroupBox.Location = new Point(0, 0);
            this.ReflectionCoefficientGroupBox.Name = "ReflectionCoefficientGroupBox";
            this.ReflectionCoefficientGroupBox.Size = new Size(273, 94);
            this.ReflectionCoefficientGroupBox.TabIndex = 0;
            this.ReflectionCoefficientGroupBox.TabStop = false;
            this.ReflectionCoefficientGroupBox.Text = "Reflection Coefficient";

            this.GammaAngleNumUpDown.DecimalPlaces = 2;
            this.GammaAngleNumUpDown.Location = new Point(170, 67);
            this.GammaAngleNumUpDown.Maximum = new decimal(new int[] { 100000000, 0, 0, 0 });
            this.GammaAngleNumUpDown.Minimum = new decimal(new int[] { 100000000, 0, 0, -2147483648 });
            this.GammaAngleNumUpDown.MonitorModeDependent = true;
            this.GammaAngleNumUpDown.Name = "GammaAngleNumUpDown";
            this.GammaAngleNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.GammaAngleNumUpDown.Size = new Size(97, 20);
            this.GammaAngleNumUpDown.TabIndex = 3;
            this.GammaAngleNumUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.GammaAngleNumUpDown.ValueChanged += new EventHandler(this.GammaAngleNumUpDown_ValueChanged);

            this.GammaAngleLabel.AutoSize = true;
            this.GammaAngleLabel.Font = new Font("Microsoft Sans Serif", 7.8F);
            this.GammaAngleLabel.Location = new Point(6, 69);
            this.GammaAngleLabel.Name = "GammaAngleLabel";
            this.GammaAngleLabel.Size = new Size(73, 13);
            this.GammaAngleLabel.TabIndex = 2;
            this.GammaAngleLabel.Text = "Gamma Angle";

            this.GammaMagnitudeNumUpDown.DecimalPlaces = 2;
            this.GammaMagnitudeNumUpDown.Location = new Point(170, 41);
            this.GammaMagnitudeNumUpDown.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
            this.GammaMagnitudeNumUpDown.Minimum = new decimal(new int[] { 1000000000, 0, 0, -2147483648 });
            this.GammaMagnitudeNumUpDown.MonitorModeDependent = true;
            this.GammaMagnitudeNumUpDown.Name = "GammaMagnitudeNumUpDown";
            this.GammaMagnitudeNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.GammaMagnitudeNumUpDown.Size = new Size(97, 20);
            this.GammaMagnitudeNumUpDown.TabIndex = 1;
            this.GammaMagnitudeNumUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.GammaMagnitudeNumUpDown.ValueChanged += new EventHandler(this.GammaMagnitudeNumUpDown_ValueChanged);

            this.GammaMagnitudeLabel.AutoSize = true;
            this.GammaMagnitudeLabel.Font = new Font("Microsoft Sans Serif", 7.8F);
            this.GammaMagnitudeLabel.Location = new Point(6, 43);
            this.GammaMagnitudeLabel.Name = "GammaMagnitudeLabel";
            this.GammaMagnitudeLabel.Size = new Size(96, 13);
            this.GammaMagnitudeLabel.TabIndex = 0;
            this.GammaMagnitudeLabel.Text = "Gamma Magnitude";

            this.StateSelectComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.StateSelectComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.StateSelectComboBox.FormattingEnabled = true;
            this.StateSelectComboBox.Items.AddRange(new object[] { "Both States", "State 1", "State 0" });
            this.StateSelectComboBox.Location = new Point(170, 14);
            this.StateSelectComboBox.Name = "StateSelectComboBox";
            this.StateSelectComboBox.Size = new Size(97, 21);
            this.StateSelectComboBox.TabIndex = 4;
            this.StateSelectComboBox.SelectedIndexChanged += new EventHandler(this.StateSelectComboBox_SelectedIndexChanged);

            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;

            this.Controls.Add(this.ReflectionCoefficientGroupBox);
            this.Name = "ReflectionCoefficientDualLevelPulsingControl";
            this.Size = new Size(273, 94);

            this.ReflectionCoefficientGroupBox.ResumeLayout(false);
            this.ReflectionCoefficientGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GammaAngleNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GammaMagnitudeNumUpDown)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion Component Designer generated code


        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected GroupBox ReflectionCoefficientGroupBox;
        protected AENumericUpDown GammaMagnitudeNumUpDown;
        protected AELabel GammaMagnitudeLabel;
        protected AENumericUpDown GammaAngleNumUpDown;
        protected AELabel GammaAngleLabel;
        /// <summary>
        /// Unlike the other child controls this field is private, so derived classes can't reach
        /// the combo box directly. They can only read the StateSelect it drives.
        /// </summary>
        private AEComboBox StateSelectComboBox;
    }
}
