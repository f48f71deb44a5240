using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using AECommLibrary;
using VFP.Communication;
using VFP.Forms;
using VFP.Forms.AEBusCmd;
using VFP.Forms.AEBusLog;
using VFP.Forms.Common;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Main;
using VFP.Lib;

namespace VFP.Devices
{
    /// <summary>
    /// Parent class of every generator class (Device_&lt;part&gt;_&lt;revision&gt;). It holds the
    /// communication object, the last process snapshot, the PIN and the enabled features, and it
    /// gives every virtual member its default: the windows, pages and commands that the derived
    /// class offers when it implements their interfaces, and the AE Bus reads common to all units.
    /// </summary>
    public abstract partial class AEDevice : ISimpleDeviceMonitor, IStandardLayoutMainVFP, IAEBusCmd, IAEBusLog
    {
        #region Fields

        private AEBusComm comm;
        private EventHandler commObjectChanged;
        private EventHandler resetting;
        private EventHandler locked;
        private EventHandler unlocked;

        /// <summary>
        /// The PIN read at setup; derived classes read it with GetPINNumber(ref pin) and append
        /// extended sections to it.
        /// </summary>
        protected string pin = new string('0', 31);

        /// <summary>
        /// Guards the swap of the snapshot dictionary between the update thread and readers.
        /// </summary>
        private readonly object snapshotLock = new object();

        #endregion

        #region Events

        /// <summary>
        /// Raised when Comm is replaced, so holders of the old object subscribe to the new one.
        /// </summary>
        public event EventHandler CommObjectChanged
        {
            add { commObjectChanged += value; }
            remove { commObjectChanged -= value; }
        }

        /// <summary>
        /// Raised when the unit accepted a reset command; the link drops while it restarts.
        /// </summary>
        public event EventHandler Resetting
        {
            add { resetting += value; }
            remove { resetting -= value; }
        }

        public event EventHandler Locked
        {
            add { locked += value; }
            remove { locked -= value; }
        }

        public event EventHandler Unlocked
        {
            add { unlocked += value; }
            remove { unlocked -= value; }
        }

        #endregion

        #region Properties

        /// <summary>
        /// The communication object of the unit. Setting a new one moves the disconnect handler to
        /// it and raises CommObjectChanged.
        /// </summary>
        public AEBusComm Comm
        {
            get { return comm; }
            set
            {
                if (comm == value)
                {
                    return;
                }
                if (comm != null)
                {
                    comm.Disconnecting -= Comm_Disconnecting;
                }
                comm = value;
                if (comm != null)
                {
                    comm.Disconnecting += Comm_Disconnecting;
                }
                if (commObjectChanged != null)
                {
                    commObjectChanged(this, EventArgs.Empty);
                }
            }
        }

        public CommunicationParams CommParams { get; protected set; }

        /// <summary>
        /// True from an accepted reset until the link is set up again.
        /// </summary>
        public bool ResettingFlag { get; set; }

        /// <summary>
        /// True until the advanced functions are unlocked (Unlock), and again after a disconnect.
        /// </summary>
        public bool IsLocked { get; protected set; } = true;

        /// <summary>
        /// The access level granted by the last UnlockAdvanced.
        /// </summary>
        public int UnlockLevel { get; protected set; }

        /// <summary>
        /// The PIN of the unit (options string), one character an option.
        /// </summary>
        public string PIN
        {
            get { return pin; }
            protected set { pin = value; }
        }

        public EnabledFeatures Features { get; protected set; } = new EnabledFeatures();

        /// <summary>
        /// The values of the last process snapshot, by name, as the raw reply bytes.
        /// </summary>
        public Dictionary<SnapshotVars, byte[]> Snapshot { get; protected set; } = new Dictionary<SnapshotVars, byte[]>();

        /// <summary>
        /// The snapshot values of each pulse state, for the multi-level pulsing units.
        /// </summary>
        protected Dictionary<int, Dictionary<SnapshotVars, byte[]>> StateSnapshots { get; set; } = new Dictionary<int, Dictionary<SnapshotVars, byte[]>>();

        #endregion

        #region Initialization

        public AEDevice(AEBusComm _comm, CommunicationParams _commParams)
        {
            CommParams = _commParams;
            Comm = _comm;
        }

        /// <summary>
        /// Reads what the unit is (PIN, features, limits) once it is created; DeviceCreator calls
        /// this before the windows are built.
        /// </summary>
        public virtual void SetupDevice()
        {
            SetupDeviceFeatures();
            GetBoundValues();
            Update();
        }

        /// <summary>
        /// Reads the PIN and the features it enables, then the mode tables that depend on them.
        /// Derived classes run this first and then fill their own tables.
        /// </summary>
        protected virtual void SetupDeviceFeatures()
        {
            SetupDeviceInfo();
            SetupControlModes();
            SetupIgnitionModes();
            SetupLatchEntries();
            SetupLogicRegisters();
        }

        /// <summary>
        /// Reads the PIN and decodes the enabled features from it.
        /// </summary>
        protected virtual void SetupDeviceInfo()
        {
            GetPINNumber(ref pin);
            GetEnabledFeatures();
        }

        /// <summary>
        /// Sets Features from the PIN, one character for each entry of the device's PIN table, by
        /// the entry's name, with the rules of the classes that decode their own PIN. Every other
        /// feature stays off.
        /// </summary>
        protected virtual void GetEnabledFeatures()
        {
            Features.Reset();
            if (!(this is IPINReadOnly))
            {
                return;
            }
            List<PINEntry> entries = ((IPINReadOnly)this).PINEntries;
            for (int index = 0; index < entries.Count; index++)
            {
                char option = PIN[index];
                switch (entries[index].Name)
                {
                    case "Tuning Algorithm":
                        Features.Tuning |= option != '0';
                        Features.TuningAlgorithm1 |= option == '1';
                        Features.TuningAlgorithm3 |= option == '3';
                        Features.TuningAlgorithm4 |= option == '4';
                        Features.TuningAlgorithm5 |= option == '5';
                        Features.TuningAlgorithm6 |= option == '6';
                        Features.TuningAlgorithm8 |= option == '8';
                        break;
                    case "Integrated Serial Ports":
                        Features.MicroUSB |= option == '3';
                        break;
                    case "Expansion I/O Port 1":
                        Features.DeviceNet |= option == '2';
                        Features.EtherCAT |= option == '8' || option == '9';
                        break;
                    case "Front Panel Option":
                        Features.LED |= option == '1';
                        break;
                    case "Analog User Card":
                        Features.UserCard |= option != '0';
                        break;
                    case "DC Inverter (ISOTOP)":
                        Features.TwoInverters |= option == '2';
                        break;
                    case "Pulsing":
                        Features.Pulsing |= option != '0';
                        Features.DualPulsing |= option == '2';
                        Features.MultiLevelPulsing |= option == '3';
                        break;
                    case "CEX":
                        Features.CEX |= option != '0';
                        break;
                    case "Arc Management":
                        Features.ArcManagement |= option != '0';
                        Features.CustomArcManagement |= option == '2';
                        break;
                    case "HALO Mode":
                        Features.HALO |= option == '1';
                        break;
                    case "Match Interface":
                        Features.SyncTech |= option == '2';
                        break;
                    case "IMD Filter":
                        Features.IMD |= option == '1';
                        break;
                    case "Fast Ignition":
                        Features.FastIgnition |= option == '1';
                        break;
                    case "Statistics":
                        Features.Statistics |= option == '1';
                        break;
                    case "Fast DAQ":
                    case "FastDAQ":
                        Features.FastDAQ |= option == '1';
                        break;
                    case "Reflected Power Offset":
                        Features.ReflectedPowerOffset |= option != '0';
                        break;
                }
            }
        }

        /// <summary>
        /// Reads the limits (power, frequency) the windows scale to.
        /// </summary>
        protected virtual void GetBoundValues()
        {
        }

        protected virtual void SetupControlModes()
        {
        }

        protected virtual void SetupIgnitionModes()
        {
        }

        protected virtual void SetupLatchEntries()
        {
        }

        protected virtual void SetupLogicRegisters()
        {
        }

        protected virtual void SetupConfigurationVariables()
        {
        }

        protected virtual void SetupLoggingEntries()
        {
        }

        protected virtual void SetupFastDAQVariables()
        {
        }

        #endregion

        #region Timed Update

        /// <summary>
        /// Called by the timed update thread each cycle: reads a new process snapshot. The old one
        /// stays when the read fails.
        /// </summary>
        public virtual void Update()
        {
            if (Comm == null || !Comm.IsConnected)
            {
                return;
            }
            Dictionary<SnapshotVars, byte[]> snapshotValues = new Dictionary<SnapshotVars, byte[]>();
            if (GetSnapshot(ref snapshotValues) == 0)
            {
                lock (snapshotLock)
                {
                    Snapshot = snapshotValues;
                }
            }
        }

        /// <summary>
        /// Returns false if no value was read; value is then null.
        /// </summary>
        public virtual bool GetSnapshotValue(SnapshotVars variableName, out byte[] value)
        {
            lock (snapshotLock)
            {
                return Snapshot.TryGetValue(variableName, out value);
            }
        }

        /// <summary>
        /// The snapshot value of one pulse state; false if that state or value was not read.
        /// </summary>
        public virtual bool GetStateSnapshotValue(int state, SnapshotVars variable, out byte[] value)
        {
            lock (snapshotLock)
            {
                Dictionary<SnapshotVars, byte[]> stateValues;
                if (StateSnapshots.TryGetValue(state, out stateValues))
                {
                    return stateValues.TryGetValue(variable, out value);
                }
            }
            value = null;
            return false;
        }

        /// <summary>
        /// Reads the process snapshot (command 219, 0xDB): forward, reflected and delivered power,
        /// setpoint, real and reactive impedance, frequency, process status, regulation and
        /// control mode.
        /// </summary>
        public virtual int GetSnapshot(ref Dictionary<SnapshotVars, byte[]> snapshotValues)
        {
            AEBusCmdData data = new AEBusCmdData((byte)219);
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            snapshotValues[SnapshotVars.ForwardPower] = new byte[2];
            Array.Copy(data.ReceivedData, 0, snapshotValues[SnapshotVars.ForwardPower], 0, 2);
            snapshotValues[SnapshotVars.ReflectedPower] = new byte[2];
            Array.Copy(data.ReceivedData, 2, snapshotValues[SnapshotVars.ReflectedPower], 0, 2);
            snapshotValues[SnapshotVars.DeliveredPower] = new byte[2];
            Array.Copy(data.ReceivedData, 4, snapshotValues[SnapshotVars.DeliveredPower], 0, 2);
            snapshotValues[SnapshotVars.Setpoint] = new byte[2];
            Array.Copy(data.ReceivedData, 6, snapshotValues[SnapshotVars.Setpoint], 0, 2);
            snapshotValues[SnapshotVars.RealImpedance] = new byte[4];
            Array.Copy(data.ReceivedData, 8, snapshotValues[SnapshotVars.RealImpedance], 0, 4);
            snapshotValues[SnapshotVars.ReactiveImpedance] = new byte[4];
            Array.Copy(data.ReceivedData, 12, snapshotValues[SnapshotVars.ReactiveImpedance], 0, 4);
            snapshotValues[SnapshotVars.Frequency] = new byte[4];
            Array.Copy(data.ReceivedData, 16, snapshotValues[SnapshotVars.Frequency], 0, 4);
            snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
            Array.Copy(data.ReceivedData, 20, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);
            // Output on is bit 5 of the first process status byte.
            snapshotValues[SnapshotVars.OutputOn] = new byte[] { (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 1) };
            snapshotValues[SnapshotVars.RegulationMode] = new byte[1];
            Array.Copy(data.ReceivedData, 24, snapshotValues[SnapshotVars.RegulationMode], 0, 1);
            snapshotValues[SnapshotVars.ControlMode] = new byte[1];
            Array.Copy(data.ReceivedData, 25, snapshotValues[SnapshotVars.ControlMode], 0, 1);
            snapshotValues[SnapshotVars.Full] = new byte[data.ReceivedDataLength];
            Array.Copy(data.ReceivedData, snapshotValues[SnapshotVars.Full], data.ReceivedDataLength);
            return result;
        }

        /// <summary>
        /// Reads whether RF output is on, from a fresh snapshot.
        /// </summary>
        public virtual int GetOutputIsOn(ref bool on)
        {
            Dictionary<SnapshotVars, byte[]> snapshotValues = new Dictionary<SnapshotVars, byte[]>();
            int result = GetSnapshot(ref snapshotValues);
            if (result != 0)
            {
                return result;
            }
            on = snapshotValues.ContainsKey(SnapshotVars.OutputOn) && snapshotValues[SnapshotVars.OutputOn][0] == 1;
            return result;
        }

        #endregion

        #region Lock, Reset and Disconnect

        /// <summary>
        /// Unlocks the advanced functions at the default level.
        /// </summary>
        public virtual int Unlock()
        {
            int result = UnlockAdvanced(1);
            if (result == 0)
            {
                OnUnlocked();
            }
            return result;
        }

        /// <summary>
        /// Grants the given access level. Only the AE mode (licensed) unlocks; otherwise the
        /// device stays locked and -1 is returned.
        /// </summary>
        protected virtual int UnlockAdvanced(int level)
        {
            if (AppStatus.VFP_MODE != VFPMode.AE)
            {
                return -1;
            }
            UnlockLevel = level;
            return 0;
        }

        protected virtual void OnUnlocked()
        {
            IsLocked = false;
            if (unlocked != null)
            {
                unlocked(this, EventArgs.Empty);
            }
        }

        protected virtual void OnLocked()
        {
            IsLocked = true;
            UnlockLevel = 0;
            if (locked != null)
            {
                locked(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Called after the unit accepted a reset: the link will drop while it restarts.
        /// </summary>
        protected virtual void OnResetting()
        {
            ResettingFlag = true;
            if (resetting != null)
            {
                resetting(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Runs before the link is closed; derived classes may cancel (e.Cancel) when RF is on.
        /// The unlock does not survive a disconnect.
        /// </summary>
        protected virtual void Comm_Disconnecting(object sender, CancelEventArgs e)
        {
            if (!IsLocked)
            {
                OnLocked();
            }
        }

        #endregion

        #region Unit Info (AE Bus)

        /// <summary>
        /// Reads an ASCII string reply of a command with a one-byte selector.
        /// </summary>
        private int GetStringReply(byte command, byte selector, ref string value)
        {
            AEBusCmdData data = new AEBusCmdData(command);
            data.WriteByte(selector);
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            value = Encoding.Default.GetString(data.ReceivedData, 0, data.ReceivedDataLength).Replace("\0", "").Trim();
            return result;
        }

        /// <summary>
        /// Reads the ASCII reply of a command that takes no data.
        /// </summary>
        internal static int ReadString(AEBusComm comm, byte command, ref string value)
        {
            AEBusCmdData data = new AEBusCmdData(command);
            int result = comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            value = Encoding.Default.GetString(data.ReceivedData, 0, data.ReceivedDataLength).Replace("\0", "").Trim();
            return result;
        }

        /// <summary>
        /// Command 128: the supply type, e.g. the product name.
        /// </summary>
        public virtual int GetPowerSupplyType(ref string type)
        {
            return GetStringReply(128, 0, ref type);
        }

        /// <summary>
        /// Command 129, selector 0: the supply size (rated power).
        /// </summary>
        public virtual int GetPowerSupplySize(ref string powerSize)
        {
            return GetStringReply(129, 0, ref powerSize);
        }

        /// <summary>
        /// Command 130 without a selector: the main application firmware part number.
        /// </summary>
        public virtual int GetMainAppFirmwareNumber(ref string firmwareNum)
        {
            return ReadString(Comm, 130, ref firmwareNum);
        }

        /// <summary>
        /// Command 198 without a selector: the main application firmware revision.
        /// </summary>
        public virtual int GetMainAppRevisionNumber(ref string revNum)
        {
            return ReadString(Comm, 198, ref revNum);
        }

        /// <summary>
        /// Command 204, selector 3: the unit serial number (first four bytes).
        /// </summary>
        public virtual int GetSerialNumber(ref int serialNum)
        {
            AEBusCmdData data = new AEBusCmdData(204);
            data.WriteByte(3);
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                return result;
            }
            if (data.ReceivedDataLength >= 4)
            {
                serialNum = BitConverter.ToInt32(data.ReceivedData, 0);
            }
            return result;
        }

        /// <summary>
        /// The unit part number: its supply type followed by the PIN.
        /// </summary>
        public virtual int GetPartNumber(ref string partNum)
        {
            string type = "";
            int result = GetPowerSupplyType(ref type);
            if (result != 0)
            {
                return result;
            }
            partNum = type + "-" + PIN;
            return result;
        }

        /// <summary>
        /// Command 0xCC (network settings), selector 0xC9, between the domain name (0xC8) and the
        /// DNS address (0xCA): the unit (DNS) name.
        /// </summary>
        public virtual int GetPowerSupplyName(ref string name)
        {
            return GetStringReply(0xCC, 0xC9, ref name);
        }

        /// <summary>
        /// Command 221: the PIN (section 0). On failure a run of 31 '0' is returned.
        /// </summary>
        public virtual int GetPINNumber(ref string pinNum)
        {
            AEBusCmdData data = new AEBusCmdData(221);
            data.WriteUShort(0);
            int result = Comm.Execute(data, true);
            if (result != 0)
            {
                pinNum = new string('0', 31);
                return result;
            }
            pinNum = Encoding.Default.GetString(data.ReceivedData, 0, data.ReceivedDataLength).Replace("\0", "").PadRight(31, '0');
            return result;
        }

        /// <summary>
        /// Command 99 (0x63), selector 0x0100: writes the PIN, zero padded to 32 bytes.
        /// </summary>
        public virtual int SetPINNumber(string PIN)
        {
            return SetPINNumber(0, PIN);
        }

        /// <summary>
        /// Command 99 (0x63): writes one PIN section (selector 0x0100 + section).
        /// </summary>
        public virtual int SetPINNumber(ushort section, string PIN)
        {
            AEBusCmdData data = new AEBusCmdData(0x63);
            data.WriteUShort((ushort)(0x0100 + section));
            data.WriteString(PIN);
            data.WriteZeroFiller(32 - PIN.Length);
            return Comm.Execute(data, true);
        }

        /// <summary>
        /// Describes a command status (CSR) code.
        /// </summary>
        public virtual int GetCSRDescription(byte csrCode, ref string csrDescription)
        {
            switch (csrCode)
            {
                case 0: csrDescription = "Command accepted"; break;
                case 1: csrDescription = "Command not accepted because the control mode is incorrect"; break;
                case 2: csrDescription = "Command not accepted because output is on"; break;
                case 4: csrDescription = "Command not accepted because it specifies a value that exceeds the limit for that parameter"; break;
                case 5: csrDescription = "Command not accepted because user port off signal is active"; break;
                case 7: csrDescription = "Command not accepted because one or more faults are active"; break;
                case 8: csrDescription = "Command not accepted because setpoint ramping is active"; break;
                case 9: csrDescription = "Command not accepted because the command’s data byte count is incorrect"; break;
                case 99: csrDescription = "Command not implemented"; break;
                default: csrDescription = "Unknown Error"; break;
            }
            return 0;
        }

        /// <summary>
        /// Command 7: restores the factory defaults of the unit; the flag 0 keeps the network
        /// settings.
        /// </summary>
        public virtual int RestoreFactoryDefault()
        {
            AEBusCmdData data = new AEBusCmdData(7);
            data.WriteShort(0);
            return Comm.Execute(data, true);
        }

        #endregion

        #region Info Strings

        /// <summary>
        /// One line per identity value that could be read.
        /// </summary>
        public virtual List<string> GetDeviceInfoStrings()
        {
            List<string> info = new List<string>();
            string readValue = "";
            string readValue2 = "";
            int numValue = 0;
            if (GetPowerSupplyType(ref readValue) == 0) { info.Add("Unit Type                       = " + readValue); }
            if (GetPartNumber(ref readValue) == 0) { info.Add("Unit Part Number                = " + readValue); }
            if (GetSerialNumber(ref numValue) == 0) { info.Add(string.Format("Serial Number                   = {0}", numValue)); }
            if (GetPowerSupplySize(ref readValue) == 0) { info.Add("Unit Size                       = " + readValue); }
            if (GetPowerSupplyName(ref readValue) == 0) { info.Add("Unit DNS Name                   = " + readValue); }
            if (GetMainAppFirmwareNumber(ref readValue) == 0 && GetMainAppRevisionNumber(ref readValue2) == 0) { info.Add("Main Application PN             = " + readValue + readValue2); }
            info.Add("PIN                             = " + PIN);
            return info;
        }

        /// <summary>
        /// The process status bits of the last snapshot that are set.
        /// </summary>
        public virtual List<string> GetProcessStatusStrings()
        {
            List<string> strings = new List<string>();
            byte[] status;
            if (!GetSnapshotValue(SnapshotVars.ProcessStatus, out status))
            {
                return strings;
            }
            for (int index = 0; index < status.Length * 8; index++)
            {
                if (((status[index / 8] >> (index % 8)) & 1) == 1)
                {
                    strings.Add(string.Format("Process Status Bit {0}", index));
                }
            }
            if (strings.Count == 0)
            {
                strings.Add("No Process Status Bits Set");
            }
            return strings;
        }

        /// <summary>
        /// Command 223: the active fault codes (selector 1) and warning codes (selector 2), each
        /// a little-endian ushort; code 0 is no entry. One "Faults:" and one "Warnings:" section.
        /// </summary>
        public virtual List<string> GetFaultWarningStrings()
        {
            List<string> strings = new List<string>();
            string[] kinds = { "Faults", "Warnings" };
            for (byte selector = 1; selector <= 2; selector++)
            {
                if (selector == 2)
                {
                    strings.Add("");
                }
                AEBusCmdData data = new AEBusCmdData(223);
                data.WriteByte(selector);
                if (Comm.Execute(data, true) != 0)
                {
                    strings.Add(kinds[selector - 1] + ": FAILED READ");
                    continue;
                }
                List<string> codes = new List<string>();
                for (int index = 0; index < data.ReceivedDataLength - 1; index += 2)
                {
                    ushort code = BitConverter.ToUInt16(data.ReceivedData, index);
                    if (code != 0)
                    {
                        codes.Add(string.Format("({0})", code));
                    }
                }
                if (codes.Count == 0)
                {
                    strings.Add("No " + kinds[selector - 1].ToLower() + " Detected");
                    continue;
                }
                strings.Add(kinds[selector - 1] + ": ");
                strings.AddRange(codes);
            }
            return strings;
        }

        /// <summary>
        /// Command 220, list 0: the system statistics counters, one line each.
        /// </summary>
        public virtual List<string> GetSystemStatisticsStrings()
        {
            List<string> strings = new List<string>();
            AEBusCmdData data = new AEBusCmdData(220);
            data.WriteUShort(0);
            data.WriteUShort(0);
            if (Comm.Execute(data, true) != 0)
            {
                return strings;
            }
            for (int offset = 0; offset + 4 <= data.ReceivedDataLength; offset += 4)
            {
                strings.Add(string.Format("Statistic {0} = {1}", offset / 4, BitConverter.ToUInt32(data.ReceivedData, offset)));
            }
            return strings;
        }

        /// <summary>
        /// Command 220, list 3: the minimum and maximum cold plate readings.
        /// </summary>
        public virtual List<string> GetColdplateStatisticsStrings()
        {
            return GetStatisticsListStrings(3, "Coldplate");
        }

        /// <summary>
        /// Command 220, list 1: the fault counters.
        /// </summary>
        public virtual List<string> GetFaultStatisticsStrings()
        {
            return GetStatisticsListStrings(1, "Fault");
        }

        /// <summary>
        /// Command 220, list 2: the warning counters.
        /// </summary>
        public virtual List<string> GetWarningStatisticsStrings()
        {
            return GetStatisticsListStrings(2, "Warning");
        }

        private List<string> GetStatisticsListStrings(ushort type, string name)
        {
            List<string> strings = new List<string>();
            AEBusCmdData data = new AEBusCmdData(220);
            data.WriteUShort(type);
            data.WriteUShort(0);
            if (Comm.Execute(data, true) != 0)
            {
                return strings;
            }
            for (int offset = 0; offset + 4 <= data.ReceivedDataLength; offset += 4)
            {
                strings.Add(string.Format("{0} {1} = {2}", name, offset / 4, BitConverter.ToUInt32(data.ReceivedData, offset)));
            }
            return strings;
        }

        /// <summary>
        /// Command 207 (0xCF), sub-command 0x45: the latched DC fault log, one line per 16-bit
        /// entry.
        /// </summary>
        public virtual List<string> GetDCFaultLogStrings()
        {
            List<string> strings = new List<string>();
            AEBusCmdData data = new AEBusCmdData(0xCF);
            data.SubCommand = 0x45;
            data.WriteUShort(0);
            if (Comm.Execute(data, true) != 0)
            {
                strings.Add("DC Fault Log: FAILED READ");
                return strings;
            }
            for (int offset = 0; offset + 2 <= data.ReceivedDataLength; offset += 2)
            {
                strings.Add(string.Format("Entry {0} = 0x{1:X4}", offset / 2, BitConverter.ToUInt16(data.ReceivedData, offset)));
            }
            return strings;
        }

        /// <summary>
        /// The readings of the last snapshot, one line each.
        /// </summary>
        public virtual List<string> GetGeneratorReadingsStrings()
        {
            List<string> strings = new List<string>();
            byte[] value;
            if (GetSnapshotValue(SnapshotVars.ForwardPower, out value)) { strings.Add(string.Format("Forward Power   = {0} W", BitConverter.ToUInt16(value, 0))); }
            if (GetSnapshotValue(SnapshotVars.ReflectedPower, out value)) { strings.Add(string.Format("Reflected Power = {0} W", BitConverter.ToUInt16(value, 0))); }
            if (GetSnapshotValue(SnapshotVars.DeliveredPower, out value)) { strings.Add(string.Format("Delivered Power = {0} W", BitConverter.ToUInt16(value, 0))); }
            if (GetSnapshotValue(SnapshotVars.Frequency, out value)) { strings.Add(string.Format("Frequency       = {0} Hz", BitConverter.ToUInt32(value, 0))); }
            return strings;
        }

        /// <summary>
        /// The values the logging statistics show; the base logs none.
        /// </summary>
        public virtual List<string> GetLoggingStatisticsValues()
        {
            return new List<string>();
        }

        #endregion

        #region Windows and Commands

        /// <summary>
        /// The tool windows of the standard menu, each one offered when the device implements its
        /// interface.
        /// </summary>
        public virtual List<ElvoZo> GetStandardToolForms()
        {
            List<ElvoZo> forms = new List<ElvoZo>();
            AddConfigurationForms(forms);
            AddStandardToolForms(forms);
            forms.RemoveAll(form => form == null);
            return forms;
        }

        /// <summary>
        /// The tool windows of the advanced menu (AE mode only).
        /// </summary>
        public virtual List<ElvoZo> GetAdvancedToolForms()
        {
            List<ElvoZo> forms = new List<ElvoZo>();
            AddTechnicalForms(forms);
            AddAdvancedToolForms(forms);
            forms.RemoveAll(form => form == null);
            return forms;
        }

        partial void AddConfigurationForms(List<ElvoZo> forms);
        partial void AddTechnicalForms(List<ElvoZo> forms);
        partial void AddStandardToolForms(List<ElvoZo> forms);
        partial void AddAdvancedToolForms(List<ElvoZo> forms);

        /// <summary>
        /// The commands of the standard menu: label, action, icon and disabled icon.
        /// </summary>
        public virtual List<Tuple<string, Func<int>, Image, Image>> GetStandardCommands()
        {
            return new List<Tuple<string, Func<int>, Image, Image>>();
        }

        /// <summary>
        /// The commands of the advanced menu (AE mode only): the unlock of the advanced functions.
        /// </summary>
        public virtual List<Tuple<string, Func<int>, Image, Image>> GetAdvancedCommands()
        {
            List<Tuple<string, Func<int>, Image, Image>> commands = new List<Tuple<string, Func<int>, Image, Image>>();
            commands.Add(new Tuple<string, Func<int>, Image, Image>("Unlock", Unlock, Properties.Resources.Unlocked, Properties.Resources.Unlocked));
            return commands;
        }

        #endregion
    }
}
