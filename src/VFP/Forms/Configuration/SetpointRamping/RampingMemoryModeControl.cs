using System;
using VFP.Forms.Common;
using VFP.Forms.Configuration;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Configuration.SetpointRamping
{
    /// <summary>
    /// Configuration panel for ramping memory mode
    /// </summary>
    public partial class RampingMemoryModeControl : System.Windows.Forms.UserControl, IConfigurationPageControl
    {
        /// <summary>
        /// The device
        /// </summary>
        protected IRampingMemoryMode Device { get; set; }

        /// <summary>
        /// Raised when values are updated by the user
        /// </summary>
        public event EventHandler ValuesUpdated;

        /// <summary>
        /// Implementation to raise ValuesUpdated from derived class
        /// </summary>
        protected virtual void OnValuesUpdated()
        {
            if (ValuesUpdated != null)
            {
                ValuesUpdated(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Gets whether the control is read only
        /// </summary>
        public virtual bool ReadOnly { get { return false; } }

        /// <summary>
        /// Gets if the user values are different from device values
        /// </summary>
        public virtual bool UserValuesDifferent
        {
            get
            {
                // Checks only Different, not UserValueValid; Send still requires validity before
                // writing.
                return MemoryMode.Different;
            }
        }

        /// <summary>
        /// Memory mode variable
        /// </summary>
        public Variable<int> MemoryMode { get; } = new Variable<int>()
        {
            ValidCheck = (value) =>
            {
                try
                {
                    // Checks that the selected index fits in a ushort. The index -1, meaning
                    // nothing selected, is rejected.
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
        public RampingMemoryModeControl()
        {
            InitializeComponent();
            // Index 0 is "RAM" in the designer list, so the panel starts on RAM until the device
            // is read.
            MemoryModeComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Constructor with interface
        /// </summary>
        /// <param name="device"></param>
        public RampingMemoryModeControl(IRampingMemoryMode device)
        {
            InitializeComponent();

            Device = device;

            MemoryModeComboBox.SelectedIndex = 0;

            MemoryMode.DeviceValueUpdatedAction = (value) => {
                // The device value is used directly as a combo box index. Only 0 and 1 exist, and
                // any other value makes SelectedIndex throw.
                MemoryModeComboBox.SelectedIndex = value;
            };
            MemoryMode.UserValueChangedAction = (value) => {
                OnValuesUpdated();
            };
            MemoryMode.DifferenceCheckedAction = (different) => {
                // Builds a new Font from the current one each time, so the style only switches
                // between bold and regular.
                MemoryModeComboBox.Font = different ?
                    new System.Drawing.Font(MemoryModeComboBox.Font, System.Drawing.FontStyle.Bold) :
                    new System.Drawing.Font(MemoryModeComboBox.Font, System.Drawing.FontStyle.Regular);
            };
        }

        /// <summary>
        /// Implements IConfigurationPageControl.Send()
        /// </summary>
        public virtual void Send()
        {
            // Sends only when the selection differs from the device value and is a valid ushort. A
            // failed send leaves the value marked as different.
            if (MemoryMode.Different && MemoryMode.UserValueValid)
            {
                ushort converted = Convert.ToUInt16(MemoryMode.UserValue);
                // Sends the combo box's selected index rather than the converted user value.
                if (Device.SetRampMemoryMode((ushort)MemoryModeComboBox.SelectedIndex) == 0)
                {
                    MemoryMode.UserValueSent();
                }
            }
        }

        /// <summary>
        /// Implements IConfigurationPageControl.Read()
        /// </summary>
        public virtual void Read()
        {
            ushort converted;
            // A nonzero return leaves the previous device value and the display unchanged.
            if (Device.GetRampMemoryMode(out converted) == 0)
            {
                // Setting the device value moves the combo box through DeviceValueUpdatedAction,
                // which raises SelectedIndexChanged and copies the same index into UserValue.
                MemoryMode.DeviceValue = converted;
            }
        }

        /// <summary>
        /// Implements IConfigurationPageControl.ValuesAreDifferent()
        /// </summary>
        /// <returns></returns>
        public virtual bool ValuesAreDifferent()
        {
            return UserValuesDifferent;
        }

        /// <summary>
        /// Handles Memory mode change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void MemoryModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            MemoryMode.UserValue = MemoryModeComboBox.SelectedIndex;
        }
    }
}
