/*
 * Reads tuning, ignition, auto-stability, pulsing, statistics and related settings from the
 * device, one getter per value. Every getter builds a fresh ReadParameter command and sets a
 * sub-command number. For some sub-commands the getter also writes a ushort selector into the
 * command data, so one sub-command can serve several values; selectors 1 through 9 under 47 are an
 * example. After Comm.Execute, any status other than StatusCode.Success is returned at once and
 * nothing is decoded. On success, fixed offsets of ReceivedData are read with BitConverter in the
 * host's byte order. Getters with ref parameters keep the caller's value on failure, while getters
 * with out parameters set their outputs to zero first.
 */
using AECommLibrary;
using System;

namespace VFP.Devices
{
    internal partial class Device_7434676_A00 : AEDevice,
        VFP.Forms.ResetStatistics.IResetStatistics,
        VFP.Forms.Main.Input.IPowerOnOff,
        VFP.Forms.Main.Input.IControlMode,
        VFP.Forms.Main.Input.IRegulationMode,
        VFP.Forms.Main.Input.ISetpoint,

        VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing,
        VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
        VFP.Forms.Main.Readout.IExternalReadbackBias,

        VFP.Forms.Main.Info.IUnitInfo,
        VFP.Forms.Main.Info.IFenneRo,
        VFP.Forms.Main.Info.IProcessStatus,
        VFP.Forms.Main.Info.IGeneratorReadings,
        VFP.Forms.Main.Info.IFaultsWarnings,

        VFP.Forms.Main.IBasicViewStandard,

        VFP.Forms.Configuration.Frequency.IFrequencyBasic,
        VFP.Forms.Configuration.Frequency.ITuningParameters,
        VFP.Forms.Configuration.Frequency.IGammaThreshold,

        VFP.Forms.Configuration.Frequency.IIgnitionMode,
        VFP.Forms.Configuration.Frequency.IFrequencyStep,
        VFP.Forms.Configuration.Frequency.IFrequencyStepGain,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuning,
        VFP.Forms.Configuration.Frequency.IFastIgnition,
        VFP.Forms.Configuration.Frequency.ISweepAutoFrequency,

        VFP.Forms.Configuration.Pulsing.IPulsingMode,
        VFP.Forms.Configuration.Pulsing.IPulsingParameters,
        VFP.Forms.Configuration.Pulsing.ISyncDelaySinglePulsing,
        VFP.Forms.Configuration.Pulsing.ISlaveSinglePulsing,
        VFP.Forms.Configuration.Pulsing.IPulsingOutput,
        VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
        VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
        VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
        VFP.Forms.Configuration.Pulsing.IPulsingCapabilities,

        VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
        VFP.Forms.Configuration.Limits.IPowerLimits,

        VFP.Forms.Configuration.ReflectedPower.IReflectedPowerTimerSimple,

        VFP.Forms.Configuration.SetpointRamping.ISetPointRamping,
        VFP.Forms.Configuration.ArcManagement.IArcConfigurationReflectedPowerThreshold,
        VFP.Forms.Configuration.ArcManagement.IArcConfiguration,
        VFP.Forms.Configuration.ArcManagement.IArcStatus,
        VFP.Forms.Configuration.Network.INetwork,
        VFP.Forms.Configuration.Watchdog.IWatchdog,
        VFP.Forms.Configuration.PIN.IPINReadOnly,

        VFP.Forms.Configuration.HardwareTuning.IHardwareFineTuning,
        VFP.Forms.AutoRun.IAutoRun,
        VFP.Forms.Technical.PIN.IPINEdit,
        VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,

        VFP.Forms.Technical.Fan.IFanOperation4,
        VFP.Forms.Technical.Fan.IFanSpeed,
        VFP.Forms.Technical.Fan.IFanSmokeDetector2,
        VFP.Forms.Technical.LEDPanel.ILEDPanel,

        VFP.Forms.Technical.DCSection.IDCVoltageOffsetCalibration,
        VFP.Forms.Technical.DCSection.IDCCurrentOffsetCalibration,

        VFP.Forms.Technical.CEX.IPhaseOffsetCalibration,
        VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
        VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue,

        VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasSecondary,
        VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasDrive,

        VFP.Forms.Technical.ControlLoop.IDACSlider,

        VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
        VFP.Forms.Technical.SPIBusADCData.IUserCardADC,
        VFP.Forms.Technical.SPIBusADCData.IDCSectionADC2,
        VFP.Forms.Technical.SPIBusADCData.IDCSectionADC1,
        VFP.Forms.Technical.SPIBusADCData.IRFCBoardADCControl,

        VFP.Forms.Technical.Measurement.IMeasurementData,
        VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors,
        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState,
        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV,

        VFP.Forms.Technical.DMA.IRegisterEditor,
        VFP.Forms.Technical.DMA.IDCSectionFPGA,

        VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientDualInverter,
        VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbient,
        VFP.Forms.Technical.Thermistor.IAirFlowCFM,
        VFP.Forms.Technical.Thermistor.IThermistorDeltaTemperature,
        VFP.Forms.Technical.Thermistor.IThermistorResistanceCorrection,

        VFP.Forms.Technical.UserCard.IUserCardBase,
        VFP.Forms.Technical.UserCard.IOutputLatchData,
        VFP.Forms.Technical.UserCard.IInputLatchData,
        VFP.Forms.Technical.UserCard.IUserCardSetpointInput,
        VFP.Forms.Technical.UserCard.IUserCardDCBiasInput,
        VFP.Forms.Technical.UserCard.IForwardPowerDAC,
        VFP.Forms.Technical.UserCard.IReflectedPowerDAC,
        VFP.Forms.Technical.UserCard.IDeliveredPowerDAC,

        VFP.Forms.Configuration.IMD.IIMDControl,
        VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode,
        VFP.Forms.Configuration.SerialPort.ISerialPort,

        VFP.Forms.Configuration.Recipe.IRecipe,
        VFP.Forms.Configuration.IEditRecipeFinalOutput,
        VFP.Forms.Configuration.IEditRecipe,
        VFP.Forms.Configuration.CEX.ICexControl,

        VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig,
        VFP.Forms.Configuration.UserCard.IUserCardLowScale,
        VFP.Forms.Configuration.RTC.IRealTimeClock,

        VFP.Forms.Configuration.AutoStability.IAutoStabilityExtended,
        VFP.Forms.Configuration.AutoStability.IAutoStability,

        VFP.Forms.EEPROM.IEEPROMDigitalSignature,
        VFP.Forms.EEPROM.IEEPROM,

        VFP.Forms.Logging.ILogging,
        VFP.Forms.SmithChart.ISmithChart,
        VFP.Forms.Monitor.IMonitor,
        VFP.Forms.DataLogging.IDataLogging,
        VFP.Forms.DataLogging.IInternalLogging,
        VFP.Forms.DataLogging.ILoggingEvent,
        VFP.Forms.DataLogging.ICommunicationLogging,
        VFP.Forms.SweepLog.ISweepLog,
        VFP.Forms.Statistics.IStatisticsDisplay,
        VFP.Forms.Statistics.IStatisticsSampleParams,
        VFP.Forms.TuningLog.ITuningLog,
        VFP.Forms.EasyButton.IEasyButton

    {
        // Reads sub-command 21 with no selector in the command data. On success the first two
        // reply bytes become mode; for example, bytes 0x02,0x00 give 2 on a little-endian host. On
        // failure, mode keeps whatever value the caller passed in.
        public virtual int GetGammaThresholdMode(ref ushort mode)
        {
            // A new command object is built on every call, so command data and ReceivedData from
            // an earlier getter never leak into this read.
            AEBusCmdData data = new AEBusCmdData((byte)aeBusCommand.ReadParameter);
            data.SubCommand = 21;

            // The status from Execute is the method's return value on both paths, so callers must
            // compare it with StatusCode.Success before trusting mode.
            int res = Comm.Execute(data, true);
            if (res != (int)StatusCode.Success)
                return res;

            // ReceivedData must hold at least two bytes here; a shorter array makes BitConverter
            // throw rather than return a status.
            mode = BitConverter.ToUInt16(data.ReceivedData, 0);

            return res;
        }

        // Same request and decoding as GetGammaThresholdMode, but with sub-command 22. The time
        // parameter is written only when the device reports success.
        public virtual int GetTuningStepTime(ref ushort time)
        {
            AEBusCmdData data = new AEBusCmdData((byte)aeBusCommand.ReadParameter);
            data.SubCommand = 22;

            int res = Comm.Execute(data, true);
            if (res != (int)StatusCode.Success)
                return res;

            time = BitConverter.ToUInt16(data.ReceivedData, 0);

            return res;
        }

        // Sub-command 23 with no selector; delay is decoded from reply bytes 0 and 1 and is left
        // unchanged on failure.
        public virtual int GetTuningGainDelay(ref ushort delay)
        {
            AEBusCmdData data = new AEBusCmdData((byte)aeBusCommand.ReadParameter);
            data.SubCommand = 23;

            int res = Comm.Execute(data, true);
            if (res != (int)StatusCode.Success)
                return res;

            delay = BitConverter.ToUInt16(data.ReceivedData, 0);

            return res;
        }

        // Sub-command 43 with no selector. The parameter keeps the caller's value when the status
        // is not Success.
        public virtual int GetIMDFilterFrequency(ref ushort IMDFilterFrequency)
        {
            AEBusCmdData data = new AEBusCmdData((byte)aeBusCommand.ReadParameter);
            data.SubCommand = 43;

            int res = Comm.Execute(data, true);
            if (res != (int)StatusCode.Success)
                return res;

            IMDFilterFrequency = BitConverter.ToUInt16(data.ReceivedData, 0);

            return res;
        }

        // Sub-command 44. Reply bytes 0 and 1 are read as unsigned, so the full range from 0 to
        // 65535 reaches the caller.
        public virtual int GetCEXOutputPhaseOffset(ref ushort OutputPhaseOffset)
        {
            AEBusCmdData data = new AEBusCmdData((byte)aeBusCommand.ReadParameter);
            data.SubCommand = 44;

            int res = Comm.Execute(data, true);
            if (res != (int)StatusCode.Success)
                return res;

            OutputPhaseOffset = BitConverter.ToUInt16(data.ReceivedData, 0);

            return res;
        }

        // Sub-command 45 is the only value in this file decoded as a signed 16-bit number. ToInt16
        // turns reply bytes 0xFF,0xFF into -1 rather than 65535, so negative coefficients keep
        // their sign.
        public virtual int GetUserPowerCorrectionCoefficient(ref short coeff)
        {
            AEBusCmdData data = new AEBusCmdData((byte)aeBusCommand.ReadParameter);
            data.SubCommand = 45;

            int res = Comm.Execute(data, true);
            if (res != (int)StatusCode.Success)
                return res;

            coeff = BitConverter.ToInt16(data.ReceivedData, 0);

            return res;
        }

        // This is the first of nine getters that share sub-command 47. Each one writes a different
        // ushort selector, 1 through 9, before executing, and the selector alone decides which
        // setting comes back. Changing a selector number still compiles but reads a different
        // value.
        public virtual int GetAutoStabilityMode(ref ushort StabilityMode)
        {
            AEBusCmdData data = new AEBusCmdData((byte)aeBusCommand.ReadParameter);
            data.SubCommand = 47;

            // Selector 1 is written into the command data before Execute, so it travels with this
            // request.
            data.WriteUShort(1);

            int res = Comm.Execute(data, true);
            if (res != (int)StatusCode.Success)
                return res;

            StabilityMode = BitConverter.ToUInt16(data.ReceivedData, 0);

            return res;
        }

        // Sub-command 47 with selector 2; decoding is identical to the other members of the group.
        public virtual int GetAutoStabilityStartDelay(ref ushort StartDelay)
        {
            AEBusCmdData data = new AEBusCmdData((byte)aeBusCommand.ReadParameter);
            data.SubCommand = 47;

            data.WriteUShort(2);

            int res = Comm.Execute(data, true);
            if (res != (int)StatusCode.Success)
                return res;

            StartDelay = BitConverter.ToUInt16(data.ReceivedData, 0);

            return res;
        }

        // Sub-command 47 with selector 3. The result is a ushort taken from reply bytes 0 and 1.
        public virtual int GetAutoStabilityEnterThreshold(ref ushort EnterThreshold)
        {
            AEBusCmdData data = new AEBusCmdData((byte)aeBusCommand.ReadParameter);
            data.SubCommand = 47;

            data.WriteUShort(3);

            int res = Comm.Execute(data, true);
            if (res != (int)StatusCode.Success)
                return res;

            EnterThreshold = BitConverter.ToUInt16(data.ReceivedData, 0);

            return res;
        }

        // Sub-command 47 with selector 4. Only the selector separates this read from the enter
        // threshold read, which uses 3.
        public virtual int GetAutoStabilityExitThreshold(ref ushort ExitThreshold)
        {
            AEBusCmdData data = new AEBusCmdData((byte)aeBusCommand.ReadParameter);
            data.SubCommand = 47;

            data.WriteUShort(4);

            int res = Comm.Execute(data, true);
            if (res != (int)StatusCode.Success)
                return res;

            ExitThreshold = BitConverter.ToUInt16(data.ReceivedData, 0);

            return res;
        }

        // Sub-command 47 with selector 5; rampRate is left unchanged on failure.
        public virtual int GetAutoStabilityRampRate(ref ushort rampRate)
        {
            AEBusCmdData data = new AEBusCmdData((byte)aeBusCommand.ReadParameter);
            data.SubCommand = 47;

            data.WriteUShort(5);

            int res = Comm.Execute(data, true);
            if (res != (int)StatusCode.Success)
                return res;

            rampRate = BitConverter.ToUInt16(data.ReceivedData, 0);

            return res;
        }

        // Sub-command 47 with selector 6; stepSize is left unchanged on failure.
        public virtual int GetAutoStabilityStepSize(ref ushort stepSize)
        {
            AEBusCmdData data = new AEBusCmdData((byte)aeBusCommand.ReadParameter);
            data.SubCommand = 47;

            data.WriteUShort(6);

            int res = Comm.Execute(data, true);
            if (res != (int)StatusCode.Success)
                return res;

            stepSize = BitConverter.ToUInt16(data.ReceivedData, 0);

            return res;
        }

        // Sub-command 47 with selector 7. Threshold1 and Threshold2 differ only in their
        // selectors, 7 and 8.
        public virtual int GetAutoStabilityTuningThreshold1(ref ushort threshold)
        {
            AEBusCmdData data = new AEBusCmdData((byte)aeBusCommand.ReadParameter);
            data.SubCommand = 47;

            data.WriteUShort(7);

            int res = Comm.Execute(data, true);
            if (res != (int)StatusCode.Success)
                return res;

            threshold = BitConverter.ToUInt16(data.ReceivedData, 0);

            return res;
        }

        // Sub-command 47 with selector 8. Decoding is the same as Threshold1.
        public virtual int GetAutoStabilityTuningThreshold2(ref ushort threshold)
        {
            AEBusCmdData data = new AEBusCmdData((byte)aeBusCommand.ReadParameter);
            data.SubCommand = 47;

            data.WriteUShort(8);

            int res = Comm.Execute(data, true);
            if (res != (int)StatusCode.Success)
                return res;

            threshold = BitConverter.ToUInt16(data.ReceivedData, 0);

            return res;
        }

        // Sub-command 47 with selector 9, the highest selector used in the group.
        public virtual int GetAutoStabilityOscillationMonitor(ref ushort monitor)
        {
            AEBusCmdData data = new AEBusCmdData((byte)aeBusCommand.ReadParameter);
            data.SubCommand = 47;

            data.WriteUShort(9);

            int res = Comm.Execute(data, true);
            if (res != (int)StatusCode.Success)
                return res;

            monitor = BitConverter.ToUInt16(data.ReceivedData, 0);

            return res;
        }

        // Sub-command 53 with no selector. Both out values are set to zero first, so they are
        // defined even on failure. The reply has byte 0 for UserReadbackDAC and bytes 1 to 4 for
        // UserFilterTimeConstant, so a successful reply needs at least five bytes.
        public virtual int GetUserReadbackFilterConfig(out byte UserReadbackDAC, out uint UserFilterTimeConstant)
        {
            UserReadbackDAC = 0;
            UserFilterTimeConstant = 0;

            AEBusCmdData data = new AEBusCmdData((byte)aeBusCommand.ReadParameter);
            data.SubCommand = 53;

            int res = Comm.Execute(data, true);
            if (res != (int)StatusCode.Success)
                return res;

            UserReadbackDAC = data.ReceivedData[0];
            // The uint starts at offset 1, directly after the one-byte field. For example, the
            // reply 03 E8 03 00 00 gives a DAC value of 3 and a time constant of 1000 on a
            // little-endian host.
            UserFilterTimeConstant = BitConverter.ToUInt32(data.ReceivedData, 1);

            return res;
        }

        // Sub-command 60 with selector 1. The reply is handed back as raw bytes without decoding.
        // For example, with a 16-byte caller array and 40 received bytes, data becomes a new
        // 40-byte array. With a 64-byte caller array, the same array is kept, and bytes 40 to 63
        // keep their earlier contents. The method does not report the received length.
        public virtual int GetStatisticsData(ref byte[] data)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)aeBusCommand.ReadParameter);
            cmdData.SubCommand = 60;
            cmdData.WriteUShort(1);

            int res = Comm.Execute(cmdData, true);
            if (res != (int)StatusCode.Success)
                return res;

            // The buffer is only replaced when the caller's is too small; a larger caller buffer
            // is kept and only its first ReceivedDataLength bytes are filled from the received
            // data.
            if (data.Length < cmdData.ReceivedDataLength)
                data = new byte[cmdData.ReceivedDataLength];

            // Copies ReceivedDataLength bytes, which after the resize always fit in data.
            Array.Copy(cmdData.ReceivedData, data, cmdData.ReceivedDataLength);

            // On failure the early return leaves data exactly as the caller passed it.
            return res;
        }

        // Sub-command 62 with no selector. Unlike most getters here this method is not virtual, so
        // a subclass cannot override it.
        public int GetFastIgnitionSweepTime(ref ushort CurrentSweepTime)
        {
            AEBusCmdData data = new AEBusCmdData((byte)aeBusCommand.ReadParameter);
            data.SubCommand = 62;

            int res = Comm.Execute(data, true);
            if (res != (int)StatusCode.Success)
                return res;

            CurrentSweepTime = BitConverter.ToUInt16(data.ReceivedData, 0);

            return res;
        }

        // Sub-command 63 with no selector. This method is also non-virtual, and CurrentRampTime is
        // set only on success.
        public int GetFastIgnitionRampTime(ref ushort CurrentRampTime)
        {
            AEBusCmdData data = new AEBusCmdData((byte)aeBusCommand.ReadParameter);
            data.SubCommand = 63;

            int res = Comm.Execute(data, true);
            if (res != (int)StatusCode.Success)
                return res;

            CurrentRampTime = BitConverter.ToUInt16(data.ReceivedData, 0);

            return res;
        }

        // Sub-command 65. The reply has frequency as a uint in bytes 0 to 3 and the duty cycle as
        // a ushort in bytes 4 and 5, so a successful reply needs at least six bytes. Both outputs
        // are zero on failure.
        public virtual int GetMeasuredPulsingParametersPSyncIn(out uint frequency, out ushort dutyCycle)
        {
            frequency = 0;
            dutyCycle = 0;
            AEBusCmdData data = new AEBusCmdData((byte)aeBusCommand.ReadParameter);
            data.SubCommand = 65;

            // Selector 0 is the only zero selector in this file. The RFOutput variant sends 1
            // under the same sub-command.
            data.WriteUShort(0);

            int res = Comm.Execute(data, true);
            if (res != (int)StatusCode.Success)
                return res;

            frequency = BitConverter.ToUInt32(data.ReceivedData, 0);
            dutyCycle = BitConverter.ToUInt16(data.ReceivedData, 4);

            return res;
        }

        // Same sub-command and reply layout as the PSyncIn variant, with selector 1 instead of 0.
        public virtual int GetMeasuredPulsingParametersRFOutput(out uint frequency, out ushort dutyCycle)
        {
            frequency = 0;
            dutyCycle = 0;
            AEBusCmdData data = new AEBusCmdData((byte)aeBusCommand.ReadParameter);
            data.SubCommand = 65;

            data.WriteUShort(1);

            int res = Comm.Execute(data, true);
            if (res != (int)StatusCode.Success)
                return res;

            // The frequency reads four bytes from offset 0. For example, 40 42 0F 00 gives 1000000
            // on a little-endian host.
            frequency = BitConverter.ToUInt32(data.ReceivedData, 0);
            dutyCycle = BitConverter.ToUInt16(data.ReceivedData, 4);

            return res;
        }

        // Sub-command 66 with selector 1. GetReflectedFaultThreshold uses selector 2 under the
        // same sub-command, with identical decoding.
        public virtual int GetReflectedFaultTimeout(out ushort FaultTimeout)
        {
            FaultTimeout = 0;
            AEBusCmdData data = new AEBusCmdData((byte)aeBusCommand.ReadParameter);
            data.SubCommand = 66;

            data.WriteUShort(1);

            int res = Comm.Execute(data, true);
            if (res != (int)StatusCode.Success)
                return res;

            FaultTimeout = BitConverter.ToUInt16(data.ReceivedData, 0);

            return res;
        }

        // Sub-command 66 with selector 2. FaultThreshold is zero when the status is not Success.
        public virtual int GetReflectedFaultThreshold(out ushort FaultThreshold)
        {
            FaultThreshold = 0;
            AEBusCmdData data = new AEBusCmdData((byte)aeBusCommand.ReadParameter);
            data.SubCommand = 66;

            data.WriteUShort(2);

            int res = Comm.Execute(data, true);
            if (res != (int)StatusCode.Success)
                return res;

            FaultThreshold = BitConverter.ToUInt16(data.ReceivedData, 0);

            return res;
        }

        // Sub-command 67 with no selector. Because the parameter is ref, mode keeps the caller's
        // value on failure.
        public virtual int GetSweepAutoFrequencyMode(ref ushort mode)
        {
            AEBusCmdData data = new AEBusCmdData((byte)aeBusCommand.ReadParameter);
            data.SubCommand = 67;

            int res = Comm.Execute(data, true);
            if (res != (int)StatusCode.Success)
                return res;

            mode = BitConverter.ToUInt16(data.ReceivedData, 0);

            return res;
        }

        // Sub-command 69 with selector 1. The duty-cycle threshold getter uses selector 2 under
        // the same sub-command.
        public virtual int GetPulseFrequencyWarningThreshold(out ushort threshold)
        {
            threshold = 0;
            AEBusCmdData data = new AEBusCmdData((byte)aeBusCommand.ReadParameter);
            data.SubCommand = 69;

            data.WriteUShort(1);

            int res = Comm.Execute(data, true);
            if (res != (int)StatusCode.Success)
                return res;

            threshold = BitConverter.ToUInt16(data.ReceivedData, 0);

            return res;
        }

        // Sub-command 69 with selector 2. The threshold is set to zero before the request is sent.
        public virtual int GetPulseDutyCycleWarningThreshold(out ushort threshold)
        {
            threshold = 0;
            AEBusCmdData data = new AEBusCmdData((byte)aeBusCommand.ReadParameter);
            data.SubCommand = 69;

            data.WriteUShort(2);

            int res = Comm.Execute(data, true);
            if (res != (int)StatusCode.Success)
                return res;

            threshold = BitConverter.ToUInt16(data.ReceivedData, 0);

            return res;
        }

        // Sub-command 70 with selector 1. All seven outputs are zeroed first, so a failed read
        // reports zero for every field. The reply has two ushorts in bytes 0 to 1 and 2 to 3,
        // followed by five single bytes at offsets 4 to 8, so a successful reply needs at least
        // nine bytes.
        public virtual int GetPulsingMeasurementErrorsAndWarnings(out ushort freqError, out ushort dutyError, out byte freqWarning, out byte dutyWarning, out byte freqFault, out byte dutyFault, out byte hiPowerFault)
        {
            freqError = 0;
            dutyError = 0;
            freqWarning = 0;
            dutyWarning = 0;
            freqFault = 0;
            dutyFault = 0;
            hiPowerFault = 0;
            AEBusCmdData data = new AEBusCmdData((byte)aeBusCommand.ReadParameter);
            data.SubCommand = 70;

            data.WriteUShort(1);

            int res = Comm.Execute(data, true);
            if (res != (int)StatusCode.Success)
                return res;

            freqError = BitConverter.ToUInt16(data.ReceivedData, 0);
            dutyError = BitConverter.ToUInt16(data.ReceivedData, 2);
            // The flag bytes are copied as they are, without any mapping to bool, so any nonzero
            // value reaches the caller unchanged.
            freqWarning = data.ReceivedData[4];
            dutyWarning = data.ReceivedData[5];
            freqFault = data.ReceivedData[6];
            dutyFault = data.ReceivedData[7];
            hiPowerFault = data.ReceivedData[8];

            return res;
        }

        // Sub-command 72 with no selector. lowScale is zeroed first and filled from reply bytes 0
        // and 1 on success.
        public virtual int GetUserCardLowScale(out ushort lowScale)
        {
            lowScale = 0;
            AEBusCmdData data = new AEBusCmdData((byte)aeBusCommand.ReadParameter);
            data.SubCommand = 72;

            int res = Comm.Execute(data, true);
            if (res != (int)StatusCode.Success)
                return res;

            lowScale = BitConverter.ToUInt16(data.ReceivedData, 0);

            return res;
        }

        // Sub-command 74 with selector 1. The sample count is read through sub-command 75, not
        // through a second selector under 74.
        public virtual int GetStatisticsSampleRate(ref ushort rate)
        {
            AEBusCmdData data = new AEBusCmdData((byte)aeBusCommand.ReadParameter);
            data.SubCommand = 74;

            data.WriteUShort(1);

            int res = Comm.Execute(data, true);
            if (res != (int)StatusCode.Success)
                return res;

            rate = BitConverter.ToUInt16(data.ReceivedData, 0);

            return res;
        }

        // Sub-command 75 with selector 1; count keeps the caller's value on failure.
        public virtual int GetStatisticsSampleCount(ref ushort count)
        {
            AEBusCmdData data = new AEBusCmdData((byte)aeBusCommand.ReadParameter);
            data.SubCommand = 75;

            data.WriteUShort(1);

            int res = Comm.Execute(data, true);
            if (res != (int)StatusCode.Success)
                return res;

            count = BitConverter.ToUInt16(data.ReceivedData, 0);

            return res;
        }

        // This is the first of three getters that share sub-command 76 with selectors 1 to 3.
        // Unlike most values here, each result is a 32-bit uint taken from reply bytes 0 to 3.
        public virtual int GetFastIgnitionStartDelay(ref uint delay)
        {
            AEBusCmdData data = new AEBusCmdData((byte)aeBusCommand.ReadParameter);
            data.SubCommand = 76;

            data.WriteUShort(1);

            int res = Comm.Execute(data, true);
            if (res != (int)StatusCode.Success)
                return res;

            delay = BitConverter.ToUInt32(data.ReceivedData, 0);

            return res;
        }

        // Sub-command 76 with selector 2, decoded as a uint from offset 0.
        public virtual int GetFastIgnitionMaxTuningCount(ref uint count)
        {
            AEBusCmdData data = new AEBusCmdData((byte)aeBusCommand.ReadParameter);
            data.SubCommand = 76;

            data.WriteUShort(2);

            int res = Comm.Execute(data, true);
            if (res != (int)StatusCode.Success)
                return res;

            count = BitConverter.ToUInt32(data.ReceivedData, 0);

            return res;
        }

        // Sub-command 76 with selector 3. time is left unchanged if the status is not Success.
        public virtual int GetFastIgnitionTuningStepTime(ref uint time)
        {
            AEBusCmdData data = new AEBusCmdData((byte)aeBusCommand.ReadParameter);
            data.SubCommand = 76;

            data.WriteUShort(3);

            int res = Comm.Execute(data, true);
            if (res != (int)StatusCode.Success)
                return res;

            time = BitConverter.ToUInt32(data.ReceivedData, 0);

            return res;
        }

        // Sub-command 141. Instead of a fixed selector, the caller's power value is written into
        // the command data, so the reply depends on the power level asked for. The reply has
        // actualLevel in bytes 0 and 1 and desiredLevel in bytes 2 and 3. Both ref parameters are
        // left unchanged on failure.
        public virtual int GetHardwareFineTuningParams(ushort power, ref ushort actualLevel, ref ushort desiredLevel)
        {
            AEBusCmdData data = new AEBusCmdData((byte)aeBusCommand.ReadParameter);
            data.SubCommand = 141;

            data.WriteUShort(power);

            int res = Comm.Execute(data, true);
            if (res != (int)StatusCode.Success)
                return res;

            actualLevel = BitConverter.ToUInt16(data.ReceivedData, 0);
            desiredLevel = BitConverter.ToUInt16(data.ReceivedData, 2);

            return res;
        }

        // Sub-command 300 with no selector. This value shows that SubCommand accepts numbers above
        // 255.
        public virtual int GetRFBiasDACManualMode(ref ushort mode)
        {
            AEBusCmdData data = new AEBusCmdData((byte)aeBusCommand.ReadParameter);
            data.SubCommand = 300;

            int res = Comm.Execute(data, true);
            if (res != (int)StatusCode.Success)
                return res;

            mode = BitConverter.ToUInt16(data.ReceivedData, 0);

            return res;
        }

        // Sub-command 301 with no selector; offset is decoded from reply bytes 0 and 1 on success
        // and is otherwise left as the caller passed it.
        public virtual int GetRFBiasDACOffset(ref ushort offset)
        {
            AEBusCmdData data = new AEBusCmdData((byte)aeBusCommand.ReadParameter);
            data.SubCommand = 301;

            int res = Comm.Execute(data, true);
            if (res != (int)StatusCode.Success)
                return res;

            offset = BitConverter.ToUInt16(data.ReceivedData, 0);

            return res;
        }
    }
}
