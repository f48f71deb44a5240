using AECommLibrary;
using System;
using System.Text;
using System.Threading;

using System.Configuration;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.SmithChart;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.Statistics;
using VFP.Forms.FastDAQ;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.EEPROM;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.DataLogging;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.EasyButton;
using VFP.Forms.AutoRun;

namespace VFP.Devices {
    /// <summary>
    /// Summary description for Device_7434718_A00.
    /// </summary>
    partial class Device_7434718_A00 : AEDevice, IPowerOnOff, IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing, IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpoint, ISetpointDualLevelPulsing, IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard, ISerialPort, INetwork, IWatchdog, IPowerLimitsCorrectionCoeffUserMemoryMode, IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode, IRealTimeClock, IRecipe, IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly, IArcConfiguration, IArcStatus, ICexControl, IIMDControl, IPulsingMode, IPulsingParametersSimultaneousSend, IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulsingRamp, IPulseMeasurementDelays, IPulsingCapabilities, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersFreqStepDirectionMultiLevelPulsing, IFrequencySkip, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing, IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration, IDualPulsingParamConsolidated, ISetpointChangeMaskTime, IUnlockedFaultLatchState, IDeviceConfig, ISyncTech, ISmithChart, ILogging, IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow, IStatisticsParametersDualPulsingAcquisitionPercentMode, IFastDAQ, IPINEdit, ILoopOperation, IDACSlider, IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IRFControlADC, IMeasurementData, IMeasurementCorrectionFactors, IUserCardBase, IInputLatchData, IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IRFControlThermistor, IRegisterEditor, IDCSectionFPGA, IMaskedFaultsNVSetState, IMaskedFaultsNV, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow, ILEDPanel, IACLine3Phase, IDCVoltageCurrent, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, IDCFaultLog, IEEPROMDigitalSignature, IEEPROM, ITuningLogDualPulsing, ITuningLog, ISweepLog, IResetStatistics, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, IConfigFile, IEasyButtonConfigFile, IEasyButton, IAutoRunDualPulsing, IAutoRun {

        #region Readback and Timer Commands

        /// <summary>
        /// AEBus command to get the ComCard Configuration 1 Part Number
        /// </summary>
        /// <param name="partNum">returned part number</param>
        /// <returns>zero if successful, non-zero if failure</returns>
        public virtual int GetComCardConfig1PartNum(ref string partNum) {
            // Command 130 with subcommand 17 reads the part number. Subcommand 18 in
            // GetComCardConfig2FirmwareNum reads the firmware revision, so these two requests
            // differ only in this byte.
            AEBusCmdData cmd = new AEBusCmdData((byte)130);
            cmd.WriteByte(17);

            int result = Comm.Execute(cmd, true);

            if (result != 0) return result;

            // The reply is decoded with the machine's ANSI code page, only up to
            // ReceivedDataLength bytes. Trim drops padding, so a reply of all spaces becomes an
            // empty string. On failure partNum keeps whatever value the caller passed in.
            partNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return result;
        }

        /// <summary>
        /// AEBus command to get the ComCard Configuration 2 firmware revision
        /// </summary>
        /// <param name="partNum">returned firmware revision</param>
        /// <returns>zero if successful, non-zero if failure</returns>
        public virtual int GetComCardConfig2FirmwareNum(ref string partNum) {
            AEBusCmdData cmd = new AEBusCmdData((byte)130);
            cmd.WriteByte(18);

            int result = Comm.Execute(cmd, true);

            if (result != 0) return result;

            // The decoding and trimming work as in GetComCardConfig1PartNum, even though the
            // parameter is named partNum and holds a firmware revision here.
            partNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return result;
        }

        /// <summary>
        /// AEBus command to get the CEX Phase offset
        /// </summary>
        /// <param name="PhaseOffset">The phase offset</param>
        /// <returns>zero if successful, non-zero if failure</returns>
        public virtual int GetCexPhaseOffset(ref ushort PhaseOffset) {
            AEBusCmdData cmd = new AEBusCmdData((byte)132);
            cmd.WriteByte(0); //get cex phase offset register is 0

            int result = Comm.Execute(cmd, true);

            if (result != 0) return result;

            // BitConverter reads in the host's byte order, which on Windows x86/x64 is
            // little-endian. The reply's low byte must therefore come first at offset 0.
            PhaseOffset = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// AEBus command to get the tuning timeout
        /// </summary>
        /// <param name="time">returned timeout</param>
        /// <returns>zero if successful, non-zero if failure</returns>
        public virtual int GetTuningTimeout(ref uint time) {
            // Command 138 returns two reply layouts, chosen by the subcommand byte. Subcommand 0
            // gives a single 4-byte time, and subcommand 1 gives the 10-byte struct read in
            // GetTuningTimeoutValues.
            AEBusCmdData cmd = new AEBusCmdData((byte)138);

            cmd.WriteByte(0); //get time is 0

            int result = Comm.Execute(cmd, true);

            if (result != 0) return result;

            time = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// AEBus command to get the tuning timeout and associated parameters
        /// </summary>
        /// <param name="time">returned time</param>
        /// <param name="mode">returned mode</param>
        /// <param name="state1Gamma">returned state1Gamma</param>
        /// <param name="state0Gamma">returned state0Gamma</param>
        /// <returns>zero if successful, non-zero if failure</returns>
        public virtual int GetTuningTimeoutValues(ref uint time, ref ushort mode, ref ushort state1Gamma, ref ushort state0Gamma) {
            AEBusCmdData cmd = new AEBusCmdData((byte)138);

            cmd.WriteByte(1); //tuning timeout struct is 1

            int result = Comm.Execute(cmd, true);

            if (result != 0) return result;

            // The struct is packed with no gaps. The uint time sits at 0–3, then the ushort mode
            // at 4–5, state1Gamma at 6–7 and state0Gamma at 8–9, so the reply must hold at least
            // 10 bytes.
            time = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 4);
            state1Gamma = BitConverter.ToUInt16(cmd.ReceivedData, 6);
            state0Gamma = BitConverter.ToUInt16(cmd.ReceivedData, 8);

            return result;
        }

        /// <summary>
        /// AEBus command to get the watchdog timer
        /// </summary>
        /// <param name="timer">returned watchdog timer time</param>
        /// <returns>zero if successful, non-zero if failure</returns>
        public virtual int GetWatchdogTimer(out ushort timer) {
            // The out parameter must be assigned before any early return. A failed call therefore
            // reports 0 instead of a stale value, unlike the ref-based getters, which leave the
            // caller's value untouched on failure.
            timer = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)139);  //AEBus 139
            cmd.WriteByte(0);
            int result = Comm.Execute(cmd, true);  //AEBus 139
            if (result != 0) return result;
            timer = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// AEBus command to get the AEBus Time Out value
        /// </summary>
        /// <param name="time">returned AEBus Time Out value</param>
        /// <returns>zero if successful, non-zero if failure</returns>
        public virtual int GetAEBusTimeOut(out ushort time) {
            time = 0;
            // No subcommand byte is written, so the request for 140 carries no data.
            AEBusCmdData cmd = new AEBusCmdData((byte)140);  //AEBus 140
            int result = Comm.Execute(cmd, true);  //AEBus 140
            if (result != 0) return result;
            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        #endregion Readback and Timer Commands

        #region Frequency Commands

        /// <summary>
        /// AEBus command to get minimum tuning frequency
        /// </summary>
        /// <param name="frequency">Minimum tuning frequency in Hz </param>
        /// <returns>zero if successful, non-zero if failure</returns>
        public virtual int GetMinimumTuningFrequency(ref uint frequency) {
            // Commands 144–146 are sent without data. The overload of GetTuningStartFrequency that
            // takes a state adds a selector byte to 146.
            AEBusCmdData cmd = new AEBusCmdData((byte)144); //AEBus Command ='s 144

            int result = Comm.Execute(cmd, true);

            if (result != 0) return result;

            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// AEBus command to get maximum tuning frequency
        /// </summary>
        /// <param name="frequency">Maximum tuning frequency in Hz </param>
        /// <returns>zero if successful, non-zero if failure</returns>
        public virtual int GetMaximumTuningFrequency(ref uint frequency) {
            AEBusCmdData cmd = new AEBusCmdData((byte)145); //AEBus Command ='s 145

            int result = Comm.Execute(cmd, true);

            if (result != 0) return result;

            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// AEBus command to get tuning start frequency
        /// </summary>
        /// <param name="frequency">Tuning start frequency in Hz </param>
        /// <returns>zero if successful, non-zero if failure</returns>
        public virtual int GetTuningStartFrequency(ref uint frequency) {
            AEBusCmdData cmd = new AEBusCmdData((byte)146); //AEBus Command ='s 146

            int result = Comm.Execute(cmd, true);

            if (result != 0) return result;

            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// AEBus command to get tuning start frequency for state 0 or 1
        /// </summary>
        /// <param name="state">0 for state 0, 1 for state1</param>
        /// <param name="frequency">Tuning start frequency in Hz </param>
        /// <returns>zero if successful, non-zero if failure</returns>
        public virtual int GetTuningStartFrequency(int state, ref uint frequency) {
            // The state selector is inverted on the wire: state 0 sends 2 and state 1 sends 1. Any
            // other state sends no byte at all, which makes the request the same as the
            // parameterless overload.
            AEBusCmdData cmd = new AEBusCmdData((byte)146);

            //Set state0/1
            if (state == 0) {
                cmd.WriteByte(2);
            } else if (state == 1) {
                cmd.WriteByte(1);
            }

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// AEBus command to get frequency mode
        /// </summary>
        /// <param name="mode">Mode for changing the output frequency.  0=fixed / 1=auto</param>
        /// <returns>zero if successful, non-zero if failure</returns>
        public virtual int GetFrequencyMode(ref ushort mode) {
            AEBusCmdData cmd = new AEBusCmdData((byte)148); //AEBus Command ='s 148
            cmd.WriteByte(0);

            int result = Comm.Execute(cmd, true);

            if (result != 0) return result;

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// AEBus command to get frequency mode for state 0 or 1
        /// </summary>
        /// <param name="state">0 for state 0, 1 for state1</param>
        /// <param name="mode">Mode for changing the output frequency.  0=fixed / 1=auto</param>
        /// <returns>zero if successful, non-zero if failure</returns>
        public virtual int GetFrequencyMode(int state, ref ushort mode) {
            // The mapping matches the 146 overload, with state 0 sending 2 and state 1 sending 1.
            // Any other value sends 0, the same selector GetFrequencyMode() uses for
            // single-frequency mode.
            AEBusCmdData cmd = new AEBusCmdData((byte)148);

            //Set state0/1
            if (state == 0) {
                cmd.WriteByte(2);
            } else if (state == 1) {
                cmd.WriteByte(1);
            } else //Set command for single Frequency Mode
            {
                cmd.WriteByte(0);
            }

            int result = Comm.Execute(cmd, true);

            if (result != 0) return result;

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// AEBus command to get the frequency Ramp Parameters
        /// </summary>
        /// <param name="mode">Mode for changing the output frequency between new target settings.</param>
        /// <param name="up">options 1:1000</param>
        /// <param name="down"> options 1:1000</param>
        /// <returns>zero if successful, non-zero if failure</returns>
        public virtual int GetRampParameters(out ushort mode, out ushort up, out ushort down) {
            mode = 0;
            up = 0;
            down = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)151);   //AEBus Command ='s 151
            int result = Comm.Execute(cmd, true);
            if (result != 0)
                return result;

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            up = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            down = BitConverter.ToUInt16(cmd.ReceivedData, 4);
            return result;
        }

        /// <summary>
        /// AEBus command to get the frequency Ramp Parameters for state 0 or 1
        /// </summary>
        /// <param name="state">0 for state 0, 1 for state1</param>
        /// <param name="mode">Mode for changing the output frequency between new target settings.</param>
        /// <param name="up">options 1:1000</param>
        /// <param name="down"> options 1:1000</param>
        /// <returns>zero if successful, non-zero if failure</returns>
        public virtual int GetRampParameters(int state, out ushort mode, out ushort up, out ushort down) {
            mode = 0;
            up = 0;
            down = 0;
            // Command 151 is addressed with a 2-byte ushort selector, not a single byte. State 0
            // sends 4, and every other state, including invalid ones, sends 1.
            AEBusCmdData cmd = new AEBusCmdData((byte)151);

            if (state == 0) {
                cmd.WriteUShort(4);
            } else {
                cmd.WriteUShort(1);
            }

            int result = Comm.Execute(cmd, true);
            if (result != 0)
                return result;

            // With a selector present, the reply starts with 2 leading bytes, so the values shift
            // to offsets 2/4/6. The selector-less overload above reads the same values from 0/2/4.
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            up = BitConverter.ToUInt16(cmd.ReceivedData, 4);
            down = BitConverter.ToUInt16(cmd.ReceivedData, 6);
            return result;
        }
        #region Memory Mode


        /// <summary>
        /// AEBus command to get frequency memory mode
        /// </summary>
        /// <param name="mode">Type of frequency memory enabled in unit.</param>
        /// <returns>zero if successful, non-zero if failure</returns>
        public virtual int GetRampMemoryMode(out ushort mode) {
            mode = 0;
            // Selector 2 on command 151 reads the memory mode, and selector 5 reads the ramping
            // configuration mode. Both replies put the value at offset 2, after the same 2-byte
            // prefix.
            AEBusCmdData cmd = new AEBusCmdData((byte)151);

            //Set memory mode command
            cmd.WriteUShort(2);

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            return result;
        }

        #endregion Memory Mode

        #region Ramp Config Mode


        /// <summary>
        /// AEBus command to get frequency ramping configuration mode
        /// </summary>
        /// <param name="mode">Sets how to configure ramping on the unit</param>
        /// <returns>zero if successful, non-zero if failure</returns>
        public virtual int GetRampingConfigurationMode(out ushort mode) {
            mode = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)151);
            //Set getting frequency mode
            cmd.WriteUShort(5);

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            return result;
        }
        #endregion  Ramp Config Mode


        /// <summary>
        /// AEBus command to get the retuning threshold
        /// </summary>
        /// <param name="threshold">Current value</param>
        /// <returns>zero if successful, non-zero if failure</returns>
        public virtual int GetRetuningThreshold(ref uint threshold) {
            AEBusCmdData cmd = new AEBusCmdData((byte)158); //AEBus Command ='s 158

            int result = Comm.Execute(cmd, true);

            if (result != 0) return result;

            threshold = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// AEBus command to get the retuning threshold
        /// </summary>
        /// <param name="state">0 for state0, 1 for state 1, anyother for configuration</param>
        /// <param name="threshold">Current value</param>
        /// <returns>zero if successful, non-zero if failure</returns>
        public virtual int GetRetuningThreshold(int state, ref uint threshold) {
            // State 0 sends 2, state 1 sends 1, and any other value sends 3, which reads the
            // configuration threshold instead of a per-state one.
            AEBusCmdData cmd = new AEBusCmdData((byte)158);

            //Set state0/1 or configuration
            if (state == 0) {
                cmd.WriteByte(2);
            } else if (state == 1) {
                cmd.WriteByte(1);
            } else {
                cmd.WriteByte(3);
            }

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            threshold = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// AEBus command to get the tune time
        /// </summary>
        /// <param name="time">Current time</param>
        /// <returns>zero if successful, non-zero if failure</returns>
        public virtual int GetTuneTime(ref uint time) {
            AEBusCmdData cmd = new AEBusCmdData((byte)159);  //AEBus Command ='s 159

            int result = Comm.Execute(cmd, true);

            if (result != 0) return result;

            time = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// AEBus command to get the tune time for state 0 or 1
        /// </summary>
        /// <param name="state">0 for state 0, 1 for state 1 </param>
        /// <param name="time">Current time</param>
        /// <returns>zero if successful, non-zero if failure</returns>
        public virtual int GetTuneTime(int state, ref uint time) {
            AEBusCmdData cmd = new AEBusCmdData((byte)159);
            // Unlike the other per-state getters, this one sends the state number cast directly to
            // a byte, without remapping. For example, state 0 sends 0 and state 1 sends 1, and
            // values above 255 wrap modulo 256.
            cmd.WriteByte((byte)state);

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            time = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// AEBus command to get the tune delay for state 0 or 1
        /// </summary>
        /// <param name="state">0 for state 0, 1 for state 1 </param>
        /// <param name="delay">Delay time</param>
        /// <returns>zero if successful, non-zero if failure</returns>
        public virtual int GetTuneDelay(int state, ref uint delay) {
            // As with 146, a state other than 0 or 1 writes no selector byte.
            AEBusCmdData cmd = new AEBusCmdData((byte)160);

            //Set state0/1
            if (state == 0) {
                cmd.WriteByte(2);
            } else if (state == 1) {
                cmd.WriteByte(1);
            }

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            delay = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// AEBus command to get the fixed output frequency of the generator.
        /// </summary>
        /// <param name="frequency">The fixed output frequency</param>
        /// <returns>zero if successful, non-zero if failure</returns>
        public virtual int GetFixedFrequency(ref uint frequency) {
            AEBusCmdData cmd = new AEBusCmdData((byte)161);

            int result = Comm.Execute(cmd, true);

            if (result != 0) return result;

            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// AEBus command to get the fixed output frequency of the generator for state 0/1.
        /// </summary>
        /// <param name="state">0 for state 0, 1 for state1, else single</param>
        /// <param name="frequency">The fixed output frequency</param>
        /// <returns>zero if successful, non-zero if failure</returns>
        public virtual int GetFixedFrequency(int state, ref uint frequency) {
            // Command 161 multiplexes several frequencies through its selector. 0 is single/fixed,
            // 2 is max, 3 is min, 4 is state 1 and 6 is state 0.
            AEBusCmdData cmd = new AEBusCmdData((byte)161);

            if (state == 0) {
                cmd.WriteByte(6);
            } else if (state == 1) {
                cmd.WriteByte(4);
            } else { //single mode
                cmd.WriteByte(0);
            }

            int result = Comm.Execute(cmd, true);

            if (result != 0) return result;

            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// AEBus command to get the max frequency.
        /// </summary>
        /// <param name="frequency">max frequency</param>
        /// <returns>zero if successful, non-zero if failure</returns>
        public virtual int GetMaxFrequency(ref uint frequency) {
            AEBusCmdData cmd = new AEBusCmdData((byte)161);
            cmd.WriteByte(2);
            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;
            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// AEBus command to get the min frequency.
        /// </summary>
        /// <param name="frequency">min frequency</param>
        /// <returns>zero if successful, non-zero if failure</returns>
        public virtual int GetMinFrequency(ref uint frequency) {
            AEBusCmdData cmd = new AEBusCmdData((byte)161);
            cmd.WriteByte(3);
            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;
            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return result;
        }

        #endregion Frequency Commands

        #region Analog I/O Commands

        /// <summary>
        /// AEBus command to get process status
        /// </summary>
        /// <param name="processStatus">Array of byte to get returned process status.  Should be 4 bytes in length</param>
        /// <returns>zero if successful, non-zero if failure</returns>
        public virtual int GetProcessStatus(out byte[] processStatus) {
            // The array is allocated before the call, so even on failure the caller gets a zeroed
            // 4-byte buffer rather than null. On success only the first 4 reply bytes are copied.
            processStatus = new byte[4];
            AEBusCmdData cmd = new AEBusCmdData((byte)162);
            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;
            Array.Copy(cmd.ReceivedData, processStatus, 4);
            return result;
        }

        /// <summary>
        /// AEBus command to get fan speeds of the unit as Tach Counts of the Fan (each Count=1.34ms)
        /// </summary>
        /// <param name="fan1">The fan 1 speed in tach counts</param>
        /// <param name="fan2">The fan 2 speed in tach counts</param>
        /// <param name="fan3">The fan 3 speed in tach counts</param>
        /// <param name="fan4">The fan 4 speed in tach counts</param>
        /// <returns>zero if successful, non-zero if failure</returns>
        public virtual int GetFanSpeedsTachCounts(ref ushort fan1, ref ushort fan2, ref ushort fan3, ref ushort fan4) {
            AEBusCmdData cmd = new AEBusCmdData((byte)163);
            cmd.WriteByte(0);
            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;
            // Four ushorts are packed back to back at offsets 0, 2, 4 and 6, so the reply must
            // hold at least 8 bytes. The RPM variant uses selector 2 with the same layout.
            fan1 = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            fan2 = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            fan3 = BitConverter.ToUInt16(cmd.ReceivedData, 4);
            fan4 = BitConverter.ToUInt16(cmd.ReceivedData, 6);
            return result;
        }

        /// <summary>
        /// AEBus command to get fan speeds of the unit in RPM
        /// </summary>
        /// <param name="fan1">The fan 1 speed in RPM</param>
        /// <param name="fan2">The fan 2 speed in RPM</param>
        /// <param name="fan3">The fan 3 speed in RPM</param>
        /// <param name="fan4">The fan 4 speed in RPM</param>
        /// <returns>zero if successful, non-zero if failure</returns>
        public virtual int GetFanSpeedsRPM(ref ushort fan1, ref ushort fan2, ref ushort fan3, ref ushort fan4) {
            AEBusCmdData cmd = new AEBusCmdData((byte)163);
            cmd.WriteByte(2);
            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;
            fan1 = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            fan2 = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            fan3 = BitConverter.ToUInt16(cmd.ReceivedData, 4);
            fan4 = BitConverter.ToUInt16(cmd.ReceivedData, 6);
            return result;
        }

        /// <summary>
        /// AEBus command to get External Feedback
        /// </summary>
        /// <param name="value">value of External Feedback</param>
        /// <returns>zero if successful, non-zero if failure</returns>
        public virtual int GetExternalFeedback(ref ushort value) {
            AEBusCmdData cmd = new AEBusCmdData((byte)168);  //AEBus Command ='s 168
            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;
            value = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// AEBus command to get user power limit value
        /// This will also store limit into global MaxPower
        /// </summary>
        /// <param name="limit">user power limit</param>
        /// <returns>zero if successful, non-zero if failure</returns>
        public virtual int GetUserPowerLimit(ref ushort limit) {
            AEBusCmdData cmd = new AEBusCmdData((byte)169); //AEBus Command ='s 169

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            limit = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            // This getter also updates MaxPower as a side effect, but only on success. Other
            // readers of MaxPower see the value from the last successful call.
            MaxPower = limit;
            return result;
        }

        /// <summary>
        /// AEBus command to get user reflected power limit value
        /// This will also store limit into global ReflectedPowerLimit
        /// </summary>
        /// <param name="limit">reflected power limit</param>
        /// <returns>zero if successful, non-zero if failure</returns>
        public virtual int GetUserReflectedLimit(ref ushort limit) {
            AEBusCmdData cmd = new AEBusCmdData((byte)170);  //AEBus Command ='s 170

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            limit = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            // ReflectedPowerLimit is updated only on success, in the same way.
            ReflectedPowerLimit = limit;
            return result;
        }

        /// <summary>
        /// AEBus command to get user External Feedback limit value
        /// </summary>
        /// <param name="limit">user External Feedback limit</param>
        /// <returns>zero if successful, non-zero if failure</returns>
        public virtual int GetUserExternalFeedbackLimit(ref ushort limit) {
            AEBusCmdData cmd = new AEBusCmdData((byte)171);  //AEBus Command ='s 171
            cmd.WriteByte(0);   //Get command
            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;
            limit = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// AEBus command to get the maximum external feedback value
        /// </summary>
        /// <param name="value">The value</param>
        /// <returns>zero if successful, non-zero if failure</returns>
        public virtual int GetMaxExternalFeedbackValue(ref ushort value) {
            // Command 171 with selector 0 reads the user limit, and selector 1 reads the maximum.
            // Only the maximum is cached, in MaxExternalLimit.
            AEBusCmdData cmd = new AEBusCmdData((byte)171);
            cmd.WriteByte(1);
            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;
            value = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            MaxExternalLimit = value;
            return result;
        }
        #endregion analogIO Commands

        #region pulsing commands


        /// <summary>
        /// AEBus command to get the Pulse Master Slave mode on the unit.
        /// </summary>
        /// <param name="mode">VF500UHF/VF500L1 - 0=Normal operation, 1=Master mode, 2=Slave mode</param>
        /// <returns>zero if successful, non-zero if failure</returns>
        public virtual int GetPulseMasterSlaveMode(out ushort mode) {
            mode = 0; //init to default
            AEBusCmdData cmd = new AEBusCmdData((byte)172);  //AEBus Command = 172

            // Command 172 takes a 2-byte selector written with WriteShort. Selector 12 in
            // GetPulseSyncDelay is written with WriteUShort, and for that value the bytes are the
            // same.
            cmd.WriteShort(1);  //short = 1
            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            // The mode is cached in PulseMasterSlaveMode, but only when the read succeeds.
            PulseMasterSlaveMode = mode;
            return result;
        }

        /// <summary>
        /// AEBus command to get the Pulse Sync Output - 0 = off while in master mode / 1 = on while in master mode (default)
        /// </summary>
        /// <param name="onOff">VF500UHF/VF500L1 On or Off value for Pulse Sync Output</param>
        /// <returns>zero if successful, non-zero if failure</returns>
        public virtual int GetPulseSyncOutput(out ushort onOff) {
            onOff = 0;   //init to default
            AEBusCmdData cmd = new AEBusCmdData((byte)172);  //AEBus Command = 172

            cmd.WriteShort(2);  //short = 2
            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            onOff = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// AEBus command to get the pulse sync input delay
        /// </summary>
        /// <param name="delay">Sync delay in ussec</param>
        /// <returns>zero if successful, non-zero if failure</returns>
        public virtual int GetPulseSyncInputDelay(ref uint delay) {
            AEBusCmdData cmd = new AEBusCmdData((byte)172);

            cmd.WriteShort(4);
            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            delay = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// AEBus command to get the pulse memory mode
        /// </summary>
        /// <param name="mode"> 0 = internal memory, 1 = external Front Panel ON/OFF (Recipe pulsing modes only)</param>
        /// <returns>zero if successful, non-zero if failure</returns>
        public virtual int GetPulseMemoryMode(out ushort mode) {
            mode = 0; //init to default
            AEBusCmdData cmd = new AEBusCmdData((byte)172);  //AEBus Command = 172

            cmd.WriteShort(5);  //short = 5
            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// AEBus command to get the pulsing explicit enable mode
        /// </summary>
        /// <param name="mode"> mode</param>
        /// <returns>zero if successful, non-zero if failure</returns>
        public virtual int GetPulseExplicitEnableMode(out ushort mode) {
            mode = 0; //init to default
            AEBusCmdData cmd = new AEBusCmdData((byte)172);  //AEBus Command = 172

            cmd.WriteShort(6);  //short = 6
            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// AEBus command to get if generator is pulsing enabled
        /// </summary>
        /// <param name="enabled"> True if pulsing is enabled or the explicit signal high, otherwise false</param>
        /// <returns>zero if successful, non-zero if failure</returns>
        public virtual int GetPulseEnabled(out bool enabled) {
            enabled = false;  //init to default

            AEBusCmdData cmd = new AEBusCmdData((byte)172);  //AEBus Command = 172

            cmd.WriteShort(7);  //short = 7
            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            // ToBoolean reads a single byte, and any nonzero value counts as true.
            enabled = BitConverter.ToBoolean(cmd.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// AEBus command to get the pulsing pulse arc management mode
        /// </summary>
        /// <param name="mode">
        ///         0 = Pulsing without any ARC Shorting toggle
        ///         1 = Pulsing followed ARC Shorting toggle
        ///         2 = ON Cycle without Porch followed by ARC Shorting toggle</param>
        /// <returns>zero if successful, non-zero if failure</returns>
        public virtual int GetPulseArcManagementMode(out ushort mode) {
            mode = 0;  //init to default

            AEBusCmdData cmd = new AEBusCmdData((byte)172);  //AEBus Command = 172

            cmd.WriteShort(8);  //short = 8
            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            // The mode is cached in PulseArcMode, but only when the read succeeds.
            PulseArcMode = mode;
            return result;
        }

        /// <summary>
        /// AEBus command to get the pulse max on time
        /// </summary>
        /// <param name="time"> time in 10us resolution</param>
        /// <returns>zero if successful, non-zero if failure</returns>
        public virtual int GetSlaveMaxOnTime(ref uint time) {
            AEBusCmdData cmd = new AEBusCmdData((byte)172);  //AEBus Command = 172

            cmd.WriteShort(9);  //short = 9
            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            time = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return result;
        }

        /// <summary>
        /// AEBus command to get the pulse max on time for state 0 or 1
        /// </summary>
        /// <param name="state"> 0 = state 0, 1 = state 1</param>
        /// <param name="time"> time in 10us resolution</param>
        /// <returns>zero if successful, non-zero if failure</returns>
        public virtual int GetSlaveMaxOnTime(int state, ref uint time) {
            AEBusCmdData cmd = new AEBusCmdData((byte)172);  //AEBus Command = 172
            // State 0 sends selector 19. Every other state, including invalid ones, falls back to
            // 9, the same selector the overload without a state argument uses.
            if (state == 0) {
                cmd.WriteShort(19);  //short = 19 = state0
            } else {
                cmd.WriteShort(9);  //short = 9 = state1
            }

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            time = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// AEBus command to get the pulse sync output mode
        /// </summary>
        /// <param name="mode">0 = no delay in SYNC signal or 1 = Include delay in SYNC signal when ON.</param>
        /// <returns>zero if successful, non-zero if failure</returns>
        public virtual int GetPulseSyncOutputMode(out ushort mode) {
            mode = 0;  //init to default

            AEBusCmdData cmd = new AEBusCmdData((byte)172);  //AEBus Command = 172

            cmd.WriteShort(10);  //short = 10
            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// AEBus command to get the pulse sync duty cycle
        /// </summary>
        /// <param name="cycle">duty cucle in 0.1% resolution</param>
        /// <returns>zero if successful, non-zero if failure</returns>
        public virtual int GetPulseSlaveDutyCycle(ref uint cycle) {
            AEBusCmdData cmd = new AEBusCmdData((byte)172);  //AEBus Command = 172

            cmd.WriteShort(11);  //short = 11
            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            cycle = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// AEBus command to get the pulse sync delay
        /// </summary>
        /// <param name="state">0 for state 0, any other for configuration</param>
        /// <param name="delay">delay in ussec</param>
        /// <returns>zero if successful, non-zero if failure</returns>
        public virtual int GetPulseSyncDelay(int state, ref uint delay) {
            AEBusCmdData cmd = new AEBusCmdData((byte)172);  //AEBus Command = 172

            // State 0 sends 13, and any other value sends 12.
            if (state == 0) {
                cmd.WriteShort(13);  //short = 13 , state 0
            } else {
                cmd.WriteUShort(12);  //short = 12
            }

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            delay = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// AEBus command to get the minimum pulsing frequency
        /// </summary>
        /// <param name="frequency"> frequency in HZ</param>
        /// <returns>zero if successful, non-zero if failure</returns>
        public virtual int GetMinimumPulsingFrequency(out uint frequency) {
            frequency = 0;       //init to default

            AEBusCmdData cmd = new AEBusCmdData((byte)172);  //AEBus Command = 172

            cmd.WriteShort(14);  //short = 14
            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// AEBus command to get the maximum pulsing frequency
        /// </summary>
        /// <param name="frequency"> frequency in HZ</param>
        /// <returns>zero if successful, non-zero if failure</returns>
        public virtual int GetMaximumPulsingFrequency(out uint frequency) {
            frequency = 0;       //init to default

            AEBusCmdData cmd = new AEBusCmdData((byte)172);  //AEBus Command = 172

            cmd.WriteShort(15);  //short = 15
            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// AEBus command to get the minimum duty cycle
        /// </summary>
        /// <param name="dutyCycle">The min duty cycle</param>
        /// <returns>zero if successful, non-zero if failure</returns>
        public virtual int GetMinimumDutyCycle(out ushort dutyCycle) {
            dutyCycle = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)172);  //AEBus Command = 172

            cmd.WriteShort(16);  //short = 16
            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            dutyCycle = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// AEBus command to get the maximum duty cycle
        /// </summary>
        /// <param name="dutyCycle">The max duty cycle</param>
        /// <returns>zero if successful, non-zero if failure</returns>
        public virtual int GetMaximumDutyCycle(out ushort dutyCycle) {
            dutyCycle = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)172);  //AEBus Command = 172

            cmd.WriteShort(17);  //short = 17
            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            dutyCycle = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        /// <summary>
        /// AEBus command to get the pulsing sync input fault timeout value
        /// </summary>
        /// <param name="timeout">Pulsing Sync input fault timeout.</param>
        /// <returns>zero if successful, non-zero if failure</returns>
        public virtual int GetPulseSyncInputFaultTimeout(ref ushort timeout) {
            AEBusCmdData cmd = new AEBusCmdData((byte)172);  //AEBus Command = 172

            cmd.WriteShort(18);  //short = 18

            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;

            timeout = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }

        #endregion pulsing commands

        #region Power Commands

        /// <summary>
        /// AEBus Command for get power dissipation
        /// </summary>
        /// <param name="dissipation">The live dissipation value</param>
        /// <returns>zero if successful, non-zero if failure</returns>
        public virtual int GetPowerDissipation(ref ushort dissipation) {
            AEBusCmdData cmd = new AEBusCmdData((byte)173);   //AEBus Command ='s 173
            int result = Comm.Execute(cmd, true);
            if (result != 0) return result;
            // The reply is read as a 2-byte ushort at offset 0, so values above 65535 cannot be
            // represented.
            dissipation = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }
        #endregion Power Commands
    }
}
