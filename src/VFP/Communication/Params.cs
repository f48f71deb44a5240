using System;
using System.Linq;

namespace VFP.Communication
{
    public static class CommFactory
    {
        /// <summary>
        /// Builds a new connection object from the settings of the current CommMode only; the other
        /// modes' settings are ignored. Every branch also copies MaxCommErrors and
        /// StopAfterMaxCommErrors.
        /// </summary>
        public static AECommLibrary.AEBusComm GetCommObject(CommunicationParams commParams)
        {
            switch (commParams.CommMode)
            {
                case CommunicationMode.Ethernet:
                    return new AECommLibrary.EthernetComm
                    {
                        IpAddress = commParams.Ethernet.Address,
                        MaxCommErrors = commParams.MaxCommErrors,
                        StopAfterMaxCommErrors = commParams.StopAfterMaxCommErrors
                    };

                case CommunicationMode.Serial:
                    return new AECommLibrary.SerialComm
                    {
                        ComPort = commParams.Serial.Comport,
                        BaudRate = commParams.Serial.BaudRate,
                        Timeout = commParams.Serial.AEBusTimeout,
                        AEBusAddress = commParams.Serial.AEBusAddr,
                        MaxCommErrors = commParams.MaxCommErrors,
                        StopAfterMaxCommErrors = commParams.StopAfterMaxCommErrors
                    };

                case CommunicationMode.Gateway:
                    return new AECommLibrary.AEGatewayComm
                    {
                        RemoteComputer = commParams.Gateway.RemoteComputer,
                        GatewayName = commParams.Gateway.GatewayName,
                        ComPort = commParams.Gateway.Comport,
                        BaudRate = commParams.Gateway.BaudRate,
                        Timeout = commParams.Gateway.AEBusTimeout,
                        AEBusAddress = commParams.Gateway.AEBusAddr,
                        MaxCommErrors = commParams.MaxCommErrors,
                        StopAfterMaxCommErrors = commParams.StopAfterMaxCommErrors
                    };

                case CommunicationMode.USB:
                    return new AECommLibrary.USBComm
                    {
                        ComPort = commParams.USB.Comport,
                        Timeout = commParams.USB.AEBusTimeout,
                        MaxCommErrors = commParams.MaxCommErrors,
                        StopAfterMaxCommErrors = commParams.StopAfterMaxCommErrors
                    };

                case CommunicationMode.Simulation:
                    return new AECommLibrary.SimulationComm
                    {
                        FirmwareNumber = commParams.Simulation.FirmwareNum,
                        RevisionNumber = commParams.Simulation.RevisionNum,
                        PIN = commParams.Simulation.PIN,
                        MaxCommErrors = commParams.MaxCommErrors,
                        StopAfterMaxCommErrors = commParams.StopAfterMaxCommErrors
                    };
                // Reached for any CommunicationMode value not handled above.
                default:
                    // A plain Exception, so callers cannot catch this case by a narrower type.
                    throw new Exception("Invalid Comm Mode");
            }
        }
    }

    /*==========================================================================================================================================
                                                            General
    ==========================================================================================================================================*/

    /// <summary>
    /// Parameters for the connection to device(s).
    /// </summary>
    public class CommunicationParams : Workspace.IWorkspaceDynamicSettingsObject
    {
        private CommunicationMode commMode;
        private bool stopAfterMaxCommErrors;
        private bool autoReconnectAfterBadDisconnect;
        private int maxCommErrors;
        private int updateRate;
        private bool autoConnect;

        public event EventHandler ParametersChanged;

        /// <summary>
        /// Called when a parameter is updated
        /// </summary>
        protected virtual void OnParametersChanged()
        {
            // Raised before the new value is written to Settings, so handlers read the field's new
            // value but not yet the saved setting.
            ParametersChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The mode to connect to the device.
        /// </summary>
        public CommunicationMode CommMode
        {
            get
            {
                return this.commMode;
            }

            set
            {
                this.commMode = value;
                OnParametersChanged();
                // Stored by enum name so that ParseWorkspaceDynamicSettings can read it back with
                // Enum.Parse.
                Settings.SetValue("Mode", commMode.ToString());
            }
        }

        /// <summary>
        /// Parameters for Ethernet Connection to device(s)
        /// </summary>
        public EthernetParams Ethernet { get; protected set; } = new EthernetParams();

        /// <summary>
        /// Parameters for a Serial Connection to device(s)
        /// </summary>
        public SerialParams Serial { get; protected set; } = new SerialParams();

        /// <summary>
        /// Parameters for a Gateway connection to device(s)
        /// </summary>
        public GatewayParams Gateway { get; protected set; } = new GatewayParams();

        /// <summary>
        /// Parameters for a USB connection to Micro ALTEVEL Device.
        /// </summary>
        public USBParams USB { get; protected set; } = new USBParams();
        
        /// <summary>
        /// Parameters for a Simulation Connection.
        /// </summary>
        public SimulationParams Simulation { get; protected set; } = new SimulationParams();

        /// <summary>
        /// The application setting for using the AEFByteComm Stop After Max Comm Errors property
        /// </summary>
        public bool StopAfterMaxCommErrors
        {
            get { return this.stopAfterMaxCommErrors; }
            set
            {
                this.stopAfterMaxCommErrors = value;
                OnParametersChanged();
                // The saved key name differs from the property name; ParseSystemWorkspaceSettings
                // reads the same key, so both must change together.
                SystemSettings.SetValue("UseStopAfterCommErrorCount", stopAfterMaxCommErrors.ToString());
            }
        }

        
        /// <summary>
        /// The application setting for automatcily reconnecting after a bad disconnect
        /// </summary>
        public bool AutoReconnectAfterBadDisconnect
        {
            get { return this.autoReconnectAfterBadDisconnect; }
            set
            {
                this.autoReconnectAfterBadDisconnect = value;
                OnParametersChanged();
                SystemSettings.SetValue("AutoReconnectAfterBadDisconnect", value.ToString());
            }
        }

        /// <summary>
        /// The application setting for the AEFByteComm Max Comm Errors property
        /// </summary>
        public int MaxCommErrors
        {
            get { return this.maxCommErrors; }
            set
            {
                this.maxCommErrors = value;
                OnParametersChanged();
                // Uses the key "StopAfterCommErrorCount" for the count, which is easy to confuse
                // with the bool key "UseStopAfterCommErrorCount".
                SystemSettings.SetValue("StopAfterCommErrorCount", maxCommErrors.ToString());
            }
        }

        /// <summary>
        /// The application setting for update period in milliseconds.
        /// </summary>
        public int UpdateRate
        {
            get { return updateRate; }
            set
            {
                // Unlike the other settings, this does not raise ParametersChanged.
                updateRate = value;
                SystemSettings.SetValue("UpdateRate", updateRate.ToString());
            }
        }

        /// <summary>
        /// The application setting for Auto Reconnect
        /// If true, the Explore communication will automatically attempt to 
        /// reconnect upon application start up.
        /// </summary>
        public bool AutoConnect
        {
            get { return autoConnect; }
            set
            {
                // Does not raise ParametersChanged either.
                autoConnect = value;
                SystemSettings.SetValue("AutoConnect", autoConnect.ToString());
            }
        }

        /// <summary> The Workspace Dynamic Settings of this object. </summary>
        public Workspace.WorkspaceDynamicSettings Settings { get; protected set; } = new Workspace.WorkspaceDynamicSettings();
        /// <summary> The Workspace Dynamic Settings for the Application's System Settings. </summary>
        protected Workspace.WorkspaceDynamicSettings SystemSettings { get; set; } = new Workspace.WorkspaceDynamicSettings();

        /// <summary> Default Constructor </summary>
        public CommunicationParams()
        {
            // Default the CommunicationMode.
            Settings.SetValue("Mode", "");

            // The system settings are saved as a child node named "System", which
            // ParseWorkspaceDynamicSettings looks for.
            Settings.SetChild("System", SystemSettings);


            // Default Communication Settings.
            this.StopAfterMaxCommErrors = true;
            // Example: with these defaults the connection stops after 5 communication errors, and
            // updates every 100 ms.
            this.MaxCommErrors = 5;
            UpdateRate = 100;
            AutoConnect = false;

            //Default Ethernet Settings
            Ethernet.ParametersChanged += CommParameters_ParametersChanged;
            // Each child is saved under the name of its CommunicationMode value, because parsing
            // looks children up by CommMode.ToString(); renaming an enum value breaks loading of
            // saved workspaces.
            Settings.SetChild("Ethernet", Ethernet.Settings);

            // Default Serial Settings.
            Serial.ParametersChanged += CommParameters_ParametersChanged;
            Settings.SetChild("Serial", Serial.Settings);

            // Default Gateway Settings.
            Gateway.ParametersChanged += CommParameters_ParametersChanged;
            Settings.SetChild("Gateway", Gateway.Settings);

            // Default USB Settings.
            USB.ParametersChanged += CommParameters_ParametersChanged;
            Settings.SetChild("USB", USB.Settings);

            // Default Simulation Settings.
            Simulation.ParametersChanged += CommParameters_ParametersChanged;
            Settings.SetChild("Simulation", Simulation.Settings);
        }

        /// <summary> Parse Application Settings from User Settings. </summary>
        public void ParseWorkspaceDynamicSettings(Workspace.WorkspaceDynamicSettings settings)
        {
            try
            {
                // A missing or unknown "Mode" value is ignored and leaves CommMode unchanged,
                // including the empty default.
                CommMode = (CommunicationMode)Enum.Parse(typeof(CommunicationMode), settings.Values["Mode"]);
            }
            catch { }

            // The checks inside do not use key, so every child is parsed once per child key; with
            // three children each is parsed three times. Repeated parsing gives the same result.
            foreach (string key in settings.ChildrenKeys)
            {
                if(settings.ChildrenKeys.Contains("System"))
                {
                    ParseSystemWorkspaceSettings(settings.Children["System"]);
                }

                if (settings.ChildrenKeys.Contains(CommunicationMode.Ethernet.ToString()))
                {
                    Ethernet.ParseWorkspaceDynamicSettings(settings.Children[CommunicationMode.Ethernet.ToString()]);
                }

                if (settings.ChildrenKeys.Contains(CommunicationMode.Serial.ToString()))
                {
                    Serial.ParseWorkspaceDynamicSettings(settings.Children[CommunicationMode.Serial.ToString()]);
                }

                if (settings.ChildrenKeys.Contains(CommunicationMode.Gateway.ToString()))
                {
                    Gateway.ParseWorkspaceDynamicSettings(settings.Children[CommunicationMode.Gateway.ToString()]);
                }

                if (settings.ChildrenKeys.Contains(CommunicationMode.USB.ToString()))
                {
                    USB.ParseWorkspaceDynamicSettings(settings.Children[CommunicationMode.USB.ToString()]);
                }

                if (settings.ChildrenKeys.Contains(CommunicationMode.Simulation.ToString()))
                {
                    Simulation.ParseWorkspaceDynamicSettings(settings.Children[CommunicationMode.Simulation.ToString()]);
                }
            }
        }

        /// <summary> Parse Application Settings from User Settings. </summary>
        void ParseSystemWorkspaceSettings(Workspace.WorkspaceDynamicSettings settings)
        {
            // Unlike the mode parsers below, these use Parse, so a malformed value throws out of
            // ParseWorkspaceDynamicSettings.
            if (settings.ValueKeys.Contains("UseStopAfterCommErrorCount"))
            {
                StopAfterMaxCommErrors = bool.Parse(settings.Values["UseStopAfterCommErrorCount"]);
            }

            if (settings.ValueKeys.Contains("StopAfterCommErrorCount"))
            {
                MaxCommErrors = int.Parse(settings.Values["StopAfterCommErrorCount"]);
            }

            if (settings.ValueKeys.Contains("UpdateRate"))
            {
                UpdateRate = int.Parse(settings.Values["UpdateRate"]);
            }

            if(settings.ValueKeys.Contains("AutoConnect"))
            {
                AutoConnect = bool.Parse(settings.Values["AutoConnect"]);
            }

            if (settings.ValueKeys.Contains("AutoReconnectAfterBadDisconnect"))
            {
                AutoReconnectAfterBadDisconnect = bool.Parse(settings.Values["AutoReconnectAfterBadDisconnect"]);
            }
        }

        /// <summary>
        /// Forwards changes from any mode's settings as a change of this object.
        /// </summary>
        void CommParameters_ParametersChanged(object sender, EventArgs e)
        {
            OnParametersChanged();
        }

        /// <summary>
        /// A short label for the active connection; for Gateway, e.g. "GW1 COM3".
        /// </summary>
        public override string ToString()
        {
            switch(commMode)
            {
                case CommunicationMode.USB:
                    return USB.Comport;
                case CommunicationMode.Serial:
                    return Serial.Comport;
                case CommunicationMode.Ethernet:
                    return Ethernet.Address;
                case CommunicationMode.Gateway:
                    return Gateway.GatewayName + " " + Gateway.Comport;
                case CommunicationMode.Simulation:
                    return "Simulation";
                default:
                    return "";
            }
        }
    }

    /*==========================================================================================================================================
                                                            Communication Modes
    ==========================================================================================================================================*/
    /// <summary>
    /// The parameters needed for an Ethernet Connection
    /// </summary>
    public class EthernetParams
    {
        private EventHandler parametersChanged;
        private string address;

        /// <summary>
        /// Called when a parameter is updated
        /// </summary>
        public event EventHandler ParametersChanged
        {
            // Adds a handler only once, so subscribing the same delegate twice still gives one
            // call per change.
            add { if (this.parametersChanged == null || !this.parametersChanged.GetInvocationList().Contains(value)) this.parametersChanged += value; }
            remove { this.parametersChanged -= value; }
        }

        /// <summary>
        /// The IP address of the remote device.
        /// </summary>
        public string Address
        {
            get { return address; }
            set
            {
                // The field is written before the event fires, so handlers reading Address see
                // the new value.
                bool changed = address != value;
                address = value;

                if (changed)
                    OnParametersChanged();

                // Written even when the value is unchanged, so the saved setting always matches
                // the field.
                Settings.SetValue("IPAddress", address);
            }
        }

        /// <summary> The Workspace Dynamic Settings of this object. </summary>
        public Workspace.WorkspaceDynamicSettings Settings { get; protected set; } = new Workspace.WorkspaceDynamicSettings();

        internal EthernetParams()
        {
            // Sets the "IPAddress" key at construction so it exists in saved settings.
            this.Address = "";
        }

        /// <summary> Parses the settings from a WorkspaceDynamicSettings object. </summary>
        /// <param name="settings">The dynamic settings to parse from.</param>
        public void ParseWorkspaceDynamicSettings(Workspace.WorkspaceDynamicSettings settings)
        {
            if (settings.ValueKeys.Contains("IPAddress"))
                this.Address = settings.Values["IPAddress"];
        }

        internal void OnParametersChanged()
        {
            if (this.parametersChanged != null)
                this.parametersChanged(this, EventArgs.Empty);
            
        }
    }

    /// <summary>
    /// The parameters needed for a Gateway Connection
    /// </summary>
    public class GatewayParams : Workspace.IWorkspaceDynamicSettingsObject
    {
        private EventHandler parametersChanged;
        private bool remoteComputer;
        private string gatewayName;
        private string comport;
        private int baudRate;
        private byte aeBusAddr;
        private int aeBusTimeout;

        /// <summary>
        /// Called when a parameter is updated
        /// </summary>
        public event EventHandler ParametersChanged
        {
            // Same one-time subscription rule as EthernetParams.
            add { if (this.parametersChanged == null || !this.parametersChanged.GetInvocationList().Contains(value)) this.parametersChanged += value; }
            remove { this.parametersChanged -= value; }
        }

        /// <summary>
        /// A flag for whether the Gateway Computer is controlled
        /// via a remote computer or not.
        /// </summary>
        /// <remarks>
        /// This flag is used to determine how communication is to take place between the
        /// Gateway Computer and the Bus Interface Module (BIM). If this flag is false, the
        /// communication will take place via the serial port of the Gateway Computer itself.
        /// </remarks>
        public bool RemoteComputer
        {
            get { return remoteComputer; }
            set
            {
                // Fires after the field changes, as in the other setters of this class.
                bool changed = remoteComputer != value;
                remoteComputer = value;

                if (changed)
                    OnParametersChanged();

                Settings.SetValue("RemoteComputer", remoteComputer.ToString());
            }
        }

        /// <summary>
        /// The IP address of the remote Gateway Computer, if RemoteComputer
        /// is set to true. Otherwise, this paramter is not used. 
        /// </summary>
        public string GatewayName
        {
            get { return gatewayName; }
            set
            {
                bool changed = gatewayName != value;
                gatewayName = value;

                if (changed)
                    OnParametersChanged();

                Settings.SetValue("GatewayName", gatewayName);
            }
        }

        /// <summary>
        /// The name of the communication port of the Gateway Computer to be used.
        /// </summary>
        public string Comport
        {
            get { return comport; }
            set
            {
                bool changed = comport != value;
                comport = value;

                if (changed)
                    OnParametersChanged();

                Settings.SetValue("Comm", comport);
            }
        }

        /// <summary>
        /// The speed in bits per second at which communication is to take place.
        /// </summary>
        public int BaudRate
        {
            get { return baudRate; }
            set
            {
                bool changed = baudRate != value;
                baudRate = value;

                if (changed)
                    OnParametersChanged();

                Settings.SetValue("BaudRate", baudRate.ToString());
            }
        }

        /// <summary>
        /// Defines the AEBus device address that the Gateway Computer will configure the BIM to use.
        /// </summary>
        public byte AEBusAddr
        {
            get { return aeBusAddr; }
            set
            {
                bool changed = aeBusAddr != value;
                aeBusAddr = value;

                if (changed)
                    OnParametersChanged();

                Settings.SetValue("AEBusAddress", aeBusAddr.ToString());
            }
        }

        /// <summary>
        /// The AEBus response timepout in milliseconds.
        /// </summary>
        public int AEBusTimeout
        {
            get { return aeBusTimeout; }
            set
            {
                bool changed = aeBusTimeout != value;
                aeBusTimeout = value;

                if (changed)
                    OnParametersChanged();

                Settings.SetValue("AEBusTimeout", aeBusTimeout.ToString());
            }
        }

        /// <summary> The Workspace Dynamic Settings of this object. </summary>
        public Workspace.WorkspaceDynamicSettings Settings { get; protected set; } = new Workspace.WorkspaceDynamicSettings();

        /// <summary>
        /// Defaults: remote gateway, COM1 at 19200 baud, bus address 1, 500 ms timeout. Each setter
        /// also writes its setting key here.
        /// </summary>
        internal GatewayParams()
        {
            RemoteComputer = true;
            GatewayName = "";
            Comport = "COM1";
            BaudRate = 19200;
            AEBusAddr = 0x01;
            AEBusTimeout = 500;
        }

        /// <summary> Parses the settings from a WorkspaceDynamicSettings object. </summary>
        /// <param name="settings">The Workspace to parse the settings from.</param>
        public void ParseWorkspaceDynamicSettings(Workspace.WorkspaceDynamicSettings settings)
        {
            bool tmpRemote;
            // Values that fail to parse are skipped and the current value is kept.
            if (settings.ValueKeys.Contains("RemoteComputer") && bool.TryParse(settings.Values["RemoteComputer"], out tmpRemote))
                this.RemoteComputer = tmpRemote;

            if (settings.ValueKeys.Contains("GatewayName"))
                this.GatewayName = settings.Values["GatewayName"];

            if (settings.ValueKeys.Contains("Comm"))
                this.Comport = settings.Values["Comm"];

            int tmpBaud;
            if (settings.ValueKeys.Contains("BaudRate") && int.TryParse(settings.Values["BaudRate"], out tmpBaud))
                this.BaudRate = tmpBaud;

            byte tmpAddr;
            // byte.TryParse rejects anything outside 0 to 255, so an out-of-range saved address
            // keeps the current one.
            if (settings.ValueKeys.Contains("AEBusAddress") && byte.TryParse(settings.Values["AEBusAddress"], out tmpAddr))
                this.AEBusAddr = tmpAddr;

            int tmpTimeout;
            if (settings.ValueKeys.Contains("AEBusTimeout") && int.TryParse(settings.Values["AEBusTimeout"], out tmpTimeout))
                this.AEBusTimeout = tmpTimeout;
        }

        internal void OnParametersChanged()
        {
            if (this.parametersChanged != null)
                this.parametersChanged(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// The parameters needed for a Serial Connection
    /// </summary>
    public class SerialParams : Workspace.IWorkspaceDynamicSettingsObject
    {
        private EventHandler parametersChanged;
        private string comport;
        private int baudRate;
        private byte aeBusAddr;
        private int aeBusTimeout;

        /// <summary>
        /// Called when a parameter is updated
        /// </summary>
        public event EventHandler ParametersChanged
        {
            // Same one-time subscription rule as EthernetParams.
            add { if (this.parametersChanged == null || !this.parametersChanged.GetInvocationList().Contains(value)) this.parametersChanged += value; }
            remove { this.parametersChanged -= value; }
        }

        /// <summary>
        /// The name of the communication port to be used.
        /// </summary>
        public string Comport 
        {
            get { return comport; }
            set
            {
                bool changed = comport != value;
                comport = value;

                if (changed)
                    OnParametersChanged();

                Settings.SetValue("Comm", comport);
            }
        }

        /// <summary>
        /// The speed in bits per second at which communication is to take place.
        /// </summary>
        public int BaudRate 
        {
            get { return baudRate; }
            set
            {
                bool changed = baudRate != value;
                baudRate = value;

                if (changed)
                    OnParametersChanged();

                Settings.SetValue("BaudRate", baudRate.ToString());
            }
        }

        /// <summary>
        /// The AEBus device address.
        /// </summary>
        public byte AEBusAddr
        {
            get { return aeBusAddr; }
            set
            {
                bool changed = aeBusAddr != value;
                aeBusAddr = value;

                if (changed)
                    OnParametersChanged();

                Settings.SetValue("AEBusAddress", aeBusAddr.ToString());
            }
        }

        /// <summary>
        /// The AEBus response timepout in milliseconds.
        /// </summary>
        public int AEBusTimeout
        {
            get { return aeBusTimeout; }
            set
            {
                bool changed = aeBusTimeout != value;
                aeBusTimeout = value;

                if (changed)
                    OnParametersChanged();

                Settings.SetValue("AEBusTimeout", aeBusTimeout.ToString());
            }
        }

        /// <summary> The Workspace Dynamic Settings of this object. </summary>
        public Workspace.WorkspaceDynamicSettings Settings { get; protected set; } = new Workspace.WorkspaceDynamicSettings();

        /// <summary>
        /// Same defaults as GatewayParams, without the remote fields.
        /// </summary>
        internal SerialParams()
        {
            Comport = "COM1";
            BaudRate = 19200;
            AEBusAddr = 0x01;
            AEBusTimeout = 500;
        }

        /// <summary> Parses the settings from a WorkspaceDynamicSettings object. </summary>
        /// <param name="settings">The Workspace to parse the settings from.</param>
        public void ParseWorkspaceDynamicSettings(Workspace.WorkspaceDynamicSettings settings)
        {
            if (settings.ValueKeys.Contains("Comm"))
                this.Comport = settings.Values["Comm"];

            int tmpBaud;
            if (settings.ValueKeys.Contains("BaudRate") && int.TryParse(settings.Values["BaudRate"], out tmpBaud))
                this.BaudRate = tmpBaud;

            byte tmpAddr;
            if (settings.ValueKeys.Contains("AEBusAddress") && byte.TryParse(settings.Values["AEBusAddress"], out tmpAddr))
                this.AEBusAddr = tmpAddr;

            int tmpTimeout;
            if (settings.ValueKeys.Contains("AEBusTimeout") && int.TryParse(settings.Values["AEBusTimeout"], out tmpTimeout))
                this.AEBusTimeout = tmpTimeout;
        }

        internal void OnParametersChanged()
        {
            if (this.parametersChanged != null)
                this.parametersChanged(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// The parameters needed for a Simulation Connection
    /// </summary>
    public class SimulationParams : Workspace.IWorkspaceDynamicSettingsObject
    {
        private EventHandler parametersChanged;
        private string firmwareNum;
        private string revisionNum;
        /// <summary>
        /// Default PIN of 31 '0' characters. It is not written to Settings until PIN is set.
        /// </summary>
        private string pin = new string('0', 31);

        public event EventHandler ParametersChanged
        {
            add { if (this.parametersChanged == null || !this.parametersChanged.GetInvocationList().Contains(value)) this.parametersChanged += value; }
            remove { this.parametersChanged -= value; }
        }

        /// <summary>
        /// The Firmware Part Number to simulate.
        /// </summary>
        public string FirmwareNum
        {
            get { return firmwareNum; }

            set 
            {
                bool changed = firmwareNum != value;
                firmwareNum = value;

                if (changed)
                    OnParametersChanged();

                Settings.SetValue("FirmwareNum", firmwareNum);
            }
        }

        /// <summary>
        /// The Revision Part Number
        /// </summary>
        public string RevisionNum
        {
            get { return revisionNum; }

            set 
            {
                bool changed = revisionNum != value;
                revisionNum = value;

                if (changed)
                    OnParametersChanged();

                Settings.SetValue("RevisionNum", revisionNum);
            }
        }

        /// <summary> The PIN number of this dummy device. </summary>
        public string PIN 
        { 
            get { return pin; } 
            set 
            {
                bool changed = pin != value;
                pin = value;

                if (changed)
                    OnParametersChanged();

                Settings.SetValue("PIN", pin);
            } 
        }

        /// <summary> The Workspace Dynamic Settings of this object. </summary>
        public Workspace.WorkspaceDynamicSettings Settings { get; protected set; } = new Workspace.WorkspaceDynamicSettings();

        /// <summary>
        /// Nothing is written to Settings here, so FirmwareNum, RevisionNum and PIN are missing
        /// from saved settings until set, and the first two start as null.
        /// </summary>
        internal SimulationParams() { }

        /// <summary> Parses the settings from a WorkspaceDynamicSettings object. </summary>
        /// <param name="settings">The Workspace to parse the settings from.</param>
        public void ParseWorkspaceDynamicSettings(Workspace.WorkspaceDynamicSettings settings)
        {
            if(settings.ValueKeys.Contains("FirmwareNum"))
                this.FirmwareNum = settings.Values["FirmwareNum"];

            if (settings.ValueKeys.Contains("RevisionNum"))
                this.RevisionNum = settings.Values["RevisionNum"];

            if(settings.ValueKeys.Contains("PIN"))
                this.PIN = settings.Values["PIN"];
        }

        internal void OnParametersChanged()
        {
            if (this.parametersChanged != null)
                this.parametersChanged(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// The parameters needed for a USB Connection
    /// </summary>
    public class USBParams : Workspace.IWorkspaceDynamicSettingsObject
    {
        private EventHandler parametersChanged;
        private string comport;
        private int aeBusTimeout;

        public event EventHandler ParametersChanged
        {
            // Same one-time subscription rule as EthernetParams.
            add { if (this.parametersChanged == null || !this.parametersChanged.GetInvocationList().Contains(value)) this.parametersChanged += value; }
            remove { this.parametersChanged -= value; }
        }

        /// <summary>
        /// The virtual COM port of the ALTEVEL Device.
        /// </summary>
        public string Comport 
        {
            get { return comport; }
            set
            {
                bool changed = comport != value;
                comport = value;

                if (changed)
                    OnParametersChanged();

                Settings.SetValue("Comm", comport);
            }
        }

        /// <summary>
        /// The AEBus response timepout in milliseconds.
        /// </summary>
        public int AEBusTimeout
        {
            get { return aeBusTimeout; }
            set
            {
                bool changed = aeBusTimeout != value;
                aeBusTimeout = value;

                if (changed)
                    OnParametersChanged();

                Settings.SetValue("AEBusTimeout", aeBusTimeout.ToString());
            }
        }

        /// <summary> The Workspace Dynamic Settings of this object. </summary>
        public Workspace.WorkspaceDynamicSettings Settings { get; protected set; } = new Workspace.WorkspaceDynamicSettings();

        internal USBParams()
        {
            // USB has no baud rate or bus address; only the port and timeout are saved.
            Comport = "COM1";
            AEBusTimeout = 500;
        }

        /// <summary> Parses the settings from a WorkspaceDynamicSettings object. </summary>
        /// <param name="settings">The Workspace to parse the settings from.</param>
        public void ParseWorkspaceDynamicSettings(Workspace.WorkspaceDynamicSettings settings)
        {
            if (settings.ValueKeys.Contains("Comm"))
                this.Comport = settings.Values["Comm"];

            int tmpTimeout;
            if (settings.ValueKeys.Contains("AEBusTimeout") && int.TryParse(settings.Values["AEBusTimeout"], out tmpTimeout))
                this.AEBusTimeout = tmpTimeout;
        }

        internal void OnParametersChanged()
        {
            if (this.parametersChanged != null)
                this.parametersChanged(this, EventArgs.Empty);
        }
    }
}
