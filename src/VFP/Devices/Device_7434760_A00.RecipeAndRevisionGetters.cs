/*
 * Reads recipe, measurement, latch, EEPROM, pulsing and firmware-revision data from the generator
 * over the AE Bus for this partial device class. Every method follows the same path: it builds an
 * AEBusCmdData for one command byte, appends selector bytes that pick the sub-item, runs the
 * request through Comm.Execute, and on a zero result decodes ReceivedData into the caller's ref or
 * out arguments. A nonzero result is returned at once, before any decoding, so callers must check
 * for 0 before trusting the outputs. Each request object is local, so the methods share no state
 * beyond Comm and can be called in any order.
 */
using System;
using VFP.Forms;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using AECommLibrary;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.IMD;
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
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.EEPROM;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.DataLogging;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.EasyButton;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration;

namespace VFP.Devices
{
    internal partial class Device_7434760_A00 : AEDevice,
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
        IExtendedPINReadOnly,
        IArcConfiguration,
        IArcConfigurationCustomExtended,
        IArcConfigurationCustom,
        IArcStatus,
        IArcStatusCumulativeOnly,
        ICexControl,
        IPulsingMode,
        IPulsingParametersTenthsSimultaneousSend,
        ISyncDelayDualPulsing,
        ISlaveDualPulsing,
        IPulsingOutput,
        IPulsingRamp,
        IPulseSyncOutputDelay3,
        IPulseSyncOutputDelay1,
        IPulseMeasurementDelaysFreqMode,
        IPulsingCapabilities,
        IMeasuredPulsingParametersPsyncBurstOutputDelays,
        IMeasuredPulsingParameters,
        IPulseWarningErrorThreshold,
        IPulseWarningFaultStatus,
        IPowerEdgeRampingDualPulsingOffState,
        IFrequencyEdgeRampingDualPulsing,
        IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime,
        IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing,
        IFastIgnitionTuningStepBoundsMultiLevelPulsing,
        IFastIgnitionTuningStepBounds,
        IFastIgnitionTuning,
        IFastIgnition,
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
        ISweepParametersGammaAvgMask,
        IConfigurableIgnitionMultiLevelPulsing,
        IContinuousSweep,
        IModelBasedMultiLevelPulsingSteadyStateThreshold,
        IModelBasedMultiLevelPulsing,
        IModelBasedMultiLevelPulsingAE,
        IUserReadbackFilterConfig,
        IUserCardLowScale,
        IPSyncInMultiplier,
        IDualPulsingParamConsolidated,
        ISetpointChangeMaskTime,
        IUnlockedFaultLatchState,
        IIMDControl,
        IDeviceConfig,
        ISyncTech,
        ISmithChart,
        ILogging,
        IMonitor,
        IStatisticsDisplay,
        IStatisticsParametersDualPulsingAcquisitionTimeWindow,
        IStatisticsParametersDualPulsingTimeWindow,
        IFastDAQThresholdTriggersDebug,
        IFastDAQThresholdTriggers,
        IFastDAQ,
        IPINEdit,
        IExtendedPINEdit,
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
        IBuckLEM,
        IPhaseOffsetCalibration,
        IOutputAmplitudeScaleFactor,
        IOutputPhaseCalibrationValue,
        IDCFaultLog,
        IMeasurementDelayTimeDualPulsing,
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
        #region FUNCTIONS

        // Fetches the raw SPI block selected by sub-byte 1 of command 181. On success the caller's
        // array is replaced by a new one, so the buffer passed in is never filled in place. On
        // failure it is left as it was.
        public virtual int GetSPIMainBoostADCData(ref byte[] data)
        {
            // Command 181 is shared by the three SPI getters below, and only the single selector
            // byte differs between them: 1 here, 3 for buck, 4 for RF control.
            AEBusCmdData busData = new AEBusCmdData((byte)181); // RAW SPI FLT DATA (FAULT LOG TABLE)
            busData.WriteByte(1); //MAIN_BOOST_CMD_DATA

            // A nonzero code is handed straight back, and data still refers to whatever the caller
            // passed, possibly null.
            int rtn = Comm.Execute(busData, true);
            if (rtn != 0) return rtn;

            // The array is sized from ReceivedDataLength rather than a fixed count, so its length
            // follows the device's reply. A zero-length reply yields an empty array, not null.
            data = new byte[busData.ReceivedDataLength];
            // Only the first ReceivedDataLength bytes are copied, so the returned array holds just
            // this reply.
            Array.Copy(busData.ReceivedData, data, data.Length);

            return rtn;
        }

        // Same request and copy pattern as the main boost getter, with selector 3 on command 181.
        // The caller's array is replaced only when Execute returns 0.
        public virtual int GetSPIBuckADCData(ref byte[] data)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)181); // RAW SPI FLT DATA (FAULT LOG TABLE)
            busData.WriteByte(3); //BUCK_CMD_DATA

            int rtn = Comm.Execute(busData, true);
            if (rtn != 0) return rtn;

            data = new byte[busData.ReceivedDataLength];
            Array.Copy(busData.ReceivedData, data, data.Length);

            return rtn;
        }

        // Same request and copy pattern as the other SPI getters, with selector 4 on command 181.
        // The result array's length equals the reply length.
        public virtual int GetSPIRFControlADCData(ref byte[] data)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)181); // RAW SPI FLT DATA (FAULT LOG TABLE)
            busData.WriteByte(4); //RF_CONTROL_CMD_DATA

            int rtn = Comm.Execute(busData, true);
            if (rtn != 0) return rtn;

            data = new byte[busData.ReceivedDataLength];
            Array.Copy(busData.ReceivedData, data, data.Length);

            return rtn;
        }

        // Reads four signed 32-bit values from command 182 with selector 0. On a nonzero return
        // all four ref arguments keep the values the caller supplied.
        public virtual int GetUncorrectedVoltageMeasurementData(ref Int32 reflectedQ, ref Int32 reflectedI, ref Int32 forwardQ, ref Int32 forwardI)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)182); // VOLTAGE MEASUREMENT DATA
            // Selectors 0, 1 and 2 on command 182 all return the same 16-byte layout, so these
            // three methods differ only in this byte.
            busData.WriteByte(0); //UNCORRECTED

            int rtn = Comm.Execute(busData, true);
            if (rtn != 0) return rtn;

            reflectedQ = BitConverter.ToInt32(busData.ReceivedData, 0);
            reflectedI = BitConverter.ToInt32(busData.ReceivedData, 4);
            forwardQ = BitConverter.ToInt32(busData.ReceivedData, 8);
            forwardI = BitConverter.ToInt32(busData.ReceivedData, 12);

            return rtn;
        }

        // Identical to the uncorrected read except for selector 1, and it decodes the same four
        // 4-byte fields at offsets 0, 4, 8 and 12.
        public virtual int GetCorrectedVoltageMeasurementData(ref Int32 reflectedQ, ref Int32 reflectedI, ref Int32 forwardQ, ref Int32 forwardI)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)182); // VOLTAGE MEASUREMENT DATA
            busData.WriteByte(1); //CORRECTED

            int rtn = Comm.Execute(busData, true);
            if (rtn != 0) return rtn;

            reflectedQ = BitConverter.ToInt32(busData.ReceivedData, 0);
            reflectedI = BitConverter.ToInt32(busData.ReceivedData, 4);
            forwardQ = BitConverter.ToInt32(busData.ReceivedData, 8);
            forwardI = BitConverter.ToInt32(busData.ReceivedData, 12);

            return rtn;
        }

        // Uses command 182 with selector 2 and decodes the reply into the same four reflected and
        // forward Q/I arguments, at the same offsets as the two voltage reads.
        public virtual int GetCorrectedPowerMeasurementData(ref Int32 reflectedQ, ref Int32 reflectedI, ref Int32 forwardQ, ref Int32 forwardI)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)182); // VOLTAGE MEASUREMENT DATA
            busData.WriteByte(2); //POWER MEASUREMENT

            int rtn = Comm.Execute(busData, true);
            if (rtn != 0) return rtn;

            reflectedQ = BitConverter.ToInt32(busData.ReceivedData, 0);
            reflectedI = BitConverter.ToInt32(busData.ReceivedData, 4);
            forwardQ = BitConverter.ToInt32(busData.ReceivedData, 8);
            forwardI = BitConverter.ToInt32(busData.ReceivedData, 12);

            return rtn;
        }

        // Reads a single register byte through command 183. Selector 0 picks the register, and the
        // LED panel getter below uses selector 1 on the same command.
        public virtual int GetUserCardOutputLatchData(ref byte data)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)183); // OUTPUT LATCH REG VALUE
            busData.WriteByte((byte)0); // USER_CARD_OUTPUT_LATCH_REG

            int rtn = Comm.Execute(busData, true);
            if (rtn != 0) return rtn;

            // Only the first reply byte is used, and any further bytes are ignored. An empty reply
            // would throw IndexOutOfRangeException here.
            data = busData.ReceivedData[0];

            return rtn;
        }

        // Same one-byte read as the user card latch getter, with selector 1 on command 183. On
        // failure data keeps the caller's value.
        public virtual int GetLEDPanelOutputLatchState(ref byte data)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)183); // OUTPUT LATCH REG VALUE
            busData.WriteByte((byte)1); // LED_PANEL_OUTPUT_LATCH_REG

            int rtn = Comm.Execute(busData, true);
            if (rtn != 0) return rtn;

            data = busData.ReceivedData[0];

            return rtn;
        }

        // All recipe getters send four bytes on command 188: the recipe number, a level selector,
        // a step index and a field index. Recipe-wide values use selector 0 with step 0, and this
        // one asks for field 0. The reply's first four bytes are read as an Int32.
        public virtual int GetRecipeNumSteps(byte recipe, ref Int32 steps)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)188); // GET RECIPE INFO
            busData.WriteByte(recipe);
            // Selector 0 means recipe-wide information, so the following step byte is sent as 0
            // and carries no step.
            busData.WriteByte(0); // NUMBER OF RECIPE STEPS
            busData.WriteByte(0);
            busData.WriteByte(0);

            //Execute AE Bus command
            int rtn = Comm.Execute(busData, true);
            if (rtn != 0) return rtn;

            // Interpret the received data array (V=4,b=107,Q=1)
            steps = BitConverter.ToInt32(busData.ReceivedData, 0);

            // Reached only after Execute returned 0, so steps has been overwritten. On any failure
            // the caller's value is untouched.
            return rtn;
        }

        // Same recipe-wide request as GetRecipeNumSteps, except that the last byte is 1 instead of
        // 0. For recipe 2 the request bytes are 02 00 00 01.
        public virtual int GetRecipeNumIterations(byte recipe, ref Int32 iterations)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)188); // GET RECIPE INFO
            busData.WriteByte(recipe);
            busData.WriteByte(0);
            busData.WriteByte(0);
            busData.WriteByte(1); // NUMBER OF RECIPE ITERATIONS

            //Execute AE Bus command
            int rtn = Comm.Execute(busData, true);
            if (rtn != 0) return rtn;

            // Interpret the received data array (V=4,b=107,Q=1)
            iterations = BitConverter.ToInt32(busData.ReceivedData, 0);

            return rtn;
        }

        // Per-step requests use selector 1 followed by the step index and a field code. Codes run
        // from 0 (type) through 6 (frequency) across the getters below, so for recipe 3, step 5
        // this method sends 03 01 05 00.
        public virtual int GetRecipeStepType(byte recipe, byte step, ref Int32 stepType)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)188); // GET RECIPE INFO
            busData.WriteByte(recipe);
            busData.WriteByte(1); // RECIPE STEP DEFINITION COMMAND
            busData.WriteByte(step);
            // Field code 0. Changing only this byte turns the request into one of the sibling step
            // getters.
            busData.WriteByte(0); // STEP TYPE

            //Execute AE Bus command
            int rtn = Comm.Execute(busData, true);
            if (rtn != 0) return rtn;

            // Interpret the received data array (V=4,b=111,Q=1)
            stepType = BitConverter.ToInt32(busData.ReceivedData, 0);

            return rtn;
        }

        // Same per-step request with field code 1. The reply's first four bytes become duration.
        public virtual int GetRecipeStepDuration(byte recipe, byte step, ref Int32 duration)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)188); // GET RECIPE INFO
            busData.WriteByte(recipe);
            busData.WriteByte(1); // RECIPE STEP DEFINITION COMMAND
            busData.WriteByte(step);
            busData.WriteByte(1); // STEP DURATION

            //Execute AE Bus command
            int rtn = Comm.Execute(busData, true);
            if (rtn != 0) return rtn;

            // Interpret the received data array (V=4,b=111,Q=1)
            duration = BitConverter.ToInt32(busData.ReceivedData, 0);

            return rtn;
        }

        // Single-level setpoint read: selector 1, the step, then field code 2. For recipe 1, step
        // 0 this sends 01 01 00 02.
        public virtual int GetRecipeStepSetpoint(byte recipe, byte step, ref Int32 setpoint)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)188); // GET RECIPE INFO
            busData.WriteByte(recipe);
            busData.WriteByte(1); // RECIPE STEP DEFINITION COMMAND
            busData.WriteByte(step);
            busData.WriteByte(2); // STEP SETPOINT

            //Execute AE Bus command
            int rtn = Comm.Execute(busData, true);
            if (rtn != 0) return rtn;

            // Interpret the received data array (V=4,b=111,Q=1)
            setpoint = BitConverter.ToInt32(busData.ReceivedData, 0);

            return rtn;
        }

        // Dual-level overload of the setpoint read. The selector byte depends on state, and the
        // rest of the request matches the single-level version.
        public virtual int GetRecipeStepSetpoint(byte recipe, byte step, int state, ref Int32 setpoint)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)188); // GET RECIPE INFO
            busData.WriteByte(recipe);
            // Only an exact match with DPOnOffState.Off picks selector 2. Every other int,
            // including values outside the enum, takes selector 1.
            if (state == (int)DPOnOffState.Off)
            {
                busData.WriteByte(2); // RECIPE PULSED LEVEL- DUAL PULSING
            }
            else
            {
                busData.WriteByte(1); // RECIPE ON LEVEL- DUAL PULSING
            }
            // With selector 1 the request is byte-for-byte the same as the single-level overload,
            // so a non-Off state returns the same value as GetRecipeStepSetpoint(recipe, step).
            busData.WriteByte(step);
            busData.WriteByte(2); // STEP SETPOINT

            //Execute AE Bus command
            int rtn = Comm.Execute(busData, true);
            if (rtn != 0) return rtn;

            // Interpret the received data array (V=4,b=111,Q=1)
            setpoint = BitConverter.ToInt32(busData.ReceivedData, 0);

            return rtn;
        }

        // Single-level ramp mode read, using field code 3 with selector 1.
        public virtual int GetRecipeStepRampMode(byte recipe, byte step, ref Int32 rampMode)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)188); // GET RECIPE INFO
            busData.WriteByte(recipe);
            busData.WriteByte(1); // RECIPE STEP DEFINITION COMMAND
            busData.WriteByte(step);
            busData.WriteByte(3); // STEP RAMP MODE

            //Execute AE Bus command
            int rtn = Comm.Execute(busData, true);
            if (rtn != 0) return rtn;

            // Interpret the received data array (V=4,b=111,Q=1)
            rampMode = BitConverter.ToInt32(busData.ReceivedData, 0);

            return rtn;
        }

        // Dual-level ramp mode read. state equal to DPOnOffState.Off sends selector 2, and any
        // other value sends selector 1, which matches the single-level overload.
        public virtual int GetRecipeStepRampMode(byte recipe, byte step, int state, ref Int32 rampMode)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)188); // GET RECIPE INFO
            busData.WriteByte(recipe);
            if (state == (int)DPOnOffState.Off)
            {
                busData.WriteByte(2); // RECIPE PULSED LEVEL- DUAL PULSING
            }
            else
            {
                busData.WriteByte(1); // RECIPE ON LEVEL- DUAL PULSING
            }
            busData.WriteByte(step);
            busData.WriteByte(3); // STEP RAMP MODE

            //Execute AE Bus command
            int rtn = Comm.Execute(busData, true);
            if (rtn != 0) return rtn;

            // Interpret the received data array (V=4,b=111,Q=1)
            rampMode = BitConverter.ToInt32(busData.ReceivedData, 0);

            return rtn;
        }

        // Single-level ramp rate read, using field code 4. As in every getter here, the output is
        // written only after a zero return.
        public virtual int GetRecipeStepRampRate(byte recipe, byte step, ref Int32 rampRate)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)188); // GET RECIPE INFO
            busData.WriteByte(recipe);
            busData.WriteByte(1); // RECIPE STEP DEFINITION COMMAND
            busData.WriteByte(step);
            busData.WriteByte(4); // STEP RAMP RATE

            //Execute AE Bus command
            int rtn = Comm.Execute(busData, true);
            if (rtn != 0) return rtn;

            // Interpret the received data array (V=4,b=111,Q=1)
            rampRate = BitConverter.ToInt32(busData.ReceivedData, 0);

            return rtn;
        }

        // Dual-level ramp rate read. The selector follows the same Off-versus-other rule as the
        // other state overloads, and the field code is 4.
        public virtual int GetRecipeStepRampRate(byte recipe, byte step, int state, ref Int32 rampRate)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)188); // GET RECIPE INFO
            busData.WriteByte(recipe);
            if (state == (int)DPOnOffState.Off)
            {
                busData.WriteByte(2); // RECIPE PULSED LEVEL- DUAL PULSING
            }
            else
            {
                busData.WriteByte(1); // RECIPE ON LEVEL- DUAL PULSING
            }
            busData.WriteByte(step);
            busData.WriteByte(4); // STEP RAMP RATE

            //Execute AE Bus command
            int rtn = Comm.Execute(busData, true);
            if (rtn != 0) return rtn;

            // Interpret the received data array (V=4,b=111,Q=1)
            rampRate = BitConverter.ToInt32(busData.ReceivedData, 0);

            return rtn;
        }

        // Single-level frequency mode read, using field code 5 with selector 1 and the given step.
        public virtual int GetRecipeStepFreqMode(byte recipe, byte step, ref Int32 freqMode)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)188); // GET RECIPE INFO
            busData.WriteByte(recipe);
            busData.WriteByte(1); // RECIPE STEP DEFINITION COMMAND
            busData.WriteByte(step);
            busData.WriteByte(5); // STEP FREQUENCY MODE

            //Execute AE Bus command
            int rtn = Comm.Execute(busData, true);
            if (rtn != 0) return rtn;

            // Interpret the received data array (V=4,b=111,Q=1)
            freqMode = BitConverter.ToInt32(busData.ReceivedData, 0);

            return rtn;
        }

        // Dual-level frequency mode read. For recipe 2, step 4 in the Off state the request is 02
        // 02 04 05, and in any other state it is 02 01 04 05.
        public virtual int GetRecipeStepFreqMode(byte recipe, byte step, int state, ref Int32 freqMode)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)188); // GET RECIPE INFO
            busData.WriteByte(recipe);
            if (state == (int)DPOnOffState.Off)
            {
                busData.WriteByte(2); // RECIPE PULSED LEVEL- DUAL PULSING
            }
            else
            {
                busData.WriteByte(1); // RECIPE ON LEVEL- DUAL PULSING
            }
            busData.WriteByte(step);
            busData.WriteByte(5); // STEP FREQUENCY MODE

            //Execute AE Bus command
            int rtn = Comm.Execute(busData, true);
            if (rtn != 0) return rtn;

            // Interpret the received data array (V=4,b=111,Q=1)
            freqMode = BitConverter.ToInt32(busData.ReceivedData, 0);

            return rtn;
        }

        // Single-level step frequency read, using field code 6, the highest code used by these
        // getters. The value comes back as a signed Int32 from reply offset 0.
        public virtual int GetRecipeStepFrequency(byte recipe, byte step, ref Int32 frequency)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)188); // GET RECIPE INFO
            busData.WriteByte(recipe);
            busData.WriteByte(1); // RECIPE STEP DEFINITION COMMAND
            busData.WriteByte(step);
            busData.WriteByte(6); // STEP FREQUENCY

            //Execute AE Bus command
            int rtn = Comm.Execute(busData, true);
            if (rtn != 0) return rtn;

            // Interpret the received data array (V=4,b=111,Q=1)
            frequency = BitConverter.ToInt32(busData.ReceivedData, 0);

            return rtn;
        }

        // Dual-level step frequency read, built the same way as the other state overloads, with
        // field code 6.
        public virtual int GetRecipeStepFrequency(byte recipe, byte step, int state, ref Int32 frequency)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)188); // GET RECIPE INFO
            busData.WriteByte(recipe);
            if (state == (int)DPOnOffState.Off)
            {
                busData.WriteByte(2); // RECIPE PULSED LEVEL- DUAL PULSING
            }
            else
            {
                busData.WriteByte(1); // RECIPE ON LEVEL- DUAL PULSING
            }
            busData.WriteByte(step);
            busData.WriteByte(6); // STEP FREQUENCY

            //Execute AE Bus command
            int rtn = Comm.Execute(busData, true);
            if (rtn != 0) return rtn;

            // Interpret the received data array (V=4,b=111,Q=1)
            frequency = BitConverter.ToInt32(busData.ReceivedData, 0);

            return rtn;
        }

        // Sends the same command 189, selector 1 request as GetRecipeStatus, but keeps only byte 0
        // of the reply. Callers that also need the step or iteration should use GetRecipeStatus
        // and avoid a second bus transaction.
        public virtual int GetActiveRecipe(ref byte recipe)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)189); // LIVE STATUS OR LIVE READINGS
            busData.WriteByte(1); // DOING LIVE STATUS

            //Execute AE Bus command
            int rtn = Comm.Execute(busData, true);
            if (rtn != 0) return rtn;

            // Interpret the received data array (V=5,b=106,Q=0)
            recipe = busData.ReceivedData[0];

            return rtn;
        }

        // Decodes five bytes of the command 189, selector 1 reply into four out values. Each call
        // makes one bus transaction, so all four values come from the same reply.
        public virtual int GetRecipeStatus(out byte activeRecipe, out UInt16 recipeIteration, out byte recipeStep, out byte statusFlags)
        {
            // out parameters must be assigned before any return, so these zeros are what the
            // caller sees when Execute fails.
            activeRecipe = 0;
            recipeIteration = 0;
            recipeStep = 0;
            statusFlags = 0;

            AEBusCmdData busData = new AEBusCmdData((byte)189); // LIVE STATUS OR LIVE READINGS
            busData.WriteByte(1); // DOING LIVE STATUS

            //Execute AE Bus command
            int rtn = Comm.Execute(busData, true);
            if (rtn != 0) return rtn;

            //Interpret the received data array (V=5,b=106,Q=0)
            activeRecipe = busData.ReceivedData[0];
            // The iteration count takes two bytes at offsets 1 and 2, in the host's byte order, so
            // recipeStep sits at offset 3 rather than 2.
            recipeIteration = BitConverter.ToUInt16(busData.ReceivedData, 1);
            recipeStep = busData.ReceivedData[3];
            // Worked case on a little-endian host: the reply 02 05 00 03 01 gives activeRecipe 2,
            // recipeIteration 5, recipeStep 3 and statusFlags 1. A reply shorter than five bytes
            // throws instead of returning a code.
            statusFlags = busData.ReceivedData[4];

            return rtn;
        }

        // Reads one EEPROM block by sending the module ID, the block offset and operation byte 3
        // on command 190. The caller's array is replaced with a new 248-byte array on success.
        public virtual int GetEEPROM(byte moduleID, byte blockOffset, ref byte[] data)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)190); // PROGRAM EEPROM
            busData.WriteByte(moduleID);
            busData.WriteByte(blockOffset);
            busData.WriteByte(3); // READ OPERATION

            // Execute AE Bus command
            int rtn = Comm.Execute(busData, true);
            if (rtn != 0) return rtn;

            // Interpret the received data array (V=300,b=110,Q=1)
            data = new byte[248];
            // Unlike the SPI getters, the length is fixed at 248 and does not depend on
            // ReceivedDataLength. A shorter reply makes Array.Copy throw, and any bytes past 248
            // are dropped.
            Array.Copy(busData.ReceivedData, data, 248);

            return rtn;
        }

        // Sends command 192 with the single data byte 192 and reads a two-byte unsigned mode from
        // the start of the reply.
        public virtual int GetLoopControlMode(ref UInt16 mode)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)192); // LOOP CONTROL MODE
            busData.WriteByte((byte)192); //READ

            int rtn = Comm.Execute(busData, true);
            // On failure mode keeps the caller's value, which is the same failure rule as the
            // single-line checks elsewhere.
            if (rtn != 0)
            {
                return rtn;
            }

            mode = BitConverter.ToUInt16(busData.ReceivedData, 0);

            return rtn;
        }

        // Command 193 is sent with no data bytes. This is the only difference from
        // GetPulseFrequencyTenths, which adds selector 1.
        public virtual int GetPulseFrequency(out UInt32 freq)
        {
            // Cleared first because it is an out parameter, so a failed call returns freq = 0
            // together with the nonzero code.
            freq = 0;

            AEBusCmdData busData = new AEBusCmdData((byte)193); // PULSE FREQUENCY

            int rtn = Comm.Execute(busData, true);
            if (rtn != 0) return rtn;

            // Four bytes are read as an unsigned value, so on a little-endian host the reply A0 86
            // 01 00 gives 100000.
            freq = BitConverter.ToUInt32(busData.ReceivedData, 0);

            return rtn;
        }

        // Same command 193 with data byte 1, decoded as a four-byte unsigned value from offset 0.
        // frequency is 0 whenever the call fails.
        public virtual int GetPulseFrequencyTenths(out UInt32 frequency)
        {
            frequency = 0;

            AEBusCmdData busData = new AEBusCmdData((byte)193); //PULSE FREQUENCY COMMAND
            busData.WriteByte(1); // GET FREQUENCY TENTHS

            int rtn = Comm.Execute(busData, true);
            if (rtn != 0) return rtn;

            frequency = BitConverter.ToUInt32(busData.ReceivedData, 0);

            return rtn;
        }

        // Command 196 with no data bytes. The reply's first two bytes are read as an unsigned
        // 16-bit duty cycle.
        public virtual int GetPulseDutyCycle(out UInt16 dutyCycle)
        {
            // An out parameter, zeroed so that the early return on failure still assigns it.
            dutyCycle = 0;
            AEBusCmdData busData = new AEBusCmdData((byte)196); // PULSE DUTY CYCLE COMMAND

            int rtn = Comm.Execute(busData, true);
            if (rtn != 0) return rtn;

            // On a little-endian host the reply 32 00 gives 50. Only the first two bytes are read.
            dutyCycle = BitConverter.ToUInt16(busData.ReceivedData, 0);

            return rtn;
        }

        // Same command 196 with data byte 1, and the reply is decoded the same way, as two bytes
        // at offset 0.
        public virtual int GetPulseDutyCycleTenths(out UInt16 dutyCycle)
        {
            dutyCycle = 0;
            AEBusCmdData busData = new AEBusCmdData((byte)196); // PULSE DUTY CYCLE COMMAND
            busData.WriteByte(1); // GET PULSE DUTY CYCLE IN TENTHS

            int rtn = Comm.Execute(busData, true);
            if (rtn != 0) return rtn;

            dutyCycle = BitConverter.ToUInt16(busData.ReceivedData, 0);

            return rtn;
        }

        // Every revision getter sends command 198 with one selector byte, here 1, and turns the
        // whole reply into a string. On failure revisionNum keeps the caller's value.
        public virtual int GetMotherboardFPGAFirmwareRevisionNumber(ref String revisionNum)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)198); // FIRMWARE REVISION NUMBER
            // The other revision getters use selectors 4 through 15 on the same command, and only
            // this byte changes between them.
            busData.WriteByte(1); // MOTHERBOARD FPGA FIRMWARE VERSION NUMBER

            int rtn = Comm.Execute(busData, true);
            if (rtn != 0) return rtn;

            // Type is AEBus_AE24_RevisionNumber
            revisionNum = System.Text.Encoding.Default.GetString(busData.ReceivedData, 0, busData.ReceivedDataLength).Trim();

            // Trim removes leading and trailing whitespace only, so padding with NUL characters
            // would remain in the string.
            return rtn;
        }

        // Selector 4 on command 198, decoded like the other revision strings with the platform
        // default encoding. An empty reply gives an empty string.
        public virtual int GetColdfireBootloaderRevisionNumber(ref String revisionNum)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)198); // FIRMWARE REVISION NUMBER
            busData.WriteByte(4); // COLDFIRE BOOT LOADER REVISION NUMBER

            int rtn = Comm.Execute(busData, true);
            if (rtn != 0) return rtn;

            // Type is AEBus_AE24_RevisionNumber
            revisionNum = System.Text.Encoding.Default.GetString(busData.ReceivedData, 0, busData.ReceivedDataLength).Trim().Trim();

            // A second Trim cannot remove anything the first one left, so the result matches the
            // single-trim getters.
            return rtn;
        }

        // Selector 5 on command 198. The string covers exactly ReceivedDataLength bytes, so its
        // length follows the reply.
        public virtual int GetColdfireFPGARevisionNumber(ref String revisionNum)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)198); // FIRMWARE REVISION NUMBER
            busData.WriteByte(5); // COLDFIRE FPGA FIRMWARE REVISION NUMBER

            int rtn = Comm.Execute(busData, true);
            if (rtn != 0) return rtn;

            // Type is AEBus_AE24_RevisionNumber
            revisionNum = System.Text.Encoding.Default.GetString(busData.ReceivedData, 0, busData.ReceivedDataLength).Trim();

            return rtn;
        }

        // Selector 6 on command 198. Like every revision getter, it writes revisionNum only after
        // Execute returns 0.
        public virtual int GetCommCardAppRevisionNumber(ref String revisionNum)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)198); // FIRMWARE REVISION NUMBER
            busData.WriteByte(6); // USER CARD COMM FIRMWARE REVISION NUMBER

            int rtn = Comm.Execute(busData, true);
            if (rtn != 0) return rtn;

            // Type is AEBus_AE24_RevisionNumber
            revisionNum = System.Text.Encoding.Default.GetString(busData.ReceivedData, 0, busData.ReceivedDataLength).Trim();

            return rtn;
        }

        // Selector 7 on command 198, read as text and trimmed of surrounding whitespace.
        public virtual int GetCommCardBootloaderRevisionNumber(ref String revisionNum)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)198); // FIRMWARE REVISION NUMBER
            busData.WriteByte(7); // USER CARD COMM BOOT LOADER REVISION NUMBER

            int rtn = Comm.Execute(busData, true);
            if (rtn != 0) return rtn;

            // Type is AEBus_AE24_RevisionNumber
            revisionNum = System.Text.Encoding.Default.GetString(busData.ReceivedData, 0, busData.ReceivedDataLength).Trim();

            return rtn;
        }

        // Selector 8 on command 198. Spaces padding the reply on either side are removed before
        // the string is returned.
        public virtual int GetCommCardFPGARevisionNumber(ref String revisionNum)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)198); // FIRMWARE REVISION NUMBER
            busData.WriteByte(8); // USER CARD COMM FPGA FIRMWARE REVISION NUMBER

            int rtn = Comm.Execute(busData, true);
            if (rtn != 0) return rtn;

            // Type is AEBus_AE24_RevisionNumber
            revisionNum = System.Text.Encoding.Default.GetString(busData.ReceivedData, 0, busData.ReceivedDataLength).Trim();

            return rtn;
        }

        // Selector 9 on command 198. The reply is turned into text through the default encoding,
        // not parsed as a number.
        public virtual int GetDCControlMainFPGARevisionNumber(ref String revisionNum)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)198); // FIRMWARE REVISION NUMBER
            busData.WriteByte(9); // DC CONTROLLER MAIN FPGA REVISION NUMBER

            int rtn = Comm.Execute(busData, true);
            if (rtn != 0) return rtn;

            // Type is AEBus_AE24_RevisionNumber
            revisionNum = System.Text.Encoding.Default.GetString(busData.ReceivedData, 0, busData.ReceivedDataLength).Trim();

            return rtn;
        }

        // Selector 10 on command 198, with the same decoding and failure handling as the other
        // revision getters.
        public virtual int GetDCControlBoostFPGARevisionNumber(ref String revisionNum)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)198); // FIRMWARE REVISION NUMBER
            busData.WriteByte(10); // DC CONTROL BOOST FPGA REVISION NUMBER

            int rtn = Comm.Execute(busData, true);
            if (rtn != 0) return rtn;

            // Type is AEBus_AE24_RevisionNumber
            revisionNum = System.Text.Encoding.Default.GetString(busData.ReceivedData, 0, busData.ReceivedDataLength).Trim();

            return rtn;
        }

        // Selector 11 on command 198. revisionNum is replaced only when the bus call succeeds.
        public virtual int GetDCControlBuckFPGARevisionNumber(ref String revisionNum)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)198); // FIRMWARE REVISION NUMBER
            busData.WriteByte(11); // DC CONTROL BUCK FPGA REVISION NUMBER

            int rtn = Comm.Execute(busData, true);
            if (rtn != 0) return rtn;

            // Type is AEBus_AE24_RevisionNumber
            revisionNum = System.Text.Encoding.Default.GetString(busData.ReceivedData, 0, busData.ReceivedDataLength).Trim();

            return rtn;
        }

        // Selector 12 on command 198, decoded from the full reply length and trimmed.
        public virtual int GetRFControlFPGARevisionNumber(ref String revisionNum)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)198); // FIRMWARE REVISION NUMBER
            busData.WriteByte(12); // RF CONTROL LOGIC FPGA REVISION NUMBER

            int rtn = Comm.Execute(busData, true);
            if (rtn != 0) return rtn;

            // Type is AEBus_AE24_RevisionNumber
            revisionNum = System.Text.Encoding.Default.GetString(busData.ReceivedData, 0, busData.ReceivedDataLength).Trim();

            return rtn;
        }

        // Selector 13 on command 198. Whitespace around the reply text is removed.
        public virtual int GetFrontPanelApplicationRevisionNumber(ref String revisionNum)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)198); // FIRMWARE REVISION NUMBER
            busData.WriteByte(13); // FRONT PANEL APPLICATION FIRMWARE REVISION NUMBER

            int rtn = Comm.Execute(busData, true);
            if (rtn != 0) return rtn;

            // Type is AEBus_AE24_RevisionNumber
            revisionNum = System.Text.Encoding.Default.GetString(busData.ReceivedData, 0, busData.ReceivedDataLength).Trim();

            return rtn;
        }

        // Selector 14 on command 198, the second to last selector used by these revision getters.
        public virtual int GetFrontPanelBootloaderRevisionNumber(ref String revisionNum)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)198); // FIRMWARE REVISION NUMBER
            busData.WriteByte(14); // FRONT PANEL BOOTLOADER REVISION NUMBER

            int rtn = Comm.Execute(busData, true);
            if (rtn != 0) return rtn;

            // Type is AEBus_AE24_RevisionNumber
            revisionNum = System.Text.Encoding.Default.GetString(busData.ReceivedData, 0, busData.ReceivedDataLength).Trim();

            return rtn;
        }

        // Selector 15 on command 198, the highest selector used here. It follows the same decode
        // and trim path as the other revision getters.
        public virtual int GetConfigFile1RevisionNumber(ref String revisionNum)
        {
            AEBusCmdData busData = new AEBusCmdData((byte)198); // FIRMWARE REVISION NUMBER
            busData.WriteByte(15); // CONFIG FILE1 REVISION NUMBER

            int rtn = Comm.Execute(busData, true);
            if (rtn != 0) return rtn;

            // Type is AEBus_AE24_RevisionNumber
            revisionNum = System.Text.Encoding.Default.GetString(busData.ReceivedData, 0, busData.ReceivedDataLength).Trim();

            return rtn;
        }

        #endregion
    }
}
