/*
 * Reads pulsing, limit, fan, measurement, latch, ADC and recipe values from the generator, with
 * one bus query per method. Each method builds an AEBusCmdData for a command set, appends one or
 * more selector values that name the parameter, and hands it to Comm.Execute. A nonzero status is
 * returned at once. On a zero status the method decodes cd.ReceivedData at fixed offsets into its
 * ref or out arguments. A few getters also copy the result into the device properties MaxPower,
 * ReflectedPowerLimit, MaxExternalLimit, PulseMasterSlaveMode and PulseArcMode, so other code can
 * read the last successful value without another query. The methods do not call one another, so
 * they can be used in any order.
 */
namespace VFP.Devices
{
    using System;

    using AECommLibrary;

    using VFP.Forms.Main;
    using VFP.Forms.Configuration;
    using VFP.Forms.Configuration.SerialPort;
    using VFP.Forms.Configuration.Network;
    using VFP.Forms.Configuration.SetpointRamping;
    using VFP.Forms.Configuration.ArcManagement;
    using VFP.Forms.Main.Info;
    using VFP.Forms.Main.Input;
    using VFP.Forms.Configuration.Limits;
    using VFP.Forms.Monitor;
    using VFP.Forms.Main.Readout;
    using VFP.Forms.Configuration.Frequency;
    using VFP.Forms.Configuration.Pulsing;
    using VFP.Forms.Logging;
    using VFP.Forms.SmithChart;
    using VFP.Forms.Technical.Fan;
    using VFP.Forms.Technical.PerformanceMonitor;
    using VFP.Forms.Configuration.Recipe;
    using VFP.Forms.SweepLog;
    using VFP.Forms.Configuration.CEX;
    using VFP.Forms.Configuration.RTC;
    using VFP.Forms.Technical.LEDPanel;
    using VFP.Forms.Statistics;
    using VFP.Forms.DataLogging;
    using VFP.Forms.EEPROM;
    using VFP.Forms.Technical.DCSection;
    using VFP.Forms.Technical.Measurement;
    using VFP.Forms.Configuration.ControlLoopGain;
    using VFP.Forms.Configuration.ReflectedPower;
    using VFP.Forms.Technical.CEX;
    using VFP.Forms.Technical.ControlLoop;
    using VFP.Forms.Configuration.AutoStability;
    using VFP.Forms.Technical.Thermistor;
    using VFP.Forms.Technical.SPIBusADCData;
    using VFP.Forms.Technical.UserCard;
    using VFP.Forms.Technical.MaskedFaults;
    using VFP.Forms.Configuration.Watchdog;
    using VFP.Forms.TuningLog;
    using VFP.Forms.Configuration.IMD;
    using VFP.Forms.FastDAQ;
    using VFP.Forms.EasyButton;
    using VFP.Forms.ResetStatistics;
    using VFP.Forms.Configuration.PIN;
    using VFP.Forms.Technical.PIN;
    using VFP.Forms.Configuration.DualPulsing;
    using VFP.Forms.Configuration.UserCard;
    using VFP.Forms.Technical.DMA;

    internal partial class Device_7434721_A00 : AEDevice, IPowerOnOff, IControlMode, IRegulationModeMultiLevelPulsing, IRegulationMode,
       ISetpointDualLevelPulsing, ISetpoint, ISetpointDurationTableMultiLevelPulsing, 
       IPowerReadoutSingleDualPulsing, IPowerReadoutMultiLevelPulsing, IFrequencyReadoutSingleDualPulsing, IFrequencyReadoutQuadPulsing, IExternalReadbackBias,
       IUnitInfo, IFenneRo, IProcessStatus, IGeneratorReadings, IFaultsWarnings,
       IBasicViewDualPulsing, IBasicViewStandard,
       IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelPulsing,
       IGammaThresholdModeMultiLevelPulsing, IGammaThresholdMultiLevelPulsing,
       IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, ISweepAutoFrequency,
       IFrequencySkip, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition,
       IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
       IConfigurableIgnitionMultiLevelPulsing, ITuningDelayEvent, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE,
       IPulsingMode, IPulsingParametersSimultaneousSend, IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulseMeasurementDelays, 
       ISweepParametersMultiLevelPulsing, IPulsingRamp, IPulsingParametersMultiLevelConsolidated, IPulsingCapabilities, IPulseWarningFaultStatus,
       IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing,
       IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRampingMultiLevelPulsing, IRampingMemoryMode,
       IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus, ISerialPort, INetwork, IRecipe, IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing, IEditRecipe,
       IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration, ICexControl, IRealTimeClock, IReflectedPowerTimer,
       IAutoStabilityExtended, IAutoStability, IDualPulsingParamConsolidated, IWatchdog, ILogging, ISmithChart, ILoggingEvent, ICommunicationLogging,
       ISweepLogWithPSync, ISweepLog, ITuningLog, IInternalLoggingWithStatus, IFastDAQ, ICustomerInternalDataLogging, IMonitor, IEEPROM, IStatisticsDisplay, IResetStatistics,
       IEasyButton, IPINReadOnly, IPINEdit, IDataLogging,
       IPerformanceMonitorStatistics, IIMDControl, IFanOperation4, IFanSpeed4SingleCommand, IFanSmokeDetector2,
       ILEDPanel, IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration, 
       IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, ILoopOperationRFBiasDrive,IDACSlider,
       IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl,
       IMeasurementData, IMeasurementCorrectionFactors,
       IMaskedFaultsNVSetState, IMaskedFaultsNV,
       IInternalLogging, IStatisticsParametersDualPulsingAcquisitionPercentMode, 
       IRegisterEditorMultiLevelPulsing, IDCSectionFPGA, IControlLoopGain, 
       IThermistorDCRFColdplateHeatedAmbient, IAirFlowCFM, IThermistorDeltaTemperature, IThermistorResistanceCorrection,
       IUserCardBase, IOutputLatchData, IInputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput,
       IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IEEPROMDigitalSignature
    {
        public virtual int GetFanSpeedsRPM(ref UInt16 fan1, ref UInt16 fan2, ref UInt16 fan3, ref UInt16 fan4)
        {
            // The FanConfig command set is followed by a single selector byte for the measured
            // speeds, and the reply is decoded as four 16-bit values placed back to back.
            AEBusCmdData cd = new AEBusCmdData((byte)CmdSetId.FanConfig);
            cd.WriteByte((byte)Generic_7434721_ParameterId.FanConfig_MeasuredSpeeds);
            // Execute sends the frame and fills cd.ReceivedData. Any nonzero status goes straight
            // back to the caller, and because the fan outputs are ref parameters they keep
            // whatever values the caller passed in.
            int retStatus = Comm.Execute(cd, true);
            if (retStatus != 0)
            {
                return retStatus;
            }
            // Each fan takes two bytes: fan1 at offset 0, fan2 at 2, fan3 at 4 and fan4 at 6, so
            // the reply must hold at least 8 bytes or BitConverter throws. Decoding uses the host
            // byte order; on a little-endian PC, bytes E8 03 at offset 0 give fan1 = 1000.
            fan1 = BitConverter.ToUInt16(cd.ReceivedData, 0);
            fan2 = BitConverter.ToUInt16(cd.ReceivedData, 2);
            fan3 = BitConverter.ToUInt16(cd.ReceivedData, 4);
            fan4 = BitConverter.ToUInt16(cd.ReceivedData, 6);
            return retStatus;
        }

        public virtual int GetExternalFeedback(ref UInt16 value)
        {
            // This query sends no selector, so the command id alone names the value. Only the
            // first two bytes of the reply are read, as an unsigned 16-bit number.
            AEBusCmdData cd = new AEBusCmdData((byte)CmdSetId.ExternalFeedback);
            int retStatus = Comm.Execute(cd, true);
            if (retStatus != 0)
            {
                return retStatus;
            }
            value = BitConverter.ToUInt16(cd.ReceivedData, 0);
            return retStatus;
        }

        public virtual int GetUserPowerLimit(ref UInt16 limit)
        {
            // This has the same shape as the external feedback query: a bare command id and a
            // 16-bit reply at offset 0.
            AEBusCmdData cd = new AEBusCmdData((byte)CmdSetId.UserPowerLimit);
            int retStatus = Comm.Execute(cd, true);
            if (retStatus != 0)
            {
                return retStatus;
            }
            limit = BitConverter.ToUInt16(cd.ReceivedData, 0);
            // The limit is stored in MaxPower as well as returned, but only after a zero status. A
            // failed read returns earlier, so MaxPower keeps its last successful value.
            MaxPower = limit;
            return retStatus;
        }

        public virtual int GetUserReflectedLimit(ref UInt16 limit)
        {
            AEBusCmdData cd = new AEBusCmdData((byte)CmdSetId.UserReflectedLimit);
            int retStatus = Comm.Execute(cd, true);
            if (retStatus != 0)
            {
                return retStatus;
            }
            limit = BitConverter.ToUInt16(cd.ReceivedData, 0);
            // As with MaxPower above, ReflectedPowerLimit is refreshed only when the query
            // succeeds.
            ReflectedPowerLimit = limit;
            return retStatus;
        }

        public virtual int GetUserExternalFeedbackLimit(ref UInt16 limit)
        {
            AEBusCmdData cd = new AEBusCmdData((byte)CmdSetId.UserFeedbackConfig);
            // UserFeedbackConfig serves both this limit and the maximum read below. Only this
            // selector byte differs, so changing it is all it takes to read the other value.
            cd.WriteByte((byte)Generic_7434721_ParameterId.UserFeedbackConfig_ExtFdbkLimit);
            int retStatus = Comm.Execute(cd, true);
            if (retStatus != 0)
            {
                return retStatus;
            }
            // Unlike GetMaxExternalFeedbackValue, this result is only returned to the caller and
            // is not cached in a property.
            limit = BitConverter.ToUInt16(cd.ReceivedData, 0);
            return retStatus;
        }
        public virtual int GetMaxExternalFeedbackValue(ref UInt16 value)
        {
            AEBusCmdData cd = new AEBusCmdData((byte)CmdSetId.UserFeedbackConfig);
            cd.WriteByte((byte)Generic_7434721_ParameterId.UserFeedbackConfig_ExtFdbkMax);
            int retStatus = Comm.Execute(cd, true);
            if (retStatus != 0)
            {
                return retStatus;
            }
            value = BitConverter.ToUInt16(cd.ReceivedData, 0);
            // The maximum is cached in MaxExternalLimit on success, and a failure leaves the
            // cached value unchanged.
            MaxExternalLimit = value;
            return retStatus;
        }

        public virtual int GetPulseMasterSlaveMode(out UInt16 mode)
        {
            // An out parameter must be assigned on every path, so mode starts at 0. A failed query
            // therefore reports 0 along with its nonzero status, whereas the ref-based getters
            // leave the caller's value as it was.
            mode = 0;
            AEBusCmdData cd = new AEBusCmdData((byte)CmdSetId.PulseConfig);
            // Every PulseConfig query here writes its parameter id as a 16-bit value, while
            // FanConfig, UserFeedbackConfig, SPIADCData and the other sets use one selector byte.
            // Changing the width changes the length of the frame sent.
            cd.WriteShort((short)Generic_7434721_ParameterId.PulseConfig_MasterSlaveControl);

            int retStatus = Comm.Execute(cd, true);
            if (retStatus != 0)
            {
                return retStatus;
            }

            mode = BitConverter.ToUInt16(cd.ReceivedData, 0);
            // PulseMasterSlaveMode is updated only after a successful read, and it holds the same
            // value that is returned through mode.
            PulseMasterSlaveMode = mode;

            return retStatus;
        }

        public virtual int GetPulseSyncOutput(out UInt16 onOff)
        {
            // onOff is zeroed first for the same reason as mode above. The reply is decoded as a
            // full 16-bit value, not a single flag byte.
            onOff = 0;
            AEBusCmdData cd = new AEBusCmdData((byte)CmdSetId.PulseConfig);
            cd.WriteShort((short)Generic_7434721_ParameterId.PulseConfig_SyncOutputControl);

            int retStatus = Comm.Execute(cd, true);
            if (retStatus != 0)
            {
                return retStatus;
            }

            onOff = BitConverter.ToUInt16(cd.ReceivedData, 0);

            return retStatus;
        }

        public virtual int GetPulseSyncInputDelay(ref UInt32 delay)
        {
            AEBusCmdData cd = new AEBusCmdData((byte)CmdSetId.PulseConfig);
            cd.WriteShort((short)Generic_7434721_ParameterId.PulseConfig_SyncInputDelay);

            int retStatus = Comm.Execute(cd, true);
            if (retStatus != 0)
            {
                return retStatus;
            }

            // The sync input delay is a 32-bit value, so the reply needs at least four bytes.
            // Because delay is a ref parameter, it stays untouched on failure.
            delay = BitConverter.ToUInt32(cd.ReceivedData, 0);

            return retStatus;
        }

        public virtual int GetPulseMemoryMode(out UInt16 mode)
        {
            mode = 0;
            AEBusCmdData cd = new AEBusCmdData((byte)CmdSetId.PulseConfig);
            cd.WriteShort((short)Generic_7434721_ParameterId.PulseConfig_MemoryMode);

            int retStatus = Comm.Execute(cd, true);
            if (retStatus != 0)
            {
                return retStatus;
            }

            // The memory mode and the explicit enable mode below are decoded the same way, as 16
            // bits at offset 0, and differ only in the selector.
            mode = BitConverter.ToUInt16(cd.ReceivedData, 0);

            return retStatus;
        }
        public virtual int GetPulseExplicitEnableMode(out UInt16 mode)
        {
            mode = 0;
            AEBusCmdData cd = new AEBusCmdData((byte)CmdSetId.PulseConfig);
            cd.WriteShort((short)Generic_7434721_ParameterId.PulseConfig_ExplicitEnableMode);

            int retStatus = Comm.Execute(cd, true);
            if (retStatus != 0)
            {
                return retStatus;
            }

            mode = BitConverter.ToUInt16(cd.ReceivedData, 0);

            return retStatus;
        }

        public virtual int GetPulseEnabled(out Boolean enabled)
        {
            // enabled starts as false, so a failed query reports the pulse as not enabled.
            enabled = false;
            AEBusCmdData cd = new AEBusCmdData((byte)CmdSetId.PulseConfig);
            cd.WriteShort((short)Generic_7434721_ParameterId.PulseConfig_PulseEnabled);

            int retStatus = Comm.Execute(cd, true);
            if (retStatus != 0)
            {
                return retStatus;
            }

            // ToBoolean looks only at the first reply byte: 0 gives false and any other value
            // gives true, so both 0x01 and 0xFF read as enabled.
            enabled = BitConverter.ToBoolean(cd.ReceivedData, 0);

            return retStatus;
        }

        public virtual int GetPulseArcManagementMode(out UInt16 mode)
        {
            mode = 0;
            AEBusCmdData cd = new AEBusCmdData((byte)CmdSetId.PulseConfig);
            cd.WriteShort((short)Generic_7434721_ParameterId.PulseConfig_ArcManagementMode);

            int retStatus = Comm.Execute(cd, true);
            if (retStatus != 0)
            {
                return retStatus;
            }

            mode = BitConverter.ToUInt16(cd.ReceivedData, 0);
            // The arc management mode is cached in PulseArcMode only on success.
            PulseArcMode = mode;
            return retStatus;
        }


        public virtual int GetSlaveMaxOnTime(ref UInt32 time)
        {
            AEBusCmdData cd = new AEBusCmdData((byte)CmdSetId.PulseConfig);
            // This overload always reads SlaveMaximumOnTime. It sends the same frame as the
            // two-argument overload called with any nonzero state.
            cd.WriteShort((short)Generic_7434721_ParameterId.PulseConfig_SlaveMaximumOnTime);

            int retStatus = Comm.Execute(cd, true);
            if (retStatus != 0)
            {
                return retStatus;
            }

            time = BitConverter.ToUInt32(cd.ReceivedData, 0);

            return retStatus;
        }

        public virtual int GetSlaveMaxOnTime(int state, ref UInt32 time)
        {
            AEBusCmdData cd = new AEBusCmdData((byte)CmdSetId.PulseConfig);
            // A state of 0 selects the protected on-time, and every other value, negatives
            // included, selects the ordinary maximum on-time. For example, state 1 and state -1
            // both read SlaveMaximumOnTime.
            if (state == 0)
                cd.WriteShort((short)Generic_7434721_ParameterId.PulseConfig_SlaveMaximumProtectedOnTime);
            else
                cd.WriteShort((short)Generic_7434721_ParameterId.PulseConfig_SlaveMaximumOnTime);

            int retStatus = Comm.Execute(cd, true);
            if (retStatus != 0)
            {
                return retStatus;
            }

            // Both selector choices are decoded as one 32-bit value at offset 0.
            time = BitConverter.ToUInt32(cd.ReceivedData, 0);

            return retStatus;
        }

        public virtual int GetPulseSyncOutputMode(out UInt16 mode)
        {
            mode = 0;
            AEBusCmdData cd = new AEBusCmdData((byte)CmdSetId.PulseConfig);
            cd.WriteShort((short)Generic_7434721_ParameterId.PulseConfig_SyncOutputMode);

            int retStatus = Comm.Execute(cd, true);
            if (retStatus != 0)
            {
                return retStatus;
            }

            // The sync output mode is decoded as 16 bits at offset 0, and the caller sees 0 if the
            // query fails.
            mode = BitConverter.ToUInt16(cd.ReceivedData, 0);

            return retStatus;
        }

        public virtual int GetPulseSlaveDutyCycle(ref UInt32 cycle)
        {
            AEBusCmdData cd = new AEBusCmdData((byte)CmdSetId.PulseConfig);
            cd.WriteShort((short)Generic_7434721_ParameterId.PulseConfig_SlaveMaximumDutyCycle);

            int retStatus = Comm.Execute(cd, true);
            if (retStatus != 0)
            {
                return retStatus;
            }

            // The slave duty cycle is read as 32 bits here, while the minimum and maximum duty
            // cycle getters below decode only 16 bits. Each parameter's width is fixed in its own
            // method.
            cycle = BitConverter.ToUInt32(cd.ReceivedData, 0);

            return retStatus;
        }

        public virtual int GetPulseSyncDelay(int state, ref UInt32 delay)
        {
            AEBusCmdData cd = new AEBusCmdData((byte)CmdSetId.PulseConfig);

            // A state of 0 picks the on delay and any other value picks the off delay. Both
            // branches write a 16-bit parameter id, the second through the unsigned writer.
            if (state == 0) // on
                cd.WriteShort((short)Generic_7434721_ParameterId.PulseConfig_SyncOutputOnDelay);

            else // off
                cd.WriteUShort((UInt16)Generic_7434721_ParameterId.PulseConfig_SyncOutputOffDelay);

            int retStatus = Comm.Execute(cd, true);
            if (retStatus != 0)
            {
                return retStatus;
            }

            // The reply is decoded as four bytes, whichever delay was requested.
            delay = BitConverter.ToUInt32(cd.ReceivedData, 0);

            return retStatus;
        }

        public virtual int GetMinimumPulsingFrequency(out uint frequency)
        {
            // frequency starts at 0 so that a failed read reports 0. The minimum and maximum
            // frequency queries differ only in the selector, and both decode an unsigned 32-bit
            // value.
            frequency = 0;
            AEBusCmdData cd = new AEBusCmdData((byte)CmdSetId.PulseConfig);
            cd.WriteShort((short)Generic_7434721_ParameterId.PulseConfig_MinimumPulsingFrequency);

            int retStatus = Comm.Execute(cd, true);
            if (retStatus != 0)
            {
                return retStatus;
            }

            frequency = BitConverter.ToUInt32(cd.ReceivedData, 0);

            return retStatus;
        }

        public virtual int GetMaximumPulsingFrequency(out uint frequency)
        {
            frequency = 0;
            AEBusCmdData cd = new AEBusCmdData((byte)CmdSetId.PulseConfig);
            cd.WriteShort((short)Generic_7434721_ParameterId.PulseConfig_MaximumPulsingFrequency);

            int retStatus = Comm.Execute(cd, true);
            if (retStatus != 0)
            {
                return retStatus;
            }

            // As with the minimum, a reply shorter than four bytes makes BitConverter throw
            // instead of returning a status.
            frequency = BitConverter.ToUInt32(cd.ReceivedData, 0);

            return retStatus;
        }

        public virtual int GetMinimumDutyCycle(out UInt16 dutyCycle)
        {
            // The minimum and maximum duty cycles are both 16-bit, and a failed query leaves
            // dutyCycle at 0.
            dutyCycle = 0;
            AEBusCmdData cd = new AEBusCmdData((byte)CmdSetId.PulseConfig);
            cd.WriteShort((short)Generic_7434721_ParameterId.PulseConfig_MinimumDutyCycle);

            int retStatus = Comm.Execute(cd, true);
            if (retStatus != 0)
            {
                return retStatus;
            }

            dutyCycle = BitConverter.ToUInt16(cd.ReceivedData, 0);

            return retStatus;
        }

        public virtual int GetMaximumDutyCycle(out UInt16 dutyCycle)
        {
            dutyCycle = 0;
            AEBusCmdData cd = new AEBusCmdData((byte)CmdSetId.PulseConfig);
            cd.WriteShort((short)Generic_7434721_ParameterId.PulseConfig_MaximumDutyCycle);

            int retStatus = Comm.Execute(cd, true);
            if (retStatus != 0)
            {
                return retStatus;
            }

            dutyCycle = BitConverter.ToUInt16(cd.ReceivedData, 0);

            return retStatus;
        }

        public virtual int GetPulseSyncInputFaultTimeout(ref UInt16 timeout)
        {
            AEBusCmdData cd = new AEBusCmdData((byte)CmdSetId.PulseConfig);
            cd.WriteShort((short)Generic_7434721_ParameterId.PulseConfig_SyncInputFaultTimeOut);

            int retStatus = Comm.Execute(cd, true);
            if (retStatus != 0)
            {
                return retStatus;
            }

            // This timeout is decoded as 16 bits, even though it belongs to the same PulseConfig
            // set as the 32-bit delays.
            timeout = BitConverter.ToUInt16(cd.ReceivedData, 0);

            return retStatus;
        }

        public virtual int GetPowerDissipation(ref UInt16 dissipation)
        {
            // ComputedPowerDissipation takes no selector, and its reply is read as an unsigned
            // 16-bit value at offset 0.
            AEBusCmdData cd = new AEBusCmdData((byte)CmdSetId.ComputedPowerDissipation);
            int retStatus = Comm.Execute(cd, true);
            if (retStatus != 0)
            {
                return retStatus;
            }
            dissipation = BitConverter.ToUInt16(cd.ReceivedData, 0);
            return retStatus;
        }

        public virtual int GetDACState(byte device, byte channel, ref UInt16 value)
        {
            AEBusCmdData cd = new AEBusCmdData((byte)CmdSetId.DACOutputs);
            // The DAC is addressed by two bytes from the caller, device first and then channel.
            // The method passes them on without checking their range, so only the returned status
            // shows whether they were accepted.
            cd.WriteByte(device);
            cd.WriteByte(channel);
            int retStatus = Comm.Execute(cd, true);
            if (retStatus != 0)
            {
                return retStatus;
            }
            value = BitConverter.ToUInt16(cd.ReceivedData, 0);
            return retStatus;
        }

        public virtual int GetUserCardInputLatchData(ref byte data)
        {
            // The command id is the literal 180 rather than a CmdSetId member, so renumbering
            // CmdSetId does not change this request. The selector still comes from the
            // LatchDiagnostics parameter group.
            AEBusCmdData cd = new AEBusCmdData(180);
            cd.WriteByte((byte)Generic_7434721_ParameterId.LatchDiagnostics_UserCardInputData);
            int retStatus = Comm.Execute(cd, true);
            if (retStatus != 0)
            {
                return retStatus;
            }
            // Only the first reply byte is used, and any further bytes are ignored.
            data = cd.ReceivedData[0];

            return retStatus;
        }

        public virtual int GetSPIMotherboardOnboardADCData(ref byte[] data)
        {
            AEBusCmdData cd = new AEBusCmdData((byte)CmdSetId.SPIADCData);
            // All five SPI ADC getters share SPIADCData and the same copy logic, and differ only
            // in the selector byte that names the ADC source.
            cd.WriteByte((byte)Generic_7434721_ParameterId.ADCData_MotherboardOnboardADC);
            int retStatus = Comm.Execute(cd, true);
            if (retStatus != 0)
            {
                return retStatus;
            }
            // The new array is sized from ReceivedDataLength, so exactly the bytes counted for
            // this reply are copied. A zero-length reply gives an empty array rather than null.
            // The caller's previous array is replaced, not filled in place, so other references to
            // it keep the old contents.
            data = new byte[cd.ReceivedDataLength];
            Array.Copy(cd.ReceivedData, data, data.Length);

            return retStatus;
        }

        public virtual int GetSPIUserCardADCData(ref byte[] data)
        {
            AEBusCmdData cd = new AEBusCmdData((byte)CmdSetId.SPIADCData);
            cd.WriteByte((byte)Generic_7434721_ParameterId.ADCData_UserCard);
            int retStatus = Comm.Execute(cd, true);
            if (retStatus != 0)
            {
                return retStatus;
            }
            // The bytes are returned raw, and this method does not interpret the sample layout.
            data = new byte[cd.ReceivedDataLength];
            Array.Copy(cd.ReceivedData, data, data.Length);

            return retStatus;
        }

        public virtual int GetSPIDCSectionADC2Data(ref byte[] data)
        {
            AEBusCmdData cd = new AEBusCmdData((byte)CmdSetId.SPIADCData);
            cd.WriteByte((byte)Generic_7434721_ParameterId.ADCData_DCSectionADC2);
            int retStatus = Comm.Execute(cd, true);
            if (retStatus != 0)
            {
                return retStatus;
            }
            data = new byte[cd.ReceivedDataLength];
            Array.Copy(cd.ReceivedData, data, data.Length);

            return retStatus;
        }

        public virtual int GetSPIDCSectionADC1Data(ref byte[] data)
        {
            AEBusCmdData cd = new AEBusCmdData((byte)CmdSetId.SPIADCData);
            cd.WriteByte((byte)Generic_7434721_ParameterId.ADCData_DCSectionADC1);
            int retStatus = Comm.Execute(cd, true);
            if (retStatus != 0)
            {
                return retStatus;
            }
            data = new byte[cd.ReceivedDataLength];
            Array.Copy(cd.ReceivedData, data, data.Length);

            return retStatus;
        }

        public virtual int GetSPIRFCBoardADCData(ref byte[] data)
        {
            AEBusCmdData cd = new AEBusCmdData((byte)CmdSetId.SPIADCData);
            cd.WriteByte((byte)Generic_7434721_ParameterId.ADCData_RFCBoardADC);
            int retStatus = Comm.Execute(cd, true);
            if (retStatus != 0)
            {
                return retStatus;
            }
            data = new byte[cd.ReceivedDataLength];
            Array.Copy(cd.ReceivedData, data, data.Length);

            return retStatus;
        }

        public virtual int GetUncorrectedVoltageMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
        {
            AEBusCmdData cd = new AEBusCmdData((byte)CmdSetId.MeasurementData);
            cd.WriteByte((byte)Generic_7434721_ParameterId.MeasurementData_UncorrectedVoltage);
            int retStatus = Comm.Execute(cd, true);
            if (retStatus != 0)
            {
                return retStatus;
            }
            reflectedQ = BitConverter.ToInt32(cd.ReceivedData, 0);
            reflectedI = BitConverter.ToInt32(cd.ReceivedData, 4);
            forwardQ = BitConverter.ToInt32(cd.ReceivedData, 8);
            forwardI = BitConverter.ToInt32(cd.ReceivedData, 12);
            return retStatus;
        }

        public virtual int GetCorrectedVoltageMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
        {
            AEBusCmdData cd = new AEBusCmdData((byte)CmdSetId.MeasurementData);
            // This uses the same layout as the uncorrected read, and only the selector differs. A
            // change to the field order must be made in all three measurement getters.
            cd.WriteByte((byte)Generic_7434721_ParameterId.MeasurementData_CorrectedVoltage);
            int retStatus = Comm.Execute(cd, true);
            if (retStatus != 0)
            {
                return retStatus;
            }
            reflectedQ = BitConverter.ToInt32(cd.ReceivedData, 0);
            reflectedI = BitConverter.ToInt32(cd.ReceivedData, 4);
            forwardQ = BitConverter.ToInt32(cd.ReceivedData, 8);
            forwardI = BitConverter.ToInt32(cd.ReceivedData, 12);
            return retStatus;
        }

        public virtual int GetCorrectedPowerMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
        {
            AEBusCmdData cd = new AEBusCmdData((byte)CmdSetId.MeasurementData);
            // The power values are decoded as signed 32-bit in the same Q-then-I order. They are
            // passed on without scaling.
            cd.WriteByte((byte)Generic_7434721_ParameterId.MeasurementData_CorrectedPower);
            int retStatus = Comm.Execute(cd, true);
            if (retStatus != 0)
            {
                return retStatus;
            }
            reflectedQ = BitConverter.ToInt32(cd.ReceivedData, 0);
            reflectedI = BitConverter.ToInt32(cd.ReceivedData, 4);
            forwardQ = BitConverter.ToInt32(cd.ReceivedData, 8);
            forwardI = BitConverter.ToInt32(cd.ReceivedData, 12);
            return retStatus;
        }

        public virtual int GetUserCardOutputLatchData(ref byte data)
        {
            // This latch read uses the named LatchDiagnostics command id and returns the first
            // reply byte, like the input latch read above.
            AEBusCmdData cd = new AEBusCmdData((byte)CmdSetId.LatchDiagnostics);
            cd.WriteByte((byte)Generic_7434721_ParameterId.LatchDiagnostics_UserCardOutputLatchData);
            int retStatus = Comm.Execute(cd, true);
            if (retStatus != 0)
            {
                return retStatus;
            }
            data = cd.ReceivedData[0];

            return retStatus;
        }

        public virtual int GetLEDPanelOutputLatchState(ref byte data)
        {
            AEBusCmdData cd = new AEBusCmdData((byte)CmdSetId.LatchDiagnostics);
            cd.WriteByte((byte)Generic_7434721_ParameterId.LatchDiagnostics_LEDPanelOutputState);
            int retStatus = Comm.Execute(cd, true);
            if (retStatus != 0)
            {
                return retStatus;
            }
            // The LED panel state is also a single byte, and bytes after the first are ignored.
            data = cd.ReceivedData[0];

            return retStatus;
        }

        public virtual int GetRecipeNumSteps(byte recipe, ref int steps)
        {
            AEBusCmdData cd = new AEBusCmdData((byte)CmdSetId.GetRecipe);
            cd.WriteByte(recipe);
            cd.WriteByte((byte)RecipeId.GetRecipeInfo);
            // Every recipe query sends four bytes: recipe number, sub-command, step index and
            // parameter id. Recipe-level info has no step, so 0 fills the step slot and keeps the
            // parameter id in the fourth position; for recipe 3 the frame is 3, GetRecipeInfo, 0,
            // NumSteps.
            cd.WriteByte(0); // not used
            cd.WriteByte((byte)Generic_7434721_ParameterId.RecipeInfo_NumSteps);
            int retStatus = Comm.Execute(cd, true);
            if (retStatus != 0)
            {
                return retStatus;
            }

            // Recipe replies are decoded as signed 32-bit at offset 0. A reply shorter than four
            // bytes makes BitConverter throw instead of returning a status.
            steps = BitConverter.ToInt32(cd.ReceivedData, 0);

            return retStatus;
        }

        public virtual int GetRecipeNumIterations(byte recipe, ref int iterations)
        {
            AEBusCmdData cd = new AEBusCmdData((byte)CmdSetId.GetRecipe);
            cd.WriteByte(recipe);
            cd.WriteByte((byte)RecipeId.GetRecipeInfo);
            cd.WriteByte(0); // not used
            cd.WriteByte((byte)Generic_7434721_ParameterId.RecipeInfo_NumIterations);
            int retStatus = Comm.Execute(cd, true);
            if (retStatus != 0)
            {
                return retStatus;
            }

            // The iteration count uses the same recipe-info frame and only swaps the parameter id.
            iterations = BitConverter.ToInt32(cd.ReceivedData, 0);

            return retStatus;
        }

        public virtual int GetRecipeFinalOutputState(byte recipe, ref int outputState)
        {
            AEBusCmdData cd = new AEBusCmdData((byte)CmdSetId.GetRecipe);
            cd.WriteByte(recipe);
            cd.WriteByte((byte)RecipeId.GetRecipeInfo);
            cd.WriteByte(0); // not used
            cd.WriteByte((byte)Generic_7434721_ParameterId.RecipeInfo_FinalOutputState);
            int retStatus = Comm.Execute(cd, true);
            if (retStatus != 0)
            {
                return retStatus;
            }

            // The final output state is returned as a raw int, and its meaning is left to the
            // caller.
            outputState = BitConverter.ToInt32(cd.ReceivedData, 0);

            return retStatus;
        }

        public virtual int GetRecipeStepType(byte recipe, byte step, ref int stepType)
        {
            AEBusCmdData cd = new AEBusCmdData((byte)CmdSetId.GetRecipe);
            cd.WriteByte(recipe);
            cd.WriteByte((byte)RecipeId.GetRecipeStepInfo);
            // The caller's step byte fills the third slot. It is sent without being checked
            // against the count from GetRecipeNumSteps, so the status is the only sign of an
            // out-of-range step.
            cd.WriteByte(step);
            cd.WriteByte((byte)Generic_7434721_ParameterId.RecipeStepInfo_Type);
            int retStatus = Comm.Execute(cd, true);
            if (retStatus != 0)
            {
                return retStatus;
            }

            stepType = BitConverter.ToInt32(cd.ReceivedData, 0);

            return retStatus;
        }

        public virtual int GetRecipeStepDuration(byte recipe, byte step, ref int duration)
        {
            AEBusCmdData cd = new AEBusCmdData((byte)CmdSetId.GetRecipe);
            cd.WriteByte(recipe);
            cd.WriteByte((byte)RecipeId.GetRecipeStepInfo);
            cd.WriteByte(step);
            cd.WriteByte((byte)Generic_7434721_ParameterId.RecipeStepInfo_Duration);
            int retStatus = Comm.Execute(cd, true);
            if (retStatus != 0)
            {
                return retStatus;
            }

            // The duration is returned as a raw signed int, with no conversion of units.
            duration = BitConverter.ToInt32(cd.ReceivedData, 0);

            return retStatus;
        }

        public virtual int GetRecipeStepSetpoint(byte recipe, byte step, ref int setpoint)
        {
            AEBusCmdData cd = new AEBusCmdData((byte)CmdSetId.GetRecipe);
            cd.WriteByte(recipe);
            cd.WriteByte((byte)RecipeId.GetRecipeStepInfo);
            cd.WriteByte(step);
            cd.WriteByte((byte)Generic_7434721_ParameterId.RecipeStepInfo_Setpoint);
            int retStatus = Comm.Execute(cd, true);
            if (retStatus != 0)
            {
                return retStatus;
            }

            // This overload always asks for GetRecipeStepInfo, which is the same request the
            // four-argument overload sends for a nonzero state.
            setpoint = BitConverter.ToInt32(cd.ReceivedData, 0);

            return retStatus;
        }

        public virtual int GetRecipeStepSetpoint(byte recipe, byte step, int state, ref int setpoint)
        {
            AEBusCmdData cd = new AEBusCmdData((byte)CmdSetId.GetRecipe);
            cd.WriteByte(recipe);
            // A state of 0 selects GetRecipeStepInfo_OFF and any other state selects
            // GetRecipeStepInfo. For example, recipe 2, step 3 and state 1 send 2,
            // GetRecipeStepInfo, 3, Setpoint, exactly as the three-argument overload does.
            if (state == 0)
                cd.WriteByte((byte)RecipeId.GetRecipeStepInfo_OFF);
            else
                cd.WriteByte((byte)RecipeId.GetRecipeStepInfo);
            cd.WriteByte(step);
            cd.WriteByte((byte)Generic_7434721_ParameterId.RecipeStepInfo_Setpoint);
            int retStatus = Comm.Execute(cd, true);
            if (retStatus != 0)
            {
                return retStatus;
            }

            setpoint = BitConverter.ToInt32(cd.ReceivedData, 0);

            return retStatus;
        }

        public virtual int GetRecipeStepRampMode(byte recipe, byte step, ref int rampMode)
        {
            AEBusCmdData cd = new AEBusCmdData((byte)CmdSetId.GetRecipe);
            cd.WriteByte(recipe);
            cd.WriteByte((byte)RecipeId.GetRecipeStepInfo);
            cd.WriteByte(step);
            cd.WriteByte((byte)Generic_7434721_ParameterId.RecipeStepInfo_RampMode);
            int retStatus = Comm.Execute(cd, true);
            if (retStatus != 0)
            {
                return retStatus;
            }

            // The ramp mode is returned as a raw int, and the caller's value is kept on failure
            // because it is a ref parameter.
            rampMode = BitConverter.ToInt32(cd.ReceivedData, 0);

            return retStatus;
        }

        public virtual int GetRecipeStepRampMode(byte recipe, byte step, int state, ref int rampMode)
        {
            AEBusCmdData cd = new AEBusCmdData((byte)CmdSetId.GetRecipe);
            cd.WriteByte(recipe);
            // This is the same state switch as the setpoint overload: 0 reads
            // GetRecipeStepInfo_OFF, and anything else matches the three-argument ramp mode query.
            if (state == 0)
                cd.WriteByte((byte)RecipeId.GetRecipeStepInfo_OFF);
            else
                cd.WriteByte((byte)RecipeId.GetRecipeStepInfo);
            cd.WriteByte(step);
            cd.WriteByte((byte)Generic_7434721_ParameterId.RecipeStepInfo_RampMode);
            int retStatus = Comm.Execute(cd, true);
            if (retStatus != 0)
            {
                return retStatus;
            }

            rampMode = BitConverter.ToInt32(cd.ReceivedData, 0);

            return retStatus;
        }

        public virtual int GetRecipeStepRampRate(byte recipe, byte step, ref int rampRate)
        {
            AEBusCmdData cd = new AEBusCmdData((byte)CmdSetId.GetRecipe);
            cd.WriteByte(recipe);
            cd.WriteByte((byte)RecipeId.GetRecipeStepInfo);
            cd.WriteByte(step);
            cd.WriteByte((byte)Generic_7434721_ParameterId.RecipeStepInfo_RampRate);
            int retStatus = Comm.Execute(cd, true);
            if (retStatus != 0)
            {
                return retStatus;
            }

            // The ramp rate is decoded from four bytes at offset 0, like the other recipe step
            // fields.
            rampRate = BitConverter.ToInt32(cd.ReceivedData, 0);

            return retStatus;
        }

        public virtual int GetRecipeStepRampRate(byte recipe, byte step, int state, ref int rampRate)
        {
            AEBusCmdData cd = new AEBusCmdData((byte)CmdSetId.GetRecipe);
            cd.WriteByte(recipe);
            // A state of 0 reads the ramp rate through GetRecipeStepInfo_OFF, and any other value
            // sends the same frame as the three-argument ramp rate overload.
            if (state == 0)
                cd.WriteByte((byte)RecipeId.GetRecipeStepInfo_OFF);
            else
                cd.WriteByte((byte)RecipeId.GetRecipeStepInfo);
            cd.WriteByte(step);
            cd.WriteByte((byte)Generic_7434721_ParameterId.RecipeStepInfo_RampRate);
            int retStatus = Comm.Execute(cd, true);
            if (retStatus != 0)
            {
                return retStatus;
            }

            // rampRate is written only after a zero status, so on failure the caller's value stays
            // as it was.
            rampRate = BitConverter.ToInt32(cd.ReceivedData, 0);

            return retStatus;
        }

    }
}
