/*
 * Reads status and configuration values from the device over a request/response bus, such as PIN
 * strings, fault and warning codes, impedance, temperatures, match-network data and tuning
 * parameters. Each method builds an AEBusCmdData from a command byte plus an optional subcommand
 * or 16-bit argument and sends it through the shared Comm object. On RESULT_NO_ERROR it decodes
 * fixed offsets of ReceivedData into the caller's ref or out parameters. Whatever the outcome, it
 * returns the bus result code unchanged. The methods are independent of each other, so they need
 * no call order. The only state they share is Comm.
 */
using AECommLibrary;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Match;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Readout;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Monitor;
using VFP.Forms.Logging;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Statistics;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.General;
using VFP.Forms.FastDAQ;
using VFP.Forms.EEPROM;
using VFP.Forms.SmithChart;
using VFP.Forms.EasyButton;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Technical.PIN;
using VFP.Forms.DataLogging;
using VFP.Forms.Technical.CEX;

namespace VFP.Devices
{
    internal partial class Device_7434744_A00 : AEDevice, IPowerOnOff, IFrequencyReadoutSingleDualPulsing,
        IPowerReadoutSingleDualPulsing,
        IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpoint, ISetpointDualLevelPulsing, IExternalReadbackBias,
        IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus,
        IFaultsWarnings, IOutputVoltageCurrentDualPulsingControl, IPhaseReadoutSingleDualPulsing, IPowerReadoutDev2,
        IFrequencyReadoutDev2, IOutputVoltageCurrentDev2, IPhaseReadoutSingleDev2, IMediumFrequencyInput, 
        ISerialPort, IPowerLimitsCorrectionCoeff, IPowerLimits, INetwork, IWatchdog,
        IPowerLimitsCorrectionCoeffUserMemoryMode, ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, 
        IRampingMemoryMode, IRealTimeClock, IRecipe, IEditRecipeDualPulsing,
        IEditRecipe, IPINReadOnly, IExtendedPINReadOnly, IArcConfiguration, IArcStatus, ICexControl, IIMDControl,
        IPulsingMode, IPulsingParametersSimultaneousSend, IPulsingParameters,
        ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulsingRamp, IPulseMeasurementDelays,
        IPulsingCapabilities, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus,
        IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing,
        IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition,
        IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE, IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic,
        ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing,
        IFrequencyStep, IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMode,
        IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersFreqStepDirectionMultiLevelPulsing, IFrequencySkip,
        IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing,
        IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration, IDualPulsingParamConsolidated,
        ISetpointChangeMaskTime, IUnlockedFaultLatchState, IMatchControlMode, IMatchFactoryRestoreControl,
        IMatchPinDiode, IMatchProcessStatus, IMatchTuningParameters,
        IIgnitionPresetPinDiode, IDeviceConfig, ISyncTech,
        ISmithChart, ILogging, IMonitor, IStatisticsDisplay,
        IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
        IStatisticsParametersDualPulsingAcquisitionPercentMode, IFastDAQDebug, IFastDAQ, IPINEdit, IExtendedPINEdit,
        ITemporaryPINEdit, IExtendedTemporaryPINEdit, ILoopOperation,
        IDACSlider, IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IRFControlADC, IMeasurementDataADC,
        IMeasurementCorrectionFactorsDynamicPIN, IInstantaneousCoefficients, IUserCardBase,
        IInputLatchData, IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC,
        IDeliveredPowerDAC, IColdplateWaterThermistor, IRegisterEditorDualPulsing, IDCSectionFPGA,
        IMaskedFaultsNVSetState, IMaskedFaultsNV, IPerformanceMonitorStatistics, IFanOperation4,
        IFanSpeed4SingleCommand, IFanAirFlow, ILEDPanel, IACLine3Phase, IDCVoltageCurrent, IPhaseOffsetCalibration,
        IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue,
        IDCFaultLog, IEEPROMDigitalSignature, IEEPROM, ISweepLog, IResetStatistics,
        IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, IConfigFile,
        IEasyButtonConfigFile, IEasyButton, IAutoRunDualPulsing, IAutoRun
    {
        #region Get PIN Number Interface

        // Reads the PIN string for one section. The section number is sent as the command's 16-bit
        // argument, and the reply bytes are decoded as text. On success the caller gets the
        // cleaned reply. On any other result it gets a string of 31 '0' characters, so pinNum is
        // always assigned and is at least 31 characters long either way.
        public virtual int GetPINNumber(UInt16 section, ref string pinNum)
        {
            AEBusCmdData data = new AEBusCmdData((byte)Commands.GET_PIN);
            data.WriteUShort(section);
            int response = Comm.Execute(data, true);

            if (response != (int)RFGenFrameworkLib.Results.RESULT_NO_ERROR)
            {   // error
                // The error path still overwrites pinNum, unlike most readers in this class, which
                // leave their ref parameter untouched when the command fails.
                pinNum = new string('0', 31);
                return response;
            }
            else
            {
                // Only ReceivedDataLength bytes are decoded, so stale buffer bytes past the reply
                // are ignored. Every NUL is removed wherever it appears, and the result is
                // right-padded with spaces to 31 characters. PadRight never truncates, so a longer
                // reply stays longer. Example: reply "AB1\0\0" becomes "AB1" followed by 28
                // spaces.
                pinNum = System.Text.Encoding.Default.GetString(data.ReceivedData, 0, data.ReceivedDataLength).Replace("\0", "").PadRight(31);
                return response;
            }
        }
        
        #endregion // Get PIN Number Interface

        #region IExtendedPINEdit
        
        // Parameterless form used by the base device type: it reads section 0 through the
        // sectioned overload, with the same padding and error-fill rules.
        public override int GetPINNumber(ref string pinNum)
        {
            return GetPINNumber(0, ref pinNum);
        }

        // Same request and decoding as GetPINNumber(section), except that the argument is offset
        // by 0x100 to address the temporary PIN of that section.
        public virtual int GetTemporaryPINNumber(UInt16 section, ref string pinNum)
        {
            AEBusCmdData data = new AEBusCmdData((byte)Commands.GET_PIN);
            // Example: section 2 sends 0x0102. The sum is computed as int and then cast to UInt16,
            // so sections of 0xFF00 or more wrap around (0xFF00 + 0x100 becomes 0x0000).
            data.WriteUShort((UInt16)(0x100 + section));
            int response = Comm.Execute(data, true);

            if (response != (int)RFGenFrameworkLib.Results.RESULT_NO_ERROR)
            {   // error
                pinNum = new string('0', 31);
                return response;
            }
            else
            {
                pinNum = System.Text.Encoding.Default.GetString(data.ReceivedData, 0, data.ReceivedDataLength).Replace("\0", "").PadRight(31);
                return response;
            }
        }
       
        #endregion // IExtendedPINEdit

        #region Read Fault and Warning List Interface

        // Fills faultList with the device's fault codes, one 16-bit value per two reply bytes. The
        // list must be non-null, because Clear is called on it before anything is sent. Because
        // the list is cleared first, a failed command leaves the caller with an empty list rather
        // than the previous contents.
        public virtual int GetFaultCodeList(ref List<ushort> faultList)
        {
            faultList.Clear();

            AEBusCmdData data = new AEBusCmdData((byte)Commands.READ_FAULT_WARNING_LIST);
            // Selector byte 0x1 requests the fault list; GetWarningCodeList sends 0x02 with the
            // same command to get warnings.
            data.WriteByte(0x1);
            int response = Comm.Execute(data, true);

            if (response != (int)RFGenFrameworkLib.Results.RESULT_NO_ERROR)
            {   // error
                return response;
            }
            else
            {
                // The bound ReceivedDataLength - 1 stops at the last complete pair, so a trailing
                // odd byte is ignored. Example: 7 bytes give codes from offsets 0, 2 and 4, and
                // byte 6 is dropped. A 0- or 1-byte reply yields an empty list. BitConverter uses
                // host byte order, which is little-endian on typical Windows machines.
                for (int i = 0; i < data.ReceivedDataLength - 1; i += 2)
                    faultList.Add(BitConverter.ToUInt16(data.ReceivedData, i));
                return response;
            }
        }

        // Same as GetFaultCodeList, but it sends selector 0x02 and collects warning codes. The
        // list is cleared first, so it ends up empty if the command fails.
        public virtual int GetWarningCodeList(ref List<ushort> warningList)
        {
            warningList.Clear();

            AEBusCmdData data = new AEBusCmdData((byte)Commands.READ_FAULT_WARNING_LIST);
            data.WriteByte(0x02);
            int response = Comm.Execute(data, true);

            if (response != (int)RFGenFrameworkLib.Results.RESULT_NO_ERROR)
            {   // error
                return response;
            }
            else
            {
                for (int i = 0; i < data.ReceivedDataLength - 1; i += 2)
                    warningList.Add(BitConverter.ToUInt16(data.ReceivedData, i));
                return response;
            }
        }

        #endregion // Read Fault and Warning List Interface

        #region Input/Output Impedance Interface

        // Reads one side's impedance as two signed 32-bit integers. state 0 and state 1 are
        // translated to selector bytes 2 and 1, in that order, before sending. real and imaginary
        // are only written on success.
        public virtual int GetImpedance(int state, ref int real, ref int imaginary)
        {
            AEBusCmdData data = new AEBusCmdData((byte)Commands.GET_IO_IMPEDANCE);
            if (state == 0)  // state 0 is output side ("B" on LED panel)
                data.WriteByte(0x2);
            else if (state == 1)  // state 1 is input side ("A" on LED panel)
                data.WriteByte(0x1);
            int response = Comm.Execute(data, true);

            if (response != (int)RFGenFrameworkLib.Results.RESULT_NO_ERROR)
            {   // error
                return response;
            }
            else
            {
                // The reply holds the real part in bytes 0-3 and the imaginary part in bytes 4-7,
                // so a successful reply needs at least 8 bytes.
                real = BitConverter.ToInt32(data.ReceivedData, 0);
                imaginary = BitConverter.ToInt32(data.ReceivedData, 4);
                return response;
            }
        }
        #endregion // Input/Output Impedance

        #region Thermal Driver Interface

        // Reads the coldplate thermistor through READ_TEMPERATURE, with the thermistor chosen by
        // the single selector byte. The value is a signed 16-bit integer, so readings below zero
        // keep their sign. coldplateTemp is only written on success.
        public virtual int GetColdplateTemperature(ref Int16 coldplateTemp)
        {
            AEBusCmdData data = new AEBusCmdData((byte)Commands.READ_TEMPERATURE);
            data.WriteByte((byte)AEBusCmdData.ThermalDriver.COLDPLATE_THERMISTOR);
            int response = Comm.Execute(data, true);

            if (response != (int)RFGenFrameworkLib.Results.RESULT_NO_ERROR)
            {   // error
                return response;
            }
            else
            {
                coldplateTemp = BitConverter.ToInt16(data.ReceivedData, 0);
                return response;
            }
        }

        // Same READ_TEMPERATURE request as GetColdplateTemperature, but with the water-in
        // thermistor selector. It decodes a signed 16-bit value from bytes 0-1 and leaves temp
        // unchanged on failure.
        public virtual int GetWaterInThermistorTemperature(ref Int16 temp)
        {
            AEBusCmdData data = new AEBusCmdData((byte)Commands.READ_TEMPERATURE);
            data.WriteByte((byte)AEBusCmdData.ThermalDriver.WATER_IN_THERMISTOR);
            int response = Comm.Execute(data, true);

            if (response != (int)RFGenFrameworkLib.Results.RESULT_NO_ERROR)
            {   // error
                return response;
            }
            else
            {
                temp = BitConverter.ToInt16(data.ReceivedData, 0);
                return response;
            }
        }

        // Same request pattern with the water-out thermistor selector. The reply layout and
        // failure behaviour match the other two temperature readers.
        public virtual int GetWaterOutThermistorTemperature(ref Int16 temp)
        {
            AEBusCmdData data = new AEBusCmdData((byte)Commands.READ_TEMPERATURE);
            data.WriteByte((byte)AEBusCmdData.ThermalDriver.WATER_OUT_THERMISTOR);
            int response = Comm.Execute(data, true);

            if (response != (int)RFGenFrameworkLib.Results.RESULT_NO_ERROR)
            {   // error
                return response;
            }
            else
            {
                temp = BitConverter.ToInt16(data.ReceivedData, 0);
                return response;
            }
        }

        #endregion // IThermalDriver

        #region Match

        #region IMatchControlMode

        // Reads the match firmware number as text through GET_MATCH_INFO, with the info item
        // passed as a 16-bit argument rather than a SubCommand. firmwareNum is null whenever the
        // result is not RESULT_NO_ERROR.
        public virtual int GetMatchFirmwareNumber(out string firmwareNum)
        {
            // An out parameter must be assigned on every path, so it is set to null before the
            // request; callers can then test for null after a failure.
            firmwareNum = null;
            AEBusCmdData data = new AEBusCmdData((byte)Commands.GET_MATCH_INFO);
            data.WriteUShort((UInt16)MatchInfoCommands.FIRMWARE_NUMBER);
            int response = Comm.Execute(data, true);

            if (response != (int)RFGenFrameworkLib.Results.RESULT_NO_ERROR)
            {   // error
                return response;
            }
            else
            {
                // Trim removes leading and trailing white space but leaves NUL characters in
                // place, unlike the PIN readers, which strip NULs explicitly.
                firmwareNum = System.Text.Encoding.Default.GetString(data.ReceivedData, 0, data.ReceivedDataLength).Trim();
                return response;
            }
        }
        #endregion // IMatchControlMode

        #region IIgnitionPresetPinDiode

        // Reads the ignition-preset PIN diode positions as a single byte. The MATCH_POSITIONS
        // reads select their item through SubCommand instead of writing argument bytes. pins stays
        // 0 on failure.
        public virtual int GetIgnitionPresetPinDiodePositions(out byte pins)
        {
            pins = 0;
            AEBusCmdData data = new AEBusCmdData((byte)Commands.MATCH_POSITIONS);
            data.SubCommand = (byte)AEBusCmdData.MatchPositions.IGNITION_PRESET;
            int response = Comm.Execute(data, true);

            if (response != (int)RFGenFrameworkLib.Results.RESULT_NO_ERROR)
            {   // error
                return response;
            }
            else
            {
                // Only the first reply byte is used; any further bytes are ignored.
                pins = data.ReceivedData[0];
                return response;
            }
        }
        #endregion // IIgnitionPresetPinDiode

        #region IMatchProcessStatus

        // Reads the match process status as a raw 4-byte block and returns it in a freshly
        // allocated array. status is null on failure, so a null check tells the caller the read
        // did not succeed.
        public virtual int GetMatchProcessStatus(out byte[] status)
        {
            status = null;
            AEBusCmdData data = new AEBusCmdData((byte)Commands.MATCH_POSITIONS);
            data.SubCommand = (byte)AEBusCmdData.MatchPositions.MATCH_STATUS;
            int response = Comm.Execute(data, true);

            if (response != (int)RFGenFrameworkLib.Results.RESULT_NO_ERROR)
            {   // error
                return response;
            }
            else
            {
                // Copying into a new array leaves the caller holding bytes independent of data's
                // receive buffer; only bytes 0-3 are taken regardless of the reply length.
                status = new byte[4];
                Array.Copy(data.ReceivedData, status, 4);
                return response;
            }
        }
        #endregion // IMatchProcessStatus

        #region IMatchControlMode

        // Reads the match control mode as an unsigned 16-bit value from bytes 0-1 of a
        // MATCH_POSITIONS reply selected by SubCommand. mode is 0 on failure.
        public virtual int GetMatchControlMode(out UInt16 mode)
        {
            mode = 0;
            AEBusCmdData data = new AEBusCmdData((byte)Commands.MATCH_POSITIONS);
            data.SubCommand = (byte)AEBusCmdData.MatchPositions.CONTROL_MODE;
            int response = Comm.Execute(data, true);

            if (response != (int)RFGenFrameworkLib.Results.RESULT_NO_ERROR)
            {   // error
                return response;
            }
            else
            {
                mode = BitConverter.ToUInt16(data.ReceivedData, 0);
                return response;
            }
        }

        // Same GET_MATCH_INFO text read as GetMatchFirmwareNumber, but with the FIRMWARE_REVISION
        // item; revisionNum is null on failure and trimmed on success.
        public virtual int GetMatchFirmwareRevisionNumber(out string revisionNum)
        {
            revisionNum = null;
            AEBusCmdData data = new AEBusCmdData((byte)Commands.GET_MATCH_INFO);
            data.WriteUShort((UInt16)MatchInfoCommands.FIRMWARE_REVISION);
            int response = Comm.Execute(data, true);

            if (response != (int)RFGenFrameworkLib.Results.RESULT_NO_ERROR)
            {   // error
                return response;
            }
            else
            {
                revisionNum = System.Text.Encoding.Default.GetString(data.ReceivedData, 0, data.ReceivedDataLength).Trim();
                return response;
            }
        }
        #endregion // IMatchControlMode

        #region IMatchTuningParameters
        // Reads the retune threshold through MATCH_TUNING_PARAMETERS, selected by SubCommand, as
        // an unsigned 16-bit value. Like the other out-based match readers, it yields 0 when the
        // command fails.
        public virtual int GetMatchRetuningThreshold(out UInt16 threshold)
        {
            threshold = 0;
            AEBusCmdData data = new AEBusCmdData((byte)Commands.MATCH_TUNING_PARAMETERS);
            data.SubCommand = (byte)AEBusCmdData.MatchTuningParameters.RETUNE_THRESHOLD;
            int response = Comm.Execute(data, true);

            if (response != (int)RFGenFrameworkLib.Results.RESULT_NO_ERROR)
            {   // error
                return response;
            }
            else
            {
                threshold = BitConverter.ToUInt16(data.ReceivedData, 0);
                return response;
            }
        }

        // Reads the retuning wait time as an unsigned 16-bit value from bytes 0-1. time is 0 on
        // failure.
        public virtual int GetMatchTuningWaitTime(out ushort time)
        {
            time = 0;
            AEBusCmdData data = new AEBusCmdData((byte)Commands.MATCH_TUNING_PARAMETERS);
            data.SubCommand = (byte)AEBusCmdData.MatchTuningParameters.RETUNING_WAIT_TIME;
            int response = Comm.Execute(data, true);

            if (response != (int)RFGenFrameworkLib.Results.RESULT_NO_ERROR)
            {   // error
                return response;
            }
            else
            {
                time = BitConverter.ToUInt16(data.ReceivedData, 0);
                return response;
            }
        }

        // Reads the match's maximum tuning iteration count. This goes through
        // MATCH_TUNING_PARAMETERS and is separate from GetMaxTuningCount, which reads
        // MAX_TUNE_ITERATIONS through READ_TUNING_PARAMETERS. count is 0 on failure.
        public virtual int GetMatchMaxTuningCount(out UInt16 count)
        {
            count = 0;
            AEBusCmdData data = new AEBusCmdData((byte)Commands.MATCH_TUNING_PARAMETERS);
            data.SubCommand = (byte)AEBusCmdData.MatchTuningParameters.MAX_ITERATIONS;
            int response = Comm.Execute(data, true);

            if (response != (int)RFGenFrameworkLib.Results.RESULT_NO_ERROR)
            {   // error
                return response;
            }
            else
            {
                count = BitConverter.ToUInt16(data.ReceivedData, 0);
                return response;
            }
        }

        // Reads the optimal-frequency tune mode as an unsigned 16-bit value. mode is 0 on failure.
        public virtual int GetMatchOptimalFrequencyTuneMode(out UInt16 mode)
        {
            mode = 0;
            AEBusCmdData data = new AEBusCmdData((byte)Commands.MATCH_TUNING_PARAMETERS);
            data.SubCommand = (byte)AEBusCmdData.MatchTuningParameters.OPTIMAL_TUNE_MODE;
            int response = Comm.Execute(data, true);

            if (response != (int)RFGenFrameworkLib.Results.RESULT_NO_ERROR)
            {   // error
                return response;
            }
            else
            {
                mode = BitConverter.ToUInt16(data.ReceivedData, 0);
                return response;
            }
        }
        #endregion // IMatchTuningParameters

        #region IIgnitionPresetPinDiode

        // Reads the ignition detection threshold. It uses the MATCH_TUNING_PARAMETERS command even
        // though it sits with the PIN diode readers. threshold is 0 on failure.
        public virtual int GetMatchIgnitionDetectionThreshold(out UInt16 threshold)
        {
            threshold = 0;
            AEBusCmdData data = new AEBusCmdData((byte)Commands.MATCH_TUNING_PARAMETERS);
            data.SubCommand = (byte)AEBusCmdData.MatchTuningParameters.IGNITION_DETECTION_THRESHOLD;
            int response = Comm.Execute(data, true);

            if (response != (int)RFGenFrameworkLib.Results.RESULT_NO_ERROR)
            {   // error
                return response;
            }
            else
            {
                threshold = BitConverter.ToUInt16(data.ReceivedData, 0);
                return response;
            }
        }

        // Reads the current PIN diode positions as one byte through MATCH_POSITIONS, the same
        // layout as the ignition-preset read but with a different SubCommand. pins is 0 on
        // failure.
        public virtual int GetMatchPinDiodePositions(out byte pins)
        {
            pins = 0;
            AEBusCmdData data = new AEBusCmdData((byte)Commands.MATCH_POSITIONS);
            data.SubCommand = (byte)AEBusCmdData.MatchPositions.PIN_DIODE_POSITIONS;
            int response = Comm.Execute(data, true);

            if (response != (int)RFGenFrameworkLib.Results.RESULT_NO_ERROR)
            {   // error
                return response;
            }
            else
            {
                pins = data.ReceivedData[0];
                return response;
            }
        }
        #endregion // IIgnitionPresetPinDiode

        #endregion  // Match

        #region IFrequencyStepMultiLevelPulsing

        // Reads the minimum frequency step through READ_TUNING_PARAMETERS, selected by SubCommand.
        // From here on the readers take ref parameters and do not touch them when the command
        // fails, so callers see their previous value after an error.
        public virtual int GetFrequencyStepMinimum(ref uint min)
        {
            AEBusCmdData data = new AEBusCmdData((byte)Commands.READ_TUNING_PARAMETERS);
            data.SubCommand = (byte)AEBusCmdData.TuningParameterType.FREQUENCY_STEP_MIN;
            int response = Comm.Execute(data, true);

            if (response != (int)RFGenFrameworkLib.Results.RESULT_NO_ERROR)
            {   // error
                return response;
            }
            else
            {
                // The step bounds are 32-bit, so bytes 0-3 of the reply are used, not just two.
                min = BitConverter.ToUInt32(data.ReceivedData, 0);
                return response;
            }
        }

        // Reads the maximum frequency step as an unsigned 32-bit value from bytes 0-3. max is
        // unchanged on failure.
        public virtual int GetFrequencyStepMaximum(ref uint max)
        {
            AEBusCmdData data = new AEBusCmdData((byte)Commands.READ_TUNING_PARAMETERS);
            data.SubCommand = (byte)AEBusCmdData.TuningParameterType.FREQUENCY_STEP_MAX;
            int response = Comm.Execute(data, true);

            if (response != (int)RFGenFrameworkLib.Results.RESULT_NO_ERROR)
            {   // error
                return response;
            }
            else
            {
                max = BitConverter.ToUInt32(data.ReceivedData, 0);
                return response;
            }
        }

        // Reads the step-up gain as an unsigned 16-bit value from bytes 0-1. gain is unchanged on
        // failure.
        public virtual int GetStepUpGain(ref ushort gain)
        {
            AEBusCmdData data = new AEBusCmdData((byte)Commands.READ_TUNING_PARAMETERS);
            data.SubCommand = (byte)AEBusCmdData.TuningParameterType.STEP_UP_GAIN;
            int response = Comm.Execute(data, true);

            if (response != (int)RFGenFrameworkLib.Results.RESULT_NO_ERROR)
            {   // error
                return response;
            }
            else
            {
                gain = BitConverter.ToUInt16(data.ReceivedData, 0);
                return response;
            }
        }

        // Reads the step-down gain with the same layout as GetStepUpGain but with a different
        // SubCommand.
        public virtual int GetStepDownGain(ref ushort gain)
        {
            AEBusCmdData data = new AEBusCmdData((byte)Commands.READ_TUNING_PARAMETERS);
            data.SubCommand = (byte)AEBusCmdData.TuningParameterType.STEP_DOWN_GAIN;
            int response = Comm.Execute(data, true);

            if (response != (int)RFGenFrameworkLib.Results.RESULT_NO_ERROR)
            {   // error
                return response;
            }
            else
            {
                gain = BitConverter.ToUInt16(data.ReceivedData, 0);
                return response;
            }
        }
        #endregion // IFrequencyStepMultiLevelPulsing

        #region IGammaThresholdMultiLevelPulsing

        // Reads the high gamma threshold with no state argument. The per-state overload below
        // sends an extra 16-bit selector to the same SubCommand.
        public virtual int GetGammaThresholdHigh(ref UInt16 threshold)
        {
            AEBusCmdData data = new AEBusCmdData((byte)Commands.READ_TUNING_PARAMETERS);
            data.SubCommand = (byte)AEBusCmdData.TuningParameterType.GAMMA_THRESHOLD_HIGH;
            int response = Comm.Execute(data, true);

            if (response != (int)RFGenFrameworkLib.Results.RESULT_NO_ERROR)
            {   // error
                return response;
            }
            else
            {
                threshold = BitConverter.ToUInt16(data.ReceivedData, 0);
                return response;
            }
        }

        // Per-state variant of GetGammaThresholdHigh: it appends a 16-bit selector derived from
        // state, then decodes bytes 0-1 as before.
        public virtual int GetGammaThresholdHigh(int state, ref UInt16 threshold)
        {
            AEBusCmdData data = new AEBusCmdData((byte)Commands.READ_TUNING_PARAMETERS);
            data.SubCommand = (byte)AEBusCmdData.TuningParameterType.GAMMA_THRESHOLD_HIGH;

            // state 0 is sent as 2 and state 1 as 1; every other value, including negatives, is
            // sent as 3. The same mapping is used by GetGammaThresholdLow(state) and
            // GetTuningStepTime(state).
            if (state == 0)
            {
                data.WriteUShort(2);
            }
            else if (state == 1)
            {
                data.WriteUShort(1);
            }
            else
            {
                data.WriteUShort(3);
            }

            int response = Comm.Execute(data, true);

            if (response != (int)RFGenFrameworkLib.Results.RESULT_NO_ERROR)
            {   // error
                return response;
            }
            else
            {
                threshold = BitConverter.ToUInt16(data.ReceivedData, 0);
                return response;
            }
        }

        // Reads the low gamma threshold with no state argument; threshold is unchanged on failure.
        public virtual int GetGammaThresholdLow(ref UInt16 threshold)
        {
            AEBusCmdData data = new AEBusCmdData((byte)Commands.READ_TUNING_PARAMETERS);
            data.SubCommand = (byte)AEBusCmdData.TuningParameterType.GAMMA_THRESHOLD_LOW;
            int response = Comm.Execute(data, true);

            if (response != (int)RFGenFrameworkLib.Results.RESULT_NO_ERROR)
            {   // error
                return response;
            }
            else
            {
                threshold = BitConverter.ToUInt16(data.ReceivedData, 0);
                return response;
            }
        }

        // Per-state low threshold. It uses the same 0→2, 1→1, otherwise→3 selector translation as
        // the high-threshold overload.
        public virtual int GetGammaThresholdLow(int state, ref UInt16 threshold)
        {
            AEBusCmdData data = new AEBusCmdData((byte)Commands.READ_TUNING_PARAMETERS);
            data.SubCommand = (byte)AEBusCmdData.TuningParameterType.GAMMA_THRESHOLD_LOW;

            if (state == 0)
            {
                data.WriteUShort(2);
            }
            else if (state == 1)
            {
                data.WriteUShort(1);
            }
            else
            {
                data.WriteUShort(3);
            }

            int response = Comm.Execute(data, true);

            if (response != (int)RFGenFrameworkLib.Results.RESULT_NO_ERROR)
            {   // error
                return response;
            }
            else
            {
                threshold = BitConverter.ToUInt16(data.ReceivedData, 0);
                return response;
            }
        }
        #endregion // IGammaThresholdMultiLevelPulsing

        #region ISweepParametersFreqStepDirectionMultiLevelPulsing 

        // Reads MAX_TUNE_ITERATIONS with no argument. GetMaxTuningCountPulsing sends the same
        // SubCommand with a state argument.
        public virtual int GetMaxTuningCount(ref UInt16 count)
        {
            AEBusCmdData data = new AEBusCmdData((byte)Commands.READ_TUNING_PARAMETERS);
            data.SubCommand = (byte)AEBusCmdData.TuningParameterType.MAX_TUNE_ITERATIONS;
            int response = Comm.Execute(data, true);

            if (response != (int)RFGenFrameworkLib.Results.RESULT_NO_ERROR)
            {   // error
                return response;
            }
            else
            {
                count = BitConverter.ToUInt16(data.ReceivedData, 0);
                return response;
            }
        }
        #endregion // ISweepParametersFreqStepDirectionMultiLevelPulsing 

        #region IConfigurableIgnitionTuneDelayModeMultiLevelPulsing

        // Same SubCommand as GetMaxTuningCount, but with the STATE_ONE tune-delay selector
        // appended so that the value for that pulsing state is returned.
        public virtual int GetMaxTuningCountPulsing(ref UInt16 count)
        {
            AEBusCmdData data = new AEBusCmdData((byte)Commands.READ_TUNING_PARAMETERS);
            data.SubCommand = (byte)AEBusCmdData.TuningParameterType.MAX_TUNE_ITERATIONS;
            // The enum value is cast to byte and then written as a 16-bit field, so it occupies
            // two argument bytes.
            data.WriteShort((byte)AEBusCmdData.TuneDelay.STATE_ONE);
            int response = Comm.Execute(data, true);

            if (response != (int)RFGenFrameworkLib.Results.RESULT_NO_ERROR)
            {   // error
                return response;
            }
            else
            {
                count = BitConverter.ToUInt16(data.ReceivedData, 0);
                return response;
            }
        }

        #endregion // IConfigurableIgnitionTuneDelayModeMultiLevelPulsing

        #region IIgnitionMode

        // Reads the ignition mode as an unsigned 16-bit value; mode is unchanged on failure.
        public virtual int GetIgnitionMode(ref UInt16 mode)
        {
            AEBusCmdData data = new AEBusCmdData((byte)Commands.READ_TUNING_PARAMETERS);
            data.SubCommand = (byte)AEBusCmdData.TuningParameterType.IGNITION_MODE;
            int response = Comm.Execute(data, true);

            if (response != (int)RFGenFrameworkLib.Results.RESULT_NO_ERROR)
            {   // error
                return response;
            }
            else
            {
                mode = BitConverter.ToUInt16(data.ReceivedData, 0);
                return response;
            }
        }
        #endregion // IIgnitionMode

        #region ICexControl

        // Reads the CEX lock mode from bytes 0-1 of a READ_TUNING_PARAMETERS reply. LockMode is
        // only written on success.
        public virtual int GetCexLockMode(ref UInt16 LockMode)
        {
            AEBusCmdData data = new AEBusCmdData((byte)Commands.READ_TUNING_PARAMETERS); //0xF8
            data.SubCommand = (byte)AEBusCmdData.TuningParameterType.CEX_LOCK_MODE; //0x10
            int response = Comm.Execute(data, true);

            if (response != (int)RFGenFrameworkLib.Results.RESULT_NO_ERROR)
            {   // error
                return response;
            }
            else
            {
                LockMode = BitConverter.ToUInt16(data.ReceivedData, 0);
                return response;
            }
        }

        // Reads the CEX scan step size through READ_TUNING_PARAMETERS. stepSize is left as it was
        // if the command fails.
        public virtual int GetScanStepSize(ref UInt32 stepSize)
        {
            AEBusCmdData data = new AEBusCmdData((byte)Commands.READ_TUNING_PARAMETERS); //0xF8
            data.SubCommand = (byte)AEBusCmdData.TuningParameterType.CEX_SCAN_STEP_SIZE;
            int response = Comm.Execute(data, true);

            if (response != (int)RFGenFrameworkLib.Results.RESULT_NO_ERROR)
            {   // error
                return response;
            }
            else
            {
                stepSize = BitConverter.ToUInt16(data.ReceivedData, 0);
                return response;
            }
        }
        #endregion // ICexControl

        #region ICexControl

        // Reads the CEX output mode as an unsigned 16-bit value; OutputMode is unchanged on
        // failure.
        public virtual int GetCexOutputMode(ref UInt16 OutputMode)
        {
            AEBusCmdData data = new AEBusCmdData((byte)Commands.READ_TUNING_PARAMETERS); //0xF8
            data.SubCommand = (byte)AEBusCmdData.TuningParameterType.CEX_OUTPUT_MODE;
            int response = Comm.Execute(data, true);

            if (response != (int)RFGenFrameworkLib.Results.RESULT_NO_ERROR)
            {   // error
                return response;
            }
            else
            {
                OutputMode = BitConverter.ToUInt16(data.ReceivedData, 0);
                return response;
            }
        }
        #endregion // ICexControl

        #region IFrequencyTuningMode

        // Reads the tuning step time with no state argument; the overload below selects a state.
        public virtual int GetTuningStepTime(ref UInt16 time)
        {
            AEBusCmdData data = new AEBusCmdData((byte)Commands.READ_TUNING_PARAMETERS); //0xF8
            data.SubCommand = (byte)AEBusCmdData.TuningParameterType.TUNING_STEP_TIME;
            int response = Comm.Execute(data, true);

            if (response != (int)RFGenFrameworkLib.Results.RESULT_NO_ERROR)
            {   // error
                return response;
            }
            else
            {
                time = BitConverter.ToUInt16(data.ReceivedData, 0);
                return response;
            }
        }
        #endregion // IFrequencyTuningMode

        #region IFrequencyTuningModeVarToFixedSolo

        // Per-state tuning step time. It uses the same state-to-selector translation as the gamma
        // threshold overloads (0→2, 1→1, otherwise→3) before decoding bytes 0-1.
        public virtual int GetTuningStepTime(int state, ref UInt16 time)
        {
            AEBusCmdData data = new AEBusCmdData((byte)Commands.READ_TUNING_PARAMETERS);
            data.SubCommand = (byte)AEBusCmdData.TuningParameterType.TUNING_STEP_TIME;

            if (state == 0)
            {
                data.WriteUShort(2);
            }
            else if (state == 1)
            {
                data.WriteUShort(1);
            }
            else
            {
                data.WriteUShort(3);
            }

            int response = Comm.Execute(data, true);

            if (response != (int)RFGenFrameworkLib.Results.RESULT_NO_ERROR)
            {   // error
                return response;
            }
            else
            {
                time = BitConverter.ToUInt16(data.ReceivedData, 0);
                return response;
            }
        }
        #endregion // IFrequencyTuningModeVarToFixedSolo

        #region IFrequencySkip

        // Reads the tuning gain delay as an unsigned 16-bit value; delay is unchanged on failure.
        public virtual int GetTuningGainDelay(ref UInt16 delay)
        {
            AEBusCmdData data = new AEBusCmdData((byte)Commands.READ_TUNING_PARAMETERS); //0xF8
            data.SubCommand = (byte)AEBusCmdData.TuningParameterType.TUNING_GAIN_DELAY;
            int response = Comm.Execute(data, true);

            if (response != (int)RFGenFrameworkLib.Results.RESULT_NO_ERROR)
            {   // error
                return response;
            }
            else
            {
                delay = BitConverter.ToUInt16(data.ReceivedData, 0);
                return response;
            }
        }
        #endregion // IFrequencySkip

        #region IIMDControl

        // Reads the IMD filter frequency as an unsigned 16-bit value from bytes 0-1.
        public virtual int GetIMDFilterFrequency(ref UInt16 IMDFilterFrequency)
        {
            AEBusCmdData data = new AEBusCmdData((byte)Commands.READ_TUNING_PARAMETERS);
            data.SubCommand = (byte)AEBusCmdData.TuningParameterType.IMD_FILTER_FREQUENCY;
            int response = Comm.Execute(data, true);

            if (response != (int)RFGenFrameworkLib.Results.RESULT_NO_ERROR)
            {   // error
                return response;
            }
            else
            {
                IMDFilterFrequency = BitConverter.ToUInt16(data.ReceivedData, 0);
                return response;
            }
        }

        // Reads the CEX output phase offset as an unsigned 16-bit value; OutputPhaseOffset is
        // unchanged on failure.
        public virtual int GetCEXOutputPhaseOffset(ref UInt16 OutputPhaseOffset)
        {
            AEBusCmdData data = new AEBusCmdData((byte)Commands.READ_TUNING_PARAMETERS);
            data.SubCommand =(byte)AEBusCmdData.TuningParameterType.CEX_OUTPUT_PHASE_OFFSET;
            int response = Comm.Execute(data, true);

            if (response != (int)RFGenFrameworkLib.Results.RESULT_NO_ERROR)
            {   // error
                return response;
            }
            else
            {
                OutputPhaseOffset = BitConverter.ToUInt16(data.ReceivedData, 0);
                return response;
            }
        }
        #endregion // IIMDControl

        #region IPowerLimitsCorrectionCoeff

        // Reads the user power correction coefficient. It is decoded as signed 16-bit, so a reply
        // of 0xFF 0xFF gives -1 rather than 65535.
        public virtual int GetUserPowerCorrectionCoefficient(ref short coeff)
        {
            AEBusCmdData data = new AEBusCmdData((byte)Commands.READ_TUNING_PARAMETERS);
            data.SubCommand = (byte)AEBusCmdData.TuningParameterType.USER_POWER_CORRECTION_COEFFICIENT;   // USER_POWER_CORRECTION_COEFFICIENT
            int response = Comm.Execute(data, true);

            if (response != (int)RFGenFrameworkLib.Results.RESULT_NO_ERROR)
            {   // error
                return response;
            }
            else
            {
                coeff = BitConverter.ToInt16(data.ReceivedData, 0);
                return response;
            }
        }
        #endregion // IPowerLimitsCorrectionCoeff

        #region IPowerLimitsCorrectionCoeffUserMemoryMode

        // Reads the user limit memory mode as an unsigned 16-bit value; mode is unchanged on
        // failure.
        public virtual int GetUserLimitMemoryMode(ref UInt16 mode)
        {
            AEBusCmdData data = new AEBusCmdData((byte)Commands.READ_TUNING_PARAMETERS);
            data.SubCommand = (byte)AEBusCmdData.TuningParameterType.USER_LIMIT_MEMORY_MODE;
            int response = Comm.Execute(data, true);

            if (response != (int)RFGenFrameworkLib.Results.RESULT_NO_ERROR)
            {   // error
                return response;
            }
            else
            {
                mode = BitConverter.ToUInt16(data.ReceivedData, 0);
                return response;
            }
        }
        #endregion // IPowerLimitsCorrectionCoeffUserMemoryMode

        #region IFrequencyBasic

        // Reads the fixed-frequency memory mode as an unsigned 16-bit value; mode is unchanged on
        // failure.
        public virtual int GetFixedFrequencyMemoryMode(ref UInt16 mode)
        {
            AEBusCmdData data = new AEBusCmdData((byte)Commands.READ_TUNING_PARAMETERS);
            data.SubCommand = (byte)AEBusCmdData.TuningParameterType.FIXED_FREQUENCY_MEMORY_MODE;
            int response = Comm.Execute(data, true);

            if (response != (int)RFGenFrameworkLib.Results.RESULT_NO_ERROR)
            {   // error
                return response;
            }
            else
            {
                mode = BitConverter.ToUInt16(data.ReceivedData, 0);
                return response;
            }
        }
        #endregion // IFrequencyBasic

        #region IFrequencyBasicAndMemoryModeMultiLevelPulsing
        // Reads the variable-to-fixed tuning mode. No argument is sent, which is what tells it
        // apart from GetFixedToVariableTuningMode.
        public virtual int GetVariableToFixedTuningMode(ref UInt16 mode)
        {
            AEBusCmdData data = new AEBusCmdData((byte)Commands.READ_TUNING_PARAMETERS);
            data.SubCommand = (byte)AEBusCmdData.TuningParameterType.VARIABLE_TO_FIXED_TUNING_MODE;
            int response = Comm.Execute(data, true);

            if (response != (int)RFGenFrameworkLib.Results.RESULT_NO_ERROR)
            {   // error
                return response;
            }
            else
            {
                mode = BitConverter.ToUInt16(data.ReceivedData, 0);
                return response;
            }
        }

        // Sends the same VARIABLE_TO_FIXED_TUNING_MODE SubCommand as GetVariableToFixedTuningMode.
        // The only difference is the 16-bit argument 0x0001 written below, so keeping that
        // argument is what makes this read differ.
        public virtual int GetFixedToVariableTuningMode(ref UInt16 mode)
        {
            AEBusCmdData data = new AEBusCmdData((byte)Commands.READ_TUNING_PARAMETERS);
            data.SubCommand = (byte)AEBusCmdData.TuningParameterType.VARIABLE_TO_FIXED_TUNING_MODE;
            data.WriteUShort(0x0001);

            int response = Comm.Execute(data, true);

            if (response != (int)RFGenFrameworkLib.Results.RESULT_NO_ERROR)
            {   // error
                return response;
            }
            else
            {
                mode = BitConverter.ToUInt16(data.ReceivedData, 0);
                return response;
            }
        }
        #endregion // IFrequencyBasicAndMemoryModeMultiLevelPulsing

        #region IUserReadbackFilterConfig

        // Reads the user readback filter configuration as a one-byte DAC selector followed by a
        // 32-bit time constant. Both outputs are 0 on failure.
        public virtual int GetUserReadbackFilterConfig(out byte UserReadbackDAC, out UInt32 UserFilterTimeConstant)
        {
            UserReadbackDAC = 0;
            UserFilterTimeConstant = 0;
            AEBusCmdData data = new AEBusCmdData((byte)Commands.READ_TUNING_PARAMETERS);
            data.SubCommand = (byte)AEBusCmdData.TuningParameterType.USER_READBACK_FILTER_CONFIG;
            int response = Comm.Execute(data, true);

            if (response != (int)RFGenFrameworkLib.Results.RESULT_NO_ERROR)
            {   // error
                return response;
            }
            else
            {
                // Byte 0 is the DAC selector.
                UserReadbackDAC = (byte)data.ReceivedData[0];
                // The time constant starts at offset 1, so it spans bytes 1-4 and a successful
                // reply needs at least 5 bytes.
                UserFilterTimeConstant = BitConverter.ToUInt32(data.ReceivedData, 1);
                return response;
            }
        }
        #endregion // IUserReadbackFilterConfig

        #region ITuningParametersDualLevelPulsing        

        // Reads all dual-pulsing controls in one request and splits the reply into fifteen fields.
        // Nothing is written to any ref parameter unless the command succeeds, so a failure leaves
        // every caller value as it was.
        public virtual int GetDualPulsingControls(ref UInt16 pulsingEnabled, ref UInt16 pulsingDutyCycle, ref UInt32 pulsingFrequency, ref UInt32 stateOneSyncDelay,
            ref UInt32 stateOneSetpoint, ref UInt16 stateOneRegulationMode, ref UInt16 stateOneAutoFreqTuning, ref UInt32 stateOneFixedFreq, ref UInt32 stateOneTuningStartFreq,
            ref UInt32 stateZeroSyncDelay, ref UInt32 stateZeroSetpoint, ref UInt16 stateZeroRegulationMode, ref UInt16 stateZeroAutoFreqTuning, ref UInt32 stateZeroFixedFreq, ref UInt32 stateZeroTuningStartFreq)
        {
            AEBusCmdData data = new AEBusCmdData((byte)Commands.READ_TUNING_PARAMETERS);
            data.SubCommand = (byte)AEBusCmdData.TuningParameterType.READ_DUAL_PULSING_CONTROLS;
            // The COMPLETE_TUNING_PARAMETERS argument asks for the full block whose layout the
            // decoding below assumes.
            data.WriteUShort((ushort)AEBusCmdData.DualPulsingControl.COMPLETE_TUNING_PARAMETERS);
            int response = Comm.Execute(data, true);

            if (response != (int)RFGenFrameworkLib.Results.RESULT_NO_ERROR)
            {   // error
                return response;
            }
            else
            {
                // Bytes 0-7 hold the shared fields: enabled (0-1), duty cycle (2-3) and pulsing
                // frequency (4-7).
                pulsingEnabled = BitConverter.ToUInt16(data.ReceivedData, 0);
                pulsingDutyCycle = BitConverter.ToUInt16(data.ReceivedData, 2);
                pulsingFrequency = BitConverter.ToUInt32(data.ReceivedData, 4);
                // State one's block starts at byte 8. Within a state block, bytes 10-13 relative
                // to the block start, here absolute bytes 18-21, are not decoded.
                stateOneSyncDelay = BitConverter.ToUInt32(data.ReceivedData, 8);
                stateOneSetpoint = BitConverter.ToUInt32(data.ReceivedData, 12);
                stateOneRegulationMode = BitConverter.ToUInt16(data.ReceivedData, 16);
                stateOneAutoFreqTuning = BitConverter.ToUInt16(data.ReceivedData, 22);
                stateOneFixedFreq = BitConverter.ToUInt32(data.ReceivedData, 24);
                stateOneTuningStartFreq = BitConverter.ToUInt32(data.ReceivedData, 28);
                // State zero's block has the same layout as state one's, shifted by 24 bytes: sync
                // delay 8→32, setpoint 12→36, regulation mode 16→40, auto tuning 22→46, fixed
                // frequency 24→48 and start frequency 28→52. The reply must therefore be at least
                // 56 bytes.
                stateZeroSyncDelay = BitConverter.ToUInt32(data.ReceivedData, 32);
                stateZeroSetpoint = BitConverter.ToUInt32(data.ReceivedData, 36);
                stateZeroRegulationMode = BitConverter.ToUInt16(data.ReceivedData, 40);
                stateZeroAutoFreqTuning = BitConverter.ToUInt16(data.ReceivedData, 46);
                stateZeroFixedFreq = BitConverter.ToUInt32(data.ReceivedData, 48);
                stateZeroTuningStartFreq = BitConverter.ToUInt32(data.ReceivedData, 52);
                return response;
            }
        }
        #endregion // ITuningParametersDualLevelPulsing
    }
}
