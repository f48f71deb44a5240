/*
 * Reads the generator's data for logging, charting and live display, and turns raw little-endian
 * byte fields into scaled numbers or text. The logging readers either return the cached Snapshot
 * entry or send a bus command through Comm and copy the reply. The LoggingParseVarData methods
 * turn slices of such buffers into strings. The Smith chart and monitor getters read entries of
 * the shared Snapshot map, scale them, and report 0 for success or -1 for failure. The three setup
 * methods rebuild the plot, monitor and fast DAQ channel lists, with Features.HALO choosing
 * tenths-of-a-watt power scaling and Features.DualPulsing adding a second set of State 0 channels.
 */
namespace VFP.Devices
{
  using System.Collections.Generic;
  using System;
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
  using VFP.Forms.Configuration.Pulsing;
  using VFP.Forms.Configuration.SetpointRamping;
  using VFP.Forms.Configuration.UserCard;
  using VFP.Forms.Configuration.DualPulsing;
  using VFP.Forms.Configuration.General;
  using VFP.Forms.Configuration.RTC;
  using VFP.Forms.Configuration.Frequency;
  using VFP.Forms.Configuration.Recipe;
  using VFP.Forms.Configuration.PIN;
  using VFP.Forms.Configuration.ArcManagement;
  using VFP.Forms.Configuration.CEX;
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
  using VFP.Forms.AutoRun;
  using VFP.Forms.EasyButton;
  using VFP.Tools;
  using VFP.Lib;
  using System.Numerics;
  using System.Drawing;

  partial class Device_7434672_A00 : AEDevice,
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
                         IBasicViewStandard,
                         IBasicViewDualPulsing,
                         ISerialPort,
                         INetwork,
                         IWatchdog,
                         IPowerLimits,
                         IPowerLimitsCorrectionCoeff,
                         IPowerLimitsCorrectionCoeffUserMemoryMode,
                         ISetPointRampingMultiLevelPulsing,
                         IRampingMemoryMode,
                         IRealTimeClock,
                         IFrequencyBasic,
                         IFrequencyBasicMultiLevelPulsing,
                         IFrequencyBasicAndMemoryModeMultiLevelPulsing,
                         IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
                         IConfigurableIgnitionMultiLevelPulsing,
                         IFastIgnition,
                         IFastIgnitionTuning,
                         IFastIgnitionTuningStepBounds,
                         IFastIgnitionTuningStepBoundsMultiLevelPulsing,
                         IIgnitionMode,
                         IGammaThresholdMultiLevelPulsing,
                         IFrequencyStep,
                         IFrequencyStepMultiLevelPulsing,
                         IFrequencyStepGain,
                         IFrequencyTuningMode,
                         IFrequencyTuningModeVarToFixedSolo,
                         ITuningParametersDualLevelPulsing,
                         IFrequencyTuningMaskTimeMultiLevelPulsing,
                         ISweepParametersGammaAvgMask,
                         IUserReadbackFilterConfig,
                         IUserCardLowScale,
                         IDualPulsingParamConsolidatedState0MaxOnTime,
                         ISetpointChangeMaskTime,
                         IUnlockedFaultLatchState,
                         IEditRecipe,
                         IEditRecipeDualPulsing,
                         IRecipe,
                         IPINReadOnly,
                         IExtendedPINReadOnly,
                         IArcConfiguration,
                         IArcStatus,
                         ISmithChart,
                         ILogging,
                         IMonitor,
                         IStatisticsDisplay,
                         IStatisticsParametersDualPulsingAcquisitionPercentMode,
                         IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
                         IFastDAQ,
                         IPINEdit,
                         IExtendedPINEdit,
                         ILoopOperation,
                         IDACSlider,
                         IMotherboardOnboardADC,
                         IMainBoostADC,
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
                         IBoostIPEMThermistor,
                         IHalfBridgeMasterSlave,
                         IAuxControlThermistor,
                         IRegisterEditorDualPulsing,
                         IDCSectionFPGA,
                         IMaskedFaultsNVSetState,
                         IMaskedFaultsNV,
                         IPerformanceMonitorStatistics,
                         ICexControl,
                         IFanOperation4,
                         IFanSpeed4SingleCommand,
                         IFanAirFlow,
                         ILEDPanel,
                         IACLine3Phase,
                         IPhaseOffsetCalibration,
                         IOutputAmplitudeScaleFactor,
                         IOutputPhaseCalibrationValue,
                         IDCFaultLog,
                         ICommunicationLogging,
                         IMeasuredPulsingParameters,
                         IPulsingParameters,
                         IPulsingParametersSimultaneousSend,
                         IPulsingMode,
                         IPulsingOutput,
                         ISyncDelayDualPulsing,
                         ISlaveDualPulsing,
                         IPulsingRamp,
                         IPSyncInMultiplier,
                         IPulsingCapabilities,
                         IPulseWarningErrorThreshold,
                         IPulseWarningFaultStatus,
                         IPowerEdgeRampingDualPulsingOffState,
                         IFrequencyEdgeRampingDualPulsing,
                         IPulseMeasurementDelays,
                         IMeasurementDelayTimeDualPulsing,
                         IEEPROM,
                         IEEPROMDigitalSignature,
                         IInternalLogging,
                         ITuningLog,
                         ITuningLogDualPulsing,
                         ISweepLog,
                         IResetStatistics,
                         ILoggingEvent,
                         IDataLogging,
                         IAutoRunDualPulsing,
                         IAutoRun,
                         IEasyButton
  {
    // Returns the raw logging variable block. On a zero Execute result it returns a new array
    // sized to the reply; on any non-zero result it returns a one-byte array holding 0xff.
    protected virtual byte[] LoggingGetVarData_Snapshot()
    {
      // With the timed snapshot on, the cached full snapshot is returned and no bus command is
      // sent.
      if (UseTimedSnapshotForLogging)
        return Snapshot[SnapshotVars.Full];

      // Data is the command object, and after Execute it also carries the reply in ReceivedData
      // and ReceivedDataLength.
      AEBusCmdData Data;
      // AE mode and other modes read the same logging data through different commands; the non-AE
      // command carries a one-byte parameter.
      if (AppStatus.VFP_MODE == VFPMode.AE)
        Data = new AEBusCmdData((byte)222);
      else
      {
        Data = new AEBusCmdData((byte)219);
        Data.WriteByte(0b0000_0111);
      }
      // Only the received length is copied, because the command buffer may be larger than the
      // reply.
      if (Comm.Execute(Data, true) == 0)
      {
        // A successful reply of zero length gives an empty array, which callers can tell apart
        // from the one-byte failure result.
        byte[] byteArrayReceived = new byte[Data.ReceivedDataLength];
        Array.Copy(Data.ReceivedData, byteArrayReceived, byteArrayReceived.Length);
        return byteArrayReceived;
      }
      else
        return new byte[] { 0xff };
    }
    // Sends an arbitrary command with caller-supplied parameter bytes, with the same copy and
    // failure convention as the snapshot read.
    protected virtual byte[] LoggingGetVarData_CmdStandard(byte cmd, params byte[] param)
    {
      // Same steps as the snapshot read: build the command from cmd, append the parameter bytes,
      // and on a zero result copy only ReceivedDataLength bytes.
      var Data = new AEBusCmdData(cmd);
      // When no parameter bytes are passed, params supplies an empty array and the command carries
      // no data.
      Data.WriteByteArray(param);
      // The result code is not passed on; any non-zero value ends in the single 0xff byte.
      if (Comm.Execute(Data, true) == 0)
      {
        byte[] byteArrayReceived = new byte[Data.ReceivedDataLength];
        Array.Copy(Data.ReceivedData, byteArrayReceived, byteArrayReceived.Length);
        return byteArrayReceived;
      }
      else
        return new byte[] { 0xff };
    }
    // Dispatches on the CLR type name, so only the six listed primitive types are accepted;
    // anything else throws. Values are read in the machine's byte order, little-endian on Windows.
    protected virtual string LoggingParseVarData_Standard(byte[] data, int startIndex, Type type)
    {
      // Example: data {0x34, 0x12} at startIndex 0 gives "4660" as UInt16 and also as Int16, while
      // {0xFF, 0xFF} gives "65535" as UInt16 and "-1" as Int16. Each case reads 1, 2 or 4 bytes
      // from startIndex, so the buffer must hold that many bytes from there on, or an exception is
      // thrown.
      switch (type.Name)
      {
        case "Byte":
          return data[startIndex].ToString();
        case "UInt16":
          return BitConverter.ToUInt16(data, startIndex).ToString();
        case "UInt32":
          return BitConverter.ToUInt32(data, startIndex).ToString();
        case "Int16":
          return BitConverter.ToInt16(data, startIndex).ToString();
        case "Int32":
          return BitConverter.ToInt32(data, startIndex).ToString();
        case "Single":
          // A float is formatted with the current culture, so the decimal separator can be a comma
          // on some systems.
          return BitConverter.ToSingle(data, startIndex).ToString();
        default:
          throw new Exception("Invalid Type");
      }
    }
    // Reads a 2-byte unsigned raw value, so the range is 0 to 65535, which is at most 6553.5 W on
    // HALO units. Dividing in decimal keeps the tenth exact instead of a float approximation.
    protected virtual string LoggingParseVarData_PowerSnapshot(byte[] data, int startIndex)
    {
      decimal power = BitConverter.ToUInt16(data, startIndex);
      // HALO units report power in tenths of a watt, e.g. raw 1234 becomes 123.4 W; other units
      // report whole watts.
      if (Features.HALO)
        return (power / 10).ToString();
      else
        return power.ToString();
    }
    // Reads 4 bytes from startIndex and divides in decimal, so the text shows exact hundredths
    // with no binary rounding.
    protected virtual string LoggingParseVarData_ImpedanceSnapshot(byte[] data, int startIndex)
    {
      // Signed impedance in hundredths of an ohm, e.g. raw 5025 gives 50.25.
      return ((decimal)BitConverter.ToInt32(data, startIndex) / 100).ToString();
    }
    // Unlike the other parsers, this takes the whole buffer and no start index. Example: {0x01,
    // 0x00, 0x2A, 0x00, 0x07} gives "1 42" and drops the trailing 0x07.
    protected virtual string LoggingParseVarData_CodeList(byte[] data)
    {
      var IDs = new List<ushort>();
      // Reads consecutive 2-byte codes; a trailing odd byte is ignored, and an empty or one-byte
      // buffer yields "None".
      for (int i = 0; i < data.Length - 1; i += 2)
        IDs.Add(BitConverter.ToUInt16(data, i));

      // Codes are joined in buffer order with one space between them, and repeated codes are kept.
      if (IDs.Count > 0)
        return string.Join(" ", IDs);
      else
        return "None";
    }
    protected virtual string LoggingParseVarData_Temperatures(byte[] data, int startIndex)
    {
      // Signed tenths of a degree, so negative readings survive, e.g. -55 gives -5.5.
      decimal temp = BitConverter.ToInt16(data, startIndex);
      // Example: a raw 235 prints 23.5; a decimal holds the tenth exactly before formatting.
      return string.Format("{0}", temp / 10);
    }
    protected virtual string LoggingParseVarData_PowerStatistics(byte[] data, int startIndex)
    {
      // Same HALO tenths-of-a-watt scaling as the snapshot power, but from a 4-byte unsigned
      // counter.
      decimal power = BitConverter.ToUInt32(data, startIndex);
      // Example: a raw 123456 prints 12345.6 on HALO units and 123456 otherwise. A decimal holds
      // the full uint range without loss.
      if (Features.HALO)
        return (power / 10).ToString();
      else
        return power.ToString();
    }

    // IPowerOnOff
    public override int GetOutputIsOn(ref bool on)
    {
      byte[] data;
      // GetProcessStatus fills data with the status bytes, and its result is passed straight back
      // to the caller.
      var ret = GetProcessStatus(out data);
      // The flag is written only on success, so on failure the caller's value stays as it was.
      // Output-on is bit 5 of the first status byte: for example 0x20 and 0x3F give true, and 0xDF
      // gives false.
      if (ret == 0)
        on = ((data[0] >> 5) & 1) == 1;
      return ret;
    }

    // ISmithChart
    public virtual void SetupSmithChartPlots()
    {
      // Cleared first so repeated setup does not stack duplicate plots.
      SmithChartPlots.Clear();
      // Dual pulsing plots both states; otherwise a single unlabeled plot shows the State 1
      // impedance.
      if (Features.DualPulsing)
      {
        // The getters are passed as delegates, so each point is read from whatever Snapshot holds
        // when the chart calls them. The two plots differ only in label, colour and which snapshot
        // entries their getter reads.
        SmithChartPlots.Add(new SmithChartPlot("State 1", Color.Red, GetSmithChartValuesState1, 50, 0));
        SmithChartPlots.Add(new SmithChartPlot("State 0", Color.Blue, GetSmithChartValuesState0, 50, 0));
      }
      else
        SmithChartPlots.Add(new SmithChartPlot("", Color.Red, GetSmithChartValuesState1, 50, 0));
    }
    // Example: raw values 5000 and -1250 give 50.0 and -12.5 ohms. If the real entry reads but the
    // reactive read fails, real has already been overwritten by the time -1 is returned.
    public virtual int GetSmithChartValuesState1(ref float real, ref float imaginary)
    {
      try
      {
        // Snapshot entries are in hundredths of an ohm; a missing key or a short buffer throws,
        // and the catch turns that into -1 so the plot can skip the point.
        real = BitConverter.ToInt32(Snapshot[SnapshotVars.RealImpedance], 0) / 100F;
        imaginary = BitConverter.ToInt32(Snapshot[SnapshotVars.ReactiveImpedance], 0) / 100F;
        return 0;
      }
      catch
      {
        return -1;
      }
    }
    // Mirrors the State 1 getter on the State 0 snapshot entries, and keeps the same partial write
    // when only the reactive read fails.
    public virtual int GetSmithChartValuesState0(ref float real, ref float imaginary)
    {
      try
      {
        real = BitConverter.ToInt32(Snapshot[SnapshotVars.State0RealImpedance], 0) / 100F;
        imaginary = BitConverter.ToInt32(Snapshot[SnapshotVars.State0ReactiveImpedance], 0) / 100F;
        return 0;
      }
      catch
      {
        return -1;
      }
    }

    // IMonitor
    protected virtual void SetupMonitorVariables()
    {
      // Despite its name this is the midpoint of the frequency range in kHz, used as the lower
      // axis limit of the frequency traces; e.g. 1,000,000 and 3,000,000 Hz give 2000.
      int minFrequency = (int)(((MaxFrequency - MinFrequency) / 2) + MinFrequency) / 1000;

      // Cleared first so repeated setup does not duplicate channels; the order added is the order
      // shown.
      MonitorVariables.Clear();
      // Dual pulsing yields fourteen channels and single mode seven. The State 1 channels reuse
      // the single-mode getters, so State 1 shows the same snapshot entries as the non-pulsing
      // view. Power and setpoint channels go on the left axis, and frequency and impedance on the
      // right.
      if (Features.DualPulsing)
      {
        MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Forward Pwr State 1", "Watts", true, 0.0, 1000.0, MonitorGetForwardPower, Color.Red, 1));
        MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Reflected Pwr State 1", "Watts", false, 0.0, 1000.0, MonitorGetReflectedPower, Color.Orange, 1));
        MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Delivered Pwr State 1", "Watts", true, 0.0, 1000.0, MonitorGetDeliveredPower, Color.Green, 1));
        MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Setpoint State 1", "Watts", true, 0.0, 1000.0, MonitorGetSetpoint, Color.Blue, 1));
        MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Forward Pwr State 0", "Watts", false, 0.0, 1000.0, MonitorGetForwardPowerState0, Color.DarkRed, 1));
        MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Reflected Pwr State 0", "Watts", false, 0.0, 1000.0, MonitorGetReflectedPowerState0, Color.DarkOrange, 1));
        MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Delivered Pwr State 0", "Watts", false, 0.0, 1000.0, MonitorGetDeliveredPowerState0, Color.DarkGreen, 1));
        MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Setpoint State 0", "Watts", false, 0.0, 1000.0, MonitorGetSetpointState0, Color.DarkBlue, 1));
        MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Frequency State 1", "Khz", true, minFrequency, 150.0, MonitorGetFrequency, Color.Orchid, 1));
        MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Real Imp State 1", "Ohms", false, 0.0, 20.0, MonitorGetRealImpedance, Color.Pink, .01));
        MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Reactive Imp State 1", "Ohms", false, 0.0, 20.0, MonitorGetReactiveImpedance, Color.SaddleBrown, .01));
        MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Frequency State 0", "Khz", false, minFrequency, 150.0, MonitorGetFrequencyState0, Color.DarkOrchid, 1));
        MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Real Imp State 0", "Ohms", false, 0.0, 20.0, MonitorGetRealImpedanceState0, Color.Magenta, .01));
        MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Reactive Imp State 0", "Ohms", false, 0.0, 20.0, MonitorGetReactiveImpedanceState0, Color.Brown, .01));
      }
      else
      {
        // These are the same seven channels as State 1 in dual pulsing, with labels that carry no
        // state suffix.
        MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Forward Power", "Watts", true, 0.0, 1000.0, MonitorGetForwardPower, Color.Red, 1));
        MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Reflected Power", "Watts", false, 0.0, 1000.0, MonitorGetReflectedPower, Color.Orange, 1));
        MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Delivered Power", "Watts", true, 0.0, 1000.0, MonitorGetDeliveredPower, Color.Green, 1));
        MonitorVariables.Add(new MonitorVariable(MonitorAxis.Left, "Setpoint", "Watts", true, 0.0, 1000.0, MonitorGetSetpoint, Color.Blue, 1));
        MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Frequency", "Khz", true, minFrequency, 150.0, MonitorGetFrequency, Color.Orchid, 1));
        MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Real Impedance", "Ohms", false, 0.0, 20.0, MonitorGetRealImpedance, Color.Pink, .01));
        MonitorVariables.Add(new MonitorVariable(MonitorAxis.Right, "Reactive Impedance", "Ohms", false, 0.0, 20.0, MonitorGetReactiveImpedance, Color.SaddleBrown, .01));
      }
    }
    // Power is a 2-byte unsigned entry, and only the first two bytes of the entry are read. For
    // example, a raw 2500 gives 250 W on HALO units and 2500 W otherwise. The reflected, delivered
    // and setpoint getters and their State 0 versions follow this same pattern on their own keys.
    public virtual int MonitorGetForwardPower(ref float value)
    {
      // Returns -1 without touching value when the snapshot lacks the entry, so the monitor can
      // skip the sample.
      if (Snapshot.ContainsKey(SnapshotVars.ForwardPower))
      {
        value = BitConverter.ToUInt16(Snapshot[SnapshotVars.ForwardPower], 0);
        // HALO power is in tenths of a watt; divide to get watts.
        if (Features.HALO)
          value = value / 10F;
        return 0;
      }
      else
        return -1;
    }
    public virtual int MonitorGetReflectedPower(ref float value)
    {
      if (Snapshot.ContainsKey(SnapshotVars.ReflectedPower))
      {
        value = BitConverter.ToUInt16(Snapshot[SnapshotVars.ReflectedPower], 0);
        if (Features.HALO)
          value = value / 10F;
        return 0;
      }
      else
        return -1;
    }
    public virtual int MonitorGetDeliveredPower(ref float value)
    {
      if (Snapshot.ContainsKey(SnapshotVars.DeliveredPower))
      {
        value = BitConverter.ToUInt16(Snapshot[SnapshotVars.DeliveredPower], 0);
        if (Features.HALO)
          value = value / 10F;
        return 0;
      }
      else
        return -1;
    }
    public virtual int MonitorGetSetpoint(ref float value)
    {
      if (Snapshot.ContainsKey(SnapshotVars.Setpoint))
      {
        value = BitConverter.ToUInt16(Snapshot[SnapshotVars.Setpoint], 0);
        if (Features.HALO)
          value = value / 10F;
        return 0;
      }
      else
        return -1;
    }
    // The 4-byte unsigned value is stored in a float, which holds whole numbers exactly only up to
    // 16,777,216; larger values are rounded.
    public virtual int MonitorGetFrequency(ref float value)
    {
      if (Snapshot.ContainsKey(SnapshotVars.Frequency))
      {
        // Frequency is taken raw from a 4-byte unsigned value with no scaling applied here.
        value = BitConverter.ToUInt32(Snapshot[SnapshotVars.Frequency], 0);
        return 0;
      }
      else
        return -1;
    }
    public virtual int MonitorGetRealImpedance(ref float value)
    {
      if (Snapshot.ContainsKey(SnapshotVars.RealImpedance))
      {
        // The State 1 monitor reads impedance as a 4-byte signed value, as the Smith chart and
        // the State 0 readers take 4 bytes from the same kind of snapshot entry; hundredths of an
        // ohm, so 1234 reads as 12.34.
        value = BitConverter.ToInt32(Snapshot[SnapshotVars.RealImpedance], 0) / 100F;
        return 0;
      }
      else
        return -1;
    }
    // Uses the same 4-byte signed, hundredths-of-an-ohm reading as the real part, so -1250 gives
    // -12.5.
    public virtual int MonitorGetReactiveImpedance(ref float value)
    {
      if (Snapshot.ContainsKey(SnapshotVars.ReactiveImpedance))
      {
        value = BitConverter.ToInt32(Snapshot[SnapshotVars.ReactiveImpedance], 0) / 100F;
        return 0;
      }
      else
        return -1;
    }
    public virtual int MonitorGetForwardPowerState0(ref float value)
    {
      if (Snapshot.ContainsKey(SnapshotVars.State0ForwardPower))
      {
        value = BitConverter.ToUInt16(Snapshot[SnapshotVars.State0ForwardPower], 0);
        if (Features.HALO)
          value = value / 10F;
        return 0;
      }
      else
        return -1;
    }
    public virtual int MonitorGetReflectedPowerState0(ref float value)
    {
      if (Snapshot.ContainsKey(SnapshotVars.State0ReflectedPower))
      {
        value = BitConverter.ToUInt16(Snapshot[SnapshotVars.State0ReflectedPower], 0);
        if (Features.HALO)
          value = value / 10F;
        return 0;
      }
      else
        return -1;
    }
    public virtual int MonitorGetDeliveredPowerState0(ref float value)
    {
      if (Snapshot.ContainsKey(SnapshotVars.State0DeliveredPower))
      {
        value = BitConverter.ToUInt16(Snapshot[SnapshotVars.State0DeliveredPower], 0);
        if (Features.HALO)
          value = value / 10F;
        return 0;
      }
      else
        return -1;
    }
    public virtual int MonitorGetSetpointState0(ref float value)
    {
      if (Snapshot.ContainsKey(SnapshotVars.State0Setpoint))
      {
        value = BitConverter.ToUInt16(Snapshot[SnapshotVars.State0Setpoint], 0);
        if (Features.HALO)
          value = value / 10F;
        return 0;
      }
      else
        return -1;
    }
    // The State 0 frequency uses the same unscaled 4-byte read as the State 1 getter.
    public virtual int MonitorGetFrequencyState0(ref float value)
    {
      if (Snapshot.ContainsKey(SnapshotVars.State0Frequency))
      {
        value = BitConverter.ToUInt32(Snapshot[SnapshotVars.State0Frequency], 0);
        return 0;
      }
      else
        return -1;
    }
    public virtual int MonitorGetRealImpedanceState0(ref float value)
    {
      if (Snapshot.ContainsKey(SnapshotVars.State0RealImpedance))
      {
        // Four-byte signed impedance in hundredths of an ohm, e.g. -250 becomes -2.5 ohms.
        value = BitConverter.ToInt32(Snapshot[SnapshotVars.State0RealImpedance], 0) / 100F;
        return 0;
      }
      else
        return -1;
    }
    public virtual int MonitorGetReactiveImpedanceState0(ref float value)
    {
      if (Snapshot.ContainsKey(SnapshotVars.State0ReactiveImpedance))
      {
        value = BitConverter.ToInt32(Snapshot[SnapshotVars.State0ReactiveImpedance], 0) / 100F;
        return 0;
      }
      else
        return -1;
    }

    // IFastDAQ
    public virtual int DDSClockFrequency { get { return 396000000; } }
    // Rebuilds the fast DAQ channel list. It first works out a starting scope level for power and
    // one for frequency from the unit's limits, then adds five channels whose settings depend on
    // Features.HALO.
    protected override void SetupFastDAQVariables()
    {
      // Clearing first makes a repeated setup replace the channels instead of appending a second
      // set.
      FastDAQVariables.Clear();

      // Picks the first scope level whose value times ten reaches 120% of MaxPower; if none of
      // levels 0 to 19 qualifies, the loop leaves the level at 20.
      int PowerVarMinScope = 0;
      // Example: MaxPower 3000 gives a target of 3600, so the loop stops at the first level whose
      // ScopeLevelToValue times ten is at least 3600.
      for (; PowerVarMinScope < 20; PowerVarMinScope++)
        if (ScopeTools.ScopeLevelToValue(PowerVarMinScope) * 10 >= (MaxPower * 1.2))
          break;

      // Declared outside the loop so its final value, either the chosen level or 20, is still in
      // scope after the for statement. Example: 2,000,000 to 2,200,000 Hz gives halfRange 200, a
      // lower bound of 2000 - 100 = 1900 kHz, and a scope target of 400.
      int FreqVarMinScope;
      // halfRange is the full span from MinFrequency to MaxFrequency in kHz, not half of it; e.g.
      // 1,000,000 to 3,000,000 Hz gives 2000, so the lower bound is 1000 - 1000 = 0 and the scope
      // target is 4000.
      uint halfRange = (MaxFrequency - MinFrequency) / 1000;
      // Unsigned arithmetic: if half the span in kHz exceeds MinFrequency in kHz the subtraction
      // wraps to a very large uint rather than going negative.
      uint FreqVarLowerBound = (MinFrequency / 1000) - (halfRange / 2);
      // Same search as for power, against twice the frequency span in kHz; level 20 is the result
      // when no level 0 to 19 is wide enough.
      for (FreqVarMinScope = 0; FreqVarMinScope < 20; FreqVarMinScope++)
        if (ScopeTools.ScopeLevelToValue(FreqVarMinScope) * 10 >= (halfRange * 2))
          break;

      // HALO sends power as float with non-negative ranges and narrower gamma exponents; other
      // units send integer power with ranges allowing negative values.
      if (Features.HALO)
      {
        // Forward power, reflected power and frequency use the left axis, and the two gamma
        // channels use the right. The gamma channels take the fixed values -1 and -2 where the
        // power and frequency channels take their computed lower bound and scope level.
        FastDAQVariables.Add(new FastDAQVariable("Forward Power", "Watts", 0, PowerVarMinScope, GetForwardPowerFastDAQ, typeof(float), Color.DarkBlue, AxisSelection.Left, 0, 9, 0, 10000));
        FastDAQVariables.Add(new FastDAQVariable("Reflected Power", "Watts", 0, PowerVarMinScope, GetReflectedPowerFastDAQ, typeof(float), Color.DarkGoldenrod, AxisSelection.Left, 0, 9, 0, 10000));
        // The frequency channel is built the same way in both branches, from FreqVarLowerBound and
        // FreqVarMinScope as uint samples.
        FastDAQVariables.Add(new FastDAQVariable("Frequency", "kHz", FreqVarLowerBound, FreqVarMinScope, GetFrequencyFastDAQ, typeof(uint), Color.DarkGreen, AxisSelection.Left, 0, 12, 0, 100000));
        FastDAQVariables.Add(new FastDAQVariable("Gamma Real", "", -1, -2, GetGammaRealFastDAQ, typeof(float), Color.DarkViolet, AxisSelection.Right, -6, -1, -2, 2));
        FastDAQVariables.Add(new FastDAQVariable("Gamma Imaginary", "", -1, -2, GetGammaImaginaryFastDAQ, typeof(float), Color.DarkRed, AxisSelection.Right, -6, -1, -2, 2));
      }
      else
      {
        // The non-HALO power channels take -1, 9, -5000 and 10000 where HALO takes 0, 9, 0 and
        // 10000, and their sample type is uint instead of float.
        FastDAQVariables.Add(new FastDAQVariable("Forward Power", "Watts", 0, PowerVarMinScope, GetForwardPowerFastDAQ, typeof(uint), Color.DarkBlue, AxisSelection.Left, -1, 9, -5000, 10000));
        FastDAQVariables.Add(new FastDAQVariable("Reflected Power", "Watts", 0, PowerVarMinScope, GetReflectedPowerFastDAQ, typeof(uint), Color.DarkGoldenrod, AxisSelection.Left, -1, 9, -5000, 10000));
        FastDAQVariables.Add(new FastDAQVariable("Frequency", "kHz", FreqVarLowerBound, FreqVarMinScope, GetFrequencyFastDAQ, typeof(uint), Color.DarkGreen, AxisSelection.Left, 0, 12, 0, 100000));
        // The non-HALO gamma channels take -4 and 0 where HALO takes -6 and -1; the final -2 to 2
        // pair is the same in both branches.
        FastDAQVariables.Add(new FastDAQVariable("Gamma Real", "", -1, -2, GetGammaRealFastDAQ, typeof(float), Color.DarkViolet, AxisSelection.Right, -4, 0, -2, 2));
        FastDAQVariables.Add(new FastDAQVariable("Gamma Imaginary", "", -1, -2, GetGammaImaginaryFastDAQ, typeof(float), Color.DarkRed, AxisSelection.Right, -4, 0, -2, 2));
      }
    }
  }
}
