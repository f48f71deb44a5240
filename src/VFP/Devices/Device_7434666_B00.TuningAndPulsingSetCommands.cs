/*
 * Builds AE-bus command frames for one device model and sends each through Comm.Execute, returning
 * that call's integer status unchanged. Setters all use command byte 0x76 and pick the parameter
 * with SubCommand, then append their values in a fixed order. Getters use a separate command byte
 * per quantity, sometimes with a leading selector. They decode ReceivedData only when the status
 * is zero, with BitConverter for numbers or Encoding.Default for text. Every method creates its
 * own AEBusCmdData, so calls share no state beyond Comm and need no set order. Several methods map
 * a pulsing state to a selector instead of sending it directly, and the mapping differs per
 * command.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using AECommLibrary;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration;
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
using VFP.Forms.Configuration.DualPulsing;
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
using VFP.Forms.AutoRun;
using VFP.Forms.EasyButton;

namespace VFP.Devices
{
    partial class Device_7434666_B00 :
        AEDevice,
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
        IPowerLimits,
        ISetPointRampingMultiLevelPulsing,
        IRampingMemoryMode,
        IRealTimeClock,
        IRecipe,
        IEditRecipeDualPulsing,
        IEditRecipe,
        IPINReadOnly,
        IArcConfiguration,
        IArcStatus,
        ICexControl,
        IPulsingMode,
        IPulsingParameters,
        ISyncDelayDualPulsing,
        ISlaveDualPulsing,
        IPulsingOutput,
        IPulseMeasurementDelays,
        IPulsingCapabilities,
        IMeasuredPulsingParameters,
        IPowerEdgeRampingDualPulsing,
        IFrequencyEdgeRampingDualPulsing,
        IFastIgnition,
        IFastIgnitionTuning,
        IFrequencyBasicMultiLevelPulsing,
        IFrequencyBasic,
        ITuningParametersDualLevelPulsing,
        IGammaThresholdMultiLevelPulsing,
        IIgnitionMode,
        IFrequencyStepMultiLevelPulsing,
        IFrequencyStep,
        IFrequencyStepGain,
        IFrequencyTuningModeVarToFixedSolo,
        IDualPulsingParamConsolidated,
        ISmithChart,
        ILogging,
        IMonitor,
        IStatisticsDisplay,
        IStatisticsPulsingSampleTimeWindow,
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
        IAutoRunDualPulsing,
        IAutoRun,
        IEasyButton
    {
        // Writes a selector word, then the threshold, under sub-command 7. The state is remapped,
        // not sent as is: state 0 sends 2, state 1 sends 1, and any other value (for example 2 or
        // -1) falls to the else branch and sends 3.
        public virtual int SetGammaThresholdLow(int state, UInt16 threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 7;
            if (state == 0)
            {
                cmd.WriteUShort(2);
            }
            else if (state == 1)
            {
                cmd.WriteUShort(1);
            }
            else
            {
                cmd.WriteUShort(3);
            }

            // The threshold must follow the selector, because the device reads the fields by
            // position.
            cmd.WriteUShort(threshold);
            // A nonzero status is passed straight back; the getters below treat only zero as
            // success.
            return Comm.Execute(cmd, true);
        }

        // Sends a single 16-bit count under sub-command 8, with no selector.
        public virtual int SetMaxTuningCount(UInt16 count)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 8;
            cmd.WriteUShort(count);
            return Comm.Execute(cmd, true);
        }

        // Uses the same sub-command 8 as SetMaxTuningCount. The only difference is the extra
        // signed 16-bit value 1 written after the count.
        public virtual int SetMaxTuningCountPulsing(UInt16 count)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 8;
            cmd.WriteUShort(count);
            cmd.WriteShort(1);
            return Comm.Execute(cmd, true);
        }

        // The mode value is passed through unchecked; no range is enforced on this side.
        public virtual int SetIgnitionMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 15; //0x0F
            cmd.WriteUShort(mode);
            return Comm.Execute(cmd, true);
        }

        // Sub-command 16 with one 16-bit value; the caller is responsible for its validity.
        public virtual int SetCexLockMode(UInt16 LockMode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 16;
            cmd.WriteUShort(LockMode);
            return Comm.Execute(cmd, true);
        }

        // Unlike its neighbours, this writes a 32-bit value, so the step size is not limited to 16
        // bits.
        public virtual int SetScanStepSize(UInt32 stepSize)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 17;
            cmd.WriteUInt(stepSize);
            return Comm.Execute(cmd, true);
        }

        // Sub-command 20 with one 16-bit value.
        public virtual int SetCexOutputMode(UInt16 OutputMode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 20;//0x14        
            cmd.WriteUShort(OutputMode);      
            return Comm.Execute(cmd, true);
        }

        // Single-level form of sub-command 22: the time is written alone, with no selector.
        public virtual int SetTuningStepTime(UInt16 time)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 22;
            cmd.WriteUShort(time);
            return Comm.Execute(cmd, true);
        }

        // Pulsing form of sub-command 22. It puts a selector before the time, using the same
        // remapping as SetGammaThresholdLow: 0→2, 1→1, anything else→3.
        public virtual int SetTuningStepTime(int state, UInt16 time)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 22;
            if (state == 0)
            {
                cmd.WriteUShort(2);
            }
            else if (state == 1)
            {
                cmd.WriteUShort(1);
            }
            else
            {
                cmd.WriteUShort(3);
            }

            cmd.WriteUShort(time);
            return Comm.Execute(cmd, true);
        }

        // Sub-command 23 with one 16-bit delay.
        public virtual int SetTuningGainDelay(UInt16 delay)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 23;
            cmd.WriteUShort(delay);
            return Comm.Execute(cmd, true);
        }

        // Sub-command 44 with one 16-bit offset.
        public virtual int SetOutputPhaseOffset(UInt16 OutputPhaseOffset)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 44;
            cmd.WriteUShort(OutputPhaseOffset);
            return Comm.Execute(cmd, true);
        }

        // Sub-command 52. The local constant holds the same 0x76 command byte the other setters
        // pass inline.
        public virtual int SetVariableToFixedTuningMode(ushort mode)
        {
            const byte Command = 0x76;
            AEBusCmdData cmd = new AEBusCmdData(Command);
            cmd.SubCommand = 52;
            cmd.WriteUShort(mode);
            return Comm.Execute(cmd, true);
        }

        // Sends the whole dual-level pulsing configuration in one sub-command 54 frame. A leading
        // word comes first, then the shared enable, duty cycle and frequency. Two per-state blocks
        // follow, state one before state zero, in the same order as the parameters. Each block is
        // sync delay, setpoint, regulation mode, two zero words, auto-tuning flag, fixed frequency
        // and tuning start frequency.
        public virtual int SetDualPulsingControls(UInt16 pulsingEnabled, UInt16 pulsingDutyCycle, UInt32 pulsingFrequency,
                                                  UInt32 stateOneSyncDelay, UInt32 stateOneSetpoint, UInt16 stateOneRegulationMode, UInt16 stateOneAutoFreqTuning, UInt32 stateOneFixedFreq, UInt32 stateOneTuningStartFreq,
                                                  UInt32 stateZeroSyncDelay, UInt32 stateZeroSetpoint, UInt16 stateZeroRegulationMode, UInt16 stateZeroAutoFreqTuning, UInt32 stateZeroFixedFreq, UInt32 stateZeroTuningStartFreq)
        {
            const byte Command = 0x76;
            AEBusCmdData cmd = new AEBusCmdData(Command);
            cmd.SubCommand = 54;
            // Every later field sits at a fixed position after this leading value. Adding,
            // removing or reordering any write shifts everything the device decodes after it.
            cmd.WriteShort(1);

            // The 16-bit and 32-bit writes must match the field widths exactly. For example,
            // writing pulsingFrequency as 16 bits would misalign both state blocks.
            cmd.WriteUShort(pulsingEnabled);
            cmd.WriteUShort(pulsingDutyCycle);
            cmd.WriteUInt(pulsingFrequency);
            cmd.WriteUInt(stateOneSyncDelay);
            cmd.WriteUInt(stateOneSetpoint);
            cmd.WriteUShort(stateOneRegulationMode);
            cmd.WriteUShort(0); //ignored
            cmd.WriteUShort(0); //ignored
            cmd.WriteUShort(stateOneAutoFreqTuning);
            cmd.WriteUInt(stateOneFixedFreq);
            cmd.WriteUInt(stateOneTuningStartFreq);
            // The state-zero block repeats the state-one layout field for field, including the two
            // zero words, so both blocks have the same size.
            cmd.WriteUInt(stateZeroSyncDelay);
            cmd.WriteUInt(stateZeroSetpoint);
            cmd.WriteUShort(stateZeroRegulationMode);
            cmd.WriteUShort(0); //ignored
            cmd.WriteUShort(0); //ignored
            cmd.WriteUShort(stateZeroAutoFreqTuning);
            cmd.WriteUInt(stateZeroFixedFreq);
            cmd.WriteUInt(stateZeroTuningStartFreq);

            return Comm.Execute(cmd, true);
        }

        // Sub-command 55 is shared by four FastDAQ setters; the first word picks the setting, with
        // 1 meaning memory type. The value is followed by a zero word.
        public virtual int SetFastDAQMemoryType(UInt16 type)
        {
            const byte Command = 0x76;
            AEBusCmdData cmd = new AEBusCmdData(Command);
            cmd.SubCommand = 55;
            cmd.WriteUShort(1);

            cmd.WriteUShort(type);
            cmd.WriteUShort(0); //ignored

            return Comm.Execute(cmd, true);
        }

        // Same frame shape as SetFastDAQMemoryType, with selector 2 for the trigger source.
        public virtual int SetFastDAQTriggerSource(UInt16 source)
        {
            const byte Command = 0x76;
            AEBusCmdData cmd = new AEBusCmdData(Command);
            cmd.SubCommand = 55;
            cmd.WriteUShort(2);

            cmd.WriteUShort(source);
            cmd.WriteUShort(0); //ignored

            return Comm.Execute(cmd, true);
        }

        // Selector 3 under sub-command 55 carries the trigger position, again followed by a zero
        // word.
        public virtual int SetFastDAQTriggerPosition(UInt16 position)
        {
            const byte Command = 0x76;
            AEBusCmdData cmd = new AEBusCmdData(Command);
            cmd.SubCommand = 55;
            cmd.WriteUShort(3);

            cmd.WriteUShort(position);
            cmd.WriteUShort(0); //ignored

            return Comm.Execute(cmd, true);
        }

        // Selector 4 writes the rate as one 32-bit value with no trailing zero word. Its three
        // sibling setters instead write a 16-bit value plus a zero word.
        public virtual int SetFastDAQSampleRate(UInt32 rate)
        {
            const byte Command = 0x76;
            AEBusCmdData cmd = new AEBusCmdData(Command);
            cmd.SubCommand = 55;
            cmd.WriteUShort(4);

            cmd.WriteUInt(rate);

            return Comm.Execute(cmd, true);
        }

        // Packs the three flags into one bit mask under sub-command 56: acquire is bit 0x1, force
        // trigger 0x2 and stop 0x4. For example, acquireData and stopAcquisition together give
        // 0x5. All false sends 0, which still goes out as a command.
        public virtual int SetFastDAQControl(bool acquireData, bool forceTrigger, bool stopAcquisition)
        {
            const byte Command = 0x76;
            AEBusCmdData cmd = new AEBusCmdData(Command);
            cmd.SubCommand = 56;

            // Starts at zero so only the requested bits are set; each flag ORs in its own bit
            // independently.
            UInt16 command = 0;
            if (acquireData)
            {
                command |= 0x1;
            }
            if (forceTrigger)
            {
              command |= 0x2;
            }
            if (stopAcquisition)
            {
              command |= 0x4;
            }

            cmd.WriteUShort(command);

            return Comm.Execute(cmd, true);
        }

        // Sub-command 58 takes the state-one time first, then state zero, then a trailing zero
        // word. Swapping the arguments applies each time to the other state.
        public virtual int SetPowerEdgeRampTime(ushort state1Time, ushort state0Time)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 58;
            cmd.WriteUShort(state1Time);
            cmd.WriteUShort(state0Time);
            cmd.WriteUShort(0);
            return Comm.Execute(cmd, true);
        }

        // Sub-command 62 with one 16-bit sweep time.
        public virtual int SetFastIgnitionSweepTime(ushort SweepTime)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 62;
            cmd.WriteUShort(SweepTime);
            return Comm.Execute(cmd, true);
        }

        // Sub-command 63 with one 16-bit ramp time.
        public virtual int SetFastIgnitionRampTime(ushort RampTime)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 63;
            cmd.WriteUShort(RampTime);
            return Comm.Execute(cmd, true);
        }

        // Same three-word layout as SetPowerEdgeRampTime, under sub-command 64 for the frequency
        // edges.
        public virtual int SetFrequencyEdgeRampTime(ushort state1Time, ushort state0Time)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 64;
            cmd.WriteUShort(state1Time);
            cmd.WriteUShort(state0Time);
            cmd.WriteUShort(0);
            return Comm.Execute(cmd, true);
        }

        // Sub-command 68 with one 16-bit window value.
        public virtual int SetStatisticsTimeWindow(ushort window)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 68;
            cmd.WriteUShort(window);
            return Comm.Execute(cmd, true);
        }

        // Sub-command 71 with one 16-bit sample count.
        public virtual int SetStatisticsPulseFreqDutySampleCount(ushort count)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 71;
            cmd.WriteUShort(count);
            return Comm.Execute(cmd, true);
        }

        // Sub-command 76 is shared by three fast-ignition setters. A 16-bit selector (1 here, for
        // the start delay) precedes a 32-bit value.
        public virtual int SetFastIgnitionStartDelay(uint delay)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 76;
            cmd.WriteUShort(1);
            cmd.WriteUInt(delay);
            return Comm.Execute(cmd, true);
        }

        // Selector 2 under sub-command 76; the count is sent as 32 bits even though the other
        // max-tuning-count setters send 16 bits.
        public virtual int SetFastIgnitionMaxTuningCount(uint count)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 76;
            cmd.WriteUShort(2);
            cmd.WriteUInt(count);
            return Comm.Execute(cmd, true);
        }

        // Selector 3 under sub-command 76, with a 32-bit step time.
        public virtual int SetFastIgnitionTuningStepTime(uint time)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 76;
            cmd.WriteUShort(3);
            cmd.WriteUInt(time);
            return Comm.Execute(cmd, true);
        }

        // Writes the minimum, maximum and inflection delays in that order under sub-command 77. No
        // ordering between them is checked here, so a minimum above the maximum is sent as given.
        public virtual int SetPulsingMeasurementDelays(ushort minimum, ushort maximum, ushort inflection)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 77;
            cmd.WriteUShort(minimum);
            cmd.WriteUShort(maximum);
            cmd.WriteUShort(inflection);
            return Comm.Execute(cmd, true);
        }

        ////////////////////////ALTEVEL-BUS Byte Commands Start/////////////////////////////////////////////////////
        public virtual int ClearFaults()
        {
            // Command 0x77 has no payload; the frame is executed as constructed.
            AEBusCmdData cmd = new AEBusCmdData(0x77);
            return Comm.Execute(cmd, true);
        }

        public virtual int ResetStatistics(ushort index)
        {
            // Command 0x7E carries only the 16-bit index. The index is not range-checked before
            // sending.
            AEBusCmdData cmd = new AEBusCmdData(0x7E);
            cmd.WriteUShort(index);

            return Comm.Execute(cmd, true);
        }

        public override int GetPowerSupplySize(ref string powerSize)
        {
            // Command 0x81 with selector byte 0. On a nonzero status, powerSize keeps whatever
            // value the caller passed in.
            AEBusCmdData cmd = new AEBusCmdData(0x81);
            cmd.WriteByte(0x00);


            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return (ret);

            // Decodes only the first ReceivedDataLength bytes of the buffer. Trim then removes
            // leading and trailing whitespace characters from the text.
            powerSize = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

            return ret;
        }

        public virtual int GetColdFireBootloaderFirmwareNumber(ref string firmwareNum)
        {
            // Command 0x82 returns identification text chosen by the selector byte. This group
            // uses selectors 3 to 6 for firmware numbers and 7 to 0x0A for FPGA part numbers, and
            // all eight methods share this body apart from the selector.
            AEBusCmdData cmd = new AEBusCmdData(0x82);
            cmd.WriteByte(0x03);


            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return (ret);

            firmwareNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

            return ret;
        }
        public virtual int GetCommCardAppFirmwareNumber(ref string firmwareNum)
        {
            // Selector 4 of command 0x82; the string is updated only on a zero status.
            AEBusCmdData cmd = new AEBusCmdData(0x82);
            cmd.WriteByte(0x04);


            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return (ret);

            firmwareNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

            return ret;
        }
        public virtual int GetCommCardBootloaderFirmwareNumber(ref string firmwareNum)
        {
            // Selector 5 of command 0x82.
            AEBusCmdData cmd = new AEBusCmdData(0x82);
            cmd.WriteByte(0x05);


            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return (ret);

            firmwareNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

            return ret;
        }
        public virtual int GetCommCardFPGAFirmwareNumber(ref string firmwareNum)
        {
            // Selector 6 of command 0x82.
            AEBusCmdData cmd = new AEBusCmdData(0x82);
            cmd.WriteByte(0x06);


            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return (ret);

            firmwareNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

            return ret;
        }

        public virtual int GetDCControlMainFPGAPartNumber(ref string partNum)
        {
            // Selector 7 of command 0x82, the first of the four part-number selectors.
            AEBusCmdData cmd = new AEBusCmdData(0x82);
            cmd.WriteByte(0x07);


            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return (ret);

            partNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

            return ret;
        }
        public virtual int GetDCControlBoostFPGAPartNumber(ref string partNum)
        {
            // Selector 8 of command 0x82.
            AEBusCmdData cmd = new AEBusCmdData(0x82);
            cmd.WriteByte(0x08);


            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return (ret);

            partNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

            return ret;
        }
        public virtual int GetDCControlBuckFPGAPartNumber(ref string partNum)
        {
            // Selector 9 of command 0x82.
            AEBusCmdData cmd = new AEBusCmdData(0x82);
            cmd.WriteByte(0x09);


            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return (ret);

            partNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

            return ret;
        }
        public virtual int GetRFControlFPGAPartNumber(ref string partNum)
        {
            // Selector 0x0A of command 0x82, the highest selector used in this group.
            AEBusCmdData cmd = new AEBusCmdData(0x82);
            cmd.WriteByte(0x0A);


            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return (ret);

            partNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

            return ret;
        }

        public virtual int GetCexPhaseOffset(ref UInt16 PhaseOffset)
        {
            // Command 0x84 with selector 0; the offset is the 16-bit value at the start of the
            // reply, read in host byte order by BitConverter.
            AEBusCmdData cmd = new AEBusCmdData(0x84);
            cmd.WriteByte(0x00);
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return (ret);

            PhaseOffset = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return ret;
        }

        public virtual int GetTuningTimeout(ref UInt32 time)
        {
            // Selector 0 of command 0x8A returns only the 32-bit timeout at offset 0.
            AEBusCmdData cmd = new AEBusCmdData(0x8A);
            cmd.WriteByte(0x00);
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return (ret);

            time = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return ret;
        }

        public virtual int GetTuningTimeoutValues(ref UInt32 time, ref UInt16 mode, ref UInt16 state1Gamma, ref UInt16 state0Gamma)
        {
            // Selector 1 of the same command returns an extended record. The time is at bytes 0–3,
            // the mode at 4–5, the state-one gamma at 6–7 and the state-zero gamma at 8–9, ten
            // bytes in all. None of the outputs change on failure.
            AEBusCmdData cmd = new AEBusCmdData(0x8A);
            cmd.WriteByte(0x01);
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return (ret);

            time = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 4);
            state1Gamma = BitConverter.ToUInt16(cmd.ReceivedData, 6);
            state0Gamma = BitConverter.ToUInt16(cmd.ReceivedData, 8);

            return ret;
        }

        public virtual int GetWatchdogTimer(out UInt16 timer)
        {
            // An out parameter must be assigned on every path, so it is zeroed before the early
            // return on a failed status.
            timer = 0;
            AEBusCmdData cmd = new AEBusCmdData(0x8B);
            cmd.WriteByte(0x00);
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return (ret);

            timer = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return ret;
        }

        public virtual int GetAEBusTimeOut(out UInt16 time)
        {
            // Command 0x8C has no payload and replies with one 16-bit value; time stays 0 if the
            // call fails.
            time = 0;
            AEBusCmdData cmd = new AEBusCmdData(0x8C);
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return (ret);

            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return ret;
        }

        public virtual int GetMinimumTuningFrequency(ref UInt32 frequency)
        {
            // Command 0x90 has no payload; the reply's first four bytes are the frequency.
            AEBusCmdData cmd = new AEBusCmdData(0x90);

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return (ret);

            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return ret;
        }

        public virtual int GetMaximumTuningFrequency(ref UInt32 frequency)
        {
            // Same shape as GetMinimumTuningFrequency, using command 0x91.
            AEBusCmdData cmd = new AEBusCmdData(0x91);

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return (ret);

            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return ret;
        }

        public virtual int GetTuningStartFrequency(ref UInt32 frequency)
        {
            // Command 0x92 with no selector, the same frame the state overload sends for states
            // other than 0 and 1.
            AEBusCmdData cmd = new AEBusCmdData(0x92);

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return (ret);

            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return ret;
        }

        // State 0 sends selector 2 and state 1 sends 1. Any other state adds no byte, so the
        // request is identical to the parameterless overload.
        public virtual int GetTuningStartFrequency(int state, ref UInt32 frequency)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x92);
            if (state == 0)
            {
                cmd.WriteByte(2);
            }
            else if (state == 1)
            {
                cmd.WriteByte(1);
            }

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return (ret);

            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return ret;
        }

        public virtual int GetFrequencyMode(ref UInt16 mode)
        {
            // Selector 0 of command 0x94, the same byte the state overload sends for any state
            // other than 0 or 1.
            AEBusCmdData cmd = new AEBusCmdData(0x94);
            cmd.WriteByte(0x00);

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return (ret);

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return ret;
        }

        // State 0 maps to selector 2 and state 1 to selector 1. The else branch sends 0, so for
        // example state 5 reads the same value as GetFrequencyMode(ref mode).
        public virtual int GetFrequencyMode(int state, ref UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x94);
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

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return (ret);

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return ret;
        }

        public virtual int GetRampParameters(out UInt16 mode, out UInt16 up, out UInt16 down)
        {
            // Outputs start at zero so they are defined even when the call fails.
            mode = 0;
            up = 0;
            down = 0;
            // Command 0x97 without a payload replies with mode, up and down as three consecutive
            // 16-bit values at offsets 0, 2 and 4.
            AEBusCmdData cmd = new AEBusCmdData(0x97);

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return (ret);

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            up = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            down = BitConverter.ToUInt16(cmd.ReceivedData, 4);

            return ret;
        }

        // With a selector word the reply is shifted by two bytes, so the fields are read at
        // offsets 2, 4 and 6. State 0 sends 4 and every other state, including 2, sends 1.
        public virtual int GetRampParameters(int state, out UInt16 mode, out UInt16 up, out UInt16 down)
        {
            mode = 0;
            up = 0;
            down = 0;
            AEBusCmdData cmd = new AEBusCmdData(0x97);
            if (state == 0)
            {
                cmd.WriteUShort(4);
            }
            else
            {
                cmd.WriteUShort(1);
            }

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return (ret);

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            up = BitConverter.ToUInt16(cmd.ReceivedData, 4);
            down = BitConverter.ToUInt16(cmd.ReceivedData, 6);

            return ret;
        }
      
        public virtual int GetRampMemoryMode(out UInt16 mode)
        {
            mode = 0;
            AEBusCmdData cmd = new AEBusCmdData(0x97);
            // Selector 2 of command 0x97 returns the memory mode at offset 2, matching the shifted
            // layout of the state overload.
            cmd.WriteUShort(0x0002);

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return (ret);

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 2);
      
            return ret;
        }
      
        public virtual int GetRetuningThreshold(ref UInt32 threshold)
        {
            // Command 0x9E with no selector; the threshold is the first four bytes of the reply.
            AEBusCmdData cmd = new AEBusCmdData(0x9E);

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return (ret);

            threshold = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return ret;
        }

        // Uses the three-way remapping: 0 sends byte 2, 1 sends byte 1 and any other state sends
        // 3, so no state reproduces the parameterless request.
        public virtual int GetRetuningThreshold(int state, ref UInt32 threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x9E);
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

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return (ret);

            threshold = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return ret;
        }

        public virtual int GetTuneTime(ref UInt32 time)
        {
            // Command 0x9F with no payload, returning a 32-bit time.
            AEBusCmdData cmd = new AEBusCmdData(0x9F);

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return (ret);

            time = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return ret;
        }

        // Unlike the other state overloads, the state is sent without remapping. It is cast
        // straight to a byte, so state 0 sends 0, and a value outside 0–255 keeps only its low 8
        // bits (257 sends 1).
        public virtual int GetTuneTime(int state, ref UInt32 time)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x9F);
            cmd.WriteByte((byte)state);

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return (ret);

            time = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return ret;
        }

        // Command 0xA0 maps 0→2 and 1→1. Any other state sends no selector byte, and there is no
        // parameterless overload for this command.
        public virtual int GetTuneDelay(int state, ref UInt32 delay)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xA0);
            if (state == 0)
            {
                cmd.WriteByte(2);
            }
            else if (state == 1)
            {
                cmd.WriteByte(1);
            }
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return (ret);

            delay = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return ret;
        }

        public virtual int GetFixedFrequency(ref UInt32 frequency)
        {
            // Command 0xA1 with no payload returns the 32-bit fixed frequency.
            AEBusCmdData cmd = new AEBusCmdData(0xA1);

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return (ret);

            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return ret;
        }
        
        // Command 0xA1 uses even selectors here: state 0 sends 6, state 1 sends 4 and anything
        // else sends 0. Selector 2 of the same command is used by GetMaxFrequency.
        public virtual int GetFixedFrequency(int state, ref UInt32 frequency)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xA1);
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

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return (ret);

            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return ret;
        }

        public virtual int GetMaxFrequency(ref UInt32 frequency)
        {
            // Shares command 0xA1 with GetFixedFrequency. Only the selector byte decides which
            // frequency the reply carries.
            AEBusCmdData cmd = new AEBusCmdData(0xA1);
            cmd.WriteByte(0x02);        // "Max" command value
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return (ret);

            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return ret;
        }

        ////////////////////////ALTEVEL-BUS Byte Commands End/////////////////////////////////////////////////////
    }

}
