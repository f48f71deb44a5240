/*
 * Builds and sends AE bus commands to the generator, reads monitor values from the shared Snapshot
 * dictionary, and sets up the FastDAQ capture channels. Each command method creates an
 * AEBusCmdData with a command number, writes its payload fields in a fixed order, and returns the
 * result code from Comm.Execute(data, true). Some setters also update a cached property
 * (RegulationMode, MaxPower, PulseArcMode and others), but only when that code is 0.
 * SetupFastDAQVariables registers five channels whose data delegates are the Get...FastDAQ methods
 * in this file. Each delegate fetches a numbered channel through GetFastDAQData and may rescale
 * the raw integers into floats in place, so each channel's declared type must match what its
 * delegate leaves in the buffer.
 */
namespace VFP.Devices
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using VFP.Forms;
    using VFP.Tools;
    using VFP.Forms.FastDAQ;
    using AECommLibrary;
    using Lib;
    partial class Device_7434738_A00 : AEDevice,
        /* 0 */ Forms.Main.Input.IPowerOnOff,
        /* 1 */ Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
        /* 2 */ Forms.Main.Readout.IPhaseReadoutSingleDualPulsing,
        /* 3 */ Forms.Main.Readout.IPowerReadoutDualPulsingDeliveredOnlyCurrentRegulation,
        /* 4 */ Forms.Main.Readout.IPowerReadoutDualPulsingDeliveredOnly,
        /* 5 */ Forms.Main.Readout.IOutputVoltageCurrentDualPulsingControl,
        /* 6 */ Forms.Main.Input.IRegulationModeMultiLevelPulsing,
        /* 7 */ Forms.Main.Input.IRegulationMode,
        /* 8 */ Forms.Main.Input.IControlMode,
        /* 9 */ Forms.Main.Input.ISetpoint,
        /* 10 */ Forms.Main.Input.ISetpointDualLevelPulsingCurrentRegulation,
        /* 11 */ Forms.Main.Input.ISetpointDualLevelPulsing,
        /* 12 */ Forms.Main.Readout.IExternalReadbackBias,
        /* 13 */ Forms.Main.Info.IUnitInfo,
        /* 14 */ Forms.Main.Info.IGeneratorReadings,
        /* 15 */ Forms.Main.Info.IFenneRo,
        /* 16 */ Forms.Main.Info.IProcessStatus,
        /* 17 */ Forms.Main.Info.IFaultsWarnings,
        /* 18 */ Forms.Main.IBasicViewDualPulsing,
        /* 19 */ Forms.Main.IBasicViewStandard,
        /* 20 */ Forms.Configuration.SerialPort.ISerialPort,
        /* 21 */ Forms.Configuration.Network.INetwork,
        /* 22 */ Forms.Configuration.Watchdog.IWatchdog,
        /* 23 */ Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegModeIgnitionOvercurrent,
        /* 24 */ Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegMode,
        /* 25 */ Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryMode,
        /* 26 */ Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
        /* 27 */ Forms.Configuration.Limits.IPowerLimits,
        /* 28 */ Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
        /* 29 */ Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode,
        /* 30 */ Forms.Configuration.SetpointRamping.IRampingMemoryMode,
        /* 31 */ Forms.Configuration.RTC.IRealTimeClock,
        /* 32 */ Forms.Configuration.Recipe.IRecipe,
        /* 33 */ Forms.Configuration.IEditRecipeDualPulsing,
        /* 34 */ Forms.Configuration.IEditRecipe,
        /* 35 */ Forms.Configuration.PIN.IPINReadOnly,
        /* 36 */ Forms.Configuration.ArcManagement.IArcConfiguration,
        /* 37 */ Forms.Configuration.ArcManagement.IArcStatus,
        /* 38 */ Forms.Configuration.CEX.ICexControl,
        /* 39 */ Forms.Configuration.IMD.IIMDControl,
        /* 40 */ Forms.Configuration.CurrentRegulationMode.ICurrentRegModeIgnition,
        /* 41 */ Forms.Configuration.SpecialAlgorithms.ILowRealImpedance,
        /* 42 */ Forms.Configuration.Pulsing.IPulsingMode,
        /* 43 */ Forms.Configuration.Pulsing.IPulsingParametersSimultaneousSend,
        /* 44 */ Forms.Configuration.Pulsing.IPulsingParameters,
        /* 45 */ Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
        /* 46 */ Forms.Configuration.Pulsing.ISlaveDualPulsing,
        /* 47 */ Forms.Configuration.Pulsing.IPulsingOutput,
        /* 48 */ Forms.Configuration.Pulsing.IPulsingRamp,
        /* 49 */ Forms.Configuration.Pulsing.IPulseMeasurementDelays,
        /* 50 */ Forms.Configuration.Pulsing.IPulsingCapabilities,
        /* 51 */ Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
        /* 52 */ Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
        /* 53 */ Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
        /* 54 */ Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing,
        /* 55 */ Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
        /* 56 */ Forms.Configuration.Pulsing.IPulseModulation,
        /* 57 */ Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds,
        /* 58 */ Forms.Configuration.Frequency.IFastIgnitionTuning,
        /* 59 */ Forms.Configuration.Frequency.IFastIgnition,
        /* 60 */ Forms.Configuration.Frequency.IFrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsing,
        /* 61 */ Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        /* 62 */ Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        /* 63 */ Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing,
        /* 64 */ Forms.Configuration.Frequency.IFrequencyBasic,
        /* 65 */ Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing,
        /* 66 */ Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing,
        /* 67 */ Forms.Configuration.Frequency.IIgnitionMode,
        /* 68 */ Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing,
        /* 69 */ Forms.Configuration.Frequency.IFrequencyStep,
        /* 70 */ Forms.Configuration.Frequency.IFrequencyStepGain,
        /* 71 */ Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo,
        /* 72 */ Forms.Configuration.Frequency.IFrequencyTuningMode,
        /* 73 */ Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing,
        /* 74 */ Forms.Configuration.Frequency.ISweepParametersFreqStepDirectionMultiLevelPulsing,
        /* 75 */ Forms.Configuration.Frequency.IFrequencySkip,
        /* 76 */ Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        /* 77 */ Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing,
        /* 78 */ Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngle,
        /* 79 */ Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingDetuneTenthsIgnition,
        /* 80 */ Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingDetuneTenths,
        /* 81 */ Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,
        /* 82 */ Forms.Configuration.Frequency.IModelBasedPhaseAngleThreshold,
        /* 83 */ Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
        /* 84 */ Forms.Configuration.UserCard.IUserReadbackFilterConfig,
        /* 85 */ Forms.Configuration.UserCard.IUserCardLowScale,
        /* 86 */ Forms.Configuration.UserCard.IUserCardConfiguration,
        /* 87 */ Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated,
        /* 88 */ Forms.Configuration.General.ISetpointChangeMaskTime,
        /* 89 */ Forms.Configuration.General.IUnlockedFaultLatchState,
        /* 90 */ Forms.Configuration.ConfigFile.IDeviceConfig,
        /* 91 */ Forms.Configuration.SyncTech.ISyncTech,
        /* 92 */ Forms.SmithChart.ISmithChart,
        /* 93 */ Forms.Logging.ILogging,
        /* 94 */ Forms.Monitor.IMonitor,
        /* 95 */ Forms.Statistics.IStatisticsDisplay,
        /* 96 */ Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow, 
        /* 97 */ Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode, 
        /* 98 */ Forms.FastDAQ.IFastDAQ,
        /* 99 */ Forms.Technical.PIN.IPINEdit,
        /* 100 */ Forms.Technical.ControlLoop.ILoopOperation,
        /* 101 */ Forms.Technical.ControlLoop.IDACSlider,
        /* 102 */ Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
        /* 103 */ Forms.Technical.SPIBusADCData.IMainBoostADC,
        /* 104 */ Forms.Technical.SPIBusADCData.IBuckADC,
        /* 105 */ Forms.Technical.SPIBusADCData.IRFControlADC,
        /* 106 */ Forms.Technical.Measurement.IMeasurementData,
        /* 107 */ Forms.Technical.Measurement.IMeasurementCorrectionFactors,
        /* 108 */ Forms.Technical.UserCard.IUserCardBase,
        /* 109 */ Forms.Technical.UserCard.IInputLatchData,
        /* 110 */ Forms.Technical.UserCard.IOutputLatchData,
        /* 111 */ Forms.Technical.UserCard.IUserCardSetpointInput,
        /* 112 */ Forms.Technical.UserCard.IUserCardDCBiasInput,
        /* 113 */ Forms.Technical.UserCard.IForwardPowerDAC,
        /* 114 */ Forms.Technical.UserCard.IReflectedPowerDAC,
        /* 115 */ Forms.Technical.UserCard.IDeliveredPowerDAC,
        /* 116 */ Forms.Technical.Thermistor.IColdplateWaterThermistor,
        /* 117 */ Forms.Technical.Thermistor.IBoostThermistor,
        /* 118 */ Forms.Technical.Thermistor.IBuckThermistor,
        /* 119 */ Forms.Technical.Thermistor.IRFControlThermistor,
        /* 120 */ Forms.Technical.DMA.IRegisterEditorDualPulsing,
        /* 121 */ Forms.Technical.DMA.IDCSectionFPGA,
        /* 122 */ Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState,
        /* 123 */ Forms.Technical.MaskedFaults.IMaskedFaultsNV,
        /* 124 */ Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
        /* 125 */ Forms.Technical.Fan.IFanOperation4,
        /* 126 */ Forms.Technical.Fan.IFanSpeed4SingleCommand,
        /* 127 */ Forms.Technical.Fan.IFanAirFlow,
        /* 128 */ Forms.Technical.LEDPanel.ILEDPanel,
        /* 129 */ Forms.Technical.DCSection.IACLine3Phase,
        /* 130 */ Forms.Technical.DCSection.IDCVoltageCurrent,
        /* 131 */ Forms.Technical.CEX.IPhaseOffsetCalibration,
        /* 132 */ Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
        /* 133 */ Forms.Technical.CEX.IOutputPhaseCalibrationValue,
        /* 134 */ Forms.Technical.DCFaultLog.IDCFaultLog,
        /* 135 */ Forms.EEPROM.IEEPROMDigitalSignature,
        /* 136 */ Forms.EEPROM.IEEPROM,
        /* 137 */ Forms.TuningLog.ITuningLogDualPulsing,
        /* 138 */ Forms.TuningLog.ITuningLog,
        /* 139 */ Forms.SweepLog.ISweepLog,
        /* 140 */ Forms.ResetStatistics.IResetStatistics,
        /* 141 */ Forms.DataLogging.IDataLogging,
        /* 142 */ Forms.DataLogging.IInternalLogging,
        /* 143 */ Forms.DataLogging.ILoggingEvent,
        /* 144 */ Forms.DataLogging.ICommunicationLogging,
        /* 145 */ Forms.ConfigFileEditor.IConfigFile,
        /* 146 */ Forms.EasyButton.IEasyButtonConfigFile,
        /* 147 */ Forms.EasyButton.IEasyButton,
        /* 148 */ Forms.AutoRun.IAutoRunDualPulsing, 
        /* 149 */ Forms.AutoRun.IAutoRun
    {
        #region Monitor Functions

        // Reads the latest output current from Snapshot, which maps SnapshotVars keys to raw byte
        // arrays. The first four bytes are decoded as a float in the machine's byte order. Returns
        // 0 and fills value on success. Returns -1 when the key is absent, and then the caller's
        // value is left as it was.
        public virtual int MonitorGetOutputCurrent(ref float value)
        {
            // Checking ContainsKey before using the indexer avoids a KeyNotFoundException when the
            // snapshot has no entry yet for this variable.
            if (Snapshot.ContainsKey(SnapshotVars.OutputCurrent))
            {
                value = BitConverter.ToSingle(Snapshot[SnapshotVars.OutputCurrent], 0);
                return 0;
            }
            return -1;
        }

        // Same lookup and return codes as MonitorGetOutputCurrent, but for the state 0 output
        // voltage entry.
        public virtual int MonitorGetOutputVoltageState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0OutputVoltage))
            {
                value = BitConverter.ToSingle(Snapshot[SnapshotVars.State0OutputVoltage], 0);
                return 0;
            }
            return -1;
        }

        // State 0 counterpart of MonitorGetOutputCurrent; returns -1 without touching value when
        // the entry is missing.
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
        #region ClockFrequency
        // Fixed DDS clock rate in hertz (396 MHz), returned as a constant that derived classes can
        // override.
        public virtual int DDSClockFrequency { get { return 396000000; } }
        #endregion
        #region FastDAQ

        /// <summary>
        /// Setup the variables to read from the generator to display in FastDAQ
        /// </summary>
        protected override void SetupFastDAQVariables()
        {
            // Clearing first means repeated setup calls rebuild the channel list instead of adding
            // duplicate channels.
            FastDAQVariables.Clear();
            // Power
            int i;
            // Searches for the first scope level whose value times ten reaches twice MaxPower, and
            // uses that index as the power channel's scale level. If no level qualifies, i ends at
            // 20. Because MaxPower is also updated by SetUserPowerLimit, rerunning this setup
            // after a limit change picks up the new scale.
            for (i = 0; i < 20; i++)
            {
                if (ScopeTools.ScopeLevelToValue(i) * 10 >= MaxPower * 2)
                    break;
            }
            // Frequency
            int j;
            // Scales the frequency span and minimum down by 1000 to match the channel's kHz units.
            // The offset is then shifted down by half the scaled span. Example: min 12,000,000 and
            // max 14,000,000 give a span of 2,000,000, scaleModified 2000 and minModified 12000 -
            // 1000 = 11000.
            var scalerange = MaxFrequency - MinFrequency;
            var scaleModified = scalerange / 1000;
            var minModified = ((MinFrequency / 1000) - (scaleModified / 2));
            // Same level search as for power, this time against twice the scaled frequency span; j
            // becomes the Frequency channel's scale level.
            for (j = 0; j < 20; j++)
            {
                if (ScopeTools.ScopeLevelToValue(j) * 10 >= scaleModified * 2)
                    break;
            }
            // The two branches must agree with GetOutputPowerFastDAQ. With HALO set, that method
            // rewrites the samples as float watts, so this channel declares typeof(float).
            // Otherwise the samples stay raw unsigned integers, so the Delivered Power channel
            // declares typeof(uint).
            if (Features.HALO)
            {
                FastDAQVariables.Add(new FastDAQVariable("Output Power", "Watts", 0, i,
                    new FastDAQVariable.FastDAQGetDataFunction(GetOutputPowerFastDAQ), typeof(float),
                    Color.DarkBlue, AxisSelection.Left, 0, 9,0,10000));
            }
            else
            {
                FastDAQVariables.Add(new FastDAQVariable("Delivered Power", "Watts", 0, i,
                    new FastDAQVariable.FastDAQGetDataFunction(GetOutputPowerFastDAQ), typeof(uint),
                    Color.DarkBlue, AxisSelection.Left, -1, 9,-5000,10000));
            }
            // Declared as float because GetOutputCurrentFastDAQ turns the raw integers into float
            // amps; its scale level is fixed at 3 rather than searched.
            FastDAQVariables.Add(new FastDAQVariable("Output Current", "Amps", 0, 3,
                new FastDAQVariable.FastDAQGetDataFunction(GetOutputCurrentFastDAQ), typeof(float),
                Color.DarkGoldenrod, AxisSelection.Left, -4, 9,0,10000));
            // Uses the computed minModified offset and level j. Declared as uint because
            // GetFrequencyFastDAQ passes the device bytes through unchanged.
            FastDAQVariables.Add(new FastDAQVariable("Frequency", "kHz", minModified, j,
                new FastDAQVariable.FastDAQGetDataFunction(GetFrequencyFastDAQ), typeof(uint),
                Color.DarkGreen, AxisSelection.Left, 0, 12,0,100000));
            // Declared as float to match the divide-by-100 conversion in GetOutputVoltageFastDAQ;
            // plotted on the right axis.
            FastDAQVariables.Add(new FastDAQVariable("Output Voltage", "Volts", 0, 6,
                new FastDAQVariable.FastDAQGetDataFunction(GetOutputVoltageFastDAQ), typeof(float),
                Color.DarkViolet, AxisSelection.Right, -4, 9,0,10000));
            // GetOutputPhaseFastDAQ returns the device bytes unchanged, so the float type here
            // means those bytes are read as floats exactly as delivered.
            FastDAQVariables.Add(new FastDAQVariable("Output Phase", "", -10, 1,
                new FastDAQVariable.FastDAQGetDataFunction(GetOutputPhaseFastDAQ), typeof(float),
                Color.DarkRed, AxisSelection.Right, -4, 5,-200,200));
        }

        // Fetches FastDAQ channel 1 into data. Only when the fetch returns 0 and HALO is set, each
        // 4-byte sample is read as an unsigned deci-watt count, divided by 10, and written back
        // over the same four bytes as float bits. Example: raw 12345 becomes 1234.5f. The loop
        // assumes data holds whole 4-byte samples; BitConverter.ToUInt32 throws if fewer than four
        // bytes remain at an index.
        public virtual int GetOutputPowerFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            var response = GetFastDAQData(1, page, ref data, ref maxPage);
            if (response == 0 && Features.HALO)
            {
                // convert watt deci to watts for halo
                for (int i = 0; i < data.Length; i += 4)
                    Array.Copy(BitConverter.GetBytes(((float)BitConverter.ToUInt32(data, i)) / 10f), 0, data, i, 4);
            }
            return response;
        }

        // Fetches channel 2 and rescales every 4-byte unsigned sample to float amps by dividing by
        // 100, overwriting the buffer in place. Example: raw 250 becomes 2.5f. This rescale runs
        // whatever the fetch's response code.
        public virtual int GetOutputCurrentFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            var response = GetFastDAQData(2, page, ref data, ref maxPage);
            for (int i = 0; i < data.Length; i += 4)
                Array.Copy(BitConverter.GetBytes(((float)BitConverter.ToUInt32(data, i)) / 100f), 0, data, i, 4);
            return response;
        }

        // Channel 3 is returned raw, which matches the uint type declared for the Frequency
        // channel.
        public virtual int GetFrequencyFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            return GetFastDAQData(3, page, ref data, ref maxPage);
        }

        // Fetches channel 4 and rescales each unsigned sample to float volts by dividing by 100.
        // Example: raw 48213 becomes 482.13f.
        public virtual int GetOutputVoltageFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
       {
            var response = GetFastDAQData(4, page, ref data, ref maxPage);
            for (int i = 0; i < data.Length; i += 4)
                Array.Copy(BitConverter.GetBytes(((float)BitConverter.ToUInt32(data, i)) / 100f), 0, data, i, 4);
            return response;
        }

        // Channel 5 is returned without conversion.
        public virtual int GetOutputPhaseFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            return GetFastDAQData(5, page, ref data, ref maxPage);
         }

        #endregion

        #region TimeBases
        // Returns the instance's timeBases list itself, not a copy, so a caller that edits the
        // list changes the device's list.
        public virtual List<Tuple<byte, string>> TimeBases { get { return timeBases; } }
        #endregion

        #region LoggingEvents
        // Returns the shared loggingEvents list by reference, as TimeBases does.
        public virtual List<Tuple<string, byte>> LoggingEvents { get { return loggingEvents; } }
        #endregion

    #region Commands

    #region Power
    // Command 1 with no payload. Every command here passes true as Execute's second argument and
    // returns its result code unchanged.
    public virtual int Off()
    {
        var data = new AEBusCmdData((byte)1);
        return Comm.Execute(data, true);
    }

    // Command 2 with no payload; same call and return handling as Off.
    public virtual int On()
    {
        var data = new AEBusCmdData((byte)2);
        return Comm.Execute(data, true);
    }
    #endregion

    #region Regulation
    // Command 3 with a single mode byte. RegulationMode is cached only after a 0 response, so the
    // cached value tracks what the device accepted.
    public virtual int SetRegulationMode(byte mode)
    {
        var data = new AEBusCmdData((byte)3);
        data.WriteByte(mode);
        int response = Comm.Execute(data, true);
        if (response == 0)
            this.RegulationMode = mode;
        return response;
    }

    // Command 3 with a state selector byte before the mode: state 0 sends 2, state 1 sends 1, and
    // any other state sends 0. Example: state 1 and mode 6 send 1 then 6. On success, state 0
    // updates State0RegulationMode, and every other state, including those sent as 0, updates
    // RegulationMode.
    public virtual int SetRegulationMode(int state, byte mode)
    {
        var data = new AEBusCmdData((byte)3);
        if (state == 0)
        {
            data.WriteByte(2);
        }
        else if (state == 1)
        {
            data.WriteByte(1);
        }
        else
        {
            data.WriteByte(0);
        }
        data.WriteByte(mode);
        int response = Comm.Execute(data, true);
        if (response == 0)
        {
            if (state == 0)
            {

                State0RegulationMode = mode;
            }
            else
            {
                this.RegulationMode = mode;
            }
        }
        return response;
    }
    #endregion

    #region Power Limits
    // Command 4 with a 16-bit limit. On success MaxPower is updated, and SetupFastDAQVariables
    // reads MaxPower when it picks the power scale.
    public virtual int SetUserPowerLimit(ushort limit)
    {
        var data = new AEBusCmdData((byte)4);
        data.WriteUShort(limit);
        int response = Comm.Execute(data, true);
        if (response == 0)
            this.MaxPower = limit;
        return response;
    }

    // Command 5 with a 16-bit limit; ReflectedPowerLimit is cached only after a 0 response.
    public virtual int SetUserReflectedLimit(ushort limit)
    {
        var data = new AEBusCmdData((byte)5);
        data.WriteUShort(limit);
        int response = Comm.Execute(data, true);
        if (response == 0)
            this.ReflectedPowerLimit = limit;
        return response;
    }
    // Command 6 with a 16-bit limit; unlike the other limit setters, no local property is updated.
    public virtual int SetUserExternalFeedbackLimit(ushort limit)
    {
        var data = new AEBusCmdData((byte)6);
        data.WriteUShort(limit);
        return Comm.Execute(data, true);
    }
    #endregion

    #region Reset
    // Command 7 with a 16-bit flag chosen by the user: Yes sends 1, No sends 0. Cancel, or closing
    // the prompt, returns 0 without sending anything, so the caller sees the same code as a
    // success. After a successful reset, OnResetting runs before the confirmation message is
    // shown.
    public virtual int RestoreFactoryDefaults()
    {
        var data = new AEBusCmdData((byte)7);
        DialogResult result = AEMessageBox.Show(MessageStrings.RESTORE_FACTORY_NETWORK_SETTINGS, MessageButtons.YesNoCancel, MessageBoxIcon.None);
        switch (result)
        {
            case DialogResult.Yes:
                data.WriteShort(1);
                break;
            case DialogResult.No:
                data.WriteShort(0);
                break;
            default:
                return 0;
        }

        int response = Comm.Execute(data, true);
        if (response == 0)
        {
            OnResetting();
            AEMessageBox.Show(MessageStrings.RESTORE_FACTORY_SUCCESS, MessageButtons.OK, MessageBoxIcon.None);
        }
        return response;
    }
    #endregion

    #region Setpoint

    // Command 8 with a bare 16-bit setpoint and no state selector.
    public virtual int SetSetpoint(ushort setpoint)
    {
        var data = new AEBusCmdData((byte)8);
        data.WriteUShort(setpoint);
        return Comm.Execute(data, true);
    }

    // Also command 8, but with a state selector byte and a 32-bit setpoint: state 0 sends 3, state
    // 1 sends 2, and any other state sends 1. Example: state 0 and setpoint 500 send 3 then 500.
    // Neither setpoint overload caches a value locally.
    public virtual int SetSetpoint(int state, uint setpoint)
    {
        var data = new AEBusCmdData((byte)8);
        if (state == 0)
        {
            data.WriteByte(3);
        }
        else if (state == 1)
        {
            data.WriteByte(2);
        }
        else
        {
            data.WriteByte(1);
        }
        data.WriteUInt(setpoint);
        return Comm.Execute(data, true);
    }
    #endregion

    #region Control Mode
    // Command 9 with the 16-bit value followed by a zero byte. MaxExternalLimit is updated only
    // after a 0 response.
    public virtual int SetMaxExternalFeedbackValue(ushort value)
    {
        var data = new AEBusCmdData((byte)9);
        data.WriteUShort(value);
        data.WriteByte(0);
        int response = Comm.Execute(data, true);
        if (response == 0)
            this.MaxExternalLimit = value;
        return response;
    }

    // Command 14 with a single mode byte; nothing is cached locally.
    public virtual int SetControlMode(byte mode)
    {
        var data = new AEBusCmdData((byte)14);
        data.WriteByte(mode);
        return Comm.Execute(data, true);
    }

    #region Recipe
    // Every recipe command is command 21 with a four-byte header followed by a 32-bit value. The
    // header is: recipe, group byte, step, field index. Group 0 holds recipe-wide fields, where
    // the step byte is 0: field 0 is the step count and field 1 the iteration count. Step fields
    // use group 1, or group 2 in the state overloads when state is 0: field 0 step type, 1
    // duration, 2 setpoint, 3 ramp mode, 4 ramp rate, 5 frequency mode, 6 frequency.
    public virtual int SetRecipeNumSteps(byte recipe, int NumSteps)
    {
        var data = new AEBusCmdData((byte)21);
        data.WriteByte(recipe);
        data.WriteByte(0x00);
        data.WriteByte(0x00);
        data.WriteByte(0x00);
        data.WriteInt(NumSteps);
        return Comm.Execute(data, true);
    }

    // Recipe-wide field 1 (iterations), sent with group 0 and step byte 0.
    public virtual int SetRecipeNumIterations(byte recipe, int iterations)
    {
        var data = new AEBusCmdData((byte)21);
        data.WriteByte(recipe);
        data.WriteByte(0x00);
        data.WriteByte(0x00);
        data.WriteByte(0x01);
        data.WriteInt(iterations);
        return Comm.Execute(data, true);
    }

    // Step field 0 (step type) in group 1.
    public virtual int SetRecipeStepType(byte recipe, byte step, int stepType)
    {
        var data = new AEBusCmdData((byte)21);
        data.WriteByte(recipe);
        data.WriteByte(0x01);
        data.WriteByte(step);
        data.WriteByte(0x00);
        data.WriteInt(stepType);
        return Comm.Execute(data, true);
    }

    // Step field 1 (duration) in group 1.
    public virtual int SetRecipeStepDuration(byte recipe, byte step, int duration)
    {
        var data = new AEBusCmdData((byte)21);
        data.WriteByte(recipe);
        data.WriteByte(0x01);
        data.WriteByte(step);
        data.WriteByte(0x01);
        data.WriteInt(duration);
        return Comm.Execute(data, true);
    }

    // Step field 2 (setpoint) in group 1; this is the same frame as the state overload sends for
    // any nonzero state.
    public virtual int SetRecipeStepSetpoint(byte recipe, byte step, int setpoint)
    {
        var data = new AEBusCmdData((byte)21);
        data.WriteByte(recipe);
        data.WriteByte(0x01);
        data.WriteByte(step);
        data.WriteByte(0x02);
        data.WriteInt(setpoint);
        return Comm.Execute(data, true);
    }
    // State 0 selects group 2, and any other state selects group 1. Example: recipe 3, step 4,
    // state 0 and setpoint 100 send 3, 2, 4, 2 and then 100.
    public virtual int SetRecipeStepSetpoint(byte recipe, byte step, int state, int setpoint)
    {
        var data = new AEBusCmdData((byte)21);
        data.WriteByte(recipe);
        if (state == 0)
        {
            data.WriteByte(0x02);
        }
        else
        {
            data.WriteByte(0x01);
        }
        data.WriteByte(step);
        data.WriteByte(0x02);
        data.WriteInt(setpoint);
        return Comm.Execute(data, true);
    }

    // Step field 3 (ramp mode) in group 1.
    public virtual int SetRecipeStepRampMode(byte recipe, byte step, int rampMode)
    {
        var data = new AEBusCmdData((byte)21);
        data.WriteByte(recipe);
        data.WriteByte(0x01);
        data.WriteByte(step);
        data.WriteByte(0x03);
        data.WriteInt(rampMode);
        return Comm.Execute(data, true);
    }

    // Ramp mode per state: group 2 for state 0, group 1 otherwise; field index 3.
    public virtual int SetRecipeStepRampMode(byte recipe, byte step, int state, int rampMode)
    {
        var data = new AEBusCmdData((byte)21);
        data.WriteByte(recipe);
        if (state == 0)
        {
            data.WriteByte(0x02);
        }
        else
        {
            data.WriteByte(0x01);
        }
        data.WriteByte(step);
        data.WriteByte(0x03);
        data.WriteInt(rampMode);
        return Comm.Execute(data, true);
    }

    // Step field 4 (ramp rate) in group 1.
    public virtual int SetRecipeStepRampRate(byte recipe, byte step, int rampRate)
    {
        var data = new AEBusCmdData((byte)21);
        data.WriteByte(recipe);
        data.WriteByte(0x01);
        data.WriteByte(step);
        data.WriteByte(0x04);
        data.WriteInt(rampRate);
        return Comm.Execute(data, true);
    }

    // Ramp rate per state, with the same group selection as the other state overloads; field index
    // 4.
    public virtual int SetRecipeStepRampRate(byte recipe, byte step, int state, int rampRate)
    {
        var data = new AEBusCmdData((byte)21);
        data.WriteByte(recipe);
        if (state == 0)
        {
            data.WriteByte(0x02);
        }
        else
        {
            data.WriteByte(0x01);
        }
        data.WriteByte(step);
        data.WriteByte(0x04);
        data.WriteInt(rampRate);
        return Comm.Execute(data, true);
    }

    // Step field 5 (frequency mode) in group 1.
    public virtual int SetRecipeStepFreqMode(byte recipe, byte step, int freqMode)
    {
        var data = new AEBusCmdData((byte)21);
        data.WriteByte(recipe);
        data.WriteByte(0x01);
        data.WriteByte(step);
        data.WriteByte(0x05);
        data.WriteInt(freqMode);
        return Comm.Execute(data, true);
    }

    // Frequency mode per state: state 0 maps to group 2, any other state to group 1; field index
    // 5.
    public virtual int SetRecipeStepFreqMode(byte recipe, byte step, int state, int freqMode)
    {
        var data = new AEBusCmdData((byte)21);
        data.WriteByte(recipe);
        if (state == 0)
        {
            data.WriteByte(0x02);
        }
        else
        {
            data.WriteByte(0x01);
        }
        data.WriteByte(step);
        data.WriteByte(0x05);
        data.WriteInt(freqMode);
        return Comm.Execute(data, true);
    }

    // Step field 6 (frequency) in group 1.
    public virtual int SetRecipeStepFrequency(byte recipe, byte step, int frequency)
    {
        var data = new AEBusCmdData((byte)21);
        data.WriteByte(recipe);
        data.WriteByte(0x01);
        data.WriteByte(step);
        data.WriteByte(0x06);
        data.WriteInt(frequency);
        return Comm.Execute(data, true);
    }

    // Frequency per state, with field index 6 and the same state-to-group mapping.
    public virtual int SetRecipeStepFrequency(byte recipe, byte step, int state, int frequency)
    {
        var data = new AEBusCmdData((byte)21);
        data.WriteByte(recipe);
        if (state == 0)
        {
            data.WriteByte(0x02);
        }
        else
        {
            data.WriteByte(0x01);
        }
        data.WriteByte(step);
        data.WriteByte(0x06);
        data.WriteInt(frequency);
        return Comm.Execute(data, true);
    }
    #endregion

    #region Pulsing
    // Pulsing settings share command 26, starting with a 16-bit subcommand number. Subcommands
    // that carry a 16-bit value add a trailing 16-bit zero, while those that carry a 32-bit value
    // (4, 9, 11, 12, 13, 19) have no padding. This one is subcommand 1, and PulseMasterSlaveMode
    // is cached after a 0 response.
    public virtual int SetPulseMasterSlaveMode(ushort mode)
    {
        var data = new AEBusCmdData((byte)26);
        data.WriteShort(1);
        data.WriteUShort(mode);
        data.WriteShort(0);
        int response = Comm.Execute(data, true);
        if (response == 0)
            this.PulseMasterSlaveMode = mode;
        return response;
    }

    // Subcommand 2 with a 16-bit on/off value plus padding.
    public virtual int SetPulseSyncOutput(ushort onOff)
    {
        var data = new AEBusCmdData((byte)26);
        data.WriteShort(2);
        data.WriteUShort(onOff);
        data.WriteShort(0);
        return Comm.Execute(data, true);
    }

    // Subcommand 4 carries a 32-bit delay and so has no trailing padding.
    public virtual int SetPulseSyncInputDelay(uint delay)
    {
        var data = new AEBusCmdData((byte)26);
        data.WriteShort(4);
        data.WriteUInt(delay);
        return Comm.Execute(data, true);
    }

    // Subcommand 5 with a 16-bit mode and padding; nothing is cached locally.
    public virtual int SetPulseMemoryMode(ushort mode)
    {
        var data = new AEBusCmdData((byte)26);
        data.WriteShort(5);
        data.WriteUShort(mode);
        data.WriteShort(0);
        return Comm.Execute(data, true);
    }

    // Subcommand 6 with a 16-bit mode and padding.
    public virtual int SetPulseExplicitEnableMode(ushort mode)
    {
        var data = new AEBusCmdData((byte)26);
        data.WriteUShort(6);
        data.WriteUShort(mode);
        data.WriteShort(0);
        return Comm.Execute(data, true);
    }

    // Subcommand 7. Convert.ToUInt16 turns true into 1 and false into 0 before the padded frame is
    // sent.
    public virtual int SetPulseEnabled(bool enabled)
    {
        var data = new AEBusCmdData((byte)26);
        data.WriteUShort(7);
        data.WriteUShort(Convert.ToUInt16(enabled));
        data.WriteShort(0);
        return Comm.Execute(data, true);
    }

    // Subcommand 8. PulseArcMode is cached only when the device accepts the mode.
    public virtual int SetPulseArcManagementMode(ushort mode)
    {
        var data = new AEBusCmdData((byte)26);
        data.WriteShort(8);
        data.WriteUShort(mode);
        data.WriteShort(0);
        int response = Comm.Execute(data, true);
        if (response == 0)
            this.PulseArcMode = mode;
        return response;
    }

    // Subcommand 9 with a 32-bit time and no padding.
    public virtual int SetSlaveMaxOnTime(uint time)
    {
        var data = new AEBusCmdData((byte)26);
        data.WriteShort(9);
        data.WriteUInt(time);
        return Comm.Execute(data, true);
    }

    // State 0 uses subcommand 19, and any other state uses 9, which gives the same frame as the
    // single-argument overload.
    public virtual int SetSlaveMaxOnTime(int state, uint time)
    {
        var data = new AEBusCmdData((byte)26);
        if (state == 0)
        {
            data.WriteShort(19);
        }
        else
        {
            data.WriteShort(9);
        }

        data.WriteUInt(time);
        return Comm.Execute(data, true);
    }

    // Subcommand 10 with a 16-bit mode and padding.
    public virtual int SetPulseSyncOutputMode(ushort mode)
    {
        var data = new AEBusCmdData((byte)26);
        data.WriteUShort(10);
        data.WriteUShort(mode);
        data.WriteUShort(0);
        return Comm.Execute(data, true);
    }

    // Subcommand 11 with a 32-bit duty cycle and no padding.
    public virtual int SetPulseSlaveDutyCycle(uint cycle)
    {
        var data = new AEBusCmdData((byte)26);
        data.WriteUShort(11);
        data.WriteUInt(cycle);
        return Comm.Execute(data, true);
    }

    // State 0 selects subcommand 13, and any other state selects 12, followed by a 32-bit delay.
    public virtual int SetPulseSyncDelay(int state, uint delay)
    {
        var data = new AEBusCmdData((byte)26);
        if (state == 0)
        {
            data.WriteUShort(13);
        }
        else
        {
            data.WriteUShort(12);
        }
        
        data.WriteUInt(delay);
        return Comm.Execute(data, true);
    }

    // Subcommand 18 with a 16-bit timeout and padding.
    public virtual int SetPulseSyncInputFaultTimeout(ushort timeout)
    {
        var data = new AEBusCmdData((byte)26);
        data.WriteUShort(18);
        data.WriteUShort(timeout);
        data.WriteUShort(0);
        return Comm.Execute(data, true);
    }

    // Command 28 with a bare 16-bit recipe number: no subcommand and no padding, and the value is
    // not cached locally.
    public virtual int SetActiveRecipe(ushort ActiveRecipe)
    {
        var data = new AEBusCmdData((byte)28);
        data.WriteUShort(ActiveRecipe);
        return Comm.Execute(data, true);
    }
    #endregion
    #endregion
    #endregion
}
}
