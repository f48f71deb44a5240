/*
 * Sends settings to one generator model and reads its values back, building each request as an
 * AEBusCmdData frame and running it through the shared Comm object with Execute(cmd, true). Every
 * Set method uses command byte 118 with a per-feature SubCommand. Most of them then write a ushort
 * selector that picks the parameter within that feature, followed by the value, and return
 * Execute's result unchanged. The getters use other command bytes, usually send a selector byte or
 * ushort, and decode ReceivedData only after Execute returns 0. SetMaximumCurrentOutputLimit is
 * the only method that touches class state: it caches the accepted limit in MaxCurrentLimit.
 */
namespace VFP.Devices
{
    using System;
    using System.Text;
    using VFP.Forms.Main.Input;
    using VFP.Forms.Main.Info;
    using VFP.Forms.Main.Readout;
    using VFP.Forms.Configuration;
    using VFP.Forms.Configuration.ArcManagement;
    using VFP.Forms.Configuration.CurrentRegulationMode;
    using VFP.Forms.Configuration.DualPulsing;
    using VFP.Forms.Configuration.Frequency;
    using VFP.Forms.Configuration.General;
    using VFP.Forms.Configuration.IMD;
    using VFP.Forms.Configuration.Limits;
    using VFP.Forms.Configuration.Network;
    using VFP.Forms.Configuration.PIN;
    using VFP.Forms.Configuration.Pulsing;
    using VFP.Forms.Configuration.RTC;
    using VFP.Forms.Configuration.Recipe;
    using VFP.Forms.Configuration.SerialPort;
    using VFP.Forms.Configuration.ConfigFile;
    using VFP.Forms.Configuration.SetpointRamping;
    using VFP.Forms.Configuration.SpecialAlgorithms;
    using VFP.Forms.Configuration.SyncTech;
    using VFP.Forms.Configuration.UserCard;
    using VFP.Forms.Configuration.Watchdog;
    using VFP.Forms.Configuration.Test;
    using VFP.Forms.DataLogging;
    using VFP.Forms.EasyButton;
    using VFP.Forms.Logging;
    using VFP.Forms.Monitor;
    using VFP.Forms.Statistics;
    using VFP.Forms.FastDAQ;
    using VFP.Forms.Technical.Fan;
    using VFP.Forms.Technical.ControlLoop;
    using VFP.Forms.Technical.LEDPanel;
    using VFP.Forms.Technical.CEX;
    using VFP.Forms.Technical.DCFaultLog;
    using VFP.Forms.Technical.DCSection;
    using VFP.Forms.Technical.DMA;
    using VFP.Forms.Technical.MaskedFaults;
    using VFP.Forms.Technical.Measurement;
    using VFP.Forms.Technical.PIN;
    using VFP.Forms.Technical.PerformanceMonitor;
    using VFP.Forms.Technical.SPIBusADCData;
    using VFP.Forms.Technical.Thermistor;
    using VFP.Forms.Technical.UserCard;
    using VFP.Forms.EEPROM;
    using VFP.Forms.ConfigFileEditor;
    using VFP.Forms.AutoRun;
    using VFP.Forms.ResetStatistics;
    using VFP.Forms.SmithChart;
    using VFP.Forms.SweepLog;

    internal partial class Device_7436029_A00 : AEDevice, IPowerOnOff, IPhaseAngleMode, IFrequencyReadoutSingleDualPulsing, IPhaseReadoutSingleDualPulsingTuningPlane, IPowerReadoutDualPulsingDeliveredOnlyCurrentRegulation164, IPowerReadoutDualPulsingDeliveredOnly, IOutputVoltageCurrentDualPulsingTuningPlaneControl, IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpointPowerAndCurrentDLP, IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings, ISerialPort, INetwork, IWatchdog, IPowerLimitsScorpius, ISetpointRampingDLPCurrentRegModeControl, ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode, IRealTimeClock, IRecipe, IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly, IArcConfiguration, IArcStatus, IIMDControl, ICurrentRegModeIgnition, ILowRealImpedanceCurrent, IRFOnDelay, INoPlasmaMonitoringConfiguration, IPulsingMode, IPulsingParametersSimultaneousSend, IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulsingRamp, IPulseSyncOutputDelay3, IPulseSyncOutputDelay1, IPulseSyncSignals, IPulseMeasurementDelays, IPulsingCapabilities, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, IPulseModulation, IFrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsing, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelDecoupledMinMaxPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersFreqStepDirectionMultiLevelPulsing, IFrequencySkip, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing, IModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngle, IModelBasedMultiLevelPulsingDetuneTenthsIgnition, IModelBasedMultiLevelPulsingDetuneTenths, IModelBasedMultiLevelPulsing, IModelBasedPhaseAngleThreshold, IModelBasedMultiLevelPulsingAE, IUserReadbackFilterConfig, IUserCardLowScale, IDualPulsingParamConsolidated, ISetpointChangeMaskTime, IUnlockedFaultLatchState, IDeviceConfig, ISyncTech, ISleepMode, ISmithChart, ILogging, IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode, IFastDAQDebugPhaseChannel, IFastDAQDebug, IFastDAQ, IFastDAQPhaseChannel, ITemporaryPINEdit, IPINEdit, ILoopOperation, IDACSlider, IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IMeasurementData, IMeasurementCorrectionFactorsDynamic, IPhaseAngleFET, IActualMeasurementDelay, IUserCardBase, IInputLatchData, IOutputLatchData, IColdplateRFDCThermistor, IRegisterEditor32BitDLP, IZynqRegisterSection, IDCSectionFPGA, IMaskedFaultsNVSetState, IMaskedFaultsNV, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, ILEDPanel, IACLine3Phase, IDCVoltageCurrent, IPhaseOffsetCalibration, IDCFaultLog, IEEPROMDigitalSignature, IEEPROM, ISweepLog, IResetStatistics, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, IConfigFile, IEasyButtonConfigFile, IEasyButton, IAutoRunDualPulsing, IAutoRun, IChamberTest, IChamberTestEngineering
    {
        // Writes the modulation frequency as selector 1 of subcommand 114, followed by the
        // four-byte value. The duty cycle is selector 2 of the same subcommand, so setting both
        // this way takes two separate requests. SetPulseFrequencyDutyCycleCombo sends both values
        // in one request.
        public virtual int SetPulsingModulationFrequency(uint frequency)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)118);
            cmd.SubCommand = 114;
            cmd.WriteUShort(1);
            cmd.WriteUInt(frequency);
            // The result from Execute is returned as is, and nothing is cached locally. Callers
            // that need the current value must read it back from the device.
            return Comm.Execute(cmd, true);
        }

        // Selector 2 of subcommand 114 carries a two-byte duty cycle, so the payload is four
        // bytes: the selector word and then the duty value.
        public virtual int SetPulsingModulationDutyCycle(ushort dutyCycle)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)118);
            cmd.SubCommand = 114;
            cmd.WriteUShort(2);
            cmd.WriteUShort(dutyCycle);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the time in ms that the setpoint is to be masked from being changed if it is commanded off by software while
        /// a pulse is actively running.
        /// </summary>
        /// <param name="time">Time in ms to mask setpoint change when commanded remotely</param>
        /// <returns>0 successfully</returns>
        public virtual int SetSetpointChangeMaskTime(ushort time)
        {
            // The frame is subcommand 117, selector 1, then the time as a ushort. The longest mask
            // that can be requested is therefore 65535.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)118);
            cmd.SubCommand = 117;
            cmd.WriteUShort(1);
            cmd.WriteUShort(time);
            return Comm.Execute(cmd, true);
        }

        // Subcommand 126 carries only the ramp time, with no selector word in front of it.
        public virtual int SetPulsingRampTime(ushort time)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)118);
            cmd.SubCommand = 126;
            cmd.WriteUShort(time);
            return Comm.Execute(cmd, true);
        }

        // Subcommand 127 takes both values in one frame, a four-byte frequency followed by a
        // two-byte duty cycle, which makes a six-byte payload. For example, 1000 and 50 arrive
        // together, so the device never sees the new frequency paired with the old duty cycle.
        // Separate calls on subcommand 114 would leave that in-between state.
        public virtual int SetPulseFrequencyDutyCycleCombo(uint frequency, ushort duty)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)118);
            cmd.SubCommand = 127;
            cmd.WriteUInt(frequency);
            cmd.WriteUShort(duty);
            return Comm.Execute(cmd, true);
        }

        // The limit goes on subcommand 132 as a bare four-byte value, with no selector word ahead
        // of it.
        public virtual int SetMaximumCurrentOutputLimit(uint limit)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)118);
            cmd.SubCommand = 132;
            cmd.WriteUInt(limit);
            int result = Comm.Execute(cmd, true);
            // MaxCurrentLimit is updated only when the device accepts the frame (result 0). After
            // a failure it keeps its previous value, so it always holds the last accepted limit,
            // not the last one requested.
            if (result == 0)
            {
                MaxCurrentLimit = limit;
            }
            return result;
        }

        // This uses the same subcommand 132 as SetMaximumCurrentOutputLimit, but puts selector
        // word 1 before the four-byte duration. Its frame is therefore two bytes longer than the
        // limit frame.
        public virtual int SetUserIgnitionOvercurrentDuration(uint duration)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)118);
            cmd.SubCommand = 132;
            cmd.WriteUShort(1);
            cmd.WriteUInt(duration);
            return Comm.Execute(cmd, true);
        }

        // The state argument picks the selector. State 0 sends 2, and any other value, including
        // negatives, sends 0. For example, state 1 with setpoint 500 writes 0 then 500, while
        // state 0 with setpoint 500 writes 2 then 500.
        public virtual int SetCurrentRegModeIgnitionSetpoint(int state, uint setpoint)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)118);
            cmd.SubCommand = 158;
            cmd.WriteUShort(state == 0 ? (ushort)2 : (ushort)0);
            cmd.WriteUInt(setpoint);
            return Comm.Execute(cmd, true);
        }

        // This pairs with SetCurrentRegModeIgnitionSetpoint on subcommand 158. State 0 uses
        // selector 3 and any other state uses 1, so nonzero states use selectors 0 and 1 and state
        // 0 uses 2 and 3. For example, state 0 with timer 20 writes 3 then 20.
        public virtual int SetCurrentRegModeIgnitionTimer(int state, uint timer)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)118);
            cmd.SubCommand = 158;
            cmd.WriteUShort(state == 0 ? (ushort)3 : (ushort)1);
            cmd.WriteUInt(timer);
            return Comm.Execute(cmd, true);
        }

        // Subcommand 160 holds the LowRIgnition settings under selectors 0 to 4, and each is
        // written as a four-byte value. This method uses selector 0. The four methods that follow
        // use 1, 2, 3 and 4, so each selector matches one method.
        public virtual int SetLowRIgnitionRealMinThreshold(uint threshold)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)118);
            cmd.SubCommand = 160;
            cmd.WriteUShort(0);
            cmd.WriteUInt(threshold);
            return Comm.Execute(cmd, true);
        }

        // Selector 1 of subcommand 160.
        public virtual int SetLowRIgnitionHighPowerSetpoint(uint setpoint)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)118);
            cmd.SubCommand = 160;
            cmd.WriteUShort(1);
            cmd.WriteUInt(setpoint);
            return Comm.Execute(cmd, true);
        }

        // Selector 2 of subcommand 160.
        public virtual int SetLowRIgnitionRealMonitoringDuration(uint duration)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)118);
            cmd.SubCommand = 160;
            cmd.WriteUShort(2);
            cmd.WriteUInt(duration);
            return Comm.Execute(cmd, true);
        }

        // Selector 3 of subcommand 160. Its duration goes in a separate request from the
        // high-power setpoint written with selector 1.
        public virtual int SetLowRIgnitionHighPowerSetpointDuration(uint duration)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)118);
            cmd.SubCommand = 160;
            cmd.WriteUShort(3);
            cmd.WriteUInt(duration);
            return Comm.Execute(cmd, true);
        }

        // Selector 4 of subcommand 160.
        public virtual int SetLowRIgnitionHighCurrentSetpointDuration(uint duration)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)118);
            cmd.SubCommand = 160;
            cmd.WriteUShort(4);
            cmd.WriteUInt(duration);
            return Comm.Execute(cmd, true);
        }

        // Subcommand 162 is shared with SetChamberTestReadIndex. Selector 0 here sets the mode,
        // and both values are two bytes wide.
        public virtual int SetChamberTestMode(ushort mode)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)118);
            cmd.SubCommand = 162;
            cmd.WriteUShort(0);
            cmd.WriteUShort(mode);
            return Comm.Execute(cmd, true);
        }

        // Selector 2 of subcommand 162 sets the read index as a ushort.
        public virtual int SetChamberTestReadIndex(ushort index)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)118);
            cmd.SubCommand = 162;
            cmd.WriteUShort(2);
            cmd.WriteUShort(index);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Delays turning RF power ON by a specified amount to allow the generator to first tune to frequency
        /// </summary>
        /// <param name="delay">Delay value</param>
        /// <returns>0 success</returns>
        public virtual int SetRFOnDelay(ushort delay)
        {
            // Subcommand 164 carries only the delay as a ushort, with no selector word.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)118);
            cmd.SubCommand = 164;
            cmd.WriteUShort(delay);
            return Comm.Execute(cmd, true);
        }
        #region INoPlasmaMonitoringConfiguration
        // Subcommand 166 groups three settings under selectors 0, 1 and 2 (threshold, RF-on delay,
        // fault delay), each written as a ushort. Each method sends only its own setting.
        public virtual int SetNoPlasmaRValueThreshold(ushort threshold)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)118);
            cmd.SubCommand = 166;
            cmd.WriteUShort(0);
            cmd.WriteUShort(threshold);
            return Comm.Execute(cmd, true);
        }

        // This is selector 1 of subcommand 166. It is separate from SetRFOnDelay, which writes
        // subcommand 164, so changing one of these delays does not send the other.
        public virtual int SetNoPlasmaRFOnDelay(ushort delay)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)118);
            cmd.SubCommand = 166;
            cmd.WriteUShort(1);
            cmd.WriteUShort(delay);
            return Comm.Execute(cmd, true);
        }

        // Selector 2 of subcommand 166.
        public virtual int SetNoPlasmaFaultDelay(ushort delay)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)118);
            cmd.SubCommand = 166;
            cmd.WriteUShort(2);
            cmd.WriteUShort(delay);
            return Comm.Execute(cmd, true);
        }
        #endregion


        // The flag is sent as a bare ushort on subcommand 196: 1 for true, 0 for false. There is
        // no selector word.
        public virtual int SetSleepModeEnabled(bool enabled)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)118);
            cmd.SubCommand = 196;
            cmd.WriteUShort(enabled ? (ushort)1 : (ushort)0);
            return Comm.Execute(cmd, true);
        }

        // Subcommand 302 uses selectors 1, 2 and 3 for the SyncTech settings. Convert.ToUInt16 on
        // a bool gives 1 for true and 0 for false, the same encoding SetSleepModeEnabled gets from
        // its conditional expression.
        public virtual int SetSyncTechAutoDataEnabled(bool enabled)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)118);
            cmd.SubCommand = 302;
            cmd.WriteUShort(1);
            cmd.WriteUShort(Convert.ToUInt16(enabled));
            return Comm.Execute(cmd, true);
        }

        // Selector 2 of subcommand 302 carries the address as a ushort.
        public virtual int SetSyncTechAutoDataAddress(ushort address)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)118);
            cmd.SubCommand = 302;
            cmd.WriteUShort(2);
            cmd.WriteUShort(address);
            return Comm.Execute(cmd, true);
        }

        // Selector 3 of subcommand 302.
        public virtual int SetSyncTechCableTermination(bool on)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)118);
            cmd.SubCommand = 302;
            cmd.WriteUShort(3);
            cmd.WriteUShort(Convert.ToUInt16(on));
            return Comm.Execute(cmd, true);
        }

        // Command 119 is sent with an empty payload. The method does not check whether any fault
        // is present first, so the device's answer is the only outcome reported.
        public virtual int ClearFaults()
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)119);
            return Comm.Execute(cmd, true);
        }

        // Command 126 takes the statistics index as its only payload, a two-byte value.
        public virtual int ResetStatistics(ushort index)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)126);
            cmd.WriteUShort(index);
            return Comm.Execute(cmd, true);
        }

        // Command 130 takes one selector byte that picks which identification string to return;
        // this method sends 1. Each of the eight getters after it sends its own value: 3, 4, 7, 8,
        // 9, 15, 17 and 18. If Execute fails, the method returns early and the ref argument keeps
        // whatever the caller passed in, so callers must check the result before using the string.
        public virtual int GetBackplaneFPGAFirmwareNum(ref string firmwareNum)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)130);
            cmd.WriteByte(1);
            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return error;
            }

            // Decoding covers only ReceivedDataLength bytes, not the whole buffer. Trim then
            // removes whitespace padding at either end. Which characters come out depends on the
            // runtime's default encoding.
            firmwareNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return error;
        }

        // Selector 3 of command 130, decoded and trimmed the same way as the backplane string.
        public virtual int GetBootloaderFirmwareNumber(ref string firmwareNum)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)130);
            cmd.WriteByte(3);
            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return error;
            }

            firmwareNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return error;
        }

        // Selector 4 of command 130.
        public virtual int GetEtherCATAppFirmwareNumber(ref string firmwareNum)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)130);
            cmd.WriteByte(4);
            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return error;
            }

            firmwareNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return error;
        }

        // Selector 7 of command 130. The boost and buck part numbers that follow use 8 and 9.
        public virtual int GetDCControlMainFPGAPartNumber(ref string partNum)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)130);
            cmd.WriteByte(7);
            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return error;
            }

            partNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return error;
        }

        public virtual int GetDCControlBoostFPGAPartNumber(ref string partNum)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)130);
            cmd.WriteByte(8);
            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return error;
            }

            partNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return error;
        }

        public virtual int GetDCControlBuckFPGAPartNumber(ref string partNum)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)130);
            cmd.WriteByte(9);
            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return error;
            }

            partNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return error;
        }

        // Selector 15 of command 130.
        public virtual int GetConfigFile1PartNumber(ref string partNum)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)130);
            cmd.WriteByte(15);
            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return error;
            }

            partNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return error;
        }

        // Selector 17 of command 130. The next method uses 18, but stores the result in a
        // parameter named partNum.
        public virtual int GetComCardConfig1PartNum(ref string partNum)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)130);
            cmd.WriteByte(17);
            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return error;
            }

            partNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return error;
        }

        public virtual int GetComCardConfig2FirmwareNum(ref string partNum)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)130);
            cmd.WriteByte(18);
            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return error;
            }

            partNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return error;
        }

        // Command 138 with selector byte 0 returns the timeout in the first four bytes of the
        // reply. BitConverter reads them in the machine's byte order. A reply shorter than four
        // bytes makes BitConverter throw instead of returning an error code.
        public virtual int GetTuningTimeout(ref uint time)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)138);
            cmd.WriteByte(0);
            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return error;
            }

            time = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return error;
        }

        // Selector 1 of command 138 returns a ten-byte block: the four-byte time at offset 0, then
        // three ushorts at offsets 4, 6 and 8. If Execute fails, none of the four ref arguments is
        // changed.
        public virtual int GetTuningTimeoutValues(ref uint time, ref ushort mode, ref ushort state1Gamma, ref ushort state0Gamma)
        {
            AECommLibrary.AEBusCmdData cmd =  new AECommLibrary.AEBusCmdData((byte)138);
            cmd.WriteByte(1);
            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return error;
            }

            // The reads must keep these offsets. Moving one shifts every later field, because the
            // fields are packed with no gaps.
            time = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 4);
            state1Gamma = BitConverter.ToUInt16(cmd.ReceivedData, 6);
            state0Gamma = BitConverter.ToUInt16(cmd.ReceivedData, 8);
            return error;
        }

        public virtual int GetWatchdogTimer(out ushort timer)
        {
            // The out value is zeroed before the request, so a caller that ignores a nonzero
            // result sees a timer of 0 rather than an unassigned value.
            timer = 0;
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)139);
            cmd.WriteByte(0);
            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return error;
            }

            timer = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return error;
        }

        // Command 140 is sent with no payload and the reply starts with a two-byte timeout. As in
        // GetWatchdogTimer, the out value stays 0 on failure.
        public virtual int GetAEBusTimeOut(out ushort time)
        {
            time = 0;
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)140);
            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return error;
            }

            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return error;
        }

        // The state maps to the selector byte as follows: 1 sends 1, 0 sends 2, and any other
        // value sends 0. For example, state 1 sends 1, state 0 sends 2, and state -1 or 5 sends 0.
        // GetMaximumTuningFrequency uses the same mapping on command 145.
        public virtual int GetMinimumTuningFrequency(int state, ref uint frequency)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)144);
            cmd.WriteByte(state == 1 ? (byte)1 : state == 0 ? (byte)2 : (byte)0);
            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return error;
            }

            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return error;
        }

        // Command 145 with the same state-to-selector mapping as the minimum query. The reply
        // starts with a four-byte frequency.
        public virtual int GetMaximumTuningFrequency(int state, ref uint frequency)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)145);
            cmd.WriteByte(state == 1 ? (byte)1 : state == 0 ? (byte)2 : (byte)0);
            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return error;
            }

            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return error;
        }

        // Command 146 is sent with no selector byte.
        public virtual int GetTuningStartFrequency(ref uint frequency)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)146);
            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return error;
            }

            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return error;
        }

        // State 0 sends selector 2 and state 1 sends 1. Any other state writes no byte at all, so
        // that request is identical to the one from the parameterless overload.
        public virtual int GetTuningStartFrequency(int state, ref uint frequency)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)146);
            if (state == 0)
            {
                cmd.WriteByte(2);
            }
            else if (state == 1)
            {
                cmd.WriteByte(1);
            }

            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return error;
            }

            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return error;
        }

        // Sends selector 0 on command 148. This is the same request the state overload builds for
        // any state other than 0 or 1.
        public virtual int GetFrequencyMode(ref ushort mode)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)148);
            cmd.WriteByte(0);
            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return error;
            }

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return error;
        }

        // The mapping is 0 to 2, 1 to 1, and everything else to 0. For example, state 3 sends 0
        // and returns the same mode as GetFrequencyMode(ref mode).
        public virtual int GetFrequencyMode(int state, ref ushort mode)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)148);
            if (state == 0)
            {
                cmd.WriteByte(2);
            }
            else if (state == 1)
            {
                cmd.WriteByte(1);
            }
            else
            {
                cmd.WriteByte(0);
            }

            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return error;
            }

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return error;
        }

        // Command 151 with no selector. The reply holds three ushorts at offsets 0, 2 and 4 (mode,
        // up, down). All three out values are zeroed first, so they read 0 after a failure.
        public virtual int GetRampParameters(out ushort mode, out ushort up, out ushort down)
        {
            mode = 0;
            up = 0;
            down = 0;
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)151);
            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return error;
            }

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            up = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            down = BitConverter.ToUInt16(cmd.ReceivedData, 4);
            return error;
        }
        // Here the selector is a two-byte word: 4 for state 0, and 1 for any other state,
        // negatives included.
        public virtual int GetRampParameters(int state, out ushort mode, out ushort up, out ushort down)
        {
            mode = 0;
            up = 0;
            down = 0;
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)151);
            if (state == 0)
            {
                cmd.WriteUShort(4); // state0
            }
            else
            {
                cmd.WriteUShort(1); // normal ramp arguments
            }
            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return error;
            }

            // When a selector is sent, the reply is read from offset 2, so its first two bytes are
            // skipped. The parameterless overload reads from offset 0, so the two overloads cannot
            // share offsets.
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            up = BitConverter.ToUInt16(cmd.ReceivedData, 4);
            down = BitConverter.ToUInt16(cmd.ReceivedData, 6);
            return error;
        }

        // Selector word 2 of command 151. As with the other selector requests on this command, the
        // value is read at offset 2.
        public virtual int GetRampMemoryMode(out ushort mode)
        {
            mode = 0;
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)151);
            cmd.WriteUShort(2);
            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return error;
            }

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            return error;
        }
        // Selector word 5 of command 151. The mode is read at offset 2 and stays 0 on failure.
        public virtual int GetRampingConfigurationMode(out ushort mode)
        {
            mode = 0;
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)151);
            cmd.WriteUShort(5);
            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return error;
            }

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            return error;
        }

        // Command 158 is sent with no payload, and the threshold is the first four bytes of the
        // reply.
        public virtual int GetRetuningThreshold(ref uint threshold)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)158);
            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return error;
            }

            threshold = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return error;
        }

        // State 0 sends 2, state 1 sends 1, and any other state sends 3. This differs from the
        // frequency queries, which send 0 in that case. For example, state 2 sends selector 3.
        public virtual int GetRetuningThreshold(int state, ref uint threshold)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)158);
            if (state == 0)
            {
                cmd.WriteByte(2);
            }
            else if (state == 1)
            {
                cmd.WriteByte(1);
            }
            else
            {
                cmd.WriteByte(3);
            }
            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return error;
            }

            threshold = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return error;
        }

        // Command 160 with the same two-branch pattern as GetTuningStartFrequency(state): a state
        // other than 0 or 1 sends no selector byte at all.
        public virtual int GetTuneDelay(int state, ref uint delay)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)160);
            if (state == 0)
            {
                cmd.WriteByte(2);
            }
            else if (state == 1)
            {
                cmd.WriteByte(1);
            }

            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return error;
            }

            delay = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return error;
        }

        // Command 161 is sent with no payload, and the first four reply bytes are returned.
        public virtual int GetFixedFrequency(ref uint frequency)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)161);
            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return error;
            }

            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return error;
        }

        // State 0 sends selector 6, state 1 sends 4, and anything else sends 0. The Hertz variant
        // below uses the next selector up in each case, 7 and 5.
        public virtual int GetFixedFrequency(int state, ref uint frequency)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)161);
            if (state == 0)
            {
                cmd.WriteByte(6);
            }
            else if (state == 1)
            {
                cmd.WriteByte(4);
            }
            else
            {
                cmd.WriteByte(0);
            }

            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return error;
            }

            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return error;
        }

        // There are only two branches here: state 0 sends 7, and every other state sends 5. So
        // state 2 or -1 is read the same way as state 1.
        public virtual int GetFixedFrequencyHertz(int state, ref uint frequency)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)161);
            if (state == 0)
            {
                cmd.WriteByte(7);
            }
            else
            {
                cmd.WriteByte(5);
            }

            int error = Comm.Execute(cmd, true);
            if (error != 0)
            {
                return error;
            }

            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return error;
        }
    }
}
