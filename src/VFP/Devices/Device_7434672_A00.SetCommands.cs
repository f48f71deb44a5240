/*
 * Writes generator settings over the AE bus and reads FastDAQ capture pages. Each setter builds an
 * AEBusCmdData with a command number, appends a fixed payload of selectors and values, and returns
 * the integer status from Comm.Execute. Some setters copy the sent value into a cached property,
 * and only when that status is 0, so the cache holds only accepted writes. Grouped commands share
 * one command number and pick their target with a leading selector: recipe 0x15, pulsing 0x1A,
 * ramping 0x1F and arc 0x24. The state-aware overloads swap that selector by state, and the
 * FastDAQ power readers convert their pages in place when the HALO feature is set.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;

using AECommLibrary;
using VFP.Lib;

using VFP.Forms;

namespace VFP.Devices
{
    partial class Device_7434672_A00 : AEDevice, VFP.Forms.Main.Input.IPowerOnOff, VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing, VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing, VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing, VFP.Forms.Main.Input.IRegulationMode, VFP.Forms.Main.Input.IControlMode, VFP.Forms.Main.Input.ISetpoint, VFP.Forms.Main.Input.ISetpointDualLevelPulsing, VFP.Forms.Main.Readout.IExternalReadbackBias, VFP.Forms.Main.Info.IUnitInfo, VFP.Forms.Main.Info.IGeneratorReadings, VFP.Forms.Main.Info.IFenneRo, VFP.Forms.Main.Info.IProcessStatus, VFP.Forms.Main.Info.IFaultsWarnings, VFP.Forms.Main.IBasicViewDualPulsing, VFP.Forms.Main.IBasicViewStandard, VFP.Forms.Configuration.SerialPort.ISerialPort, VFP.Forms.Configuration.Network.INetwork, VFP.Forms.Configuration.Watchdog.IWatchdog, VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryMode, VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff, VFP.Forms.Configuration.Limits.IPowerLimits, VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing, VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode, VFP.Forms.Configuration.RTC.IRealTimeClock, VFP.Forms.Configuration.Recipe.IRecipe, VFP.Forms.Configuration.IEditRecipeDualPulsing, VFP.Forms.Configuration.IEditRecipe, VFP.Forms.Configuration.PIN.IPINReadOnly, VFP.Forms.Configuration.PIN.IExtendedPINReadOnly, VFP.Forms.Configuration.ArcManagement.IArcConfiguration, VFP.Forms.Configuration.ArcManagement.IArcStatus, VFP.Forms.Configuration.CEX.ICexControl, VFP.Forms.Configuration.Pulsing.IPulsingMode, VFP.Forms.Configuration.Pulsing.IPulsingParametersSimultaneousSend, VFP.Forms.Configuration.Pulsing.IPulsingParameters, VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing, VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing, VFP.Forms.Configuration.Pulsing.IPulsingOutput, VFP.Forms.Configuration.Pulsing.IPulsingRamp, VFP.Forms.Configuration.Pulsing.IPSyncInMultiplier, VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays, VFP.Forms.Configuration.Pulsing.IPulsingCapabilities, VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters, VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold, VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus, VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsingOffState, VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing, VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBoundsMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds, VFP.Forms.Configuration.Frequency.IFastIgnitionTuning, VFP.Forms.Configuration.Frequency.IFastIgnition, VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasic, VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing, VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IIgnitionMode, VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyStep, VFP.Forms.Configuration.Frequency.IFrequencyStepGain, VFP.Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo, VFP.Forms.Configuration.Frequency.IFrequencyTuningMode, VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.ISweepParametersGammaAvgMask, VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing, VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig, VFP.Forms.Configuration.UserCard.IUserCardLowScale, VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidatedState0MaxOnTime, VFP.Forms.Configuration.General.ISetpointChangeMaskTime, VFP.Forms.Configuration.General.IUnlockedFaultLatchState, VFP.Forms.SmithChart.ISmithChart, VFP.Forms.Logging.ILogging, VFP.Forms.Monitor.IMonitor, VFP.Forms.Statistics.IStatisticsDisplay, VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow, VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode, VFP.Forms.FastDAQ.IFastDAQ, VFP.Forms.Technical.PIN.IPINEdit, VFP.Forms.Technical.PIN.IExtendedPINEdit, VFP.Forms.Technical.ControlLoop.ILoopOperation, VFP.Forms.Technical.ControlLoop.IDACSlider, VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC, VFP.Forms.Technical.SPIBusADCData.IMainBoostADC, VFP.Forms.Technical.Measurement.IMeasurementData, VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors, VFP.Forms.Technical.UserCard.IUserCardBase, VFP.Forms.Technical.UserCard.IInputLatchData, VFP.Forms.Technical.UserCard.IOutputLatchData, VFP.Forms.Technical.UserCard.IUserCardSetpointInput, VFP.Forms.Technical.UserCard.IUserCardDCBiasInput, VFP.Forms.Technical.UserCard.IForwardPowerDAC, VFP.Forms.Technical.UserCard.IReflectedPowerDAC, VFP.Forms.Technical.UserCard.IDeliveredPowerDAC, VFP.Forms.Technical.Thermistor.IColdplateWaterThermistor, VFP.Forms.Technical.Thermistor.IBoostIPEMThermistor, VFP.Forms.Technical.Thermistor.IHalfBridgeMasterSlave, VFP.Forms.Technical.Thermistor.IAuxControlThermistor, VFP.Forms.Technical.DMA.IRegisterEditorDualPulsing, VFP.Forms.Technical.DMA.IDCSectionFPGA, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV, VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics, VFP.Forms.Technical.Fan.IFanOperation4, VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand, VFP.Forms.Technical.Fan.IFanAirFlow, VFP.Forms.Technical.LEDPanel.ILEDPanel, VFP.Forms.Technical.DCSection.IACLine3Phase, VFP.Forms.Technical.CEX.IPhaseOffsetCalibration, VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor, VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue, VFP.Forms.Technical.DCFaultLog.IDCFaultLog, VFP.Forms.Technical.Pulsing.IMeasurementDelayTimeDualPulsing, VFP.Forms.EEPROM.IEEPROMDigitalSignature, VFP.Forms.EEPROM.IEEPROM, VFP.Forms.TuningLog.ITuningLogDualPulsing, VFP.Forms.TuningLog.ITuningLog, VFP.Forms.SweepLog.ISweepLog, VFP.Forms.ResetStatistics.IResetStatistics, VFP.Forms.DataLogging.IDataLogging, VFP.Forms.DataLogging.IInternalLogging, VFP.Forms.DataLogging.ILoggingEvent, VFP.Forms.DataLogging.ICommunicationLogging, VFP.Forms.AutoRun.IAutoRunDualPulsing, VFP.Forms.AutoRun.IAutoRun, VFP.Forms.EasyButton.IEasyButton
    {
        // Reads one FastDAQ page from channel 1 through GetFastDAQData, which fills data and
        // maxPage through their ref parameters. When that call returns 0 and Features.HALO is set,
        // each 4-byte word is rewritten in place: it is read as an unsigned integer, divided by 10
        // and stored back as a 4-byte float in the same slot, so the buffer keeps its length. For
        // example, a raw word of 2505 becomes the float 250.5. A nonzero status leaves the buffer
        // exactly as GetFastDAQData returned it.
        public virtual int GetForwardPowerFastDAQ(UInt16 page, ref byte[] data, ref UInt16 maxPage)
        {
            int status = GetFastDAQData(1, page, ref data, ref maxPage);
            if (status == 0 && Features.HALO)
            {
                // The loop expects whole 4-byte words. A buffer whose length is not a multiple of
                // 4 makes BitConverter.ToUInt32 throw on the trailing bytes.
                for (int i = 0; i < data.Length; i += 4)
                {
                    // BitConverter does both the read and the write, so the host's byte order is
                    // kept. The cast to float happens before the division, so the fraction
                    // survives: a raw 7 becomes 0.7f, not 0.
                    Array.Copy(BitConverter.GetBytes((float)BitConverter.ToUInt32(data,i) / 10f), 0, data, i, 4);
                }
            }
            return status;
        }

        // Same as the forward-power reader, but it reads channel 2 and applies the same HALO
        // conversion from tenths to float.
        public virtual int GetReflectedPowerFastDAQ(UInt16 page, ref byte[] data, ref UInt16 maxPage)
        {
            int status = GetFastDAQData(2, page, ref data, ref maxPage);
            if (status == 0 && Features.HALO)
            {
                for (int i = 0; i < data.Length; i += 4)
                {
                    Array.Copy(BitConverter.GetBytes((float)BitConverter.ToUInt32(data, i) / 10f), 0, data, i, 4);
                }
            }
            return status;
        }

        // Channels 3, 4 and 5 (frequency, gamma real, gamma imaginary) pass the page through
        // unconverted, whatever Features.HALO says.
        public virtual int GetFrequencyFastDAQ(UInt16 page, ref byte[] data, ref UInt16 maxPage)
        {
            return GetFastDAQData(3, page, ref data, ref maxPage);
        }

        public virtual int GetGammaRealFastDAQ(UInt16 page, ref byte[] data, ref UInt16 maxPage)
        {
            return GetFastDAQData(4, page, ref data, ref maxPage);
        }

        public virtual int GetGammaImaginaryFastDAQ(UInt16 page, ref byte[] data, ref UInt16 maxPage)
        {
            return GetFastDAQData(5, page, ref data, ref maxPage);
        }

        // Returns the stored list itself, not a copy, so a caller that changes the list changes
        // what this device object holds.
        public virtual List<Tuple<byte, string>> TimeBases
        {
            get { return timeBases; }
        }

        // Like TimeBases, this hands out the same list instance that the device keeps.
        public virtual List<Tuple<string, byte>> LoggingEvents
        {
            get { return loggingEvents; }
        }

        // Off and On send command bytes 0x01 and 0x02 with no payload, and cache nothing.
        public virtual int Off()
        {
            AEBusCmdData cmd = new AEBusCmdData(0x01);
            return Comm.Execute(cmd, true);
        }

        public virtual int On()
        {
            AEBusCmdData cmd = new AEBusCmdData(0x02);
            return Comm.Execute(cmd, true);
        }

        // Sends command 0x03 with only the mode byte. RegulationMode is updated only after a 0
        // status, so a rejected write leaves the cached mode as it was.
        public virtual int SetRegulationMode(Byte mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x03);
            cmd.WriteByte(mode);
            int status = Comm.Execute(cmd, true);
            if (status == 0)
                RegulationMode = mode;
            return status;
        }

        // Puts a state selector before the mode: state 0 sends 0x02, state 1 sends 0x01, and any
        // other state sends 0x00. For example, SetRegulationMode(0, 6) sends 0x02 then 0x06.
        public virtual int SetRegulationMode(int state, Byte mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x03);
            if (state == 0)
                cmd.WriteByte(0x02);
            else if (state == 1)
                cmd.WriteByte(0x01);
            else
                cmd.WriteByte(0x00);
            cmd.WriteByte(mode);
            int status = Comm.Execute(cmd, true);
            // On success, state 0 updates State0RegulationMode. Every other state, including
            // values above 1, updates RegulationMode.
            if (status == 0)
            {
                if (state == 0)
                    State0RegulationMode = mode;
                else
                    RegulationMode = mode;
            }
            return status;
        }

        // Sends command 0x04 with a 16-bit limit. MaxPower mirrors the limit only after the device
        // accepts it.
        public virtual int SetUserPowerLimit(UInt16 limit)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x04);
            cmd.WriteUShort(limit);
            int status = Comm.Execute(cmd, true);
            if (status == 0)
                MaxPower = limit;
            return status;
        }

        // Sends command 0x05 and caches the limit into ReflectedPowerLimit only on a 0 status.
        public virtual int SetUserReflectedLimit(UInt16 limit)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x05);
            cmd.WriteUShort(limit);
            int status = Comm.Execute(cmd, true);
            if (status == 0)
                ReflectedPowerLimit = limit;
            return status;
        }

        // Sends command 0x06. Unlike the two limit setters above, it caches nothing and the caller
        // gets only the status.
        public virtual int SetUserExternalFeedbackLimit(UInt16 limit)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x06);
            cmd.WriteUShort(limit);
            return Comm.Execute(cmd, true);
        }

        // Asks the user before sending command 0x07. Yes sends the 16-bit flag 1 and No sends 0.
        // Cancel, or any other dialog result, returns 0 without sending anything, so to the caller
        // a cancel looks the same as a success.
        public virtual int RestoreFactoryDefaults()
        {
            AEBusCmdData cmd = new AEBusCmdData(0x07);
            DialogResult dialogResult = AEMessageBox.Show(MessageStrings.RESTORE_FACTORY_NETWORK_SETTINGS, MessageButtons.YesNoCancel, MessageBoxIcon.None);

            if (dialogResult == DialogResult.Yes)
            {
                cmd.WriteShort(0x1);
            }
            else if (dialogResult == DialogResult.No)
            {
                cmd.WriteShort(0x0);
            }
            else
            {
                return 0;
            }

            // OnResetting runs first and the success message follows, both only after a 0 status.
            // A failed command triggers neither.
            int status = Comm.Execute(cmd, true);
            if (status == 0)
            {
                OnResetting();
                AEMessageBox.Show(MessageStrings.RESTORE_FACTORY_SUCCESS, MessageButtons.OK, MessageBoxIcon.None);
            }

            return status;
        }

        // Sends command 0x08 with a 16-bit setpoint and no selector.
        public virtual int SetSetpoint(UInt16 setpoint)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x08);
            cmd.WriteUShort(setpoint);
            return Comm.Execute(cmd, true);
        }

        // The state-aware form sends a selector byte and a 32-bit value: state 0 sends 0x03, state
        // 1 sends 0x02, and any other state sends 0x01. For example, state 1 with setpoint 500
        // sends 0x02 and then 500 as a 4-byte unsigned integer. Nothing is cached.
        public virtual int SetSetpoint(int state, UInt32 setpoint)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x08);
            if (state == 0)
                cmd.WriteByte(0x03);
            else if (state == 1)
                cmd.WriteByte(0x02);
            else
                cmd.WriteByte(0x01);
            cmd.WriteUInt(setpoint);
            return Comm.Execute(cmd, true);
        }

        // Command 0x09 carries the 16-bit value followed by a trailing 0x00 byte. MaxExternalLimit
        // is updated only on a 0 status.
        public virtual int SetMaxExternalFeedbackValue(UInt16 value)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x09);
            cmd.WriteUShort(value);
            cmd.WriteByte(0x00);
            int status = Comm.Execute(cmd, true);
            if (status == 0)
                MaxExternalLimit = value;
            return status;
        }

        // Sends command 0x0E with one mode byte. The mode is not cached.
        public virtual int SetControlMode(Byte mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x0E);
            cmd.WriteByte(mode);
            return Comm.Execute(cmd, true);
        }

        // The recipe command 0x15 payload is a recipe byte, a section byte, a step byte and a
        // parameter byte, followed by a 32-bit value. Section 0x00 holds recipe-wide values; there
        // the step byte is unused and sent as 0. Parameter 0x00 in that section is the step count.
        public virtual int SetRecipeNumSteps(Byte recipe, int NumSteps)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x15);
            cmd.WriteByte(recipe);
            cmd.WriteByte(0x00);
            cmd.WriteByte(0x00);
            cmd.WriteByte(0x00);
            cmd.WriteInt(NumSteps);
            return Comm.Execute(cmd, true);
        }

        // Writes to the same recipe-wide section 0x00, using parameter 0x01 for the iteration
        // count.
        public virtual int SetRecipeNumIterations(Byte recipe, int iterations)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x15);
            cmd.WriteByte(recipe);
            cmd.WriteByte(0x00);
            cmd.WriteByte(0x00);
            cmd.WriteByte(0x01);
            cmd.WriteInt(iterations);
            return Comm.Execute(cmd, true);
        }

        // Step-level writes use section 0x01 together with the step index. The parameter bytes
        // used below are 0x00 type, 0x01 duration, 0x02 setpoint, 0x03 ramp mode, 0x04 ramp rate,
        // 0x05 frequency mode and 0x06 frequency.
        public virtual int SetRecipeStepType(Byte recipe, Byte step, int stepType)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x15);
            cmd.WriteByte(recipe);
            cmd.WriteByte(0x01);
            cmd.WriteByte(step);
            cmd.WriteByte(0x00);
            cmd.WriteInt(stepType);
            return Comm.Execute(cmd, true);
        }

        public virtual int SetRecipeStepDuration(Byte recipe, Byte step, int duration)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x15);
            cmd.WriteByte(recipe);
            cmd.WriteByte(0x01);
            cmd.WriteByte(step);
            cmd.WriteByte(0x01);
            cmd.WriteInt(duration);
            return Comm.Execute(cmd, true);
        }

        public virtual int SetRecipeStepSetpoint(Byte recipe, Byte step, int setpoint)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x15);
            cmd.WriteByte(recipe);
            cmd.WriteByte(0x01);
            cmd.WriteByte(step);
            cmd.WriteByte(0x02);
            cmd.WriteInt(setpoint);
            return Comm.Execute(cmd, true);
        }

        // The state-aware step overloads keep the parameter byte and swap only the section. State
        // 0 uses section 0x02; every other state falls back to 0x01, which sends the same bytes as
        // the plain overload.
        public virtual int SetRecipeStepSetpoint(Byte recipe, Byte step, int state, int setpoint)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x15);
            cmd.WriteByte(recipe);
            //state: 0 -> State0, 1 -> Operate
            if (state == 0)
                cmd.WriteByte(0x02);
            else
                cmd.WriteByte(0x01);
            cmd.WriteByte(step);
            cmd.WriteByte(0x02);
            cmd.WriteInt(setpoint);
            return Comm.Execute(cmd, true);
        }

        public virtual int SetRecipeStepRampMode(Byte recipe, Byte step, int rampMode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x15);
            cmd.WriteByte(recipe);
            cmd.WriteByte(0x01);
            cmd.WriteByte(step);
            cmd.WriteByte(0x03);
            cmd.WriteInt(rampMode);
            return Comm.Execute(cmd, true);
        }

        // Picks the section by state as SetRecipeStepSetpoint does, with parameter 0x03 for ramp
        // mode.
        public virtual int SetRecipeStepRampMode(Byte recipe, Byte step, int state, int rampMode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x15);
            cmd.WriteByte(recipe);
            //state: 0 -> State0, 1 -> Operate
            if (state == 0)
                cmd.WriteByte(0x02);
            else
                cmd.WriteByte(0x01);
            cmd.WriteByte(step);
            cmd.WriteByte(0x03);
            cmd.WriteInt(rampMode);
            return Comm.Execute(cmd, true);
        }

        public virtual int SetRecipeStepRampRate(Byte recipe, Byte step, int rampRate)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x15);
            cmd.WriteByte(recipe);
            cmd.WriteByte(0x01);
            cmd.WriteByte(step);
            cmd.WriteByte(0x04);
            cmd.WriteInt(rampRate);
            return Comm.Execute(cmd, true);
        }

        // Picks the section by state in the same way, with parameter 0x04 for ramp rate.
        public virtual int SetRecipeStepRampRate(Byte recipe, Byte step, int state, int rampRate)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x15);
            cmd.WriteByte(recipe);
            //state: 0 -> State0, 1 -> Operate
            if (state == 0)
                cmd.WriteByte(0x02);
            else
                cmd.WriteByte(0x01);
            cmd.WriteByte(step);
            cmd.WriteByte(0x04);
            cmd.WriteInt(rampRate);
            return Comm.Execute(cmd, true);
        }

        public virtual int SetRecipeStepFreqMode(Byte recipe, Byte step, int freqMode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x15);
            cmd.WriteByte(recipe);
            cmd.WriteByte(0x01);
            cmd.WriteByte(step);
            cmd.WriteByte(0x05);
            cmd.WriteInt(freqMode);
            return Comm.Execute(cmd, true);
        }

        // Picks the section by state in the same way, with parameter 0x05 for frequency mode.
        public virtual int SetRecipeStepFreqMode(Byte recipe, Byte step, int state, int freqMode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x15);
            cmd.WriteByte(recipe);
            //state: 0 -> State0, 1 -> Operate
            if (state == 0)
                cmd.WriteByte(0x02);
            else
                cmd.WriteByte(0x01);
            cmd.WriteByte(step);
            cmd.WriteByte(0x05);
            cmd.WriteInt(freqMode);
            return Comm.Execute(cmd, true);
        }

        public virtual int SetRecipeStepFrequency(Byte recipe, Byte step, int frequency)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x15);
            cmd.WriteByte(recipe);
            cmd.WriteByte(0x01);
            cmd.WriteByte(step);
            cmd.WriteByte(0x06);
            cmd.WriteInt(frequency);
            return Comm.Execute(cmd, true);
        }

        // Picks the section by state in the same way, with parameter 0x06 for frequency.
        public virtual int SetRecipeStepFrequency(Byte recipe, Byte step, int state, int frequency)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x15);
            cmd.WriteByte(recipe);
            //state: 0 -> State0, 1 -> Operate
            if (state == 0)
                cmd.WriteByte(0x02);
            else
                cmd.WriteByte(0x01);
            cmd.WriteByte(step);
            cmd.WriteByte(0x06);
            cmd.WriteInt(frequency);
            return Comm.Execute(cmd, true);
        }
        
        // Pulsing command 0x1A takes a 16-bit subcommand followed by a 4-byte field. Here that
        // field is a 16-bit value padded with a zero word, so the payload is 6 bytes, the same
        // size as every other setter in this group. Subcommand 0x0001 sets master/slave mode, and
        // PulseMasterSlaveMode is cached on success.
        public virtual int SetPulseMasterSlaveMode(UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x1A);
            cmd.WriteShort(0x0001);
            cmd.WriteUShort(mode);
            cmd.WriteShort(0x0000);
            int status = Comm.Execute(cmd, true);
            if (status == 0)
                PulseMasterSlaveMode = mode;
            return status;
        }

        // Subcommand 0x0002 takes the on/off value as a 16-bit word and caches nothing.
        public virtual int SetPulseSyncOutput(UInt16 onOff)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x1A);
            cmd.WriteShort(0x0002);
            cmd.WriteUShort(onOff);
            cmd.WriteShort(0x0000);
            return Comm.Execute(cmd, true);
        }
        
        // Subcommands with 32-bit values (0x0004 here, and also 0x0009, 0x000B, 0x000C, 0x000D and
        // 0x0013) write the value with no pad word, which keeps the payload at 6 bytes.
        public virtual int SetPulseSyncInputDelay(UInt32 delay)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x1A);
            cmd.WriteShort(0x0004);
            cmd.WriteUInt(delay);
            return Comm.Execute(cmd, true);
        }

        // Subcommands 0x0005 and 0x0006 use the value-plus-pad layout, and neither caches its
        // mode.
        public virtual int SetPulseMemoryMode(UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x1A);
            cmd.WriteShort(0x0005);
            cmd.WriteUShort(mode);
            cmd.WriteShort(0x0000);
            return Comm.Execute(cmd, true);
        }

        public virtual int SetPulseExplicitEnableMode(UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x1A);
            cmd.WriteUShort(0x0006);
            cmd.WriteUShort(mode);
            cmd.WriteShort(0x0000);
            return Comm.Execute(cmd, true);
        }

        // Convert.ToUInt16 turns true into 1 and false into 0 for subcommand 0x0007.
        public virtual int SetPulseEnabled(bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x1A);
            cmd.WriteUShort(0x0007);
            cmd.WriteUShort(Convert.ToUInt16(enabled));
            cmd.WriteShort(0x0000);
            return Comm.Execute(cmd, true);
        }

        // PulseArcMode is cached only after the device accepts subcommand 0x0008.
        public virtual int SetPulseArcManagementMode(UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x1A);
            cmd.WriteShort(0x0008);
            cmd.WriteUShort(mode);
            cmd.WriteShort(0x0000);
            int status = Comm.Execute(cmd, true);
            if (status == 0)
                PulseArcMode = mode;
            return status;
        }

        public virtual int SetSlaveMaxOnTime(UInt32 time)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x1A);
            cmd.WriteShort(0x0009);
            cmd.WriteUInt(time);
            return Comm.Execute(cmd, true);
        }

        // State 0 selects subcommand 0x0013. Other states select 0x0009, the one the plain
        // overload uses, so SetSlaveMaxOnTime(1, t) sends the same bytes as SetSlaveMaxOnTime(t).
        public virtual int SetSlaveMaxOnTime(int state, UInt32 time)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x1A);
            //state: 0 -> State0, 1 -> Operate
            if (state == 0)
                cmd.WriteShort(0x0013);
            else
                cmd.WriteShort(0x0009);
            cmd.WriteUInt(time);
            return Comm.Execute(cmd, true);
        }

        // Subcommand 0x000A uses the 16-bit value plus a zero pad word, as 0x0012 does below.
        public virtual int SetPulseSyncOutputMode(UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x1A);
            cmd.WriteUShort(0x000A);
            cmd.WriteUShort(mode);
            cmd.WriteUShort(0x0000);
            return Comm.Execute(cmd, true);
        }

        // Subcommand 0x000B carries the duty cycle as a full 32-bit value.
        public virtual int SetPulseSlaveDutyCycle(UInt32 cycle)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x1A);
            cmd.WriteUShort(0x000B);
            cmd.WriteUInt(cycle);
            return Comm.Execute(cmd, true);
        }

        // State 0 sends subcommand 0x000D and any other state sends 0x000C, each followed by the
        // 32-bit delay.
        public virtual int SetPulseSyncDelay(int state, UInt32 delay)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x1A);
            //state: 0 => Offstate
            if (state == 0)
                cmd.WriteUShort(0x000D);
            else
                cmd.WriteUShort(0x000C);
            cmd.WriteUInt(delay);
            return Comm.Execute(cmd, true);
        }

        public virtual int SetPulseSyncInputFaultTimeout(UInt16 timeout)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x1A);
            cmd.WriteUShort(0x0012);
            cmd.WriteUShort(timeout);
            cmd.WriteUShort(0x0000);
            return Comm.Execute(cmd, true);
        }

        // Subcommands 0x0017 through 0x001A set the PSyncIn values. Each is sent as a 16-bit value
        // followed by a zero pad word, and none is cached.
        public virtual int SetPSyncInFrequencyMultiplier(UInt16 multiplier)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x1A);
            cmd.WriteUShort(0x0017);
            cmd.WriteUShort(multiplier);
            cmd.WriteUShort(0x0000);
            return Comm.Execute(cmd, true);
        }

        public virtual int SetPSyncInGlobalOnTime(UInt16 dutyCycle)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x1A);
            cmd.WriteUShort(0x0018);
            cmd.WriteUShort(dutyCycle);
            cmd.WriteUShort(0x0000);
            return Comm.Execute(cmd, true);
        }

        public virtual int SetPSyncInGlobalOnTimeMultiplier(UInt16 multiplier)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x1A);
            cmd.WriteUShort(0x0019);
            cmd.WriteUShort(multiplier);
            cmd.WriteUShort(0x0000);
            return Comm.Execute(cmd, true);
        }

        public virtual int SetPSyncInOffStateDutyCycle(UInt16 dutyCycle)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x1A);
            cmd.WriteUShort(0x001A);
            cmd.WriteUShort(dutyCycle);
            cmd.WriteUShort(0x0000);
            return Comm.Execute(cmd, true);
        }

        // Sends command 0x1C with the recipe number as a 16-bit value.
        public virtual int SetActiveRecipe(ushort ActiveRecipe)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x1c);
            cmd.WriteUShort(ActiveRecipe);
            return Comm.Execute(cmd, true);
        }

        // Command 0x1F here sends three 16-bit words: mode, up and down. There is no selector word
        // in front. The other two overloads put a selector first and so send four words.
        public virtual int SetRampParameters(UInt16 mode, UInt16 up, UInt16 down)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x1F);
            cmd.WriteUShort(mode);
            cmd.WriteUShort(up);
            cmd.WriteUShort(down);
            return Comm.Execute(cmd, true);
        }

        // State 1 puts selector 0x0001 before the three ramp words and state 0 puts 0x0004. For
        // example, state 0 with mode 1, up 10 and down 20 sends 0x0004, 1, 10, 20.
        public virtual int SetRampParameters(int state, UInt16 mode, UInt16 up, UInt16 down)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x1F);
            //state: 0 -> State0, 1 -> Operate
            if (state == 1)
                cmd.WriteUShort(0x0001);
            else if (state == 0)
                cmd.WriteUShort(0x0004);
            cmd.WriteUShort(mode);
            cmd.WriteUShort(up);
            cmd.WriteUShort(down);
            return Comm.Execute(cmd, true);
        }

        // Sends selector 0x0002, then the mode, then two zero words in place of the up and down
        // rates.
        public virtual int SetRampMemoryMode(UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x1F);
            cmd.WriteUShort(0x0002);
            cmd.WriteUShort(mode);
            cmd.WriteUShort(0x0000);
            cmd.WriteUShort(0x0000);
            return Comm.Execute(cmd, true);
        }

        // Sends command 0x20 with a leading 0 byte before the 16-bit offset.
        public virtual int SetCexPhaseOffset(UInt16 PhaseOffset)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x20);
            cmd.WriteByte(0);
            cmd.WriteUShort(PhaseOffset);
            return Comm.Execute(cmd, true);
        }


        // Arc command 0x24 takes one selector byte and then a 16-bit value. Selectors 0x00 through
        // 0x0A map, in order, to the arc setters from here to SetArcGammaDetectionMode, and none
        // of them caches its value.
        public virtual int SetArcSuppressionTime(UInt16 time)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x24);
            cmd.WriteByte(0x00);
            cmd.WriteUShort(time);
            return Comm.Execute(cmd, true);
        }

        public virtual int SetArcInitialDelayTime(UInt16 time)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x24);
            cmd.WriteByte(0x01);
            cmd.WriteUShort(time);
            return Comm.Execute(cmd, true);
        }

        public virtual int SetArcSetpointDelayTime(UInt16 time)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x24);
            cmd.WriteByte(0x02);
            cmd.WriteUShort(time);
            return Comm.Execute(cmd, true);
        }

        public virtual int SetArcNumberOfAttempts(UInt16 attempts)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x24);
            cmd.WriteByte(0x03);
            cmd.WriteUShort(attempts);
            return Comm.Execute(cmd, true);
        }

        public virtual int SetArcReflectedPowerDetectionMode(UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x24);
            cmd.WriteByte(0x04);
            cmd.WriteUShort(mode);
            return Comm.Execute(cmd, true);
        }

        public virtual int SetArcExternalInputMode(UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x24);
            cmd.WriteByte(0x05);
            cmd.WriteUShort(mode);
            return Comm.Execute(cmd, true);
        }

        public virtual int SetArcRFPowerLatchState(UInt16 state)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x24);
            cmd.WriteByte(0x06);
            cmd.WriteUShort(state);
            return Comm.Execute(cmd, true);
        }

        public virtual int SetArcOutputSignalControl(UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x24);
            cmd.WriteByte(0x07);
            cmd.WriteUShort(mode);
            return Comm.Execute(cmd, true);
        }

        public virtual int SetArcReflectionCoefficientWindow(UInt16 window)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x24);
            cmd.WriteByte(0x08);
            cmd.WriteUShort(window);
            return Comm.Execute(cmd, true);
        }

        // Selector 0x09 carries no real value, so a zero word fills the 16-bit slot.
        public virtual int ResetCumulativeArcEvents()
        {
            AEBusCmdData cmd = new AEBusCmdData(0x24);
            cmd.WriteByte(0x09);
            cmd.WriteUShort(0x0000);
            return Comm.Execute(cmd, true);
        }

        public virtual int SetArcGammaDetectionMode(UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x24);
            cmd.WriteByte(0x0a);
            cmd.WriteUShort(mode);
            return Comm.Execute(cmd, true);
        }

        // Command 0x26 packs a 32-bit time and then three 16-bit words in the order mode, state-1
        // gamma, state-0 gamma, 10 bytes in all.
        public virtual int SetTuningTimeoutValues(UInt32 time, UInt16 mode, UInt16 state1Gamma, UInt16 state0Gamma)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x26);
            cmd.WriteUInt(time);
            cmd.WriteUShort(mode);
            cmd.WriteUShort(state1Gamma);
            cmd.WriteUShort(state0Gamma);
            return Comm.Execute(cmd, true);
        }

        // Sends command 0x27 with selector byte 0x00 and the 16-bit timer value. Nothing is
        // cached.
        public virtual int SetWatchdogTimer(UInt16 timer)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x27);
            cmd.WriteByte(0x00);
            cmd.WriteUShort(timer);
            return Comm.Execute(cmd, true);
        }
    }
}
