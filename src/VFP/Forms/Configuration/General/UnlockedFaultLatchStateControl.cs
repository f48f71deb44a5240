using System;
using System.Windows.Forms;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Configuration.General
{
    /// <summary>
    /// Fault latch state control
    /// </summary>
    public partial class UnlockedFaultLatchStateControl : UserControl
    {
        private IUnlockedFaultLatchState device;

        /// <summary>
        /// Default constructor
        /// </summary>
        public UnlockedFaultLatchStateControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor 
        /// </summary>
        /// <param name="_device">Device whose fault states are latched</param>
        public UnlockedFaultLatchStateControl(IUnlockedFaultLatchState _device)
        {
            InitializeComponent();

            device = _device;
            // Defaults to Fault so the buttons never act with no selection.
            FaultTypeComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Latches the fault state as either a warning or a fault depending on what has been selected
        /// </summary>
        protected virtual void LatchButton_Click(object sender, EventArgs e)
        {
            // Index 1 is Warning; any other index, including the default 0, is treated as Fault.
            if (FaultTypeComboBox.SelectedIndex == 1) // Warning
            {
                // The last argument is 1 to latch and 0 to unlatch; the return value is ignored.
                device.SetWarningState((ushort)FaultNumberNumUpDown.Value, 1);
            }
            else // Fault
            {
                device.SetFaultState((ushort)FaultNumberNumUpDown.Value, 1);
            }
        }

        /// <summary>
        /// Unlatches the fault state as either a warning or a fault depending on what has been selected
        /// </summary>
        protected virtual void UnlatchButton_Click(object sender, EventArgs e)
        {
            if (FaultTypeComboBox.SelectedIndex == 1) // Warning
            {
                device.SetWarningState((ushort)FaultNumberNumUpDown.Value, 0);
            }
            else // Fault
            {
                device.SetFaultState((ushort)FaultNumberNumUpDown.Value, 0);
            }
        }
    }
}
