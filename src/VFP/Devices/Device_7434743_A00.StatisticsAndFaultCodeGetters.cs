/*
 * Reads statistics, fault and warning codes, calibration factors, clock, serial settings, identity
 * text and telemetry snapshots from the device over its command bus. Every method follows one
 * pattern: build an AEBusCmdData for a one-byte command code, write any argument bytes, run it
 * through Comm.Execute with true, return at once on a nonzero status, and otherwise decode
 * ReceivedData at fixed byte offsets with BitConverter in host byte order. Command 0xDC carries
 * several kinds of query, picked by a leading selector word; the fault and warning statistics page
 * through it. GetSnapshot also updates the device's RegulationMode and State0RegulationMode, and
 * GetSystemStatisticsDefinition fills a description cache shared with later calls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AECommLibrary;
using VFP.Forms.AutoRun;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.FastDAQ;
using VFP.Forms.Logging;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Monitor;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.TuningLog;
using VFP.Lib;
using VFP.Tools;

namespace VFP.Devices
{
  internal partial class Device_7434743_A00:AEDevice,  IBasicViewStandard, IPowerOnOff, IFrequencyReadoutSingleDualPulsing, IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpoint, IPowerReadoutSingleDualPulsing, IBasicViewDualPulsing,
    //Input Group
    ISetpointDualLevelPulsing, IExternalReadbackBias,
    //InfoGroup
    IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings,
    //IConfiguration
    ISerialPort, INetwork, IWatchdog, IPowerLimitsCorrectionCoeffUserMemoryMode, IPowerLimitsCorrectionCoeff, IPowerLimits,
    ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode, IRealTimeClock, IRecipe, IEditRecipeDualPulsing, IEditRecipe,
    IPINReadOnly, IExtendedPINReadOnly, IArcConfiguration, IArcConfigurationCustom, IArcStatus, ICexControl, IPulsingMode,
    IPulsingParametersTenthsSimultaneousSend, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulsingRamp, IPulseSyncOutputDelay3, IPulseSyncOutputDelay1,
    IPulseMeasurementDelaysFreqMode, IPulsingCapabilities, IMeasuredPulsingParametersPsyncBurstOutputDelays, IMeasuredPulsingParameters, IPulseWarningErrorThreshold,
    IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsingOffState, IFrequencyEdgeRampingDualPulsing, IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime,
    IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBounds, IFastIgnitionTuning,
    IFastIgnition, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing,
    IFrequencyBasic, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep,
    IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersGammaAvgMask,
    IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing,
    IContinuousSweep, IModelBasedMultiLevelPulsingSteadyStateThreshold, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE, ITuningDelayEvent, IPSyncInMultiplier,
    IPulsingParametersUShortSimultaneousSend, IUserReadbackFilterConfig, IUserCardLowScale, IDualPulsingParamConsolidated, ISetpointChangeMaskTime, IUnlockedFaultLatchState,
    IIMDControl, IDeviceConfig, ISyncTech, ISmithChart, ILogging, IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
    IStatisticsParametersDualPulsingAcquisitionPercentMode, IFastDAQDebug, IFastDAQ,
    //Technical
    IPINEdit, IExtendedPINEdit, ILoopOperation, IDACSlider, IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IRFControlADC, IMeasurementData, IMeasurementCorrectionFactors,
    IUserCardBase, IInputLatchData, IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC,
    IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IRFControlThermistor, IRegisterEditorDualPulsing, IDCSectionFPGA, IMaskedFaultsNVSetState, IMaskedFaultsNV,
    IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow, ILEDPanel, IACLine3Phase, IDCVoltageCurrent, IBuckLEM,
    IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, IDCFaultLog, IEEPROMDigitalSignature, IEEPROM, ITuningLogDualPulsing, ITuningLog,
    ISweepLog, IResetStatistics, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, IConfigFile, IEasyButtonConfigFile, IEasyButton, IAutoRunDualPulsing, IAutoRun
  {
    #region Commands
    //partial command set additions for VFP2.0-----------------------------------------------
    #region Command to gate 1-9,61,70 
    // additions mapped to commands 208, 212, 214, 215    
    public virtual int GetMeasurementCorrectionFactors(byte source, byte matrix,      //(9)
          ref short realK11, ref short realK12, ref short realK21, ref short realK22,                    
          ref short reacK11, ref short reacK12, ref short reacK21, ref short reacK22) {
      //the measurement and correction macro  
      var busCmdData = new AEBusCmdData(0xD0);                                                                          
      // The argument bytes go in source-then-matrix order. The reply is expected to hold eight
      // 16-bit signed values, the four real terms at offsets 0-7 followed by the four reactive
      // terms at 8-15. On a failed Execute every ref argument keeps the caller's value, because
      // nothing is assigned before the return.
      busCmdData.WriteByte(source);
      busCmdData.WriteByte(matrix);
      var retVal = Comm.Execute(busCmdData, true);
      if (retVal != 0)
        return retVal;
      // Each value takes two bytes, so factor n of the eight sits at offset 2*n; for example
      // reacK12, the sixth value, is read from bytes 10 and 11.
      realK11 = BitConverter.ToInt16(busCmdData.ReceivedData, 0);
      realK12 = BitConverter.ToInt16(busCmdData.ReceivedData, 2);
      realK21 = BitConverter.ToInt16(busCmdData.ReceivedData, 4);
      realK22 = BitConverter.ToInt16(busCmdData.ReceivedData, 6);
      reacK11 = BitConverter.ToInt16(busCmdData.ReceivedData, 8);
      reacK12 = BitConverter.ToInt16(busCmdData.ReceivedData, 10);
      reacK21 = BitConverter.ToInt16(busCmdData.ReceivedData, 12);
      reacK22 = BitConverter.ToInt16(busCmdData.ReceivedData, 14);
      return retVal;
    }
    // Sends the port number as the only argument byte and reads back three single bytes: address
    // at offset 0, rate at offset 1 and interface at offset 2.
    public virtual int GetSerialPortParameters(byte serialPort, out byte address, out byte rate, out byte serialInterface) {
      // serialPort: 0 – Comm0, 1 – Comm1, 2 – Comm2
      address = 0; rate = 0; serialInterface = 0;
      // The out parameters are zeroed before the command runs because C# requires them to be
      // assigned on every path, including the early return, so a failed call reports zeros.
      var busCmdData = new AEBusCmdData(0xD4);
      busCmdData.WriteByte(serialPort);
      var retval = Comm.Execute(busCmdData, true);
      if (retval != 0)
        return retval;
      else
      {
        address = busCmdData.ReceivedData[0];
        rate = busCmdData.ReceivedData[1];
        serialInterface = busCmdData.ReceivedData[2];
        return retval;
      } 
    }
    // The caller must pass a non-null list, and it is emptied before the command runs, so a failed
    // call leaves it empty rather than holding stale codes.
    public virtual int GetMaskedFaultCodeList(ref List<UInt16> faultList) {
      faultList.Clear();
      var busCmdData = new AEBusCmdData(0xD6);
      busCmdData.WriteByte(0);   //Type of fault to return, 0 for actual masked faults bitmap
      var retVal = Comm.Execute(busCmdData, true);
      if (retVal != 0)
        return retVal;
      // Subtracting one stops the loop before a trailing odd byte. With 7 bytes received the limit
      // is 6, so i runs 0, 2, 4, three codes are read, and byte 6 is ignored. With 6 bytes the
      // limit is 5 and the same three codes are read. An empty reply gives -1 and adds nothing.
      int faultListLen = busCmdData.ReceivedDataLength - 1;
      for (int i = 0; i < faultListLen; i += 2)
      {
        faultList.Add(BitConverter.ToUInt16(busCmdData.ReceivedData, i));
      }
      return retVal;
    }
    /// <summary>
    /// Current RTC Settings
    /// </summary>
    /// <param name="Time">Seconds, Minutes, Hours, DayofWeek (Start at 0), Day, Month, Year</param>
    /// <returns></returns>
    public virtual int GetTime(out RTC Time) {
      // Every field is set to zero first so that the out parameter is assigned even when Execute
      // fails, and the caller then sees an all-zero time.
      Time = new RTC { Seconds = 0, Minutes = 0, Hours = 0, DayOfWeek = 0, Day = 0, Month = 0, Year = 0 };
      var busCmdData = new AEBusCmdData(0xD7);
      var retval = Comm.Execute(busCmdData, true);
      if (retval != 0)
        return retval;
      else {
        // The reply is expected to hold seven single bytes in the order seconds, minutes, hours,
        // day of week, day, month, year, each copied as is without conversion.
        Time.Seconds = busCmdData.ReceivedData[0];
        Time.Minutes = busCmdData.ReceivedData[1];
        Time.Hours = busCmdData.ReceivedData[2];
        Time.DayOfWeek = busCmdData.ReceivedData[3];
        Time.Day = busCmdData.ReceivedData[4];
        Time.Month = busCmdData.ReceivedData[5];
        Time.Year = busCmdData.ReceivedData[6];
      }
      return retval;
    }
    #endregion Command to gate 1-9,61,70 
    #region Command to gate 33-43 (on site only).
    // added code for VFP2.0 to support additional snapshot command     
    public override int GetSnapshot(ref Dictionary<SnapshotVars, byte[]> snapshotValues) {  // for vfp1.0 
      // The two modes use different commands and different reply layouts. Setpoint is 2 bytes at
      // offset 6 in ALTEVEL mode, but 4 bytes at offset 8 in the other mode, and every later
      // offset moves to match.
      if (AppStatus.VFP_MODE == VFPMode.AE) {
        // Each value is copied into a new byte array stored under its key, so entries already in
        // the caller's dictionary are replaced, not updated in place; the dictionary itself must
        // be non-null. Bytes 22-23 and 50-51 of this reply are not mapped to any key.
        var busCmdData2 = new AEBusCmdData(0xDE);//VFP1.0 version
        var retVal = Comm.Execute(busCmdData2, true);
        if (retVal != 0)
          return retVal;
        snapshotValues[SnapshotVars.ForwardPower] = new byte[2];
        Array.Copy(busCmdData2.ReceivedData, 0, snapshotValues[SnapshotVars.ForwardPower], 0, 2);
        snapshotValues[SnapshotVars.ReflectedPower] = new byte[2];
        Array.Copy(busCmdData2.ReceivedData, 2, snapshotValues[SnapshotVars.ReflectedPower], 0, 2);
        snapshotValues[SnapshotVars.DeliveredPower] = new byte[2];
        Array.Copy(busCmdData2.ReceivedData, 4, snapshotValues[SnapshotVars.DeliveredPower], 0, 2);
        snapshotValues[SnapshotVars.Setpoint] = new byte[2];
        Array.Copy(busCmdData2.ReceivedData, 6, snapshotValues[SnapshotVars.Setpoint], 0, 2);
        snapshotValues[SnapshotVars.RealImpedance] = new byte[4];
        Array.Copy(busCmdData2.ReceivedData, 8, snapshotValues[SnapshotVars.RealImpedance], 0, 4);
        snapshotValues[SnapshotVars.ReactiveImpedance] = new byte[4];
        Array.Copy(busCmdData2.ReceivedData, 12, snapshotValues[SnapshotVars.ReactiveImpedance], 0, 4);
        snapshotValues[SnapshotVars.Frequency] = new byte[4];
        Array.Copy(busCmdData2.ReceivedData, 16, snapshotValues[SnapshotVars.Frequency], 0, 4);
        snapshotValues[SnapshotVars.RegulationMode] = new byte[2];
        Array.Copy(busCmdData2.ReceivedData, 20, snapshotValues[SnapshotVars.RegulationMode], 0, 2);
        // Only the first byte of the two-byte regulation mode is kept in the device's
        // RegulationMode, and the state-0 value below is treated the same way.
        RegulationMode = snapshotValues[SnapshotVars.RegulationMode][0];
        snapshotValues[SnapshotVars.State0ForwardPower] = new byte[2];
        Array.Copy(busCmdData2.ReceivedData, 24, snapshotValues[SnapshotVars.State0ForwardPower], 0, 2);
        snapshotValues[SnapshotVars.State0ReflectedPower] = new byte[2];
        Array.Copy(busCmdData2.ReceivedData, 26, snapshotValues[SnapshotVars.State0ReflectedPower], 0, 2);
        snapshotValues[SnapshotVars.State0DeliveredPower] = new byte[2];
        Array.Copy(busCmdData2.ReceivedData, 28, snapshotValues[SnapshotVars.State0DeliveredPower], 0, 2);
        snapshotValues[SnapshotVars.State0Setpoint] = new byte[2];
        Array.Copy(busCmdData2.ReceivedData, 30, snapshotValues[SnapshotVars.State0Setpoint], 0, 2);
        snapshotValues[SnapshotVars.State0RealImpedance] = new byte[4];
        Array.Copy(busCmdData2.ReceivedData, 32, snapshotValues[SnapshotVars.State0RealImpedance], 0, 4);
        snapshotValues[SnapshotVars.State0ReactiveImpedance] = new byte[4];
        Array.Copy(busCmdData2.ReceivedData, 36, snapshotValues[SnapshotVars.State0ReactiveImpedance], 0, 4);
        snapshotValues[SnapshotVars.State0Frequency] = new byte[4];
        Array.Copy(busCmdData2.ReceivedData, 40, snapshotValues[SnapshotVars.State0Frequency], 0, 4);
        snapshotValues[SnapshotVars.State0RegulationMode] = new byte[2];
        Array.Copy(busCmdData2.ReceivedData, 44, snapshotValues[SnapshotVars.State0RegulationMode], 0, 2);
        State0RegulationMode = snapshotValues[SnapshotVars.State0RegulationMode][0];
        snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
        Array.Copy(busCmdData2.ReceivedData, 46, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);
        snapshotValues[SnapshotVars.OutputOn] = new byte[1];
        // Output-on is bit 5 of the first process-status byte: a byte of 0x20 gives 1, and 0x1F
        // gives 0.
        snapshotValues[SnapshotVars.OutputOn][0] = (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 0x01);
        snapshotValues[SnapshotVars.ControlLoopStatus] = new byte[2];
        // The control-loop status is filled only in ALTEVEL mode. In the other branch, this key
        // keeps whatever value the caller's dictionary already held.
        Array.Copy(busCmdData2.ReceivedData, 52, snapshotValues[SnapshotVars.ControlLoopStatus], 0, 2);
        snapshotValues[SnapshotVars.ControlMode] = new byte[1];
        // Byte 54 is skipped, and the control mode is the single byte at offset 55.
        Array.Copy(busCmdData2.ReceivedData, 55, snapshotValues[SnapshotVars.ControlMode], 0, 1);
        // Full holds a copy of the entire raw reply, sized by ReceivedDataLength, so callers can
        // reach fields that have no key of their own.
        snapshotValues[SnapshotVars.Full] = new byte[busCmdData2.ReceivedDataLength];
        Array.Copy(busCmdData2.ReceivedData, snapshotValues[SnapshotVars.Full], busCmdData2.ReceivedDataLength);
        // Returns zero directly; at this point retVal is already known to be zero.
        return 0;
      } else { // for vfp2.0 using GetBurstInfo()
        // This branch sends one argument byte and reads a reply whose first two bytes are not
        // mapped. The power fields start at offset 2, and ControlMode is at 54 rather than 55.
        var busCmdData2 = new AEBusCmdData(0xDB); //for vfp2.0, requests pulse data
        busCmdData2.WriteByte(0x07);      //length of data must be at least 2
        var retVal = Comm.Execute(busCmdData2, true);
        if (retVal != 0)
          return retVal;
        snapshotValues[SnapshotVars.ForwardPower] = new byte[2];
        Array.Copy(busCmdData2.ReceivedData, 2, snapshotValues[SnapshotVars.ForwardPower], 0, 2);
        snapshotValues[SnapshotVars.ReflectedPower] = new byte[2];
        Array.Copy(busCmdData2.ReceivedData, 4, snapshotValues[SnapshotVars.ReflectedPower], 0, 2);
        snapshotValues[SnapshotVars.DeliveredPower] = new byte[2];
        Array.Copy(busCmdData2.ReceivedData, 6, snapshotValues[SnapshotVars.DeliveredPower], 0, 2);
        snapshotValues[SnapshotVars.Setpoint] = new byte[4];
        Array.Copy(busCmdData2.ReceivedData, 8, snapshotValues[SnapshotVars.Setpoint], 0, 4);
        snapshotValues[SnapshotVars.RealImpedance] = new byte[4];
        Array.Copy(busCmdData2.ReceivedData, 12, snapshotValues[SnapshotVars.RealImpedance], 0, 4);
        snapshotValues[SnapshotVars.ReactiveImpedance] = new byte[4];
        Array.Copy(busCmdData2.ReceivedData, 16, snapshotValues[SnapshotVars.ReactiveImpedance], 0, 4);
        snapshotValues[SnapshotVars.Frequency] = new byte[4];
        Array.Copy(busCmdData2.ReceivedData, 20, snapshotValues[SnapshotVars.Frequency], 0, 4);
        snapshotValues[SnapshotVars.RegulationMode] = new byte[2];
        Array.Copy(busCmdData2.ReceivedData, 24, snapshotValues[SnapshotVars.RegulationMode], 0, 2);
        RegulationMode = snapshotValues[SnapshotVars.RegulationMode][0];
        snapshotValues[SnapshotVars.State0ForwardPower] = new byte[2];
        Array.Copy(busCmdData2.ReceivedData, 26, snapshotValues[SnapshotVars.State0ForwardPower], 0, 2);
        snapshotValues[SnapshotVars.State0ReflectedPower] = new byte[2];
        Array.Copy(busCmdData2.ReceivedData, 28, snapshotValues[SnapshotVars.State0ReflectedPower], 0, 2);
        snapshotValues[SnapshotVars.State0DeliveredPower] = new byte[2];
        Array.Copy(busCmdData2.ReceivedData, 30, snapshotValues[SnapshotVars.State0DeliveredPower], 0, 2);
        snapshotValues[SnapshotVars.State0Setpoint] = new byte[4];
        Array.Copy(busCmdData2.ReceivedData, 32, snapshotValues[SnapshotVars.State0Setpoint], 0, 4);
        snapshotValues[SnapshotVars.State0RealImpedance] = new byte[4];
        Array.Copy(busCmdData2.ReceivedData, 36, snapshotValues[SnapshotVars.State0RealImpedance], 0, 4);
        snapshotValues[SnapshotVars.State0ReactiveImpedance] = new byte[4];
        Array.Copy(busCmdData2.ReceivedData, 40, snapshotValues[SnapshotVars.State0ReactiveImpedance], 0, 4);
        snapshotValues[SnapshotVars.State0Frequency] = new byte[4];
        Array.Copy(busCmdData2.ReceivedData, 44, snapshotValues[SnapshotVars.State0Frequency], 0, 4);
        snapshotValues[SnapshotVars.State0RegulationMode] = new byte[2];
        Array.Copy(busCmdData2.ReceivedData, 48, snapshotValues[SnapshotVars.State0RegulationMode], 0, 2);
        State0RegulationMode = snapshotValues[SnapshotVars.State0RegulationMode][0];
        snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
        Array.Copy(busCmdData2.ReceivedData, 50, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);
        snapshotValues[SnapshotVars.OutputOn] = new byte[1];
        // The same bit-5 rule as the other branch, applied here to the status copied from offset
        // 50.
        snapshotValues[SnapshotVars.OutputOn][0] = (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 0x01);
        snapshotValues[SnapshotVars.ControlMode] = new byte[1];
        Array.Copy(busCmdData2.ReceivedData, 54, snapshotValues[SnapshotVars.ControlMode], 0, 1);
        snapshotValues[SnapshotVars.Full] = new byte[busCmdData2.ReceivedDataLength];
        Array.Copy(busCmdData2.ReceivedData, snapshotValues[SnapshotVars.Full], busCmdData2.ReceivedDataLength);
        return 0;
      }
    }

    #endregion Command to gate 33-43 (on site only).
    #region Command to gate 44
    /*System Statistics Commands */
    public virtual int GetSystemStatistics(ref UInt32[] stats) {
      // Selector word 0 with a second word of 0 asks for the block of system statistics.
      var cmd = new AEBusCmdData(0xDC);
      // THESE SHOULD ALWAYS BE EQUAL TO 0
      cmd.WriteUShort(0x00);
      cmd.WriteUShort(0x00);
      var retval = Comm.Execute(cmd, true);
      if (retval != 0)
        return retval;
      else {
        // The reply is read as consecutive 32-bit unsigned values. A 10-byte reply gives an array
        // of 2, and its last 2 bytes are ignored. The caller's array reference is replaced, not
        // filled, so its old length does not matter.
        stats = new UInt32[cmd.ReceivedDataLength / 4];
        for (int i = 0; i < stats.Length; i++)
          stats[i] = BitConverter.ToUInt32(cmd.ReceivedData, (i * 4));
      }
      return retval;
    }
    // The statistics arrive in pages. Selector 1 asks for faults, and the second word is the page
    // number, starting at 0. Each reply reports the last page index at offset 2 and the entry
    // count at offset 4. Entries are 6 bytes each, starting at offset 6, and hold a 16-bit code
    // followed by a 32-bit count.
    public virtual int GetFaultStats(ref List<Tuple<ushort, UInt32>> faultStats) {
      // A fresh list replaces the caller's. If a later page fails, the error is returned and the
      // list keeps the entries gathered from earlier pages.
      faultStats = new List<Tuple<ushort, UInt32>>();
      ushort currIndex = 0;
      ushort lastIndex = 0;
      ushort entries = 0;
      int offset = 0;
      int retval = 0;
      // A do-while always sends page 0, even before lastIndex is known. The loop then asks for
      // each page up to the lastIndex reported by the most recent reply.
      do {
        var cmd = new AEBusCmdData(0xDC);
        // FAULT STATS VALUE
        cmd.WriteUShort(0x01);
        cmd.WriteUShort(currIndex);
        retval = Comm.Execute(cmd, true);
        if (retval != 0)
          return retval;
        lastIndex = BitConverter.ToUInt16(cmd.ReceivedData, 2);
        entries = BitConverter.ToUInt16(cmd.ReceivedData, 4);
        for (int i = 0; i < entries; i++) {
          // Entry i starts at (i + 1) * 6. With entries = 2, the entries are read at offsets 6 and
          // 12, and their counts at 8 and 14, using bytes 6 through 17.
          offset = (i + 1) * 6;
          faultStats.Add(new Tuple<ushort, UInt32>(BitConverter.ToUInt16(cmd.ReceivedData, offset), BitConverter.ToUInt32(cmd.ReceivedData, offset + 2)));
        }
        currIndex++;
      } while (currIndex <= lastIndex);
      return retval;
    }
    // Works the same way as the fault statistics but with selector 2. The page layout is the same:
    // last page index at offset 2, entry count at 4, and 6-byte code/count entries from offset 6.
    public virtual int GetWarningStats(ref List<Tuple<ushort, UInt32>> warningStats) {
      warningStats = new List<Tuple<ushort, UInt32>>();
      ushort currIndex = 0;
      ushort lastIndex = 0;
      ushort entries = 0;
      int offset = 0;
      int retval = 0;
      // The first request always goes out for page 0, and paging stops once currIndex passes the
      // last index given in the latest reply.
      do {
        var cmd = new AEBusCmdData(0xDC);
        // WARNING STATS VALUE
        cmd.WriteUShort(0x02);
        cmd.WriteUShort(currIndex);
        retval = Comm.Execute(cmd, true);
        if (retval != 0)
          return retval;
        lastIndex = BitConverter.ToUInt16(cmd.ReceivedData, 2);
        entries = BitConverter.ToUInt16(cmd.ReceivedData, 4);
        for (int i = 0; i < entries; i++) {
          offset = (i + 1) * 6;
          warningStats.Add(new Tuple<ushort, UInt32>(BitConverter.ToUInt16(cmd.ReceivedData, offset), BitConverter.ToUInt32(cmd.ReceivedData, offset + 2)));
        }
        currIndex++;
      } while (currIndex <= lastIndex);
      return retval;
    }
    // Selector 3 returns the peak temperature as a signed 32-bit value at offset 0, followed by a
    // time stamp in BCD bytes at offsets 4-11. Byte 8 is not read.
    public virtual int GetMaximumColdplateTemperatureStats(
                            ref Int32 MaxTemp, ref int Year, ref int Month, ref int Day,
                            ref int Hour, ref int Minute, ref int Second, ref int Milli) {
      var cmd = new AEBusCmdData(0xDC);
      // MAX COLD PLATE TEMP
      cmd.WriteUShort(0x03);
      cmd.WriteUShort(0x00);
      var retval = Comm.Execute(cmd, true);
      if (retval != 0)
        return retval;
      MaxTemp = BitConverter.ToInt32(cmd.ReceivedData, 0);
      // The fields are read from the highest offset down: year at 11, month 10, day 9, hour 7,
      // minute 6, second 5.
      Year = ByteTools.BCDByteToInt(cmd.ReceivedData[11]);
      Month = ByteTools.BCDByteToInt(cmd.ReceivedData[10]);
      Day = ByteTools.BCDByteToInt(cmd.ReceivedData[9]);
      Hour = ByteTools.BCDByteToInt(cmd.ReceivedData[7]);
      Minute = ByteTools.BCDByteToInt(cmd.ReceivedData[6]);
      Second = ByteTools.BCDByteToInt(cmd.ReceivedData[5]);
      // The byte at offset 4 holds hundredths of a second, so it is scaled by 10. A BCD byte 0x45
      // becomes 45 and then Milli = 450.
      Milli = ByteTools.BCDByteToInt(cmd.ReceivedData[4]) * 10;
      return retval;
    }
    // Descriptions are cached by index in systemStatisticsDescriptions. After one successful fetch
    // for an index, the same text is returned without bus traffic.
    public virtual int GetSystemStatisticsDefinition(byte index, ref string description) {
      if (systemStatisticsDescriptions.ContainsKey(index)) {
        description = systemStatisticsDescriptions[index];
        return 0;
      }
      var cmd = new AEBusCmdData(0xDC);
      // STATISTIC DESCRIPTION
      cmd.WriteUShort(0x04);
      cmd.WriteUShort(index);
      var retval = Comm.Execute(cmd, true);
      if (retval != 0)
        return retval;
      // The whole reply is decoded with the system default encoding. The first 8 characters are
      // then dropped, matching the 8-byte header that GetIndividualSystemStatistic reads as the
      // last index at offset 2 and the value at offset 4.
      description = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength);
      description = description.Substring(8);
      // The result is stored only after a successful command, so failed lookups are retried on the
      // next call.
      systemStatisticsDescriptions[index] = description;
      return retval;
    }
    // Uses the same selector-4 query as GetSystemStatisticsDefinition but decodes the whole reply,
    // and it does not use the description cache.
    public virtual int GetIndividualSystemStatistic(UInt16 index, ref UInt16 lastIndex, ref UInt32 value, ref string description) {
      var cmd = new AEBusCmdData(0xDC);
      // STATISTIC DESCRIPTION
      cmd.WriteUShort(0x04);
      cmd.WriteUShort(index);
      var retval = Comm.Execute(cmd, true);
      if (retval != 0)
        return retval;
      // A reply shorter than the 8-byte header cannot supply lastIndex and value, so the method
      // returns -1 and leaves all the ref arguments unchanged.
      if (cmd.ReceivedDataLength < 8)
        return -1;
      lastIndex = BitConverter.ToUInt16(cmd.ReceivedData, 2);
      value = BitConverter.ToUInt32(cmd.ReceivedData, 4);
      // The description is the text after the header. For a 20-byte reply, that is the 12 bytes
      // starting at offset 8.
      description = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 8, (int)cmd.ReceivedDataLength - 8);
      return retval;
    }
    // Asks for statistic index 1 with selector 4 and keeps only the last index from offset 2 as
    // the count. The value and description in that reply are ignored.
    public virtual int GetSystemStatisticsCount(ref UInt16 StatisticsCount) {
      var cmd = new AEBusCmdData(0xDC);
      // STATISTIC DESCRIPTION
      cmd.WriteUShort(0x04);
      cmd.WriteUShort(0x01);
      var retval = Comm.Execute(cmd, true);
      if (retval != 0)
        return retval;

      StatisticsCount = BitConverter.ToUInt16(cmd.ReceivedData, 2);
      return retval;
    }

    #endregion Command to gate 44
    #region Commands to gate 45-51, 64-67
    /// <summary>
    /// Returns a PIN # corresponding to a section selected
    /// </summary>
    /// <param name="section">Which section we would like to access table is as follows: 
    /// 1 - Serial Number
    /// 2 - Equipment Number 
    /// 3 - Revision 
    /// 4 - System Port Counter 
    /// 6 – User Port Counter 
    /// </param>
    public virtual int GetPINNumber(UInt16 section, ref string pinNum) {
      // The section number is sent as a single 16-bit argument.
      var cmd = new AEBusCmdData(0xDD);
      cmd.WriteUShort(section);

      var retval = Comm.Execute(cmd, true);
      if (retval != 0) {
        // On failure the result is 31 '0' characters, so callers always get a string of at least
        // that length.
        pinNum = new string('0', 31);
        return retval;
      }
      // NUL characters are removed and the text is padded with spaces to 31. A longer reply is
      // kept at full length, because PadRight never shortens a string.
      pinNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Replace("\0", "").PadRight(31);
      return retval;
    }



    #endregion Commands to gate 45-51, 64-67
    #region Command to gate 52
    //implemented for E4 processor code vfp 2.0

    public virtual int GetFaultCodeList(ref List<UInt16> faultList) {
      // Command 0xDF with type 1 uses the same reply parsing as the masked-fault list. The list
      // must be non-null and is cleared even if the command fails.
      faultList.Clear();
      var busCmdData = new AEBusCmdData(0xDF);
      busCmdData.WriteByte(1);   //Type of list to return, 1 for faults
      var retVal = Comm.Execute(busCmdData, true);
      if (retVal != 0)
        return retVal;
      // The minus one keeps the last two-byte read inside the reply. A 5-byte reply yields codes
      // from offsets 0 and 2, and byte 4 is ignored.
      int faultListLen = busCmdData.ReceivedDataLength - 1;
      for (int i = 0; i < faultListLen; i += 2) {
        faultList.Add(BitConverter.ToUInt16(busCmdData.ReceivedData, i));
      }
      return retVal;
    }
    // Same command as GetFaultCodeList, with type 2. The list is cleared before the call, so a
    // failure returns an empty list.
    public virtual int GetWarningCodeList(ref List<UInt16> warningList) {
      warningList.Clear();
      var busCmdData = new AEBusCmdData(0xDF);
      busCmdData.WriteByte(2);   //Type of list to return, 2 for warnings
      var retVal = Comm.Execute(busCmdData, true);
      if (retVal != 0)
        return retVal;
      // A reply of 2 bytes gives a limit of 1 and one code from offset 0. A 1-byte reply gives a
      // limit of 0 and no codes.
      int warningListLen = busCmdData.ReceivedDataLength - 1;
      for (int i = 0; i < warningListLen; i += 2) {
        warningList.Add(BitConverter.ToUInt16(busCmdData.ReceivedData, i));
      }
      return retVal;
    }
    #endregion Command to gate 52
    #region Command to gate 53
    // Sends argument byte 0 and reads a signed 16-bit temperature from the first two bytes of the
    // reply. On success it returns a literal 0, which equals retval at that point.
    public virtual int GetColdplateTemperature(ref Int16 coldplateTemp) {
      //implemented for E4 processor code vfp 2.0      
      var busCmdData = new AEBusCmdData(0xE4);
      busCmdData.WriteByte(0);
      var retval = Comm.Execute(busCmdData, true);
      if (retval != 0)
        return retval;
      coldplateTemp = BitConverter.ToInt16(busCmdData.ReceivedData, 0);
      return 0;
    }
    #endregion Command to gate 53
    //-----

    #endregion
  }
}
