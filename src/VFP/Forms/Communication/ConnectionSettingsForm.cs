/*
 * Edits communication parameters for one device or for each device in a group, using the controls
 * the designer builds. Each constructor fills a CommunicationMode-to-control map from the shared
 * parameter controls, hides them, and the mode selector then shows the control for the chosen
 * mode. In group mode a grid lists the devices with one column per settings value. Selecting a row
 * loads that device into the editors, and Update writes them back and redraws the row. In
 * single-device mode, OK writes the editors into the device and closes with DialogResult.OK only
 * if every control accepted its values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VFP.Communication;
using VFP.Forms.BaseControls;
using VFP.Forms.Common;
using VFP.Lib;
using VFP.Workspace;

namespace VFP.Forms.Communication
{
    public partial class ConnectionSettingsForm : ElvoZo
    {
        #region Properties
        /// <summary>
        /// Maps each registered mode to the control that edits its parameters; SetupControls fills
        /// it, and the grid columns and the mode selector are built from its keys.
        /// </summary>
        protected Dictionary<CommunicationMode, UserControl> commParamsUserControls { get; set; } = new Dictionary<CommunicationMode, UserControl>();
        protected DeviceInfo deviceInfo { get; set; }
        protected GroupInfo groupInfo { get; set; }
        /// <summary>
        /// Set by UpdateDeviceParameters; true only when the name was non-blank and every parameter
        /// control returned true.
        /// </summary>
        private bool parametersApplied;
        #endregion

        #region Events
        public delegate void CommunicationParamsSetHandler(CommunicationParams commParams);
        public event CommunicationParamsSetHandler CommunicationParamsSet;
        #endregion

        #region Constructors
        public ConnectionSettingsForm(GroupInfo _groupInfo)
        {
            // Group mode hides OK and Cancel and edits devices through the Update button; device 0
            // is loaded before SetupControls because that method reads deviceInfo.CommParams.
            groupInfo = _groupInfo;
            commParamsUserControls = new Dictionary<CommunicationMode, UserControl>();

            // Setup GUI Elements
            InitializeComponent();
            OKButton.Hide();
            CancelButton1.Hide();
            deviceInfo = groupInfo[0];
            SetupControls();
            SetupGridViewColumns();
            RefreshGridView();

            // Assumes the group has at least one device, since Rows[0] is indexed directly.
            DeviceGroupDataGridView.Rows[0].Selected = true;
            CommModeUserControl.AddCommModes(commParamsUserControls.Keys.ToArray<CommunicationMode>(), deviceInfo.CommParams.CommMode);
        }

        public ConnectionSettingsForm(DeviceInfo _devInfo)
        {
            // Single-device mode hides the grid and Update button; groupInfo is never set here.
            deviceInfo = _devInfo;
            commParamsUserControls = new Dictionary<CommunicationMode, UserControl>();

            // Setup GUI Elements
            InitializeComponent();
            UpdateButton.Hide();
            DeviceGroupDataGridView.Hide();
            DeviceNameTextBox.Text = deviceInfo.Name;
            SetupControls();
            CommSettingsUserControl.InitializeParameters(deviceInfo.CommParams);
            CommModeUserControl.AddCommModes(commParamsUserControls.Keys.ToArray<CommunicationMode>(), deviceInfo.CommParams.CommMode);
        }
        #endregion

        #region Protected and Internal Methods
        protected virtual void SetupControls()
        {
            // commParamControls is static, so every form instance reuses the same control objects.
            foreach (UserControl i in commParamControls)
            {
                try
                {
                    // Any exception, such as a duplicate CommMode key from Dictionary.Add,
                    // silently skips the rest of this iteration.
                    commParamsUserControls.Add((i as ICommunicationParamUserControl).CommMode, i);
                    CommParamsFlowLayoutPanel.AddControl(i, WidthAdjust.FullWidth);
                    (i as ICommunicationParamUserControl).InitializeParameters(deviceInfo.CommParams);
                    i.Hide();

                    // In AE mode a SimulatedConnectionParamUserControl is also created, registered
                    // under its own CommMode, added and hidden.
                    if (AppStatus.VFP_MODE == VFPMode.AE)
                    {
                        SimulatedConnectionParamUserControl temp = new SimulatedConnectionParamUserControl();
                        commParamsUserControls.Add(temp.CommMode, temp);
                        CommParamsFlowLayoutPanel.AddControl(temp, WidthAdjust.FullWidth);
                        temp.InitializeParameters(deviceInfo.CommParams);
                        temp.Hide();
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        protected virtual void SetupGridViewColumns()
        {
            CommunicationParams temp = new CommunicationParams();
            WorkspaceDynamicSettings commParamSettings = temp.Settings;
            WorkspaceDynamicSettings settings;
            // Adds columns after the three designer columns: one per value key of each registered
            // mode's settings group, then the "System" group. Each column's Tag names the group,
            // which UpdateDeviceGridView uses to find its value.
            foreach (CommunicationMode i in commParamsUserControls.Keys)
            {
                try
                {
                    settings = commParamSettings.Children[i.ToString()];
                }
                catch
                {
                    // commParamsUserControls should have the same keys as valueKeys so this should never be entered
                    continue;
                }
                foreach (string j in settings.ValueKeys)
                {
                    DeviceGroupDataGridView.Columns.Add(j, j);
                    DeviceGroupDataGridView.Columns[j].Tag = i.ToString();
                }
            }
            settings = commParamSettings.Children["System"];
            foreach (string i in settings.ValueKeys)
            {
                DeviceGroupDataGridView.Columns.Add(i, i);
                DeviceGroupDataGridView.Columns[i].Tag = "System";                
            }
        }

        protected virtual void RefreshGridView()
        {
            DeviceGroupDataGridView.Rows.Clear();
            // Row i holds the device at DeviceNames[i], so row order follows that list.
            for (int i = 0; i < groupInfo.DeviceCount; i++)
            {
                DeviceInfo devInfo = groupInfo[groupInfo.DeviceNames[i]];
                int newRowIndex = DeviceGroupDataGridView.Rows.Add();
                UpdateDeviceGridView(newRowIndex, devInfo);
            }
        }

        protected virtual void UpdateDeviceGridView(int rowIndex, DeviceInfo devInfo)
        {
            WorkspaceDynamicSettings commParamSettings = devInfo.CommParams.Settings;
            // Cells 0 to 2 are the designer columns; the device number shown is just the row
            // index.
            DeviceGroupDataGridView.Rows[rowIndex].Cells[0].Value = rowIndex.ToString();
            DeviceGroupDataGridView.Rows[rowIndex].Cells[1].Value = devInfo.Name;
            DeviceGroupDataGridView.Rows[rowIndex].Cells[2].Value = devInfo.CommParams.CommMode.ToString();
            // From index 3 on, each tagged column reads Children[tag].Values[columnName], e.g. a
            // column named by a key in the "System" group reads that key from the device's
            // "System" settings.
            for (int i = 3; i < DeviceGroupDataGridView.Columns.Count; i++)
            {
                DataGridViewColumn column = DeviceGroupDataGridView.Columns[i];
                if (column.Tag != null)
                {
                    string serValue = commParamSettings.Children[(string)column.Tag].Values[column.Name];
                    DeviceGroupDataGridView.Rows[rowIndex].Cells[column.Name].Value = serValue;
                }
            }
        }

        protected virtual void UpdateDeviceParameters()
        {
            // Cleared first so any early return leaves it false.
            parametersApplied = false;
            // Runs before the name check, so these settings are written even when the name is
            // rejected.
            CommSettingsUserControl.GetParameters(deviceInfo.CommParams);
            if (string.IsNullOrWhiteSpace(DeviceNameTextBox.Text))
            {
                MessageBox.Show(MessageStrings.DEVICE_NAME_EMPTY);
                return;
            }
            else
            {
                deviceInfo.Name = DeviceNameTextBox.Text;
            }
            // Every control writes into the same CommParams, not just the one for the selected
            // mode; the first that returns false stops the rest.
            foreach (UserControl i in commParamsUserControls.Values)
            {
                if (!(i as ICommunicationParamUserControl).GetParameters(deviceInfo.CommParams))
                { return; }
            }
            parametersApplied = true;
        }
        #endregion

        #region Event Methods
        protected virtual void OKButton_Click(object sender, EventArgs e)
        {
            UpdateDeviceParameters();
            if (!parametersApplied)
            { return; }
            DialogResult = DialogResult.OK;
            Close();
        }

        protected virtual void CancelButton2_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Passes the current device's CommParams to subscribers; with none attached, nothing
        /// happens.
        /// </summary>
        protected virtual void OnCommunicationParamsSet()
        {
            CommunicationParamsSet?.Invoke(deviceInfo.CommParams);
        }

        protected virtual void CommModeUserControl_CommModeSelected(object sender, CommunicationMode mode)
        {
            // Hides every control in the panel before showing the one for the new mode; a mode
            // missing from the map throws KeyNotFoundException.
            foreach (object i in CommParamsFlowLayoutPanel.PanelControls)
            {
                (i as UserControl).Hide();
            }
            commParamsUserControls[mode].Show();
            deviceInfo.CommParams.CommMode = mode;
        }

        protected virtual void DeviceGroupDataGridView_RowSelected(object sender, EventArgs e)
        {
            // The selected row index is used directly as the device index into groupInfo.
            deviceInfo = groupInfo[DeviceGroupDataGridView.SelectedRows[0].Index];
            DeviceNameTextBox.Text = deviceInfo.Name;
            foreach (UserControl i in commParamsUserControls.Values)
            {
                (i as ICommunicationParamUserControl).InitializeParameters(deviceInfo.CommParams);
            }
            CommSettingsUserControl.InitializeParameters(deviceInfo.CommParams);
            CommModeUserControl.SelectCommMode(deviceInfo.CommParams.CommMode);
        }

        protected virtual void UpdateButton_Click(object sender, EventArgs e)
        {
            UpdateDeviceParameters();
            // The row is redrawn whether or not UpdateDeviceParameters completed, so it shows
            // whatever was written before an early return.
            int selectedIndex = DeviceGroupDataGridView.SelectedRows[0].Index;
            UpdateDeviceGridView(selectedIndex, deviceInfo);
        }
        #endregion
    }
}
