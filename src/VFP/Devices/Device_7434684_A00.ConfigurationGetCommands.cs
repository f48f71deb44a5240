/*
 * Reads configuration and status values from the generator over the AE bus. Each method follows
 * one pattern. It builds an AEBusCmdData for a command byte and may append a selector or argument.
 * It runs the request through Comm.Execute with the response flag set and returns any nonzero
 * error at once. Otherwise it decodes ReceivedData with BitConverter in the host's byte order.
 * Several command bytes, such as 0x97, 0xA1, 0xA3, 0xAB, 0xAC and 0xB5, serve more than one value,
 * told apart only by the selector written before execution. A few getters also copy their result
 * into device properties such as MaxPower or PulseArcMode, and they do so only when the read
 * succeeds.
 */
using System;
using System.Windows.Forms;



using VFP.Forms.Configuration;
using VFP.Forms.Technical;
using VFP.Forms;
using VFP.Forms.Main.Input;
using VFP.Forms.Main;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.ControlLoopGain;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.EEPROM;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.DataLogging;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.FastDAQ;
using VFP.Forms.ResetStatistics;
using VFP.Forms.AutoRun;
using VFP.Forms.EasyButton;

namespace VFP.Devices
{
    internal partial class Device_7434684_A00 : AEDevice,
         IPowerOnOff,
         IControlMode,
         IRegulationModeMultiLevelPulsing,
         IRegulationMode,
         ISetpointDualLevelPulsing,
         ISetpoint,
         IPowerReadoutSingleDualPulsing,
         IFrequencyReadoutSingleDualPulsing,
         IExternalReadbackBias,
         IUnitInfo,
         IFenneRo,
         IProcessStatus,
         IGeneratorReadings,
         IFaultsWarnings,
         IBasicViewDualPulsing,
         IBasicViewStandard,
         IFrequencyBasicAndMemoryModeMultiLevelPulsing,
         IFrequencyBasicMultiLevelPulsing,
         IFrequencyBasic,
         ITuningParametersDualLevelPulsing,
         IGammaThresholdModeMultiLevelPulsing,
         IGammaThresholdMultiLevelPulsing,
         IIgnitionMode,
         IFrequencyStepMultiLevelPulsing,
         IFrequencyStep,
         IFrequencyStepGain,
         ISweepAutoFrequency,
         IFrequencySkip,
         IFrequencyTuningMode,
         IFrequencyTuningMaskTimeMultiLevelPulsing,
         IFastIgnitionTuning,
         IFastIgnition,
         IModelBasedMultiLevelPulsing,
         IModelBasedMultiLevelPulsingAE,
         IPulsingMode,
         IPulsingParameters,
         ISyncDelayDualPulsing,
         ISlaveDualPulsing,
         IPulsingOutput,
         IPulseMeasurementDelays,
         ISweepParametersMultiLevelPulsing,
         IPulsingCapabilities,
         IPulseWarningFaultStatus,
         IMeasuredPulsingParameters,
         IPulseWarningErrorThreshold,
         IPowerEdgeRampingDualPulsing,
         IFrequencyEdgeRampingDualPulsing,
         IPowerLimitsCorrectionCoeff,
         IPowerLimits,
         ISetPointRampingMultiLevelPulsing,
         IRampingMemoryMode,
         IArcConfigurationReflectedPowerThreshold,
         IArcConfiguration,
         IArcStatus,
         ISerialPort,
         INetwork,
         IRecipe,
         IEditRecipeDualPulsingFinalOutput,
         IEditRecipeDualPulsing,
         IEditRecipe,
         IUserReadbackFilterConfig,
         IUserCardLowScale,
         IUserCardConfiguration,
         ICexControl,
         IRealTimeClock,
         IReflectedPowerTimer,
         IAutoStabilityExtended,
         IAutoStability,
         IDualPulsingParamConsolidated,
         IWatchdog,
         IIMDControl,
         IPINReadOnly,
         IPINEdit,
         IPerformanceMonitorStatistics,
         IFanOperation4,
         IFanSpeed4SingleCommand,
         IFanSmokeDetector2,
         ILEDPanel,
         IACLine3Phase,
         IDCVoltageOffsetCalibration,
         IDCCurrentOffsetCalibration,
         IPhaseOffsetCalibration,
         IOutputAmplitudeScaleFactor,
         IOutputPhaseCalibrationValue,
         ILoopOperationRFBiasSecondary,
         ILoopOperationRFBiasDrive,
         IDACSlider,
         IMotherboardOnboardADC,
         IUserCardADC,
         IDCSectionADC2,
         IDCSectionADC1,
         IRFCBoardADCControl,
         IMeasurementData,
         IMeasurementCorrectionFactors,
         IMaskedFaultsNVSetState,
         IMaskedFaultsNV,
         IRegisterEditorDualPulsing,
         IDCSectionFPGA,
         IControlLoopGain,
         IThermistorDCRFColdplateHeatedAmbientDualInverter,
         IThermistorDCRFColdplateHeatedAmbient,
         IAirFlowCFM,
         IThermistorDeltaTemperature,
         IThermistorResistanceCorrection,
         IUserCardBase,
         IOutputLatchData,
         IInputLatchData,
         IUserCardSetpointInputUnsignedGain,
         IUserCardDCBiasInputUnsignedGain,
         IForwardPowerDAC,
         IReflectedPowerDAC,
         IDeliveredPowerDAC,
         IEEPROMDigitalSignature,
         IEEPROM,
         ISmithChart,
         IStatisticsDisplay,
         IStatisticsParametersDualPulsingAcquisitionPercentMode,
         ILogging,
         IMonitor,
         IDataLogging,
         IInternalLogging,
         ICommunicationLogging,
         ILoggingEvent,
         ISweepLogWithPSync,
         ISweepLog,
         ITuningLogDualPulsing,
         ITuningLog,
         IFastDAQ,
         IResetStatistics,
         IAutoRun,
         IEasyButton
    {

        // Sends command 0x8B with one 0x00 argument byte and takes the first two reply bytes as
        // the timer. The out parameter is zeroed first, so it is defined even when Execute fails
        // and the method returns the error early.
        public virtual int GetWatchdogTimer(out ushort timer)
        {
            timer = 0;

            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0x8b);
            cmd.WriteByte(0x00);

            int err = Comm.Execute(cmd, true);
            if (err != 0)
                return err;

            // BitConverter.ToUInt16 throws if the reply holds fewer than two bytes, so a short
            // reply shows up as an exception rather than as an error code.
            timer = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return err;
        }

        // Same shape as the watchdog read, but command 0x8C is sent with no argument bytes at all,
        // and the value comes from reply bytes 0 and 1.
        public virtual int GetAEBusTimeOut(out ushort time)
        {
            time = 0;

            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0x8c);

            int err = Comm.Execute(cmd, true);
            if (err != 0)
                return err;

            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return err;
        }
        // Uses a ref parameter, so a failed Execute leaves the caller's value as it was instead of
        // resetting it to zero. On success the first four reply bytes become the frequency.
        public virtual int GetMinimumTuningFrequency(ref uint frequency)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0x90);

            int err = Comm.Execute(cmd, true);
            if (err != 0)
                return err;

            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return err;
        }
        // Command 0x91, decoded like the minimum: four bytes from offset 0, with the ref value
        // unchanged on error.
        public virtual int GetMaximumTuningFrequency(ref uint frequency)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0x91);

            int err = Comm.Execute(cmd, true);
            if (err != 0)
                return err;

            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return err;
        }
        // Sends command 0x92 with no argument. The overload below adds a selector byte for the
        // pre-tune and ignition variants.
        public virtual int GetTuningStartFrequency(ref uint frequency)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0x92);

            int err = Comm.Execute(cmd, true);
            if (err != 0)
                return err;

            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return err;
        }
        // Picks which start frequency to read: PreTune sends argument 0x02 and Ignition sends
        // 0x01. Any other state writes no argument, so the request matches the parameterless
        // overload byte for byte.
        public virtual int GetTuningStartFrequency(int state, ref uint frequency)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0x92);
            if (state == (int)SweepPreTuneParamCbIndex.PreTune)
            {
                cmd.WriteByte(0x02);
            }
            else if (state == (int)SweepPreTuneParamCbIndex.Ignition)
            {
                cmd.WriteByte(0x01);
            }

            int err = Comm.Execute(cmd, true);
            if (err != 0)
                return err;

            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return err;
        }
        // Command 0x94 with a 0x00 argument. This is the same request the state overload sends for
        // any state other than PreTune or Ignition.
        public virtual int GetFrequencyMode(ref ushort mode)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0x94);

            cmd.WriteByte(0x00);

            int err = Comm.Execute(cmd, true);
            if (err != 0)
                return err;

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return err;
        }

        // Maps PreTune to 0x02 and Ignition to 0x01, and falls back to 0x00 for every other state.
        // Unlike GetTuningStartFrequency, this overload writes an argument byte in every case.
        public virtual int GetFrequencyMode(int state, ref ushort mode)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0x94);

            if (state == (int)SweepPreTuneParamCbIndex.PreTune)
            {
                cmd.WriteByte(0x02);
            }
            else if (state == (int)SweepPreTuneParamCbIndex.Ignition)
            {
                cmd.WriteByte(0x01);
            }
            else
                cmd.WriteByte(0x00);

            int err = Comm.Execute(cmd, true);
            if (err != 0)
                return err;

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return err;
        }

        // With no selector the reply is read from offset 0: mode from bytes 0–1, up from 2–3 and
        // down from 4–5. All three outs are zeroed first, so they stay zero when Execute fails.
        public virtual int GetRampParameters(out ushort mode, out ushort up, out ushort down)
        {
            mode = 0;
            up = 0;
            down = 0;

            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0x97);

            int err = Comm.Execute(cmd, true);
            if (err != 0)
                return err;

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            up = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            down = BitConverter.ToUInt16(cmd.ReceivedData, 4);

            return err;
        }
        // Writes a two-byte selector: 4 for PostPulse and 1 for every other state. Decoding starts
        // at offset 2, not 0, so the first two reply bytes are skipped. Mode comes from bytes 2–3,
        // up from 4–5 and down from 6–7, which needs a reply of at least eight bytes.
        public virtual int GetRampParameters(int state, out ushort mode, out ushort up, out ushort down)
        {
            mode = 0;
            up = 0;
            down = 0;

            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0x97);

            if (state == (int)PrePulseRampUpDownIndex.PostPulse)
            {
                cmd.WriteUShort(0x4); // Ramp Post pulse parameters
            }
            else
            {
                cmd.WriteUShort(0x1);
            }

            int err = Comm.Execute(cmd, true);
            if (err != 0)
                return err;

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            up = BitConverter.ToUInt16(cmd.ReceivedData, 4);
            down = BitConverter.ToUInt16(cmd.ReceivedData, 6);

            return err;
        }

        // Shares command 0x97 with the ramp getters but uses selector 2. It reads one two-byte
        // value at offset 2, skipping the leading two reply bytes like the selector-based ramp
        // overload does.
        public virtual int GetRampMemoryMode(out ushort mode)
        {
            mode = 0;
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0x97);

            cmd.WriteUShort(0x2);

            int err = Comm.Execute(cmd, true);
            if (err != 0)
                return err;

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 2);

            return err;
        }
        // Command 0x9E with no argument; the threshold is the first four reply bytes, and the ref
        // value is untouched on error.
        public virtual int GetRetuningThreshold(ref uint threshold)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0x9E);

            int err = Comm.Execute(cmd, true);
            if (err != 0)
                return err;

            threshold = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return err;
        }
        // Maps PreTune to 0x02 and Ignition to 0x01. Every other state falls back to 0x03 rather
        // than 0x00, so an unrecognized state still sends an explicit argument that differs from
        // the parameterless request.
        public virtual int GetRetuningThreshold(int state, ref uint threshold)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0x9E);


            if (state == (int)SweepPreTuneParamCbIndex.PreTune)
            {
                cmd.WriteByte(0x02);
            }
            else if (state == (int)SweepPreTuneParamCbIndex.Ignition)
            {
                cmd.WriteByte(0x01);
            }
            else
            {
                cmd.WriteByte(0x03);
            }

            int err = Comm.Execute(cmd, true);
            if (err != 0)
                return err;

            threshold = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return err;
        }
        // Command 0x9F with no argument; the tune time is read as four bytes from offset 0.
        public virtual int GetTuneTime(ref uint time)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0x9F);

            int err = Comm.Execute(cmd, true);
            if (err != 0)
                return err;

            time = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return err;
        }

        // Passes state straight through as the argument byte instead of mapping enum values. In an
        // unchecked context a value above 255 keeps only its low eight bits, so 257 is sent as
        // 0x01. Under checked arithmetic the cast throws OverflowException.
        public virtual int GetTuneTime(int state, ref uint time)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0x9F);
            cmd.WriteByte((byte)state);
            int err = Comm.Execute(cmd, true);
            if (err != 0)
                return err;

            time = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return err;
        }

        // Command 0xA0 with no argument; the delay is the first four reply bytes.
        public virtual int GetTuneDelay(ref uint delay)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0xA0);

            int err = Comm.Execute(cmd, true);
            if (err != 0)
                return err;

            delay = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return err;
        }

        // Uses the same mapping as GetTuningStartFrequency: PreTune sends 0x02 and Ignition sends
        // 0x01. Any other state sends no argument byte, so the request matches the parameterless
        // overload.
        public virtual int GetTuneDelay(int state, ref uint delay)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0xA0);
            if (state == (int)SweepPreTuneParamCbIndex.PreTune)
            {
                cmd.WriteByte(0x02);
            }
            else if (state == (int)SweepPreTuneParamCbIndex.Ignition)
            {
                cmd.WriteByte(0x01);
            }

            int err = Comm.Execute(cmd, true);
            if (err != 0)
                return err;

            delay = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return err;
        }
        // Command 0xA1 with no argument returns the fixed frequency as four bytes.
        public virtual int GetFixedFrequency(ref uint frequency)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0xA1);

            int err = Comm.Execute(cmd, true);
            if (err != 0)
                return err;

            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return err;
        }

        // Maps Control to 0x06 and PreTune to 0x04, and every other state to 0x00. The reply is
        // always decoded as a four-byte frequency from offset 0.
        public virtual int GetFixedFrequency(int state, ref uint frequency)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0xA1);
            if (state == (int)PostPreTuneFrequencyIndex.Control)
            {
                cmd.WriteByte(0x06);
            }
            else if (state == (int)PostPreTuneFrequencyIndex.PreTune)
            {
                cmd.WriteByte(0x04);
            }
            else
            {
                cmd.WriteByte(0x00);
            }

            int err = Comm.Execute(cmd, true);
            if (err != 0)
                return err;

            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return err;
        }

        // Command 0xA1 also answers maximum and minimum frequency queries. Their selectors, 0x02
        // here and 0x03 below, sit alongside the fixed-frequency selectors 0x00, 0x04 and 0x06 on
        // the same command.
        public virtual int GetMaxFrequency(ref uint frequency)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0xA1);
            cmd.WriteByte(0x02); // MAX
            int err = Comm.Execute(cmd, true);
            if (err != 0)
                return err;

            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return err;
        }
        // Selector 0x03 on command 0xA1; the result is decoded the same way as the maximum.
        public virtual int GetMinFrequency(ref uint frequency)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0xA1);
            cmd.WriteByte(0x03); // MIN
            int err = Comm.Execute(cmd, true);
            if (err != 0)
                return err;

            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return err;
        }
        // The 4-byte array is allocated before the call, so a failed Execute still hands back a
        // zeroed array of length four rather than null. Only the first four reply bytes are copied
        // and any extra bytes are dropped. A reply shorter than four bytes makes Array.Copy throw.
        public virtual int GetProcessStatus(out byte[] processStatus)
        {
            processStatus = new byte[4];
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0xA2);

            int err = Comm.Execute(cmd, true);
            if (err != 0)
                return err;

            Array.Copy(cmd.ReceivedData, processStatus, 4);

            return err;
        }

        // Command 0xA3 with selector 0x00 returns raw tach counts; GetFanSpeedsRPM uses selector
        // 0x02 on the same command. Both decode four consecutive two-byte values, fan1 at offset 0
        // through fan4 at offset 6, so the reply must hold at least eight bytes.
        public virtual int GetFanSpeedsTachCounts(ref ushort fan1, ref ushort fan2, ref ushort fan3, ref ushort fan4)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0xa3);
            cmd.WriteByte(0x00);
            int err = Comm.Execute(cmd, true);
            if (err != 0)
                return err;

            fan1 = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            fan2 = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            fan3 = BitConverter.ToUInt16(cmd.ReceivedData, 4);
            fan4 = BitConverter.ToUInt16(cmd.ReceivedData, 6);

            return err;
        }
        // Selector 0x02 on command 0xA3 returns RPM values in the same four-slot layout as the
        // tach counts. The ref values are left unchanged on error.
        public virtual int GetFanSpeedsRPM(ref ushort fan1, ref ushort fan2, ref ushort fan3, ref ushort fan4)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0xA3);
            cmd.WriteByte(0x02);
            int err = Comm.Execute(cmd, true);
            if (err != 0)
                return err;

            fan1 = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            fan2 = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            fan3 = BitConverter.ToUInt16(cmd.ReceivedData, 4);
            fan4 = BitConverter.ToUInt16(cmd.ReceivedData, 6);

            return err;
        }
        // Command 0xA8 with no argument; the feedback value is the first two reply bytes.
        public virtual int GetExternalFeedback(ref ushort value)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0xA8);

            int err = Comm.Execute(cmd, true);
            if (err != 0)
                return err;

            value = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return err;
        }
        // Besides returning the limit, stores it in MaxPower so other device code sees the latest
        // value. On failure neither the ref value nor MaxPower changes.
        public virtual int GetUserPowerLimit(ref ushort limit)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0xA9);

            int err = Comm.Execute(cmd, true);
            if (err != 0)
                return err;

            limit = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            this.MaxPower = limit;
            return err;
        }
        // Reads command 0xAA and caches the result in ReflectedPowerLimit, only after a successful
        // Execute.
        public virtual int GetUserReflectedLimit(ref ushort limit)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0xAA);
            int err = Comm.Execute(cmd, true);

            if (err != 0)
                return err;

            limit = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            this.ReflectedPowerLimit = limit;
            return err;
        }
        // Command 0xAB with selector 0x00 reads the user limit without caching it. Selector 0x01,
        // in GetMaxExternalFeedbackValue, reads the maximum and also stores it in
        // MaxExternalLimit.
        public virtual int GetUserExternalFeedbackLimit(ref ushort limit)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0xAB);
            cmd.WriteByte(0x00);
            int err = Comm.Execute(cmd, true);

            if (err != 0)
                return err;

            limit = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return err;
        }
        // Selector 0x01 on command 0xAB; the value is cached in MaxExternalLimit only when the
        // read succeeds.
        public virtual int GetMaxExternalFeedbackValue(ref ushort value)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0xAB);
            cmd.WriteByte(0x01);
            int err = Comm.Execute(cmd, true);

            if (err != 0)
                return err;

            value = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            this.MaxExternalLimit = value;
            return err;
        }

        // Command 0xAC is a group of pulsing values keyed by a two-byte selector written with
        // WriteShort. This getter and the ones after it differ mainly in that selector and in
        // whether they decode two or four bytes. Selector 0x01 returns the master/slave mode,
        // which is also cached in PulseMasterSlaveMode on success.
        public virtual int GetPulseMasterSlaveMode(out ushort mode)
        {
            mode = 0;
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0xAC);
            cmd.WriteShort(0x01);
            int err = Comm.Execute(cmd, true);
            if (err != 0)
                return err;

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            PulseMasterSlaveMode = mode;

            return err;
        }
        // Selector 0x02 returns the sync output on/off flag as a two-byte value; the out is zero
        // on failure.
        public virtual int GetPulseSyncOutput(out ushort onOff)
        {
            onOff = 0;

            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0xAC);
            cmd.WriteShort(0x02);
            int err = Comm.Execute(cmd, true);
            if (err != 0)
                return err;

            onOff = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return err;
        }
        // Selector 0x04 returns a four-byte delay. Because delay is passed by ref, its previous
        // value survives a failed read.
        public virtual int GetPulseSyncInputDelay(ref uint delay)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0xAC);
            cmd.WriteShort(0x04);
            int err = Comm.Execute(cmd, true);

            if (err != 0)
                return err;

            delay = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return err;
        }
        // Selector 0x05; two-byte mode from offset 0.
        public virtual int GetPulseMemoryMode(out ushort mode)
        {
            mode = 0;
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0xAC);
            cmd.WriteShort(0x05);
            int err = Comm.Execute(cmd, true);
            if (err != 0)
                return err;

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return err;
        }
        // Selector 0x06; two-byte mode from offset 0, zeroed first so a failure reports 0.
        public virtual int GetPulseExplicitEnableMode(out ushort mode)
        {
            mode = 0;
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0xAC);
            cmd.WriteShort(0x06);
            int err = Comm.Execute(cmd, true);
            if (err != 0)
                return err;

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return err;
        }
        // Selector 0x07. BitConverter.ToBoolean looks only at the first reply byte and gives true
        // for any nonzero value, so 0x01 and 0xFF both read as enabled.
        public virtual int GetPulseEnabled(out bool enabled)
        {
            enabled = false;
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0xAC);
            cmd.WriteShort(0x07);
            int err = Comm.Execute(cmd, true);
            if (err != 0)
                return err;

            enabled = BitConverter.ToBoolean(cmd.ReceivedData, 0);

            return err;
        }
        // Selector 0x08. On success the mode is also stored in PulseArcMode for the rest of the
        // device code.
        public virtual int GetPulseArcManagementMode(out ushort mode)
        {
            mode = 0;
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0xAC);
            cmd.WriteShort(0x08);
            int err = Comm.Execute(cmd, true);
            if (err != 0)
                return err;

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            this.PulseArcMode = mode;

            return err;
        }
        // Selector 0x09; four-byte time from offset 0.
        public virtual int GetSlaveMaxOnTime(ref uint time)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0xAC);
            cmd.WriteShort(0x09);
            int err = Comm.Execute(cmd, true);
            if (err != 0)
                return err;

            time = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return err;
        }
        // The SlaveOnTime state uses selector 0x13. Any other state falls back to 0x0009, the same
        // request the parameterless overload sends.
        public virtual int GetSlaveMaxOnTime(int state, ref uint time)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0xAC);

            if (state == (int)SlaveOnTimeIndex.SlaveOnTime)
            {
                cmd.WriteShort(0x13);
            }
            else
            {
                cmd.WriteShort(0x0009);
            }

            int err = Comm.Execute(cmd, true);
            if (err != 0)
                return err;

            time = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return err;
        }
        // Selector 0x0A; two-byte mode, zero when Execute fails.
        public virtual int GetPulseSyncOutputMode(out ushort mode)
        {
            mode = 0;

            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0xAC);
            cmd.WriteShort(0x0A);
            int err = Comm.Execute(cmd, true);
            if (err != 0)
                return err;

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return err;
        }
        // Selector 0x0B; the duty cycle is decoded as four bytes, unlike the two-byte minimum and
        // maximum duty cycle reads below.
        public virtual int GetPulseSlaveDutyCycle(ref uint cycle)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0xAC);
            cmd.WriteShort(0x0b);
            int err = Comm.Execute(cmd, true);

            if (err != 0)
                return err;

            cycle = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return err;
        }

        // The Max state selects 0x0D and every other state selects 0x0C. There is no parameterless
        // form, so callers must always pass a state. The reply is read as a four-byte delay.
        public virtual int GetPulseSyncDelay(int state, ref uint delay)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0xAC);
            if (state == (int)MaxPulseSyncDelayIndex.Max)
            {
                cmd.WriteShort(0x0D);
            }
            else
            {
                cmd.WriteUShort(0x0C);
            }

            int err = Comm.Execute(cmd, true);

            if (err != 0)
                return err;

            delay = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return err;
        }
        // Selectors 0x0E and 0x0F on command 0xAC give the minimum and maximum pulsing frequency,
        // each as four bytes. The outs are zeroed first, so a failed read yields 0.
        public virtual int GetMinimumPulsingFrequency(out uint frequency)
        {
            frequency = 0;
           
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0xAC);
            cmd.WriteShort(0x0E);
            int err = Comm.Execute(cmd, true);

            if (err != 0)
                return err;

            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return err;
        }
        public virtual int GetMaximumPulsingFrequency(out uint frequency)
        {
            frequency = 0;
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0xAC);
            cmd.WriteShort(0x0F);
            int err = Comm.Execute(cmd, true);

            if (err != 0)
                return err;

            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return err;
        }
        // Selectors 0x10 and 0x11 give the minimum and maximum duty cycle, each as a two-byte
        // value from offset 0.
        public virtual int GetMinimumDutyCycle(out ushort dutyCycle)
        {
            dutyCycle = 0;
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0xAC);
            cmd.WriteShort(0x10);
            int err = Comm.Execute(cmd, true);

            if (err != 0)
                return err;

            dutyCycle = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return err;
        }
        public virtual int GetMaximumDutyCycle(out ushort dutyCycle)
        {
            dutyCycle = 0;
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0xAC);
            cmd.WriteShort(0x11);
            int err = Comm.Execute(cmd, true);

            if (err != 0)
                return err;

            dutyCycle = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return err;
        }
        // Selector 0x12; two-byte timeout, with the ref value left unchanged on error.
        public virtual int GetPulseSyncInputFaultTimeout(ref ushort timeout)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0xAC);
            cmd.WriteShort(0x12);
            int err = Comm.Execute(cmd, true);

            if (err != 0)
                return err;

            timeout = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return err;
        }
        // Command 0xAD with no argument; dissipation comes from the first two reply bytes.
        public virtual int GetPowerDissipation(ref ushort dissipation)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0xad);

            int err = Comm.Execute(cmd, true);
            if (err != 0)
                return err;

            dissipation = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return err;
        }

        // The caller picks the DAC by device and channel, which are written as two argument bytes
        // in that order. Their ranges are not checked here, so any byte pair is forwarded and the
        // result comes from the first two reply bytes.
        public virtual int GetDACState(byte device, byte channel, ref ushort value)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0xAE);
            cmd.WriteByte(device);
            cmd.WriteByte(channel);

            int err = Comm.Execute(cmd, true);
            if (err != 0)
                return err;


            value = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return err;
        }

        // Command 0xB4 with argument 0. Only the first reply byte is taken and any further bytes
        // are ignored.
        public virtual int GetUserCardInputLatchData(ref byte data)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0xb4);
            cmd.WriteByte(0);
            int err = Comm.Execute(cmd, true);
            if (err != 0)
                return err;

            data = cmd.ReceivedData[0];

            return err;
        }
        // Command 0xB5 returns SPI ADC data for a board chosen by the argument byte. This method
        // uses 0 for the motherboard; the sibling methods use 2 for the user card, 3 for
        // DC-section ADC2 and 4 for DC-section ADC1. The reply length is not fixed, so a new array
        // sized to ReceivedDataLength replaces the caller's array. On failure the caller's array
        // reference is left untouched.
        public virtual int GetSPIMotherboardOnboardADCData(ref byte[] data)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0xb5);
            cmd.WriteByte(0);
            int err = Comm.Execute(cmd, true);
            if (err != 0)
                return err;

            // Sized from ReceivedDataLength, so the copy below takes exactly that many bytes from
            // ReceivedData.
            data = new byte[cmd.ReceivedDataLength];

            Array.Copy(cmd.ReceivedData, data, data.Length);

            return err;
        }
        // Argument 2 on command 0xB5; the reply is copied into a freshly allocated array as above.
        public virtual int GetSPIUserCardADCData(ref byte[] data)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0xb5);
            cmd.WriteByte(2);
            int err = Comm.Execute(cmd, true);
            if (err != 0)
                return err;

            data = new byte[cmd.ReceivedDataLength];
            Array.Copy(cmd.ReceivedData, data, data.Length);
            return err;
        }
        // Argument 3 on command 0xB5; same variable-length copy into a new array.
        public virtual int GetSPIDCSectionADC2Data(ref byte[] data)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0xb5);
            cmd.WriteByte(3);
            int err = Comm.Execute(cmd, true);

            if (err != 0)
                return err;

            data = new byte[cmd.ReceivedDataLength];
            Array.Copy(cmd.ReceivedData, data, data.Length);

            return err;
        }
        // Argument 4 on command 0xB5; a failed Execute returns before the array is replaced.
        public virtual int GetSPIDCSectionADC1Data(ref byte[] data)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)0xb5);
            cmd.WriteByte(4);
            int err = Comm.Execute(cmd, true);

            if (err != 0)
                return err;

            data = new byte[cmd.ReceivedDataLength];
            Array.Copy(cmd.ReceivedData, data, data.Length);

            return err;
        }
    }
}
