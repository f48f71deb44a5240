/*
 * Gives this device class its live readbacks, its FastDAQ scope channels and a set of setters that
 * each send one command to the unit. The Monitor getters copy values out of the shared Snapshot
 * dictionary and return 0, or -1 when a key is absent. SetupFastDAQVariables sizes its scope
 * levels from MaxPower and the frequency limits, and ties each channel to a fetcher that pulls
 * pages through GetFastDAQData and may rescale the raw words in place. Each setter builds an
 * AEBusCmdData packet, sends it with Comm.Execute, and, for some setters, copies the value into a
 * cached property only when the error code is 0. Because SetUserPowerLimit writes MaxPower,
 * rerunning the FastDAQ setup after it can yield a different power level count.
 */
#region Using Statements

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using AECommLibrary;

using VFP.Properties;
using VFP;
using VFP.Devices;
using VFP.Forms;
using VFP.Forms.Configuration;
using VFP.Forms.Technical;
using VFP.Forms.Monitor;
using VFP.Forms.Logging;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.SmithChart;
using VFP.Forms.DataLogging;
using VFP.Forms.AutoRun;
using VFP.Forms.Statistics;
using VFP.Forms.FastDAQ;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Lib;
using VFP.Tools;

#endregion

#region Product Specific Using Statements

using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.SweepLog;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CurrentRegulationMode;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.SpecialAlgorithms;
using VFP.Forms.Configuration.SyncTech;

#endregion

namespace VFP.Devices
{
    partial class Device_7434761_A00 : AEDevice,
        IPowerOnOff,
        IPhaseAngleMode,
        IFrequencyReadoutSingleDualPulsing,
        IPhaseReadoutSingleDualPulsingTuningPlane,
        IPowerReadoutDualPulsingDeliveredOnlyCurrentRegulation164,
        IPowerReadoutDualPulsingDeliveredOnly,
        IOutputVoltageCurrentDualPulsingTuningPlaneControl,
        IRegulationModeMultiLevelPulsing,
        IRegulationMode,
        IControlMode,
        ISetpoint,
        ISetpointPowerAndCurrentDualLevelPulsingCurrentRegulation,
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
        IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegModeIgnitionOvercurrent,
        IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegMode,
        IPowerLimitsCorrectionCoeffUserMemoryMode,
        IPowerLimitsCorrectionCoeff,
        IPowerLimits,
        ISetpointRampingDLPCurrentRegModeControl,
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
        ICurrentRegModeIgnition,
        ILowRealImpedance,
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
        IPulseModulation,
        IFastIgnitionTuningStepBounds,
        IFastIgnitionTuning,
        IFastIgnition,
        IFrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsing,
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
        IModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngle,
        IModelBasedMultiLevelPulsingDetuneTenthsIgnition,
        IModelBasedMultiLevelPulsingDetuneTenths,
        IModelBasedMultiLevelPulsing,
        IModelBasedPhaseAngleThreshold,
        IModelBasedMultiLevelPulsingAE,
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
        ITemporaryPINEdit,
        IPINEdit,
        ILoopOperation,
        IDACSlider,
        IMotherboardOnboardADC,
        IMainBoostADC,
        IBuckADC,
        IRFControlADC,
        IMeasurementData,
        IMeasurementCorrectionFactorsDynamic,
        IPhaseAngleFET,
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
        IRegisterEditorDualPulsing,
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
        #region Main View

        #region Digital Readbacks

        // Reads the DC voltage readback from the snapshot, or returns -1 and leaves value
        // unchanged when the snapshot has no such entry.
        public virtual int MonitorGetDCVoltage(ref float value)
        {
            // The key check stops the indexer from throwing when the snapshot has not yet been
            // filled for this variable.
            if (Snapshot.ContainsKey(SnapshotVars.DCVoltage))
            {
                // Unlike the other readbacks, which decode a float, this one decodes a 16-bit
                // signed integer from the first two bytes and widens it to float; a stored value
                // of 0xFF38 becomes -200.0.
                value = BitConverter.ToInt16(Snapshot[SnapshotVars.DCVoltage], 0);
                return 0;
            }
            // -1 is the failure code shared by every Monitor getter here; 0 means value was
            // written.
            return -1;
        }

        // Decodes the output voltage as a 4-byte single-precision float starting at offset 0 of
        // the snapshot entry.
        public virtual int MonitorGetOutputVoltage(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.OutputVoltage))
            {
                // The entry must hold at least four bytes, or BitConverter.ToSingle throws.
                value = BitConverter.ToSingle(Snapshot[SnapshotVars.OutputVoltage], 0);
                return 0;
            }
            return -1;
        }

        // Same lookup as the voltage getter, for output current, with the same 0 / -1 return
        // convention.
        public virtual int MonitorGetOutputCurrent(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.OutputCurrent))
            {
                value = BitConverter.ToSingle(Snapshot[SnapshotVars.OutputCurrent], 0);
                return 0;
            }
            return -1;
        }

        // Reads the state-0 copy of the output voltage, which is kept under its own snapshot key
        // apart from the plain OutputVoltage entry.
        public virtual int MonitorGetOutputVoltageState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0OutputVoltage))
            {
                value = BitConverter.ToSingle(Snapshot[SnapshotVars.State0OutputVoltage], 0);
                return 0;
            }
            return -1;
        }

        // State-0 counterpart of the output current getter, also decoded as a float.
        public virtual int MonitorGetOutputCurrentState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0OutputCurrent))
            {
                value = BitConverter.ToSingle(Snapshot[SnapshotVars.State0OutputCurrent], 0);
                return 0;
            }
            return -1;
        }

        #endregion

        #region FastDAQ

        // Returns a fixed constant rather than a value read back from the unit, so every instance
        // reports the same number.
        public virtual int DDSClockFrequency
        {
            get { return 396000000; }
        }

        /// <summary>
        /// Establishes the FastDAQ system, starting with all the variables
        /// and continuing to whatever configuration this product differs by.
        /// </summary>
        protected override void SetupFastDAQVariables()
        {
            // First, clear the existing variables in case there's any overlay
            FastDAQVariables.Clear();

            /// Establish the scope levels for the various variable types
            // Power
            int numPowerLevels = 0;
            // Picks the first level from 0 to 19 whose ScopeLevelToValue times ten reaches twice
            // MaxPower; with MaxPower 3000 the loop stops at the first level whose value times ten
            // is 6000 or more, and if none qualifies the count ends at 20.
            for (; numPowerLevels < 20; ++numPowerLevels)
                if (ScopeTools.ScopeLevelToValue(numPowerLevels) * 10 >= (MaxPower * 2))
                    break;

            // Frequency
            uint frequencyRange = (MaxFrequency - MinFrequency) / 1000; // Range of frequencies, which will be used for the top-to-bottom span of the scope (kHz)
            // Both values are unsigned and divided with integer division, so with MinFrequency
            // 12,000,000 and MaxFrequency 14,000,000 the range is 2000 kHz and the offset is 12000
            // - 1000 = 11000 kHz; MinFrequency/1000 must be at least half the range or the
            // subtraction wraps around.
            uint frequencyCenter = (MinFrequency / 1000) - (frequencyRange / 2); // Frequency offset, giving us a system where spanning from this offset to that plus the Range spans the entire frequency range
            // Found the same way as the power levels, but measured against twice the frequency
            // range instead of twice MaxPower.
            int numFrequencyLevels = 0;
            for (; numFrequencyLevels < 20; ++numFrequencyLevels)
                if (ScopeTools.ScopeLevelToValue(numFrequencyLevels) * 10 >= (frequencyRange * 2))
                    break;

            /////////////////////////////////////////////////////////////////
            // FastDAQ Variables - Modifcations
            //
            // A) Tie in waveform to function to poll with
            // B) Scale and Levels (Scale in terms of new unit and level of magnitude in terms of new unit)

            // Output Power
            if (Features.HALO)
            {
                // With HALO the channel is declared float because GetOutputPowerFastDAQ converts
                // the samples to floats in that case; the two branches also pass different lower
                // bounds to the constructor.
                FastDAQVariables.Add(new FastDAQVariable("Output Power", "Watts", 0, numPowerLevels,
                    GetOutputPowerFastDAQ,
                    typeof(float), // Result Type
                    Color.DarkBlue,
                    AxisSelection.Left,
                    0, 9,
                    0, 10000
                    ));
            }
            else
            {
                // Without HALO the fetcher leaves the samples as raw unsigned words, so the
                // channel is declared uint to match.
                FastDAQVariables.Add(new FastDAQVariable("Delivered Power", "Watts", 0, numPowerLevels,
                    GetOutputPowerFastDAQ,
                    typeof(uint), // Result Type
                    Color.DarkBlue,
                    AxisSelection.Left,
                    -1, 9,
                    -5000, 10000
                    ));
            }

            // Output Current (3)
            FastDAQVariables.Add(new FastDAQVariable("Output Current", "Amps", 0, 3,
                GetOutputCurrentFastDAQ,
                typeof(float), // Result Type
                Color.DarkGoldenrod,
                AxisSelection.Left,
                -4, 9,
                0, 10000
                ));

            // Frequency
            FastDAQVariables.Add(new FastDAQVariable("Frequency", "kHz", frequencyCenter,
                numFrequencyLevels,
                GetFrequencyFastDAQ,
                typeof(uint), // Result Type
                Color.DarkGreen,
                AxisSelection.Left,
                0, 12,
                0, 100000
                ));

            // Output Voltage (6)
            FastDAQVariables.Add(new FastDAQVariable("Output Voltage", "Volts", 0, 6,
                GetOutputVoltageFastDAQ,
                typeof(float),
                Color.DarkViolet,
                AxisSelection.Right,
                -4, 9,
                0, 10000
                ));

            // Output Phase (1)
            FastDAQVariables.Add(new FastDAQVariable("Output Phase", "", -10, 1,
                GetOutputPhaseFastDAQ,
                typeof(float), // Result Type
                Color.DarkRed,
                AxisSelection.Right,
                -4, 5,
                -200, 200
                ));
        }

        // Fetches a page of FastDAQ channel 0x01; maxPage is filled in by GetFastDAQData, and with
        // HALO each 4-byte word is rewritten in place as a float equal to the raw count divided by
        // 10.
        public virtual int GetOutputPowerFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            // GetFastDAQData's result is passed back unchanged, so a nonzero value from it reaches
            // the caller as is.
            int success = GetFastDAQData(0x01, page, ref data, ref maxPage);
            // Rescaling only happens on success, so a failed read leaves the buffer as
            // GetFastDAQData left it.
            if (success == 0)
                if (Features.HALO)
                    for (int index = 0; index < data.Length; index += 4) // If Halo, convert to floats for proper resolution of delivered power
                        Array.Copy(BitConverter.GetBytes(((float)BitConverter.ToUInt32(data, index)) / 10), 0, data, index, 4);

            // A raw word of 12345 comes back as the float 1234.5; the buffer length must be a
            // multiple of four or the last ToUInt32 call throws.
            return success;
        }

        // Fetches channel 0x02 and converts each raw unsigned word into a float equal to the count
        // divided by 100, matching the float type declared for Output Current.
        public virtual int GetOutputCurrentFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            int success = GetFastDAQData(0x02, page, ref data, ref maxPage);
            // The conversion runs whatever GetFastDAQData returned; a raw word of 1234 becomes
            // 12.34f, written back over the same four bytes.
            for (int index = 0; index < data.Length; index += 4) // Convert to floats
                Array.Copy(BitConverter.GetBytes(((float)BitConverter.ToUInt32(data, index)) / 100), 0, data, index, 4);

            return success;
        }

        // Channel 0x03 is handed back untouched, which fits the uint result type given to the
        // Frequency channel.
        public virtual int GetFrequencyFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            return GetFastDAQData(0x03, page, ref data, ref maxPage);
        }

        // Channel 0x04, scaled the same way as current: each raw word is divided by 100 and stored
        // back as float bits.
        public virtual int GetOutputVoltageFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            int success = GetFastDAQData(0x04, page, ref data, ref maxPage);
            // Each 4-byte slot is overwritten in place, so the buffer's length and page layout
            // stay the same after conversion.
            for (int index = 0; index < data.Length; index += 4) // Convert to floats
                Array.Copy(BitConverter.GetBytes(((float)BitConverter.ToUInt32(data, index)) / 100), 0, data, index, 4);
            return success;
        }

        // Channel 0x05 is passed through with no conversion, so its bytes are handed over exactly
        // as GetFastDAQData returned them.
        public virtual int GetOutputPhaseFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            return GetFastDAQData(0x05, page, ref data, ref maxPage);
        }

        #endregion

        #endregion

        #region Factory View

        // Returns the backing list itself, not a copy, so a caller that changes it changes what
        // every later caller sees.
        public virtual List<Tuple<byte, string>> TimeBases
        {
            get { return timeBases; }
        }

        // Same as TimeBases: the stored list is shared with the caller.
        public virtual List<Tuple<string, byte>> LoggingEvents
        {
            get { return loggingEvents; }
        }

        #endregion

        #region Misc

        // Command 1 goes out with no payload; the error code from Comm.Execute is the result.
        public virtual int Off()
        {
            AEBusCmdData cmd = new AEBusCmdData(1);
            int errorCode = Comm.Execute(cmd, true);
            return errorCode;
        }

        // Command 2, also with no payload.
        public virtual int On()
        {
            AEBusCmdData cmd = new AEBusCmdData(2);
            int errorCode = Comm.Execute(cmd, true);
            return errorCode;
        }

        // Command 3 with a single mode byte; the cached RegulationMode is only updated when the
        // unit accepts the command.
        public virtual int SetRegulationMode(byte mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(3);
            cmd.WriteByte(mode);
            int errorCode = Comm.Execute(cmd, true);
            if (errorCode == 0)
                RegulationMode = mode;
            return errorCode;
        }

        // Uses command 3 with a state byte before the mode: state 0 sends 2, state 1 sends 1 and
        // any other state sends 0, so state 0 with mode 6 sends the bytes 2 then 6.
        public virtual int SetRegulationMode(int state, byte mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(3);
            if (state == 0)
                cmd.WriteByte(2);
            else if (state == 1)
                cmd.WriteByte(1);
            else
                cmd.WriteByte(0);
            // The mode byte must follow the state byte; the unit reads them in that order.
            cmd.WriteByte(mode);
            int errorCode = Comm.Execute(cmd, true);
            // On success state 0 updates State0RegulationMode and every other state, not only 1,
            // updates RegulationMode.
            if (errorCode == 0)
                if (state == 0)
                    State0RegulationMode = mode;
                else
                    RegulationMode = mode;
            return errorCode;
        }

        // Command 4 with a 16-bit limit; on success MaxPower is replaced, which later changes the
        // power level count worked out in SetupFastDAQVariables.
        public virtual int SetUserPowerLimit(ushort limit)
        {
            AEBusCmdData cmd = new AEBusCmdData(4);
            cmd.WriteUShort(limit);
            int errorCode = Comm.Execute(cmd, true);
            if (errorCode == 0)
                MaxPower = limit;
            return errorCode;
        }

        // Command 5; ReflectedPowerLimit is cached only on a zero error code.
        public virtual int SetUserReflectedLimit(ushort limit)
        {
            AEBusCmdData cmd = new AEBusCmdData(5);
            cmd.WriteUShort(limit);
            int errorCode = Comm.Execute(cmd, true);
            if (errorCode == 0)
                ReflectedPowerLimit = limit;
            return errorCode;
        }

        // Command 6 with the limit, and no property is updated here whatever the result.
        public virtual int SetUserExternalFeedbackLimit(ushort limit)
        {
            AEBusCmdData cmd = new AEBusCmdData(6);
            cmd.WriteUShort(limit);
            int errorCode = Comm.Execute(cmd, true);
            return errorCode;
        }

        // Asks the user whether network settings should also be restored before sending command 7;
        // Yes sends 1, No sends 0, and Cancel or any other answer returns 0 without sending, which
        // the caller cannot tell apart from success.
        public virtual int RestoreFactoryDefaults()
        {
            AEBusCmdData cmd = new AEBusCmdData(7);
            DialogResult res = AEMessageBox.Show(MessageStrings.RESTORE_FACTORY_NETWORK_SETTINGS, MessageButtons.YesNoCancel, MessageBoxIcon.None);
            if (res == DialogResult.Yes)
                cmd.WriteShort(1);
            else if (res == DialogResult.No)
                cmd.WriteShort(0);
            else
                return 0; // User has cancelled
            // The command is only built into a send after the dialog, so closing the dialog never
            // reaches the device.
            int errorCode = Comm.Execute(cmd, true);
            if (0 == errorCode)
            {
                // OnResetting runs before the success box is shown, so its handlers see the reset
                // before the user is told.
                OnResetting();
                AEMessageBox.Show(MessageStrings.RESTORE_FACTORY_SUCCESS, MessageButtons.OK, MessageBoxIcon.None);
            }
            return errorCode;
        }

        // Command 8 with only a 16-bit setpoint, unlike the two overloads below, which add a state
        // byte and a selector.
        public virtual int SetSetpoint(ushort setpoint)
        {
            AEBusCmdData cmd = new AEBusCmdData(8);
            cmd.WriteUShort(setpoint);
            int errorCode = Comm.Execute(cmd, true);
            return errorCode;
        }

        // Command 8 with a state byte first: state 0 sends 3, state 1 sends 2 and any other sends
        // 1; note this mapping differs from SetRegulationMode's.
        public virtual int SetSetpoint(int state, uint setpoint)
        {
            AEBusCmdData cmd = new AEBusCmdData(8);
            if (state == 0)
                cmd.WriteByte(3);
            else if (state == 1)
                cmd.WriteByte(2);
            else
                cmd.WriteByte(1);
            // Selector 0x02 is what sets this overload apart from SetCurrentSetpoint, which sends
            // 0x03 in the same slot.
            cmd.WriteByte(0x02);
            // State 1 with setpoint 500 yields the payload 2, 0x02, then 500 as a 32-bit unsigned
            // value.
            cmd.WriteUInt(setpoint);
            int errorCode = Comm.Execute(cmd, true);
            return errorCode;
        }

        // Same layout and state mapping as SetSetpoint(int, uint), but with selector 0x03 after
        // the state byte.
        public virtual int SetCurrentSetpoint(int state, uint setpoint)
        {
            AEBusCmdData cmd = new AEBusCmdData(8);
            if (state == 0)
                cmd.WriteByte(3);
            else if (state == 1)
                cmd.WriteByte(2);
            else
                cmd.WriteByte(1);
            cmd.WriteByte(0x03);
            cmd.WriteUInt(setpoint);
            int errorCode = Comm.Execute(cmd, true);
            return errorCode;
        }

        // Command 9 sends the value followed by a zero byte that the existing comment labels as
        // external feedback; MaxExternalLimit is cached on success.
        public virtual int SetMaxExternalFeedbackValue(ushort value)
        {
            AEBusCmdData cmd = new AEBusCmdData(9);
            cmd.WriteUShort(value);
            cmd.WriteByte(0); // External Feedback
            int errorCode = Comm.Execute(cmd, true);
            if (errorCode == 0)
                MaxExternalLimit = value;
            return errorCode;
        }

        // Command 14 with the mode byte; unlike SetRegulationMode, nothing is cached locally.
        public virtual int SetControlMode(byte mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(14);
            cmd.WriteByte(mode);
            int errorCode = Comm.Execute(cmd, true);
            return errorCode;
        }


        #endregion

        #region Recipes

        // Every recipe setter uses command 21 with a four-byte header of recipe, level, step and
        // field, then a 32-bit value; this one sends recipe, 0, 0, 0 to set the step count.
        public virtual int SetRecipeNumSteps(byte recipe, int NumSteps)
        {
            AEBusCmdData cmd = new AEBusCmdData(21);
            cmd.WriteByte(recipe);
            cmd.WriteByte(0x00);
            cmd.WriteByte(0x00);
            cmd.WriteByte(0x00);
            cmd.WriteInt(NumSteps);
            int errorCode = Comm.Execute(cmd, true);
            return errorCode;
        }

        // Recipe-level header again, with field 1 in place of 0 to select iterations.
        public virtual int SetRecipeNumIterations(byte recipe, int iterations)
        {
            AEBusCmdData cmd = new AEBusCmdData(21);
            cmd.WriteByte(recipe);
            cmd.WriteByte(0x00);
            cmd.WriteByte(0x00);
            cmd.WriteByte(0x01);
            cmd.WriteInt(iterations);
            int errorCode = Comm.Execute(cmd, true);
            return errorCode;
        }

        // Step-level fields use 0x01 as the second byte and the step index as the third; field 0
        // is the step type.
        public virtual int SetRecipeStepType(byte recipe, byte step, int stepType)
        {
            AEBusCmdData cmd = new AEBusCmdData(21);
            cmd.WriteByte(recipe);
            cmd.WriteByte(0x01);
            cmd.WriteByte(step);
            cmd.WriteByte(0x00);
            cmd.WriteInt(stepType);
            int errorCode = Comm.Execute(cmd, true);
            return errorCode;
        }

        // Step field 1 carries the duration as a signed 32-bit value.
        public virtual int SetRecipeStepDuration(byte recipe, byte step, int duration)
        {
            AEBusCmdData cmd = new AEBusCmdData(21);
            cmd.WriteByte(recipe);
            cmd.WriteByte(0x01);
            cmd.WriteByte(step);
            cmd.WriteByte(0x01);
            cmd.WriteInt(duration);
            int errorCode = Comm.Execute(cmd, true);
            return errorCode;
        }

        // Step field 2 holds the setpoint; this overload always uses level byte 0x01.
        public virtual int SetRecipeStepSetpoint(byte recipe, byte step, int setpoint)
        {
            AEBusCmdData cmd = new AEBusCmdData(21);
            cmd.WriteByte(recipe);
            cmd.WriteByte(0x01);
            cmd.WriteByte(step);
            cmd.WriteByte(0x02);
            cmd.WriteInt(setpoint);
            int errorCode = Comm.Execute(cmd, true);
            return errorCode;
        }

        // The state overloads choose the level byte: state 0 sends 0x02 and any other state sends
        // 0x01, so calling this with state 1 sends the same bytes as the overload without state.
        public virtual int SetRecipeStepSetpoint(byte recipe, byte step, int state, int setpoint)
        {
            AEBusCmdData cmd = new AEBusCmdData(21);
            cmd.WriteByte(recipe);
            if (state == 0)
                cmd.WriteByte(0x02);
            else
                cmd.WriteByte(0x01);
            cmd.WriteByte(step);
            cmd.WriteByte(0x02);
            cmd.WriteInt(setpoint);
            int errorCode = Comm.Execute(cmd, true);
            return errorCode;
        }

        // Step field 3 is the ramp mode, with the same header layout as the other step fields.
        public virtual int SetRecipeStepRampMode(byte recipe, byte step, int rampMode)
        {
            AEBusCmdData cmd = new AEBusCmdData(21);
            cmd.WriteByte(recipe);
            cmd.WriteByte(0x01);
            cmd.WriteByte(step);
            cmd.WriteByte(0x03);
            cmd.WriteInt(rampMode);
            int errorCode = Comm.Execute(cmd, true);
            return errorCode;
        }

        // Field 3 with the state-dependent level byte; 0x02 only for state 0.
        public virtual int SetRecipeStepRampMode(byte recipe, byte step, int state, int rampMode)
        {
            AEBusCmdData cmd = new AEBusCmdData(21);
            cmd.WriteByte(recipe);
            if (state == 0)
                cmd.WriteByte(0x02);
            else
                cmd.WriteByte(0x01);
            cmd.WriteByte(step);
            cmd.WriteByte(0x03);
            cmd.WriteInt(rampMode);
            int errorCode = Comm.Execute(cmd, true);
            return errorCode;
        }

        // Step field 4 sends the ramp rate.
        public virtual int SetRecipeStepRampRate(byte recipe, byte step, int rampRate)
        {
            AEBusCmdData cmd = new AEBusCmdData(21);
            cmd.WriteByte(recipe);
            cmd.WriteByte(0x01);
            cmd.WriteByte(step);
            cmd.WriteByte(0x04);
            cmd.WriteInt(rampRate);
            int errorCode = Comm.Execute(cmd, true);
            return errorCode;
        }

        // State version of field 4; the header order recipe, level, step, field must not change.
        public virtual int SetRecipeStepRampRate(byte recipe, byte step, int state, int rampRate)
        {
            AEBusCmdData cmd = new AEBusCmdData(21);
            cmd.WriteByte(recipe);
            if (state == 0)
                cmd.WriteByte(0x02);
            else
                cmd.WriteByte(0x01);
            cmd.WriteByte(step);
            cmd.WriteByte(0x04);
            cmd.WriteInt(rampRate);
            int errorCode = Comm.Execute(cmd, true);
            return errorCode;
        }

        // Step field 5 sends the frequency mode.
        public virtual int SetRecipeStepFreqMode(byte recipe, byte step, int freqMode)
        {
            AEBusCmdData cmd = new AEBusCmdData(21);
            cmd.WriteByte(recipe);
            cmd.WriteByte(0x01);
            cmd.WriteByte(step);
            cmd.WriteByte(0x05);
            cmd.WriteInt(freqMode);
            int errorCode = Comm.Execute(cmd, true);
            return errorCode;
        }

        // Field 5 with the level byte chosen by state as in the other state overloads.
        public virtual int SetRecipeStepFreqMode(byte recipe, byte step, int state, int freqMode)
        {
            AEBusCmdData cmd = new AEBusCmdData(21);
            cmd.WriteByte(recipe);
            if (state == 0)
                cmd.WriteByte(0x02);
            else
                cmd.WriteByte(0x01);
            cmd.WriteByte(step);
            cmd.WriteByte(0x05);
            cmd.WriteInt(freqMode);
            int errorCode = Comm.Execute(cmd, true);
            return errorCode;
        }

        // Step field 6 sends the frequency value as a signed int.
        public virtual int SetRecipeStepFrequency(byte recipe, byte step, int frequency)
        {
            AEBusCmdData cmd = new AEBusCmdData(21);
            cmd.WriteByte(recipe);
            cmd.WriteByte(0x01);
            cmd.WriteByte(step);
            cmd.WriteByte(0x06);
            cmd.WriteInt(frequency);
            int errorCode = Comm.Execute(cmd, true);
            return errorCode;
        }

        // State version of field 6, the last field selector used in this file.
        public virtual int SetRecipeStepFrequency(byte recipe, byte step, int state, int frequency)
        {
            AEBusCmdData cmd = new AEBusCmdData(21);
            cmd.WriteByte(recipe);
            if (state == 0)
                cmd.WriteByte(0x02);
            else
                cmd.WriteByte(0x01);
            cmd.WriteByte(step);
            cmd.WriteByte(0x06);
            cmd.WriteInt(frequency);
            int errorCode = Comm.Execute(cmd, true);
            return errorCode;
        }

        #endregion // Recipes

        #region Pulsing

        // Pulsing setters all use command 26 with a 16-bit subcommand first; 16-bit values are
        // followed by a zero short, so subcommand, value and padding make six bytes, and on
        // success PulseMasterSlaveMode is cached.
        public virtual int SetPulseMasterSlaveMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(26);
            cmd.WriteShort(0x01);
            cmd.WriteUShort(mode);
            cmd.WriteShort(0x00);
            int errorCode = Comm.Execute(cmd, true);
            if (errorCode == 0)
                PulseMasterSlaveMode = mode;
            return errorCode;
        }

        // Subcommand 0x02 with the same value-then-zero-padding layout.
        public virtual int SetPulseSyncOutput(ushort onOff)
        {
            AEBusCmdData cmd = new AEBusCmdData(26);
            cmd.WriteShort(0x02);
            cmd.WriteUShort(onOff);
            cmd.WriteShort(0x00);
            int errorCode = Comm.Execute(cmd, true);
            return errorCode;
        }

        // Subcommand 0x04 takes a 32-bit delay and no padding, so the payload is again 2 + 4 = 6
        // bytes.
        public virtual int SetPulseSyncInputDelay(uint delay)
        {
            AEBusCmdData cmd = new AEBusCmdData(26);
            cmd.WriteShort(0x04);
            cmd.WriteUInt(delay);
            int errorCode = Comm.Execute(cmd, true);
            return errorCode;
        }

        // Subcommand 0x05, padded like the other 16-bit settings.
        public virtual int SetPulseMemoryMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(26);
            cmd.WriteShort(0x05);
            cmd.WriteUShort(mode);
            cmd.WriteShort(0x00);
            int errorCode = Comm.Execute(cmd, true);
            return errorCode;
        }

        // Subcommand 0x06; nothing is cached after the send.
        public virtual int SetPulseExplicitEnableMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(26);
            cmd.WriteUShort(0x06);
            cmd.WriteUShort(mode);
            cmd.WriteShort(0x00);
            int errorCode = Comm.Execute(cmd, true);
            return errorCode;
        }

        // Subcommand 0x07; Convert.ToUInt16 turns true into 1 and false into 0.
        public virtual int SetPulseEnabled(bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(26);
            cmd.WriteUShort(0x07);
            cmd.WriteUShort(Convert.ToUInt16(enabled));
            cmd.WriteShort(0x00);
            int errorCode = Comm.Execute(cmd, true);
            return errorCode;
        }

        // Subcommand 0x08; PulseArcMode is cached only when the send succeeds.
        public virtual int SetPulseArcManagementMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(26);
            cmd.WriteShort(0x08);
            cmd.WriteUShort(mode);
            cmd.WriteShort(0x00);
            int errorCode = Comm.Execute(cmd, true);
            if (errorCode == 0)
                PulseArcMode = mode;
            return errorCode;
        }

        // Subcommand 0x09 with a 32-bit time and no padding.
        public virtual int SetSlaveMaxOnTime(uint time)
        {
            AEBusCmdData cmd = new AEBusCmdData(26);
            cmd.WriteShort(0x09);
            cmd.WriteUInt(time);
            int errorCode = Comm.Execute(cmd, true);
            return errorCode;
        }

        // State 0 uses subcommand 0x13 and any other state uses 0x09, so a nonzero state sends the
        // same bytes as the overload above.
        public virtual int SetSlaveMaxOnTime(int state, uint time)
        {
            AEBusCmdData cmd = new AEBusCmdData(26);
            if (state == 0)
                cmd.WriteShort(0x13);
            else
                cmd.WriteShort(0x09);
            cmd.WriteUInt(time);
            int errorCode = Comm.Execute(cmd, true);
            return errorCode;
        }

        // Subcommand 0x0A with the mode and a zero pad, keeping the six-byte layout.
        public virtual int SetPulseSyncOutputMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(26);
            cmd.WriteUShort(0x0A);
            cmd.WriteUShort(mode);
            cmd.WriteUShort(0x00);
            int errorCode = Comm.Execute(cmd, true);
            return errorCode;
        }

        #endregion // Pulsing
    }
}
