/*
 * Adds the comm-card, fan, fault, CSR and system-statistics commands for this device model on top
 * of the E00 device it inherits from, and builds its main window, technical form and advanced tool
 * list. Each query builds an AEBusCmdData, runs it through Comm.Execute, returns any error code at
 * once, and otherwise decodes ReceivedData into the ref parameter. GetDeviceInfoStrings and
 * GetSystemStatisticsStrings call these queries to build the text lines shown to the user. CSR and
 * statistic descriptions are cached per code, so each code is fetched from the device at most once
 * per instance.
 */
using AECommLibrary;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using VFP.Communication;
using VFP.Forms;
using VFP.Forms.Common;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.ResetStatistics;
using VFP.Forms.Technical;
using VFP.Forms.Technical.Fan;
using VFP.Lib;

namespace VFP.Devices
{
    partial class Device_7432011_F00 : Device_7432011_E00, IFaultsWarnings, IFanSpeedAndOperationSingle, IResetStatistics
    {
        /// <summary>
        /// Cache of statistic descriptions keyed by index, filled only by
        /// GetSystemStatisticsDefinition and never cleared.
        /// </summary>
        protected Dictionary<byte, string> systemStatisticsDescriptions { get; set; } = new Dictionary<byte, string>();

        /// <summary>
        /// Pairs a display label with a byte code. The codes have gaps (2–4, 8–10, 16–17, 19,
        /// 22–24, 26–27), so the list position of an entry is not its code.
        /// </summary>
        public List<Tuple<string, byte>> LoggingEvents
                { get; protected set; } = new List<Tuple<string, byte>>()
                {
                        new Tuple<string, byte>("Tuning Status",        0),
                        new Tuple<string, byte>("Setpoint Ramping",     1),
                        new Tuple<string, byte>("RF Output On",         5),
                        new Tuple<string, byte>("RF Output Requested",  6),
                        new Tuple<string, byte>("Setpoint Tolerance",   7),
                        new Tuple<string, byte>("Coldplate Overtemp",   11),
                        new Tuple<string, byte>("Frequency Mode",       12),
                        new Tuple<string, byte>("Pulsing Enabled",      13),
                        new Tuple<string, byte>("Arc Enabled",          14),
                        new Tuple<string, byte>("Interlock",            15),
                        new Tuple<string, byte>("High AC Line",         18),
                        new Tuple<string, byte>("Low AC Line",          20),
                        new Tuple<string, byte>("Protection Limit",     21),
                        new Tuple<string, byte>("Inverter Not Ready",   25),
                        new Tuple<string, byte>("CEX Enabled",          28),
                        new Tuple<string, byte>("Fault Present",        29),
                        new Tuple<string, byte>("Warning Present",      30),
                        new Tuple<string, byte>("CEX Lock",             31),
                        new Tuple<string, byte>("AC On",                32),
                        new Tuple<string, byte>("Error",                33),
                        new Tuple<string, byte>("Process Status",       34),
                        new Tuple<string, byte>("Polled Log Timer",     35)
                };

        public Device_7432011_F00(AEBusComm _comm, CommunicationParams _commParams) : base(_comm, _commParams) { }

        public override List<string> GetDeviceInfoStrings()
        {
            // Starts from the base class lines so the comm-card entries come after them.
            List<string> dev_info_strings = base.GetDeviceInfoStrings();

            string app_FW = "", app_Rev = "";

            // A line is added only when both the part number and the revision are read; if either
            // read fails, that line is left out and no error is returned.
            if (GetCommCardAppFirmwareNumber(ref app_FW) == ReturnCodes.NO_ERROR &&
                GetCommCardAppRevisionNumber(ref app_Rev) == ReturnCodes.NO_ERROR)
            {
                // The revision is joined straight onto the part number with no separator.
                dev_info_strings.Add("Comm Card App FW PN             = " + app_FW + app_Rev);
            }

            string bl_FW = "", bl_Rev = "";
            if (GetCommCardBootloaderFirmwareNumber(ref bl_FW) == ReturnCodes.NO_ERROR &&
                GetCommCardBootloaderRevisionNumber(ref bl_Rev) == ReturnCodes.NO_ERROR)
            {
                dev_info_strings.Add("Comm Card Bootloader FW PN      = " + bl_FW + bl_Rev);
            }

            string fpga_FW = "", fpga_Rev = "";
            if (GetCommCardFPGAFirmwareNumber(ref fpga_FW) == ReturnCodes.NO_ERROR &&
                GetCommCardFPGARevisionNumber(ref fpga_Rev) == ReturnCodes.NO_ERROR)
            {
                dev_info_strings.Add("Comm Card FPGA FW PN            = " + fpga_FW + fpga_Rev);
            }

            return dev_info_strings;
        }

        public override List<string> GetSystemStatisticsStrings()
        {
            // last_stat_index starts at 0 so the do-while runs at least once. If the first query
            // fails, index becomes 2, which is greater than 0, and the loop ends after one try.
            ushort device_stat_index = 1, last_stat_index = 0;

            uint device_stat_value = 0;
            string device_stat_desc = "";

            List<string> device_stat_strings = new List<string>();
            do
            {
                // Each successful call updates last_stat_index with the last index the device
                // reports. A failed call keeps the previous bound, so the walk goes on. Entries
                // with blank descriptions are skipped.
                if (GetIndividualSystemStatistic(device_stat_index,
                                                 ref last_stat_index,
                                                 ref device_stat_value,
                                                 ref device_stat_desc) == ReturnCodes.NO_ERROR && !string.IsNullOrWhiteSpace(device_stat_desc))
                {
                    // The index is left-aligned in a five-wide field and the description in a
                    // 45-wide field. For example, index 7 with value 12 prints "(7    ) " followed
                    // by the padded description, then " = 12".
                    device_stat_strings.Add(string.Format("{0} {1,-45} = {2}", string.Format("({0,-5})", device_stat_index), device_stat_desc, device_stat_value));
                }

                // Example: if the device reports a last index of 3, indexes 1, 2 and 3 are
                // queried, and the loop stops when the index reaches 4.
                device_stat_index++;
            } while (device_stat_index <= last_stat_index);

            return device_stat_strings;
        }

        public override MainVFPForm GetMainForm()
        {
            StandardLayoutMainVFPForm main_form = new StandardLayoutMainVFPForm(this);

            PowerOnOffUserControl PowerControl = new PowerOnOffUserControl(this);
            // The power panel is set before the other panels are filled.
            main_form.SetPowerPanelControl(PowerControl);

            foreach (UserControl ctrl in GetIndicatorBoxes())
            {
                main_form.AddLeftPanelControl(ctrl);
            }

            FrequencyReadoutSingleDualPulsingControl FreqReadoutControl = new FrequencyReadoutSingleDualPulsingControl(this);
            // Center controls are added in display order. The two HalfWidth controls that follow
            // are added one after the other.
            main_form.AddCenterPanelControl(FreqReadoutControl, WidthAdjust.FullWidth);

            PowerReadoutSingleDualPulsingControl PowerReadoutControl = new PowerReadoutSingleDualPulsingControl(this);
            main_form.AddCenterPanelControl(PowerReadoutControl, WidthAdjust.FullWidth);

            ControlModeUserControl ControlModeControl = new ControlModeUserControl(this);
            main_form.AddCenterPanelControl(ControlModeControl, WidthAdjust.HalfWidth);

            RegulationModeUserControl RegModeControl = new RegulationModeUserControl(this);
            main_form.AddCenterPanelControl(RegModeControl, WidthAdjust.HalfWidth);

            SetpointUserControl SetpointControl = new SetpointUserControl(this);
            main_form.AddCenterPanelControl(SetpointControl, WidthAdjust.FullWidth);

            ExternalReadbackBiasControl ReadbackBiasControl = new ExternalReadbackBiasControl(this);
            main_form.AddCenterPanelControl(ReadbackBiasControl, WidthAdjust.FullWidth);

            MainFormSubTabControl InfoTabControl = new MainFormSubTabControl();
            InfoTabControl.Alignment = TabAlignment.Right;

            DeviceInfoBaseControl InfoControl = new DeviceInfoBaseControl();

            UnitInfoControl UnitInfoControl = new UnitInfoControl(this);
            // Tab order is Unit, then Statistics when the mode test passes, then Status and
            // Faults.
            InfoControl.AddTab("Unit", UnitInfoControl);
            // The statistics tab is added only in ALTEVEL mode, so tab order differs between
            // modes.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                FenneRoControl AEModeStatControl = new FenneRoControl(this);
                InfoControl.AddTab("Statistics", AEModeStatControl);
            }

            ProcessStatusControl ProcessStatusControl = new ProcessStatusControl(this);
            InfoControl.AddTab("Status", ProcessStatusControl);

            FaultsWarningsControl FaultsControl = new FaultsWarningsControl(this);
            InfoControl.AddTab("Faults", FaultsControl);

            InfoTabControl.AddTab("Info", InfoControl);

            main_form.AddRightPanelControl(InfoControl, WidthAdjust.FullWidth);
            
            main_form.AddBasicViewControl(GetBasicViewControl());
            
            return main_form;
        }
        
        public override List<ElvoZo> GetAdvancedToolForms()
        {
            // The tools are listed in the order the form getters are called here.
            return new List<ElvoZo>
            {
                GetTechnicalForm(),
                GetEEPROMForm(),
                GetResetStatisticsForm(),
                GetDataLoggingForm(),
                GetTuningLogForm(),
                GetSweepLogForm(),
                GetEasyButtonForm()
            };
        }
        protected override Control GetCexTabControl()
        {
            return new CexSimpleOutputOffOptionControl(this);
        }

        protected override TechnicalForm GetTechnicalForm()
        {
            TechnicalForm technical_form = new TechnicalForm();

            // The optional third argument is passed as true only for some tabs; tabs without it
            // use the default.
            technical_form.AddTab("PIN", GetPINTechnicalControl());
            technical_form.AddTab("Control Loop", GetControlLoopTechnicalControl(), true);
            technical_form.AddTab("SPI Bus ADC Data", GetSPIBusDataTechnicalControl());
            technical_form.AddTab("Measurement", GetMeasurementTechnicalControl());
            technical_form.AddTab("User Card", GetUserCardTechnicalControl());
            technical_form.AddTab("Thermistor", GetThermistorTechnicalControl());
            technical_form.AddTab("DMA", GetDMATechnicalControl(), true);
            technical_form.AddTab("Performance Monitor", GetPerformanceMonitorStatisticsTechnicalControl(), true);
            technical_form.AddTab("Fan", GetFanTechnicalControl(), true);
            // The LED Panel and CEX tabs appear only when the matching feature flag is set.
            if (Features.LED) { technical_form.AddTab("LED Panel", GetLEDPanelTechnicalControl(), true); }
            technical_form.AddTab("DC Section", GetDCSectionTechnicalControl(), true);
            if (Features.CEX) { technical_form.AddTab("CEX", GetCEXTechnicalControl()); }

            return technical_form;
        }

        protected virtual Control GetFanTechnicalControl()
        {
            return new FanOperationAndSpeedSingleControl(this);
        }

        protected virtual ElvoZo GetResetStatisticsForm()
        {
            return new ResetStatisticsForm(this);
        }

        public virtual int SetFanEnabled(bool enabled)
        {
            // Sends SETBRDPARM with sub-command 0x0E and two 16-bit words, the first always
            // 0x0001.
            AEBusCmdData CmdData = new AEBusCmdData((byte)ProtocolCommandCodes.SETBRDPARM);

            CmdData.SubCommand = 0x0E;

            CmdData.WriteUShort(0x0001);

            // The second word is 0 when enabling and 1 when disabling.
            if (enabled) { CmdData.WriteUShort(0x0000); }
            else { CmdData.WriteUShort(0x0001); }

            return Comm.Execute(CmdData);
        }

        public virtual int ClearFaults()
        {
            return Comm.Execute(new AEBusCmdData((byte)ProtocolCommandCodes.CLRFLTS));
        }

        public virtual int GetCommCardAppFirmwareNumber(ref string firmwareNum)
        {
            AEBusCmdData CmdData = new AEBusCmdData((byte)ProtocolCommandCodes.GETFWNUM);

            // The three firmware-number getters differ only in this selector byte (0x04, 0x05 or
            // 0x06). The reply is decoded with the system default encoding and trimmed.
            CmdData.WriteByte(0X04);

            int ret_code = Comm.Execute(CmdData);
            if (ret_code != ReturnCodes.NO_ERROR) { return ret_code; }

            // firmwareNum is only assigned on success, so on an error the caller keeps its own
            // value.
            firmwareNum = Encoding.Default.GetString(CmdData.ReceivedData, 0, CmdData.ReceivedDataLength).Trim();

            return ret_code;
        }

        public virtual int GetCommCardBootloaderFirmwareNumber(ref string firmwareNum)
        {
            AEBusCmdData CmdData = new AEBusCmdData((byte)ProtocolCommandCodes.GETFWNUM);

            CmdData.WriteByte(0X05);

            int ret_code = Comm.Execute(CmdData);
            if (ret_code != ReturnCodes.NO_ERROR) { return ret_code; }

            firmwareNum = Encoding.Default.GetString(CmdData.ReceivedData, 0, CmdData.ReceivedDataLength).Trim();

            return ret_code;
        }

        public virtual int GetCommCardFPGAFirmwareNumber(ref string firmwareNum)
        {
            AEBusCmdData CmdData = new AEBusCmdData((byte)ProtocolCommandCodes.GETFWNUM);

            CmdData.WriteByte(0X06);

            int ret_code = Comm.Execute(CmdData);
            if (ret_code != ReturnCodes.NO_ERROR) { return ret_code; }

            firmwareNum = Encoding.Default.GetString(CmdData.ReceivedData, 0, CmdData.ReceivedDataLength).Trim();

            return ret_code;
        }
        
        public virtual int GetFanSpeedTachCounts(ref ushort FanData)
        {
            AEBusCmdData CmdData = new AEBusCmdData((byte)ProtocolCommandCodes.GETBRDPARM);

            // The fan getters send GETBRDPARM with a one-byte selector (0x00 here, 0x02 for RPM)
            // and read the first two reply bytes as a ushort in host byte order.
            CmdData.WriteByte(0x00);

            int ret_code = Comm.Execute(CmdData);
            if (ret_code != ReturnCodes.NO_ERROR) { return ret_code; }

            FanData = BitConverter.ToUInt16(CmdData.ReceivedData, 0);

            return ret_code;
        }

        public virtual int GetFanSpeedRPM(ref ushort FanData)
        {
            AEBusCmdData CmdData = new AEBusCmdData((byte)ProtocolCommandCodes.GETBRDPARM);

            CmdData.WriteByte(0x02);

            int ret_code = Comm.Execute(CmdData);
            if (ret_code != ReturnCodes.NO_ERROR) { return ret_code; }

            FanData = BitConverter.ToUInt16(CmdData.ReceivedData, 0);

            return ret_code;
        }

        public virtual int GetCommCardAppRevisionNumber(ref string revisionNum)
        {
            AEBusCmdData CmdData = new AEBusCmdData((byte)ProtocolCommandCodes.GETREVNUM);

            // The revision getters use GETREVNUM with selectors 0x06, 0x07 and 0x08, which do not
            // match the GETFWNUM selectors of the matching firmware-number getters.
            CmdData.WriteByte(0X06);   // App Rev

            int ret_code = Comm.Execute(CmdData);
            if (ret_code != ReturnCodes.NO_ERROR) { return ret_code; }

            revisionNum = Encoding.Default.GetString(CmdData.ReceivedData, 0, CmdData.ReceivedDataLength).Trim();

            return ret_code;
        }

        public virtual int GetCommCardBootloaderRevisionNumber(ref string revisionNum)
        {
            AEBusCmdData CmdData = new AEBusCmdData((byte)ProtocolCommandCodes.GETREVNUM);

            CmdData.WriteByte(0X07);   // Bootloader Rev

            int ret_code = Comm.Execute(CmdData);
            if (ret_code != ReturnCodes.NO_ERROR) { return ret_code; }

            revisionNum = Encoding.Default.GetString(CmdData.ReceivedData, 0, CmdData.ReceivedDataLength).Trim();

            return ret_code;
        }

        public virtual int GetCommCardFPGARevisionNumber(ref string revisionNum)
        {
            AEBusCmdData CmdData = new AEBusCmdData((byte)ProtocolCommandCodes.GETREVNUM);

            CmdData.WriteByte(0X08);   // FPGA Rev

            int ret_code = Comm.Execute(CmdData);
            if (ret_code != ReturnCodes.NO_ERROR) { return ret_code; }

            revisionNum = Encoding.Default.GetString(CmdData.ReceivedData, 0, CmdData.ReceivedDataLength).Trim();
            
            return ret_code;
        }

        public override int GetCSRDescription(byte csrCode, ref string csrDescription)
        {
            // A cached description is returned without touching the bus.
            if (CSRDescriptions.Keys.Contains(csrCode))
            {
                csrDescription = CSRDescriptions[csrCode];
                return ReturnCodes.NO_ERROR;
            }

            // "Unknown CSR" is cached before the query. If the query fails, that placeholder stays
            // cached, and later calls for the same code return it with NO_ERROR and no retry.
            csrDescription = "Unknown CSR";
            CSRDescriptions[csrCode] = csrDescription;

            AEBusCmdData CmdData = new AEBusCmdData((byte)ProtocolCommandCodes.GETCSLIST);

            // The request is three bytes: 0x61, the CSR code, then 0x00.
            CmdData.WriteByte(0x61);
            CmdData.WriteByte(csrCode);
            CmdData.WriteByte(0x00);

            int ret_code = Comm.Execute(CmdData);
            if (ret_code != ReturnCodes.NO_ERROR) { return ret_code; }

            csrDescription = Encoding.Default.GetString(CmdData.ReceivedData, 0, CmdData.ReceivedDataLength).Trim();
            // On success the device text replaces the placeholder in the cache.
            CSRDescriptions[csrCode] = csrDescription;
            return ret_code;
        }

        public virtual int GetIndividualSystemStatistic(ushort index, ref ushort lastIndex, ref uint value, ref string description)
        {
            AEBusCmdData CmdData = new AEBusCmdData((byte)ProtocolCommandCodes.GETSYSSTAT);

            // A GETSYSSTAT request is the word 0x0004 followed by the 16-bit statistic index.
            CmdData.WriteUShort(0x0004);
            CmdData.WriteUShort(index);

            int ret_code = Comm.Execute(CmdData);
            if (ret_code != ReturnCodes.NO_ERROR) { return ret_code; }
            // The reply needs an 8-byte header, or -1 is returned and the ref values are left
            // unchanged. Bytes 2–3 hold the last valid index, bytes 4–7 the value, and the rest
            // the description.
            if (CmdData.ReceivedDataLength < 8) { return -1; }

            lastIndex = BitConverter.ToUInt16(CmdData.ReceivedData, 2);
            value = BitConverter.ToUInt32(CmdData.ReceivedData, 4);
            // The description is not trimmed here; GetSystemStatisticsStrings only checks it for
            // blank text.
            description = Encoding.Default.GetString(CmdData.ReceivedData, 8, CmdData.ReceivedDataLength - 8);
            return ret_code;
        }

        public virtual int GetSystemStatisticsCount(ref ushort StatisticsCount)
        {
            AEBusCmdData CmdData = new AEBusCmdData((byte)ProtocolCommandCodes.GETSYSSTAT);

            CmdData.WriteUShort(0x0004);
            // Queries index 1 and reads only the last-index field at offset 2, so the count is the
            // highest index the device reports.
            CmdData.WriteUShort(0x0001);

            int ret_code = Comm.Execute(CmdData);
            if (ret_code != ReturnCodes.NO_ERROR) { return ret_code; }

            StatisticsCount = BitConverter.ToUInt16(CmdData.ReceivedData, 2);
            return ret_code;
        }
        public override int GetSystemStatisticsDefinition(byte index, ref string description)
        {
            // Descriptions are cached per byte index, so the value is not re-read from the device
            // after the first success.
            if (systemStatisticsDescriptions.ContainsKey(index))
            {
                description = systemStatisticsDescriptions[index];
                return ReturnCodes.NO_ERROR;
            }

            AEBusCmdData CmdData = new AEBusCmdData((byte)ProtocolCommandCodes.GETSYSSTAT);

            CmdData.WriteUShort(0x0004);
            // The byte index is widened to a 16-bit word in the same request layout that
            // GetIndividualSystemStatistic uses.
            CmdData.WriteUShort(index);

            int ret_code = Comm.Execute(CmdData);
            if (ret_code != ReturnCodes.NO_ERROR) { return ret_code; }

            description = Encoding.Default.GetString(CmdData.ReceivedData, 0, CmdData.ReceivedDataLength);
            // Drops the 8-character header (last index and value) so only the text remains. Unlike
            // the CSR lookup, nothing is cached when the query fails.
            description = description.Substring(8);

            systemStatisticsDescriptions[index] = description;

            return ret_code;
        }
    }

}
