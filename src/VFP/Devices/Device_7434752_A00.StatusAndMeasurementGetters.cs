/*
 * Reads configuration, status and measurement values from the device, one bus query per method.
 * Every method follows the same pattern: it builds a fresh AEBusCmdData around a one-byte command
 * code and appends selector bytes or 16-bit sub-indexes that pick which value comes back. It then
 * sends the request through Comm.Execute and, only when the returned status equals Error.SUCCESS,
 * decodes ReceivedData into the caller's ref or out arguments with BitConverter. Commands 0xA1,
 * 0xA3, 0xAB, 0xAC, 0xB5, 0xB6, 0xB7 and 0xBC are each shared by several methods that differ only
 * in the selector they write. A few getters also copy their result into properties such as
 * MaxPower, ReflectedPowerLimit, MaxExternalLimit, PulseMasterSlaveMode and PulseArcMode, so those
 * properties hold the last value read successfully.
 */
using System;
using System.Windows.Forms;
using AECommLibrary;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.FastDAQ;
using VFP.Forms.Logging;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Monitor;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.EEPROM;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.TuningLog;

namespace VFP.Devices
{
    internal partial class Device_7434752_A00 : AEDevice, IPowerOnOff, IFrequencyReadoutSingleDualPulsing,
        IPhaseReadoutSingleDualPulsing,
        IPowerReadoutDualPulsingDeliveredOnlyCurrentRegulation, IPowerReadoutDualPulsingDeliveredOnly,
        IOutputVoltageCurrentDualPulsingControl,
        IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpoint,
        ISetpointDualLevelPulsingCurrentRegulation, ISetpointDualLevelPulsing, IExternalReadbackBias, IUnitInfo,
        IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings, IBasicViewDualPulsing,
        IBasicViewStandard, ISerialPort, INetwork, IWatchdog,
        IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegModeIgnitionOvercurrent,
        IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegMode, IPowerLimitsCorrectionCoeffUserMemoryMode,
        IPowerLimitsCorrectionCoeff, IPowerLimits,
        ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode, IRealTimeClock, IRecipe,
        IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly, IArcConfiguration, IArcStatus,
        ICexControl, IIMDControl, IPulsingMode, IPulsingParametersSimultaneousSend, IPulsingParameters,
        ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulsingRamp, IPulseMeasurementDelays,
        IPulsingCapabilities, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus,
        IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, IPulseModulation,
        IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition,
        IFrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsing,
        IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelPulsing,
        IGammaThresholdMultiLevelPulsing,
        IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo,
        IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing,
        ISweepParametersFreqStepDirectionMultiLevelPulsing, IFrequencySkip, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        IConfigurableIgnitionMultiLevelPulsing,
        IModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngle, IModelBasedMultiLevelPulsingDetuneTenthsIgnition,
        IModelBasedMultiLevelPulsingDetuneTenths, IModelBasedMultiLevelPulsing, IModelBasedPhaseAngleThreshold,
        IModelBasedMultiLevelPulsingAE,
        IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration,
        IDualPulsingParamConsolidated, ISetpointChangeMaskTime, IUnlockedFaultLatchState, IDeviceConfig, ISyncTech,
        ISmithChart, ILogging, IMonitor,
        IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
        IStatisticsParametersDualPulsingAcquisitionPercentMode,
        IFastDAQ, IPINEdit, ILoopOperation, IDACSlider, IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IRFControlADC,
        IMeasurementData, IMeasurementCorrectionFactors,
        IUserCardBase, IInputLatchData, IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC,
        IReflectedPowerDAC, IDeliveredPowerDAC,
        IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IRFControlThermistor,
        IRegisterEditorDualPulsing, IDCSectionFPGA,
        IMaskedFaultsNVSetState, IMaskedFaultsNV, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow,
        ILEDPanel, IACLine3Phase, IDCVoltageCurrent, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue,
        IDCFaultLog, IEEPROMDigitalSignature, IEEPROM, ITuningLogDualPulsing, ITuningLog, ISweepLog, IResetStatistics, IDataLogging, IInternalLogging,
        ILoggingEvent, ICommunicationLogging, IConfigFile, IEasyButtonConfigFile, IEasyButton, IAutoRunDualPulsing, IAutoRun
    {
        #region [ Device-Specific Configuration/Status ]

        // Reads a 32-bit tune delay for one of two states with command 0xA0. State 0 writes
        // selector 0x02 and state 1 writes 0x01. Any other state falls through the switch without
        // writing a selector, so the command goes out with no payload.
        public virtual int GetTuneDelay(int state, ref uint delay)
        {
            AEBusCmdData theCmdData = new AEBusCmdData((byte)0xA0);

            // Tune Delay
            switch (state)
            {
                case 0:
                    theCmdData.WriteByte(0x02);
                    break;
                case 1:
                    theCmdData.WriteByte(0x01);
                    break;
            }

            // Any status other than Error.SUCCESS is returned unchanged before ReceivedData is
            // read, so delay, a ref argument, keeps whatever value the caller passed in.
            int status = Comm.Execute(theCmdData, true);

            if (status != (int)Error.SUCCESS)
            {
                return status;
            }

            // The first four reply bytes form the delay in the host's byte order; on a
            // little-endian PC the bytes 10 27 00 00 give 10000.
            delay = BitConverter.ToUInt32(theCmdData.ReceivedData, 0);

            return status;
        }

        // Sends command 0xA1 with no selector byte, unlike the other 0xA1 getters below, and
        // decodes the first four reply bytes as the frequency.
        public virtual int GetFixedFrequency(ref uint frequency)
        {
            AEBusCmdData theCmdData = new AEBusCmdData((byte)0xA1);

            int status = Comm.Execute(theCmdData, true);

            if (status != (int)Error.SUCCESS)
            {
                return status;
            }

            frequency = BitConverter.ToUInt32(theCmdData.ReceivedData, 0);

            return status;
        }

        // State 0 maps to selector 0x06 and state 1 to 0x04. Every other state, including negative
        // values, sends AEEdgeRampingOptions.CURRENTVALUE cast to a byte, so the device receives
        // the number that enum member holds.
        public virtual int GetFixedFrequency(int state, ref uint frequency)
        {
            AEBusCmdData theCmdData = new AEBusCmdData((byte)0xA1);

            // Fixed Frequency
            if (state == 0)
            {
                theCmdData.WriteByte(0x06);
            }
            else if (state == 1)
            {
                theCmdData.WriteByte(0x04);
            }
            else
            {
                theCmdData.WriteByte((byte)AEEdgeRampingOptions.CURRENTVALUE);
            }

            int status = Comm.Execute(theCmdData, true);

            if (status != (int)Error.SUCCESS)
            {
                return status;
            }

            frequency = BitConverter.ToUInt32(theCmdData.ReceivedData, 0);

            return status;
        }

        // This is the hertz form of the state-selected read. Only state 0 is tested, giving
        // selector 0x07, and any other state, not just 1, gets 0x05.
        public virtual int GetFixedFrequencyHertz(int state, ref uint frequency)
        {
            AEBusCmdData theCmdData = new AEBusCmdData((byte)0xA1);

            // Fixed Frequency
            if (state == 0)
            {
                theCmdData.WriteByte(0x07);
            }
            else
            {
                theCmdData.WriteByte(0x05);
            }

            int status = Comm.Execute(theCmdData, true);

            if (status != (int)Error.SUCCESS)
            {
                return status;
            }

            frequency = BitConverter.ToUInt32(theCmdData.ReceivedData, 0);

            return status;
        }

        // Uses selector 0x02 of command 0xA1, while GetMinFrequency uses 0x03 of the same command,
        // so swapping these bytes would swap the two limits.
        public virtual int GetMaxFrequency(ref uint frequency)
        {
            AEBusCmdData theCmdData = new AEBusCmdData((byte)0xA1);

            // Max Frequency
            theCmdData.WriteByte(0x02);

            int status = Comm.Execute(theCmdData, true);

            if (status != (int)Error.SUCCESS)
            {
                return status;
            }

            frequency = BitConverter.ToUInt32(theCmdData.ReceivedData, 0);

            return status;
        }

        public virtual int GetMinFrequency(ref uint frequency)
        {
            AEBusCmdData theCmdData = new AEBusCmdData((byte)0xA1);

            // Min Frequency
            theCmdData.WriteByte(0x03);

            int status = Comm.Execute(theCmdData, true);

            if (status != (int)Error.SUCCESS)
            {
                return status;
            }

            frequency = BitConverter.ToUInt32(theCmdData.ReceivedData, 0);

            return status;
        }

        // Returns four raw process status bytes without interpreting them. The array is allocated
        // before the query, so a failed query still hands back a four-byte array of zeros rather
        // than null.
        public virtual int GetProcessStatus(out byte[] processStatus)
        {
            processStatus = new byte[4];

            AEBusCmdData theCmdData = new AEBusCmdData((byte)0xA2);

            int status = Comm.Execute(theCmdData, true);

            if (status != (int)Error.SUCCESS)
            {
                return status;
            }

            // Only the first four reply bytes are copied. The reply must hold at least that many
            // for Array.Copy to complete, and any extra bytes are ignored.
            Array.Copy(theCmdData.ReceivedData, processStatus, 4);

            return status;
        }

        // Selector 0x00 of command 0xA3 returns raw tachometer counts. GetFanSpeedsRPM uses 0x02
        // of the same command and decodes the reply the same way.
        public virtual int GetFanSpeedsTachCounts(ref ushort fan1, ref ushort fan2, ref ushort fan3, ref ushort fan4)
        {
            AEBusCmdData theCmdData = new AEBusCmdData((byte)0xA3);

            // Get Tach Counts
            theCmdData.WriteByte(0x00);

            int status = Comm.Execute(theCmdData, true);

            if (status != (int)Error.SUCCESS)
            {
                return status;
            }

            // The reply carries four consecutive 16-bit values, fan 1 to fan 4 at offsets 0, 2, 4
            // and 6, so eight bytes are read. On a little-endian host, bytes E8 03 at offset 0
            // give fan1 = 1000.
            fan1 = BitConverter.ToUInt16(theCmdData.ReceivedData, 0);
            fan2 = BitConverter.ToUInt16(theCmdData.ReceivedData, 2);
            fan3 = BitConverter.ToUInt16(theCmdData.ReceivedData, 4);
            fan4 = BitConverter.ToUInt16(theCmdData.ReceivedData, 6);

            return status;
        }

        // Differs from the tach-count read only in selector 0x02. The four fan values are laid out
        // at the same offsets.
        public virtual int GetFanSpeedsRPM(ref ushort fan1, ref ushort fan2, ref ushort fan3, ref ushort fan4)
        {
            AEBusCmdData theCmdData = new AEBusCmdData((byte)0xA3);

            // Get RPM
            theCmdData.WriteByte(0x02);

            int status = Comm.Execute(theCmdData, true);

            if (status != (int)Error.SUCCESS)
            {
                return status;
            }

            fan1 = BitConverter.ToUInt16(theCmdData.ReceivedData, 0);
            fan2 = BitConverter.ToUInt16(theCmdData.ReceivedData, 2);
            fan3 = BitConverter.ToUInt16(theCmdData.ReceivedData, 4);
            fan4 = BitConverter.ToUInt16(theCmdData.ReceivedData, 6);

            return status;
        }

        // Command 0xA8 takes no payload, and the first two reply bytes are the external feedback
        // value.
        public virtual int GetExternalFeedback(ref ushort value)
        {
            AEBusCmdData theCmdData = new AEBusCmdData((byte)0xA8);

            int status = Comm.Execute(theCmdData, true);

            if (status != (int)Error.SUCCESS)
            {
                return status;
            }

            value = BitConverter.ToUInt16(theCmdData.ReceivedData, 0);

            return status;
        }

        // Reads the user power limit with command 0xA9 and, on success, also stores it in
        // MaxPower. That property therefore changes only when the read works and keeps its
        // previous value on failure.
        public virtual int GetUserPowerLimit(ref ushort limit)
        {
            AEBusCmdData theCmdData = new AEBusCmdData((byte)0xA9);

            int status = Comm.Execute(theCmdData, true);

            if (status != (int)Error.SUCCESS)
            {
                return status;
            }

            limit = BitConverter.ToUInt16(theCmdData.ReceivedData, 0);

            MaxPower = limit;

            return status;
        }

        // Same pattern as GetUserPowerLimit with command 0xAA, caching the result in
        // ReflectedPowerLimit only after a successful read.
        public virtual int GetUserReflectedLimit(ref ushort limit)
        {
            AEBusCmdData theCmdData = new AEBusCmdData((byte)0xAA);

            int status = Comm.Execute(theCmdData, true);

            if (status != (int)Error.SUCCESS)
            {
                return status;
            }

            limit = BitConverter.ToUInt16(theCmdData.ReceivedData, 0);

            ReflectedPowerLimit = limit;

            return status;
        }

        // Command 0xAB is shared between two reads. Selector 0x00 returns the user-set external
        // feedback limit, while selector 0x01 in GetMaxExternalFeedbackValue returns the maximum
        // value. Only the latter updates a cached property.
        public virtual int GetUserExternalFeedbackLimit(ref ushort limit)
        {
            AEBusCmdData theCmdData = new AEBusCmdData((byte)0xAB);

            // User Setting
            theCmdData.WriteByte(0x00);

            int status = Comm.Execute(theCmdData, true);

            if (status != (int)Error.SUCCESS)
            {
                return status;
            }

            limit = BitConverter.ToUInt16(theCmdData.ReceivedData, 0);

            return status;
        }

        public virtual int GetMaxExternalFeedbackValue(ref ushort value)
        {
            AEBusCmdData theCmdData = new AEBusCmdData((byte)0xAB);

            // Max Value
            theCmdData.WriteByte(0x01);

            int status = Comm.Execute(theCmdData, true);

            if (status != (int)Error.SUCCESS)
            {
                return status;
            }

            value = BitConverter.ToUInt16(theCmdData.ReceivedData, 0);

            // MaxExternalLimit is written here only on success, so a failed query leaves the last
            // good maximum in place.
            MaxExternalLimit = value;

            return status;
        }

        // All pulse settings use command 0xAC with a 16-bit sub-index written by WriteShort, and
        // here sub-index 1 selects the master/slave mode. Because mode is an out parameter, C#
        // requires it to be set before the early return, so a caller that ignores the status sees
        // 0 on failure.
        public virtual int GetPulseMasterSlaveMode(out ushort mode)
        {
            mode = 0;
            AEBusCmdData theCmdData = new AEBusCmdData((byte)0xAC);

            // Pulse Settings
            theCmdData.WriteShort(1);

            int status = Comm.Execute(theCmdData, true);

            if (status != (int)Error.SUCCESS)
            {
                return status;
            }

            mode = BitConverter.ToUInt16(theCmdData.ReceivedData, 0);

            // PulseMasterSlaveMode is updated only after a successful read.
            PulseMasterSlaveMode = mode;

            return status;
        }

        // Sub-index 2. The 16-bit reply is returned as is, so any nonzero value, not only 1,
        // reaches the caller.
        public virtual int GetPulseSyncOutput(out ushort onOff)
        {
            onOff = 0;

            AEBusCmdData theCmdData = new AEBusCmdData((byte)0xAC);

            // Pulse Settings
            theCmdData.WriteShort(2);

            int status = Comm.Execute(theCmdData, true);

            if (status != (int)Error.SUCCESS)
            {
                return status;
            }

            onOff = BitConverter.ToUInt16(theCmdData.ReceivedData, 0);

            return status;
        }

        // Sub-index 4 returns a 32-bit delay, wider than the 16-bit mode values around it, so four
        // reply bytes are decoded.
        public virtual int GetPulseSyncInputDelay(ref uint delay)
        {
            AEBusCmdData theCmdData = new AEBusCmdData((byte)0xAC);

            // Pulse Settings
            theCmdData.WriteShort(4);

            int status = Comm.Execute(theCmdData, true);

            if (status != (int)Error.SUCCESS)
            {
                return status;
            }

            delay = BitConverter.ToUInt32(theCmdData.ReceivedData, 0);

            return status;
        }

        // Sub-index 5, decoded as a 16-bit mode and zeroed first so it is defined on failure.
        public virtual int GetPulseMemoryMode(out ushort mode)
        {
            mode = 0;
            AEBusCmdData theCmdData = new AEBusCmdData((byte)0xAC);

            // Pulse Settings
            theCmdData.WriteShort(5);

            int status = Comm.Execute(theCmdData, true);

            if (status != (int)Error.SUCCESS)
            {
                return status;
            }

            mode = BitConverter.ToUInt16(theCmdData.ReceivedData, 0);

            return status;
        }

        // Sub-index 6, with the same 16-bit decoding and zero-on-failure behaviour as the memory
        // mode read.
        public virtual int GetPulseExplicitEnableMode(out ushort mode)
        {
            mode = 0;
            AEBusCmdData theCmdData = new AEBusCmdData((byte)0xAC);

            // Pulse Settings
            theCmdData.WriteShort(6);

            int status = Comm.Execute(theCmdData, true);

            if (status != (int)Error.SUCCESS)
            {
                return status;
            }

            mode = BitConverter.ToUInt16(theCmdData.ReceivedData, 0);

            return status;
        }

        // Sub-index 7. The out flag starts as false, so a failed query reports pulsing as not
        // enabled.
        public virtual int GetPulseEnabled(out bool enabled)
        {
            enabled = false;

            AEBusCmdData theCmdData = new AEBusCmdData((byte)0xAC);

            // Pulse Settings
            theCmdData.WriteShort(7);

            int status = Comm.Execute(theCmdData, true);

            if (status != (int)Error.SUCCESS)
            {
                return status;
            }

            // BitConverter.ToBoolean looks at reply byte 0 only: 0x00 gives false and any other
            // value gives true. A reply of 00 01 therefore reads as false, even though its 16-bit
            // value on a little-endian host is 256.
            enabled = BitConverter.ToBoolean(theCmdData.ReceivedData, 0);

            return status;
        }

        // Sub-index 8. On success the mode is also cached in PulseArcMode.
        public virtual int GetPulseArcManagementMode(out ushort mode)
        {
            mode = 0;
            AEBusCmdData theCmdData = new AEBusCmdData((byte)0xAC);

            // Pulse Settings
            theCmdData.WriteShort(8);

            int status = Comm.Execute(theCmdData, true);

            if (status != (int)Error.SUCCESS)
            {
                return status;
            }

            mode = BitConverter.ToUInt16(theCmdData.ReceivedData, 0);

            PulseArcMode = mode;

            return status;
        }

        // This form always sends sub-index 9, the same index the state overload uses for every
        // state other than 0.
        public virtual int GetSlaveMaxOnTime(ref uint time)
        {
            AEBusCmdData theCmdData = new AEBusCmdData((byte)0xAC);

            // Pulse Settings
            theCmdData.WriteShort(9);

            int status = Comm.Execute(theCmdData, true);

            if (status != (int)Error.SUCCESS)
            {
                return status;
            }

            time = BitConverter.ToUInt32(theCmdData.ReceivedData, 0);

            return status;
        }

        // State 0 sends sub-index 19 and any other state sends 9, so GetSlaveMaxOnTime(1, ...) and
        // the parameterless GetSlaveMaxOnTime issue the same query. Both decode a 32-bit time.
        public virtual int GetSlaveMaxOnTime(int state, ref uint time)
        {
            AEBusCmdData theCmdData = new AEBusCmdData((byte)0xAC);

            if (state == 0)
            {
                // Pulse Settings
                theCmdData.WriteShort(19);
            }
            else
            {
                theCmdData.WriteShort(9);
            }

            int status = Comm.Execute(theCmdData, true);

            if (status != (int)Error.SUCCESS)
            {
                return status;
            }

            time = BitConverter.ToUInt32(theCmdData.ReceivedData, 0);

            return status;
        }

        // Sub-index 10, returned as a 16-bit mode.
        public virtual int GetPulseSyncOutputMode(out ushort mode)
        {
            mode = 0;
            AEBusCmdData theCmdData = new AEBusCmdData((byte)0xAC);

            // Pulse Settings
            theCmdData.WriteShort(10);

            int status = Comm.Execute(theCmdData, true);

            if (status != (int)Error.SUCCESS)
            {
                return status;
            }

            mode = BitConverter.ToUInt16(theCmdData.ReceivedData, 0);

            return status;
        }

        // Sub-index 11 returns the slave duty cycle as 32 bits, while the duty-cycle bounds at
        // sub-indexes 16 and 17 are 16 bits, so the decode width must follow the sub-index.
        public virtual int GetPulseSlaveDutyCycle(ref uint cycle)
        {
            AEBusCmdData theCmdData = new AEBusCmdData((byte)0xAC);

            // Pulse Settings
            theCmdData.WriteShort(11);

            int status = Comm.Execute(theCmdData, true);

            if (status != (int)Error.SUCCESS)
            {
                return status;
            }

            cycle = BitConverter.ToUInt32(theCmdData.ReceivedData, 0);

            return status;
        }

        // State 0 sends sub-index 13 and any other state sends 12. Index 12 is written through
        // WriteUShort and 13 through WriteShort, and either way a 32-bit delay is decoded from the
        // reply.
        public virtual int GetPulseSyncDelay(int state, ref uint delay)
        {
            AEBusCmdData theCmdData = new AEBusCmdData((byte)0xAC);

            if (state == 0)
            {
                theCmdData.WriteShort(13);
            }
            else
            {
                // Pulse Settings
                theCmdData.WriteUShort(12);
            }

            int status = Comm.Execute(theCmdData, true);

            if (status != (int)Error.SUCCESS)
            {
                return status;
            }

            delay = BitConverter.ToUInt32(theCmdData.ReceivedData, 0);

            return status;
        }

        // Sub-indexes 14 and 15 return the minimum and maximum pulsing frequency as 32-bit values.
        // Both methods zero their out argument first so it is defined on failure.
        public virtual int GetMinimumPulsingFrequency(out uint frequency)
        {
            frequency = 0;
            AEBusCmdData theCmdData = new AEBusCmdData((byte)0xAC);

            // Pulse Settings
            theCmdData.WriteShort(14);

            int status = Comm.Execute(theCmdData, true);

            if (status != (int)Error.SUCCESS)
            {
                return status;
            }

            frequency = BitConverter.ToUInt32(theCmdData.ReceivedData, 0);

            return status;
        }

        public virtual int GetMaximumPulsingFrequency(out uint frequency)
        {
            frequency = 0;
            AEBusCmdData theCmdData = new AEBusCmdData((byte)0xAC);

            // Pulse Settings
            theCmdData.WriteShort(15);

            int status = Comm.Execute(theCmdData, true);

            if (status != (int)Error.SUCCESS)
            {
                return status;
            }

            frequency = BitConverter.ToUInt32(theCmdData.ReceivedData, 0);

            return status;
        }

        // Sub-indexes 16 and 17 give the minimum and maximum duty cycle, each decoded from the
        // first two reply bytes.
        public virtual int GetMinimumDutyCycle(out ushort dutyCycle)
        {
            dutyCycle = 0;
            AEBusCmdData theCmdData = new AEBusCmdData((byte)0xAC);

            // Pulse Settings
            theCmdData.WriteShort(16);

            int status = Comm.Execute(theCmdData, true);

            if (status != (int)Error.SUCCESS)
            {
                return status;
            }

            dutyCycle = BitConverter.ToUInt16(theCmdData.ReceivedData, 0);

            return status;
        }

        public virtual int GetMaximumDutyCycle(out ushort dutyCycle)
        {
            dutyCycle = 0;
            AEBusCmdData theCmdData = new AEBusCmdData((byte)0xAC);

            // Pulse Settings
            theCmdData.WriteShort(17);

            int status = Comm.Execute(theCmdData, true);

            if (status != (int)Error.SUCCESS)
            {
                return status;
            }

            dutyCycle = BitConverter.ToUInt16(theCmdData.ReceivedData, 0);

            return status;
        }

        // Sub-index 18, returned as 16 bits. As a ref argument, the caller's value is kept on
        // failure.
        public virtual int GetPulseSyncInputFaultTimeout(ref ushort timeout)
        {
            AEBusCmdData theCmdData = new AEBusCmdData((byte)0xAC);

            // Pulse Settings
            theCmdData.WriteShort(18);

            int status = Comm.Execute(theCmdData, true);

            if (status != (int)Error.SUCCESS)
            {
                return status;
            }

            timeout = BitConverter.ToUInt16(theCmdData.ReceivedData, 0);

            return status;
        }

        // Command 0xAD takes no payload and returns a 16-bit dissipation value from reply offset
        // 0.
        public virtual int GetPowerDissipation(ref ushort dissipation)
        {
            AEBusCmdData theCmdData = new AEBusCmdData((byte)0xAD);

            int status = Comm.Execute(theCmdData, true);

            if (status != (int)Error.SUCCESS)
            {
                return status;
            }

            dissipation = BitConverter.ToUInt16(theCmdData.ReceivedData, 0);

            return status;
        }

        // Command 0xAE reads back one DAC output. The device byte is written before the channel
        // byte, and that order forms the request payload. The first two reply bytes are the value.
        public virtual int GetDACState(byte device, byte channel, ref ushort value)
        {
            AEBusCmdData theCmdData = new AEBusCmdData((byte)0xAE);

            theCmdData.WriteByte(device);
            theCmdData.WriteByte(channel);

            int status = Comm.Execute(theCmdData, true);

            if (status != (int)Error.SUCCESS)
            {
                return status;
            }

            value = BitConverter.ToUInt16(theCmdData.ReceivedData, 0);

            return status;
        }

        #endregion

        #region [ Technical: SPI Data ]

        // Command 0xB4 with selector 0x00 returns the user card input latch as a single raw byte
        // taken from reply offset 0.
        public virtual int GetUserCardInputLatchData(ref byte data)
        {
            AEBusCmdData theCmdData = new AEBusCmdData((byte)0xB4);

            theCmdData.WriteByte(0x00);

            int status = Comm.Execute(theCmdData, true);

            if (status != (int)Error.SUCCESS)
            {
                return status;
            }

            data = theCmdData.ReceivedData[0];

            return status;
        }

        // Command 0xB5 returns a block of SPI ADC data whose length comes from the reply. In this
        // and the next three methods, selectors 0x00, 0x01, 0x03 and 0x04 pick the motherboard
        // onboard, main boost, buck and RF control ADCs.
        public virtual int GetSPIMotherboardOnboardADCData(ref byte[] data)
        {
            AEBusCmdData theCmdData = new AEBusCmdData((byte)0xB5);

            theCmdData.WriteByte(0x00);

            int status = Comm.Execute(theCmdData, true);

            if (status != (int)Error.SUCCESS)
            {
                return status;
            }

            // A new array sized to ReceivedDataLength replaces the caller's reference. The caller
            // gets exactly the received bytes, or an empty array when the reply is empty, while a
            // failed query leaves the caller's array untouched.
            data = new byte[theCmdData.ReceivedDataLength];

            Array.Copy(theCmdData.ReceivedData, data, data.Length);

            return status;
        }

        // Selector 0x01. Sizing and copying match the motherboard read, so the array length
        // follows whatever the device returns.
        public virtual int GetSPIMainBoostADCData(ref byte[] data)
        {
            AEBusCmdData theCmdData = new AEBusCmdData((byte)0xB5);

            theCmdData.WriteByte(0x01);

            int status = Comm.Execute(theCmdData, true);

            if (status != (int)Error.SUCCESS)
            {
                return status;
            }

            data = new byte[theCmdData.ReceivedDataLength];

            Array.Copy(theCmdData.ReceivedData, data, data.Length);

            return status;
        }

        // Selector 0x03. The reply is copied whole, just as in the other SPI ADC reads.
        public virtual int GetSPIBuckADCData(ref byte[] data)
        {
            AEBusCmdData theCmdData = new AEBusCmdData((byte)0xB5);

            theCmdData.WriteByte(0x03);

            int status = Comm.Execute(theCmdData, true);

            if (status != (int)Error.SUCCESS)
            {
                return status;
            }

            data = new byte[theCmdData.ReceivedDataLength];

            Array.Copy(theCmdData.ReceivedData, data, data.Length);

            return status;
        }

        // Selector 0x04. The caller's array is replaced only on success.
        public virtual int GetSPIRFControlADCData(ref byte[] data)
        {
            AEBusCmdData theCmdData = new AEBusCmdData((byte)0xB5);

            theCmdData.WriteByte(0x04);

            int status = Comm.Execute(theCmdData, true);

            if (status != (int)Error.SUCCESS)
            {
                return status;
            }

            data = new byte[theCmdData.ReceivedDataLength];

            Array.Copy(theCmdData.ReceivedData, data, data.Length);

            return status;
        }

        #endregion

        #region [ Technical: Measurement ]

        // Command 0xB6 returns four signed 32-bit readings. Selector 0x00 asks for uncorrected
        // voltage data, while the next two methods use 0x01 for corrected voltage and 0x02 for
        // corrected power with the same layout.
        public virtual int GetUncorrectedVoltageMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ,
            ref int forwardI)
        {
            AEBusCmdData theCmdData = new AEBusCmdData((byte)0xB6);

            theCmdData.WriteByte(0x00);

            int status = Comm.Execute(theCmdData, true);

            if (status != (int)Error.SUCCESS)
            {
                return status;
            }

            reflectedQ = BitConverter.ToInt32(theCmdData.ReceivedData, 0);
            reflectedI = BitConverter.ToInt32(theCmdData.ReceivedData, 4);

            forwardQ = BitConverter.ToInt32(theCmdData.ReceivedData, 8);
            forwardI = BitConverter.ToInt32(theCmdData.ReceivedData, 12);

            return status;
        }

        // Only the selector differs from the uncorrected read. Field order and offsets are
        // identical, so the two results can be compared field by field.
        public virtual int GetCorrectedVoltageMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ,
            ref int forwardI)
        {
            AEBusCmdData theCmdData = new AEBusCmdData((byte)0xB6);

            theCmdData.WriteByte(0x01);

            int status = Comm.Execute(theCmdData, true);

            if (status != (int)Error.SUCCESS)
            {
                return status;
            }

            reflectedQ = BitConverter.ToInt32(theCmdData.ReceivedData, 0);
            reflectedI = BitConverter.ToInt32(theCmdData.ReceivedData, 4);

            forwardQ = BitConverter.ToInt32(theCmdData.ReceivedData, 8);
            forwardI = BitConverter.ToInt32(theCmdData.ReceivedData, 12);

            return status;
        }

        // Power data uses the same four-field Q/I layout as the voltage reads, with the selector
        // changed to 0x02.
        public virtual int GetCorrectedPowerMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ,
            ref int forwardI)
        {
            AEBusCmdData theCmdData = new AEBusCmdData((byte)0xB6);

            theCmdData.WriteByte(0x02);

            int status = Comm.Execute(theCmdData, true);

            if (status != (int)Error.SUCCESS)
            {
                return status;
            }

            reflectedQ = BitConverter.ToInt32(theCmdData.ReceivedData, 0);
            reflectedI = BitConverter.ToInt32(theCmdData.ReceivedData, 4);

            forwardQ = BitConverter.ToInt32(theCmdData.ReceivedData, 8);
            forwardI = BitConverter.ToInt32(theCmdData.ReceivedData, 12);

            return status;
        }

        #endregion

        #region [ Technical: User Card ]

        // Command 0xB7 reads output latches. Selector 0x00 is the user card latch and 0x01, in
        // GetLEDPanelOutputLatchState, is the LED panel latch, each a single byte from reply
        // offset 0.
        public virtual int GetUserCardOutputLatchData(ref byte data)
        {
            AEBusCmdData theCmdData = new AEBusCmdData((byte)0xB7);

            theCmdData.WriteByte(0x00);

            int status = Comm.Execute(theCmdData, true);

            if (status != (int)Error.SUCCESS)
            {
                return status;
            }

            data = theCmdData.ReceivedData[0];

            return status;
        }

        // Shares command 0xB7 with the user card latch read. Only the selector byte tells the
        // device which latch to report.
        public virtual int GetLEDPanelOutputLatchState(ref byte data)
        {
            AEBusCmdData theCmdData = new AEBusCmdData((byte)0xB7);

            // Led panel
            theCmdData.WriteByte(0x01);

            int status = Comm.Execute(theCmdData, true);

            if (status != (int)Error.SUCCESS)
            {
                return status;
            }

            data = theCmdData.ReceivedData[0];

            return status;
        }

        #endregion

        #region [ Frequency Recipe Autorun ]

        // Command 0xBC carries a fixed four-byte request: recipe number, attribute group (0x00 for
        // recipe attributes, 0x01 for step attributes), a step number or a reserved zero, and the
        // attribute selector. Here group 0 with selector 0x00 asks for the step count.
        public virtual int GetRecipeNumSteps(byte recipe, ref int steps)
        {
            AEBusCmdData theCmdData = new AEBusCmdData((byte)0xBC);

            // Requested recipe
            theCmdData.WriteByte(recipe);

            // Recipe attributes
            theCmdData.WriteByte(0x00);

            // Reserved
            theCmdData.WriteByte(0x00);

            // Number Of Steps
            theCmdData.WriteByte(0x00);

            int status = Comm.Execute(theCmdData, true);

            if (status != (int)Error.SUCCESS)
            {
                return status;
            }

            // The answer arrives as a signed 32-bit value at offset 0, the same width used for
            // every recipe attribute read in this file.
            steps = BitConverter.ToInt32(theCmdData.ReceivedData, 0);

            return status;
        }

        // Same recipe-attribute request as GetRecipeNumSteps, with selector 0x01 asking for the
        // iteration count instead.
        public virtual int GetRecipeNumIterations(byte recipe, ref int iterations)
        {
            AEBusCmdData theCmdData = new AEBusCmdData((byte)0xBC);

            // Requested recipe
            theCmdData.WriteByte(recipe);

            // Recipe attributes
            theCmdData.WriteByte(0x00);

            // Reserved
            theCmdData.WriteByte(0x00);

            // Number of iterations
            theCmdData.WriteByte(0x01);

            int status = Comm.Execute(theCmdData, true);

            if (status != (int)Error.SUCCESS)
            {
                return status;
            }

            iterations = BitConverter.ToInt32(theCmdData.ReceivedData, 0);

            return status;
        }

        // Step attributes use group 0x01 and put the step number in the third byte, where recipe
        // attributes send a reserved zero. Selector 0x00 picks the step type.
        public virtual int GetRecipeStepType(byte recipe, byte step, ref int stepType)
        {
            AEBusCmdData theCmdData = new AEBusCmdData((byte)0xBC);

            // Requested recipe
            theCmdData.WriteByte(recipe);

            // Step attributes
            theCmdData.WriteByte(0x01);

            // Requested Step
            theCmdData.WriteByte(step);

            // Step Type
            theCmdData.WriteByte(0x00);

            int status = Comm.Execute(theCmdData, true);

            if (status != (int)Error.SUCCESS)
            {
                return status;
            }

            stepType = BitConverter.ToInt32(theCmdData.ReceivedData, 0);

            return status;
        }

        // Same step-attribute request with selector 0x01 for the step duration. The recipe and
        // step bytes go out as given, with no range check in this method.
        public virtual int GetRecipeStepDuration(byte recipe, byte step, ref int duration)
        {
            AEBusCmdData theCmdData = new AEBusCmdData((byte)0xBC);

            // Requested recipe
            theCmdData.WriteByte(recipe);

            // Step attributes
            theCmdData.WriteByte(0x01);

            // Requested Step
            theCmdData.WriteByte(step);

            // Duration
            theCmdData.WriteByte(0x01);

            int status = Comm.Execute(theCmdData, true);

            if (status != (int)Error.SUCCESS)
            {
                return status;
            }

            duration = BitConverter.ToInt32(theCmdData.ReceivedData, 0);

            return status;
        }

        #endregion
    }
}
