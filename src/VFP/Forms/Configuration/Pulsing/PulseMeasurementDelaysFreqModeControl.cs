using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.BaseControls;
using VFP.Forms.Common;

namespace VFP.Forms.Configuration.Pulsing {
    /// <summary>
    /// <para>User control for setting a device's pulse measurement delays for each frequency mode.</para>
    /// </summary>
    public class PulseMeasurementDelaysFreqModeControl : UserControl, IConfigurationPageControl {

        /// <summary>
        /// With this constructor Device stays null, so Read and Send only work on instances built
        /// with the device constructor.
        /// </summary>
        public PulseMeasurementDelaysFreqModeControl() {
            InitializeComponent();
        }

        /// <summary>
        /// <para>Initializes a PulseMeasurementDelaysFreqModeControl instance for a device.</para>
        /// </summary>
        /// <param name="_device">The device.</param>
        public PulseMeasurementDelaysFreqModeControl(IPulseMeasurementDelaysFreqMode _device ) {
            InitializeComponent();
            // Device must be set before the control loads, because OnLoad selects a frequency mode
            // and that selection triggers Read.
            Device = _device;
            // Setup min delay variable actions
            MinimumDelay.DeviceValueUpdatedAction = delegate (decimal value) {
                // Setting Value raises ValueChanged, so the user value follows each value read
                // from the device. Device values are ushort and always fit the box Maximum of
                // 65535.
                MinimumDelayNumUpDown.Value = value;
            };
            MinimumDelay.UserValueChangedAction = delegate (decimal value) {
                OnValuesUpdated();
            };
            MinimumDelay.DifferenceCheckedAction = delegate (bool different) {
                // The new font is built from the current one, so only the style changes while the
                // family and size stay as they are.
                MinimumDelayNumUpDown.Font = different ? new Font( MinimumDelayNumUpDown.Font, FontStyle.Bold ) : new Font( MinimumDelayNumUpDown.Font, FontStyle.Regular );
            };
            // Setup max delay variable actions
            MaximumDelay.DeviceValueUpdatedAction = delegate (decimal value) {
                MaximumDelayNumUpDown.Value = value;
            };
            MaximumDelay.UserValueChangedAction = delegate (decimal value) {
                OnValuesUpdated();
            };
            MaximumDelay.DifferenceCheckedAction = delegate (bool different) {
                MaximumDelayNumUpDown.Font = different ? new Font( MaximumDelayNumUpDown.Font, FontStyle.Bold ) : new Font( MaximumDelayNumUpDown.Font, FontStyle.Regular );
            };
            // Setup measurment delay variable actions
            InflectionPoint.DeviceValueUpdatedAction = delegate (decimal value) {
                InflectionPointNumUpDown.Value = value;
            };
            InflectionPoint.UserValueChangedAction = delegate (decimal value) {
                OnValuesUpdated();
            };
            InflectionPoint.DifferenceCheckedAction = delegate (bool different) {
                InflectionPointNumUpDown.Font = different ? new Font( InflectionPointNumUpDown.Font, FontStyle.Bold ) : new Font( InflectionPointNumUpDown.Font, FontStyle.Regular );
            };
        }

        /// <summary>
        /// <para>Reference to the device this UserControl is providing interface for.</para>
        /// </summary>
        private IPulseMeasurementDelaysFreqMode Device { get; set; }

        /// <summary>
        /// <para>Value indicating whether the UserValues are different from the device's current values.</para>
        /// </summary>
        public virtual bool UserValuesDifferent { get {
                // An invalid value in any one of the three hides changes in the other two,
                // matching the all-or-nothing check in Send.
                bool differentAndValid = ( MinimumDelay.Different || MaximumDelay.Different || InflectionPoint.Different ) && MinimumDelay.UserValueValid && MaximumDelay.UserValueValid && InflectionPoint.UserValueValid;
                return differentAndValid;
            }
        }

        /// <summary>
        /// <para>Event raised when a value on the control is changed, causing it to indicate that the user values are different from the device's
        /// current values.</para>
        /// </summary>
        public event EventHandler ValuesUpdated;
        /// <summary>
        /// <para>Raises the ValueUpdated event.</para>
        /// </summary>
        protected virtual void OnValuesUpdated() {
            // Raise ValuesUpdated
            if ( ValuesUpdated != null ) {
                ValuesUpdated( this, EventArgs.Empty );
            }
        }

        /// <summary>
        /// <para>The current read-only state of the control.</para>
        /// </summary>
        public virtual bool ReadOnly { get; } = false;

        /// <summary>
        /// Accepts 0 to 65535. Convert.ToUInt16 throws OverflowException outside that range, and
        /// the catch turns this into false.
        /// </summary>
        public Variable<int> FrequencyMode { get; } = new Variable<int> {
            ValidCheck = delegate (int value) {
                try {
                    Convert.ToUInt16( value );
                    return true;
                } catch {
                    return false;
                }
            }
        };

        /// <summary>
        /// <para>Variable holding the device's current and stored minimum pulsing measurement delay value.</para>
        /// </summary>
        public Variable<decimal> MinimumDelay { get; } = new Variable<decimal> {
            // Setup valid check function
            ValidCheck = delegate (decimal value) {
                // Convert.ToUInt16 rounds a decimal to the nearest integer, with ties going to
                // even, before it checks the range. So 65535.4 is valid, 65535.5 rounds to 65536
                // and is invalid, and -0.4 rounds to 0 and is valid.
                try {
                    Convert.ToUInt16( value );
                    return true;
                } catch {
                    return false;
                }
            }
        };

        /// <summary>
        /// <para>Variable holding the device's current and stored maximum pulsing measurement delay value.</para>
        /// </summary>
        public Variable<decimal> MaximumDelay { get; } = new Variable<decimal> {
            // Setup valid check function
            ValidCheck = delegate (decimal value) {
                try {
                    Convert.ToUInt16( value );
                    return true;
                } catch {
                    return false;
                }
            }
        };

        /// <summary>
        /// <para>Variable holding the device's current and stored inflection point pulsing measurement delay value.</para>
        /// </summary>
        public Variable<decimal> InflectionPoint { get; } = new Variable<decimal> {
            // Setup valid check function
            ValidCheck = delegate (decimal value) {
                try {
                    Convert.ToUInt16( value );
                    return true;
                } catch {
                    return false;
                }
            }
        };

        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
            // The index starts at -1, so this assignment raises SelectedIndexChanged and reads the
            // delays for the first mode. Doing it here rather than in the constructor delays the
            // device read until the control loads.
            FrequencyModeComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// <para>Reads values from the device into the UserControl.</para>
        /// </summary>
        public virtual void Read() {
            // The mode number sent is the item index: 0 Both, 1 Fixed, 2 Variable. Reordering the
            // combo box items changes which mode is addressed.
            ushort frequencyMode = Convert.ToUInt16(FrequencyModeComboBox.SelectedIndex);
            ushort minDelay = 0;
            ushort maxDelay = 0;
            ushort inflectionPoint = 0;
            // A nonzero result leaves the previously held device values unchanged.
            if (Device.GetPulsingMeasurementDelays(frequencyMode, out minDelay, out maxDelay, out inflectionPoint) == 0) {
                MinimumDelay.DeviceValue = minDelay;
                MaximumDelay.DeviceValue = maxDelay;
                InflectionPoint.DeviceValue = inflectionPoint;
            }
        }

        /// <summary>
        /// <para>Sends UserValues to device if they are different than the current values of the device.</para>
        /// </summary>
        public virtual void Send() {
            // The device call sets all three delays at once, so all three are sent even when only
            // one of them differs.
            if ( MinimumDelay.Different || MaximumDelay.Different || InflectionPoint.Different ) {
                // If any of the three is invalid, nothing is sent, including the valid changes.
                if ( MinimumDelay.UserValueValid && MaximumDelay.UserValueValid && InflectionPoint.UserValueValid ) {
                    ushort frequencyMode = Convert.ToUInt16( FrequencyModeComboBox.SelectedIndex);
                    ushort minDelay = Convert.ToUInt16( MinimumDelay.UserValue );
                    ushort maxDelay = Convert.ToUInt16( MaximumDelay.UserValue );
                    ushort inflectionPoint = Convert.ToUInt16( InflectionPoint.UserValue );
                    // Values are marked as sent only when the device returns 0. Otherwise they
                    // stay different, and a later Send tries again.
                    if ( Device.SetPulsingMeasurementDelays( frequencyMode, minDelay, maxDelay, inflectionPoint ) == 0 ) {
                        MinimumDelay.UserValueSent();
                        MaximumDelay.UserValueSent();
                        InflectionPoint.UserValueSent();
                    }
                }
            }
        }

        /// <summary>
        /// <para>Returns a value indicating whether the values of this user control are different from those of the device.</para>
        /// </summary>
        /// <returns>True if the values are different; Otherwise false.</returns>
        public virtual bool ValuesAreDifferent() {
            return UserValuesDifferent;
        }

        /// <summary>
        /// <para>Handles the ValueChanged event of the MinimumNumUpDown control.</para>
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected virtual void MinimumNumUpDown_ValueChanged(object sender, EventArgs e) {
            // This also runs when a device read sets Value, not only when the user edits the box.
            MinimumDelay.UserValue = MinimumDelayNumUpDown.Value;
        }

        /// <summary>
        /// <para>Handles the ValueChanged event of the MaximumNumUpDown control.</para>
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected virtual void MaximumNumUpDown_ValueChanged(object sender, EventArgs e) {
            MaximumDelay.UserValue = MaximumDelayNumUpDown.Value;
        }

        /// <summary>
        /// <para>Handles the ValueChanged event of the InflectionPointNumUpDown control.</para>
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected virtual void InflectionPointNumUpDown_ValueChanged(object sender, EventArgs e) {
            InflectionPoint.UserValue = InflectionPointNumUpDown.Value;
        }

        /// <summary>
        /// <para>Handles the SelectedIndexChanged event of the FrequencyModeComboBox control.</para>
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected virtual void FrequencyModeComboBox_SelectedIndexChanged(object sender,EventArgs e) {
            // No Send happens before the switch. A later Send uses whichever mode is selected at
            // that time.
            Read();
        }

        /// <summary>
        /// <para>Releases unmanaged and - optionally - managed resources.</para>
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected override void Dispose( bool disposing ) {
            if ( disposing && ( components != null ) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        private IContainer components = null;
        protected AEGroupBox MeasurementDelaysGroupBox;
        protected AENumericUpDown MaximumDelayNumUpDown;
        protected AELabel MaximumDelayLabel;
        protected AENumericUpDown MinimumDelayNumUpDown;
        protected AELabel MinimumDelayLabel;
        protected AENumericUpDown InflectionPointNumUpDown;
        protected AELabel InflectionPointLabel;
        private AELabel FrequencyModeLabel;
        private AEComboBox FrequencyModeComboBox;

        /// <summary>
        /// Each delay box Maximum of 65535 matches the ushort range sent to the device. The order
        /// of the frequency mode items defines the mode numbers.
        /// </summary>
        private void InitializeComponent() {
            this.MeasurementDelaysGroupBox = new AEGroupBox();
            this.InflectionPointNumUpDown = new AENumericUpDown();
            this.InflectionPointLabel = new AELabel();
            this.MaximumDelayNumUpDown = new AENumericUpDown();
            this.MaximumDelayLabel = new AELabel();
            this.MinimumDelayNumUpDown = new AENumericUpDown();
            this.MinimumDelayLabel = new AELabel();
            this.FrequencyModeLabel = new AELabel();
            this.FrequencyModeComboBox = new AEComboBox();
            this.MeasurementDelaysGroupBox.SuspendLayout();
            ((ISupportInitialize)(this.InflectionPointNumUpDown)).BeginInit();
            ((ISupportInitialize)(this.MaximumDelayNumUpDown)).BeginInit();
            ((ISupportInitialize)(this.MinimumDelayNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // MeasurementDelaysGroupBox
            // 
            this.MeasurementDelaysGroupBox.BorderWidth = 1F;
            this.MeasurementDelaysGroupBox.Controls.Add(this.FrequencyModeLabel);
            this.MeasurementDelaysGroupBox.Controls.Add(this.FrequencyModeComboBox);
            this.MeasurementDelaysGroupBox.Controls.Add(this.InflectionPointNumUpDown);
            this.MeasurementDelaysGroupBox.Controls.Add(this.InflectionPointLabel);
            this.MeasurementDelaysGroupBox.Controls.Add(this.MaximumDelayNumUpDown);
            this.MeasurementDelaysGroupBox.Controls.Add(this.MaximumDelayLabel);
            this.MeasurementDelaysGroupBox.Controls.Add(this.MinimumDelayNumUpDown);
            this.MeasurementDelaysGroupBox.Controls.Add(this.MinimumDelayLabel);
            this.MeasurementDelaysGroupBox.Dock = DockStyle.Fill;
            this.MeasurementDelaysGroupBox.Location = new Point(0, 0);
            this.MeasurementDelaysGroupBox.Name = "MeasurementDelaysGroupBox";
            this.MeasurementDelaysGroupBox.Size = new Size(318, 122);
            this.MeasurementDelaysGroupBox.TabIndex = 1;
            this.MeasurementDelaysGroupBox.TabStop = false;
            this.MeasurementDelaysGroupBox.Text = "Measurement Delays";
            // 
            // InflectionPointNumUpDown
            // 
            this.InflectionPointNumUpDown.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.InflectionPointNumUpDown.Location = new Point(192, 97);
            this.InflectionPointNumUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.InflectionPointNumUpDown.MonitorModeDependent = true;
            this.InflectionPointNumUpDown.Name = "InflectionPointNumUpDown";
            this.InflectionPointNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.InflectionPointNumUpDown.Size = new Size(120, 20);
            this.InflectionPointNumUpDown.TabIndex = 6;
            this.InflectionPointNumUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.InflectionPointNumUpDown.ValueChanged += new EventHandler(this.InflectionPointNumUpDown_ValueChanged);
            // 
            // InflectionPointLabel
            // 
            this.InflectionPointLabel.AutoSize = true;
            this.InflectionPointLabel.Font = new Font("Microsoft Sans Serif", 7.8F);
            this.InflectionPointLabel.Location = new Point(15, 99);
            this.InflectionPointLabel.Name = "InflectionPointLabel";
            this.InflectionPointLabel.Size = new Size(92, 13);
            this.InflectionPointLabel.TabIndex = 5;
            this.InflectionPointLabel.Text = "Inflection Point (μ)";
            // 
            // MaximumDelayNumUpDown
            // 
            this.MaximumDelayNumUpDown.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.MaximumDelayNumUpDown.Location = new Point(192, 71);
            this.MaximumDelayNumUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.MaximumDelayNumUpDown.MonitorModeDependent = true;
            this.MaximumDelayNumUpDown.Name = "MaximumDelayNumUpDown";
            this.MaximumDelayNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.MaximumDelayNumUpDown.Size = new Size(120, 20);
            this.MaximumDelayNumUpDown.TabIndex = 4;
            this.MaximumDelayNumUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.MaximumDelayNumUpDown.ValueChanged += new EventHandler(this.MaximumNumUpDown_ValueChanged);
            // 
            // MaximumDelayLabel
            // 
            this.MaximumDelayLabel.AutoSize = true;
            this.MaximumDelayLabel.Font = new Font("Microsoft Sans Serif", 7.8F);
            this.MaximumDelayLabel.Location = new Point(15, 73);
            this.MaximumDelayLabel.Name = "MaximumDelayLabel";
            this.MaximumDelayLabel.Size = new Size(96, 13);
            this.MaximumDelayLabel.TabIndex = 3;
            this.MaximumDelayLabel.Text = "Maximum Delay (μ)";
            // 
            // MinimumDelayNumUpDown
            // 
            this.MinimumDelayNumUpDown.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.MinimumDelayNumUpDown.Location = new Point(192, 45);
            this.MinimumDelayNumUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.MinimumDelayNumUpDown.MonitorModeDependent = true;
            this.MinimumDelayNumUpDown.Name = "MinimumDelayNumUpDown";
            this.MinimumDelayNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.MinimumDelayNumUpDown.Size = new Size(120, 20);
            this.MinimumDelayNumUpDown.TabIndex = 2;
            this.MinimumDelayNumUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.MinimumDelayNumUpDown.ValueChanged += new EventHandler(this.MinimumNumUpDown_ValueChanged);
            // 
            // MinimumDelayLabel
            // 
            this.MinimumDelayLabel.AutoSize = true;
            this.MinimumDelayLabel.Font = new Font("Microsoft Sans Serif", 7.8F);
            this.MinimumDelayLabel.Location = new Point(15, 47);
            this.MinimumDelayLabel.Name = "MinimumDelayLabel";
            this.MinimumDelayLabel.Size = new Size(93, 13);
            this.MinimumDelayLabel.TabIndex = 1;
            this.MinimumDelayLabel.Text = "Minimum Delay (μ)";
            // 
            // FrequencyModeLabel
            // 
            this.FrequencyModeLabel.AutoSize = true;
            this.FrequencyModeLabel.Font = new Font("Microsoft Sans Serif", 7.8F);
            this.FrequencyModeLabel.Location = new Point(15, 21);
            this.FrequencyModeLabel.Name = "FrequencyModeLabel";
            this.FrequencyModeLabel.Size = new Size(87, 13);
            this.FrequencyModeLabel.TabIndex = 10;
            this.FrequencyModeLabel.Text = "Frequency Mode";
            // 
            // FrequencyModeComboBox
            // 
            this.FrequencyModeComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.FrequencyModeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.FrequencyModeComboBox.FormattingEnabled = true;
            this.FrequencyModeComboBox.Items.AddRange(new object[] {
            "Both",
            "Fixed",
            "Variable"});
            this.FrequencyModeComboBox.Location = new Point(192, 18);
            this.FrequencyModeComboBox.Name = "FrequencyModeComboBox";
            this.FrequencyModeComboBox.Size = new Size(120, 21);
            this.FrequencyModeComboBox.TabIndex = 9;
            this.FrequencyModeComboBox.SelectedIndexChanged += new EventHandler(this.FrequencyModeComboBox_SelectedIndexChanged);
            // 
            // PulseMeasurementDelaysFreqModeControl
            // 
            this.Controls.Add(this.MeasurementDelaysGroupBox);
            this.Name = "PulseMeasurementDelaysFreqModeControlNew";
            this.Size = new Size(318, 122);
            this.MeasurementDelaysGroupBox.ResumeLayout(false);
            this.MeasurementDelaysGroupBox.PerformLayout();
            ((ISupportInitialize)(this.InflectionPointNumUpDown)).EndInit();
            ((ISupportInitialize)(this.MaximumDelayNumUpDown)).EndInit();
            ((ISupportInitialize)(this.MinimumDelayNumUpDown)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
