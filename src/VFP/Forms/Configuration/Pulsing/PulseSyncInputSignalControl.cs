using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.BaseControls;
using VFP.Forms.Common;

namespace VFP.Forms.Configuration.Pulsing {
    /// <summary>
    /// <para>User control for setting a device's Pulse Sync input signal inversion.</para>
    /// </summary>
    public class PulseSyncInputSignalControl : UserControl, IConfigurationPageControl {

        /// <summary>
        /// With this constructor Device stays null, so Read, Send and the arc mode handler need the
        /// device constructor.
        /// </summary>
        public PulseSyncInputSignalControl() {
            InitializeComponent();
        }

        /// <summary>
        /// <para>Initializes a PulseSyncInputSignalControl instance for a device.</para>
        /// </summary>
        /// <param name="_device">The device.</param>
        public PulseSyncInputSignalControl(IPulseSyncInputSignal _device) {
            InitializeComponent();
            Device = _device;
            // The handler is removed in OnHandleDestroyed. It is also called once at the end of
            // the constructor, to set the enabled state from the current arc mode.
            Device.PulseArcModeChanged += Device_PulseArcModeChanged;
            // Set the initial value of the Pulse Sync input combobox
            PulseSyncOutputComboBox.SelectedIndex = 0;
            // Setup pulse sync. input variable actions
            InversionMode.DeviceValueUpdatedAction = delegate (int value) {
                // The combo box index is the inversion value: 0 is Not Inverted and 1 is Inverted.
                // Setting SelectedIndex outside 0..1 throws ArgumentOutOfRangeException. The
                // change also raises SelectedIndexChanged, which copies the value into UserValue.
                PulseSyncOutputComboBox.SelectedIndex = value;
            };
            InversionMode.UserValueChangedAction = delegate (int value) {
                OnValuesUpdated();
            };
            InversionMode.DifferenceCheckedAction = delegate (bool different) {
                PulseSyncOutputComboBox.Font = different ? new Font( PulseSyncOutputComboBox.Font, FontStyle.Bold ) : new Font( PulseSyncOutputComboBox.Font, FontStyle.Regular );
            };
            // Setup variable data conversions
            InversionMode.Conversion = delegate (int value) {
                // Throws OverflowException for values outside 0 to 65535, for example -1 when
                // nothing is selected.
                return Convert.ToUInt16( value );
            };
            InversionMode.ReverseConversion = delegate (ushort value) {
                // Widening from ushort to int cannot fail.
                return value;
            };
            // Disable controls based on arc mode
            Device_PulseArcModeChanged( this, EventArgs.Empty );
        }

        /// <summary>
        /// <para>Reference to the device this UserControl is providing interface for.</para>
        /// </summary>
        protected IPulseSyncInputSignal Device { get; set; }

        /// <summary>
        /// <para>Value indicating whether the UserValues are different from the device's current values.</para>
        /// </summary>
        public virtual bool UserValuesDifferent { get {
                // Reports a difference only when the user value also passes validation, as Send
                // requires.
                return InversionMode.Different && InversionMode.UserValueValid;
            }
        }

        /// <summary>
        /// <para>Event raised when a value on the control is changed, causing it to indicate that the user values are different from the device's
        /// current values.</para>
        /// </summary>
        public event EventHandler ValuesUpdated;
        /// <summary>
        /// <para>Raises the ValuesUpdated event.</para>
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
        /// <para>Variable holding the device's current and stored pulse sync input signal inversion value.</para>
        /// </summary>
        public VariableComplex<int,ushort> InversionMode { get; } = new VariableComplex<int,ushort>();

        /// <summary>
        /// <para>Reads values from the device into the UserControl.</para>
        /// </summary>
        public virtual void Read() {
            ushort inversionMode;
            // A nonzero result keeps the previous device value.
            if ( Device.GetPulseSyncInputSignalInversion( out inversionMode ) == 0 ) {
                InversionMode.DeviceValueConverted = inversionMode;
            }
        }

        /// <summary>
        /// <para>Sends UserValues to device if they are different than the current values of the device.</para>
        /// </summary>
        public virtual void Send() {
            if ( InversionMode.Different && InversionMode.UserValueValid ) {
                // The value is marked as sent only when the device returns 0, so a failed set
                // stays different.
                if ( Device.SetPulseSyncInputSignalInversion( InversionMode.UserValueConverted ) == 0 ) {
                    InversionMode.UserValueSent();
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
        /// <para>Handles the PulseArcModeChanged event of the Device control.</para>
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected virtual void Device_PulseArcModeChanged(object sender,EventArgs e) {
            // The input can be edited only in arc modes 1 and 3. In other modes the box is
            // disabled without a read, so its shown value may be out of date.
            if ( Device.PulseArcMode == 1 || Device.PulseArcMode == 3 ) {
                PulseSyncOutputComboBox.Enabled = true;
                // Each time the box becomes enabled, it is refreshed from the device.
                Read();
            } else {
                PulseSyncOutputComboBox.Enabled=false;
            }
        }

        /// <summary>
        /// <para>Handles the SelectedIndexChanged event of the PulseSyncOutputComboBox control.</para>
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected virtual void PulseSyncOutputComboBox_SelectedIndexChanged(object sender,EventArgs e) {
            InversionMode.UserValue = PulseSyncOutputComboBox.SelectedIndex;
        }

        /// <summary>
        /// <para>Raises the OnHandleDestroyed event.</para>
        /// </summary>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected override void OnHandleDestroyed(EventArgs e) {
            // Unsubscribe from events
            if ( Device != null ) {
                // The null check covers instances made with the parameterless constructor, which
                // never subscribed.
                Device.PulseArcModeChanged -= Device_PulseArcModeChanged;
            }
            base.OnHandleDestroyed( e );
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
        protected AEGroupBox OutputControlGroupBox;
        protected AELabel PulseSyncOutputLabel;
        protected AEComboBox PulseSyncOutputComboBox;

        private void InitializeComponent() {
            this.OutputControlGroupBox = new AEGroupBox();
            this.PulseSyncOutputLabel = new AELabel();
            this.PulseSyncOutputComboBox = new AEComboBox();
            this.OutputControlGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // OutputControlGroupBox
            // 
            this.OutputControlGroupBox.BorderWidth = 1F;
            this.OutputControlGroupBox.Controls.Add(this.PulseSyncOutputLabel);
            this.OutputControlGroupBox.Controls.Add(this.PulseSyncOutputComboBox);
            this.OutputControlGroupBox.Dock = DockStyle.Fill;
            this.OutputControlGroupBox.Location = new Point(0, 0);
            this.OutputControlGroupBox.Name = "OutputControlGroupBox";
            this.OutputControlGroupBox.Size = new Size(325, 44);
            this.OutputControlGroupBox.TabIndex = 0;
            this.OutputControlGroupBox.TabStop = false;
            this.OutputControlGroupBox.Text = "Pulse Sync Input Signal";
            // 
            // PulseSyncOutputLabel
            // 
            this.PulseSyncOutputLabel.AutoSize = true;
            this.PulseSyncOutputLabel.Font = new Font("Microsoft Sans Serif", 7.8F);
            this.PulseSyncOutputLabel.Location = new Point(15, 20);
            this.PulseSyncOutputLabel.Name = "PulseSyncOutputLabel";
            this.PulseSyncOutputLabel.Size = new Size(63, 13);
            this.PulseSyncOutputLabel.TabIndex = 9;
            this.PulseSyncOutputLabel.Text = "Input Signal";
            // 
            // PulseSyncOutputComboBox
            // 
            this.PulseSyncOutputComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.PulseSyncOutputComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.PulseSyncOutputComboBox.FormattingEnabled = true;
            this.PulseSyncOutputComboBox.Items.AddRange(new object[] {
            "Not Inverted",
            "Inverted"});
            this.PulseSyncOutputComboBox.Location = new Point(198, 17);
            this.PulseSyncOutputComboBox.MonitorModeDependent = true;
            this.PulseSyncOutputComboBox.Name = "PulseSyncOutputComboBox";
            this.PulseSyncOutputComboBox.Size = new Size(121, 21);
            this.PulseSyncOutputComboBox.TabIndex = 8;
            this.PulseSyncOutputComboBox.SelectedIndexChanged += new EventHandler(this.PulseSyncOutputComboBox_SelectedIndexChanged);
            // 
            // PulseSyncInputSignalControl
            // 
            this.Controls.Add(this.OutputControlGroupBox);
            this.Name = "PulseSyncInputSignalControl";
            this.Size = new Size(325, 44);
            this.OutputControlGroupBox.ResumeLayout(false);
            this.OutputControlGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
