/*
 * Reads statistics, fast ignition, pulsing measurement, threshold and model-based settings from
 * the device, one query per method. Each method builds an AEBusCmdData for command 0xF8, sets a
 * subcommand number, writes zero to two selector values that pick the quantity or state, and runs
 * it through Comm.Execute(cmd, true). A nonzero status is returned at once. On zero, the reply in
 * cmd.ReceivedData is decoded with BitConverter at fixed byte offsets (or, for statistics data,
 * copied whole), and 0 is returned. Several methods share one subcommand and differ only in the
 * selector, and the state overloads map the caller's int state onto selector values. Beyond the
 * shared Comm object the methods keep no state, so they can be called in any order; ref results
 * keep their prior value on failure, while out results are reset to 0.
 */
using System;
using System.Windows.Forms.DataVisualization.Charting;

using VFP;
using VFP.Devices;
using VFP.Forms;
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
using VFP.Forms.Technical;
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

using AECommLibrary;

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
    VFP.Forms.Configuration.ArcManagement.IArcConfiguration,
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
    IFastIgnition,
    IFastIgnitionTuning,
    IFastIgnitionTuningStepBounds,
    IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing,
    IFastIgnitionTuningStepBoundsMultiLevelPulsing,
    IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime,
    IFrequencyBasic,
    IFrequencyBasicMultiLevelPulsing,
    IFrequencyBasicAndMemoryModeMultiLevelPulsing,
    IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
    ITuningParametersDualLevelPulsing,
    IGammaThresholdMultiLevelPulsing,
    IIgnitionMode,
    IFrequencyStep,
    IFrequencyStepMultiLevelPulsing,
    IFrequencyStepGain,
    IFrequencyTuningMode,
    IFrequencyTuningModeVarToFixedSolo,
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
    // get statistics data
    public virtual int GetStatisticsData(ref byte[] data)
    {
      // Subcommand 60 is sent with no selector argument, and the reply is copied as raw bytes
      // rather than decoded into fields, so the caller must interpret the layout.
      AEBusCmdData cmd = new AEBusCmdData(0xF8);
      cmd.SubCommand = 60;
      int status;
      status = Comm.Execute(cmd, true);

      // A nonzero status returns before data is touched, so on failure both the caller's array
      // reference and its contents stay exactly as passed in.
      if (status != 0)
        return status;

      // The caller's buffer is replaced only when it is shorter than the reply, so a larger buffer
      // keeps its length and only the reply bytes are copied into its start.
      if (data.Length < cmd.ReceivedDataLength)
        data = new byte[cmd.ReceivedDataLength];

      // The copy length comes from ReceivedDataLength, so a buffer longer than the reply is
      // accepted.
      Array.Copy(cmd.ReceivedData, data, cmd.ReceivedDataLength);

      return status;
    }

    // get used sweep time
    public virtual int GetFastIgnitionSweepTime(ref ushort CurrentSweepTime)
    {
      AEBusCmdData cmd = new AEBusCmdData(0xF8);
      cmd.SubCommand = 62;
      int status;
      status = Comm.Execute(cmd, true);

      if (status != 0)
        return status;

      // This overload sends no selector, unlike the state overload below, which uses the same
      // subcommand 62 with a ushort state. Only bytes 0-1 of the reply are read.
      CurrentSweepTime = BitConverter.ToUInt16(cmd.ReceivedData, 0);

      return status;
    }

    // get used sweep time for state 0 or 1
    public virtual int GetFastIgnitionSweepTime(int state, ref ushort CurrentSweepTime)
    {
      AEBusCmdData cmd = new AEBusCmdData(0xF8);
      cmd.SubCommand = 62;

      // Only state 0 maps to selector 0; any other value, such as 1, 2 or -1, sends selector 1, so
      // an out-of-range state silently reads state 1.
      if (state == 0)
        cmd.WriteUShort(0);// state 0
      else
        cmd.WriteUShort(1);// state 1

      int status;
      status = Comm.Execute(cmd, true);

      if (status != 0)
        return status;

      CurrentSweepTime = BitConverter.ToUInt16(cmd.ReceivedData, 0);

      return status;
    }

    // get used ramp time 
    public virtual int GetFastIgnitionRampTime(ref ushort CurrentRampTime)
    {
      AEBusCmdData cmd = new AEBusCmdData(0xF8);
      cmd.SubCommand = 63;
      int status;
      status = Comm.Execute(cmd, true);

      if (status != 0)
        return status;

      // Same shape as the sweep time getter but on subcommand 63: no argument, one 16-bit value at
      // offset 0.
      CurrentRampTime = BitConverter.ToUInt16(cmd.ReceivedData, 0);

      return status;
    }

    // get used ramp time for state 0 or 1
    public virtual int GetFastIgnitionRampTime(int state, ref ushort CurrentSweepTime)
    {
      AEBusCmdData cmd = new AEBusCmdData(0xF8);
      cmd.SubCommand = 63;

      // Same state mapping as the sweep time overload: 0 sends 0, and anything else sends 1. The
      // ramp time from subcommand 63 is stored into the parameter named CurrentSweepTime.
      if (state == 0)
        cmd.WriteUShort(0);// state 0
      else
        cmd.WriteUShort(1);// state 1

      int status;
      status = Comm.Execute(cmd, true);

      if (status != 0)
        return status;

      CurrentSweepTime = BitConverter.ToUInt16(cmd.ReceivedData, 0);

      return status;
    }

    // get the frequency edge rampup and rampdown times currently in ALTEVEL
    public virtual int GetFrequencyEdgeRampTime(out ushort state1Time, out ushort state0Time)
    {
      // Out arguments must be assigned on every path in C#, so both times are zeroed first and the
      // early return on an error hands back 0 for each.
      state1Time = 0;
      state0Time = 0;
      AEBusCmdData cmd = new AEBusCmdData(0xF8);
      cmd.SubCommand = 64;
      // The single argument for subcommand 64 is written as one byte with value 1, not as a ushort
      // like most selectors in this file.
      cmd.WriteByte(1);

      int status;
      status = Comm.Execute(cmd, true);

      if (status != 0)
        return status;

      // One reply carries both times: bytes 0-1 are the state 1 time and bytes 2-3 the state 0
      // time. A reply shorter than four bytes makes BitConverter throw rather than yield a status
      // code.
      state1Time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
      state0Time = BitConverter.ToUInt16(cmd.ReceivedData, 2);

      return status;
    }

    // get the measured PSYNC_IN frequency and duty cycle
    public virtual int GetMeasuredPulsingParametersPSyncIn(out uint frequency, out ushort dutyCycle)
    {
      frequency = 0;
      dutyCycle = 0;
      AEBusCmdData cmd = new AEBusCmdData(0xF8);
      cmd.SubCommand = 65;

      // Subcommand 65 takes a source selector followed by a mode word. The three frequency and
      // duty getters differ only in the source (0, 1, 2), and all pass mode 1.
      cmd.WriteUShort((ushort)0);//  PSYNC_IN
      cmd.WriteUShort((ushort)1);// pulsing mode

      int status;
      status = Comm.Execute(cmd, true);

      if (status != 0)
        return status;

      // Reply layout: a 32-bit frequency in bytes 0-3, then a 16-bit duty cycle in bytes 4-5, so
      // at least six bytes are read.
      frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
      dutyCycle = BitConverter.ToUInt16(cmd.ReceivedData, 4);

      return status;
    }

    // get the measured RF Control Board Output frequency and duty cycle
    public virtual int GetMeasuredPulsingParametersRFOutput(out uint frequency, out ushort dutyCycle)
    {
      frequency = 0;
      dutyCycle = 0;

      AEBusCmdData cmd = new AEBusCmdData(0xF8);
      cmd.SubCommand = 65;

      // Identical to the PSYNC_IN query except for source selector 1.
      cmd.WriteUShort((ushort)1);// RF output
      cmd.WriteUShort((ushort)1);// pulsing mode

      int status;
      status = Comm.Execute(cmd, true);

      if (status != 0)
        return status;

      frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
      dutyCycle = BitConverter.ToUInt16(cmd.ReceivedData, 4);

      return status;
    }

    // get the measured PSYNC_IN_BURST frequency and duty cycle
    public virtual int GetMeasuredPulsingParametersPSyncInBurst(out uint frequency, out ushort dutyCycle)
    {
      frequency = 0;
      dutyCycle = 0;

      AEBusCmdData cmd = new AEBusCmdData(0xF8);
      cmd.SubCommand = 65;

      // Identical to the other two source queries except for source selector 2.
      cmd.WriteUShort((ushort)2);// PSYNC_IN_BURST
      cmd.WriteUShort((ushort)1);// pulsing mode

      int status;
      status = Comm.Execute(cmd, true);

      if (status != 0)
        return status;

      frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
      dutyCycle = BitConverter.ToUInt16(cmd.ReceivedData, 4);

      return status;
    }

    // measured state rfoutput pulsing delays
    public virtual int GetMeasuredPulsingParametersStateRFOutputDelays(out ushort state1Delay, out ushort state0Delay)
    {
      state1Delay = 0;
      state0Delay = 0;

      AEBusCmdData cmd = new AEBusCmdData(0xF8);
      cmd.SubCommand = 65;

      // Selector 3 is sent without the trailing mode word that the other subcommand 65 queries
      // add. The reply holds two 16-bit delays, state 1 at offset 0 and state 0 at offset 2,
      // instead of frequency and duty.
      cmd.WriteUShort((ushort)3);// state rfoutput delays

      int status;
      status = Comm.Execute(cmd, true);

      if (status != 0)
        return status;

      state1Delay = BitConverter.ToUInt16(cmd.ReceivedData, 0);
      state0Delay = BitConverter.ToUInt16(cmd.ReceivedData, 2);

      return status;
    }

    // get bias statistics time window 
    public virtual int GetStatisticsTimeWindow(ref ushort window)
    {
      AEBusCmdData cmd = new AEBusCmdData(0xF8);
      // Subcommand 68 takes no argument; with a ref parameter, a failed call leaves the caller's
      // window at its previous value instead of 0.
      cmd.SubCommand = 68;

      int status;
      status = Comm.Execute(cmd, true);

      if (status != 0)
        return status;

      window = BitConverter.ToUInt16(cmd.ReceivedData, 0);

      return status;
    }


    // get the ALTEVEL pulsing frequency warning threshold
    public virtual int GetPulseFrequencyWarningThreshold(out ushort threshold)
    {
      threshold = 0;
      AEBusCmdData cmd = new AEBusCmdData(0xF8);
      cmd.SubCommand = 69;
      // Subcommand 69 chooses the threshold with a ushort: 1 for frequency here, 2 for duty cycle
      // in the next method. Both replies are a single 16-bit value at offset 0.
      cmd.WriteUShort((ushort)1);// frequency

      int status;
      status = Comm.Execute(cmd, true);

      if (status != 0)
        return status;

      threshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);

      return status;
    }

    // get the ALTEVEL pulsing duty cycle warning threshold
    public virtual int GetPulseDutyCycleWarningThreshold(out ushort threshold)
    {
      threshold = 0;
      AEBusCmdData cmd = new AEBusCmdData(0xF8);
      cmd.SubCommand = 69;
      cmd.WriteUShort((ushort)2);// duty cycle

      int status;
      status = Comm.Execute(cmd, true);

      if (status != 0)
        return status;

      threshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);

      return status;
    }


    // measured pulsing errors and warnings
    public virtual int GetPulsingMeasurementErrorsAndWarnings(out ushort freqError, out ushort dutyError, out byte freqWarning, out byte dutyWarning, out byte freqFault, out byte dutyFault, out byte hiPowerFault)
    {
      // All seven outputs are zeroed up front, so an error return reports no errors, warnings or
      // faults rather than stale values.
      freqError = 0;
      dutyError = 0;
      freqWarning = 0;
      dutyWarning = 0;
      freqFault = 0;
      dutyFault = 0;
      hiPowerFault = 0;

      AEBusCmdData cmd = new AEBusCmdData(0xF8);
      cmd.SubCommand = 70;

      cmd.WriteUShort((ushort)1);// pulsing mode

      int status;
      // The reply is read as two 16-bit error values in bytes 0-3, followed by five single-byte
      // flags in bytes 4 through 8, so nine bytes must be present.
      status = Comm.Execute(cmd, true);

      if (status != 0)
        return status;

      // receive data
      freqError = BitConverter.ToUInt16(cmd.ReceivedData, 0);
      dutyError = BitConverter.ToUInt16(cmd.ReceivedData, 2);
      freqWarning = cmd.ReceivedData[4];
      dutyWarning = cmd.ReceivedData[5];
      freqFault = cmd.ReceivedData[6];
      dutyFault = cmd.ReceivedData[7];
      hiPowerFault = cmd.ReceivedData[8];
      return status;
    }

    // get statistics pulse sample count 
    public virtual int GetStatisticsPulseFreqDutySampleCount(ref ushort count)
    {
      AEBusCmdData cmd = new AEBusCmdData(0xF8);
      // Subcommand 71 is sent with no argument, and the count is the 16-bit value at offset 0.
      cmd.SubCommand = 71;

      int status;
      status = Comm.Execute(cmd, true);

      if (status != 0)
        return status;

      count = BitConverter.ToUInt16(cmd.ReceivedData, 0);

      return status;
    }

    // get user card low scale 
    public virtual int GetUserCardLowScale(out ushort lowScale)
    {
      lowScale = 0;

      AEBusCmdData cmd = new AEBusCmdData(0xF8);
      // Subcommand 72 takes no argument. lowScale is preset to 0 so a failed call returns 0 rather
      // than an unassigned value.
      cmd.SubCommand = 72;

      int status;
      status = Comm.Execute(cmd, true);

      if (status != 0)
        return status;

      lowScale = BitConverter.ToUInt16(cmd.ReceivedData, 0);

      return status;
    }

    // get statistics pulse mask time mode
    public virtual int GetStatisticsPulseMaskMode(ref ushort mode)
    {
      AEBusCmdData cmd = new AEBusCmdData(0xF8);
      cmd.SubCommand = 73;
      // Subcommand 73 uses one ushort selector for five reads: 0 for the mode, 1 and 3 for the
      // requested mask time of state 1 and state 0, and 2 and 4 for the actual mask time of state
      // 1 and state 0.
      cmd.WriteUShort((ushort)0);// get mode

      int status;
      status = Comm.Execute(cmd, true);

      if (status != 0)
        return status;

      mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);

      return status;
    }

    // get the requested pulsing bias statistic pulse mask time
    public virtual int GetRequestedStatisticsPulseMaskTime(int state, ref ushort time)
    {
      AEBusCmdData cmd = new AEBusCmdData(0xF8);
      cmd.SubCommand = 73;
      // The test here is state == 1, the reverse of the fast ignition getters. Any value other
      // than 1, including 2 or -1, reads state 0 through selector 3; for example, state 1 sends 1
      // and state 0 sends 3.
      if (state == 1)
        cmd.WriteUShort((ushort)1);// requested state 1
      else
        cmd.WriteUShort((ushort)3);// requested state 0

      int status;
      status = Comm.Execute(cmd, true);

      if (status != 0)
        return status;

      time = BitConverter.ToUInt16(cmd.ReceivedData, 0);

      return status;
    }


    // get the actual pulsing bias statistic mask time
    public virtual int GetActualStatisticsPulseMaskTime(int state, ref ushort time)
    {
      AEBusCmdData cmd = new AEBusCmdData(0xF8);
      cmd.SubCommand = 73;
      // Same rule as the requested time: state 1 sends 2, and every other value sends 4 for state
      // 0.
      if (state == 1)
        cmd.WriteUShort((ushort)2);// actual state 1
      else
        cmd.WriteUShort((ushort)4);// actual state 0

      int status;
      status = Comm.Execute(cmd, true);

      if (status != 0)
        return status;

      time = BitConverter.ToUInt16(cmd.ReceivedData, 0);

      return status;
    }

    // get statistics sample rate 
    public virtual int GetStatisticsSampleRate(ref ushort rate)
    {
      AEBusCmdData cmd = new AEBusCmdData(0xF8);
      cmd.SubCommand = 74;
      // Subcommands 74 and 75 take a mode word. Here 1 selects continuous mode, and the reply is a
      // 16-bit rate at offset 0.
      cmd.WriteUShort((ushort)1);// continuous mode

      int status;
      status = Comm.Execute(cmd, true);

      if (status != 0)
        return status;

      rate = BitConverter.ToUInt16(cmd.ReceivedData, 0);

      return status;
    }

    // get statistics sample count
    public virtual int GetStatisticsSampleCount(ref ushort count)
    {
      AEBusCmdData cmd = new AEBusCmdData(0xF8);
      cmd.SubCommand = 75;
      // Subcommand 75 is shared with GetStatisticsPulsingSampleCount; only this mode word, 1 for
      // continuous, tells the two apart.
      cmd.WriteUShort((ushort)1);// continuous mode

      int status;
      status = Comm.Execute(cmd, true);

      if (status != 0)
        return status;

      count = BitConverter.ToUInt16(cmd.ReceivedData, 0);

      return status;
    }

    // get the pulsing statistic sample count        
    public virtual int GetStatisticsPulsingSampleCount(ref ushort count)
    {
      AEBusCmdData cmd = new AEBusCmdData(0xF8);
      cmd.SubCommand = 75;
      // Mode 2 on the same subcommand 75 returns the pulsing count, with the same 16-bit reply at
      // offset 0.
      cmd.WriteUShort((ushort)2);// pulsing mode

      int status;
      status = Comm.Execute(cmd, true);

      if (status != 0)
        return status;

      count = BitConverter.ToUInt16(cmd.ReceivedData, 0);

      return status;
    }

    // get fastignition start delay
    public virtual int GetFastIgnitionStartDelay(ref uint delay)
    {
      AEBusCmdData cmd = new AEBusCmdData(0xF8);
      cmd.SubCommand = 76;
      // Subcommand 76 reads 32-bit fast ignition values chosen by a ushort: 1 start delay, 2 max
      // tuning count, 3 tuning step time, 4 step minimum, 5 step maximum, 6 state 0 start delay, 7
      // state 0 tuning step time.
      cmd.WriteUShort((ushort)1);// start delay

      int status;
      status = Comm.Execute(cmd, true);

      if (status != 0)
        return status;

      // Decoded as UInt32 from bytes 0-3, which is wider than the 16-bit sweep and ramp times read
      // above.
      delay = BitConverter.ToUInt32(cmd.ReceivedData, 0);

      return status;
    }

    // get fast ignition start delay for state 0 or 1
    public virtual int GetFastIgnitionStartDelay(int state, ref uint delay)
    {
      AEBusCmdData cmd = new AEBusCmdData(0xF8);
      cmd.SubCommand = 76;
      // Selector 1 is also what the parameterless overload sends, so a call with state 1 issues
      // the same request. State 0 uses selector 6, and any other state falls through to 1.
      if (state == 0)
        cmd.WriteUShort((ushort)6);// state 0 start delay
      else
        cmd.WriteUShort((ushort)1);// state 1 start delay

      int status;
      status = Comm.Execute(cmd, true);

      if (status != 0)
        return status;

      delay = BitConverter.ToUInt32(cmd.ReceivedData, 0);

      return status;
    }

    // get fastignition max tuning count
    public virtual int GetFastIgnitionMaxTuningCount(ref uint count)
    {
      AEBusCmdData cmd = new AEBusCmdData(0xF8);
      cmd.SubCommand = 76;
      // Selector 2 has no state variant in this file; the count is a 32-bit value at offset 0.
      cmd.WriteUShort((ushort)2);// max tuning count

      int status;
      status = Comm.Execute(cmd, true);

      if (status != 0)
        return status;

      count = BitConverter.ToUInt32(cmd.ReceivedData, 0);

      return status;
    }

    // get fastignition tuning step time
    public virtual int GetFastIgnitionTuningStepTime(ref uint time)
    {
      AEBusCmdData cmd = new AEBusCmdData(0xF8);
      cmd.SubCommand = 76;
      cmd.WriteUShort((ushort)3);// tuning step time

      int status;
      status = Comm.Execute(cmd, true);

      if (status != 0)
        return status;

      time = BitConverter.ToUInt32(cmd.ReceivedData, 0);

      return status;
    }

    // State 0 sends selector 7; any other state sends 3, which is the same request the
    // parameterless tuning step time getter makes.
    public virtual int GetFastIgnitionTuningStepTime(int state, ref uint time)
    {
      AEBusCmdData cmd = new AEBusCmdData(0xF8);
      cmd.SubCommand = 76;
      if (state == 0)
        cmd.WriteUShort(7);// state 0: tuning step time
      else
        cmd.WriteUShort(3);// state 1: tuning step time

      int status;
      status = Comm.Execute(cmd, true);

      if (status != 0)
        return status;

      time = BitConverter.ToUInt32(cmd.ReceivedData, 0);

      return status;
    }

    // get fastignition step minimum
    public virtual int GetFastIgnitionStepMinimum(ref uint minimum)
    {
      AEBusCmdData cmd = new AEBusCmdData(0xF8);
      cmd.SubCommand = 76;
      // Selectors 4 and 5 read the step bounds with no state argument, each as a 32-bit value at
      // offset 0.
      cmd.WriteUShort((ushort)4);// minimum

      int status;
      status = Comm.Execute(cmd, true);

      if (status != 0)
        return status;

      minimum = BitConverter.ToUInt32(cmd.ReceivedData, 0);

      return status;
    }

    // get fastignition step maximum
    public virtual int GetFastIgnitionStepMaximum(ref uint maximum)
    {
      AEBusCmdData cmd = new AEBusCmdData(0xF8);
      cmd.SubCommand = 76;
      cmd.WriteUShort((ushort)5);// maximum

      int status;
      status = Comm.Execute(cmd, true);

      if (status != 0)
        return status;

      maximum = BitConverter.ToUInt32(cmd.ReceivedData, 0);

      return status;
    }

    // get measurement delay minimum, maximum, and inflection times
    public virtual int GetPulsingMeasurementDelays(out ushort minimum, out ushort maximum, out ushort inflection)
    {
      minimum = 0;
      maximum = 0;
      inflection = 0;

      AEBusCmdData cmd = new AEBusCmdData(0xF8);
      // This overload sends no mode word to subcommand 77. Both overloads decode three 16-bit
      // values, minimum, maximum and inflection, at offsets 0, 2 and 4, so six bytes are needed.
      cmd.SubCommand = 77;

      int status;
      status = Comm.Execute(cmd, true);

      if (status != 0)
        return status;

      minimum = BitConverter.ToUInt16(cmd.ReceivedData, 0);
      maximum = BitConverter.ToUInt16(cmd.ReceivedData, 2);
      inflection = BitConverter.ToUInt16(cmd.ReceivedData, 4);

      return status;
    }

    // get measurement delay minimum, maximum, and inflection times by mode
    public virtual int GetPulsingMeasurementDelays(ushort mode, out ushort minimum, out ushort maximum, out ushort inflection)
    {
      minimum = 0;
      maximum = 0;
      inflection = 0;

      AEBusCmdData cmd = new AEBusCmdData(0xF8);
      cmd.SubCommand = 77;
      // The caller's mode is written unchanged with no range check, so its meaning is left to the
      // device.
      cmd.WriteUShort(mode);

      int status;
      status = Comm.Execute(cmd, true);

      if (status != 0)
        return status;

      minimum = BitConverter.ToUInt16(cmd.ReceivedData, 0);
      maximum = BitConverter.ToUInt16(cmd.ReceivedData, 2);
      inflection = BitConverter.ToUInt16(cmd.ReceivedData, 4);

      return status;
    }


    // get the ALTEVEL pulsing gamma threshold mask time mode
    public virtual int GetGammaAverageMaskMode(ref ushort mode)
    {
      AEBusCmdData cmd = new AEBusCmdData(0xF8);
      // Subcommand 81 takes no argument and returns the mode as a 16-bit value at offset 0.
      cmd.SubCommand = 81;//81 gamma

      int status;
      status = Comm.Execute(cmd, true);

      if (status != 0)
        return status;

      mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);

      return status;
    }

    // query ALTEVEL for statistics acquisition mode
    public virtual int GetStatisticsAcquisitionMode(ref ushort mode)
    {
      AEBusCmdData cmd = new AEBusCmdData(0xF8);
      // Like the gamma mask mode query, subcommand 86 sends nothing and reads one 16-bit value at
      // offset 0.
      cmd.SubCommand = 86; //86 statistics

      int status;
      status = Comm.Execute(cmd, true);

      if (status != 0)
        return status;

      mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);

      return status;
    }

    // get the boost time 
    public virtual int GetPulseBoostTime(ref ushort time)
    {
      AEBusCmdData cmd = new AEBusCmdData(0xF8);
      cmd.SubCommand = 87;//87 pulse boost time and voltage
      // Selector 0 on subcommand 87 returns the boost time; GetPulseBoostVoltage sends 1 on the
      // same subcommand for the voltage.
      cmd.WriteUShort(0);// send the pulse boost time command

      int status;
      status = Comm.Execute(cmd, true);

      if (status != 0)
        return status;

      time = BitConverter.ToUInt16(cmd.ReceivedData, 0);

      return status;
    }

    // get the boost voltage
    public virtual int GetPulseBoostVoltage(ref ushort voltage)
    {
      AEBusCmdData cmd = new AEBusCmdData(0xF8);
      cmd.SubCommand = 87;//87 pulse boost time and voltage
      cmd.WriteUShort(1);

      int status;
      status = Comm.Execute(cmd, true);

      if (status != 0)
        return status;

      voltage = BitConverter.ToUInt16(cmd.ReceivedData, 0);

      return status;
    }

    // get the tuning mode
    public virtual int GetModelBasedTuningMode(int state, ref uint mode)
    {
      AEBusCmdData cmd = new AEBusCmdData(0xF8);
      cmd.SubCommand = 89;//89 Model Based Setting
      // Subcommand 89 takes two bytes in order. The first is a parameter byte: 0 tuning mode, 1
      // reference angle, 2 coefficient, 3 detune angle, 4 initial gamma threshold, 0x0A and 0x0B
      // the gamma reference values. The second is a state byte, where state 0 is sent as 2 and any
      // other state as 0. For example, GetModelBasedDetuneAngle with state 0 sends 3 then 2, and
      // with state 1 sends 3 then 0.
      cmd.WriteByte((byte)0);//TuningMode
      if (state == 0)
        cmd.WriteByte(2);//State=0  
      else
        cmd.WriteByte((byte)0);//State=1

      int status;
      status = Comm.Execute(cmd, true);

      if (status != 0)
        return status;


      // The tuning mode comes back as an unsigned 32-bit value from bytes 0-3.
      mode = BitConverter.ToUInt32(cmd.ReceivedData, 0);

      return status;
    }

    // get the reference angle
    public virtual int GetModelBasedReferenceAngle(int state, ref uint angle)
    {
      AEBusCmdData cmd = new AEBusCmdData(0xF8);
      cmd.SubCommand = 89;//89 Model Based Setting
      cmd.WriteByte((byte)1);//Reference Angle
      if (state == 0)
        cmd.WriteByte(2);//State=0  
      else
        cmd.WriteByte((byte)0);//State=1

      int status;
      status = Comm.Execute(cmd, true);

      if (status != 0)
        return status;


      // Read as unsigned like the tuning mode, so the reference angle cannot come back negative
      // here, unlike the detune angle.
      angle = BitConverter.ToUInt32(cmd.ReceivedData, 0);

      return status;
    }

    // get the loop coefficient
    public virtual int GetModelBasedLoopCoefficient(int state, ref uint coefficient)
    {
      AEBusCmdData cmd = new AEBusCmdData(0xF8);
      cmd.SubCommand = 89;//89 Model Based Setting
      cmd.WriteByte((byte)2);//Coefficient
      if (state == 0)
        cmd.WriteByte(2);//State=0  
      else
        cmd.WriteByte((byte)0);//State=1

      int status;
      status = Comm.Execute(cmd, true);

      if (status != 0)
        return status;


      // The coefficient is returned raw as a UInt32, with no scaling applied in this method.
      coefficient = BitConverter.ToUInt32(cmd.ReceivedData, 0);

      return status;
    }

    // get the detune angle
    public virtual int GetModelBasedDetuneAngle(int state, ref int angle)
    {
      AEBusCmdData cmd = new AEBusCmdData(0xF8);
      cmd.SubCommand = 89;//89 Model Based Setting
      cmd.WriteByte((byte)3);//DetuneAngle
      if (state == 0)
        cmd.WriteByte(2);//State=0  
      else
        cmd.WriteByte((byte)0);//State=1

      int status;
      status = Comm.Execute(cmd, true);

      if (status != 0)
        return status;


      // Decoded with ToInt32, so the same four bytes can yield a negative angle; for example, a
      // reply of all 0xFF bytes reads as -1 here but as 4294967295 in the unsigned getters.
      angle = BitConverter.ToInt32(cmd.ReceivedData, 0);

      return status;
    }

    // get the initial gamma threshold
    public virtual int GetModelBasedInitialGammaThreshold(int state, ref uint threshold)
    {
      AEBusCmdData cmd = new AEBusCmdData(0xF8);
      cmd.SubCommand = 89;//89 Model Based Setting
      cmd.WriteByte((byte)4);//InitialGammaThreshold
      if (state == 0)
        cmd.WriteByte(2);//State=0  
      else
        cmd.WriteByte((byte)0);//State=1

      int status;
      status = Comm.Execute(cmd, true);

      if (status != 0)
        return status;


      // The same two-byte request form as the other model-based getters, with parameter byte 4 and
      // an unsigned 32-bit reply.
      threshold = BitConverter.ToUInt32(cmd.ReceivedData, 0);

      return status;
    }

    // get the gamma reference point
    public virtual int GetGammaReferencePoint(int state, ref uint point)
    {
      AEBusCmdData cmd = new AEBusCmdData(0xF8);
      cmd.SubCommand = 89;//89 Model Based Setting
      // The parameter byte 0x0A is 10, and the next getter uses 0x0B (11); values 5 through 9 are
      // not requested in this file.
      cmd.WriteByte(0x0A);//gamma reference point
      if (state == 0)
        cmd.WriteByte(2);//State=0  
      else
        cmd.WriteByte((byte)0);//State=1

      int status;
      status = Comm.Execute(cmd, true);

      if (status != 0)
        return status;


      point = BitConverter.ToUInt32(cmd.ReceivedData, 0);

      return status;
    }

    // get the gamma reference real value
    public virtual int GetGammaReferenceReal(int state, ref int reference)
    {
      AEBusCmdData cmd = new AEBusCmdData(0xF8);
      cmd.SubCommand = 89;//89 Model Based Setting
      cmd.WriteByte(0x0B);//gamma reference real
      if (state == 0)
        cmd.WriteByte(2);//State=0  
      else
        cmd.WriteByte((byte)0);//State=1

      int status;
      status = Comm.Execute(cmd, true);

      if (status != 0)
        return status;


      // Signed like the detune angle, so the gamma reference real value can be negative, while the
      // reference point above is unsigned.
      reference = BitConverter.ToInt32(cmd.ReceivedData, 0);

      return status;
    }
  }
}
