/*
 * Reads generator settings and readbacks for tuning, CEX, pulsing, FastDAQ, statistics and fast
 * ignition, with one request per method. Each method builds an AEBusCmdData for command 248, sets
 * a sub-command, may append a selector or index, and passes it to Comm.Execute. Any status other
 * than ERROR_SUCCESS is returned at once. In that case ref outputs keep the caller's values and
 * out outputs keep the zeros set on entry. On success the reply in ReceivedData is decoded at
 * fixed byte offsets with BitConverter and the same status is returned. Several methods share one
 * sub-command and differ only in the selector they write, and no method relies on another having
 * been called first.
 */
using System;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Info;
using VFP.Forms.Main;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.UserCard;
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
using AECommLibrary;


namespace VFP.Devices
{
    internal partial class Device_7434665_B00 : AEDevice,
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
    VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
    VFP.Forms.Configuration.Limits.IPowerLimits,
    VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
    VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode,
    VFP.Forms.Configuration.RTC.IRealTimeClock,
    VFP.Forms.Configuration.Recipe.IRecipe,
    VFP.Forms.Configuration.IEditRecipeDualPulsing,
    VFP.Forms.Configuration.IEditRecipe,
    VFP.Forms.Configuration.PIN.IPINReadOnly,
    VFP.Forms.Configuration.ArcManagement.IArcConfiguration,
    VFP.Forms.Configuration.ArcManagement.IArcStatus,
    VFP.Forms.Configuration.CEX.ICexControl,
    VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig,
    VFP.Forms.Configuration.UserCard.IUserCardLowScale,
    VFP.Forms.Configuration.Pulsing.IPulsingMode,
    VFP.Forms.Configuration.Pulsing.IPulsingParameters,
    VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
    VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing,
    VFP.Forms.Configuration.Pulsing.IPulsingOutput,
    VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays,
    VFP.Forms.Configuration.Pulsing.IPulsingCapabilities,
    VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
    VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
    VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
    VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing,
    VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
    VFP.Forms.Configuration.Frequency.IFastIgnition,
    VFP.Forms.Configuration.Frequency.IFastIgnitionTuning,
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
    VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated,
    VFP.Forms.SmithChart.ISmithChart,
    VFP.Forms.Logging.ILogging,
    VFP.Forms.Monitor.IMonitor,
    VFP.Forms.Statistics.IStatisticsDisplay,
    VFP.Forms.Statistics.IStatisticsParametersDualPulsingTimeWindow,
    VFP.Forms.FastDAQ.IFastDAQ,
    VFP.Forms.Technical.PIN.IPINEdit,
    VFP.Forms.Technical.ControlLoop.ILoopOperation,
    VFP.Forms.Technical.ControlLoop.IDACSlider,
    VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
    VFP.Forms.Technical.SPIBusADCData.IMainBoostADC,
    VFP.Forms.Technical.SPIBusADCData.IBuckADC,
    VFP.Forms.Technical.SPIBusADCData.IBuckADC25,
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
    VFP.Forms.Technical.DMA.IRegisterEditor,
    VFP.Forms.Technical.DMA.IDCSectionFPGA,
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
    VFP.Forms.AutoRun.IAutoRunDualPulsing,
    VFP.Forms.AutoRun.IAutoRun,
    VFP.Forms.EasyButton.IEasyButton

    {
        // Sends sub-command 8 with a selector of 1, written as a signed 16-bit value by WriteShort
        // where most methods here use WriteUShort. If the exchange fails, count keeps whatever the
        // caller passed in.
        public virtual int GetMaxTuningCountPulsing(ref ushort count)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)248);
            cmdData.SubCommand = 8;
            cmdData.WriteShort(1);
            int comStatus = Comm.Execute(cmdData, true);
            if (comStatus != ERROR_SUCCESS) return comStatus;
            // BitConverter reads in the host's byte order, so on a little-endian host the reply
            // bytes 0x10 0x27 decode to 10000.
            count = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return comStatus;
        }

        // Nothing is written after the sub-command, so the request is just sub-command 15, and the
        // mode comes back in reply bytes 0 and 1.
        public virtual int GetIgnitionMode(ref ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)248);
            cmdData.SubCommand = 15;
            int comStatus = Comm.Execute(cmdData, true);
            if (comStatus != ERROR_SUCCESS) return comStatus;
            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return comStatus;
        }

        public virtual int GetCexLockMode(ref ushort LockMode)
        {
            // getting value for CexLockMode separate from other loops
            AEBusCmdData cmdData = new AEBusCmdData((byte)248);
            cmdData.SubCommand = 16;
            int comStatus = Comm.Execute(cmdData, true);
            if (comStatus != ERROR_SUCCESS) return comStatus;
            // LockMode is assigned only after a successful exchange, so on failure the caller's
            // earlier value is still there.
            LockMode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return comStatus;
        }

        // The output is a uint, but only reply bytes 0 and 1 are read as an unsigned 16-bit value
        // and widened, so stepSize always lies between 0 and 65535.
        public virtual int GetScanStepSize(ref uint stepSize)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)248);
            cmdData.SubCommand = 17;
            int comStatus = Comm.Execute(cmdData, true);
            if (comStatus != ERROR_SUCCESS) return comStatus;
            stepSize = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return comStatus;
        }

        public virtual int GetCexOutputMode(ref ushort OutputMode)
        {
            // get CexOutoutMode separate from other loops because of the architecture of this generator
            AEBusCmdData cmdData = new AEBusCmdData((byte)248);
            cmdData.SubCommand = 20;
            int comStatus = Comm.Execute(cmdData, true);
            if (comStatus != ERROR_SUCCESS) return comStatus;
            OutputMode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return comStatus;
        }

        // This overload sends sub-command 22 with no state selector, while the overload below
        // appends one.
        public virtual int GetTuningStepTime(ref ushort time)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)248);
            cmdData.SubCommand = 22;
            int comStatus = Comm.Execute(cmdData, true);
            if (comStatus != ERROR_SUCCESS) return comStatus;
            time = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return comStatus;
        }

        // Turns the caller's state into the selector sent with sub-command 22. State 0 sends 2,
        // state 1 sends 1, and any other value, such as 2 or -1, sends 3.
        public virtual int GetTuningStepTime(int state, ref ushort time)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)248);
            cmdData.SubCommand = 22;

            if (state == 0) //State 0
            {
                cmdData.WriteUShort(2);
            }
            else if (state == 1) //State 1
            {
                cmdData.WriteUShort(1);
            }
            else
            {
                cmdData.WriteUShort(3);
            }

            // Only one selector is ever written, because exactly one branch above runs, so the
            // request always carries a single 16-bit parameter.
            int comStatus = Comm.Execute(cmdData, true);
            if (comStatus != ERROR_SUCCESS) return comStatus;
            time = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return comStatus;
        }

        // Sub-command 23 takes no parameter, and the delay is the unsigned 16-bit value in reply
        // bytes 0 and 1.
        public virtual int GetTuningGainDelay(ref ushort delay)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)248);
            cmdData.SubCommand = 23;
            int comStatus = Comm.Execute(cmdData, true);
            if (comStatus != ERROR_SUCCESS) return comStatus;
            delay = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return comStatus;
        }

        public virtual int GetCEXOutputPhaseOffset(ref ushort OutputPhaseOffset)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)248);
            cmdData.SubCommand = 44;

            int comStatus = Comm.Execute(cmdData, true);
            if (comStatus != ERROR_SUCCESS) return comStatus;
            // The offset is decoded as unsigned, so it lies between 0 and 65535 and has no
            // negative values.
            OutputPhaseOffset = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return comStatus;
        }

        public virtual int GetUserPowerCorrectionCoefficient(ref short coeff)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)248);
            cmdData.SubCommand = 45;

            int comStatus = Comm.Execute(cmdData, true);
            if (comStatus != ERROR_SUCCESS) return comStatus;
            // Unlike its neighbours, this value is read as signed, so the reply bytes 0xFF 0xFF
            // give -1 rather than 65535.
            coeff = BitConverter.ToInt16(cmdData.ReceivedData, 0);

            return comStatus;
        }

        public virtual int GetFixedFrequencyMemoryMode(ref ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)248);
            cmdData.SubCommand = 51;

            int comStatus = Comm.Execute(cmdData, true);
            if (comStatus != ERROR_SUCCESS) return comStatus;
            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return comStatus;
        }

        // Sub-command 52 takes no parameter, and the mode is the unsigned 16-bit value at reply
        // offset 0.
        public virtual int GetVariableToFixedTuningMode(ref ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)248);
            cmdData.SubCommand = 52;

            int comStatus = Comm.Execute(cmdData, true);
            if (comStatus != ERROR_SUCCESS) return comStatus;
            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return comStatus;
        }

        public virtual int GetUserReadbackFilterConfig(out byte UserReadbackDAC, out uint UserFilterTimeConstant)
        {
            // Out parameters must be assigned on every path, including the early return after a
            // failed exchange, so both are zeroed first and a failure reports 0 rather than
            // leaving them unassigned.
            UserReadbackDAC = 0x00;
            UserFilterTimeConstant = 0x00000000;

            AEBusCmdData cmdData = new AEBusCmdData((byte)248);
            cmdData.SubCommand = 53;

            int comStatus = Comm.Execute(cmdData, true);
            if (comStatus != ERROR_SUCCESS) return comStatus;
            // The reply is packed without padding. Byte 0 is the DAC selection and bytes 1 to 4
            // hold the 32-bit time constant, which BitConverter reads at the odd offset 1, so the
            // reply must be at least five bytes long.
            UserReadbackDAC = cmdData.ReceivedData[0];
            UserFilterTimeConstant = BitConverter.ToUInt32(cmdData.ReceivedData, 1);

            return comStatus;
        }

        //Feature 8146 - Dual Pulsing AE-Mode ---------
        public virtual int GetDualPulsingControls(ref ushort pulsingEnabled, ref ushort pulsingDutyCycle, ref uint pulsingFrequency, ref uint stateOneSyncDelay, ref uint stateOneSetpoint, ref ushort stateOneRegulationMode, ref ushort stateOneAutoFreqTuning, ref uint stateOneFixedFreq, ref uint stateOneTuningStartFreq, ref uint stateZeroSyncDelay, ref uint stateZeroSetpoint, ref ushort stateZeroRegulationMode, ref ushort stateZeroAutoFreqTuning, ref uint stateZeroFixedFreq, ref uint stateZeroTuningStartFreq)
        {
            // Ignore the values not being used
            AEBusCmdData cmdData = new AEBusCmdData((byte)248);
            cmdData.SubCommand = 54;

            // Selector 1 is appended as an unsigned 16-bit value before the request is executed.
            cmdData.WriteUShort(1);

            int comStatus = Comm.Execute(cmdData, true);
            // If the exchange fails, all fifteen ref outputs keep the caller's values; on success
            // all fifteen are overwritten.
            if (comStatus != ERROR_SUCCESS) return comStatus;

            // The reply must hold at least 56 bytes. It starts with a shared header: the enable
            // flag at 0, the duty cycle at 2 and the frequency at 4. A 24-byte block for state one
            // follows at offset 8, and a block with the same layout for state zero starts at 32.
            pulsingEnabled = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            pulsingDutyCycle = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
            pulsingFrequency = BitConverter.ToUInt32(cmdData.ReceivedData, 4);

            stateOneSyncDelay = BitConverter.ToUInt32(cmdData.ReceivedData, 8);
            stateOneSetpoint = BitConverter.ToUInt32(cmdData.ReceivedData, 12);
            stateOneRegulationMode = BitConverter.ToUInt16(cmdData.ReceivedData, 16);
            // Inside each state block the regulation mode sits at block offset 8 and auto tuning
            // at block offset 14. Block offsets 10 to 13 are not read, which is bytes 18 to 21
            // here and bytes 42 to 45 for state zero.
            stateOneAutoFreqTuning = BitConverter.ToUInt16(cmdData.ReceivedData, 22);
            stateOneFixedFreq = BitConverter.ToUInt32(cmdData.ReceivedData, 24);
            stateOneTuningStartFreq = BitConverter.ToUInt32(cmdData.ReceivedData, 28);

            // State zero uses the same inner layout as state one, shifted by 24 bytes. For
            // example, the sync delay moves from 8 to 32 and the tuning start frequency from 28 to
            // 52.
            stateZeroSyncDelay = BitConverter.ToUInt32(cmdData.ReceivedData, 32);
            stateZeroSetpoint = BitConverter.ToUInt32(cmdData.ReceivedData, 36);
            stateZeroRegulationMode = BitConverter.ToUInt16(cmdData.ReceivedData, 40);
            stateZeroAutoFreqTuning = BitConverter.ToUInt16(cmdData.ReceivedData, 46);
            stateZeroFixedFreq = BitConverter.ToUInt32(cmdData.ReceivedData, 48);
            stateZeroTuningStartFreq = BitConverter.ToUInt32(cmdData.ReceivedData, 52);
            return comStatus;
        }

        //Feature 8147 - FastDAQ
        public virtual int GetFastDAQMemoryType(ref ushort type)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)248);
            cmdData.SubCommand = 55;
            // Sub-command 55 returns one FastDAQ setting chosen by this selector: 1 gives the
            // memory type, 2 the trigger source, 3 the trigger position and 4 the sample rate.
            cmdData.WriteUShort(1);

            int comStatus = Comm.Execute(cmdData, true);
            if (comStatus != ERROR_SUCCESS) return comStatus;

            type = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return comStatus;
        }

        public virtual int GetFastDAQTriggerSource(ref ushort source)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)248);
            cmdData.SubCommand = 55;
            cmdData.WriteUShort(2);

            int comStatus = Comm.Execute(cmdData, true);
            if (comStatus != ERROR_SUCCESS) return comStatus;

            // As with the memory type, only the first two reply bytes are read for this selector.
            source = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return comStatus;
        }

        public virtual int GetFastDAQTriggerPosition(ref ushort position)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)248);
            cmdData.SubCommand = 55;
            cmdData.WriteUShort(3);

            int comStatus = Comm.Execute(cmdData, true);
            if (comStatus != ERROR_SUCCESS) return comStatus;

            position = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return comStatus;
        }

        public virtual int GetFastDAQSampleRate(ref uint rate)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)248);
            cmdData.SubCommand = 55;
            cmdData.WriteUShort(4);

            int comStatus = Comm.Execute(cmdData, true);
            if (comStatus != ERROR_SUCCESS) return comStatus;

            // The sample rate is the only setting under sub-command 55 read as 32 bits, so for
            // selector 4 the reply must hold at least four bytes.
            rate = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            return comStatus;
        }

        public virtual int GetFastDAQStatus(ref bool acquireData, ref bool armed, ref bool triggered, ref bool dataAvailable, ref bool dataOverflow)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)248);
            cmdData.SubCommand = 56;

            // This request and the page read below pass false as the second argument of
            // Comm.Execute, while every other request here passes true.
            int comStatus = Comm.Execute(cmdData, false);
            if (comStatus != ERROR_SUCCESS) return comStatus;

            // Each output is a single bit of reply byte 0, from bit 0 for acquireData up to bit 4
            // for dataOverflow, and bits 5 to 7 are ignored. For example, flags 0x0B set
            // acquireData, armed and dataAvailable and clear triggered and dataOverflow.
            byte flags = cmdData.ReceivedData[0];
            acquireData = ((flags & 0x01) == 0x01);
            armed = ((flags & 0x02) == 0x02);
            triggered = ((flags & 0x04) == 0x04);
            dataAvailable = ((flags & 0x08) == 0x08);
            dataOverflow = ((flags & 0x10) == 0x10);

            return comStatus;
        }

        public virtual int GetFastDAQData(UInt16 channel, UInt16 pageNum, ref byte[] data, ref UInt16 lastPageNum)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)248);
            cmdData.SubCommand = 57;
            // The channel and then the page number are written as two unsigned 16-bit values, in
            // that order.
            cmdData.WriteUShort(channel);
            cmdData.WriteUShort(pageNum);

            int comStatus = Comm.Execute(cmdData, false);
            if (comStatus != ERROR_SUCCESS) return comStatus;

            //First two bytes are reserved for the channel
            lastPageNum = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
            // The byte count at offset 4 decides how many bytes are copied. Bytes 6 and 7 are not
            // read, and the payload starts at offset 8, so the reply must hold at least 8 +
            // numBytes bytes.
            UInt16 numBytes = BitConverter.ToUInt16(cmdData.ReceivedData, 4);

            // On success the caller's array is always replaced, whatever its earlier length. For
            // example, numBytes 512 copies reply bytes 8 to 519 into a new 512-byte array, and
            // numBytes 0 gives an empty array.
            data = new byte[numBytes];
            Array.Copy(cmdData.ReceivedData, 8, data, 0, numBytes);

            return comStatus;
        }

        public virtual int GetPowerEdgeRampTime(out ushort state1Time, out ushort state0Time)
        {
            state1Time = 0;
            state0Time = 0;

            AEBusCmdData cmdData = new AEBusCmdData((byte)248);
            cmdData.SubCommand = 58;
            // Unlike most selectors here, this one is written as a single byte.
            cmdData.WriteByte(1);

            int comStatus = Comm.Execute(cmdData, true);
            if (comStatus != ERROR_SUCCESS) return comStatus;

            // The reply holds two unsigned 16-bit times, state one's at offset 0 and state zero's
            // at offset 2, so it must be at least four bytes long.
            state1Time = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            state0Time = BitConverter.ToUInt16(cmdData.ReceivedData, 2);

            return comStatus;
        }

        // data must not be null, because its Length is read before any resizing. For example, a
        // 64-byte array with a 100-byte reply is replaced by a new 100-byte array.
        public virtual int GetStatisticsData(ref byte[] data)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)248);
            cmdData.SubCommand = 60;

            int comStatus = Comm.Execute(cmdData, true);
            if (comStatus != ERROR_SUCCESS) return comStatus;

            //If our input parameter data array is not of a large enough size our set to the backend received data size.
            if (data.Length < cmdData.ReceivedDataLength) data = new byte[cmdData.ReceivedDataLength];

            // The copy length is the received data length, so only bytes of the reply are copied.
            // When the caller's array is larger, its bytes beyond the reply are left as they were.
            Array.Copy(cmdData.ReceivedData, data, cmdData.ReceivedDataLength);
            return comStatus;
        }

        public virtual int GetFastIgnitionSweepTime(ref ushort CurrentSweepTime)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)248);
            // Sub-command 62 takes no parameter, and the sweep time is the unsigned 16-bit value
            // in reply bytes 0 and 1.
            cmdData.SubCommand = 62;

            int comStatus = Comm.Execute(cmdData, true);
            if (comStatus != ERROR_SUCCESS) return comStatus;
            CurrentSweepTime = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return comStatus;
        }

        public virtual int GetFastIgnitionRampTime(ref ushort CurrentRampTime)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)248);
            cmdData.SubCommand = 63;

            int comStatus = Comm.Execute(cmdData, true);
            if (comStatus != ERROR_SUCCESS) return comStatus;
            CurrentRampTime = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return comStatus;
        }

        public virtual int GetFrequencyEdgeRampTime(out ushort state1Time, out ushort state0Time)
        {
            state1Time = 0;
            state0Time = 0;

            AEBusCmdData cmdData = new AEBusCmdData((byte)248);
            // This reads the same layout as the power edge ramp times with sub-command 64: a
            // one-byte selector of 1, then state one's time at offset 0 and state zero's at offset
            // 2.
            cmdData.SubCommand = 64;
            cmdData.WriteByte(1);

            int comStatus = Comm.Execute(cmdData, true);
            if (comStatus != ERROR_SUCCESS) return comStatus;

            state1Time = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            state0Time = BitConverter.ToUInt16(cmdData.ReceivedData, 2);

            return comStatus;
        }

        public virtual int GetMeasuredPulsingParametersPSyncIn(out uint frequency, out ushort dutyCycle)
        {
            frequency = 0;
            dutyCycle = 0;

            AEBusCmdData cmdData = new AEBusCmdData((byte)248);
            cmdData.SubCommand = 65;
            cmdData.WriteUShort(0); //0 - External RF Measurements

            int comStatus = Comm.Execute(cmdData, true);
            if (comStatus != ERROR_SUCCESS) return comStatus;

            // The frequency takes four bytes and the duty cycle two, so the reply must hold at
            // least six bytes.
            frequency = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            dutyCycle = BitConverter.ToUInt16(cmdData.ReceivedData, 4);

            return comStatus;
        }

        public virtual int GetMeasuredPulsingParametersRFOutput(out uint frequency, out ushort dutyCycle)
        {
            frequency = 0;
            dutyCycle = 0;

            AEBusCmdData cmdData = new AEBusCmdData((byte)248);
            cmdData.SubCommand = 65;
            cmdData.WriteUShort(1); //1 - RF Output Measurements

            int comStatus = Comm.Execute(cmdData, true);
            if (comStatus != ERROR_SUCCESS) return comStatus;

            // The reply layout is the same as for the external measurement above, and only the
            // selector written differs.
            frequency = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            dutyCycle = BitConverter.ToUInt16(cmdData.ReceivedData, 4);

            return comStatus;
        }

        public virtual int GetStatisticsTimeWindow(ref ushort window)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)248);
            cmdData.SubCommand = 68;

            int comStatus = Comm.Execute(cmdData, true);
            if (comStatus != ERROR_SUCCESS) return comStatus;
            window = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return comStatus;
        }

        public virtual int GetPulseFrequencyWarningThreshold(out ushort threshold)
        {
            threshold = 0;

            AEBusCmdData cmdData = new AEBusCmdData((byte)248);
            cmdData.SubCommand = 69;
            // Sub-command 69 returns one warning threshold chosen by this selector: 1 for pulse
            // frequency, and 2 for duty cycle in the method below.
            cmdData.WriteUShort(1);

            int comStatus = Comm.Execute(cmdData, true);
            if (comStatus != ERROR_SUCCESS) return comStatus;

            threshold = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return comStatus;
        }

        public virtual int GetPulseDutyCycleWarningThreshold(out ushort threshold)
        {
            threshold = 0;

            AEBusCmdData cmdData = new AEBusCmdData((byte)248);
            cmdData.SubCommand = 69;
            // Selector 2 picks the duty-cycle threshold under the same sub-command 69.
            cmdData.WriteUShort(2);

            int comStatus = Comm.Execute(cmdData, true);
            if (comStatus != ERROR_SUCCESS) return comStatus;
      
            threshold = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return comStatus;
        }

        public virtual int GetPulsingMeasurementErrorsAndWarnings(out ushort freqError, out ushort dutyError, out byte freqWarning, out byte dutyWarning,
                out byte freqFault, out byte dutyFault, out byte hiPowerFault)
        {
            freqError = 0;
            dutyError = 0;
            freqWarning = 0;
            dutyWarning = 0;
            freqFault = 0;
            dutyFault = 0;
            hiPowerFault = 0;

            AEBusCmdData cmdData = new AEBusCmdData((byte)248);
            cmdData.SubCommand = 70;
            cmdData.WriteUShort(1);

            int comStatus = Comm.Execute(cmdData, true);
            if (comStatus != ERROR_SUCCESS) return comStatus;

            // The reply must hold at least nine bytes. Two 16-bit error values come first,
            // followed by five single-byte indicators at offsets 4 to 8 in the order frequency
            // warning, duty warning, frequency fault, duty fault and high-power fault.
            freqError = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            dutyError = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
            freqWarning = cmdData.ReceivedData[4];
            dutyWarning = cmdData.ReceivedData[5];
            freqFault = cmdData.ReceivedData[6];
            dutyFault = cmdData.ReceivedData[7];
            hiPowerFault = cmdData.ReceivedData[8];
            
            return comStatus;
        }

        public virtual int GetStatisticsPulseFreqDutySampleCount(ref ushort count)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)248);
            cmdData.SubCommand = 71;

            int comStatus = Comm.Execute(cmdData, true);
            if (comStatus != ERROR_SUCCESS) return comStatus;

            // Sub-command 71 takes no parameter, and the count is the unsigned 16-bit value at
            // reply offset 0.
            count = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return comStatus;
        }

        public virtual int GetUserCardLowScale(out ushort lowScale)
        {
            lowScale = 0;

            AEBusCmdData cmdData = new AEBusCmdData((byte)248);
            cmdData.SubCommand = 72;

            int comStatus = Comm.Execute(cmdData, true);
            if (comStatus != ERROR_SUCCESS) return comStatus;

            // On a failed exchange lowScale stays at the 0 set above.
            lowScale = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return comStatus;
        }

        public virtual int GetRequestedStatisticsPulseMaskTime(int state, ref ushort time)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)248);
            cmdData.SubCommand = 73;

            // The requested mask time uses selector 1 for state 1 and selector 3 for any other
            // state, including 0, so unlike GetTuningStepTime state 0 has no selector of its own.
            if (state == 1) //State 1
            {
                cmdData.WriteUShort(1);
            }
            else
            {
                cmdData.WriteUShort(3);
            }

            int comStatus = Comm.Execute(cmdData, true);
            if (comStatus != ERROR_SUCCESS) return comStatus;
            time = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return comStatus;
        }

        public virtual int GetActualStatisticsPulseMaskTime(int state, ref ushort time)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)248);
            cmdData.SubCommand = 73;

            // This pairs with the requested mask time above under the same sub-command 73: state 1
            // sends 2 and any other state sends 4.
            if (state == 1)//State 1
            {
                cmdData.WriteUShort(2);
            }
            else 
            {
                cmdData.WriteUShort(4);
            }

            int comStatus = Comm.Execute(cmdData, true);
            if (comStatus != ERROR_SUCCESS) return comStatus;
            time = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return comStatus;
        }

        public virtual int GetStatisticsSampleRate(ref ushort rate)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)248);
            cmdData.SubCommand = 74;
            // Both the sample rate here and the sample count below are read with selector 1, each
            // under its own sub-command.
            cmdData.WriteUShort(1);

            int comStatus = Comm.Execute(cmdData, true);
            if (comStatus != ERROR_SUCCESS) return comStatus;

            rate = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return comStatus;
        }

        public virtual int GetStatisticsSampleCount(ref ushort count)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)248);
            cmdData.SubCommand = 75;
            cmdData.WriteUShort(1);

            int comStatus = Comm.Execute(cmdData, true);
            if (comStatus != ERROR_SUCCESS) return comStatus;

            count = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return comStatus;
        }

        public virtual int GetFastIgnitionStartDelay(ref uint delay)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)248);
            cmdData.SubCommand = 76;
            // Sub-command 76 returns one 32-bit fast-ignition value chosen by the selector: 1
            // gives the start delay, 2 the maximum tuning count and 3 the tuning step time.
            cmdData.WriteUShort(1);

            int comStatus = Comm.Execute(cmdData, true);
            if (comStatus != ERROR_SUCCESS) return comStatus;

            delay = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            return comStatus;
        }

        public virtual int GetFastIgnitionMaxTuningCount(ref uint count)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)248);
            cmdData.SubCommand = 76;
            cmdData.WriteUShort(2);

            int comStatus = Comm.Execute(cmdData, true);
            if (comStatus != ERROR_SUCCESS) return comStatus;

            // The count is read as 32 bits here, while GetMaxTuningCountPulsing reads its count as
            // 16 bits.
            count = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            return comStatus;
        }

        public virtual int GetFastIgnitionTuningStepTime(ref uint time)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)248);
            cmdData.SubCommand = 76;
            cmdData.WriteUShort(3);

            int comStatus = Comm.Execute(cmdData, true);
            if (comStatus != ERROR_SUCCESS) return comStatus;

            // Selector 3 shares the 32-bit reply layout of selectors 1 and 2.
            time = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            return comStatus;
        }

        public virtual int GetPulsingMeasurementDelays(out ushort minimum, out ushort maximum, out ushort inflection)
        {
            minimum = 0;
            maximum = 0;
            inflection = 0;

            AEBusCmdData cmdData = new AEBusCmdData((byte)248);
            cmdData.SubCommand = 77;

            int comStatus = Comm.Execute(cmdData, true);
            if (comStatus != ERROR_SUCCESS) return comStatus;

            // The reply holds three unsigned 16-bit values at offsets 0, 2 and 4, so it must be at
            // least six bytes long. On failure all three outputs stay 0.
            minimum = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            maximum = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
            inflection = BitConverter.ToUInt16(cmdData.ReceivedData, 4);

            return comStatus;
        }
    }
}
