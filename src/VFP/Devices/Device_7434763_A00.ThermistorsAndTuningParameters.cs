/*
 * Reads generator status and configuration over the AE bus: fault and warning code lists,
 * thermistor temperatures, frequency-tuning parameters, user limit and memory modes, dual-pulsing
 * controls and FastDAQ settings and status. Each method builds a fresh AEBusCmdData for a command
 * byte (0xDF, 0xE4 or 0xF8) and selects a subcommand, either by writing it as the first data byte
 * or by setting the SubCommand property. Some methods then append a 16-bit selector word before
 * passing the command to Comm.Execute. A nonzero result from Execute is returned at once, before
 * any reply byte is read, so the caller's ref arguments keep their earlier values. On a zero
 * result the reply in cmd.ReceivedData is decoded with BitConverter at fixed offsets. The
 * thermistor getters also look at the first character of PIN to pick a subcommand numbering, and
 * none of the methods write to fields, so each call stands on its own.
 */
using System;
using AECommLibrary;
using VFP.Forms.Main;
using VFP.Forms.Main.Readout;
using Input = VFP.Forms.Main.Input;
using Info = VFP.Forms.Main.Info;
using Configuration = VFP.Forms.Configuration;
using SmithChart = VFP.Forms.SmithChart;
using Logging = VFP.Forms.Logging;
using Monitor = VFP.Forms.Monitor;
using Statistics = VFP.Forms.Statistics;
using FastDAQ = VFP.Forms.FastDAQ;
using Technical = VFP.Forms.Technical;
using EEPROM = VFP.Forms.EEPROM;
using TuningLog = VFP.Forms.TuningLog;
using SweepLog = VFP.Forms.SweepLog;
using ResetStatistics = VFP.Forms.ResetStatistics;
using DataLogging = VFP.Forms.DataLogging;
using ConfigFileEditor = VFP.Forms.ConfigFileEditor;
using EasyButton = VFP.Forms.EasyButton;
using AutoRun = VFP.Forms.AutoRun;

namespace VFP.Devices
{
    internal partial class Device_7434763_A00 : AEDevice, Input.IPowerOnOff,
        IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing,
        Input.IRegulationModeMultiLevelPulsing,
        Input.IRegulationMode, Input.IControlMode, Input.ISetpoint, Input.ISetpointDualLevelPulsing,
        IExternalReadbackBias,
        Info.IUnitInfo, Info.IGeneratorReadings, Info.IFenneRo, Info.IProcessStatus, Info.IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard,
        Configuration.SerialPort.ISerialPort,
        Configuration.Network.INetwork,
        Configuration.Watchdog.IWatchdog,
        Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryMode,
        Configuration.Limits.IPowerLimitsCorrectionCoeff,
        Configuration.Limits.IPowerLimits,
        Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
        Configuration.SetpointRamping.IRampingMemoryMode,
        Configuration.RTC.IRealTimeClock,
        Configuration.Recipe.IRecipeOperation, Configuration.Recipe.IEditRecipeDualPulsingFinalOutputFreqDutyDefault,
        Configuration.Recipe.IEditRecipeDualPulsingFinalOutputFreqDuty,
        Configuration.IEditRecipeDualPulsingFinalOutput,
        Configuration.IEditRecipeDualPulsing,
        Configuration.IEditRecipe,
        Configuration.PIN.IPINReadOnly, Configuration.PIN.IExtendedPINReadOnly,
        Configuration.ArcManagement.IArcConfiguration,
        Configuration.ArcManagement.IArcConfigurationCustom,
        Configuration.ArcManagement.IArcStatus,
        Configuration.CEX.ICexControl,
        Configuration.Pulsing.IPulsingMode,
        Configuration.Pulsing.IPulsingParametersTenthsSimultaneousSend,
        Configuration.Pulsing.ISyncDelayDualPulsing,
        Configuration.Pulsing.ISlaveDualPulsing,
        Configuration.Pulsing.IPulsingOutput,
        Configuration.Pulsing.IPulsingRamp,
        Configuration.Pulsing.IPulseMeasurementDelays,
        Configuration.Pulsing.IPulsingCapabilities,
        Configuration.Pulsing.IMeasuredPulsingParametersOutputDelaysFormat2,
        Configuration.Pulsing.IMeasuredPulsingParameters, Configuration.Pulsing.IPulseWarningErrorThreshold,
        Configuration.Pulsing.IPulseWarningFaultStatus, Configuration.Pulsing.IPowerEdgeRampingDualPulsingOffState,
        Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
        Configuration.Frequency.IFastIgnitionTuningStepBounds,
        Configuration.Frequency.IFastIgnitionTuning,
        Configuration.Frequency.IFastIgnition,
        Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        Configuration.Frequency.IFrequencyBasicMultiLevelPulsing,
        Configuration.Frequency.IFrequencyBasic,
        Configuration.Frequency.ITuningParametersDualLevelDecoupledMinMaxPulsing,
        Configuration.Frequency.IGammaThresholdModeMultiLevelPulsing,
        Configuration.Frequency.IGammaThresholdMultiLevelPulsing,
        Configuration.Frequency.IFrequencySkip,
        Configuration.Frequency.IIgnitionMode,
        Configuration.Frequency.IFrequencyStepMultiLevelPulsing,
        Configuration.Frequency.IFrequencyStep,
        Configuration.Frequency.IFrequencyStepGain,
        Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo,
        Configuration.Frequency.IFrequencyTuningMode,
        Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing,
        Configuration.Frequency.ISweepParametersMultiLevelPulsing, Configuration.Frequency.IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing,
        Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing,
        Configuration.Frequency.IFrequencyTuningMaxTimeMLP,
        Configuration.Frequency.IModelBasedMultiLevelPulsingSecondState, Configuration.Frequency.IModelBasedMultiLevelPulsing,
        Configuration.Frequency.IModelBasedMultiLevelPulsingAE, Configuration.Frequency.ITuningDelayEvent,
        Configuration.UserCard.IUserReadbackFilterConfig,
        Configuration.UserCard.IUserCardLowScale,
        Configuration.DualPulsing.IDualPulsingParamConsolidated,
        Configuration.General.ISetpointChangeMaskTime,
        Configuration.General.IUnlockedFaultLatchState,
        Configuration.IMD.IIMDControl,
        Configuration.ConfigFile.IDeviceConfig,
        Configuration.SyncTech.ISyncTech,
        SmithChart.ISmithChart,
        Logging.ILogging,
        Monitor.IMonitor,
        Statistics.IStatisticsDisplay, Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode,
        FastDAQ.IFastDAQThresholdTriggersDebug, FastDAQ.IFastDAQThresholdTriggers, FastDAQ.IFastDAQ,
        Technical.PIN.IPINEdit, Technical.PIN.IExtendedPINEdit,
        Technical.PIN.ITemporaryPINEdit, Technical.PIN.IExtendedTemporaryPINEdit,
        Technical.ControlLoop.ILoopOperation,
        Technical.ControlLoop.IDACSlider,
        Technical.SPIBusADCData.IMotherboardOnboardADC,
        Technical.SPIBusADCData.IMainBoostADC,
        Technical.SPIBusADCData.IBuckADC,
        Technical.SPIBusADCData.IRFControlADC,
        Technical.Measurement.IMeasurementData,
        Technical.Measurement.IMeasurementCorrectionFactors,
        Technical.UserCard.IUserCardBase,
        Technical.UserCard.IInputLatchData, Technical.UserCard.IOutputLatchData,
        Technical.UserCard.IUserCardSetpointInputUnsignedGain, Technical.UserCard.IUserCardDCBiasInputUnsignedGain,
        Technical.UserCard.IForwardPowerDAC, Technical.UserCard.IReflectedPowerDAC, Technical.UserCard.IDeliveredPowerDAC,
        Technical.Thermistor.IColdplateWaterThermistor,
        Technical.Thermistor.IBoostThermistor,
        Technical.Thermistor.IBuckThermistor,
        Technical.Thermistor.IRFControlThermistor,
        Technical.DMA.IRegisterEditorDualPulsing,
        Technical.DMA.IDCSectionFPGA,
        Technical.MaskedFaults.IMaskedFaultsNVSetState, Technical.MaskedFaults.IMaskedFaultsNV,
        Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
        Technical.Fan.IFanOperation4, Technical.Fan.IFanSpeed4SingleCommand,
        Technical.Fan.IFanSmokeDetector2,
        Technical.LEDPanel.ILEDPanel,
        Technical.DCSection.IACLine3Phase,
        Technical.DCSection.IDCVoltageCurrent,
        Technical.DCSection.IBuckLEM,
        Technical.CEX.IPhaseOffsetCalibration,
        Technical.CEX.IOutputAmplitudeScaleFactor,
        Technical.CEX.IOutputPhaseCalibrationValue,
        Technical.DCFaultLog.IDCFaultLog,
        EEPROM.IEEPROMDigitalSignature,
        EEPROM.IEEPROM,
        TuningLog.ITuningLogDualPulsing, TuningLog.ITuningLog,
        SweepLog.ISweepLog,
        ResetStatistics.IResetStatistics,
        DataLogging.IDataLogging, DataLogging.IInternalLogging, DataLogging.ILoggingEvent, DataLogging.ICommunicationLogging,
        ConfigFileEditor.IConfigFile,
        EasyButton.IEasyButtonConfigFile, EasyButton.IEasyButton,
        AutoRun.IAutoRunDualPulsing, AutoRun.IAutoRun
    {
        #region class IFaults

        // Get Fault Code List - Command 223 (0xDF) Subcommand 1
        public virtual int GetFaultCodeList(ref System.Collections.Generic.List<ushort> faultList)
        {
            // The list is emptied before any bus traffic, so when Execute fails the caller gets an
            // empty list rather than leftover codes from an earlier call. The list passed in must
            // be non-null, or Clear throws a NullReferenceException.
            faultList.Clear();

            // A new command object is built on every call, so no request or reply data carries
            // over between calls or between the fault and warning lists.
            AEBusCmdData cmd = new AEBusCmdData(0xDF);
            // For command 0xDF the subcommand travels as the first data byte, unlike the 0xF8
            // methods further down, which set the SubCommand property instead.
            cmd.WriteByte(1); // Subcommand 1 (Fault Code List)

            int result = Comm.Execute(cmd, true);
            // Returning here skips decoding entirely, which leaves faultList empty because of the
            // Clear above.
            if (result != 0) return result;

            // Walks the reply two bytes per code. The bound ReceivedDataLength - 1 keeps i + 1
            // inside the received data, so a trailing odd byte is dropped. For example, a 6-byte
            // reply yields codes at offsets 0, 2 and 4, a 7-byte reply yields the same three
            // codes, and a 1-byte reply yields none.
            for (int i = 0; i < (cmd.ReceivedDataLength - 1); i += 2)
            {
                // BitConverter decodes in the host's byte order, which is little-endian on x86 and
                // x64, so the low byte of each code comes first in the reply.
                faultList.Add(System.BitConverter.ToUInt16(cmd.ReceivedData, i));
            }

            return result;
        }


        // Get Warning Code List - Command 223 (0xDF) Subcommand 2
        public virtual int GetWarningCodeList(ref System.Collections.Generic.List<ushort> warningList)
        {
            // Cleared first for the same reason as the fault list, so a failed request returns an
            // empty list rather than stale warnings.
            warningList.Clear();

            AEBusCmdData cmd = new AEBusCmdData(0xDF);
            // Subcommand 2 differs from the fault-code request only in this byte. The reply is
            // decoded the same way, as consecutive 16-bit codes.
            cmd.WriteByte(2); // Subcommand 2 (Warning Code List)

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            // The same pairing rule as the fault list applies. An odd trailing byte is ignored,
            // and a reply shorter than two bytes adds nothing.
            for (int i = 0; i < (cmd.ReceivedDataLength - 1); i += 2)
            {
                warningList.Add(System.BitConverter.ToUInt16(cmd.ReceivedData, i));
            }

            return result;
        }

        #endregion

        #region class IThermistors

        // Get Cold Plate Temperature - Command 228 (0xE4) Subcommand 0
        public virtual int GetColdplateTemperature(ref short coldplateTemp)
        {
            // Command 0xE4 carries its subcommand as the first data byte. Subcommands 0 to 2 are
            // fixed sensors that need no index, unlike the indexed getters below.
            AEBusCmdData cmd = new AEBusCmdData(0xE4);
            cmd.WriteByte(0); // Subcommand 0 (Cold Plate Temperature)

            int result = Comm.Execute(cmd, true);
            // On failure the method returns before decoding, so coldplateTemp keeps whatever value
            // the caller passed in.
            if (result != 0) return result;

            // Convert the received data bytes into signed temp
            coldplateTemp = System.BitConverter.ToInt16(cmd.ReceivedData, 0);

            return result;
        }

        // Get Water in Thermistor Temperature - Command 228 (0xE4) Subcommand 1
        public virtual int GetWaterInThermistorTemperature(ref short temp)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xE4);
            // This uses the same command and decoding as the cold-plate reading. Only the
            // subcommand byte changes.
            cmd.WriteByte(1); // Subcommand 1 (Water In Thermistor Temperature)

            int result = Comm.Execute(cmd, true);
            // An error from Execute is passed straight back to the caller, and temp is left
            // untouched.
            if (result != 0) return result;

            // Convert the received data bytes into signed temp
            temp = System.BitConverter.ToInt16(cmd.ReceivedData, 0);

            return result;
        }

        // Get Water out Thermistor Temperature - Command 228 (0xE4) Subcommand 2
        public virtual int GetWaterOutThermistorTemperature(ref short temp)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xE4);
            // This is the last fixed-sensor subcommand. The indexed sensors start at subcommand 7.
            cmd.WriteByte(2); // Subcommand 2 (Water Out Thermistor Temperature)

            int result = Comm.Execute(cmd, true);
            // An error from Execute is passed straight back, and temp keeps its previous value.
            if (result != 0) return result;

            // Convert the received data bytes into signed temp
            temp = System.BitConverter.ToInt16(cmd.ReceivedData, 0);

            return result;
        }

        // Get Boost Thermistor Temperature - Command 228 (0xE4) Subcommands 7-21
        public virtual int GetBoostThermistorTemperature(byte T, ref short temp)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xE4);

            // A PIN starting with 'B' selects the wider numbering, with six boost sensors. Any
            // other first character allows only two boost sensors. Across the four indexed getters
            // the 'B' numbering covers subcommands 7 to 27 with no gaps, and the other numbering
            // covers 7 to 13.
            if (PIN[0] == 'B')
            {
                if((T >= 1) && (T <= 6))
                {
                    // This maps a 1-based sensor index to its subcommand: T = 1 sends 7, T = 6
                    // sends 12.
                    byte sub = (byte)(T + 6);
                    cmd.WriteByte(sub);
                }
                else
                {
                    // An out-of-range index, including 0, returns -1 before Execute is called. No
                    // request reaches the device and temp is not written.
                    return -1;
                }
            }
            else
            {
                // Without the 'B' prefix there are only two boost sensors, on fixed subcommands 7
                // and 8.
                if(T == 1)
                {
                    cmd.WriteByte(7);
                }
                else if (T == 2)
                {
                    cmd.WriteByte(8);
                }
                else
                {
                    // Any T other than 1 or 2 returns -1 without sending anything.
                    return -1;
                }
            }

            int result = Comm.Execute(cmd, true);
            // Reaching Execute means T was accepted. From here the method returns the device
            // result, and temp is decoded only on success.
            if (result != 0) return result;

            // Convert the received data bytes into signed temp
            temp = System.BitConverter.ToInt16(cmd.ReceivedData, 0);

            return result;
        }

        // Get Boost Half Bridge Thermistor Temperature - Command 228 (0xE4) Subcommands 7-21
        public virtual int GetBoostHalfBridgeThermistorTemperature(byte T, ref short temp)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xE4);

            // This uses the same PIN test as the boost getter. The half-bridge sensors follow the
            // boost range in each numbering.
            if (PIN[0] == 'B')
            {
                if ((T >= 1) && (T <= 3))
                {
                    // The offset 12 places the three half-bridge sensors right after boost
                    // subcommands 7 to 12: T = 1 sends 13, T = 3 sends 15.
                    byte sub = (byte)(T + 12);
                    cmd.WriteByte(sub);
                }
                else
                {
                    // An index outside 1 to 3 returns -1 with no bus traffic.
                    return -1;
                }
            }
            else
            {
                if (T == 1)
                {
                    // Without the 'B' prefix there is a single half-bridge sensor on subcommand 9,
                    // right after boost subcommands 7 and 8.
                    cmd.WriteByte(9);
                }
                else
                {
                    return -1;
                }
            }

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            // Convert the received data bytes into signed temp
            temp = System.BitConverter.ToInt16(cmd.ReceivedData, 0);

            return result;
        }

        // Get Buck Thermistor Temperature - Command 228 (0xE4) Subcommands 7-21
        public virtual int GetBuckThermistorTemperature(byte T, ref short temp)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xE4);

            // This uses the same PIN test. The buck sensors follow the half-bridge sensors in each
            // numbering.
            if (PIN[0] == 'B')
            {
                if ((T >= 1) && (T <= 6))
                {
                    // The offset 15 continues after half-bridge subcommand 15: T = 1 sends 16, T =
                    // 6 sends 21.
                    byte sub = (byte)(T + 15);
                    cmd.WriteByte(sub);
                }
                else
                {
                    // An index outside 1 to 6 returns -1 before anything is sent.
                    return -1;
                }
            }
            else
            {
                if (T == 1)
                {
                    // Without the 'B' prefix the two buck sensors use subcommands 10 and 11, right
                    // after half-bridge subcommand 9.
                    cmd.WriteByte(10);
                }
                else if (T == 2)
                {
                    cmd.WriteByte(11);
                }
                else
                {
                    return -1;
                }
            }

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            // Convert the received data bytes into signed temp
            temp = System.BitConverter.ToInt16(cmd.ReceivedData, 0);

            return result;
        }

        // Get RF Control Thermistor Temperature - Command 228 (0xE4) Subcommands 7-21
        public virtual int GetRFControlThermistorTemperature(byte T, ref short temp)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xE4);

            // This uses the same PIN test. The RF control sensors are last in each numbering.
            if (PIN[0] == 'B')
            {
                if ((T >= 1) && (T <= 6))
                {
                    // The offset 21 continues after buck subcommand 21: T = 1 sends 22, T = 6
                    // sends 27.
                    byte sub = (byte)(T + 21);
                    cmd.WriteByte(sub);
                }
                else
                {
                    // An index outside 1 to 6 returns -1 with no request made.
                    return -1;
                }
            }
            else
            {
                if (T == 1)
                {
                    // Without the 'B' prefix the RF control sensors use subcommands 12 and 13,
                    // which close the 7 to 13 range.
                    cmd.WriteByte(12);
                }
                else if (T == 2)
                {
                    cmd.WriteByte(13);
                }
                else
                {
                    // Any T other than 1 or 2 returns -1 and temp is not written.
                    return -1;
                }
            }

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            // Convert the received data bytes into signed temp
            temp = System.BitConverter.ToInt16(cmd.ReceivedData, 0);

            return result;
        }

        #endregion

        #region class IFrequencyTuningParams

        #region class IFrequencySkip

        // Get Frequency Step Minimum - Command 0xF8 (248) subcommand 1
        public virtual int GetFrequencyStepMinimum(ref uint min)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            // The 0xF8 family sets the subcommand through the SubCommand property rather than
            // WriteByte. No selector word follows, so this request carries nothing beyond the
            // subcommand.
            cmd.SubCommand = 1; // Frequency Step Minimum

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            // Four reply bytes are decoded as an unsigned 32-bit value, unlike most getters below,
            // which read two bytes.
            min = System.BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return result;
        }

        #endregion

        #region class IFrequencyStepGain

        // Get Frequency Step Maximum - Command 0xF8 (248) subcommand 2
        public virtual int GetFrequencyStepMaximum(ref uint max)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 2; // Frequency Step Maximum

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            // The step maximum is read the same way as the minimum, from the first four reply
            // bytes.
            max = System.BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return result;
        }

        // Get Step Up Gain - Command 0xF8 (248) subcommand 3
        public virtual int GetStepUpGain(ref ushort gain)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 3; // Get Step Up Gain

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            // The gain is read as a 16-bit unsigned value from the first two reply bytes.
            gain = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return result;
        }

        // Get Step Down Gain - Command 0xF8 (248) subcommand 4
        public virtual int GetStepDownGain(ref ushort gain)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 4; // Get Step Down Gain

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            // This uses the same two-byte decoding as the step-up gain. Only the subcommand number
            // differs.
            gain = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return result;
        }

        #endregion

        #region class IGammaThresholdMultiLevelPulsingMultiLevelPulsing

        // Get Gamma Threshold High - Command 0xF8 (248) subcommand 6
        public virtual int GetGammaThresholdHigh(ref ushort threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            // This overload sends no state selector. The multi-level overload below sends the same
            // subcommand with an extra word.
            cmd.SubCommand = 6; // Get Gamma Threshold High

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            threshold = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return result;
        }

        // Get Gamma Threshold High (Multi Level Pulsing) - Command 0xF8 (248) subcommand 6
        public virtual int GetGammaThresholdHigh(int state, ref ushort threshold)
        {
            // The caller's state index is mapped to the device's selector word. State 0 sends 2,
            // state 1 sends 1, and any other value, such as 2 or -1, sends 3 for state
            // independent. For example, GetGammaThresholdHigh(0, ref t) sends subcommand 6
            // followed by the word 2.
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 6; // Get Gamma Threshold High
            // 1: State 1, 2: State 0, 3: State Independent
            if (state == 0)
            {
                cmd.WriteUShort(2); // State 0
            }
            else if(state == 1)
            {
                cmd.WriteUShort(1); // State 1
            }
            else
            {
                // Every state value other than 0 or 1 falls through to here, so there is no error
                // path for an unexpected state.
                cmd.WriteUShort(3);  // State I
            }

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            // The reply is decoded the same way as in the state-less overload, from the first two
            // bytes.
            threshold = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return result;
        }

        // Get Gamma Threshold Low - Command 0xF8 (248) subcommand 7
        public virtual int GetGammaThresholdLow(ref ushort threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            // This is the state-less form. The overload below appends the same state selector used
            // for the high threshold.
            cmd.SubCommand = 7; // Get Gamma Threshold Low

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            threshold = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return result;
        }
        // Get Gamma Threshold Low (Multi Level Pulsing) - Command 0xF8 (248) subcommand 7
        public virtual int GetGammaThresholdLow(int state, ref ushort threshold)
        {
            // The state mapping is the same as for the high threshold: 0 sends 2, 1 sends 1, and
            // any other value sends 3.
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 7; // Get Gamma Threshold Low
            // 1: State 1, 2: State 0, 3: State Independent
            if (state == 0)
            {
                cmd.WriteUShort(2); // State 0
            }
            else if (state == 1)
            {
                cmd.WriteUShort(1); // State 1
            }
            else
            {
                cmd.WriteUShort(3); // State I
            }

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            threshold = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return result;
        }

        #endregion

        #region class ITuningDelayEvent

        // Get Max Tuning Count - Command 0xF8 (248) subcommand 8
        public virtual int GetMaxTuningCount(ref ushort count)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            // No selector word is sent. The pulsing variant below differs only by an extra word.
            cmd.SubCommand = 8; // Get Max Tuning Count

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            count = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return result;
        }
        // Get Max Tuning Count (Pulsing) - Command 0xF8 (248) subcommand 8
        public virtual int GetMaxTuningCountPulsing(ref ushort count)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            // This shares subcommand 8 with GetMaxTuningCount. The word written next is the only
            // thing that makes it a separate request, and it is written with WriteShort rather
            // than WriteUShort.
            cmd.SubCommand = 8; // Get Max Tuning Count
            cmd.WriteShort(1);  // On Time

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            // The reply is decoded the same way as in the non-pulsing count, as one unsigned
            // 16-bit value.
            count = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return result;
        }

        // Get Ignition Mode - Command 0xF8 (248) subcommand 15
        public virtual int GetIgnitionMode(ref ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            // The ignition mode comes back as a raw 16-bit code with no interpretation done here.
            cmd.SubCommand = 15; // Get Ignition Mode

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            mode = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return result;
        }

        // Get the CEX Lock Mode - Command 0xF8 (248) subcommand 16
        public virtual int GetCexLockMode(ref ushort LockMode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 16; // Get the CEX Lock Mode

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            // The lock mode is returned as the raw 16-bit value from the first two reply bytes.
            LockMode = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return result;
        }

        // Get Scan Step Size - Command 0xF8 (248) subcommand 17
        public virtual int GetScanStepSize(ref uint stepSize)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 17; // Get Scan Step Size

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            // Only two reply bytes are decoded, and the value is widened into the uint parameter.
            // stepSize therefore ranges from 0 to 65535 here, even though the step minimum and
            // maximum above are read as four bytes.
            stepSize = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return result;
        }

        // Get the CEX Output Mode - Command 0xF8 (248) subcommand 20
        public virtual int GetCexOutputMode(ref ushort OutputMode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 20; // Get the CEX Output Mode

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            // The output mode is returned as a raw 16-bit code.
            OutputMode = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return result;
        }

        // Get Gamma Threshold Mode - Command 0xF8 (248) subcommand 21
        public virtual int GetGammaThresholdMode(ref ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 21; // Get Gamma Threshold Mode

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            // The gamma threshold mode is read as a 16-bit code with no further decoding.
            mode = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return result;
        }

        // Get Tuning Step Time - Command 0xF8 (248) subcommand 22
        public virtual int GetTuningStepTime(ref ushort time)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 22; // Get Tuning Step Time

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            // The state-less form reads the step time from the first two reply bytes.
            time = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return result;
        }

        // Get Tuning Step Time (Multi Level Pulsing) - Command 0xF8 (248) subcommand 22
        public virtual int GetTuningStepTime(int state, ref ushort time)
        {
            // The state selector is mapped the same way as for the gamma thresholds: 0 sends 2, 1
            // sends 1, and anything else sends 3.
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 22; // Get Tuning Step Time
            // 1: State 1, 2: State 0, 3: State Independent
            if (state == 0)
            {
                cmd.WriteUShort(2); // State 0
            }
            else if (state == 1)
            {
                cmd.WriteUShort(1); // State 1
            }
            else
            {
                cmd.WriteUShort(3); // State I
            }

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            time = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return result;
        }

        // Get Tuning Gain Delay - Command 0xF8 (248) subcommand 23
        public virtual int GetTuningGainDelay(ref ushort delay)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 23; // Get Tuning Gain Delay

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            // The delay is decoded as one unsigned 16-bit value.
            delay = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return result;
        }

        #endregion

        #region class IFrequencyTuningMode
        // Get IMD Filter Frequency - Command 0xF8 (248) subcommand 43
        public virtual int GetIMDFilterFrequency(ref ushort IMDFilterFrequency)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 43; // Get IMD Filter Frequency

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            // The filter frequency is read as two bytes, so it fits in a ushort with no scaling
            // applied here.
            IMDFilterFrequency = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return result;
        }

        // Get the CEX Output Phase Offset - Command 0xF8 (248) subcommand 44
        public virtual int GetCEXOutputPhaseOffset(ref ushort OutputPhaseOffset)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 44; // Get the CEX Output Phase Offset

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            // The phase offset is returned as the raw unsigned 16-bit value from the reply.
            OutputPhaseOffset = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return result;
        }
        #endregion
        #endregion

        #region class ILimits 

        #region class IUserLimits 
        // Get User Power Correction Coefficient - command 0xF8 (248) subcommand 45 
        public virtual int GetUserPowerCorrectionCoefficient(ref short coeff)
        { 
            AEBusCmdData cmd = new AEBusCmdData(0xF8); 
            cmd.SubCommand = 45; // Get User Power Correction Coefficient 
            
            int result = Comm.Execute(cmd, true); 
            if (result != 0) return result;

            // The coefficient is decoded as signed, so a reply with the high bit set gives a
            // negative value, for example bytes FF FF give -1.
            coeff = System.BitConverter.ToInt16(cmd.ReceivedData, 0);
            return result;
        }

        // Get User Limit Memory Mode - command 0xF8 (248) subcommand 49 
        public virtual int GetUserLimitMemoryMode(ref ushort mode)
        { 
            AEBusCmdData cmd = new AEBusCmdData(0xF8); 
            cmd.SubCommand = 49; // User Limt Memory Mode 
            
            int result = Comm.Execute(cmd, true); 
            if (result != 0) return result;

            // The memory mode is returned as the raw 16-bit code.
            mode = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }
        #endregion

        #endregion

        #region class IRamping

        // Get Fixed Frequency Memory Mode - Command 0xF8 (248) subcommand 51 
        public virtual int GetFixedFrequencyMemoryMode(ref ushort mode)
        { 
            AEBusCmdData cmd = new AEBusCmdData(0xF8); 
            cmd.SubCommand = 51; // Fixed Frequency Memory Mode 
            
            int result = Comm.Execute(cmd, true); 
            if (result != 0) return result;

            // This is decoded like the other memory-mode getters, from two reply bytes.
            mode = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }
        #endregion

        #region class IRecipeOfRecipes
        // Get Variable to Fixed Tuning Mode - Command 0xF8 (248) subcommand 52 
        public virtual int GetVariableToFixedTuningMode(ref ushort mode)
        { 
            AEBusCmdData cmd = new AEBusCmdData(0xF8); 
            // No selector word is sent. The fixed-to-variable getter below uses the same
            // subcommand with a trailing word.
            cmd.SubCommand = 52; // Variable to Fixed Tuning Mode 
            
            int result = Comm.Execute(cmd, true); 
            if (result != 0) return result;

            mode = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        // Get Fixed to Variable Tuning Mode - Command 0xF8 (248) subcommand 52 
        public virtual int GetFixedToVariableTuningMode(ref ushort mode)
        { 
            AEBusCmdData cmd = new AEBusCmdData(0xF8); 
            // This shares subcommand 52 with GetVariableToFixedTuningMode. The word written next
            // is what makes the device treat it as the fixed-to-variable request.
            cmd.SubCommand = 52; // Fixed to Variable Tuning Mode 
            cmd.WriteUShort(1);
            
            int result = Comm.Execute(cmd, true); 
            if (result != 0) return result;

            mode = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }
        #endregion
        #region class IUserCardIOLatch
        
        // Configure User Readback Filter - Command 0xF8 (248) subcommand 53 
        public virtual int GetUserReadbackFilterConfig( out byte UserReadbackDAC, out uint UserFilterTimeConstant)
        {
            // Out parameters must be assigned on every path, so these zeros are what the caller
            // receives when Execute fails.
            UserReadbackDAC = 0;
            UserFilterTimeConstant = 0;

            AEBusCmdData cmd = new AEBusCmdData(0xF8);
            cmd.SubCommand = 53; // Config User Readback Filter 
            int result = Comm.Execute(cmd, true);

            if (result != 0) return result;
            // Byte 0 holds the readback DAC selection as a single byte. The time constant follows
            // right after it, so the reply has no padding.
            UserReadbackDAC = cmd.ReceivedData[0];
            // The time constant is read from offsets 1 to 4. BitConverter accepts this unaligned
            // start index, so a valid reply is at least five bytes long.
            UserFilterTimeConstant = BitConverter.ToUInt32(cmd.ReceivedData, 1);

            return result;
        }

        #endregion

        #region class IDualPulsingParamConsolidated

        // Dual Pulsing Control Parameters refactored customDual Pulsing Control Subcommand 54 get command 
        public virtual int GetDualPulsingControls(ref ushort pulsingEnabled, ref ushort pulsingDutyCycle, ref uint pulsingFrequency, ref uint stateOneSyncDelay,
            ref uint stateOneSetpoint, ref ushort stateOneRegulationMode, ref ushort stateOneAutoFreqTuning, ref uint stateOneFixedFreq, ref uint stateOneTuningStartFreq,
            ref uint stateZeroSyncDelay, ref uint stateZeroSetpoint, ref ushort stateZeroRegulationMode, ref ushort stateZeroAutoFreqTuning, ref uint stateZeroFixedFreq, ref uint stateZeroTuningStartFreq)
        { 
            AEBusCmdData cmd = new AEBusCmdData(0xF8); 
            cmd.SubCommand = 54; // Dual Pulsing Control
            // The word 1 asks subcommand 54 for the current controls rather than setting them.
            cmd.WriteUShort(1); // Get command
            
            int result = Comm.Execute(cmd, true); 
            if (result != 0) return result;

            // The reply is a fixed layout. Offsets 0 and 2 hold ushorts, offsets 4 to 15 hold
            // three uints, and offset 16 holds a ushort. Bytes 18 to 21 are skipped, then a ushort
            // at 22 and uints at 24 and 28 follow. The state-zero block repeats the same layout 24
            // bytes later: 32, 36, 40, then 42 to 45 skipped, 46, 48 and 52. The last field ends
            // at byte 56.
            pulsingEnabled = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            pulsingDutyCycle = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            pulsingFrequency = BitConverter.ToUInt32(cmd.ReceivedData, 4);
            stateOneSyncDelay = BitConverter.ToUInt32(cmd.ReceivedData, 8);
            stateOneSetpoint = BitConverter.ToUInt32(cmd.ReceivedData, 12);
            stateOneRegulationMode = BitConverter.ToUInt16(cmd.ReceivedData, 16);
            stateOneAutoFreqTuning = BitConverter.ToUInt16(cmd.ReceivedData, 22);
            stateOneFixedFreq = BitConverter.ToUInt32(cmd.ReceivedData, 24);
            stateOneTuningStartFreq = BitConverter.ToUInt32(cmd.ReceivedData, 28);
            // The state-zero fields sit exactly 24 bytes after their state-one counterparts. For
            // example, the state-one sync delay is at 8 and the state-zero sync delay is at 32.
            stateZeroSyncDelay = BitConverter.ToUInt32(cmd.ReceivedData, 32);
            stateZeroSetpoint = BitConverter.ToUInt32(cmd.ReceivedData, 36);
            stateZeroRegulationMode = BitConverter.ToUInt16(cmd.ReceivedData, 40);
            stateZeroAutoFreqTuning = BitConverter.ToUInt16(cmd.ReceivedData, 46);
            stateZeroFixedFreq = BitConverter.ToUInt32(cmd.ReceivedData, 48);
            stateZeroTuningStartFreq = BitConverter.ToUInt32(cmd.ReceivedData, 52);

            return result;
        }
        #endregion

        #region class IFastDAQ (Subcommand 55)

        // Get FastDAQ Memory Type - command 0xF8 (248) subcommand 55 subcommand 1 
        public virtual int GetFastDAQMemoryType(ref ushort type)
        { 
            AEBusCmdData cmd = new AEBusCmdData(0xF8); 
            cmd.SubCommand = 55; 
            // Subcommand 55 groups several FastDAQ settings, and the word after it selects one: 1
            // is memory type, 2 is trigger source, 3 is trigger position and 4 is sample rate.
            cmd.WriteUShort(1); // Memory Type 
            int result = Comm.Execute(cmd, true); 
            if (result != 0) return result;

            type = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        // Get FastDAQ Trigger Source - command 0xF8 (248) subcommand 55 subcommand 2 
        public virtual int GetFastDAQTriggerSource(ref ushort source)
        { 
            AEBusCmdData cmd = new AEBusCmdData(0xF8); 
            cmd.SubCommand = 55; 
            // Selector 2 returns the trigger source in the first two reply bytes. This method
            // ignores anything after that.
            cmd.WriteUShort(2); // Trigger Source 
            
            int result = Comm.Execute(cmd, true); 
            if (result != 0) return result;

            source = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }
        
        // Get FastDAQ Threshold Trigger Source - command 0xF8 (248) subcommand 55 subcommand 2 
        public virtual int GetFastDAQThresholdTriggerSource(ref ushort source, ref ushort threshold)
        { 
            AEBusCmdData cmd = new AEBusCmdData(0xF8); 
            cmd.SubCommand = 55; 
            // This sends the same request as GetFastDAQTriggerSource and also decodes a second
            // 16-bit word at offset 2 as the threshold, so the reply must carry at least four
            // bytes.
            cmd.WriteUShort(2); // Trigger Source 

            int result = Comm.Execute(cmd, true); 
            if (result != 0) return result;

            source = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);
            threshold = System.BitConverter.ToUInt16(cmd.ReceivedData, 2); 

            return result;
        }
        
        // Get FastDAQ Trigger Position - command 0xF8 (248) subcommand 55 subcommand 3 
        public virtual int GetFastDAQTriggerPosition(ref ushort position)
        { 
            AEBusCmdData cmd = new AEBusCmdData(0xF8); 
            cmd.SubCommand = 55; 
            // Selector 3 returns the trigger position as one 16-bit value.
            cmd.WriteUShort(3); // Trigger Position 
            
            int result = Comm.Execute(cmd, true); 
            if (result != 0) return result;

            position = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }
        
        // Get FastDAQ Sample Rate - command 0xF8 (248) subcommand 55 subcommand 4 
        public virtual int GetFastDAQSampleRate(ref uint rate)
        { 
            AEBusCmdData cmd = new AEBusCmdData(0xF8); 
            cmd.SubCommand = 55; 
            // Selector 4 returns the sample rate as a 32-bit value. This is the only FastDAQ
            // getter in this group that reads four bytes.
            cmd.WriteUShort(4); // Sample Rate 
            
            int result = Comm.Execute(cmd, true); 
            if (result != 0) return result;

            rate = System.BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return result;
        }
        

        // Get FastDAQ Status - command 0xF8 (248) subcommand 56 
        public virtual int GetFastDAQStatus(ref bool acquireData, ref bool armed, ref bool triggered, ref bool dataAvailable, ref bool dataOverflow)
        { 
            AEBusCmdData cmd = new AEBusCmdData(0xF8); 
            // The status uses its own subcommand, 56, with no selector word, unlike the subcommand
            // 55 getters.
            cmd.SubCommand = 56; // Get FastDAQ Status 
            
            int result = Comm.Execute(cmd, true); 
            if (result != 0) return result;

            // Only the first reply byte is used. Its low five bits become the five flags, and bits
            // 5 to 7 are ignored. For example, a status byte of 0x0A sets armed and dataAvailable
            // to true and the other three to false.
            byte status = cmd.ReceivedData[0];
            acquireData = (status & 0x01) == 0x01 ? true : false;
            armed = (status & 0x02) == 0x02 ? true : false;
            triggered = (status & 0x04) == 0x04 ? true : false;
            dataAvailable = (status & 0x08) == 0x08 ? true : false;
            dataOverflow = (status & 0x10) == 0x10 ? true : false;

            return result;
        }

        #endregion
    }
}
