/*
 * Holds one device's name, firmware identifiers, communication parameters and connection state,
 * and writes each persisted value into its own WorkspaceDynamicSettings tree so the workspace can
 * save and reload it. SetupDevice is the way in for connecting: SetupComm builds or reuses an
 * AEBusComm and connects it, then CreateDevice asks DeviceCreator for an AEDevice and passes it to
 * the DeviceFormsManager. Comm events set ConnectionStatus and raise Connected or Disconnected. A
 * device reset, or a bad disconnect with auto-reconnect enabled, starts a background retry loop
 * alongside a cancellable wait box, and a successful retry creates the device again. A change to
 * the communication parameters sets a flag so that the next SetupComm replaces the comm object.
 */
using System;
using System.Linq;
using System.Threading;
using AECommLibrary;
using VFP.Workspace;
using VFP.Communication;
using VFP.Forms;
using VFP.Devices;
using VFP.Forms.Communication;
using VFP.Lib;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace VFP.Workspace
{
    /// <summary>
    /// Object containing device information, to be managed by Device Manager
    /// </summary>
    public class DeviceInfo : IWorkspaceDynamicSettingsObject, IDisposable
    {
        #region Fields

        string name;
        string firmwareNum;
        string firmwareRev;
        string mappedFirmwareNum;
        string mappedFirmwareRev;
        bool forcedMapping;
        CommunicationParams commParams;
        ConnectionStatus connectionStatus;
        AEDevice device;
        #endregion

        #region Events

        public event EventHandler Connected;
        public event EventHandler Disconnected;
        public event NameChangeEventHandler NameChangeRequested;
        public event NameChangeEventHandler NameChanged;
        public event EventHandler ConnectionStatusChanged;
        public event EventHandler CommParamsChanged;

        #endregion
        #region Event Handlers

        /// <summary>
        /// Any exception thrown by a subscriber is swallowed, so a failing handler cannot break the
        /// ConnectionStatus setter. A throw still stops the subscribers that come after it in the
        /// invocation list.
        /// </summary>
        void OnConnectionStatusChanged()
        {
            try
            {
                if (ConnectionStatusChanged != null)
                {
                    ConnectionStatusChanged(this, EventArgs.Empty);
                }
            }
            catch
            {
            }
        }

        #endregion
        #region Properties

        public string Name
        {
            get { return name; }
            // The rename handshake runs only when both rename events have subscribers, as they do
            // once a GroupInfo owns the device. Without them, the name is applied directly.
            // Assigning the current name does nothing at all.
            set
            {
                if (name != value)
                {
                    if (NameChanged != null && NameChangeRequested != null)
                    {
                        NameChangeEventArgs e = new NameChangeEventArgs();
                        e.OldName = name;
                        e.NewName = value;

                        NameChangeRequested(this, e);

                        // The owning group clears ValidChange when another device already has the
                        // new name, and in that case the old name is kept.
                        if (e.ValidChange)
                        {
                            name = value;

                            // The name field is updated before this event fires, so GroupInfo can
                            // re-key its collections using e.OldName and e.NewName.
                            NameChanged(this, e);

                            FormsManager.DeviceName = name;
                            Settings.SetValue("Name", name);
                        }
                    }
                    else
                    {
                        name = value;

                        FormsManager.DeviceName = name;
                        Settings.SetValue("Name", name);
                    }
                }
            }
        }

        public string FirmwareNum
        {
            get { return firmwareNum; }
            set
            {
                firmwareNum = value;
                // Each firmware setter writes straight through to Settings, and SetValue raises
                // WorkspaceChanged up the settings tree.
                Settings.SetValue("FirmwareNum", firmwareNum);
            }
        }

        public string FirmwareRev
        {
            get { return firmwareRev; }
            set
            {
                firmwareRev = value;
                Settings.SetValue("FirmwareRev", firmwareRev);
            }
        }
        
        public string MappedFirmwareNum
        {
            get { return mappedFirmwareNum; }
            set
            {
                mappedFirmwareNum = value;
                Settings.SetValue("MappedFirmwareNum", mappedFirmwareNum);
            }
        }

        public string MappedFirmwareRev
        {
            get { return mappedFirmwareRev; }
            set
            {
                mappedFirmwareRev = value;
                Settings.SetValue("MappedFirmwareRev", mappedFirmwareRev);
            }
        }
        
        public bool ForcedMapping
        {
            get { return forcedMapping; }
            set
            {
                forcedMapping = value;
                // ToString stores "True" or "False", which ParseWorkspaceDynamicSettings reads
                // back with bool.TryParse.
                Settings.SetValue("ForcedMapping", forcedMapping.ToString());
            }
        }

        public AEBusComm Comm { get; protected set; }

        public string CommDetail
        {
            get
            {
                try
                {
                    // If commParams is null, the NullReferenceException is caught and an empty
                    // string is returned.
                    return commParams.ToString();
                }
                catch
                {
                    return "";
                }
            }
        }

        public CommunicationParams CommParams
        {
            get
            {
                return commParams;
            }
            set
            {
                // Setting the child again under the same key replaces the earlier "Communication"
                // entry in Settings.
                commParams = value;
                Settings.SetChild("Communication", commParams.Settings);
            }
        }

        public bool IsConnected
        {
            get
            {
                // Reads the live Comm object rather than the cached ConnectionStatus value.
                return Comm.IsConnected;
            }
        }

        public ConnectionStatus ConnectionStatus
        {
            get { return connectionStatus; }
            set
            {
                // The change event is raised on every assignment, even when the value is
                // unchanged.
                connectionStatus = value;
                OnConnectionStatusChanged();
            }
        }

        public AEDevice Device
        {
            get { return device; }
            set { device = value; }
        }

        public DeviceFormsManager FormsManager { get; set; }

        public WorkspaceDynamicSettings Settings { get; protected set; } = new WorkspaceDynamicSettings();

        /// <summary>
        /// This box is shown while the reconnect worker runs, and closing it cancels the worker.
        /// </summary>
        AEMessageBox ReconnectWaitForm { get; set; }

        /// <summary>
        /// Set by CommParams_ParametersChanged and cleared by SetupComm. While it is true,
        /// SetupComm throws away the current Comm and builds a new one from commParams.
        /// </summary>
        protected bool CommParamsChangedFlag { get; set; }

        public int ReconnectTimeout { get; set; } = 15000;

        private BackgroundWorker ReconnectBackgroundWorker = new BackgroundWorker();

        #endregion

        #region Constructors

        public DeviceInfo(string name)
        {
            // The name field is assigned directly, bypassing the Name setter. No rename events
            // fire, and no "Name" value is written to Settings until a later rename.
            Console.WriteLine("Creating Device ID: " + name);

            // Settings must exist before the CommParams setter below, because that setter
            // registers the "Communication" child.
            Settings = new WorkspaceDynamicSettings();

            this.name = name;
            
            CommParams = new CommunicationParams();
            commParams.ParametersChanged += CommParams_ParametersChanged;

            FormsManager = new DeviceFormsManager(this.name);
            FormsManager.ConnectCall += FormsManager_ConnectCall;
            FormsManager.CommSettingsCall += FormsManager_CommSettingsCall;

            Settings.SetChild("Communication", CommParams.Settings);
            Settings.SetChild("Forms", FormsManager.Settings);

            // Comm starts as a plain AEBusComm so that IsConnected and Dispose have an object to
            // work with. The first SetupComm replaces it because Device is still null.
            Comm = new AEBusComm();

            ReconnectBackgroundWorker.WorkerSupportsCancellation = true;
            ReconnectBackgroundWorker.DoWork += ReconnectBackgroundWorker_DoWork;
            ReconnectBackgroundWorker.RunWorkerCompleted += ReconnectBackgroundWorker_RunWorkerCompleted;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Every key is optional, and a missing key keeps the current value. Values pass through
        /// the property setters, so they are written back into this object's own Settings. A
        /// ForcedMapping value that is not a valid bool is ignored. The name is not read here,
        /// because the group supplies it as the child key.
        /// </summary>
        public virtual void ParseWorkspaceDynamicSettings(WorkspaceDynamicSettings settings)
        {
            if (settings.ValueKeys.Contains("FirmwareNum"))
            {
                FirmwareNum = settings.Values["FirmwareNum"];
            }

            if (settings.ValueKeys.Contains("FirmwareRev"))
            {
                FirmwareRev = settings.Values["FirmwareRev"];
            }
            
            if (settings.ValueKeys.Contains("MappedFirmwareNum"))
            {
                MappedFirmwareNum = settings.Values["MappedFirmwareNum"];
            }

            if (settings.ValueKeys.Contains("MappedFirmwareRev"))
            {
                MappedFirmwareRev = settings.Values["MappedFirmwareRev"];
            }

            bool fm;
            if (settings.ValueKeys.Contains("ForcedMapping") && bool.TryParse(settings.Values["ForcedMapping"], out fm))
            {
                ForcedMapping = fm;
            }

            if (settings.ChildrenKeys.Contains("Communication"))
            {
                CommParams.ParseWorkspaceDynamicSettings(settings.Children["Communication"]);
            }
            if (settings.ChildrenKeys.Contains("Forms"))
            {
                FormsManager.ParseWorkspaceDynamicSettings(settings.Children["Forms"]);
            }
        }

        /// <summary>
        /// There are three outcomes. If the device's comm is already connected, only the main form
        /// is reopened. If SetupComm returns a nonzero code, an error box is shown and the status
        /// becomes ConnectionFailed. Otherwise a device is created on the new connection.
        /// </summary>
        public virtual void SetupDevice()
        {
            if (Device != null && Device.Comm != null && Device.Comm.IsConnected)
            {
                FormsManager.ShowMainVFPForm();
            }
            else if (SetupComm() != 0)
            {
                AEMessageBox.Show(MessageStrings.COMMUNICATION_ERROR, MessageButtons.OK);
                ConnectionStatus = ConnectionStatus.ConnectionFailed;
                return;
            }
            else 
            {
                CreateDevice();
            }
        }

        #endregion
        #region Protected Methods

        /// <summary>
        /// A new comm object is built when the parameters have changed or no device exists yet. The
        /// old object's subscriptions are cleared so its events stop reaching this instance. When
        /// Device is set and nothing has changed, the same Comm is reused and only Connect is
        /// called again. The return value is Connect's code, and SetupDevice treats 0 as success.
        /// </summary>
        protected virtual int SetupComm()
        {
            if (CommParamsChangedFlag || Device == null)
            {
                if (Comm != null)
                {
                    Comm.ClearEventSubscriptions();
                }
                Comm = CommFactory.GetCommObject(commParams);

                Comm.Connected += Comm_Connected;
                Comm.Disconnected += Comm_Disconnected;
                Comm.BadDisconnect += Comm_BadDisconnect;
            }

            CommParamsChangedFlag = false;

            return Comm.Connect();
        }

        /// <summary>
        /// Forms are closed, references dropped and Disconnected raised only when Close throws.
        /// After a normal close, this method does nothing further.
        /// </summary>
        protected virtual void DisconnectComm()
        {
            try
            {
                Comm.Close();
            }
            catch
            {
                FormsManager.CloseAll();

                Device = null;
                Comm = null;

                if (Disconnected != null)
                {
                    Disconnected(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// DeviceCreator fills the device field through ref. A result of 0 means a new device:
        /// Resetting is subscribed, and the forms are rebuilt for that device. A positive result
        /// shows only the main form. A negative result closes the comm and marks SetupFailed.
        /// </summary>
        protected virtual void CreateDevice()
        {
            // Forced firmware mapping applies only in ALTEVEL mode. In every other mode it is
            // ignored.
            bool forcedMapping = AppStatus.VFP_MODE == VFPMode.AE ? ForcedMapping: false;

            int returnValue = DeviceCreator.CreateDevice(this, Comm, ref device, forcedMapping);
            
            if (returnValue == 0)
            {
                Device.Resetting += Device_Resetting;
                FormsManager.CloseAll();
                FormsManager.InitializeForms(Device);
            }
            else if (returnValue > 0)
            {
                FormsManager.ShowMainVFPForm();
            }
            else
            {
                Comm.Close();
                ConnectionStatus = ConnectionStatus.SetupFailed;
            }
        }



        #region Event Handlers

        protected virtual void Comm_Connected(object sender, EventArgs e)
        {
            // The status is set before Connected is raised, so handlers already see
            // ConnectionStatus.Connected.
            ConnectionStatus = ConnectionStatus.Connected;

            if (Connected != null)
            {
                Connected(this, e);
            }
        }

        protected virtual void Comm_Disconnected(object sender, EventArgs e)
        {
            if (Device != null)
            {
                // Priority order is Resetting, then CommunicationLost if the comm flagged a bad
                // disconnect, otherwise Disconnected. With no Device, the status is left as it
                // was, but Disconnected is still raised.
                ConnectionStatus = Device.ResettingFlag ? ConnectionStatus.Resetting :
                                   Device.Comm.BadDisconnectFlag ? ConnectionStatus.CommunicationLost :
                                   ConnectionStatus.Disconnected;
            }

            if (Disconnected != null)
            {
                Disconnected(this, e);
            }
        }

        protected virtual void Comm_BadDisconnect(object sender, BadDisconnectEventArgs e)
        {
            string errorText;

            // A resetting device is skipped here because Device_Resetting already starts a
            // reconnect. A comm that already reports disconnected is also skipped.
            if (device != null)
            {
                if (device.ResettingFlag || !device.Comm.IsConnected)
                {
                    return;
                }
            }

            if (!CommParams.AutoReconnectAfterBadDisconnect)
            {
                if (AppStatus.VFP_MODE == VFPMode.AE)
                {
                    errorText = "Communication error occured. Unit will be disconnected. \n\nLast Comm Error: \"" + e.Error.ToString() + "\"";
                }
                else
                {
                    errorText = "Communication error occured. Unit will be disconnected.";
                }

                // Comm events can arrive off the UI thread. BeginInvoke queues the message box on
                // the form's thread without blocking the caller, as Windows Forms requires.
                if (AppStatus.UI.InvokeRequired)
                {
                    AppStatus.UI.BeginInvoke((MethodInvoker)delegate
                    {
                        AEMessageBox.Show(MessageStrings.COMMUNICATION_ERROR, MessageButtons.OK);
                    }, null);
                }
                else
                {
                    AEMessageBox.Show(MessageStrings.COMMUNICATION_ERROR, MessageButtons.OK);
                }
            }
            else
            {
                if (AppStatus.VFP_MODE == VFPMode.AE)
                {
                    // In ALTEVEL mode, the reconnect text adds the last comm error for diagnosis.
                    // Other modes get the short message.
                    errorText = "Communication error occured. Attempting to reconnect.\n\nLast Comm Error: \"" + e.Error.ToString() + "\"";
                }
                else
                {
                    errorText = "Communication error occured. Attempting to reconnect.";
                }

                if (AppStatus.UI.InvokeRequired)
                {
                    AppStatus.UI.BeginInvoke((MethodInvoker)delegate
                    {
                        AttemptReconnect(errorText, MessageBoxIcon.Error);
                    }, null);
                }
                else
                {
                    AttemptReconnect(errorText, MessageBoxIcon.Error);
                }
            }
        }

        protected virtual void AttemptReconnect(string reconnectMessage, MessageBoxIcon icon = MessageBoxIcon.None)
        {
            // If a reconnect is already running, the call returns at once, so repeated events do
            // not stack wait boxes or workers.
            if (ReconnectBackgroundWorker.IsBusy)
            {
                return;
            }

            ReconnectWaitForm = new AEMessageBox(reconnectMessage, MessageButtons.Cancel, icon);
            ReconnectWaitForm.FormClosed += ReconnectWaitForm_Closed;
            // The worker starts before the modeless box is shown. The loop ends either on a
            // successful connection or when the box is closed.
            ReconnectBackgroundWorker.RunWorkerAsync();
            ReconnectWaitForm.Show();
        }

        protected virtual void Device_Resetting(object sender, System.EventArgs e)
        {
            AttemptReconnect("Device reset. Waiting to reconnect.");
        }

        protected virtual void FormsManager_ConnectCall(object sender, System.EventArgs e)
        {
            SetupDevice();
        }

        protected virtual void FormsManager_CommSettingsCall(object sender, System.EventArgs e)
        {
            ConnectionSettingsForm form = new ConnectionSettingsForm(this);
            form.ShowDialog();
        }

        protected virtual void ReconnectBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // This runs on a thread-pool thread. It retries every 500 ms with no upper limit on
            // attempts. Cancellation is checked only after a failed attempt, so closing the box
            // takes effect once the current SetupComm returns.
            Stopwatch timer = Stopwatch.StartNew();

            while (true)
            {
                SetupComm();

                if (Comm.IsConnected)
                {
                    break;
                }

                if (ReconnectBackgroundWorker.CancellationPending)
                {
                    e.Cancel = true;
                    break;
                }

                Thread.Sleep(500);
            }
        }

        protected virtual void ReconnectBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Closing the box here fires ReconnectWaitForm_Closed. The worker is no longer busy at
            // that point, so no cancellation is requested.
            if (ReconnectWaitForm != null && !ReconnectWaitForm.IsDisposed)
            {
                ReconnectWaitForm.Close();
            }

            // The device is recreated only when the loop ended by connecting. It is not recreated
            // when the user cancelled.
            if (!e.Cancelled)
            {
                if (IsConnected)
                {
                    CreateDevice();
                }
            }
        }

        protected virtual void ReconnectWaitForm_Closed(object sender, EventArgs e)
        {
            // This covers both the Cancel button and the programmatic close in RunWorkerCompleted.
            if (ReconnectBackgroundWorker.IsBusy)
            {
                ReconnectBackgroundWorker.CancelAsync();
            }
        }

        protected virtual void CommParams_ParametersChanged(object sender, EventArgs e)
        {
            CommParamsChangedFlag = true;

            if (CommParamsChanged != null)
            {
                // The original sender, the CommunicationParams object, is passed on rather than
                // this DeviceInfo.
                CommParamsChanged(sender, e);
            }
        }

        #endregion

        public void Dispose()
        {
            Comm.Close();
            FormsManager.CloseAll();

            // Clearing these events drops every external subscriber, including the owning group's
            // rename and connection handlers.
            Connected = null;
            Disconnected = null;
            NameChanged = null;
            NameChangeRequested = null;
        }

        #endregion
    }
}
