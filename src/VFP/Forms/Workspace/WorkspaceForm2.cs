/*
 * Shows a workspace's devices in a bound grid and lets the user add, delete, configure, connect
 * and disconnect them from toolbar buttons, a right-click menu or a double-click. The constructor
 * loads the workspace file, starts its save thread and binds the device collection to the grid;
 * OnShown then auto-connects devices, and OnFormClosing stops the save thread and saves once more.
 * Device events, list changes and every user action end in RefreshGrid, which rebinds the grid and
 * recomputes whether the shared button acts as Connect or Disconnect. Handlers that may run off
 * the UI thread post their grid and tooltip work through BeginInvoke, and lockObject serialises
 * changes to the device list and rebinding.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.Communication;
using VFP.Workspace;
using VFP.Lib;
using System.Threading;

namespace VFP.Forms.Workspace
{
    public partial class WorkspaceForm2: ElvoZo
    {
        /// <summary>
        /// Workspace whose DeviceCollection is the grid's data source; all adds, removals and saves
        /// go through it.
        /// </summary>
        public WorkspaceManager2 Workspace { get; set; }

        protected enum ConnectDisconnectState { Connect, Disconnect }
        /// <summary>
        /// Decides what the shared connect button and the Connect menu item do; it stays Disconnect
        /// until SetConnectDisconnectButton first runs, which on an empty selection switches it to
        /// Connect.
        /// </summary>
        protected ConnectDisconnectState connectDisconnectState { get; set; } = ConnectDisconnectState.Disconnect;

        /// <summary>
        /// Held while the selected rows are walked or the device list is changed, and while
        /// bindings are reset, so these steps do not interleave.
        /// </summary>
        protected object lockObject = new object();

        private Dictionary<string, DeviceGroupUserControl> groupControls { get; set; } = new Dictionary<string, DeviceGroupUserControl>();

        /// <summary>
        /// The workspace is loaded before the binding source is pointed at its DeviceCollection, so
        /// the grid's first rows come from the file.
        /// </summary>
        public WorkspaceForm2(WorkspaceManager2 _workspace)
        {
            InitializeComponent();

            this.Workspace = _workspace;

            // The title is built from application constants, replacing the designer's placeholder
            // text.
            this.Text = AppConstants.APPLICATION_NAME + "       " + AppConstants.APPLICATION_PART_NUMBER + AppConstants.APPLICATION_PART_REVISION;

            this.Workspace.LoadWorkspaceFile();
            this.Workspace.StartSaveWorkspaceThread();

            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                LogoPictureBox.Show();
            }
            else
            {
                LogoPictureBox.Hide();
            }

            WorkspaceDataGridView.AutoGenerateColumns = false;       
            // Columns come only from the designer, each tied to a DeviceInfo property by its
            // DataPropertyName, since automatic column generation is off.
            WorkspaceBindingSource.DataSource = Workspace.DeviceCollection;

            System.Threading.Thread.Sleep(2000);
            WorkspaceDataGridView.DataSource = WorkspaceBindingSource;

            // Only devices loaded from the file are subscribed here; devices added later are
            // subscribed in NewDeviceButton_Click, so both paths are needed for every row to
            // refresh on change.
            foreach (DeviceInfo devInfo in Workspace.DeviceCollection)
            { 
                devInfo.ConnectionStatusChanged += DeviceInfo_PropertiesChanged;
                devInfo.NameChanged += DeviceInfo_PropertiesChanged;
                devInfo.CommParamsChanged += DeviceInfo_PropertiesChanged;
            }
            
            // Force mapping is only offered in ALTEVEL mode; the logo check above uses the same
            // mode test.
            if (VFP.Lib.AppStatus.VFP_MODE != VFPMode.AE)
            {
                ForceMappingColumn.Visible = false;
            }

            // Grows the form if the loaded rows do not fit in the grid's designer height.
            SizeToAccomodateRows();
            RefreshTimer.Start();          
        }

        /// <summary>
        /// Runs SetupDevice on every selected row's device, then refreshes outside the lock.
        /// </summary>
        protected virtual void ConnectDevices()
        {
            lock(lockObject)
            { 
                
                foreach (DataGridViewRow row in WorkspaceDataGridView.SelectedRows)
                {
                    DeviceInfo devInfo = row.DataBoundItem as DeviceInfo;
                    devInfo.SetupDevice();
                }
            }

            RefreshGrid();
        }

        /// <summary>
        /// Closes the Comm of every selected device; the grid and button state are refreshed
        /// afterwards.
        /// </summary>
        protected virtual void DisconnectDevices()
        {
            lock(lockObject)
            {
                foreach (DataGridViewRow row in WorkspaceDataGridView.SelectedRows)
                {
                    DeviceInfo devInfo = row.DataBoundItem as DeviceInfo;
                    devInfo.Comm.Close();
                }
            }
            RefreshGrid();
        }

        /// <summary>
        /// Opens the settings dialog modally on the given device and refreshes once it closes,
        /// whatever the dialog result.
        /// </summary>
        protected virtual void SetupConnectionSettings(DeviceInfo devInfo)
        {           
            //Show Connection Settings form
            ConnectionSettingsForm csf = new ConnectionSettingsForm(devInfo);
            csf.ShowDialog();
            RefreshGrid();
        }

        /// <summary>
        /// The first prompt's wording depends on whether one or several rows are selected.
        /// </summary>
        protected virtual void DeleteDevices()
        {
            //Delete the devices
            if (AEMessageBox.Show("Are you sure you want to delete " +
                (WorkspaceDataGridView.SelectedRows.Count == 1 ? "this device?" : "these devices ?"), MessageButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }          
            
            lock(lockObject)
            {
                // The bound items are copied first so the removals below do not run while
                // SelectedRows is being enumerated.
                List<DeviceInfo> deviceList = new List<DeviceInfo>();
            
                foreach (DataGridViewRow row in WorkspaceDataGridView.SelectedRows)
                {
                    deviceList.Add(row.DataBoundItem as DeviceInfo);
                }

                foreach (DeviceInfo devInfo in deviceList)
                {
                    // Answering anything but Yes for a connected device returns at once: devices
                    // already removed stay removed, later ones are kept, and the refresh at the
                    // end is not reached.
                    if (devInfo.IsConnected && AEMessageBox.Show("Device \"" + devInfo.Name + "\" is still connected.\n\n Do you want to disconnect and delete the device?",
                        MessageButtons.YesNo) != DialogResult.Yes)
                    {
                        return;
                    }
                    Workspace.RemoveDevice(devInfo);
                }
            }

            RefreshGrid();
        }

        /// <summary>
        /// Picks the first free name by counting up: with Device1 and Device2 taken, the loop tries
        /// Device1, Device2, then settles on Device3.
        /// </summary>
        protected virtual void NewDeviceButton_Click(object sender, EventArgs e)
        {         
            int n = 1;
            string devName;
            do
            {
                devName = String.Format("Device{0}", n++);
            } while (Workspace.DeviceExists(devName));
            
            DeviceInfo devInfo = new DeviceInfo(devName);

            ConnectionSettingsForm csf = new ConnectionSettingsForm(devInfo);

            // Only a dialog closed with OK adds the device and hooks its events; otherwise the new
            // DeviceInfo is dropped and the grid is merely refreshed.
            if (csf.ShowDialog() == DialogResult.OK)
            {
                lock(lockObject)
                {
                    Workspace.AddDevice(devInfo);
                    devInfo.ConnectionStatusChanged += DeviceInfo_PropertiesChanged;
                    devInfo.NameChanged += DeviceInfo_PropertiesChanged;
                    devInfo.CommParamsChanged += DeviceInfo_PropertiesChanged;
                }
            }

            RefreshGrid();
            SizeToAccomodateRows();
        }

        /// <summary>
        /// Needed height is row height times row count plus the header: with rows of 22, four rows
        /// and a 23 header that is 111, and if the grid is shorter the form becomes 176 tall. The
        /// form only grows here, never shrinks.
        /// </summary>
        protected virtual void SizeToAccomodateRows()
        {
            int newHeight = WorkspaceDataGridView.RowTemplate.Height * (WorkspaceDataGridView.RowCount) +
                WorkspaceDataGridView.ColumnHeadersHeight;
            if (WorkspaceDataGridView.Height < newHeight)
            {
                this.Height = newHeight + 65;
            }

        }

        /// <summary>
        /// Acts according to connectDisconnectState, which SetConnectDisconnectButton keeps in step
        /// with the current selection.
        /// </summary>
        protected virtual void ConnectDisconnectButton_Click(object sender, EventArgs e)
        {
            if(connectDisconnectState == ConnectDisconnectState.Connect)
            {
                ConnectDevices();
            }
            else
            {
                DisconnectDevices();
            }
        }

        protected virtual void ConnectionSettingsButton_Click(object sender, EventArgs e)
        {
            // Settings open only when exactly one row is selected; SelectionChanged disables the
            // button otherwise.
            if (WorkspaceDataGridView.SelectedRows.Count == 1)
            {
                DeviceInfo devInfo = WorkspaceDataGridView.SelectedRows[0].DataBoundItem as DeviceInfo;
                SetupConnectionSettings(devInfo);
            }
        }

        protected virtual void DeleteButton_Click(object sender, EventArgs e)
        {
            DeleteDevices();
        }
    
        protected virtual void NewDeviceButton_EnabledChanged(object sender, EventArgs e)
        {
            if(NewDeviceButton.Enabled)
            {
                NewDeviceButton.BackgroundImage = VFP.Properties.Resources.AddDevice;
            }
            else
            {
                NewDeviceButton.BackgroundImage = VFP.Properties.Resources.AddDevice_Disabled;
            }
        }

        /// <summary>
        /// When re-enabled, the image is recomputed from the selection instead of reset to a fixed
        /// one, because the button may need the Disconnect image.
        /// </summary>
        protected virtual void ConnectDisconnectDeviceButton_EnabledChanged(object sender, EventArgs e)
        {
            if (ConnectDisconnectDeviceButton.Enabled)
            {
                SetConnectDisconnectButton();
            }
            else
            {
                ConnectDisconnectDeviceButton.BackgroundImage = VFP.Properties.Resources.Connect_Disabled;                
            }
        }

        /// <summary>
        /// doConnect stays true only if no selected device is connected, so one connected device in
        /// the selection switches the button to Disconnect; an empty selection gives Connect.
        /// </summary>
        protected virtual void SetConnectDisconnectButton()
        {
            bool doConnect = true;
            foreach (DataGridViewRow row in WorkspaceDataGridView.SelectedRows)
            {
                DeviceInfo devInfo = row.DataBoundItem as DeviceInfo;
                doConnect &= !devInfo.IsConnected;
            }

            if(doConnect == false)
            {
                ConnectDisconnectDeviceButton.BackgroundImage = VFP.Properties.Resources.Disconnect;
                connectDisconnectState = ConnectDisconnectState.Disconnect;
                
               
                // The image and state are set on the calling thread, while the tooltip change is
                // posted to the UI thread when this runs elsewhere.
                if(this.InvokeRequired)
                {
                    this.BeginInvoke((MethodInvoker)(() =>
                    {
                        ButtonsToolTip.SetToolTip(ConnectDisconnectDeviceButton, "Disconnect Device");
                    }));
                }
                else
                {
                    ButtonsToolTip.SetToolTip(ConnectDisconnectDeviceButton, "Disconnect Device");
                }
            }
            else
            {
                ConnectDisconnectDeviceButton.BackgroundImage = VFP.Properties.Resources.Connect;
                connectDisconnectState = ConnectDisconnectState.Connect;

                if (this.InvokeRequired)
                {
                    this.BeginInvoke((MethodInvoker)(() =>
                    {
                        ButtonsToolTip.SetToolTip(ConnectDisconnectDeviceButton, "Connect Device");
                    }));
                }
                else
                {
                    ButtonsToolTip.SetToolTip(ConnectDisconnectDeviceButton, "Connect Device");
                }
            }
        }
      
        protected virtual void ConnectedDevicesChanged(object sender, EventArgs e)
        {
            SetConnectDisconnectButton();
        }

        #region Button_Events

        protected virtual void AboutButton_Click(object sender, EventArgs e)
        {
            // The button's Location is relative to the form, so converting it with the form's
            // PointToScreen puts the menu at the button's top-left corner.
            Point newPoint = this.PointToScreen(AboutButton.Location);
            AboutContextMenu.Show(newPoint);
        }

        protected virtual void aboutToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            AboutForm af = new AboutForm();
            af.ShowDialog();
        }

        protected virtual void supportedPartNumbersToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Opens the selection form modally with a false argument.
            DeviceMapSelectionForm dsf = new DeviceMapSelectionForm(false);
            dsf.ShowDialog();
        }

        protected virtual void DeleteDeviceButton_EnabledChanged(object sender, EventArgs e)
        { 
			if(DeleteDeviceButton.Enabled)
            {
                DeleteDeviceButton.BackgroundImage = VFP.Properties.Resources.Delete;
            }
            else
            {
                DeleteDeviceButton.BackgroundImage = VFP.Properties.Resources.Delete_Disabled;
            }
        }
        #endregion Button_Events

        protected virtual void ConnectionSettingsButton_EnabledChanged(object sender, EventArgs e)
        {
            if(ConnectionSettingsButton.Enabled)
            {
                ConnectionSettingsButton.BackgroundImage = VFP.Properties.Resources.Settings;
            }
            else
            {
                ConnectionSettingsButton.BackgroundImage = VFP.Properties.Resources.Settings_Disabled;
            }
        }

        #region FormEvents

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            this.BringToFront();

            // Devices whose CommParams ask for AutoConnect are set up as soon as the form appears;
            // a device with null CommParams is skipped.
            foreach (DeviceInfo devInfo in Workspace.DeviceCollection)
            {
                if(devInfo.CommParams != null && devInfo.CommParams.AutoConnect)
                {
                    devInfo.SetupDevice();
                }
            }

            //set header text alignment
            DeviceNameColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            CommColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            StatusColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            ForceMappingColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        /// <summary>
        /// The timer and the save thread started in the constructor are stopped before the final
        /// SaveWorkspace call.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            RefreshTimer.Stop();

            Workspace.StopSaveWorkspaceThread();
            Workspace.SaveWorkspace();
        }

        #endregion FormEvents

        #region System controls events

        private void WorkspaceDataGridView_SelectionChanged(object sender, EventArgs e)
        {
            // Settings are enabled from both the toolbar and the context menu only for a single
            // selected row.
            ConnectionSettingsButton.Enabled = communicationSettingsToolStripMenuItem.Enabled = WorkspaceDataGridView.SelectedRows.Count == 1;
            SetConnectDisconnectButton();
        }

        private void WorkspaceDataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Column 3 is the Force Mapping checkbox, the fourth column added in the designer; a
            // negative row index means the header.
            if(e.ColumnIndex == 3 && e.RowIndex >=0)
            {
                DeviceInfo devInfo = WorkspaceDataGridView.Rows[e.RowIndex].DataBoundItem as DeviceInfo;
                devInfo.ForcedMapping = (bool)WorkspaceDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            }
        }

        private void WorkspaceDataGridView_DataMemberChanged(object sender, EventArgs e)
        {
            WorkspaceDataGridView.Refresh();
        }

        /// <summary>
        /// The bound list may change off the UI thread, so the repaint is posted there when needed.
        /// </summary>
        private void WorkspaceBindingSource_ListChanged(object sender, ListChangedEventArgs e)
        {
            if(this.InvokeRequired)
            {
                this.BeginInvoke((MethodInvoker)(() =>
                {
                    WorkspaceDataGridView.Refresh();
                }));
            }
            else
            {
                WorkspaceDataGridView.Refresh();
            }
        }

        /// <summary>
        /// ResetBindings(false) rereads the item values without rebuilding the column schema; any
        /// exception it throws is swallowed, and the button state is updated either way.
        /// </summary>
        protected virtual void RefreshGrid()
        {
            lock(lockObject)
            {
                try
                {
                    WorkspaceBindingSource.ResetBindings(false);
                }
                catch
                {

                }
            }

            SetConnectDisconnectButton();
        }

        private void RefreshTimer_Tick(object sender, EventArgs e)
        {
        }
     
        /// <summary>
        /// Column 2 is Status; the raw ConnectionStatus is replaced with a label and colour, and
        /// SelectionForeColor gets the same colour so the text keeps it on a selected row. Values
        /// not listed keep the default display.
        /// </summary>
        private void WorkspaceDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            //Color the screen status according to if it's connected or not   
            if(e.ColumnIndex == 2)
            { 
                ConnectionStatus result = (ConnectionStatus)e.Value;

                switch(result)
                {
                    // NotConnected shows as an empty cell rather than the enum name.
                    case ConnectionStatus.NotConnected:
                        e.Value = "";
                        e.CellStyle.ForeColor = e.CellStyle.SelectionForeColor = Color.Black;
                        break;
                                        
                    case ConnectionStatus.Connected:
                        e.Value = "Connected";
                        e.CellStyle.ForeColor = e.CellStyle.SelectionForeColor = Color.Green;
                        break;

                    case ConnectionStatus.Disconnected:
                        e.Value = "Disconnected";
                        e.CellStyle.ForeColor = e.CellStyle.SelectionForeColor = Color.Red;
                        break;
                    case ConnectionStatus.Resetting:
                        e.Value = "Resetting";
                        e.CellStyle.ForeColor = e.CellStyle.SelectionForeColor = Color.Blue;
                        break;
                    case ConnectionStatus.ConnectionFailed:
                        e.Value = "Connection Failed";
                        e.CellStyle.ForeColor = e.CellStyle.SelectionForeColor = Color.DarkOrange;
                        break;
                    case ConnectionStatus.SetupFailed:
                        e.Value = "Setup Failed";
                        e.CellStyle.ForeColor = e.CellStyle.SelectionForeColor = Color.DarkRed;
                        break;
                    case ConnectionStatus.CommunicationLost:
                        e.Value = "Communication Lost";
                        e.CellStyle.ForeColor = e.CellStyle.SelectionForeColor = Color.IndianRed;
                        break;
                }
            }
        }        

         /// <summary>
         /// Commits a checkbox edit right away, so CellValueChanged fires on the click and not only
         /// when the cell loses focus.
         /// </summary>
         private void WorkspaceDataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if(WorkspaceDataGridView.IsCurrentCellDirty)
            {
                WorkspaceDataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void WorkspaceDataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // The row index is used straight as an index into DeviceCollection; this holds because
            // every column is NotSortable, so row order follows the collection.
            if(e.RowIndex >= 0 && e.RowIndex < Workspace.DeviceCollection.Count)
            {
                DeviceInfo devInfo = Workspace.DeviceCollection[e.RowIndex];
                
                // A connected device opens its main form; any other is set up instead.
                if(devInfo.IsConnected)
                {
                    //Show VFP Form
                    devInfo.FormsManager.ShowMainVFPForm();
                }
                else
                {
                    devInfo.SetupDevice();
                }
            }
        }

        /// <summary>
        /// Marking the error handled keeps the grid from showing its own error dialog for bad cell
        /// values.
        /// </summary>
        private void WorkspaceDataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.Cancel = true;
        }


        /// <summary>
        /// Mirrors ConnectDisconnectButton_Click for the context menu and refreshes the grid once
        /// more afterwards.
        /// </summary>
        private void connectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (connectDisconnectState == ConnectDisconnectState.Connect)
            {
                ConnectDevices();
            }
            else
            {
                DisconnectDevices();
            }

            RefreshGrid();
        }

        /// <summary>
        /// Same single-row rule as the toolbar settings button.
        /// </summary>
        private void communicationSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (WorkspaceDataGridView.SelectedRows.Count == 1)
            {
                DeviceInfo devInfo = WorkspaceDataGridView.SelectedRows[0].DataBoundItem as DeviceInfo;
                SetupConnectionSettings(devInfo);
            }

            RefreshGrid();
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DeleteDevices();
            RefreshGrid();
        }

        private void WorkspaceDataGridView_MouseClick(object sender, MouseEventArgs e)
        {
            // A right-click on an unselected row replaces the selection with that row, while one
            // on an already selected row keeps a multi-row selection so the menu acts on all of
            // them. Clicks outside any row show no menu.
            if (e.Button == MouseButtons.Right)
            {
                //Get the row that was right clicked selected
                int rowIndex = WorkspaceDataGridView.HitTest(e.X, e.Y).RowIndex;
                if (rowIndex >= 0 && rowIndex < WorkspaceDataGridView.Rows.Count)
                {
                    if (!WorkspaceDataGridView.Rows[rowIndex].Selected)
                    {
                        WorkspaceDataGridView.ClearSelection();
                        WorkspaceDataGridView.Rows[rowIndex].Selected = true;
                    }

                    //Show the context menu
                    Point newPoint = WorkspaceDataGridView.PointToScreen(e.Location);
                    DeviceContextMenu.Show(newPoint);
                }
            }
        }

        /// <summary>
        /// Grows the form as rows are bound, including rows from ResetBindings.
        /// </summary>
        private void WorkspaceDataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            SizeToAccomodateRows();
        }

        #endregion System controls events

        #region Custom events

        /// <summary>
        /// Device events may be raised on other threads, so the refresh is posted to the UI thread
        /// when required.
        /// </summary>
        private void DeviceInfo_PropertiesChanged(object sender, EventArgs e)
        {
            if(this.InvokeRequired)
            {
                this.BeginInvoke((MethodInvoker)(() =>
                {
                    RefreshGrid();
                }));
            }
            else
            {
                RefreshGrid();
            }
        }
        #endregion Custom events        
    }

}
