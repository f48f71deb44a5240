/*
 * Reads tuning, frequency, ramping, pulsing, fan, limit and status values from the device, with
 * one getter per query. Each getter builds an AEBusCmdData for a fixed command number and may
 * append a selector byte or short that picks a sub-item or pulsing state. It runs the command
 * through Comm.Execute and, only when the result is zero, decodes ReceivedData at fixed offsets
 * with BitConverter into its ref or out parameters. A nonzero result is returned unchanged, so ref
 * outputs keep the caller's values and out outputs keep the zero they were given first. The state
 * overloads turn a pulsing-state index into a selector value, and a few getters also copy the
 * decoded value into class members. None of the getters depends on another having run first.
 */
using System;
using System.Timers;
using System.Text;
using System.ComponentModel.Design;
using System.Windows.Forms;
using AECommLibrary;
using VFP.Forms.DataLogging;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.SmithChart;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.Statistics;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.FastDAQ;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.EEPROM;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.EasyButton;
using VFP.Forms.AutoRun;

namespace VFP
{
    namespace Devices
    {
        internal partial class Device_7434757_A00 : AEDevice,
                                   IPowerOnOff,
                                   IFrequencyReadoutSingleDualPulsing,
                                   IPowerReadoutSingleDualPulsing,
                                   IRegulationModeMultiLevelPulsing,
                                   IRegulationMode,
                                   IControlMode,
                                   ISetpoint,
                                   ISetpointDualLevelPulsing,
                                   IExternalReadbackBias,
                                   IUnitInfo,
                                   IGeneratorReadings,
                                   IFenneRo,
                                   IProcessStatus,
                                   IFaultsWarnings,
                                   IBasicViewDualPulsing,
                                   IBasicViewStandard,
                                   ISerialPort,
                                   INetwork,
                                   IWatchdog,
                                   IPowerLimitsCorrectionCoeffUserMemoryMode,
                                   IPowerLimitsCorrectionCoeff,
                                   IPowerLimits,
                                   ISetPointRampingMultiLevelPulsing,
                                   IRampingMemoryConfigurationMode,
                                   IRampingMemoryMode,
                                   IRealTimeClock,
                                   IRecipe,
                                   IEditRecipeDualPulsing,
                                   IEditRecipe,
                                   IPINReadOnly,
                                   IArcConfiguration,
                                   IArcStatus,
                                   ICexControl,
                                   IIMDControl,
                                   IPulsingMode,
                                   IPulsingParametersSimultaneousSend,
                                   IPulsingParameters,
                                   ISyncDelayDualPulsing,
                                   ISlaveDualPulsing,
                                   IPulsingOutput,
                                   IPulsingRamp,
                                   IPulseMeasurementDelays,
                                   IPulsingCapabilities,
                                   IMeasuredPulsingParameters,
                                   IPulseWarningErrorThreshold,
                                   IPulseWarningFaultStatus,
                                   IPowerEdgeRampingDualPulsing,
                                   IFrequencyEdgeRampingDualPulsing,
                                   IFastIgnitionTuningStepBounds,
                                   IFastIgnitionTuning,
                                   IFastIgnition,
                                   IModelBasedMultiLevelPulsing,
                                   IModelBasedMultiLevelPulsingAE,
                                   IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
                                   IFrequencyBasicAndMemoryModeMultiLevelPulsing,
                                   IFrequencyBasicMultiLevelPulsing,
                                   IFrequencyBasic,
                                   ITuningParametersDualLevelPulsing,
                                   IGammaThresholdMultiLevelPulsing,
                                   IIgnitionMode,
                                   IFrequencyStepMultiLevelPulsing,
                                   IFrequencyStep,
                                   IFrequencyStepGain,
                                   IFrequencyTuningModeVarToFixedSolo,
                                   IFrequencyTuningMode,
                                   IFrequencyTuningMaskTimeMultiLevelPulsing,
                                   ISweepParametersFreqStepDirectionMultiLevelPulsing,
                                   IFrequencySkip,
                                   IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
                                   IConfigurableIgnitionMultiLevelPulsing,
                                   IUserReadbackFilterConfig,
                                   IUserCardLowScale,
                                   IUserCardConfiguration,
                                   IDualPulsingParamConsolidated,
                                   ISetpointChangeMaskTime,
                                   IUnlockedFaultLatchState,
                                   IDeviceConfig,
                                   ISyncTech,
                                   ISmithChart,
                                   ILogging,
                                   IMonitor,
                                   IStatisticsDisplay,
                                   IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
                                   IStatisticsParametersDualPulsingAcquisitionPercentMode,
                                   IFastDAQ,
                                   IPINEdit,
                                   ILoopOperation,
                                   IDACSlider,
                                   IMotherboardOnboardADC,
                                   IMainBoostADC,
                                   IBuckADC,
                                   IRFControlADC,
                                   IMeasurementData,
                                   IMeasurementCorrectionFactors,
                                   IUserCardBase,
                                   IInputLatchData,
                                   IOutputLatchData,
                                   IUserCardSetpointInput,
                                   IUserCardDCBiasInput,
                                   IForwardPowerDAC,
                                   IReflectedPowerDAC,
                                   IDeliveredPowerDAC,
                                   IColdplateWaterThermistor,
                                   IBoostThermistor,
                                   IBuckThermistor,
                                   IRFControlThermistor,
                                   IRegisterEditor,
                                   IDCSectionFPGA,
                                   IMaskedFaultsNVSetState,
                                   IMaskedFaultsNV,
                                   IPerformanceMonitorStatistics,
                                   IFanOperation4,
                                   IFanSpeed4SingleCommand,
                                   IFanAirFlow,
                                   ILEDPanel,
                                   IACLine3Phase,
                                   IDCVoltageCurrent,
                                   IPhaseOffsetCalibration,
                                   IOutputAmplitudeScaleFactor,
                                   IOutputPhaseCalibrationValue,
                                   IDCFaultLog,
                                   IEEPROMDigitalSignature,
                                   IEEPROM,
                                   ITuningLogDualPulsing,
                                   ITuningLog,
                                   ISweepLog,
                                   IResetStatistics,
                                   IDataLogging,
                                   IInternalLogging,
                                   ILoggingEvent,
                                   ICommunicationLogging,
                                   IConfigFile,
                                   IEasyButtonConfigFile,
                                   IEasyButton,
                                   IAutoRunDualPulsing,
                                   IAutoRun
        {

            /// <summary>
            /// Receive the SynthMon3 FPGA part number
            /// </summary>
            /// <param name="partNum"></param>
            /// <returns></returns>
            public virtual int GetComCardConfig1PartNum(ref string partNum)
            {
                // Command 130 with selector 17. The reply is treated as text: all
                // ReceivedDataLength bytes are decoded with Encoding.Default, whose mapping
                // depends on the runtime and system settings, and leading and trailing whitespace
                // is then trimmed. On a nonzero result partNum keeps whatever the caller passed
                // in, because it is a ref parameter.
                AEBusCmdData CmdData = new AEBusCmdData((byte)130);
                CmdData.WriteByte(17);
                // The Execute result becomes the method's return value. Zero is the only value
                // treated as success; any other code goes straight back to the caller and the
                // reply is never read.
                int result = Comm.Execute(CmdData, true);
                if (result != 0)
                    return result;
                partNum = System.Text.Encoding.Default.GetString(CmdData.ReceivedData, 0, CmdData.ReceivedDataLength).Trim();
                return result;
            }

            /// <summary>
            /// Receive the Communication SynthMon3 FPGA firmware version
            /// </summary>
            /// <param name="partNum"></param>
            /// <returns></returns>
            public virtual int GetComCardConfig2FirmwareNum(ref string partNum)
            {
                // Same command as GetComCardConfig1PartNum but with selector 18. Decoding is
                // identical, so only the selector separates the two strings. The output keeps the
                // name partNum and receives the trimmed text of the whole reply.
                AEBusCmdData CmdData = new AEBusCmdData((byte)130);
                CmdData.WriteByte(18);
                int result = Comm.Execute(CmdData, true);
                if (result != 0)
                    return result;
                partNum = System.Text.Encoding.Default.GetString(CmdData.ReceivedData, 0, CmdData.ReceivedDataLength).Trim();
                return result;
            }

            /// <summary>
            /// Receive the CEX phase offset
            /// </summary>
            /// <param name="PhaseOffset"></param>
            /// <returns></returns>
            public virtual int GetCexPhaseOffset(ref ushort PhaseOffset)
            {
                // Command 132, selector 0. The first two reply bytes become PhaseOffset through
                // BitConverter, which reads in the machine's byte order. On little-endian Windows,
                // a reply starting 2C 01 gives 300. Later bytes are ignored.
                AEBusCmdData CmdData = new AEBusCmdData((byte)132);
                CmdData.WriteByte(0);
                int result = Comm.Execute(CmdData, true);
                if (result != 0)
                    return result;
                PhaseOffset = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
                return result;
            }

            /// <summary>
            /// Receive the time for the tuning action
            /// </summary>
            /// <param name="time"></param>
            /// <returns></returns>
            public virtual int GetTuningTimeout(ref uint time)
            {
                // Command 138 with selector 0 reads only one 32-bit value at offset 0.
                // GetTuningTimeoutValues sends selector 1 on the same command and reads a wider
                // record that also carries the mode and both gamma thresholds.
                AEBusCmdData CmdData = new AEBusCmdData((byte)138);
                CmdData.WriteByte(0);
                int result = Comm.Execute(CmdData, true);
                if (result != 0)
                    return result;
                time = BitConverter.ToUInt32(CmdData.ReceivedData, 0);
                return result;
            }

            /// <summary>
            /// Receive the time for the tuning action, tuning mode, and gamma thresholds
            /// </summary>
            /// <param name="time"></param>
            /// <param name="mode"></param>
            /// <param name="state1Gamma"></param>
            /// <param name="state0Gamma"></param>
            /// <returns></returns>
            public virtual int GetTuningTimeoutValues(ref uint time, ref ushort mode, ref ushort state1Gamma, ref ushort state0Gamma)
            {
                // Selector 1 yields a 10-byte layout: a uint time at offset 0, then three ushorts
                // at offsets 4, 6 and 8. For example, the reply E8 03 00 00 01 00 64 00 C8 00
                // decodes to time 1000, mode 1, state1Gamma 100 and state0Gamma 200. BitConverter
                // throws if the reply is shorter than the last field needs.
                AEBusCmdData CmdData = new AEBusCmdData((byte)138);
                CmdData.WriteByte(1);
                int result = Comm.Execute(CmdData, true);
                if (result != 0)
                    return result;
                // The four outputs are assigned only after a zero result, so on failure none of
                // the caller's ref values change.
                time = BitConverter.ToUInt32(CmdData.ReceivedData, 0);
                mode = BitConverter.ToUInt16(CmdData.ReceivedData, 4);
                state1Gamma = BitConverter.ToUInt16(CmdData.ReceivedData, 6);
                state0Gamma = BitConverter.ToUInt16(CmdData.ReceivedData, 8);
                return result;
            }

            /// <summary>
            /// Receive the watchdog timer
            /// </summary>
            /// <param name="timer"></param>
            /// <returns></returns>
            public virtual int GetWatchdogTimer(out ushort timer)
            {
                // As an out parameter, timer must be assigned on every path, so it is zeroed
                // before the request. A failed read therefore reports 0 rather than a stale value.
                timer = 0;
                AEBusCmdData CmdData = new AEBusCmdData((byte)139);
                CmdData.WriteByte(0);
                int result = Comm.Execute(CmdData, true);
                if (result != 0)
                    return result;
                timer = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
                return result;
            }

            /// <summary>
            /// Receive the AEBus time-out
            /// </summary>
            /// <param name="time"></param>
            /// <returns></returns>
            public virtual int GetAEBusTimeOut(out ushort time)
            {
                time = 0;
                // Command 140 is sent with no selector byte. The first two reply bytes are the
                // time-out, and time stays 0 if Execute fails.
                AEBusCmdData CmdData = new AEBusCmdData((byte)140);
                int result = Comm.Execute(CmdData, true);
                if (result != 0)
                    return result;
                time = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
                return result;
            }

            /// <summary>
            /// Receive the minimum tuning frequency
            /// </summary>
            /// <param name="frequency"></param>
            /// <returns></returns>
            public virtual int GetMinimumTuningFrequency(ref uint frequency)
            {
                // Commands 144 and 145 carry no payload, and each returns one 32-bit frequency at
                // offset 0. The ref parameter is left unchanged on failure, so a caller that
                // pre-fills it keeps that default.
                AEBusCmdData CmdData = new AEBusCmdData((byte)144);
                int result = Comm.Execute(CmdData, true);
                if (result != 0)
                    return result;
                frequency = BitConverter.ToUInt32(CmdData.ReceivedData, 0);
                return result;
            }

            /// <summary>
            /// Receive the maximum tuning frequency
            /// </summary>
            /// <param name="frequency"></param>
            /// <returns></returns>
            public virtual int GetMaximumTuningFrequency(ref uint frequency)
            {
                // Mirror of GetMinimumTuningFrequency using command 145. The decoded value is not
                // compared with the minimum here.
                AEBusCmdData CmdData = new AEBusCmdData((byte)145);
                int result = Comm.Execute(CmdData, true);
                if (result != 0)
                    return result;
                frequency = BitConverter.ToUInt32(CmdData.ReceivedData, 0);
                return result;
            }

            /// <summary>
            /// Receive the tuning start frequency
            /// </summary>
            /// <param name="frequency"></param>
            /// <returns></returns>
            public virtual int GetTuningStartFrequency(ref uint frequency)
            {
                // Plain form of command 146 with no selector; the state overload below appends
                // one.
                AEBusCmdData CmdData = new AEBusCmdData((byte)146);
                int result = Comm.Execute(CmdData, true);
                if (result != 0)
                    return result;
                frequency = BitConverter.ToUInt32(CmdData.ReceivedData, 0);
                return result;
            }

            // State 0 appends byte 2, state 1 appends byte 1, and any other state appends nothing.
            // So state 5, for example, sends exactly the request of the parameterless
            // GetTuningStartFrequency. Every case decodes the reply the same way, as a 32-bit read
            // at offset 0.
            public virtual int GetTuningStartFrequency(int state, ref uint frequency)
            {
                AEBusCmdData CmdData = new AEBusCmdData((byte)146);
                if (state == 0)
                    CmdData.WriteByte(2);
                else if (state == 1)
                    CmdData.WriteByte(1);

                int result = Comm.Execute(CmdData, true);
                if (result != 0)
                    return result;
                frequency = BitConverter.ToUInt32(CmdData.ReceivedData, 0);
                return result;
            }

            /// <summary>
            /// Receive the tuning mode
            /// </summary>
            /// <param name="mode"></param>
            /// <returns></returns>
            public virtual int GetFrequencyMode(ref ushort mode)
            {
                // Command 148 with selector 0. The state overload sends these same bytes for any
                // state other than 0 or 1.
                AEBusCmdData CmdData = new AEBusCmdData((byte)148);
                CmdData.WriteByte(0);
                int result = Comm.Execute(CmdData, true);
                if (result != 0)
                    return result;
                mode = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
                return result;
            }

            // State 0 maps to selector 2, state 1 to selector 1, and every other state to selector
            // 0. So GetFrequencyMode(7, ref m) and GetFrequencyMode(ref m) issue identical
            // commands. Only a 16-bit mode is read from the reply.
            public virtual int GetFrequencyMode(int state, ref ushort mode)
            {
                AEBusCmdData CmdData = new AEBusCmdData((byte)148);
                if (state == 0)
                    CmdData.WriteByte(2);
                else if (state == 1)
                    CmdData.WriteByte(1);
                else
                    CmdData.WriteByte(0);

                int result = Comm.Execute(CmdData, true);
                if (result != 0)
                    return result;
                mode = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
                return result;
            }

            /// <summary>
            /// Receive the ramp mode, up, and down values
            /// </summary>
            /// <param name="mode"></param>
            /// <param name="up"></param>
            /// <param name="down"></param>
            /// <returns></returns>
            public virtual int GetRampParameters(out ushort mode, out ushort up, out ushort down)
            {
                // All three outputs are zeroed first because they are out parameters, so a failed
                // call leaves the caller with 0, 0 and 0.
                mode = 0;
                up = 0;
                down = 0;
                // Command 151 without a selector. Here mode, up and down are read as consecutive
                // ushorts starting at offset 0. The selector-based readers of command 151 below
                // start reading at offset 2 instead.
                AEBusCmdData CmdData = new AEBusCmdData((byte)151);
                int result = Comm.Execute(CmdData, true);
                if (result != 0)
                    return result;
                mode = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
                up = BitConverter.ToUInt16(CmdData.ReceivedData, 2);
                down = BitConverter.ToUInt16(CmdData.ReceivedData, 4);
                return result;
            }

            // Unlike the byte selectors elsewhere, this overload writes a 16-bit selector: 4 for
            // state 0 and 1 for any other state. The first two reply bytes are skipped, and mode,
            // up and down come from offsets 2, 4 and 6. For example, the reply 04 00 01 00 0A 00
            // 14 00 gives mode 1, up 10 and down 20.
            public virtual int GetRampParameters(int state, out ushort mode, out ushort up, out ushort down)
            {
                mode = 0;
                up = 0;
                down = 0;
                AEBusCmdData CmdData = new AEBusCmdData((byte)151);
                if (state == 0)
                    CmdData.WriteUShort(4);
                else
                    CmdData.WriteUShort(1);

                int result = Comm.Execute(CmdData, true);
                if (result != 0)
                    return result;
                mode = BitConverter.ToUInt16(CmdData.ReceivedData, 2);
                up = BitConverter.ToUInt16(CmdData.ReceivedData, 4);
                down = BitConverter.ToUInt16(CmdData.ReceivedData, 6);
                return result;
            }

            /// <summary>
            /// Receive the ramp memory mode
            /// </summary>
            /// <param name="mode"></param>
            /// <returns></returns>
            public virtual int GetRampMemoryMode(out ushort mode)
            {
                // Shares command 151 with GetRampParameters and selects with ushort 2. As in the
                // state overload, the first two reply bytes are skipped and the mode is read at
                // offset 2.
                mode = 0;
                AEBusCmdData CmdData = new AEBusCmdData((byte)151);
                CmdData.WriteUShort(2);
                int result = Comm.Execute(CmdData, true);
                if (result != 0)
                    return result;
                mode = BitConverter.ToUInt16(CmdData.ReceivedData, 2);
                return result;
            }

            /// <summary>
            /// Receive the up and down ramping configuration mode
            /// </summary>
            /// <param name="mode"></param>
            /// <returns></returns>
            public virtual int GetRampingConfigurationMode(out ushort mode)
            {
                // Same pattern with ushort selector 5: only the ushort at offset 2 is kept, and
                // mode stays 0 when the command fails.
                mode = 0;
                AEBusCmdData CmdData = new AEBusCmdData((byte)151);
                CmdData.WriteUShort(5);
                int result = Comm.Execute(CmdData, true);
                if (result != 0)
                    return result;
                mode = BitConverter.ToUInt16(CmdData.ReceivedData, 2);
                return result;
            }

            /// <summary>
            /// Receive the retuning threshold
            /// </summary>
            /// <param name="threshold"></param>
            /// <returns></returns>
            public virtual int GetRetuningThreshold(ref uint threshold)
            {
                // Command 158 with no selector returns a 32-bit threshold at offset 0, which is
                // written to the ref parameter only on success.
                AEBusCmdData CmdData = new AEBusCmdData((byte)158);
                int result = Comm.Execute(CmdData, true);
                if (result != 0)
                    return result;
                threshold = BitConverter.ToUInt32(CmdData.ReceivedData, 0);
                return result;
            }

            // Three-way mapping: state 0 sends byte 2, state 1 sends byte 1, and any other state
            // sends byte 3. Unlike GetTuningStartFrequency, an unmatched state here still sends a
            // selector instead of falling back to the plain no-selector request.
            public virtual int GetRetuningThreshold(int state, ref uint threshold)
            {
                AEBusCmdData CmdData = new AEBusCmdData((byte)158);
                if (state == 0)
                    CmdData.WriteByte(2);
                else if (state == 1)
                    CmdData.WriteByte(1);
                else
                    CmdData.WriteByte(3);

                int result = Comm.Execute(CmdData, true);
                if (result != 0)
                    return result;
                threshold = BitConverter.ToUInt32(CmdData.ReceivedData, 0);
                return result;
            }

            /// <summary>
            /// Receive the tune time
            /// </summary>
            /// <param name="time"></param>
            /// <returns></returns>
            public virtual int GetTuneTime(ref uint time)
            {
                // Command 159 without payload; the time is the 32-bit value at offset 0.
                AEBusCmdData CmdData = new AEBusCmdData((byte)159);
                int result = Comm.Execute(CmdData, true);
                if (result != 0)
                    return result;
                time = BitConverter.ToUInt32(CmdData.ReceivedData, 0);
                return result;
            }

            // The state goes out as the selector byte with no remapping, so state 0 sends 0 and
            // state 1 sends 1. The cast keeps only the low eight bits, so 256 would be sent as 0
            // and -1 as 255.
            public virtual int GetTuneTime(int state, ref uint time)
            {
                AEBusCmdData CmdData = new AEBusCmdData((byte)159);
                CmdData.WriteByte((byte)state);
                int result = Comm.Execute(CmdData, true);
                if (result != 0)
                    return result;
                time = BitConverter.ToUInt32(CmdData.ReceivedData, 0);
                return result;
            }

            /// <summary>
            /// Receive the tune delay
            /// </summary>
            /// <param name="delay"></param>
            /// <returns></returns>
            public virtual int GetTuneDelay(int state, ref uint delay)
            {
                // Command 160 has only this state form. State 0 sends byte 2, state 1 sends byte
                // 1, and other states send no selector at all. The 32-bit delay is read from
                // offset 0 in every case.
                AEBusCmdData CmdData = new AEBusCmdData((byte)160);
                if (state == 0)
                    CmdData.WriteByte(2);
                else if (state == 1)
                    CmdData.WriteByte(1);

                int result = Comm.Execute(CmdData, true);
                if (result != 0)
                    return result;
                delay = BitConverter.ToUInt32(CmdData.ReceivedData, 0);
                return result;
            }

            /// <summary>
            /// Receive the fixed frequency
            /// </summary>
            /// <param name="frequency"></param>
            /// <returns></returns>
            public virtual int GetFixedFrequency(ref uint frequency)
            {
                // Command 161 without a selector. GetMaxFrequency, GetMinFrequency and the state
                // overload reuse this command with selectors 2, 3, 6, 4 and 0.
                AEBusCmdData CmdData = new AEBusCmdData((byte)161);
                int result = Comm.Execute(CmdData, true);
                if (result != 0)
                    return result;
                frequency = BitConverter.ToUInt32(CmdData.ReceivedData, 0);
                return result;
            }

            // State 0 selects 6, state 1 selects 4, and other states select 0. Selector 0 still
            // adds a byte to the request, so it is a different request from the parameterless
            // overload, which writes none.
            public virtual int GetFixedFrequency(int state, ref uint frequency)
            {
                AEBusCmdData CmdData = new AEBusCmdData((byte)161);
                if (state == 0)
                    CmdData.WriteByte(6);
                else if (state == 1)
                    CmdData.WriteByte(4);
                else
                    CmdData.WriteByte(0);

                int result = Comm.Execute(CmdData, true);
                if (result != 0)
                    return result;
                frequency = BitConverter.ToUInt32(CmdData.ReceivedData, 0);
                return result;
            }

            /// <summary>
            /// Receive max frequency
            /// </summary>
            /// <param name="frequency"></param>
            /// <returns></returns>
            public virtual int GetMaxFrequency(ref uint frequency)
            {
                // Selector 2 of command 161. The reply is decoded exactly like the fixed
                // frequency, so only the selector tells the two values apart.
                AEBusCmdData CmdData = new AEBusCmdData((byte)161);
                CmdData.WriteByte(2);
                int result = Comm.Execute(CmdData, true);
                if (result != 0)
                    return result;
                frequency = BitConverter.ToUInt32(CmdData.ReceivedData, 0);
                return result;
            }

            /// <summary>
            /// Receive Min frequency
            /// </summary>
            /// <param name="frequency"></param>
            /// <returns></returns>
            public virtual int GetMinFrequency(ref uint frequency)
            {
                // Selector 3 of command 161, the counterpart of GetMaxFrequency. No ordering
                // between the two bounds is checked here.
                AEBusCmdData CmdData = new AEBusCmdData((byte)161);
                CmdData.WriteByte(3);
                int result = Comm.Execute(CmdData, true);
                if (result != 0)
                    return result;
                frequency = BitConverter.ToUInt32(CmdData.ReceivedData, 0);
                return result;
            }

            /// <summary>
            /// Receive the process status
            /// </summary>
            /// <param name="processStatus"></param>
            /// <returns></returns>
            public virtual int GetProcessStatus(out byte[] processStatus)
            {
                // The 4-byte array is allocated before the request, so a failed read hands back
                // four zero bytes rather than null.
                processStatus = new byte[4];
                AEBusCmdData CmdData = new AEBusCmdData((byte)162);
                int result = Comm.Execute(CmdData, true);
                if (result != 0)
                    return result;
                // On success the first four reply bytes are copied raw, with no decoding.
                // Array.Copy throws if the reply holds fewer than four bytes.
                Array.Copy(CmdData.ReceivedData, processStatus, 4);
                return result;
            }

            /// <summary>
            /// Receive the TACH counts for fans 1 to 4
            /// </summary>
            /// <param name="fan1"></param>
            /// <param name="fan2"></param>
            /// <param name="fan3"></param>
            /// <param name="fan4"></param>
            /// <returns></returns>
            public virtual int GetFanSpeedsTachCounts(ref ushort fan1, ref ushort fan2, ref ushort fan3, ref ushort fan4)
            {
                // Command 163 with selector 0 returns four consecutive ushorts, fan 1 at offset 0
                // through fan 4 at offset 6, in the platform's byte order. For example, bytes 10
                // 0E at offset 0 give fan1 = 3600.
                AEBusCmdData CmdData = new AEBusCmdData((byte)163);
                CmdData.WriteByte(0);
                int result = Comm.Execute(CmdData, true);
                if (result != 0)
                    return result;
                fan1 = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
                fan2 = BitConverter.ToUInt16(CmdData.ReceivedData, 2);
                fan3 = BitConverter.ToUInt16(CmdData.ReceivedData, 4);
                fan4 = BitConverter.ToUInt16(CmdData.ReceivedData, 6);
                return result;
            }

            /// <summary>
            /// Receive the RPM values for fans 1 to 4
            /// </summary>
            /// <param name="fan1"></param>
            /// <param name="fan2"></param>
            /// <param name="fan3"></param>
            /// <param name="fan4"></param>
            /// <returns></returns>
            public virtual int GetFanSpeedsRPM(ref ushort fan1, ref ushort fan2, ref ushort fan3, ref ushort fan4)
            {
                // Selector 2 on the same command uses the same 8-byte layout as
                // GetFanSpeedsTachCounts; only the selector changes what the numbers mean. On
                // failure all four ref values keep their earlier contents.
                AEBusCmdData CmdData = new AEBusCmdData((byte)163);
                CmdData.WriteByte(2);
                int result = Comm.Execute(CmdData, true);
                if (result != 0)
                    return result;
                fan1 = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
                fan2 = BitConverter.ToUInt16(CmdData.ReceivedData, 2);
                fan3 = BitConverter.ToUInt16(CmdData.ReceivedData, 4);
                fan4 = BitConverter.ToUInt16(CmdData.ReceivedData, 6);
                return result;
            }

            /// <summary>
            /// Receive the external feedback
            /// </summary>
            /// <param name="value"></param>
            /// <returns></returns>
            public virtual int GetExternalFeedback(ref ushort value)
            {
                // Command 168 without a selector; the first ushort of the reply is the value.
                AEBusCmdData CmdData = new AEBusCmdData((byte)168);
                int result = Comm.Execute(CmdData, true);
                if (result != 0)
                    return result;
                value = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
                return result;
            }

            /// <summary>
            /// Receive the user power limit
            /// </summary>
            /// <param name="limit"></param>
            /// <returns></returns>
            public virtual int GetUserPowerLimit(ref ushort limit)
            {
                // Command 169, no payload. After a successful read the limit is also stored in
                // MaxPower. When Execute fails, neither limit nor MaxPower changes.
                AEBusCmdData CmdData = new AEBusCmdData((byte)169);
                int result = Comm.Execute(CmdData, true);
                if (result != 0)
                    return result;
                limit = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
                // double up to limits member data
                MaxPower = limit;
                return result;
            }

            /// <summary>
            /// Receive the user reflected power limit
            /// </summary>
            /// <param name="limit"></param>
            /// <returns></returns>
            public virtual int GetUserReflectedLimit(ref ushort limit)
            {
                // Same pattern with command 170: the ushort limit is copied into
                // ReflectedPowerLimit only on success, so a failed read leaves the earlier cached
                // value in place.
                AEBusCmdData CmdData = new AEBusCmdData((byte)170);
                int result = Comm.Execute(CmdData, true);
                if (result != 0)
                    return result;
                limit = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
                // double up to limits member data
                ReflectedPowerLimit = limit;
                return result;
            }

            /// <summary>
            /// Receive the external feedback user limit
            /// </summary>
            /// <param name="limit"></param>
            /// <returns></returns>
            public virtual int GetUserExternalFeedbackLimit(ref ushort limit)
            {
                // Command 171 with selector 0. Unlike selector 1 in GetMaxExternalFeedbackValue,
                // this limit is only returned and is not stored in a member.
                AEBusCmdData CmdData = new AEBusCmdData((byte)171);
                CmdData.WriteByte(0);
                int result = Comm.Execute(CmdData, true);
                if (result != 0)
                    return result;
                limit = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
                return result;
            }

            /// <summary>
            /// Receive the maximum external limit
            /// </summary>
            /// <param name="value"></param>
            /// <returns></returns>
            public virtual int GetMaxExternalFeedbackValue(ref ushort value)
            {
                // Selector 1 of command 171. On success the value is also written to
                // MaxExternalLimit; on failure that member keeps its earlier value.
                AEBusCmdData CmdData = new AEBusCmdData((byte)171);
                CmdData.WriteByte(1);
                int result = Comm.Execute(CmdData, true);
                if (result != 0)
                    return result;
                value = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
                // double up to limits member data
                MaxExternalLimit = (value);
                return result;
            }

            /// <summary>
            /// Receive the pulse master/slave mode
            /// </summary>
            /// <param name="mode"></param>
            /// <returns></returns>
            public virtual int GetPulseMasterSlaveMode(out ushort mode)
            {
                // The pulsing getters all use command 172 with a 16-bit sub-command. Here
                // sub-command 1 returns a ushort mode that is also stored in PulseMasterSlaveMode.
                // Because mode is zeroed first, a failed read returns 0 but leaves
                // PulseMasterSlaveMode untouched.
                mode = 0;
                AEBusCmdData CmdData = new AEBusCmdData((byte)172);
                CmdData.WriteShort(1);
                int result = Comm.Execute(CmdData, true);
                if (result != 0)
                    return result;
                mode = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
                //Member data for arc error checking
                PulseMasterSlaveMode = (mode);
                return result;
            }

            /// <summary>
            /// Receive the pulse sync output
            /// </summary>
            /// <param name="onOff"></param>
            /// <returns></returns>
            public virtual int GetPulseSyncOutput(out ushort onOff)
            {
                // Sub-command 2. The 16-bit result is returned as onOff without being reduced to a
                // bool, so any nonzero value passes through as it is.
                onOff = 0;
                AEBusCmdData CmdData = new AEBusCmdData((byte)172);
                CmdData.WriteShort(2);
                int result = Comm.Execute(CmdData, true);
                if (result != 0)
                    return result;
                onOff = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
                return result;
            }

            /// <summary>
            /// Receive the pulse sync input delay
            /// </summary>
            /// <param name="delay"></param>
            /// <returns></returns>
            public virtual int GetPulseSyncInputDelay(ref uint delay)
            {
                // Sub-command 4 returns a 32-bit delay. Because delay is a ref parameter, it keeps
                // the caller's value if Execute fails.
                AEBusCmdData CmdData = new AEBusCmdData((byte)172);
                CmdData.WriteShort(4);
                int result = Comm.Execute(CmdData, true);
                if (result != 0)
                    return result;
                delay = BitConverter.ToUInt32(CmdData.ReceivedData, 0);
                return result;
            }

            /// <summary>
            /// Receive the pulse memory mode 
            /// </summary>
            /// <param name="mode"></param>
            /// <returns></returns>
            public virtual int GetPulseMemoryMode(out ushort mode)
            {
                // Sub-command 5: one ushort at offset 0, or 0 if the command fails.
                mode = 0;
                AEBusCmdData CmdData = new AEBusCmdData((byte)172);
                CmdData.WriteShort(5);
                int result = Comm.Execute(CmdData, true);
                if (result != 0)
                    return result;
                mode = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
                return result;
            }

            /// <summary>
            /// Receive the pulse explicit enable mode
            /// </summary>
            /// <param name="mode"></param>
            /// <returns></returns>
            public virtual int GetPulseExplicitEnableMode(out ushort mode)
            {
                // Sub-command 6, decoded the same way as the memory mode.
                mode = 0;
                AEBusCmdData CmdData = new AEBusCmdData((byte)172);
                CmdData.WriteShort(6);
                int result = Comm.Execute(CmdData, true);
                if (result != 0)
                    return result;
                mode = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
                return result;
            }

            /// <summary>
            /// Receive the pulse enabled state
            /// </summary>
            /// <param name="enabled"></param>
            /// <returns></returns>
            public virtual int GetPulseEnabled(out bool enabled)
            {
                // Sub-command 7. BitConverter.ToBoolean looks at one byte only, so the first reply
                // byte alone decides the result and any nonzero value there gives true. enabled is
                // false whenever the command fails.
                enabled = false;
                AEBusCmdData CmdData = new AEBusCmdData((byte)172);
                CmdData.WriteShort(7);
                int result = Comm.Execute(CmdData, true);
                if (result != 0)
                    return result;
                enabled = BitConverter.ToBoolean(CmdData.ReceivedData, 0);
                return result;
            }

            /// <summary>
            /// Receive the pulse arc management mode
            /// </summary>
            /// <param name="mode"></param>
            /// <returns></returns>
            public virtual int GetPulseArcManagementMode(out ushort mode)
            {
                // Sub-command 8. On success the ushort mode is also stored in PulseArcMode. A
                // failure returns mode 0 and keeps the old PulseArcMode.
                mode = 0;
                AEBusCmdData CmdData = new AEBusCmdData((byte)172);
                CmdData.WriteShort(8);
                int result = Comm.Execute(CmdData, true);
                if (result != 0)
                    return result;
                mode = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
                //member data for arc error checking
                PulseArcMode = (mode);
                return result;
            }

            /// <summary>
            /// Receive the slave maximum on time
            /// </summary>
            /// <param name="time"></param>
            /// <returns></returns>
            public virtual int GetSlaveMaxOnTime(ref uint time)
            {
                // Sub-command 9: a 32-bit time at offset 0, written to the ref parameter only on
                // success.
                AEBusCmdData CmdData = new AEBusCmdData((byte)172);
                CmdData.WriteShort(9);
                int result = Comm.Execute(CmdData, true);
                if (result != 0)
                    return result;
                time = BitConverter.ToUInt32(CmdData.ReceivedData, 0);
                return result;
            }

            // State 0 picks sub-command 19 and every other state picks 9. So any nonzero state,
            // including negative ones, sends the same request as the parameterless
            // GetSlaveMaxOnTime.
            public virtual int GetSlaveMaxOnTime(int state, ref uint time)
            {
                AEBusCmdData CmdData = new AEBusCmdData((byte)172);
                if (state == 0)
                    CmdData.WriteShort(19);
                else
                    CmdData.WriteShort(9);

                int result = Comm.Execute(CmdData, true);
                if (result != 0)
                    return result;
                time = BitConverter.ToUInt32(CmdData.ReceivedData, 0);
                return result;
            }

            /// <summary>
            /// Receive the pulse sync output mode
            /// </summary>
            /// <param name="mode"></param>
            /// <returns></returns>
            public virtual int GetPulseSyncOutputMode(out ushort mode)
            {
                // Sub-command 10: one ushort at offset 0, or 0 on failure.
                mode = 0;
                AEBusCmdData CmdData = new AEBusCmdData((byte)172);
                CmdData.WriteShort(10);
                int result = Comm.Execute(CmdData, true);
                if (result != 0)
                    return result;
                mode = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
                return result;
            }

            /// <summary>
            /// Receive the pulse slave duty cycle
            /// </summary>
            /// <param name="cycle"></param>
            /// <returns></returns>
            public virtual int GetPulseSlaveDutyCycle(ref uint cycle)
            {
                // Sub-command 11 is read as 32 bits, while the duty-cycle bounds from sub-commands
                // 16 and 17 are read as 16-bit values.
                AEBusCmdData CmdData = new AEBusCmdData((byte)172);
                CmdData.WriteShort(11);
                int result = Comm.Execute(CmdData, true);
                if (result != 0)
                    return result;
                cycle = BitConverter.ToUInt32(CmdData.ReceivedData, 0);
                return result;
            }

            /// <summary>
            /// Receive the pulse delay (state0 or state1)
            /// </summary>
            /// <param name="delay"></param>
            /// <returns></returns>
            public virtual int GetPulseSyncDelay(int state, ref uint delay)
            {
                // State 0 sends sub-command 13 through WriteShort; any other state sends 12
                // through WriteUShort instead. A 32-bit delay is read from offset 0 in either
                // case.
                AEBusCmdData CmdData = new AEBusCmdData((byte)172);
                if (state == 0)
                    CmdData.WriteShort(13);
                else
                    CmdData.WriteUShort(12);

                int result = Comm.Execute(CmdData, true);
                if (result != 0)
                    return result;
                delay = BitConverter.ToUInt32(CmdData.ReceivedData, 0);
                return result;
            }

            /// <summary>
            /// Receive the minimum pulsing frequency
            /// </summary>
            /// <param name="frequency"></param>
            /// <returns></returns>
            public virtual int GetMinimumPulsingFrequency(out uint frequency)
            {
                // Sub-commands 14 and 15 give the pulsing frequency bounds as 32-bit values.
                // frequency is zeroed first, so a failure yields 0.
                frequency = 0;
                AEBusCmdData CmdData = new AEBusCmdData((byte)172);
                CmdData.WriteShort(14);
                int result = Comm.Execute(CmdData, true);
                if (result != 0)
                    return result;
                frequency = BitConverter.ToUInt32(CmdData.ReceivedData, 0);
                return result;
            }

            /// <summary>
            /// Receive the maximum pulsing frequency
            /// </summary>
            /// <param name="frequency"></param>
            /// <returns></returns>
            public virtual int GetMaximumPulsingFrequency(out uint frequency)
            {
                // Sub-command 15, the upper bound that pairs with GetMinimumPulsingFrequency,
                // decoded the same way.
                frequency = 0;
                AEBusCmdData CmdData = new AEBusCmdData((byte)172);
                CmdData.WriteShort(15);
                int result = Comm.Execute(CmdData, true);
                if (result != 0)
                    return result;
                frequency = BitConverter.ToUInt32(CmdData.ReceivedData, 0);
                return result;
            }

            /// <summary>
            /// Receive minimum pulsing duty cycle
            /// </summary>
            /// <param name="dutyCycle"></param>
            /// <returns></returns>
            public virtual int GetMinimumDutyCycle(out ushort dutyCycle)
            {
                // Sub-commands 16 and 17 give the duty-cycle bounds as ushorts; 0 is returned on
                // failure.
                dutyCycle = 0;
                AEBusCmdData CmdData = new AEBusCmdData((byte)172);
                CmdData.WriteShort(16);
                int result = Comm.Execute(CmdData, true);
                if (result != 0)
                    return result;
                dutyCycle = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
                return result;
            }

            /// <summary>
            /// Receive maximum pulsing duty cycle
            /// </summary>
            /// <param name="dutyCycle"></param>
            /// <returns></returns>
            public virtual int GetMaximumDutyCycle(out ushort dutyCycle)
            {
                // Sub-command 17, read the same way as the minimum.
                dutyCycle = 0;
                AEBusCmdData CmdData = new AEBusCmdData((byte)172);
                CmdData.WriteShort(17);
                int result = Comm.Execute(CmdData, true);
                if (result != 0)
                    return result;
                dutyCycle = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
                return result;
            }

            /// <summary>
            /// Receive the pulse sync input fault timeout
            /// </summary>
            /// <param name="timeout"></param>
            /// <returns></returns>
            public virtual int GetPulseSyncInputFaultTimeout(ref ushort timeout)
            {
                // Sub-command 18: a ushort timeout at offset 0. The ref value is kept on failure.
                AEBusCmdData CmdData = new AEBusCmdData((byte)172);
                CmdData.WriteShort(18);
                int result = Comm.Execute(CmdData, true);
                if (result != 0)
                    return result;
                timeout = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
                return result;
            }

            /// <summary>
            /// Receive the power dissipation
            /// </summary>
            /// <param name="dissipation"></param>
            /// <returns></returns>
            public virtual int GetPowerDissipation(ref ushort dissipation)
            {
                // Command 173 without payload. The first two reply bytes, read in the platform's
                // byte order, are the dissipation, which is written to the ref parameter only on
                // success.
                AEBusCmdData CmdData = new AEBusCmdData((byte)173);
                int result = Comm.Execute(CmdData, true);
                if (result != 0)
                    return result;
                dissipation = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
                return result;
            }
        } // End of Device_7434757_A00 class
    } // End of Devices namespace

} // End of VFP namespace
