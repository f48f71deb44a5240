/*
 * Extends the memory-mode panel with a second combo box for the ramping configuration mode,
 * tracked by its own Variable<int>. Read and Send first run the base class's memory-mode step,
 * then handle the configuration mode through the same device object. A combo box selection becomes
 * the UserValue and a device read becomes the DeviceValue. The Variable's callbacks then refresh
 * the combo box, bold its font when the two values differ, and raise ValuesUpdated.
 */
using System;
using VFP.Forms.Common;
using VFP.Forms.Configuration;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Configuration.SetpointRamping
{
    /// <summary>
    /// Configuration panel for ramping memory and configuration mode
    /// </summary>
    public partial class RampingMemoryConfigurationModeControl : RampingMemoryModeControl
    {
        /// <summary>
        /// The device
        /// </summary>
        protected IRampingMemoryConfigurationMode Device { get; set; }

        /// <summary>
        /// Gets if the user values are different from device values
        /// </summary>
        public override bool UserValuesDifferent
        {
            get
            {
                // Either difference marks the whole panel as changed, so the base
                // ValuesAreDifferent reports true even when only the configuration mode was
                // edited.
                return (ConfigurationMode.Different ||
                    base.UserValuesDifferent)
                    ;
            }
        }

        /// <summary>
        /// Configuration mode variable
        /// </summary>
        public Variable<int> ConfigurationMode { get; } = new Variable<int>()
        {
            ValidCheck = (value) =>
            {
                // Accepts a value only if it fits a ushort (0 to 65535); for example, -1 or 70000
                // makes Convert.ToUInt16 throw, so the check returns false.
                try
                {
                    ushort converted = Convert.ToUInt16(value);
                    return true;
                }
                catch
                {
                    return false;
                }
            },
        };

        /// <summary>
        /// Default constructor
        /// </summary>
        public RampingMemoryConfigurationModeControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor with interface
        /// </summary>
        /// <param name="device"></param>
        public RampingMemoryConfigurationModeControl(IRampingMemoryConfigurationMode device) : base(device)
        {
            // base(device) already stores the device in the base class's Device; this class keeps
            // the same object under the wider interface for the configuration-mode calls.
            InitializeComponent();

            Device = device;

            ConfigurationMode.DeviceValueUpdatedAction = (value) => {
                // The device value is used directly as the item index, so 0 selects "Legacy" and 1
                // selects "Dynamic".
                ConfigurationModeComboBox.SelectedIndex = value;
            };
            ConfigurationMode.UserValueChangedAction = (value) => {
                OnValuesUpdated();
            };
            ConfigurationMode.DifferenceCheckedAction = (different) => {
                ConfigurationModeComboBox.Font = different ?
                    new System.Drawing.Font(ConfigurationModeComboBox.Font, System.Drawing.FontStyle.Bold) :
                    new System.Drawing.Font(ConfigurationModeComboBox.Font, System.Drawing.FontStyle.Regular);
            };
        }

        /// <summary>
        /// Implements IConfigurationPageControl.Read()
        /// </summary>
        public override void Read()
        {
            base.Read();

            ushort converted;
            // On a nonzero return DeviceValue is not touched, so the panel keeps showing the
            // previous device value.
            if (Device.GetRampingConfigurationMode(out converted) == 0)
            {
                ConfigurationMode.DeviceValue = converted;
            }
        }

        /// <summary>
        /// Implements IConfigurationPageControl.Send()
        /// </summary>
        public override void Send()
        {
            base.Send();

            // Only an edited, valid value is written, and UserValueSent is called only after the
            // device returns zero.
            if (ConfigurationMode.Different && ConfigurationMode.UserValueValid)
            {
                ushort converted = Convert.ToUInt16(ConfigurationMode.UserValue);
                if (Device.SetRampingConfigurationMode((ushort)ConfigurationModeComboBox.SelectedIndex) == 0)
                {
                    ConfigurationMode.UserValueSent();
                }
            }
        }

        /// <summary>
        /// Handles Configuration mode change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void ConfigurationModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Setting SelectedIndex from a device update also raises this event, so the user value
            // follows the device value.
            ConfigurationMode.UserValue = ConfigurationModeComboBox.SelectedIndex;
        }
    }
}
