using AECommLibrary;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using VFP.Forms.Configuration;

namespace VFP.Devices
{
    using Forms.Main.Readout;
    using Forms.Main.Input;
    using Forms.Main.Info;
    using Forms.Main;
    using Forms.Configuration.SerialPort;
    using Forms.Configuration.Network;
    using Forms.Configuration.Watchdog;
    using Forms.Configuration.PIN;
    using Forms.Configuration.ArcManagement;
    using Forms.Configuration.CEX;
    using Forms.Configuration.IMD;
    using Forms.Configuration.Pulsing;
    using Forms.Configuration.Frequency;
    using Forms.Configuration.UserCard;
    using Forms.Configuration.Limits;
    using Forms.Configuration.DualPulsing;
    using Forms.Configuration.General;
    using Forms.Configuration.SetpointRamping;
    using Forms.Configuration.RTC;
    using Forms.Configuration.Recipe;
    using Forms.Configuration.ConfigFile;
    using Forms.Configuration.SyncTech;
    using Forms.SmithChart;
    using Forms.Logging;
    using Forms.Monitor;
    using Forms.Statistics;
    using Forms.FastDAQ;
    using Forms.Technical.PIN;
    using Forms.Technical.ControlLoop;
    using Forms.Technical.SPIBusADCData;
    using Forms.Technical.Measurement;
    using Forms.Technical.UserCard;
    using Forms.Technical.Thermistor;
    using Forms.Technical.DMA;
    using Forms.Technical.MaskedFaults;
    using Forms.Technical.PerformanceMonitor;
    using Forms.Technical.Fan;
    using Forms.Technical.LEDPanel;
    using Forms.Technical.DCSection;
    using Forms.Technical.CEX;
    using Forms.Technical.DCFaultLog;
    using Forms.EEPROM;
    using Forms.TuningLog;
    using Forms.SweepLog;
    using Forms.ResetStatistics;
    using Forms.DataLogging;
    using Forms.ConfigFileEditor;
    using Forms.EasyButton;
    using Forms.AutoRun;

    partial class Device_7434730_A00 :
        AEDevice
        , IPowerOnOff
        , IFrequencyReadoutSingleDualPulsing
        , IPowerReadoutDualPulsingDeliveredOnly
        , IOutputVoltageCurrentDualPulsingControl
        , IRegulationModeMultiLevelPulsing
        , IRegulationMode
        , IControlMode
        , ISetpoint
        , ISetpointDualLevelPulsing
        , IExternalReadbackBias
        , IUnitInfo
        , IGeneratorReadings
        , IFenneRo
        , IProcessStatus
        , IFaultsWarnings
        , IBasicViewDualPulsing
        , IBasicViewStandard
        , ISerialPort
        , INetwork
        , IWatchdog
        , IPowerLimitsCorrectionCoeffUserMemoryMode
        , IPowerLimitsCorrectionCoeff
        , IPowerLimits
        , ISetPointRampingMultiLevelPulsing
        , IRampingMemoryConfigurationMode
        , IRampingMemoryMode
        , IRealTimeClock
        , IRecipe
        , IEditRecipeDualPulsing
        , IEditRecipe
        , IPINReadOnly
        , IArcConfiguration
        , IArcStatus
        , ICexControl
        , IIMDControl
        , IPulsingMode
        , IPulsingParametersSimultaneousSend
        , IPulsingParameters
        , ISyncDelayDualPulsing
        , ISlaveDualPulsing
        , IPulsingOutput
        , IPulsingRamp
        , IPulseMeasurementDelays
        , IPulsingCapabilities
        , IMeasuredPulsingParameters
        , IPulseWarningErrorThreshold
        , IPulseWarningFaultStatus
        , IPowerEdgeRampingDualPulsing
        , IFrequencyEdgeRampingDualPulsing
        , IFastIgnitionTuningStepBounds
        , IFastIgnitionTuning
        , IFastIgnition
        , IFrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsing
        , IFrequencyBasicMemoryAndRampingMultiLevelPulsing
        , IFrequencyBasicAndMemoryModeMultiLevelPulsing
        , IFrequencyBasicMultiLevelPulsing
        , IFrequencyBasic
        , ITuningParametersDualLevelPulsing
        , IGammaThresholdMultiLevelPulsing
        , IIgnitionMode
        , IFrequencyStepMultiLevelPulsing
        , IFrequencyStep
        , IFrequencyStepGain
        , IFrequencyTuningModeVarToFixedSolo
        , IFrequencyTuningMode
        , IFrequencyTuningMaskTimeMultiLevelPulsing
        , ISweepParametersFreqStepDirectionMultiLevelPulsing
        , IFrequencySkip
        , IConfigurableIgnitionTuneDelayModeMultiLevelPulsing
        , IConfigurableIgnitionMultiLevelPulsing
        , IModelBasedMultiLevelPulsingDetuneTenths
        , IModelBasedMultiLevelPulsing
        , IModelBasedMultiLevelPulsingAE
        , IUserReadbackFilterConfig
        , IUserCardLowScale
        , IUserCardConfiguration
        , IDualPulsingParamConsolidated
        , ISetpointChangeMaskTime
        , IUnlockedFaultLatchState
        , IDeviceConfig
        , ISyncTech
        , ISmithChart
        , ILogging
        , IMonitor
        , IStatisticsDisplay
        , IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow
        , IStatisticsParametersDualPulsingAcquisitionPercentMode
        , IFastDAQ
        , IPINEdit
        , ILoopOperation
        , IDACSlider
        , IMotherboardOnboardADC
        , IMainBoostADC
        , IBuckADC
        , IRFControlADC
        , IMeasurementData
        , IMeasurementCorrectionFactors
        , IUserCardBase
        , IInputLatchData
        , IOutputLatchData
        , IUserCardSetpointInput
        , IUserCardDCBiasInput
        , IForwardPowerDAC
        , IReflectedPowerDAC
        , IDeliveredPowerDAC
        , IColdplateWaterThermistor
        , IBoostThermistor
        , IBuckThermistor
        , IRFControlThermistor
        , IRegisterEditorDualPulsing
        , IDCSectionFPGA
        , IMaskedFaultsNVSetState
        , IMaskedFaultsNV
        , IPerformanceMonitorStatistics
        , IFanOperation4
        , IFanSpeed4SingleCommand
        , IFanAirFlow
        , ILEDPanel
        , IACLine3Phase
        , IDCVoltageCurrent
        , IPhaseOffsetCalibration
        , IOutputAmplitudeScaleFactor
        , IOutputPhaseCalibrationValue
        , IDCFaultLog
        , IEEPROMDigitalSignature
        , IEEPROM
        , ITuningLogDualPulsing
        , ITuningLog
        , ISweepLog
        , IResetStatistics
        , IDataLogging
        , IInternalLogging
        , ILoggingEvent
        , ICommunicationLogging
        , IConfigFile
        , IEasyButtonConfigFile
        , IEasyButton
        , IAutoRunDualPulsing
        , IAutoRun

    {
        #region Device Information

        #region Revision numbers
        /// <summary>
        /// Gets the current DC Control main FPGA firmware revision number.
        /// </summary>
        /// <param name="revisionNum">revision number</param>
        /// <returns>
        ///     0 (zero)        no error<br/>
        ///     not zero        command error or did not respond<br/>
        /// </returns>
        public virtual int GetDCControlMainFPGARevisionNumber(ref string revisionNum)
        {
            AEBusCmdData busCmd = new AEBusCmdData(CmdMasterBER.RevisionNumbers);

            // The selector byte after the revision command picks which revision is returned; this
            // one requests the main FPGA.
            busCmd.WriteByte(9);

            int result = Comm.Execute(busCmd, true);

            if (result != 0)
            {
                return result;
            }

            // The reply is decoded with the system's default code page and trimmed. On failure
            // revisionNum keeps the value the caller passed in.
            revisionNum = (System.Text.Encoding.Default.GetString(busCmd.ReceivedData,
                                                                   0,
                                                                   busCmd.ReceivedDataLength)).Trim();
            return result;
        }

        /// <summary>
        /// Gets the current DC Control Boost FPGA firmware revision number.
        /// </summary>
        /// <param name="revisionNum">revision number</param>
        /// <returns>
        ///     0 (zero)        no error<br/>
        ///     not zero        command error or did not respond<br/>
        /// </returns>
        public virtual int GetDCControlBoostFPGARevisionNumber(ref string revisionNum)
        {
            AEBusCmdData busCmd = new AEBusCmdData(CmdMasterBER.RevisionNumbers);

            busCmd.WriteByte(10);

            int result = Comm.Execute(busCmd, true);

            if (result != 0)
            {
                return result;
            }

            revisionNum = (System.Text.Encoding.Default.GetString(busCmd.ReceivedData,
                                                                   0,
                                                                   busCmd.ReceivedDataLength)).Trim();
            return result;
        }

        /// <summary>
        /// Gets the current DC Control Buck FPGA firmware revision number.
        /// </summary>
        /// <param name="revisionNum">revision number</param>
        /// <returns>
        ///     0 (zero)        no error<br/>
        ///     not zero        command error or did not respond<br/>
        /// </returns>
        public virtual int GetDCControlBuckFPGARevisionNumber(ref string revisionNum)
        {
            AEBusCmdData busCmd = new AEBusCmdData(CmdMasterBER.RevisionNumbers);

            busCmd.WriteByte(11);

            int result = Comm.Execute(busCmd, true);

            if (result != 0)
            {
                return result;
            }

            revisionNum = (System.Text.Encoding.Default.GetString(busCmd.ReceivedData,
                                                                   0,
                                                                   busCmd.ReceivedDataLength)).Trim();
            return result;
        }

        /// <summary>
        /// Gets the current front panel application revision number.
        /// </summary>
        /// <param name="revisionNum">revision number</param>
        /// <returns>
        ///     0 (zero)        no error<br/>
        ///     not zero        command error or did not respond<br/>
        /// </returns>
        public virtual int GetFrontPanelApplicationRevisionNumber(ref string revisionNum)
        {
            AEBusCmdData busCmd = new AEBusCmdData(CmdMasterBER.RevisionNumbers);

            busCmd.WriteByte(13);

            int result = Comm.Execute(busCmd, true);

            if (result != 0)
            {
                return result;
            }

            revisionNum = (System.Text.Encoding.Default.GetString(busCmd.ReceivedData,
                                                                   0,
                                                                   busCmd.ReceivedDataLength)).Trim();
            return result;
        }

        /// <summary>
        /// Gets the front panel bootloader revision number.
        /// </summary>
        /// <param name="revisionNum">revision number</param>
        /// <returns>
        ///     0 (zero)        no error<br/>
        ///     not zero        command error or did not respond<br/>
        /// </returns>
        public virtual int GetFrontPanelBootloaderRevisionNumber(ref string revisionNum)
        {
            AEBusCmdData busCmd = new AEBusCmdData(CmdMasterBER.RevisionNumbers);

            busCmd.WriteByte(14);

            int result = Comm.Execute(busCmd, true);

            if (result != 0)
            {
                return result;
            }

            revisionNum = (System.Text.Encoding.Default.GetString(busCmd.ReceivedData,
                                                                   0,
                                                                   busCmd.ReceivedDataLength)).Trim();
            return result;
        }

        /// <summary>
        /// Gets the configuration block 1 revision number.
        /// </summary>
        /// <param name="revisionNum">revision number</param>
        /// <returns>
        ///     0 (zero)        no error<br/>
        ///     not zero        command error or did not respond<br/>
        /// </returns>
        public virtual int GetConfigFile1RevisionNumber(ref string revisionNum)
        {
            AEBusCmdData busCmd = new AEBusCmdData(CmdMasterBER.RevisionNumbers);

            busCmd.WriteByte(15);

            int result = Comm.Execute(busCmd, true);

            if (result != 0)
            {
                return result;
            }

            revisionNum = (System.Text.Encoding.Default.GetString(busCmd.ReceivedData,
                                                                   0,
                                                                   busCmd.ReceivedDataLength)).Trim();
            return result;
        }

        /// <summary>
        /// Gets the configuration block 2 revision number.
        /// </summary>
        /// <param name="revisionNum">revision number</param>
        /// <returns>
        ///     0 (zero)        no error<br/>
        ///     not zero        command error or did not respond<br/>
        /// </returns>
        public virtual int GetConfigFile2RevisionNumber(ref string revisionNum)
        {
            AEBusCmdData busCmd = new AEBusCmdData(CmdMasterBER.RevisionNumbers);

            busCmd.WriteByte(16);

            int result = Comm.Execute(busCmd, true);

            if (result != 0)
            {
                return result;
            }

            revisionNum = (System.Text.Encoding.Default.GetString(busCmd.ReceivedData,
                                                                   0,
                                                                   busCmd.ReceivedDataLength)).Trim();
            return result;
        }

        /// <summary>
        /// Gets the com card configuration 1 revision number.
        /// </summary>
        /// <param name="revisionNum">revision number</param>
        /// <returns>
        ///     0 (zero)        no error<br/>
        ///     not zero        command error or did not respond<br/>
        /// </returns>
        public virtual int GetComCardConfig1RevisionNum(ref string revisionNum)
        {
            AEBusCmdData busCmd = new AEBusCmdData(CmdMasterBER.RevisionNumbers);

            busCmd.WriteByte(17);

            int result = Comm.Execute(busCmd, true);

            if (result != 0)
            {
                return result;
            }

            revisionNum = (System.Text.Encoding.Default.GetString(busCmd.ReceivedData,
                                                                   0,
                                                                   busCmd.ReceivedDataLength)).Trim();
            return result;
        }

        /// <summary>
        /// Gets the com card configuration 2 revision number.
        /// </summary>
        /// <param name="revisionNum">revision number</param>
        /// <returns>
        ///     0 (zero)        no error<br/>
        ///     not zero        command error or did not respond<br/>
        /// </returns>
        public virtual int GetComCardConfig2RevisionNum(ref string revisionNum)
        {
            AEBusCmdData busCmd = new AEBusCmdData(CmdMasterBER.RevisionNumbers);

            busCmd.WriteByte(18);

            int result = Comm.Execute(busCmd, true);

            if (result != 0)
            {
                return result;
            }

            revisionNum = (System.Text.Encoding.Default.GetString(busCmd.ReceivedData,
                                                                   0,
                                                                   busCmd.ReceivedDataLength)).Trim();
            return result;
        }
        #endregion

        #region ARC Configuration
        /// <summary>
        /// Gets the number of arc events allowed per run.<br/>
        /// Once this threshold is reached the unit will suppress RF for 10 seconds.
        /// </summary>
        /// <param name="events">number of arc events in 1 run</param>
        /// <returns>
        ///     0 (zero)        no error<br/>
        ///     not zero        command error or did not respond<br/>
        /// </returns>
        public virtual int GetArcEventsPerRun(out uint events)
        {
            // Preset so the out value is defined even when the command fails.
            events = 0;

            AEBusCmdData busCmd = new AEBusCmdData(CmdMasterBER.ARCManagement);  // Register 199

            busCmd.WriteByte(1);

            int result = Comm.Execute(busCmd, true);

            if (result != 0)
            {
                return result;
            }

            // The count is a 4-byte little-endian value, while most other arc settings are 2
            // bytes.
            events = BitConverter.ToUInt32(busCmd.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Gets the number of arc events allowed per second.<br/>
        /// Once this threshold is reached the unit will suppress RF for 10 seconds.
        /// </summary>
        /// <param name="events">number of arc events per second</param>
        /// <returns>
        ///     0 (zero)        no error<br/>
        ///     not zero        command error or did not respond<br/>
        /// </returns>
        public virtual int GetArcEventsPerSecond(out uint events)
        {
            events = 0;

            AEBusCmdData busCmd = new AEBusCmdData(CmdMasterBER.ARCManagement);  // Register 199

            busCmd.WriteByte(2);

            int result = Comm.Execute(busCmd, true);

            if (result != 0)
            {
                return result;
            }

            events = BitConverter.ToUInt32(busCmd.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Gets the ARC suppression time in seconds
        /// </summary>
        /// <param name="time">ARC suppression time in seconds</param>
        /// <returns>
        ///     0 (zero)        no error<br/>
        ///     not zero        command error or did not respond<br/>
        /// </returns>
        public virtual int GetArcSuppressionTime(out ushort time)
        {
            time = 0;

            AEBusCmdData busCmd = new AEBusCmdData(CmdMasterBER.ARCManagement);  // Register 199

            busCmd.WriteByte(3);

            int result = Comm.Execute(busCmd, true);

            if (result != 0)
            {
                return result;
            }

            // A 2-byte value, so the time can reach at most 65535 seconds.
            time = BitConverter.ToUInt16(busCmd.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Gets the arc reflected power detection mode.<br/>
        /// 0  - Reflected Power<br/>
        /// 1  - |Gamma|<br/>
        /// 2 - PwrDeliver
        /// </summary>
        /// <param name="mode">arc reflected power detection mode</param>
        /// <returns>
        ///     0 (zero)        no error<br/>
        ///     not zero        command error or did not respond<br/>
        /// </returns>
        public virtual int GetArcReflectedPowerDetectionMode(out ushort mode)
        {
            mode = 0;

            AEBusCmdData busCmd = new AEBusCmdData(CmdMasterBER.ARCManagement);  // Register 199

            busCmd.WriteByte(4);

            int result = Comm.Execute(busCmd, true);

            if (result != 0)
            {
                return result;
            }

            mode = BitConverter.ToUInt16(busCmd.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Gets the ARC External Input Mode<br/>.
        /// 0  - None<br/>.
        /// 1  - EXT_ARC inhibits ARC and clears outputs during positive polarity<br/>
        /// 2  - EXT_ARC inhibits ARC and clears outputs during negative polarity
        /// </summary>
        /// <param name="mode">ARC External Input Mode</param>
        /// <returns>
        ///     0 (zero)        no error<br/>
        ///     not zero        command error or did not respond<br/>
        /// </returns>
        public virtual int GetArcExternalInputMode(out ushort mode)
        {
            mode = 0;

            AEBusCmdData busCmd = new AEBusCmdData(CmdMasterBER.ARCManagement);  // Register 199

            busCmd.WriteByte(5);

            int result = Comm.Execute(busCmd, true);

            if (result != 0)
            {
                return result;
            }

            mode = BitConverter.ToUInt16(busCmd.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Gets the ARC RF Power state.
        /// </summary>
        /// <param name="state">ARC RF Power state</param>
        /// <returns>
        ///     0 (zero)        no error<br/>
        ///     not zero        command error or did not respond<br/>
        /// </returns>
        public virtual int GetArcRFPowerLatchState(out ushort state)
        {
            state = 0;

            AEBusCmdData busCmd = new AEBusCmdData(CmdMasterBER.ARCManagement);  // Register 199

            busCmd.WriteByte(6);

            int result = Comm.Execute(busCmd, true);

            if (result != 0)
            {
                return result;
            }

            state = BitConverter.ToUInt16(busCmd.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Gets the ARC output signal control<br/>.
        /// The output signals are Analog, Binary<br/> and <see cref="AEDevice">ALTEVEL</see>
        /// </summary>
        /// <param name="mode">ARC output control mode</param>
        /// <returns>
        ///     0 (zero)        no error<br/>
        ///     not zero        command error or did not respond<br/>
        /// </returns>
        public virtual int GetArcOutputSignalControl(out ushort mode)
        {
            mode = 0;

            AEBusCmdData busCmd = new AEBusCmdData(CmdMasterBER.ARCManagement);  // Register 199

            busCmd.WriteByte(7);

            int result = Comm.Execute(busCmd, true);

            if (result != 0)
            {
                return result;
            }

            mode = BitConverter.ToUInt16(busCmd.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Gets the ARC initial delay time (seconds).
        /// </summary>
        /// <param name="time">initial delay time in seconds</param>
        /// <returns>
        ///     0 (zero)        no error<br/>
        ///     not zero        command error or did not respond<br/>
        /// </returns>
        public virtual int GetArcInitialDelayTime(out ushort time)
        {
            time = 0;

            AEBusCmdData busCmd = new AEBusCmdData(CmdMasterBER.ARCManagement);  // Register 199

            busCmd.WriteByte(8);

            int result = Comm.Execute(busCmd, true);

            if (result != 0)
            {
                return result;
            }

            time = BitConverter.ToUInt16(busCmd.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Gets the ARC setpoint delay time (milliseconds).
        /// </summary>
        /// <param name="time">setpoint delay time in milliseconds</param>
        /// <returns>
        ///     0 (zero)        no error<br/>
        ///     not zero        command error or did not respond<br/>
        /// </returns>
        public virtual int GetArcSetpointDelayTime(out ushort time)
        {
            time = 0;

            AEBusCmdData busCmd = new AEBusCmdData(CmdMasterBER.ARCManagement);  // Register 199

            busCmd.WriteByte(9);

            int result = Comm.Execute(busCmd, true);

            if (result != 0)
            {
                return result;
            }

            time = BitConverter.ToUInt16(busCmd.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Gets the number of arc pulse attempts
        /// </summary>
        /// <param name="attempts">number of arc pulse attempts</param>
        /// <returns>
        ///     0 (zero)        no error<br/>
        ///     not zero        command error or did not respond<br/>
        /// </returns>
        public virtual int GetArcNumberOfAttempts(out ushort attempts)
        {
            attempts = 0;

            AEBusCmdData busCmd = new AEBusCmdData(CmdMasterBER.ARCManagement);  // Register 199

            busCmd.WriteByte(10);

            int result = Comm.Execute(busCmd, true);

            if (result != 0)
            {
                return result;
            }

            attempts = BitConverter.ToUInt16(busCmd.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Gets the reflection coefficient window.
        /// </summary>
        /// <param name="window">reflection coefficient window</param>
        /// <returns>
        ///     0 (zero)        no error<br/>
        ///     not zero        command error or did not respond<br/>
        /// </returns>
        public virtual int GetArcReflectionCoefficientWindow(out ushort window)
        {
            window = 0;

            AEBusCmdData busCmd = new AEBusCmdData(CmdMasterBER.ARCManagement);  // Register 199

            busCmd.WriteByte(11);

            int result = Comm.Execute(busCmd, true);

            if (result != 0)
            {
                return result;
            }

            window = BitConverter.ToUInt16(busCmd.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Gets the cumulative arc events total.
        /// </summary>
        /// <param name="events">total arc event count</param>
        /// <returns>
        ///     0 (zero)        no error<br/>
        ///     not zero        command error or did not respond<br/>
        /// </returns>
        public virtual int GetCumulativeArcEvents(out uint events)
        {
            events = 0;

            AEBusCmdData busCmd = new AEBusCmdData(CmdMasterBER.ARCManagement);  // Register 199

            busCmd.WriteByte(12);

            int result = Comm.Execute(busCmd, true);

            if (result != 0)
            {
                return result;
            }

            // The total is 4 bytes wide, unlike the 2-byte arc settings.
            events = BitConverter.ToUInt32(busCmd.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Gets the ARC gamma detection mode.<br/>
        /// 0  - Disable Gamma Detection<br/>
        /// 1  - DC Voltage as ARC Detection<br/>
        /// 2  - DC Current as ARC Detection<br/>
        /// 3  - DC Voltage and DC Current as ARC Detection
        /// </summary>
        /// <param name="mode">ARC gamma detection mode</param>
        /// <returns>
        ///     0 (zero)        no error<br/>
        ///     not zero        command error or did not respond<br/>
        /// </returns>
        public virtual int GetArcGammaDetectionMode(out ushort mode)
        {
            mode = 0;

            AEBusCmdData busCmd = new AEBusCmdData(CmdMasterBER.ARCManagement);  // Register 199

            busCmd.WriteByte(13);

            int result = Comm.Execute(busCmd, true);

            if (result != 0)
            {
                return result;
            }

            mode = BitConverter.ToUInt16(busCmd.ReceivedData, 0);

            return result;
        }
        #endregion

        #region Ethernet
        /// <summary>
        /// Gets the unit's IP address.
        /// </summary>
        /// <param name="address">ur unit's IP address</param>
        /// <returns>
        ///     0 (zero)        no error<br/>
        ///     not zero        command error or did not respond<br/>
        /// </returns>
        public virtual int GetIPAddress(ref Byte[] address)
        {
            AEBusCmdData busCmd = new AEBusCmdData(CmdMasterBER.NetworkConfiguration);       // Register 204

            busCmd.WriteByte(0);   // 0 corresponds to IP Address

            // The array is replaced before the request, so on failure the caller gets 4 zero bytes
            // and not its old array.
            address = new Byte[4];

            int result = Comm.Execute(busCmd, true);

            if (result != 0)
            {
                return result;
            }

            // Only the first 4 reply bytes are copied, so the reply must hold at least 4 bytes.
            Array.Copy(busCmd.ReceivedData, address, 4);

            return result;
        }

        /// <summary>
        /// Gets the unit's default gateway IP address.
        /// </summary>
        /// <param name="address">default gateway IP address</param>
        /// <returns>
        ///     0 (zero)        no error<br/>
        ///     not zero        command error or did not respond<br/>
        /// </returns>
        public virtual int GetDefaultGateway(ref Byte[] address)
        {
            AEBusCmdData busCmd = new AEBusCmdData(CmdMasterBER.NetworkConfiguration);       // Register 204

            busCmd.WriteByte(1);   // 1 corresponds to Default Gateway

            // The array is replaced before the request, so a failed read leaves 4 zero bytes.
            address = new Byte[4];

            int result = Comm.Execute(busCmd, true);

            if (result != 0)
            {
                return result;
            }

            Array.Copy(busCmd.ReceivedData, address, 4);

            return result;
        }

        /// <summary>
        /// Gets the unit's subnet mask.
        /// </summary>
        /// <param name="address">subnet mask</param>
        /// <returns>
        ///     0 (zero)        no error<br/>
        ///     not zero        command error or did not respond<br/>
        /// </returns>
        public virtual int GetSubnetMask(ref Byte[] address)
        {
            AEBusCmdData busCmd = new AEBusCmdData(CmdMasterBER.NetworkConfiguration);       // Register 204

            busCmd.WriteByte(2);   // 2 corresponds to Device Subnet Mask

            // The array is replaced before the request, so a failed read leaves 4 zero bytes.
            address = new Byte[4];

            int result = Comm.Execute(busCmd, true);

            if (result != 0)
            {
                return result;
            }

            Array.Copy(busCmd.ReceivedData, address, 4);

            return result;
        }

        /// <summary>
        /// Gets the unit's MAC ID.
        /// </summary>
        /// <param name="macID">MAC ID</param>
        /// <returns>
        ///     0 (zero)        no error<br/>
        ///     not zero        command error or did not respond<br/>
        /// </returns>
        public virtual int GetMACID(ref Byte[] macID)
        {
            AEBusCmdData busCmd = new AEBusCmdData(CmdMasterBER.NetworkConfiguration);       // Register 204

            busCmd.WriteByte(3);   // 3 corresponds to MAC ID

            // A MAC ID is 6 bytes. The array is allocated before the request, so a failed read
            // leaves 6 zero bytes.
            macID = new Byte[6];

            int result = Comm.Execute(busCmd, true);

            if (result != 0)
            {
                return result;
            }

            Array.Copy(busCmd.ReceivedData, macID, 6);

            return result;
        }

        /// <summary>
        /// Gets the unit's PHY status information.
        /// </summary>
        /// <param name="readFail">true if the PHY register read fails</param>
        /// <param name="autoNegotiateFail">true if auto-negotiation fails</param>
        /// <param name="linkDown">true if the link is down</param>
        /// <param name="remoteFault">true if the remote fault bit is high</param>
        /// <param name="linkSpeed">100 if 100 Mbps, 10 if 10 Mbps</param>
        /// <param name="fullDuplex">true if full duplex, false if half duplex</param>
        /// <returns>
        ///     0 (zero)        no error<br/>
        ///     not zero        command error or did not respond<br/>
        /// </returns>
        public virtual int GetPHYStatus(ref Boolean readFail, ref Boolean autoNegotiateFail, ref Boolean linkDown,
                                        ref Boolean remoteFault, ref UInt16 linkSpeed, ref Boolean fullDuplex)
        {
            AEBusCmdData busCmd = new AEBusCmdData(CmdMasterBER.NetworkConfiguration);       // Register 204

            busCmd.WriteByte(4);   // 4 corresponds to PHY Status

            int result = Comm.Execute(busCmd, true);

            if (result != 0)
            {
                return result;
            }

            // All PHY flags come from the first reply byte only. On a failed command every ref
            // argument keeps its incoming value.
            byte status = busCmd.ReceivedData[0];

            // Bit 0 is the read failure, bit 1 the auto-negotiation failure, bit 2 link down and
            // bit 3 remote fault.
            readFail = ((status & 0x1) == 0x1) ? true : false;
            autoNegotiateFail = ((status & 0x2) == 0x2) ? true : false;
            linkDown = ((status & 0x4) == 0x4) ? true : false;
            remoteFault = ((status & 0x8) == 0x8) ? true : false;
            // Bits 4 and 5 hold the link speed: 0x00 means 10 Mbps and 0x10 means 100 Mbps. For
            // any other pattern linkSpeed keeps the value the caller passed in.
            byte ls = (byte)(status & 0x30);

            if (ls == 0x10)
            {
                linkSpeed = 100;
            }
            else if (ls == 0x00)
            {
                linkSpeed = 10;
            }

            // Bit 6 set means full duplex; clear means half duplex.
            fullDuplex = ((status & 0x40) == 0x40) ? true : false;

            return result;
        }

        /// <summary>
        /// Gets if the device is enabled to request an IP address using DHCP.
        /// </summary>
        /// <param name="enabled">true if DHCP is enabled</param>
        /// <returns>
        ///     0 (zero)        no error<br/>
        ///     not zero        command error or did not respond<br/>
        /// </returns>
        public virtual int GetDHCPEnabled(ref Boolean enabled)
        {
            AEBusCmdData busCmd = new AEBusCmdData(CmdMasterBER.NetworkConfiguration);       // Register 204

            busCmd.WriteByte(8);   // 8 corresponds to DHCP Enable Flag

            // Cleared before the request so that a failed command reports DHCP as disabled.
            enabled = false;

            int result = Comm.Execute(busCmd, true);

            if (result != 0)
            {
                return result;
            }

            // Any nonzero first byte reads as enabled.
            enabled = System.BitConverter.ToBoolean(busCmd.ReceivedData, 0);

            return result;
        }
        #endregion

        #region Fault/Warning Descriptions
        public virtual int GetFaultDescription(ushort faultCode, ref string faultDescription)
        {
            // Descriptions are cached per code for the life of this object, so a text is requested
            // from the device only once. A failed request caches nothing and is tried again on the
            // next call.
            if (this.faultDescriptions.Keys.Contains(faultCode))
            {
                faultDescription = this.faultDescriptions[faultCode];
                return 0;
            }

            // Descriptions go through the network configuration command with selector 0x5C. The
            // byte after it chooses fault text (1) or warning text (2), and the 16-bit code
            // follows.
            AEBusCmdData busCmd = new AEBusCmdData(CmdMasterBER.NetworkConfiguration);
            busCmd.WriteByte(0x5C);
            busCmd.WriteByte(1);
            busCmd.WriteUShort(faultCode);

            int result = Comm.Execute(busCmd, true);

            if (result != 0)
            {
                return result;
            }

            faultDescription = (System.Text.Encoding.Default.GetString(busCmd.ReceivedData, 0, busCmd.ReceivedDataLength)).Trim();

            // Only successful replies are cached. An empty text after trimming is cached too and
            // returned on later calls.
            this.faultDescriptions[faultCode] = faultDescription;

            return result;
        }

        public virtual int GetWarningDescription(ushort warningCode, ref string warningDescription)
        {
            // Warnings have their own cache, separate from faults, so the same number can carry a
            // different text in each.
            if (this.warningDescriptions.Keys.Contains(warningCode))
            {
                warningDescription = this.warningDescriptions[warningCode];
                return 0;
            }

            AEBusCmdData busCmd = new AEBusCmdData(CmdMasterBER.NetworkConfiguration);
            busCmd.WriteByte(0x5C);
            // Selector 2 picks warning text, where 1 picks fault text.
            busCmd.WriteByte(2);
            busCmd.WriteUShort(warningCode);

            int result = Comm.Execute(busCmd, true);

            if (result != 0)
            {
                return result;
            }

            warningDescription = (System.Text.Encoding.Default.GetString(busCmd.ReceivedData, 0, busCmd.ReceivedDataLength)).Trim();

            this.warningDescriptions[warningCode] = warningDescription;

            return result;
        }
        #endregion

        #region Additional Ethernet
        /// <summary>
        /// Gets the domain name from the DHCP server. Blank if not available.
        /// </summary>
        /// <param name="domainName">domain name</param>
        /// <returns>
        ///     0 (zero)        no error<br/>
        ///     not zero        command error or did not respond<br/>
        /// </returns>
        public virtual int GetDomainName(ref string domainName)
        {
            AEBusCmdData busCmd = new AEBusCmdData(CmdMasterBER.NetworkConfiguration);       // Register 204

            busCmd.WriteByte(200);   // 200 corresponds to Domain Name (DHCP)

            int result = Comm.Execute(busCmd, true);

            if (result != 0)
            {
                return result;
            }

            // Trimming removes surrounding whitespace only. On a failed command the caller's
            // string is left as it was.
            domainName = (System.Text.Encoding.Default.GetString(busCmd.ReceivedData,
                                                                 0,
                                                                 busCmd.ReceivedDataLength)).Trim();
            return result;
        }

        /// <summary>
        /// Gets the IP address of the DNS server.<br/>
        /// Blank if not available.
        /// </summary>
        /// <param name="address">DNS server IP address</param>
        /// <returns>
        ///     0 (zero)        no error<br/>
        ///     not zero        command error or did not respond<br/>
        /// </returns>
        public virtual int GetDNSIPAddress(ref Byte[] address)
        {
            AEBusCmdData busCmd = new AEBusCmdData(CmdMasterBER.NetworkConfiguration);       // Register 204

            busCmd.WriteByte(202);   // 202 corresponds to DNS Server IP Address

            // The array is replaced before the request, so a failed read leaves 4 zero bytes.
            address = new Byte[4];

            int result = Comm.Execute(busCmd, true);

            if (result != 0)
            {
                return result;
            }

            Array.Copy(busCmd.ReceivedData, address, 4);

            return result;
        }

        /// <summary>
        /// Indicates wether or not the DNS settings are available or not
        /// </summary>
        /// <param name="dnsConfig">Bit 0 indicates wether or not the domain name is available<br/>
        /// Bit 1 indicates wether or not the address is available</param>
        /// <returns>
        ///     0 (zero)        no error<br/>
        ///     not zero        command error or did not respond<br/>
        /// </returns>
        public virtual int GetDNSConfiguration(ref ushort dnsConfig)
        {
            AEBusCmdData busCmd = new AEBusCmdData(CmdMasterBER.NetworkConfiguration);       // Register 204

            busCmd.WriteByte(203);   // 203 corresponds to DNS Server Configuration Available

            int result = Comm.Execute(busCmd, true);

            if (result != 0)
            {
                return result;
            }

            // Bit 0 set means the domain name is available, and bit 1 set means the DNS server
            // address is available. On failure dnsConfig is left unchanged.
            dnsConfig = BitConverter.ToUInt16(busCmd.ReceivedData, 0);

            return result;
        }
        #endregion

        #region Tuning Log
        /// <summary>
        /// Gets all entries in the tuning log.
        /// </summary>
        /// <param name="entries">List of tuning history</param>
        /// <returns>
        ///     0 (zero)        no error<br/>
        ///     not zero        command error or did not respond<br/>
        /// </returns>
        public virtual int GetTuningLogContents(ref List<TuningLogEntry> entries)
        {
            // The caller's list is cleared first, so after a failed read it holds only the entries
            // read before the error. The list must not be null.
            entries.Clear();

            for (ushort offset = 0; offset < 64; ++offset)
            {
                AEBusCmdData busCmd = new AEBusCmdData(AECommLibrary.CmdMasterBER.AEDevice);  // Register 207

                busCmd.SubCommand = 1;  // Retrieve history entries at the offset

                busCmd.WriteUShort(offset);

                int result = Comm.Execute(busCmd, true);

                if (result != 0)
                {
                    return result;
                }

                // Each reply holds 128 bytes read as 8 records of 16 bytes: setpoint, frequency, X
                // position and Y position, 4 bytes each and little-endian. 64 offsets of 8 records
                // give at most 512 entries.
                for (int i = 0; i < 128; i += 4 * 4)
                {
                    uint setpoint = BitConverter.ToUInt32(busCmd.ReceivedData, i);

                    uint frequency = BitConverter.ToUInt32(busCmd.ReceivedData, i + 4);

                    // A record whose setpoint and frequency are both zero marks the end of the
                    // log. The method returns at once with the entries gathered so far, and no
                    // later offset is requested.
                    if ((setpoint == 0) && (frequency == 0))
                    {
                        return result;
                    }

                    // The position is signed, so a negative raw value gives a negative position.
                    // For example, a raw -1250 becomes -12.5.
                    float xPosition = BitConverter.ToInt32(busCmd.ReceivedData, i + 8) / (float)100;  // Convert hundredths of millimeters to mm

                    float yPosition = BitConverter.ToInt32(busCmd.ReceivedData, i + 12) / (float)100; // Convert hundredths of millimeters to mm

                    entries.Add(new TuningLogEntry(setpoint, frequency, xPosition, yPosition));
                }
            }

            // This is reached only when all 64 offsets came back full with no zero record, so the
            // list then holds the full 512 entries.
            return 0;
        }

        /// <summary>
        /// Gets all entries in the tuning log for a given operating state.
        /// </summary>
        /// <param name="state">operating state</param>
        /// <param name="entries">List of tuning history</param>
        /// <returns>
        ///     0 (zero)        no error<br/>
        ///     not zero        command error or did not respond<br/>
        /// </returns>
        public virtual int GetTuningLogContents(ushort state, ref List<TuningLogEntry> entries)
        {
            // The caller's list is cleared first, so after a failed read it holds only the entries
            // read before the error. The list must not be null.
            entries.Clear();

            for (ushort offset = 0; offset < 64; ++offset)
            {
                AEBusCmdData busCmd = new AEBusCmdData(AECommLibrary.CmdMasterBER.AEDevice);  // Register 207

                busCmd.SubCommand = 1;  // Retrieve history entries at the offset

                busCmd.WriteUShort(offset);

                // The state follows the offset in the request, giving 4 request bytes in this
                // overload against 2 in the overload without a state.
                busCmd.WriteUShort(state);

                int result = Comm.Execute(busCmd, true);

                if (result != 0)
                {
                    return result;
                }

                // Each reply holds 8 records of 16 bytes, and a zero setpoint with a zero
                // frequency ends the log.
                for (int i = 0; i < 128; i += 4 * 4)
                {
                    uint setpoint = BitConverter.ToUInt32(busCmd.ReceivedData, i);

                    uint frequency = BitConverter.ToUInt32(busCmd.ReceivedData, i + 4);

                    if ((setpoint == 0) && (frequency == 0))
                    {
                        return result;
                    }

                    float xPosition = BitConverter.ToInt32(busCmd.ReceivedData, i + 8) / (float)100;  // Convert hundredths of millimeters to mm

                    float yPosition = BitConverter.ToInt32(busCmd.ReceivedData, i + 12) / (float)100; // Convert hundredths of millimeters to mm

                    entries.Add(new TuningLogEntry(setpoint, frequency, xPosition, yPosition));
                }
            }

            return 0;
        }
        #endregion

        #region Performance Monitor
        /// <summary>
        /// Gets the performance monitor statistics
        /// </summary>
        /// <param name="statistics">Array of statistics values</param>
        /// <returns>
        ///     0 (zero)        no error<br/>
        ///     not zero        command error or did not respond<br/>
        /// </returns>
        public virtual int GetPerformanceMonitorStatistics(ref uint[] statistics)
        {
            AEBusCmdData busCmd = new AEBusCmdData(CmdMasterBER.AEDevice);  // Register 207

            busCmd.SubCommand = 4;

            busCmd.WriteUShort(1);  // ALTEVEL Standard Statistics ranges of addresses

            int result = Comm.Execute(busCmd, true);

            if (result != 0)
            {
                return result;
            }

            // The array is replaced only when it is too short. A longer array keeps the values
            // past the received data from earlier calls, so callers should not rely on the array
            // length as the value count.
            if (statistics.Length < busCmd.ReceivedDataLength / 4)  // 4 bytes per value
            {
                // The array is sized in bytes rather than values, so it ends up four times larger
                // than the value count. For example, 40 received bytes give an array of 40
                // entries, of which only the first 10 are filled.
                statistics = new uint[busCmd.ReceivedDataLength];
            }

            // Values are 4-byte little-endian words, so byte offset i lands in slot i / 4. A
            // trailing part-word of fewer than 4 bytes would make BitConverter throw.
            for (int i = 0; i < busCmd.ReceivedDataLength; i += 4)
            {
                statistics[i / 4] = BitConverter.ToUInt32(busCmd.ReceivedData, i);
            }
            return result;
        }
        #endregion

        #region Memory address value
        /// <summary>
        /// Gets the value of the 16-bit user memory.
        /// </summary>
        /// <param name="address">base address (must be an even number)</param>
        /// <param name="offset">offset from the base address</param>
        /// <param name="value">value at specified memory address</param>
        /// <returns>
        ///     0 (zero)        no error<br/>
        ///     not zero        command error or did not respond<br/>
        /// </returns>
        public virtual int GetMemoryAddressValue(uint address, ushort offset, ref ushort value)
        {
            AEBusCmdData busCmd = new AEBusCmdData(AECommLibrary.CmdMasterBER.AEDevice);    // Register 207

            busCmd.SubCommand = 5;

            // This overload sends a state of 0 where the other overload sends the caller's state.
            busCmd.WriteUShort(0);  // request last message

            busCmd.WriteUInt(0);  // dummy message index

            busCmd.WriteUInt(address);  // base memory address

            // Here the offset is widened to 4 bytes, while the state overload sends 2 bytes plus 2
            // padding bytes. Both overloads therefore send a 14-byte request.
            busCmd.WriteUInt(offset);  // memory address offset

            int result = Comm.Execute(busCmd, true);

            if (result != 0)
            {
                return result;
            }

            // Only the first 2 reply bytes are used, read little-endian.
            value = System.BitConverter.ToUInt16(busCmd.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// Gets the value of the 16-bit user memory.
        /// </summary>
        /// <param name="state">device state</param>
        /// <param name="address">base address (must be an even number)</param>
        /// <param name="offset">offset from the base address</param>
        /// <param name="value">value at specified memory address</param>
        /// <returns>
        ///     0 (zero)        no error<br/>
        ///     not zero        command error or did not respond<br/>
        /// </returns>
        public virtual int GetMemoryAddressValue(ushort state, uint address, ushort offset, ref ushort value)
        {
            AEBusCmdData busCmd = new AEBusCmdData(AECommLibrary.CmdMasterBER.AEDevice);    // Register 207

            busCmd.SubCommand = 5;

            busCmd.WriteUShort(state);  // state to read values from

            busCmd.WriteUInt(0);        // dummy message index

            busCmd.WriteUInt(address);  // base memory address

            busCmd.WriteUShort(offset); // memory address offset

            // The padding keeps the request the same 14 bytes as the overload without a state.
            busCmd.WriteUShort(0);      // padding for alignment

            int result = Comm.Execute(busCmd, true);

            if (result != 0)
            {
                return result;
            }

            value = System.BitConverter.ToUInt16(busCmd.ReceivedData, 0);

            return result;
        }
        #endregion

        #region Unit Readings
        /// <summary>
        /// Gets the air flow (LFM).
        /// </summary>
        /// <param name="airFlow">air flow</param>
        /// <returns>
        ///     0 (zero)        no error<br/>
        ///     not zero        command error or did not respond<br/>
        /// </returns>
        public virtual int GetAirFlow(ref float airFlow)
        {
            AEBusCmdData busCmd = new AEBusCmdData(AECommLibrary.CmdMasterBER.AEDevice);  // Register 207

            busCmd.SubCommand = 8;

            busCmd.WriteUShort(0);

            int result = Comm.Execute(busCmd, true);

            if (result != 0)
            {
                return result;
            }

            // Air flow arrives as a whole 16-bit number with a scale of 1, so the float never
            // carries a fractional part.
            airFlow = (float)BitConverter.ToUInt16(busCmd.ReceivedData, 0);  // LFM * 1
            return result;
        }

        /// <summary>
        /// Gets the AC line phase 1, 2, and 3 voltages.
        /// </summary>
        /// <param name="phase1">AC line phase 1</param>
        /// <param name="phase2">AC line phase 2</param>
        /// <param name="phase3">AC line phase 3</param>
        /// <returns>
        ///     0 (zero)        no error<br/>
        ///     not zero        command error or did not respond<br/>
        /// </returns>
        public virtual int GetACLineVoltages(ref ushort phase1, ref ushort phase2, ref ushort phase3)
        {
            AEBusCmdData busCmd = new AEBusCmdData(AECommLibrary.CmdMasterBER.AEDevice);  // Register 207

            busCmd.SubCommand = 9;

            busCmd.WriteUShort(0);

            int result = Comm.Execute(busCmd, true);

            if (result != 0)
            {
                return result;
            }

            // The three phases are consecutive 16-bit values at bytes 0, 2 and 4, in whole volts.
            // On failure all three ref values are left unchanged.
            phase1 = BitConverter.ToUInt16(busCmd.ReceivedData, 0);  // V * 1

            phase2 = BitConverter.ToUInt16(busCmd.ReceivedData, 2);  // V * 1

            phase3 = BitConverter.ToUInt16(busCmd.ReceivedData, 4);  // V * 1
            return result;
        }
        #endregion

        #region User Card
        /// <summary>
        /// Gets the user card gain and offset of a setpoint input for scaling the value.
        /// </summary>
        /// <param name="source">source of the data</param>
        /// <param name="gain">gain value</param>
        /// <param name="offset">offset value</param>
        /// <returns>
        ///     0 (zero)        no error<br/>
        ///     not zero        command error or did not respond<br/>
        /// </returns>
        public virtual int GetUserCardSetpointInputGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData busCmd = new AEBusCmdData(AECommLibrary.CmdMasterBER.AEDevice);  // Register 207

            busCmd.SubCommand = 12;

            busCmd.WriteUShort(source);

            int result = Comm.Execute(busCmd, true);

            if (result != 0)
            {
                return result;
            }

            // Gain and offset are signed 16-bit values at bytes 0 and 2, so a raw 0xFFFF reads as
            // -1.
            gain = BitConverter.ToInt16(busCmd.ReceivedData, 0);

            offset = BitConverter.ToInt16(busCmd.ReceivedData, 2);

            return result;
        }

        /// <summary>
        /// Gets the user card gain and offset of a forward power input for scaling the value.
        /// </summary>
        /// <param name="source">source of the data</param>
        /// <param name="gain">gain value</param>
        /// <param name="offset">offset value</param>
        /// <returns>
        ///     0 (zero)        no error<br/>
        ///     not zero        command error or did not respond<br/>
        /// </returns>
        public virtual int GetUserCardForwardPowerGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData busCmd = new AEBusCmdData(AECommLibrary.CmdMasterBER.AEDevice);  // Register 207

            busCmd.SubCommand = 13;

            busCmd.WriteUShort(source);

            int result = Comm.Execute(busCmd, true);

            if (result != 0)
            {
                return result;
            }

            // Gain is at byte 0 and offset at byte 2, both signed 16-bit.
            gain = BitConverter.ToInt16(busCmd.ReceivedData, 0);

            offset = BitConverter.ToInt16(busCmd.ReceivedData, 2);

            return result;
        }

        /// <summary>
        /// Gets the user card gain and offset of a reflected power input for scaling the value.
        /// </summary>
        /// <param name="source">source of the data</param>
        /// <param name="gain">gain value</param>
        /// <param name="offset">offset value</param>
        /// <returns>
        ///     0 (zero)        no error<br/>
        ///     not zero        command error or did not respond<br/>
        /// </returns>
        public virtual int GetUserCardReflectedPowerGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData busCmd = new AEBusCmdData(AECommLibrary.CmdMasterBER.AEDevice);  // Register 207

            busCmd.SubCommand = 14;

            busCmd.WriteUShort(source);

            int result = Comm.Execute(busCmd, true);

            if (result != 0)
            {
                return result;
            }

            // Gain is at byte 0 and offset at byte 2, both signed 16-bit.
            gain = BitConverter.ToInt16(busCmd.ReceivedData, 0);

            offset = BitConverter.ToInt16(busCmd.ReceivedData, 2);

            return result;
        }

        /// <summary>
        /// Gets the user card gain and offset of a delivered power input for scaling the value.
        /// </summary>
        /// <param name="source">source of the data</param>
        /// <param name="gain">gain value</param>
        /// <param name="offset">offset value</param>
        /// <returns>
        ///     0 (zero)        no error<br/>
        ///     not zero        command error or did not respond<br/>
        /// </returns>
        public virtual int GetUserCardDeliveredPowerGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData busCmd = new AEBusCmdData(AECommLibrary.CmdMasterBER.AEDevice);  // Register 207

            busCmd.SubCommand = 15;

            busCmd.WriteUShort(source);

            int result = Comm.Execute(busCmd, true);

            if (result != 0)
            {
                return result;
            }

            // Gain is at byte 0 and offset at byte 2, both signed 16-bit.
            gain = BitConverter.ToInt16(busCmd.ReceivedData, 0);

            offset = BitConverter.ToInt16(busCmd.ReceivedData, 2);

            return result;
        }
        #endregion

        #endregion
    }
}
