/*
 * Mirrors a device's communication logging settings in radio buttons and check boxes, and writes
 * user changes back through ICommunicationLogging. Read loads the enable, memory and buffer
 * settings first, then the three port flags. While it loads, ReadFlag is true, so the
 * CheckedChanged handlers skip their device calls. When a user changes a control, its handler
 * sends the new value, and if the set call returns nonzero it reloads that group so the controls
 * show what the device holds. Only the constructor taking a device sets device and ViewerForm.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using VFP.Forms.BaseControls;

namespace VFP.Forms.DataLogging
{
    public partial class CommunicationDataLoggingControl : VFP.Forms.BaseControls.AECustomSettingsBaseUserControl, IDataLoggingControl
    {
        /// <summary>
        /// True only while Read methods push device values into controls; handlers test it so those
        /// programmatic Checked changes are not sent back to the device.
        /// </summary>
        protected bool ReadFlag { get; set; }

        protected virtual CommunicationLogViewerForm ViewerForm { get; set; }

        private ICommunicationLogging device;

        protected bool currentEnabled = false;
        /// <summary>
        /// Filled by ref from the device: 0 selects Log To RAM, any other value Log To NVSRAM.
        /// </summary>
        protected uint currentMemoryMode = 0;
        /// <summary>
        /// 0 selects Circular Buffer, any other value Linear Buffer.
        /// </summary>
        protected uint currentBufferMode = 0;

        public CommunicationDataLoggingControl()
        {
             this.InitializeComponent();
        }

        /// <summary>
        /// The viewer shares this device, is closed when this control is disposed, and its settings
        /// are registered under the "LogViewer" key that ParseWorkspaceDynamicSettings looks up.
        /// </summary>
        public CommunicationDataLoggingControl(ICommunicationLogging _device) : this()
        {
            device = _device;
            ViewerForm = new CommunicationLogViewerForm(device);
            this.Disposed += Self_Disposed;

            Settings.SetChild("LogViewer", ViewerForm.Settings);
        }

        public virtual void Read()
        {
            ReadConfigSettings();
            ReadInterfaceSettings();
        }

        protected virtual void ReadConfigSettings()
        {
            ReadFlag = true;
            // The return value is ignored here, so a failed get leaves the previous field value
            // driving the radio buttons.
            device.GetCommunicationLoggingEnabled(ref currentEnabled);
            // Checking a radio fires its CheckedChanged handler, which still updates group
            // enablement because that part runs before the ReadFlag test.
            if (currentEnabled)
                EnabledRadioButton.Checked = true;
            else
                DisabledRadioButton.Checked = true;

            device.GetCommunicationLoggingMemoryMode(ref currentMemoryMode);
            if (currentMemoryMode == 0)
                LogToRAMRadioButton.Checked = true;
            else
                LogToNVSRAMRadioButton.Checked = true;

            device.GetCommunicationLoggingMemoryBufferMode(ref currentBufferMode);
            if (currentBufferMode == 0)
                CircularBufferRadioButton.Checked = true;
            else
                LinearBufferRadioButton.Checked = true;

            ReadFlag = false;

        }
        protected virtual void ReadInterfaceSettings()
        {
            bool hostEnabled = false, flashEnabled = false, ethEnabled = false;
            ReadFlag = true;
            // A box is updated only when its getter returns 0; otherwise it keeps whatever state
            // it had.
            if (device.GetCommunicationInterfaceColdfireHostPortEnabled(ref hostEnabled) == 0)
                ColdfireHostPortCheckBox.Checked = hostEnabled;
            if (device.GetCommunicationInterfaceColdfireFlashPortEnabled(ref flashEnabled) == 0)
                ColdfireFlashPortCheckBox.Checked = flashEnabled;
            if (device.GetCommunicationInterfaceEthernetPortEnabled(ref ethEnabled) == 0)
                EthernetPortCheckBox.Checked = ethEnabled;
            ReadFlag = false;
        }
        protected virtual void DisabledRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (DisabledRadioButton.Checked)
            {
                ControlSourceLoggingGroupBox.Enabled = true;
                MemoryBufferGroupBox.Enabled = true;
                MemoryBufferConfigGroupBox.Enabled = true;
                ResetLogDataGroupBox.Enabled = true;
            }
            // The handler also fires for the radio being unchecked, hence the Checked test;
            // enablement above is applied even during Read.
            if (ReadFlag || !DisabledRadioButton.Checked)
                return;
            // On a nonzero result the config is reread so the radios revert to the device's value;
            // ReadConfigSettings sets ReadFlag, so the revert does not call back into the device.
            if (device.SetCommunicationLoggingEnabled(false) != 0)
                ReadConfigSettings();
        }

        protected virtual void EnabledRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (EnabledRadioButton.Checked)
            {
                ControlSourceLoggingGroupBox.Enabled = false;
                MemoryBufferGroupBox.Enabled = false;
                MemoryBufferConfigGroupBox.Enabled = false;
                ResetLogDataGroupBox.Enabled = false;
            }
            if (ReadFlag || !EnabledRadioButton.Checked)
                return;
            if (device.SetCommunicationLoggingEnabled(true) != 0)
                ReadConfigSettings();
        }
        protected virtual void LogToRAMRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (ReadFlag || !LogToRAMRadioButton.Checked)
                return;
            // 0 means RAM, the same mapping ReadConfigSettings uses.
            if (device.SetCommunicationLoggingMemoryMode(0) != 0)
                ReadConfigSettings();
        }
        protected virtual void LogToNVSRAMRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (ReadFlag || !LogToNVSRAMRadioButton.Checked)
                return;
            if (device.SetCommunicationLoggingMemoryMode(1) != 0)
                ReadConfigSettings();
        }
        protected virtual void CircularBufferRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (ReadFlag || !CircularBufferRadioButton.Checked)
                return;
            // 0 means circular buffer, matching ReadConfigSettings.
            if (device.SetCommunicationLoggingMemoryBufferMode(0) != 0)
                ReadConfigSettings();
        }
        protected virtual void LinearBufferRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (ReadFlag || !LinearBufferRadioButton.Checked)
                return;
            if (device.SetCommunicationLoggingMemoryBufferMode(1) != 0)
                ReadConfigSettings();
        }

        protected virtual void ResetRAMLogButton_Click(object sender, EventArgs e)
        {
            device.ResetCommunicationLogDataRAM();
        }
        protected virtual void ResetNVSRAMLogButton_Click(object sender, EventArgs e)
        {
            device.ResetCommunicationLogDataNVSRAM();
        }

        protected virtual void ReadButton_Click(object sender, EventArgs e)
        {
            Read();
        }

        protected virtual void ColdfireHostPortCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (ReadFlag)
                return;
            // A check box has no partner control, so both checked and unchecked states are sent; a
            // failed set rereads all three ports.
            if (device.SetCommunicationInterfaceColdfireHostPortEnabled(ColdfireHostPortCheckBox.Checked) != 0)
                ReadInterfaceSettings();
        }

        protected virtual void ColdfireFlashPortCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (ReadFlag)
                return;
            if (device.SetCommunicationInterfaceColdfireFlashPortEnabled(ColdfireFlashPortCheckBox.Checked) != 0)
                ReadInterfaceSettings();
        }

        protected virtual void EthernetPortCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (ReadFlag)
                return;
            if (device.SetCommunicationInterfaceEthernetPortEnabled(EthernetPortCheckBox.Checked) != 0)
                ReadInterfaceSettings();
        }

        protected virtual void LogViewerButton_Click(object sender, EventArgs e)
        {
            // Shows the single viewer instance made in the constructor, so repeated clicks reuse
            // it.
            ViewerForm.Show();
        }
        protected virtual void Self_Disposed(object sender, EventArgs e)
        {
            // Exceptions from closing the viewer are swallowed so disposal of this control
            // continues.
            try
            {
                ViewerForm.Close();
            }
            catch { }
        }
        public override void ParseWorkspaceDynamicSettings(VFP.Workspace.WorkspaceDynamicSettings settings)
        {
            // Viewer settings are applied only when the workspace holds a "LogViewer" child.
            if (settings.ChildrenKeys.Contains("LogViewer"))
                ViewerForm.ParseWorkspaceDynamicSettings(settings.Children["LogViewer"]);
        }
    }
}
