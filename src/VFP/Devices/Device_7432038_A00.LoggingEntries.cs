/*
 * Supplies the table of readings that this generator model exposes for logging, as one part of a
 * device class that implements many feature interfaces. The inherited LoggingEntries list is the
 * only state it touches, and AppStatus.VFP_MODE is the only input it reads. For each entry,
 * whatever consumes LoggingEntries calls the fetch delegate to get raw bytes from the device, then
 * hands those bytes to the parse delegate, which turns them into one displayed value. The second
 * constructor argument labels where the value comes from: a command number alone for the shared
 * snapshot, or a command number, a dash and the first argument byte, as in "223-1".
 */
using System.Collections.Generic;
using System.Xml.Linq;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.Logging;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Readout;
using VFP.Forms.Monitor;
using VFP.Forms.SmithChart;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.TuningLog;
using VFP.Lib;


namespace VFP.Devices
{
    partial class Device_7432038_A00: AEDevice, IPowerOnOff, IControlMode, IRegulationMode, ISetpoint, IPowerReadoutSingleDualPulsing, IFrequencyReadoutSingleDualPulsing, IExternalReadbackBias, IUnitInfo, IFenneRo, IProcessStatus, IGeneratorReadings, IFaultsWarningsNoClear, IBasicViewStandard, IFrequencyBasic, ITuningParameters, IGammaThreshold, IFrequencyStep, IFrequencyStepGain, ITuningStep, IPulsingModeMinimal, IPulsingParametersMinimal, IPulsingOutputMinimal, IPowerLimits, ISetPointRamping, IWatchdog, INetworkBasic, IPINReadOnly, IAutoRun, IPINEdit, IPerformanceMonitorStatistics, ILEDPanelMinusCalibration, IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration, ILoopOperationSendOnlyRFBiasDrive, IDACSlider, IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IMeasurementOnboardADC, IMeasurementData, IMeasurementCorrectionFactors, IRegisterEditor, IThermistorDCRFColdplateHeatedAmbient, IThermistorDeltaTemperature, IThermistorResistanceCorrection, IOutputLatchData, IInputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, ISerialPort, IRealTimeClock, IEEPROMDigitalSignature, IEEPROM, ILogging, ISmithChart, IMonitor, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, ISweepLog, ITuningLog, IEasyButton
    {
        /// <summary>
        /// This method builds the set of readings logged for this generator model. It picks one of
        /// two fixed lists according to AppStatus.VFP_MODE when it runs, so a later mode
        /// change has no effect until it is called again. Each entry pairs a display name and a
        /// source label with a delegate that fetches raw data and another that parses one value
        /// from it at a fixed byte offset and type. Many entries share one fetch delegate and
        /// differ only in offset, so the parse offsets, not the order of entries, decide which
        /// value each name shows. The method is virtual, so a derived device can replace the whole
        /// set. An override that does not call this one has to assign LoggingEntries itself.
        /// </summary>
        protected override void SetupLoggingEntries()
        {
            // LoggingEntries must already be non-null here, or Clear throws a
            // NullReferenceException. Both branches below then assign a new list, so Clear only
            // matters to code still holding the old list instance: that list is left empty rather
            // than keeping stale entries. Adding entries before this line would be pointless,
            // because they would be lost. Entries added to the old list after this point are not
            // seen through LoggingEntries.
            LoggingEntries.Clear();
            
            // The AE branch reads the snapshot "222" at offsets up to 127. The last entry is an
            // int at 124, so it covers bytes 124 to 127, and the reply must be at least 128 bytes
            // long. Bytes 88 to 103 are never read. Regulation Mode sits at 28 and Control Mode at
            // 29 here, unlike the other branch. Each "182-2", "207-9" or "223-x" entry has its own
            // lambda that builds a fresh argument array on every call. Siblings differ only in the
            // offset they parse from that reply, such as the three line voltages at 0, 2 and 4.
            // Temperatures use command 228 with one selector byte. The selector is 0, 2, 3, 4 or
            // 5, never 1, and new byte[1] is a single zero byte, matching "228-0".
            if (AppStatus.VFP_MODE == VFPMode.AE)
                LoggingEntries = new List<LoggingEntry>
                {
                    new LoggingVariable("Forward Power", "222",
                                         LoggingGetVarData_Snapshot,
                                         data => LoggingParseVarData_PowerSnapshot(data, 0)
                    ),
                    new LoggingVariable("Reflected Power", "222",
                                         LoggingGetVarData_Snapshot,
                                         data => LoggingParseVarData_PowerSnapshot(data, 2)
                    ),
                    new LoggingVariable("Delivered Power", "222",
                                         LoggingGetVarData_Snapshot,
                                         data => LoggingParseVarData_PowerSnapshot(data, 4)
                    ),
                    new LoggingVariable("Setpoint", "222",
                                         LoggingGetVarData_Snapshot,
                                         data => LoggingParseVarData_PowerSnapshot(data, 6)
                    ),

                    new LoggingVariable("Real Impedance (R)", "222",
                                         LoggingGetVarData_Snapshot,
                                         data => LoggingParseVarData_ImpedanceSnapshot(data, 8)
                    ),
                    new LoggingVariable("Reactive Impedance (X)", "222",
                                         LoggingGetVarData_Snapshot,
                                         data => LoggingParseVarData_ImpedanceSnapshot(data, 12)
                    ),
                    new LoggingVariable("Actual Frequency (KHz)", "222",
                                         LoggingGetVarData_Snapshot,
                                         data => LoggingParseVarData_Standard(data, 16, typeof(uint))
                    ),
                    new LoggingVariable("Regulation Mode", "222",
                                         LoggingGetVarData_Snapshot,
                                         data => LoggingParseVarData_Standard(data, 28, typeof(byte))
                    ),
                    new LoggingVariable("Process Status 1", "222",
                                         LoggingGetVarData_Snapshot,
                                         data => LoggingParseVarData_Standard(data, 20, typeof(byte))
                    ),
                    new LoggingVariable("Process Status 2", "222",
                                         LoggingGetVarData_Snapshot,
                                         data => LoggingParseVarData_Standard(data, 21, typeof(byte))
                    ),
                    new LoggingVariable("Process Status 3", "222",
                                         LoggingGetVarData_Snapshot,
                                         data => LoggingParseVarData_Standard(data, 22, typeof(byte))
                    ),
                    new LoggingVariable("Process Status 4", "222",
                                         LoggingGetVarData_Snapshot,
                                         data => LoggingParseVarData_Standard(data, 23, typeof(byte))
                    ),
                    new LoggingVariable("Control Loop Status", "222",
                                         LoggingGetVarData_Snapshot,
                                         data => LoggingParseVarData_Standard(data, 26, typeof(ushort))
                    ),
                    new LoggingVariable("Control Mode", "222",
                                         LoggingGetVarData_Snapshot,
                                         data => LoggingParseVarData_Standard(data, 29, typeof(byte))
                    ),
                    new LoggingVariable("User Card Input Latch", "222",
                                         LoggingGetVarData_Snapshot,
                                         data => LoggingParseVarData_Standard(data, 30, typeof(byte))
                    ),
                    new LoggingVariable("User Card Output Latch", "222",
                                         LoggingGetVarData_Snapshot,
                                         data => LoggingParseVarData_Standard(data, 31, typeof(byte))
                    ),
                    new LoggingVariable("User Card DAC 1 State: CH 0", "222",
                                         LoggingGetVarData_Snapshot,
                                         data => LoggingParseVarData_Standard(data, 32, typeof(ushort))
                    ),
                    new LoggingVariable("User Card DAC 1 State: CH 1", "222",
                                         LoggingGetVarData_Snapshot,
                                         data => LoggingParseVarData_Standard(data, 34, typeof(ushort))
                    ),
                    new LoggingVariable("User Card DAC 1 State: CH 2", "222",
                                         LoggingGetVarData_Snapshot,
                                         data => LoggingParseVarData_Standard(data, 36, typeof(ushort))
                    ),
                    new LoggingVariable("User Card DAC 1 State: CH 3", "222",
                                         LoggingGetVarData_Snapshot,
                                         data => LoggingParseVarData_Standard(data, 38, typeof(ushort))
                    ),

                    new LoggingVariable("Motherboard Onboard ADC 1: CH 0", "222",
                                         LoggingGetVarData_Snapshot,
                                         data => LoggingParseVarData_Standard(data, 40, typeof(ushort))
                    ),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 1", "222",
                                         LoggingGetVarData_Snapshot,
                                         data => LoggingParseVarData_Standard(data, 42, typeof(ushort))
                    ),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 2", "222",
                                         LoggingGetVarData_Snapshot,
                                         data => LoggingParseVarData_Standard(data, 44, typeof(ushort))
                    ),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 3", "222",
                                         LoggingGetVarData_Snapshot,
                                         data => LoggingParseVarData_Standard(data, 46, typeof(ushort))
                    ),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 4", "222",
                                         LoggingGetVarData_Snapshot,
                                         data => LoggingParseVarData_Standard(data, 48, typeof(ushort))
                    ),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 5", "222",
                                         LoggingGetVarData_Snapshot,
                                         data => LoggingParseVarData_Standard(data, 50, typeof(ushort))
                    ),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 6", "222",
                                         LoggingGetVarData_Snapshot,
                                         data => LoggingParseVarData_Standard(data, 52, typeof(ushort))
                    ),
                    new LoggingVariable("Motherboard Onboard ADC 1: CH 7", "222",
                                         LoggingGetVarData_Snapshot,
                                         data => LoggingParseVarData_Standard(data, 54, typeof(ushort))
                    ),

                    new LoggingVariable("DC Section ADC2: CH 0", "222",
                                         LoggingGetVarData_Snapshot,
                                         data => LoggingParseVarData_Standard(data, 56, typeof(ushort))
                    ),
                    new LoggingVariable("DC Section ADC2: CH 1", "222",
                                         LoggingGetVarData_Snapshot,
                                         data => LoggingParseVarData_Standard(data, 58, typeof(ushort))
                    ),
                    new LoggingVariable("DC Section ADC2: CH 2", "222",
                                         LoggingGetVarData_Snapshot,
                                         data => LoggingParseVarData_Standard(data, 60, typeof(ushort))
                    ),
                    new LoggingVariable("DC Section ADC2: CH 3", "222",
                                         LoggingGetVarData_Snapshot,
                                         data => LoggingParseVarData_Standard(data, 62, typeof(ushort))
                    ),
                    new LoggingVariable("DC Section ADC2: CH 4", "222",
                                         LoggingGetVarData_Snapshot,
                                         data => LoggingParseVarData_Standard(data, 64, typeof(ushort))
                    ),
                    new LoggingVariable("DC Section ADC2: CH 5", "222",
                                         LoggingGetVarData_Snapshot,
                                         data => LoggingParseVarData_Standard(data, 66, typeof(ushort))
                    ),
                    new LoggingVariable("DC Section ADC2: CH 6", "222",
                                         LoggingGetVarData_Snapshot,
                                         data => LoggingParseVarData_Standard(data, 68, typeof(ushort))
                    ),
                    new LoggingVariable("DC Section ADC2: CH 7", "222",
                                         LoggingGetVarData_Snapshot,
                                         data => LoggingParseVarData_Standard(data, 70, typeof(ushort))
                    ),

                    new LoggingVariable("User Card ADC: CH 0", "222",
                                         LoggingGetVarData_Snapshot,
                                         data => LoggingParseVarData_Standard(data, 72, typeof(ushort))
                    ),
                    new LoggingVariable("User Card ADC: CH 1", "222",
                                         LoggingGetVarData_Snapshot,
                                         data => LoggingParseVarData_Standard(data, 74, typeof(ushort))
                    ),
                    new LoggingVariable("User Card ADC: CH 2", "222",
                                         LoggingGetVarData_Snapshot,
                                         data => LoggingParseVarData_Standard(data, 76, typeof(ushort))
                    ),
                    new LoggingVariable("User Card ADC: CH 3", "222",
                                         LoggingGetVarData_Snapshot,
                                         data => LoggingParseVarData_Standard(data, 78, typeof(ushort))
                    ),

                    new LoggingVariable("Diag DAC State: CH 0", "222",
                                         LoggingGetVarData_Snapshot,
                                         data => LoggingParseVarData_Standard(data, 80, typeof(ushort))
                    ),
                    new LoggingVariable("Diag DAC State: CH 1", "222",
                                         LoggingGetVarData_Snapshot,
                                         data => LoggingParseVarData_Standard(data, 82, typeof(ushort))
                    ),
                    new LoggingVariable("Diag DAC State: CH 2", "222",
                                         LoggingGetVarData_Snapshot,
                                         data => LoggingParseVarData_Standard(data, 84, typeof(ushort))
                    ),
                    new LoggingVariable("Diag DAC State: CH 3", "222",
                                         LoggingGetVarData_Snapshot,
                                         data => LoggingParseVarData_Standard(data, 86, typeof(ushort))
                    ),

                    new LoggingVariable("Measurement ADC: CH 0", "222",
                                         LoggingGetVarData_Snapshot,
                                         data => LoggingParseVarData_Standard(data, 104, typeof(ushort))
                    ),
                    new LoggingVariable("Measurement ADC: CH 1", "222",
                                         LoggingGetVarData_Snapshot,
                                         data => LoggingParseVarData_Standard(data, 106, typeof(ushort))
                    ),
                    new LoggingVariable("Measurement ADC: CH 2", "222",
                                         LoggingGetVarData_Snapshot,
                                         data => LoggingParseVarData_Standard(data, 108, typeof(ushort))
                    ),
                    new LoggingVariable("Measurement ADC: CH 3", "222",
                                         LoggingGetVarData_Snapshot,
                                         data => LoggingParseVarData_Standard(data, 110, typeof(ushort))
                    ),

                    new LoggingVariable("Corrected Voltage - Reflected Q", "222",
                                         LoggingGetVarData_Snapshot,
                                         data => LoggingParseVarData_Standard(data, 112, typeof(int))
                    ),
                    new LoggingVariable("Corrected Voltage - Reflected I", "222",
                                         LoggingGetVarData_Snapshot,
                                         data => LoggingParseVarData_Standard(data, 116, typeof(int))
                    ),
                    new LoggingVariable("Corrected Voltage - Forward Q", "222",
                                         LoggingGetVarData_Snapshot,
                                         data => LoggingParseVarData_Standard(data, 120, typeof(int))
                    ),
                    new LoggingVariable("Corrected Voltage - Forward I", "222",
                                         LoggingGetVarData_Snapshot,
                                         data => LoggingParseVarData_Standard(data, 124, typeof(int))
                    ),

                    new LoggingVariable("Corrected Power - Reflected Q", "182-2",
                                         () => LoggingGetVarData_CmdStandard(182, new byte[] {2}),
                                         data => LoggingParseVarData_Standard(data, 0, typeof(int))
                    ),
                    new LoggingVariable("Corrected Power - Reflected I", "182-2",
                                         () => LoggingGetVarData_CmdStandard(182, new byte[] {2}),
                                         data => LoggingParseVarData_Standard(data, 4, typeof(int))
                    ),
                    new LoggingVariable("Corrected Power - Forward Q", "182-2",
                                         () => LoggingGetVarData_CmdStandard(182, new byte[] {2}),
                                         data => LoggingParseVarData_Standard(data, 8, typeof(int))
                    ),
                    new LoggingVariable("Corrected Power - Forward I", "182-2",
                                         () => LoggingGetVarData_CmdStandard(182, new byte[] {2}),
                                         data => LoggingParseVarData_Standard(data, 12, typeof(int))
                    ),
                    
                    new LoggingVariable("Phase 1 Line Voltage", "207-9",
                                         () => LoggingGetVarData_CmdStandard(207, new byte[] {9, 0, 0, 0}),
                                         data => LoggingParseVarData_Standard(data, 0, typeof(ushort))
                    ),
                    new LoggingVariable("Phase 2 Line Voltage", "207-9",
                                         () => LoggingGetVarData_CmdStandard(207, new byte[] {9, 0, 0, 0}),
                                         data => LoggingParseVarData_Standard(data, 2, typeof(ushort))
                    ),
                    new LoggingVariable("Phase 3 Line Voltage", "207-9",
                                         () => LoggingGetVarData_CmdStandard(207, new byte[] {9, 0, 0, 0}),
                                         data => LoggingParseVarData_Standard(data, 4, typeof(ushort))
                    ),
                    
                    new LoggingVariable("Warnings", "223-2",
                                         () => LoggingGetVarData_CmdStandard(223, new byte[] {2}),
                                         data => LoggingParseVarData_CodeList(data)
                    ),
                    new LoggingVariable("Faults", "223-1",
                                         () => LoggingGetVarData_CmdStandard(223, new byte[] {1}),
                                         data => LoggingParseVarData_CodeList(data)
                    ),

                    new LoggingVariable("Coldplate Temperature(°C)", "228-0", 
                                         () => LoggingGetVarData_CmdStandard(228, new byte[1]),
                                         data => LoggingParseVarData_Temperatures(data, 0)
                    ),
                    new LoggingVariable("Aux Coldplate Thermistor Temperature", "228-2", 
                                         () => LoggingGetVarData_CmdStandard(228, new byte[]{2}),
                                         data => LoggingParseVarData_Temperatures(data, 0)
                    ),
                    new LoggingVariable("Aux Cap Bank Thermistor Temperature", "228-3", 
                                         () => LoggingGetVarData_CmdStandard(228, new byte[]{3}),
                                         data => LoggingParseVarData_Temperatures(data, 0)
                    ),

                    new LoggingVariable("Aux Board Temperature", "228-4", 
                                         () => LoggingGetVarData_CmdStandard(228, new byte[]{4}),
                                         data => LoggingParseVarData_Temperatures(data, 0)
                    ),
                    new LoggingVariable("Logic Board Temperature", "228-5", 
                                         () => LoggingGetVarData_CmdStandard(228, new byte[]{5}),
                                         data => LoggingParseVarData_Temperatures(data, 0)
                    ),
                };
            else
            {
                // Every other mode falls here, including any VFPMode value added later, and gets a
                // smaller set built on snapshot "219". Its layout shares offsets 0 to 23 with the
                // AE snapshot: powers at 0, 2, 4 and 6, impedance at 8 and 12, frequency at 16 and
                // status bytes at 20 to 23. Regulation Mode then moves to 24 and Control Mode to
                // 25, so the highest byte read is 25 and a reply of at least 26 bytes is needed.
                // Entries cannot be copied between the two lists unchanged, because a shared name
                // may point at a different offset. No ADC, DAC, latch, corrected-value or
                // line-voltage entries exist here, and only the "228-0" temperature is logged.
                LoggingEntries = new List<LoggingEntry>
                {
                    new LoggingVariable("Forward Power", "219",
                                         LoggingGetVarData_Snapshot,
                                         data => LoggingParseVarData_PowerSnapshot(data, 0)
                    ),
                    new LoggingVariable("Reflected Power", "219", 
                                         LoggingGetVarData_Snapshot,
                                         data => LoggingParseVarData_PowerSnapshot(data, 2)
                    ),
                    new LoggingVariable("Delivered Power", "219", 
                                         LoggingGetVarData_Snapshot,
                                         data => LoggingParseVarData_PowerSnapshot(data, 4)
                    ),
                    new LoggingVariable("Setpoint", "219", 
                                         LoggingGetVarData_Snapshot,
                                         data => LoggingParseVarData_PowerSnapshot(data, 6)
                    ),

                    new LoggingVariable("Real Impedance (R)", "219",
                                         LoggingGetVarData_Snapshot,
                                         data => LoggingParseVarData_ImpedanceSnapshot(data, 8)
                    ),
                    new LoggingVariable("Reactive Impedance (X)", "219", 
                                         LoggingGetVarData_Snapshot,
                                         data => LoggingParseVarData_ImpedanceSnapshot(data, 12)
                    ),
                    new LoggingVariable("Actual Frequency (KHz)", "219", 
                                         LoggingGetVarData_Snapshot,
                                         data => LoggingParseVarData_Standard(data, 16, typeof(uint))
                    ),
                    new LoggingVariable("Regulation Mode", "219", 
                                         LoggingGetVarData_Snapshot,
                                         data => LoggingParseVarData_Standard(data, 24, typeof(byte))
                    ),
                    new LoggingVariable("Process Status 1", "219", 
                                         LoggingGetVarData_Snapshot,
                                         data => LoggingParseVarData_Standard(data, 20, typeof(byte))
                    ),
                    new LoggingVariable("Process Status 2", "219", 
                                         LoggingGetVarData_Snapshot,
                                         data => LoggingParseVarData_Standard(data, 21, typeof(byte))
                    ),
                    new LoggingVariable("Process Status 3", "219", 
                                         LoggingGetVarData_Snapshot,
                                         data => LoggingParseVarData_Standard(data, 22, typeof(byte))
                    ),
                    new LoggingVariable("Process Status 4", "219", 
                                         LoggingGetVarData_Snapshot,
                                         data => LoggingParseVarData_Standard(data, 23, typeof(byte))
                    ),
                    new LoggingVariable("Control Mode", "219", 
                                         LoggingGetVarData_Snapshot,
                                         data => LoggingParseVarData_Standard(data, 25, typeof(byte))
                    ),

                    new LoggingVariable("Warnings", "223-2",
                                         () => LoggingGetVarData_CmdStandard(223, new byte[] {2}),
                                         data => LoggingParseVarData_CodeList(data)
                    ),
                    new LoggingVariable("Faults", "223-1",
                                         () => LoggingGetVarData_CmdStandard(223, new byte[] {1}),
                                         data => LoggingParseVarData_CodeList(data)
                    ),

                    new LoggingVariable("Coldplate Temperature(°C)", "228-0", 
                                        () => LoggingGetVarData_CmdStandard(228, new byte[1]),
                                        data => LoggingParseVarData_Temperatures(data, 0)
                    ),
                };
            }
        }
    }
}
