/*
 * Reads pulsing, data-logging, fault-log, expected PSync, reflection-coefficient, tolerance,
 * fast-ignition, checksum and SyncTech settings from the device. Each getter builds an
 * AEBusCmdData addressed to the Pulsing command address, sets a sub-command, and often writes a
 * 16-bit selector. It runs the command through Comm.Execute and returns that error code at once if
 * it is not Errors.None. On success it decodes ReceivedData at fixed offsets with BitConverter, in
 * the host's byte order. Out parameters are zeroed before the call, while ref parameters keep the
 * caller's value when the command fails.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Microsoft.Win32;
using VFP.Forms;

using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Main;

using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.ReflectionCoefficient;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration;

using VFP.Forms.Logging;
using VFP.Forms.SmithChart;
using VFP.Forms.Monitor;
using VFP.Forms.DataLogging;
using VFP.Forms.Statistics;
using VFP.Forms.FastDAQ;

using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.Pulsing;

using VFP.Forms.EEPROM;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;

using VFP.Forms.AutoRun;
using VFP.Forms.EasyButton;

namespace VFP.Devices
{
  internal partial class Device_7434746_A00 : AEDevice,
    IPowerOnOff,
    IControlMode,
    ISetpointDualLevelPulsing,
    ISetpoint,
    IRegulationModeMultiLevelPulsing,
    IRegulationMode,
    IFrequencyReadoutSingleDualPulsing,
    IPowerReadoutSingleDualPulsing,
    IExternalReadbackBias,
    IUnitInfo,
    IGeneratorReadings,
    IFenneRo,
    IProcessStatus,
    IFaultsWarnings,
    IBasicViewDualPulsing,
    IBasicViewStandard,
    IWatchdog,
    IPowerLimitsCorrectionCoeff,
    IPowerLimits,
    INetwork,
    IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
    IFrequencyBasicAndMemoryModeMultiLevelPulsing,
    IFrequencyBasicMultiLevelPulsing,
    IFrequencyBasic,
    IFrequencyBasicMemoryAndRampTime,
    IFrequencyBasicAndMemoryMode,
    ITuningParametersDualLevelPulsing,
    IGammaThresholdMultiLevelPulsing,
    IIgnitionMode,
    IFrequencyStepMultiLevelPulsing,
    IFrequencyStep,
    IFrequencyStepGain,
    IFrequencyTuningMode,
    IFrequencyTuningMaskTimeMultiLevelPulsing,
    ISweepParametersMultiLevelPulsing,
    IFrequencySkip,
    IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
    IConfigurableIgnitionMultiLevelPulsing,
    IContinuousSweep,
    IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime,
    IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing,
    IFastIgnitionTuningStepBoundsMultiLevelPulsing,
    IFastIgnitionTuningStepBounds,
    IFastIgnitionTuning,
    IFastIgnition,
    IModelBasedMultiLevelPulsingSteadyStateThreshold,
    IModelBasedMultiLevelPulsing,
    IModelBasedMultiLevelPulsingAE,
    IPulsingMode,
    IPulsingParametersTenthsSimultaneousSend,
    ISyncDelayDualPulsing,
    ISlaveDualPulsing,
    IPulsingOutput,
    IPulseSyncOutputDelay3,
    IPulseSyncOutputDelay1,
    IPulsingRamp,
    IPulseWarningErrorThresholdPSyncBurst,
    IPulseWarningErrorThreshold,
    IPulseWarningFaultStatus,
    IMeasuredPulsingParametersPsyncBurstOutputDelaysFormat2,
    IMeasuredPulsingParameters,
    IPulseWarningFaultStatusPsyncBurst,
    IPulseMeasurementDelaysFreqMode,
    IPulsingCapabilities,
    IPSyncExpectedParameters,
    IPowerEdgeRampingDualPulsing,
    IFrequencyEdgeRampingDualPulsing,
    IPulseModulation,
    IPulseBoost,
    IPINReadOnly,
    IExtendedPINReadOnly,
    ISetPointRampingMultiLevelPulsing,
    IRampingMemoryConfigurationMode,
    IRampingMemoryMode,
    ISerialPort,
    IAutoStabilityExtendedMinusDAC,
    IAutoStability,
    IRecipe,
    IEditRecipeDualPulsingFinalOutput,
    IEditRecipeDualPulsing,
    IEditRecipe,
    IIMDControl,
    IArcConfigurationReflectedPowerThreshold,
    IArcConfiguration,
    IArcStatus,
    IArcConfigurationCustomExtendedBeforeFault,
    IArcConfigurationCustomExtended,
    IArcConfigurationCustom,
    IArcStatusCumulativeBeforeFault,
    IArcStatusCumulativeOnly,
    IRealTimeClock,
    IUserReadbackFilterConfig,
    IUserCardLowScale,
    IReflectedPowerTimer,
    ICexControl,
    IDeviceConfig,
    IUnlockedFaultLatchState,
    ISetpointConfigDualPulsingControl,
    IStateControlMethodOverride,
    IDualPulsingParamConsolidatedState0MaxOnTime,
    IReflectionCoefficient,
    ISyncTech,
    ILogging,
    ISmithChart,
    IMonitor,
    ICustomerInternalDataLogging,
    IStatisticsDisplay,
    IStatisticsParametersDualPulsingAcquisitionPercentMode,
    IFastDAQThresholdTriggersDebug,
    IFastDAQThresholdTriggers,
    IFastDAQ,
    IPINEdit,
    IExtendedPINEdit,
    ILoopOperationRFBiasSecondary,
    ILoopOperationRFBiasDrive,
    IDACSlider,
    IMotherboardOnboardADC,
    IUserCardADC,
    IDCSectionADC2,
    IDCSectionADC1,
    IRFCBoardADCControl,
    IMeasurementData,
    IMeasurementCorrectionFactors,
    IMaskedFaultsNVSetState,
    IMaskedFaultsNV,
    IRegisterEditorDualPulsing,
    IUserCardBase,
    IUserCardSetpointInput,
    IUserCardDCBiasInput,
    IForwardPowerDAC,
    IReflectedPowerDAC,
    IDeliveredPowerDAC,
    IOutputLatchData,
    IInputLatchData,
    IThermistorResistanceCorrection,
    IThermistorDeltaTemperature,
    IThermistorDCRFColdplateHeatedAmbientCombinerDualInverter,
    IThermistorDCRFColdplateHeatedAmbientCombiner,
    IAirFlowCFM,
    IPerformanceMonitorStatistics,
    IFanSpeed4SingleCommand,
    IFanOperation4,
    ILEDPanel,
    IDCVoltageOffsetCalibration,
    IDCCurrentOffsetCalibration,
    IPhaseOffsetCalibration,
    IOutputAmplitudeScaleFactor,
    IOutputPhaseCalibrationValue,
    IMeasurementDelayTimeDualPulsing,
    IEEPROMDigitalSignature,
    IEEPROM,
    IConfigFile,
    ITuningLogDualPulsing,
    ITuningLog,
    ISweepLog,
    IResetStatistics,
    IInternalLoggingWithStatus,
    IInternalLogging,
    ILoggingEvent,
    ICommunicationLogging,
    IDataLogging,
    IAutoRunDualPulsing,
    IAutoRun,
    IEasyButtonConfigFile,
    IEasyButton
  {
    // Takes no selector; the first two reply bytes become the mode, and mode is left as passed in
    // if the command fails.
    public virtual Int32 GetTuningDelayMode(ref UInt16 mode)
    {
      AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((Byte)CommAddress.Pulsing);
      cmdData.SubCommand = (Byte)PulsingCommand.GetTuningDelayMode;
      Int32 ret = Comm.Execute(cmdData, true);
      if (ret != Errors.None) return ret;
      mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
      return ret;
    }

    public virtual Int32 GetPulsingModulationFrequency(out UInt32 frequency)
    {
      // Zeroed first so that the caller sees 0, not an unassigned value, when Execute fails and
      // the method returns early.
      frequency = 0;
      AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((Byte)CommAddress.Pulsing);
      cmdData.SubCommand = (Byte)PulsingCommand.GetPulseModulationParams;
      // Selector 1 for GetPulseModulationParams; the reply is read as a 32-bit value, unlike
      // selector 2, which the duty-cycle getter reads as 16 bits.
      cmdData.WriteUShort(0x0001);
      Int32 ret = Comm.Execute(cmdData, true);
      if (ret != Errors.None) return ret;
      frequency = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
      return ret;
    }

    public virtual Int32 GetPulsingModulationDutyCycle(out UInt16 dutyCycle)
    {
      dutyCycle = 0;
      AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((Byte)CommAddress.Pulsing);
      cmdData.SubCommand = (Byte)PulsingCommand.GetPulseModulationParams;
      // Same sub-command as the frequency getter, but selector 2, and only the first two reply
      // bytes are decoded.
      cmdData.WriteUShort(0x0002);
      Int32 ret = Comm.Execute(cmdData, true);
      if (ret != Errors.None) return ret;
      dutyCycle = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
      return ret;
    }

    public virtual Int32 GetSetpointChangeMaskTime(ref UInt16 time)
    {
      AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((Byte)CommAddress.Pulsing);
      cmdData.SubCommand = (Byte)PulsingCommand.GetControlLoopParam;
      // The parameter enum value goes on the wire as the 16-bit selector, so GetControlLoopParam
      // can serve other loop parameters by changing only this value.
      cmdData.WriteUShort((UInt16)PulsingControlLoopParameter.SetpointChangeMaskTime);
      Int32 ret = Comm.Execute(cmdData, true);
      if (ret != Errors.None) return ret;
      time = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
      return ret;
    }

    public virtual Int32 GetInternalLoggingCaptureMode(ref uint mode)
    {
      // Pure delegation, so both interface entry points send the same DataLogging selector 0
      // request and decode it the same way.
      return GetInternalDataLoggingCaptureModeCustomer(ref mode);
    }

    public virtual Int32 GetInternalDataLoggingCaptureModeCustomer(ref uint mode)
    {
      AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((Byte)CommAddress.Pulsing);
      cmdData.SubCommand = (Byte)PulsingCommand.DataLogging;
      // Selector 0 of the DataLogging sub-command; the reply is decoded as a 32-bit mode from
      // offset 0.
      cmdData.WriteUShort(0x0000);
      Int32 ret = Comm.Execute(cmdData, true);
      if (ret != Errors.None) return ret;
      mode = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
      return ret;
    }

    public virtual Int32 GetInternalDataLoggingTimeBaseCustomer(ref uint timeBase)
    {
      AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((Byte)CommAddress.Pulsing);
      cmdData.SubCommand = (Byte)PulsingCommand.DataLogging;
      // Selector 1 of DataLogging; the literal 0x00001 equals 1 and is written as a 16-bit value.
      cmdData.WriteUShort(0x00001);
      Int32 ret = Comm.Execute(cmdData, true);
      if (ret != Errors.None) return ret;
      timeBase = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
      return ret;
    }

    public virtual Int32 GetDataLoggingStatus(ref bool enabled, ref bool armed, ref bool triggered,
                                              ref bool dataAvailable)
    {
      AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((Byte)CommAddress.Pulsing);
      cmdData.SubCommand = (Byte)PulsingCommand.DataLogging;
      // Selector 0x000A returns a status byte whose low four bits are unpacked below.
      cmdData.WriteUShort(0x000A);
      Int32 ret = Comm.Execute(cmdData, true);
      if (ret != Errors.None) return ret;
      // Only byte 0 is examined and bits above 0x08 are ignored; for example 0x05 gives enabled
      // and triggered true, armed and dataAvailable false.
      Byte statusRaw = cmdData.ReceivedData[0];
      enabled       = ((statusRaw & 0x01) == 0x01);
      armed         = ((statusRaw & 0x02) == 0x02);
      triggered     = ((statusRaw & 0x04) == 0x04);
      dataAvailable = ((statusRaw & 0x08) == 0x08);
      return ret;
    }

    // Reads the log in chunks, joins their payloads into one byte list, then splits that list at
    // 0xFF bytes into DataLogEntry objects. A failed chunk returns its error, and any chunks
    // already gathered are discarded.
    public virtual Int32 GetInternalDataLogContentsCustomer(ref List<DataLogEntry> logEntries)
    {
      UInt16 index = 0;
      UInt16 count = 0;
      // Cleared up front so that an early error return never leaves entries from an earlier call
      // in the list.
      logEntries.Clear();
      List<Byte> logBytes = new List<byte>();
      do
      {
        AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((Byte)CommAddress.Pulsing);
        cmdData.SubCommand = (Byte)PulsingCommand.DataLoggingContents;
        cmdData.WriteUShort(0x0000);
        cmdData.WriteUShort(index); // This is the chunk index
        int ret = Comm.Execute(cmdData, true);
        if (ret != Errors.None) return ret;
        // Bytes 2-3 of each reply hold the highest chunk index, re-read on every pass; with count
        // 2 the loop requests indexes 0, 1 and 2, which is three chunks.
        count = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
        // Copying starts at DataLogEntry.CalculatedDataIndexStart, so the header bytes before it,
        // including the count, are not part of the log data.
        for (int i = DataLogEntry.CalculatedDataIndexStart; i < cmdData.ReceivedDataLength; i++)
        {
          logBytes.Add(cmdData.ReceivedData[i]);
        }
        index++;
      } while (index <= count);

      //
      // Now separate into data log entries
      //
      int startIdx = 0;
      int endIdx = 0;
      // No payload bytes at all means success with an empty list.
      if (logBytes.Count == 0) return Errors.None;
      logEntries.Clear();
      while (true)
      {
        // Searching from startIdx + 1 skips the 0xFF that starts the current entry; because the
        // search begins at 1 or later, a found index is always above 0, so the test below fails
        // only on the -1 'not found' result.
        endIdx = logBytes.IndexOf(0xFF, startIdx + 1);
        if (endIdx > 0)
        {
          // Each entry runs up to, but not including, the next 0xFF, which then starts the next
          // entry; bytes FF a b FF c give entries covering indexes 0-2 and 3-4.
          logEntries.Add(new DataLogEntry(logBytes, startIdx, endIdx - startIdx));
        }
        else
        {
          // The last entry takes every remaining byte, so every byte ends up in exactly one entry.
          logEntries.Add(new DataLogEntry(logBytes, startIdx, (logBytes.Count - startIdx)));
          break;
        }
        startIdx = endIdx;
      }

      return Errors.None;
    }

    // Uses the same chunked paging as the data log, with the FaultLogContents sub-command and the
    // same CalculatedDataIndexStart offset, then cuts the joined bytes into fixed 14-byte records.
    public virtual Int32 GetFaultLogContents(ref List<FaultLogEntry> logEntries)
    {
      UInt16 index = 0;
      UInt16 count = 0;
      logEntries.Clear();
      List<Byte> logBytes = new List<byte>();
      do
      {
        AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((Byte)CommAddress.Pulsing);
        cmdData.SubCommand = (Byte)PulsingCommand.FaultLogContents;
        cmdData.WriteUShort(0x0000);
        cmdData.WriteUShort(index);
        int ret = Comm.Execute(cmdData, true);
        if (ret != Errors.None) return ret;
        // As in the data log, the reply's bytes 2-3 give the last chunk index, so count + 1 chunks
        // are fetched.
        count = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
        for (int i = DataLogEntry.CalculatedDataIndexStart; i < cmdData.ReceivedDataLength; i++)
        {
          logBytes.Add(cmdData.ReceivedData[i]);
        }
        index++;
      } while (index <= count);

      //
      // Now separate into fault log entries
      //
      int startIdx = 0;
      logEntries.Clear();
      while (true)
      {
        // Stops when fewer than 14 bytes remain; with 30 bytes, records start at 0 and 14, and at
        // 28 the test 28 > 16 ends the loop, leaving two trailing bytes unused.
        if (startIdx > (logBytes.Count - 14)) break;
        try
        {
          // If the constructor throws, the empty catch drops that record only; startIdx still
          // advances by 14, so later records are still read.
          FaultLogEntry logEntry = new FaultLogEntry(logBytes, startIdx);
          logEntries.Add(logEntry);
        }
        catch
        {
        }
        startIdx += 14;
      }
      return Errors.None;
    }

    public virtual Int32 GetPulsingRampTime(ref UInt16 time)
    {
      AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((Byte)CommAddress.Pulsing);
      cmdData.SubCommand = (Byte)PulsingCommand.GetPulsingRampTime;
      // No selector is written; the ramp time is the first two reply bytes.
      Int32 ret = Comm.Execute(cmdData, true);
      if (ret != Errors.None) return ret;
      time = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
      return ret;
    }

    public virtual Int32 GetExpectedPsyncInFrequency(out UInt32 freq)
    {
      freq = 0;
      AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((Byte)CommAddress.Pulsing);
      cmdData.SubCommand = (Byte)PulsingCommand.GetExpectedPulsingParameters;
      // Selector 0 of GetExpectedPulsingParameters, read as a 32-bit frequency; the burst getter
      // below differs only in using selector 1.
      cmdData.WriteUShort(0x0000);
      Int32 ret = Comm.Execute(cmdData, true);
      if (ret != Errors.None) return ret;
      freq = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
      return ret;
    }

    public virtual Int32 GetExpectedPsyncInBurstFrequency(out UInt32 freq)
    {
      freq = 0;
      AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((Byte)CommAddress.Pulsing);
      cmdData.SubCommand = (Byte)PulsingCommand.GetExpectedPulsingParameters;
      // Selector 1 of the same sub-command as the previous getter.
      cmdData.WriteUShort(0x0001);
      Int32 ret = Comm.Execute(cmdData, true);
      if (ret != Errors.None) return ret;
      freq = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
      return ret;
    }

    public virtual Int32 GetExpectedPsyncInDutyCycle(out UInt16 dutyCycle)
    {
      dutyCycle = 0;
      AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((Byte)CommAddress.Pulsing);
      cmdData.SubCommand = (Byte)PulsingCommand.GetExpectedPulsingFrequencyDutyCycle;
      // Duty cycles use a separate sub-command from the expected frequencies, with selector 0 here
      // and 1 for the burst variant, and 16-bit replies.
      cmdData.WriteUShort(0x0000);
      Int32 ret = Comm.Execute(cmdData, true);
      if (ret != Errors.None) return ret;
      dutyCycle = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
      return ret;
    }

    public virtual Int32 GetExpectedPsyncInBurstDutyCycle(out UInt16 dutyCycle)
    {
      dutyCycle = 0;
      AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((Byte)CommAddress.Pulsing);
      cmdData.SubCommand = (Byte)PulsingCommand.GetExpectedPulsingFrequencyDutyCycle;
      // Selector 1 of GetExpectedPulsingFrequencyDutyCycle.
      cmdData.WriteUShort(0x0001);
      Int32 ret = Comm.Execute(cmdData, true);
      if (ret != Errors.None) return ret;
      dutyCycle = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
      return ret;
    }

    public virtual Int32 GetReflectionCoefficient(out Single gammaMagnitude, out Single gammaAngle)
    {
      gammaMagnitude = 0f;
      gammaAngle = 0f;
      AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((Byte)CommAddress.Pulsing);
      cmdData.SubCommand = (Byte)PulsingCommand.GetReflectionCoefficient;
      Int32 ret = Comm.Execute(cmdData, true);
      if (ret != Errors.None) return ret;
      // The reply holds two 4-byte floats: magnitude at offset 0 and angle at offset 4.
      gammaMagnitude = BitConverter.ToSingle(cmdData.ReceivedData, 0);
      gammaAngle     = BitConverter.ToSingle(cmdData.ReceivedData, 4);
      return ret;
    }

    public virtual Int32 GetSetpointTolerance(UInt16 state, ref UInt16 percent)
    {
      AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((Byte)CommAddress.Pulsing);
      cmdData.SubCommand = (Byte)PulsingCommand.GetState0Through4SetpointTolerance;
      // The caller's state value is sent as the selector unchanged, with no range check here.
      cmdData.WriteUShort(state);
      Int32 ret = Comm.Execute(cmdData, true);
      if (ret != Errors.None) return ret;
      percent = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
      return ret;
    }

    public virtual Int32 GetStateFastIgnitionMode(int state, ref UInt16 mode)
    {
      AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((Byte)CommAddress.Pulsing);
      cmdData.SubCommand = (Byte)PulsingCommand.GetFastIgnitionModeStates0ThroughStates4;
      // Only two selectors are sent: state 0 maps to 0, and every other state, negative values
      // included, maps to 1.
      if (state == 0) cmdData.WriteUShort(0x0000);
      else cmdData.WriteUShort(0x0001);
      Int32 ret = Comm.Execute(cmdData, true);
      if (ret != Errors.None) return ret;
      mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
      return ret;
    }
        
    public virtual Int32 GetContinuousSweepEnabled(ref UInt16 enabled)
    {
      AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((Byte)CommAddress.Pulsing);
      // No selector; the reply is returned as a raw 16-bit value rather than a bool.
      cmdData.SubCommand = (Byte)PulsingCommand.GetContinuousSweepEnable;
      Int32 ret = Comm.Execute(cmdData, true);
      if (ret != Errors.None) return ret;
      enabled = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
      return ret;
    }

    public virtual Int32 GetStateControlMethodOverrideThreshold(UInt16 mode, ref UInt16 threshold)
    {
      AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((Byte)CommAddress.Pulsing);
      cmdData.SubCommand = (Byte)PulsingCommand.GetStateControlMethodOverride;
      // The mode argument is forwarded as the selector, and the 16-bit reply is the threshold for
      // that mode.
      cmdData.WriteUShort(mode);
      Int32 ret = Comm.Execute(cmdData, true);
      if (ret != Errors.None) return ret;
      threshold = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
      return ret;
    }

    public virtual Int32 GetConfigCheckSum(ref Byte[] checkSum)
    {
      // A buffer of any other length is swapped for a new 16-byte array, which reaches the caller
      // through ref.
      if (checkSum.Length != 16) checkSum = new Byte[16];
      AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((Byte)CommAddress.Pulsing);
      cmdData.SubCommand = (Byte)PulsingCommand.ConfigCheckSum;
      cmdData.WriteUShort(0x0000);
      Int32 ret = Comm.Execute(cmdData, true);
      if (ret != Errors.None) return ret;
      // Copies ReceivedDataLength bytes, so the number of checksum bytes filled depends on the
      // reply length.
      Array.Copy(cmdData.ReceivedData, checkSum, cmdData.ReceivedDataLength);
      return ret;
    }

    public virtual Int32 GetSyncTechAutoDataEnabled(out Boolean enabled)
    {
      enabled = false;
      AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((Byte)CommAddress.Pulsing);
      // SubCommand is set from a UInt16 cast here, while the earlier getters use a Byte cast.
      cmdData.SubCommand = (UInt16)PulsingCommand.SyncTech;
      // SyncTech selector 1; any nonzero first reply byte becomes true.
      cmdData.WriteUShort(1);
      Int32 ret = Comm.Execute(cmdData, true);
      if (ret != Errors.None) return ret;
      enabled = Convert.ToBoolean(cmdData.ReceivedData[0]);
      return ret;
    }

    public virtual Int32 GetSyncTechAutoDataAddress(out UInt16 address)
    {
      address = 0;
      AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((Byte)CommAddress.Pulsing);
      cmdData.SubCommand = (UInt16)PulsingCommand.SyncTech;
      // SyncTech selector 2 returns a 16-bit address from reply offset 0.
      cmdData.WriteUShort(2);
      Int32 ret = Comm.Execute(cmdData, true);
      if (ret != Errors.None) return ret;
      address = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
      return ret;
    }

    public virtual Int32 GetSyncTechCableTermination(out Boolean on)
    {
      on = false;
      AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData((Byte)CommAddress.Pulsing);
      cmdData.SubCommand = (UInt16)PulsingCommand.SyncTech;
      // SyncTech selector 3; the first reply byte maps to on when nonzero.
      cmdData.WriteUShort(3);
      Int32 ret = Comm.Execute(cmdData, true);
      if (ret != Errors.None) return ret;
      on = Convert.ToBoolean(cmdData.ReceivedData[0]);
      return ret;
    }

  }
}
