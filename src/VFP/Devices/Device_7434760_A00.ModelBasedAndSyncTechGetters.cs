/*
 * Reads configuration and status values from the generator through AE bus command 0xF8, one getter
 * per value. Each method builds a new command object and sets a sub-command. Where the device
 * needs to know which item or state is meant, it writes one or two selector values. It then runs
 * the command through the shared Comm object and, only when the returned status is zero, decodes
 * the reply bytes into the caller's ref or out variables. The int result is always Execute's
 * status, returned unchanged. The methods keep no state between calls apart from Comm, so they can
 * be called in any order.
 */
using System;
using AECommLibrary;
using System.Threading;

namespace VFP.Devices
{
    internal partial class Device_7434760_A00 : AEDevice,
        VFP.Forms.Main.Input.IPowerOnOff,
        VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
        VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing,
        VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing,
        VFP.Forms.Main.Input.IRegulationMode,
        VFP.Forms.Main.Input.IControlMode,
        VFP.Forms.Main.Input.ISetpoint,
        VFP.Forms.Main.Input.ISetpointDualLevelPulsing,
        VFP.Forms.Main.Readout.IExternalReadbackBias,
        VFP.Forms.Main.Info.IUnitInfo,
        VFP.Forms.Main.Info.IGeneratorReadings,
        VFP.Forms.Main.Info.IFenneRo,
        VFP.Forms.Main.Info.IProcessStatus,
        VFP.Forms.Main.Info.IFaultsWarnings,
        VFP.Forms.Main.IBasicViewDualPulsing,
        VFP.Forms.Main.IBasicViewStandard,
        VFP.Forms.Configuration.SerialPort.ISerialPort,
        VFP.Forms.Configuration.Network.INetwork,
        VFP.Forms.Configuration.Watchdog.IWatchdog,
        VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryMode,
        VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
        VFP.Forms.Configuration.Limits.IPowerLimits,
        VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
        VFP.Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode,
        VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode,
        VFP.Forms.Configuration.RTC.IRealTimeClock,
        VFP.Forms.Configuration.Recipe.IRecipe,
        VFP.Forms.Configuration.IEditRecipeDualPulsing,
        VFP.Forms.Configuration.IEditRecipe,
        VFP.Forms.Configuration.PIN.IPINReadOnly,
        VFP.Forms.Configuration.PIN.IExtendedPINReadOnly,
        VFP.Forms.Configuration.ArcManagement.IArcConfiguration,
        VFP.Forms.Configuration.ArcManagement.IArcConfigurationCustomExtended,
        VFP.Forms.Configuration.ArcManagement.IArcConfigurationCustom,
        VFP.Forms.Configuration.ArcManagement.IArcStatus,
        VFP.Forms.Configuration.ArcManagement.IArcStatusCumulativeOnly,
        VFP.Forms.Configuration.CEX.ICexControl,
        VFP.Forms.Configuration.Pulsing.IPulsingMode,
        VFP.Forms.Configuration.Pulsing.IPulsingParametersTenthsSimultaneousSend,
        VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
        VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing,
        VFP.Forms.Configuration.Pulsing.IPulsingOutput,
        VFP.Forms.Configuration.Pulsing.IPulsingRamp,
        VFP.Forms.Configuration.Pulsing.IPulseSyncOutputDelay3,
        VFP.Forms.Configuration.Pulsing.IPulseSyncOutputDelay1,
        VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelaysFreqMode,
        VFP.Forms.Configuration.Pulsing.IPulsingCapabilities,
        VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParametersPsyncBurstOutputDelays,
        VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
        VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
        VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
        VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsingOffState,
        VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
        VFP.Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime,
        VFP.Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBoundsMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuning,
        VFP.Forms.Configuration.Frequency.IFastIgnition,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasic,
        VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing,
        VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IIgnitionMode,
        VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyStep,
        VFP.Forms.Configuration.Frequency.IFrequencyStepGain,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningMode,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.ISweepParametersGammaAvgMask,
        VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IContinuousSweep,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingSteadyStateThreshold,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
        VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig,
        VFP.Forms.Configuration.UserCard.IUserCardLowScale,
        VFP.Forms.Configuration.Pulsing.IPSyncInMultiplier,
        VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated,
        VFP.Forms.Configuration.General.ISetpointChangeMaskTime,
        VFP.Forms.Configuration.General.IUnlockedFaultLatchState,
        VFP.Forms.Configuration.IMD.IIMDControl,
        VFP.Forms.Configuration.ConfigFile.IDeviceConfig,
        VFP.Forms.Configuration.SyncTech.ISyncTech,
        VFP.Forms.SmithChart.ISmithChart,
        VFP.Forms.Logging.ILogging,
        VFP.Forms.Monitor.IMonitor,
        VFP.Forms.Statistics.IStatisticsDisplay,
        VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionTimeWindow,
        VFP.Forms.Statistics.IStatisticsParametersDualPulsingTimeWindow,
        VFP.Forms.FastDAQ.IFastDAQThresholdTriggersDebug,
        VFP.Forms.FastDAQ.IFastDAQThresholdTriggers,
        VFP.Forms.FastDAQ.IFastDAQ,
        VFP.Forms.Technical.PIN.IPINEdit,
        VFP.Forms.Technical.PIN.IExtendedPINEdit,
        VFP.Forms.Technical.ControlLoop.ILoopOperation,
        VFP.Forms.Technical.ControlLoop.IDACSlider,
        VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
        VFP.Forms.Technical.SPIBusADCData.IMainBoostADC,
        VFP.Forms.Technical.SPIBusADCData.IBuckADC,
        VFP.Forms.Technical.SPIBusADCData.IRFControlADC,
        VFP.Forms.Technical.Measurement.IMeasurementData,
        VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors,
        VFP.Forms.Technical.UserCard.IUserCardBase,
        VFP.Forms.Technical.UserCard.IInputLatchData,
        VFP.Forms.Technical.UserCard.IOutputLatchData,
        VFP.Forms.Technical.UserCard.IUserCardSetpointInput,
        VFP.Forms.Technical.UserCard.IUserCardDCBiasInput,
        VFP.Forms.Technical.UserCard.IForwardPowerDAC,
        VFP.Forms.Technical.UserCard.IReflectedPowerDAC,
        VFP.Forms.Technical.UserCard.IDeliveredPowerDAC,
        VFP.Forms.Technical.Thermistor.IColdplateWaterThermistor,
        VFP.Forms.Technical.Thermistor.IBoostThermistor,
        VFP.Forms.Technical.Thermistor.IBuckThermistor,
        VFP.Forms.Technical.Thermistor.IRFControlThermistor,
        VFP.Forms.Technical.DMA.IRegisterEditorDualPulsing,
        VFP.Forms.Technical.DMA.IDCSectionFPGA,
        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState,
        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV,
        VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
        VFP.Forms.Technical.Fan.IFanOperation4,
        VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand,
        VFP.Forms.Technical.Fan.IFanAirFlow,
        VFP.Forms.Technical.LEDPanel.ILEDPanel,
        VFP.Forms.Technical.DCSection.IACLine3Phase,
        VFP.Forms.Technical.DCSection.IDCVoltageCurrent,
        VFP.Forms.Technical.DCSection.IBuckLEM,
        VFP.Forms.Technical.CEX.IPhaseOffsetCalibration,
        VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
        VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue,
        VFP.Forms.Technical.DCFaultLog.IDCFaultLog,
        VFP.Forms.Technical.Pulsing.IMeasurementDelayTimeDualPulsing,
        VFP.Forms.EEPROM.IEEPROMDigitalSignature,
        VFP.Forms.EEPROM.IEEPROM,
        VFP.Forms.TuningLog.ITuningLogDualPulsing,
        VFP.Forms.TuningLog.ITuningLog,
        VFP.Forms.SweepLog.ISweepLog,
        VFP.Forms.ResetStatistics.IResetStatistics,
        VFP.Forms.DataLogging.IDataLogging,
        VFP.Forms.DataLogging.IInternalLogging,
        VFP.Forms.DataLogging.ILoggingEvent,
        VFP.Forms.DataLogging.ICommunicationLogging,
        VFP.Forms.ConfigFileEditor.IConfigFile,
        VFP.Forms.EasyButton.IEasyButtonConfigFile,
        VFP.Forms.EasyButton.IEasyButton,
        VFP.Forms.AutoRun.IAutoRunDualPulsing,
        VFP.Forms.AutoRun.IAutoRun

    {
        // Sends sub-command 0x59 with a parameter byte and a state byte, then reads a signed
        // 32-bit value from the reply. If Execute returns nonzero, reference keeps whatever value
        // the caller passed in, so callers must check the result before using it.
        public virtual int GetGammaReferenceImaginary(int state, ref int reference)
        {
            AEBusCmdData Cmd = new AEBusCmdData(0xF8);

            //Setup command to send
            Cmd.SubCommand = 0x59;

            Cmd.WriteByte(0xC);

            // The state is folded into one of two selector bytes: 0 sends 0x2, and every other
            // value (1, -1, 7…) sends 0x0. Only two distinct requests can therefore be produced.
            if (state == 0)
            {
                Cmd.WriteByte((byte)0x2);
            }
            else
            {
                Cmd.WriteByte((byte)0x0);
            }

            // A nonzero status returns before ReceivedData is touched, so a failed exchange never
            // reaches the BitConverter decode below.
            int Res = Comm.Execute(Cmd, true);
            if (Res != 0) return Res;

            // Bytes 0 to 3 of the reply become the signed result. A reply shorter than four bytes
            // makes BitConverter throw instead of returning a status code.
            reference = BitConverter.ToInt32(Cmd.ReceivedData, 0);

            return Res;
        }

        // Uses the same 0x59 request layout as GetGammaReferenceImaginary, but with parameter byte
        // 0x5, and decodes the reply as unsigned. State 0 sends selector 0x2, and any other state
        // sends 0x0.
        public virtual int GetModelBasedSteadyStateGammaThreshold(int state, ref uint threshold)
        {
            AEBusCmdData Cmd = new AEBusCmdData(0xF8);

            //Setup command to send
            Cmd.SubCommand = 0x59;

            // Among the three 0x59 getters only this first byte differs (0xC, 0x5, 0x6). The state
            // selector byte always follows it.
            Cmd.WriteByte(0x5);

            if (state == 0)
            {
                Cmd.WriteByte((byte)0x2);
            }
            else
            {
                Cmd.WriteByte((byte)0x0);
            }

            int Res = Comm.Execute(Cmd, true);
            if (Res != 0) return Res;

            threshold = BitConverter.ToUInt32(Cmd.ReceivedData, 0);

            return Res;
        }

        // Same 0x59 request as the threshold getter, with parameter byte 0x6. The first four reply
        // bytes become the unsigned timeout, and on a nonzero status timeout is left unchanged.
        public virtual int GetModelBasedSteadyStateGammaThresholdTimeout(int state, ref uint timeout)
        {
            AEBusCmdData Cmd = new AEBusCmdData(0xF8);

            //Setup command to send
            Cmd.SubCommand = 0x59;

            Cmd.WriteByte(0x6);

            if (state == 0)
            {
                Cmd.WriteByte((byte)0x2);
            }
            else
            {
                Cmd.WriteByte((byte)0x0);
            }

            int Res = Comm.Execute(Cmd, true);
            if (Res != 0) return Res;

            timeout = BitConverter.ToUInt32(Cmd.ReceivedData, 0);

            return Res;
        }

        // Sub-command 0x5D takes a single 16-bit selector rather than the two single bytes of the
        // 0x59 family: state 0 sends 0, and any other state sends 1. The first two reply bytes
        // become the time.
        public virtual int GetFixedFrequencyRampTime(int state, ref UInt16 time)
        {
            AEBusCmdData Cmd = new AEBusCmdData(0xF8);

            //Setup command to send
            Cmd.SubCommand = 0x5D;


            if (state == 0)
            {
                // WriteUShort puts two bytes into the payload, so this selector is wider than the
                // byte selectors used with 0x59.
                Cmd.WriteUShort((ushort)0x0);
            }
            else
            {
                Cmd.WriteUShort((ushort)0x1);
            }

            int Res = Comm.Execute(Cmd, true);
            if (Res != 0) return Res;

            time = BitConverter.ToUInt16(Cmd.ReceivedData, 0);

            return Res;
        }

        // Shares sub-command 0x5E with GetActualTuningMaskTime. Between them the selector takes
        // four values: requested uses 0 or 2, actual uses 1 or 3. For example, requested with
        // state 5 sends 2.
        public virtual int GetRequestedTuningMaskTime(int state, ref UInt16 maskTime)
        {
            AEBusCmdData Cmd = new AEBusCmdData(0xF8);

            //Setup command to send
            Cmd.SubCommand = 0x5E;


            if (state == 0)
            {
                Cmd.WriteUShort((ushort)0x0);
            }
            else
            {
                Cmd.WriteUShort((ushort)0x2);
            }

            int Res = Comm.Execute(Cmd, true);
            if (Res != 0) return Res;

            maskTime = BitConverter.ToUInt16(Cmd.ReceivedData, 0);

            return Res;
        }

        // Counterpart of GetRequestedTuningMaskTime on the same sub-command 0x5E. Here state 0
        // sends 1, and any other state sends 3, so both selectors are one higher than the
        // requested getter's. The first two reply bytes become the mask time.
        public virtual int GetActualTuningMaskTime(int state, ref UInt16 maskTime)
        {
            AEBusCmdData Cmd = new AEBusCmdData(0xF8);

            //Setup command to send
            Cmd.SubCommand = 0x5E;


            if (state == 0)
            {
                Cmd.WriteUShort((ushort)0x1);
            }
            else
            {
                Cmd.WriteUShort((ushort)0x3);
            }

            int Res = Comm.Execute(Cmd, true);
            if (Res != 0) return Res;

            maskTime = BitConverter.ToUInt16(Cmd.ReceivedData, 0);

            return Res;
        }

        // Sends sub-command 0x6F with a 16-bit state selector (0 for state 0, 1 otherwise) and
        // unpacks four fields from one reply. All four ref parameters are written only after a
        // zero status, and none are written on failure.
        public virtual int GetConfigurableIgnitionParameters(int state, ref UInt16 stepDirection, ref UInt16 detectionThreshold, ref UInt32 stepSize, ref UInt32 startFrequency)
        {
            AEBusCmdData Cmd = new AEBusCmdData(0xF8);

            //Setup command to send
            Cmd.SubCommand = 0x6F;


            if (state == 0)
            {
                Cmd.WriteUShort((ushort)0x0);
            }
            else
            {
                Cmd.WriteUShort((ushort)0x1);
            }

            int Res = Comm.Execute(Cmd, true);
            if (Res != 0) return Res;

            // The reply is packed little-endian as direction (offset 0, 2 bytes), threshold
            // (offset 2, 2 bytes) and step size (offset 4, 4 bytes). The start frequency comes
            // last, so the reply must hold at least 12 bytes.
            stepDirection = BitConverter.ToUInt16(Cmd.ReceivedData, 0);
            // Each field starts where the previous one ends: 2 + 2 bytes of 16-bit values put the
            // first 32-bit value at offset 4.
            detectionThreshold = BitConverter.ToUInt16(Cmd.ReceivedData, 2);
            stepSize = BitConverter.ToUInt32(Cmd.ReceivedData, 4);
            // The start frequency is taken from the four bytes at offset 8 into the 32-bit out
            // parameter.
            startFrequency = BitConverter.ToUInt32(Cmd.ReceivedData, 8);
            return Res;
        }

        // Takes no state argument. The selector sent is always 0x01 whatever the caller's context,
        // and the first two reply bytes become the time.
        public virtual int GetSetpointChangeMaskTime(ref UInt16 time)
        {
            AEBusCmdData Cmd = new AEBusCmdData(0xF8);

            //Setup command to send
            Cmd.SubCommand = 0x75;

            // The payload is this single fixed 16-bit selector.
            Cmd.WriteUShort(0x01);

            int Res = Comm.Execute(Cmd, true);
            if (Res != 0) return Res;

            time = BitConverter.ToUInt16(Cmd.ReceivedData, 0);
            return Res;
        }

        // Sub-command 0x7E is sent with no payload at all. The time comes from the first two reply
        // bytes, and on failure time keeps the caller's value.
        public virtual int GetPulsingRampTime(ref UInt16 time)
        {
            AEBusCmdData Cmd = new AEBusCmdData(0xF8);

            //Setup command to send
            Cmd.SubCommand = 0x7E;

            int Res = Comm.Execute(Cmd, true);
            if (Res != 0) return Res;

            time = BitConverter.ToUInt16(Cmd.ReceivedData, 0);
            return Res;
        }

        // Sends sub-command 0x7F with no payload and decodes two values from one reply. The
        // frequency is in bytes 0 to 3 and the duty in bytes 4 and 5, so the reply must hold at
        // least six bytes.
        public virtual int GetPulseFrequencyDutyCycleCombo(ref UInt32 frequency, ref UInt16 duty)
        {
            AEBusCmdData Cmd = new AEBusCmdData(0xF8);

            //Setup command to send
            Cmd.SubCommand = 0x7F;

            int Res = Comm.Execute(Cmd, true);
            if (Res != 0) return Res;

            frequency = BitConverter.ToUInt32(Cmd.ReceivedData, 0);
            // The duty offset of 4 follows directly from the 4-byte frequency placed before it.
            duty = BitConverter.ToUInt16(Cmd.ReceivedData, 4);
            return Res;
        }

        // Sub-command 0x88 takes a 16-bit selector: 0x0000 for state 0 and 0x0001 for any other
        // state. The first two reply bytes are returned as the mode.
        public virtual int GetStateFastIgnitionMode(int state, ref UInt16 mode)
        {
            AEBusCmdData Cmd = new AEBusCmdData(0xF8);

            //Setup command to send
            Cmd.SubCommand = 0x88; // Fast ignition mode command.

            if (state == 0)
            {
                Cmd.WriteUShort(0x0000);
            }
            else
            {
                Cmd.WriteUShort(0x0001);
            }

            int Res = Comm.Execute(Cmd, true);
            if (Res != 0) return Res;

            mode = BitConverter.ToUInt16(Cmd.ReceivedData, 0);
            return Res;
        }

        // Sends sub-command 0x8A with no payload and returns the first two reply bytes unchanged
        // as a 16-bit value, not as a bool. Callers decide how to read it.
        public virtual int GetContinuousSweepEnabled(ref UInt16 enabled)
        {
            AEBusCmdData Cmd = new AEBusCmdData(0xF8);

            //Setup command to send
            Cmd.SubCommand = 0x8A;  // Set function code

            int Res = Comm.Execute(Cmd, true);
            if (Res != 0) return Res;

            enabled = BitConverter.ToUInt16(Cmd.ReceivedData, 0);
            return Res;
        }

        // Reads a 16-byte checksum with sub-command 0xE3 and copies it into the caller's array.
        // Because the parameter is ref, a newly allocated array replaces the caller's reference.
        public virtual int GetConfigCheckSum(ref byte[] checkSum)
        {
            // checkSum must be non-null, because its Length is read before any replacement. An
            // array of the wrong size, for example 8 or 32 entries, is swapped for a fresh 16-byte
            // one, while an existing 16-byte array is reused in place.
            if (checkSum.Length != 16)
            {
                checkSum = new byte[16];
            }

            AEBusCmdData Cmd = new AEBusCmdData(0xF8);

            //Setup command to send
            Cmd.SubCommand = 0xE3;  // Set function code

            //Need to write a sub-element for some reason.
            Cmd.WriteUShort(0x0000);


            int Res = Comm.Execute(Cmd, true);
            if (Res != 0) return Res;

            // Exactly ReceivedDataLength bytes are copied from the start of the reply. A reply
            // longer than 16 bytes makes Array.Copy throw, and a shorter one leaves the remaining
            // entries as they were before the call.
            Array.Copy(Cmd.ReceivedData, checkSum, Cmd.ReceivedDataLength);

            return Res;

        }

        // Sub-command 0x12E with selector 1. Unlike the ref getters above, enabled is preset to
        // false, so a failed call reports false rather than leaving a stale value.
        public virtual int GetSyncTechAutoDataEnabled(out bool enabled)
        {
            enabled = false;


            AEBusCmdData Cmd = new AEBusCmdData(0xF8);

            //Setup command to send
            Cmd.SubCommand = 0x12E;  // Set function code

            //Need to write a sub-element for some reason.
            Cmd.WriteUShort(0x0001);


            int Res = Comm.Execute(Cmd, true);
            if (Res != 0) return Res;

            // Only the first reply byte is used, and Convert.ToBoolean turns any nonzero byte (1,
            // 0x80, 0xFF) into true.
            enabled = Convert.ToBoolean(Cmd.ReceivedData[0]);

            return Res;

        }

        // Same sub-command 0x12E as the other SyncTech getters, with selector 2. address is preset
        // to 0 so it has a defined value when Execute fails.
        public virtual int GetSyncTechAutoDataAddress(out UInt16 address)
        {
            address = 0;


            AEBusCmdData Cmd = new AEBusCmdData(0xF8);

            //Setup command to send
            Cmd.SubCommand = 0x12E;  // Set function code

            //Need to write a sub-element for some reason.
            Cmd.WriteUShort(0x0002);


            int Res = Comm.Execute(Cmd, true);
            if (Res != 0) return Res;

            // The address is the first two reply bytes read as an unsigned 16-bit value.
            address = BitConverter.ToUInt16(Cmd.ReceivedData, 0);

            return Res;

        }

        // Selector 3 of sub-command 0x12E. on is preset to false for the failure path, and on
        // success any nonzero first reply byte reads as true.
        public virtual int GetSyncTechCableTermination(out bool on)
        {
            on = false;


            AEBusCmdData Cmd = new AEBusCmdData(0xF8);

            //Setup command to send
            Cmd.SubCommand = 0x12E;  // Set function code

            //Need to write a sub-element for some reason.
            Cmd.WriteUShort(0x0003);


            int Res = Comm.Execute(Cmd, true);
            if (Res != 0) return Res;

            // As in GetSyncTechAutoDataEnabled, only byte 0 of the reply is examined, and any
            // further bytes are ignored.
            on = Convert.ToBoolean(Cmd.ReceivedData[0]);

            return Res;

        }
    }
}
