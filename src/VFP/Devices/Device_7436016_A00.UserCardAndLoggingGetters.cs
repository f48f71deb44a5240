/*
 * Reads configuration, calibration, status and log data from the device through subcommands of bus
 * command 207. Each getter builds a new AEBusCmdData, sets SubCommand, writes its request fields
 * in order, and runs it through Comm.Execute. A nonzero status is returned at once and the ref
 * outputs are left as the caller passed them; on zero the getter decodes fixed offsets of
 * ReceivedData with BitConverter. The two log-content readers are the exception: they loop over
 * numbered segments, join the payloads, and split the bytes into DataLogEntry objects at 0xFF
 * bytes. The sweep log reader scales its raw time fields using DDSClockFrequency.
 */
using System;
using AECommLibrary;
using System.Windows.Forms;
using System.Collections.Generic;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.ControlLoopGain;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Main.Info;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Main;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Statistics;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.TuningLog;
using VFP.Tools;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.SweepLog;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.DataLogging;
using VFP.Forms.FastDAQ;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.ResetStatistics;
using VFP.Forms.AutoRun;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.Logging;
using VFP.Forms.SmithChart;
using VFP.Forms.Monitor;

namespace VFP.Devices
{
  internal partial class Device_7436016_A00 : AEDevice, IEEPROM, IEEPROMDigitalSignature, IDeviceConfig,
    IPowerOnOff, IControlMode, IRegulationModeMultiLevelPulsing, IRegulationMode, ISetpointDualLevelPulsing, ISetpoint, IPowerReadoutSingleDualPulsing, IFrequencyReadoutSingleDualPulsing,
    IExternalReadbackBias, IUnitInfo, IFenneRo, IProcessStatus, IGeneratorReadings, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing,
    IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelDecoupledMinMaxPulsing, IGammaThresholdModeMultiLevelPulsing, IGammaThresholdMultiLevelPulsing,
    IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, ISweepAutoFrequency, IFrequencySkip, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing,
    IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing, IFrequencyTuningMaxTimeMLP, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, ITuningDelayEvent, IModelBasedMultiLevelPulsingSecondState,
    IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE, IPulsingMode, IPulsingParametersTenthsSimultaneousSend, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulsingRamp, IPulseMeasurementDelays, ISweepParametersMultiLevelPulsing,
    IPulsingCapabilities, IPulseWarningFaultStatus, IMeasuredPulsingParametersOutputDelaysFormat2, IMeasuredPulsingParameters, IPulseWarningErrorThreshold,
    IPowerEdgeRampingDualPulsingOffState, IFrequencyEdgeRampingDualPulsing, IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRampingMultiLevelPulsing, IRampingMemoryMode, IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus,
    ISerialPort, INetwork, IReflectedPowerTimer, IRealTimeClock, IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration, IAutoStabilityExtended, IAutoStability, ICexControl, IDualPulsingParamConsolidated, IWatchdog, IIMDControl, IPINReadOnly, IPINEdit, ITemporaryPINEdit, IExtendedTemporaryPINEdit,
    IExtendedPINEdit, IExtendedPINReadOnly, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanSmokeDetector2, ILEDPanel, IACLine3Phase, IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue,
    ILoopOperationRFBiasSecondary, ILoopOperationRFBiasDrive, IDACSlider, IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl, IMeasurementData, IMeasurementCorrectionFactors, IMaskedFaultsNVSetState,
    IMaskedFaultsNV, IRegisterEditor32BitDLP, IZynqRegisterSection, IControlLoopGainZenteno, IThermistorDCRFColdplateHeatedAmbientCombinerDualInverter, IThermistorDCRFColdplateHeatedAmbientCombiner, IAirFlowCFM,
    IThermistorDeltaTemperature, IThermistorResistanceCorrection, IUserCardBase, IOutputLatchData, IInputLatchData, IUserCardSetpointInputUnsignedGain, IUserCardDCBiasInputUnsignedGain, IForwardPowerDAC, IReflectedPowerDAC,
    IDeliveredPowerDAC, IEditRecipeDualPulsingFinalOutputFreqDutyDefault, IEditRecipeDualPulsingFinalOutputFreqDuty, IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing, IEditRecipe, IRecipeOperation, ILogging,
    ISmithChart, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode, IMonitor, IDataLogging, IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent, ICommunicationLogging, ICustomerInternalDataLogging, ISweepLogWithPSync, ISweepLog, ITuningLogDualPulsing, ITuningLog,
    IFastDAQThresholdTriggersDebug, IFastDAQThresholdTriggers, IFastDAQ, IResetStatistics, IAutoRun, IConfigFile, IEasyButtonConfigFile, IEasyButton
  {
    #region IUserCardBase implementation
    // Reads a 32-bit word through subcommand 0x005. The request fields are packed back to back, so
    // their order and widths (2+4+4+2+2 = 14 bytes) must stay as written for the device to parse
    // them. The result is taken from the first four bytes of the reply.
    public virtual int GetMemoryAddressValue(UInt32 address, UInt16 offset, ref UInt32 value)
    {
      AEBusCmdData busCmdData = new AEBusCmdData(207);
      busCmdData.SubCommand = 0x005;
      busCmdData.WriteUShort(0);   //delay (don't use)
      busCmdData.WriteUInt(0);     //Modulo
      busCmdData.WriteUInt(address);
      busCmdData.WriteUShort(offset);
      busCmdData.WriteUShort(0);   //don't use

      // A nonzero status goes straight back to the caller, and value keeps whatever it held before
      // the call.
      int retStatus = Comm.Execute(busCmdData, true);
      if (retStatus != 0) { return retStatus; }

      value = BitConverter.ToUInt32(busCmdData.ReceivedData, 0);

      return retStatus;
    }

    // This overload sends the same 14-byte request as the 32-bit version and decodes only the
    // first two reply bytes. The caller picks the overload by the type of the ref argument.
    public virtual int GetMemoryAddressValue(UInt32 address, UInt16 offset, ref UInt16 value)
    {
      AEBusCmdData busCmdData = new AEBusCmdData(207);
      busCmdData.SubCommand = 0x005;
      busCmdData.WriteUShort(0);   //delay (don't use)
      busCmdData.WriteUInt(0);     //Modulo
      busCmdData.WriteUInt(address);
      busCmdData.WriteUShort(offset);
      busCmdData.WriteUShort(0);   //don't use

      int retStatus = Comm.Execute(busCmdData, true);
      if (retStatus != 0) { return retStatus; }

      value = BitConverter.ToUInt16(busCmdData.ReceivedData, 0);

      return retStatus;
    }
    #endregion

    #region IMotherboardOnboardADC
    // The inverter number is the only request word. The reply's first two bytes are read as an
    // unsigned 16-bit integer and widened to float without scaling, so a raw 350 gives 350.0f.
    public virtual int GetAirFlow(UInt16 Inverter, ref float airFlow)
    {
      AEBusCmdData busCmdData = new AEBusCmdData(207);
      busCmdData.SubCommand = 0x008;
      busCmdData.WriteUShort(Inverter);

      int retStatus = Comm.Execute(busCmdData, true);
      if (retStatus != 0) { return retStatus; }

      airFlow = BitConverter.ToUInt16(busCmdData.ReceivedData, 0);

      return retStatus;
    }
    #endregion

    #region IUserCardADC
    // The reply must hold at least six bytes: three consecutive unsigned 16-bit values at offsets
    // 0, 2 and 4, one per phase.
    public virtual int GetACLineVoltages(ref UInt16 phase1, ref UInt16 phase2, ref UInt16 phase3)
    {
      AEBusCmdData busCmdData = new AEBusCmdData(207);
      //send sub command
      busCmdData.SubCommand = 0x009;
      busCmdData.WriteUShort(0); //no phase selection

      int retStatus = Comm.Execute(busCmdData, true);
      if (retStatus != 0) { return retStatus; }

      phase1 = BitConverter.ToUInt16(busCmdData.ReceivedData, 0);
      phase2 = BitConverter.ToUInt16(busCmdData.ReceivedData, 2);
      phase3 = BitConverter.ToUInt16(busCmdData.ReceivedData, 4);
      return retStatus;
    }
    #endregion

    #region IUserCardConfiguration
    // Subcommand 0x00C takes the source selector as its single request word. Gain is decoded as
    // unsigned and offset as signed, both 16-bit, from reply offsets 0 and 2.
    public virtual int GetUserCardSetpointInputGainOffset(
    UInt16 source, //0= setpoint instruction input signal, 1 = inverter 1 dc bias reference, 2 = inverter 2 dc bias reference.
    ref UInt16 gain, ref Int16 offset)
    {
      AEBusCmdData busCmdData = new AEBusCmdData(207);
      //send sub command
      busCmdData.SubCommand = 0x00C;
      busCmdData.WriteUShort(source);

      int retStatus = Comm.Execute(busCmdData, true);
      if (retStatus != 0) { return retStatus; }

      gain = BitConverter.ToUInt16(busCmdData.ReceivedData, 0);
      offset = BitConverter.ToInt16(busCmdData.ReceivedData, 2);

      return retStatus;
    }

    // Same layout as the setpoint input getter, but gain here is decoded as a signed Int16. A raw
    // 0xFFFF therefore reads as -1, not 65535.
    public virtual int GetUserCardForwardPowerGainOffset(
    UInt16 source, //0 = inverter 1, 1 = inverter 2
    ref Int16 gain, ref Int16 offset)
    {
      AEBusCmdData busCmdData = new AEBusCmdData(207);
      //send sub command
      busCmdData.SubCommand = 0x00D;
      busCmdData.WriteUShort(source);

      int retStatus = Comm.Execute(busCmdData, true);
      if (retStatus != 0) { return retStatus; }

      gain = BitConverter.ToInt16(busCmdData.ReceivedData, 0);
      offset = BitConverter.ToInt16(busCmdData.ReceivedData, 2);

      return retStatus;
    }

    // Subcommand 0x00E. The reply is decoded exactly like the forward-power getter, with signed
    // gain and offset at offsets 0 and 2.
    public virtual int GetUserCardReflectedPowerGainOffset(
    UInt16 source, //0 = total, 1 = inverter 1, 2 = inverter 2
    ref Int16 gain, ref Int16 offset)
    {
      AEBusCmdData busCmdData = new AEBusCmdData(207);
      //send sub command
      busCmdData.SubCommand = 0x00E;
      busCmdData.WriteUShort(source);

      int retStatus = Comm.Execute(busCmdData, true);
      if (retStatus != 0) { return retStatus; }

      gain = BitConverter.ToInt16(busCmdData.ReceivedData, 0);
      offset = BitConverter.ToInt16(busCmdData.ReceivedData, 2);

      return retStatus;
    }

    // Subcommand 0x00F. It uses the same request and reply layout as the reflected-power getter,
    // with both fields signed.
    public virtual int GetUserCardDeliveredPowerGainOffset(
    UInt16 source, //0 = total, 1 = inverter 1, 2 = inverter 2
    ref Int16 gain, ref Int16 offset)
    {
      AEBusCmdData busCmdData = new AEBusCmdData(207);
      //send sub command
      busCmdData.SubCommand = 0x00F;
      busCmdData.WriteUShort(source);

      int retStatus = Comm.Execute(busCmdData, true);
      if (retStatus != 0) { return retStatus; }

      gain = BitConverter.ToInt16(busCmdData.ReceivedData, 0);
      offset = BitConverter.ToInt16(busCmdData.ReceivedData, 2);

      return retStatus;

    }

    // Subcommand 0x011. Like the setpoint input getter, it reads gain as unsigned and offset as
    // signed.
    public virtual int GetUserCardDCBiasInputGainOffset(
    UInt16 source, // 0 = external, 1 = dc bias instruction, 2 =spare
    ref UInt16 gain, ref Int16 offset)
    {
      AEBusCmdData busCmdData = new AEBusCmdData(207);
      //send sub command
      busCmdData.SubCommand = 0x011;
      busCmdData.WriteUShort(source);

      int retStatus = Comm.Execute(busCmdData, true);
      if (retStatus != 0) { return retStatus; }

      gain = BitConverter.ToUInt16(busCmdData.ReceivedData, 0);
      offset = BitConverter.ToInt16(busCmdData.ReceivedData, 2);

      return retStatus;
    }
    #endregion

    #region ILogging
    // Subcommand 0x015 takes two single-byte request fields: first the log selector, then the item
    // selector. Item 0 comes back as a boolean in the first reply byte, and any nonzero byte reads
    // as true.
    public virtual int GetInternalLoggingEnabled(ref bool enabled)
    {
      AEBusCmdData busCmdData = new AEBusCmdData(207);
      //send sub command
      busCmdData.SubCommand = 0x015;
      busCmdData.WriteByte(0);    //0 = internal, 1=communications
      busCmdData.WriteByte(0);    //0 = enabled

      int retStatus = Comm.Execute(busCmdData, true);
      if (retStatus != 0) { return retStatus; }

      enabled = BitConverter.ToBoolean(busCmdData.ReceivedData, 0);

      return retStatus;
    }

    // Identical to the internal-log query except that the first request byte is 1, which selects
    // the communications log.
    public virtual int GetCommunicationLoggingEnabled(ref bool enabled)
    {
      AEBusCmdData busCmdData = new AEBusCmdData(207);
      //send sub command
      busCmdData.SubCommand = 0x015;
      busCmdData.WriteByte(1);    //0 = internal, 1=communications
      busCmdData.WriteByte(0);    //0 = enabled

      int retStatus = Comm.Execute(busCmdData, true);
      if (retStatus != 0) { return retStatus; }

      enabled = BitConverter.ToBoolean(busCmdData.ReceivedData, 0);

      return retStatus;
    }

    // Item selector 3 on subcommand 0x015. The answer is the first four reply bytes read as an
    // unsigned 32-bit value.
    public virtual int GetInternalLoggingMemoryMode(ref UInt32 mode)
    {
      AEBusCmdData busCmdData = new AEBusCmdData(207);
      //send sub command
      busCmdData.SubCommand = 0x015;
      busCmdData.WriteByte(0);    //0 = internal, 1=communications
      busCmdData.WriteByte(3);

      int retStatus = Comm.Execute(busCmdData, true);
      if (retStatus != 0) { return retStatus; }

      mode = BitConverter.ToUInt32(busCmdData.ReceivedData, 0);

      return retStatus;
    }

    // The same item-3 query as above, sent with the communications log selector.
    public virtual int GetCommunicationLoggingMemoryMode(ref UInt32 mode)
    {
      AEBusCmdData busCmdData = new AEBusCmdData(207);
      //send sub command
      busCmdData.SubCommand = 0x015;
      busCmdData.WriteByte(1);    //0 = internal, 1=communications
      busCmdData.WriteByte(3);

      int retStatus = Comm.Execute(busCmdData, true);
      if (retStatus != 0) { return retStatus; }

      mode = BitConverter.ToUInt32(busCmdData.ReceivedData, 0);
      return retStatus;
    }

    // Item selector 4 on subcommand 0x015, decoded as an unsigned 32-bit value from reply offset
    // 0.
    public virtual int GetInternalLoggingMemoryBufferMode(ref UInt32 mode)
    {
      AEBusCmdData busCmdData = new AEBusCmdData(207);
      //send sub command
      busCmdData.SubCommand = 0x015;
      busCmdData.WriteByte(0);    //0 = internal, 1=communications
      busCmdData.WriteByte(4);

      int retStatus = Comm.Execute(busCmdData, true);
      if (retStatus != 0) { return retStatus; }

      mode = BitConverter.ToUInt32(busCmdData.ReceivedData, 0);
      return retStatus;
    }

    // The item-4 query sent with the communications log selector.
    public virtual int GetCommunicationLoggingMemoryBufferMode(ref UInt32 mode)
    {
      AEBusCmdData busCmdData = new AEBusCmdData(207);
      //send sub command
      busCmdData.SubCommand = 0x015;
      busCmdData.WriteByte(1);    //0 = internal, 1=communications
      busCmdData.WriteByte(4);

      int retStatus = Comm.Execute(busCmdData, true);
      if (retStatus != 0) { return retStatus; }

      mode = BitConverter.ToUInt32(busCmdData.ReceivedData, 0);
      return retStatus;
    }

    // Item selector 5, sent with the internal log selector and decoded as an unsigned 32-bit
    // value.
    public virtual int GetInternalLoggingProcessStatusMask(ref UInt32 mask)
    {
      AEBusCmdData busCmdData = new AEBusCmdData(207);
      //send sub command
      busCmdData.SubCommand = 0x015;
      busCmdData.WriteByte(0);    //0 = internal, 1=communications
      busCmdData.WriteByte(5);

      int retStatus = Comm.Execute(busCmdData, true);
      if (retStatus != 0) { return retStatus; }

      mask = BitConverter.ToUInt32(busCmdData.ReceivedData, 0);
      return retStatus;
    }

    // Subcommand 0x016 with request words 0 and 0. The reply starts with a 16-bit count followed
    // by one byte per configured event.
    public virtual int GetInternalLoggingEventList(ref List<Byte> eventList)
    {
      AEBusCmdData busCmdData = new AEBusCmdData(207);
      //send sub command
      busCmdData.SubCommand = 0x016;
      busCmdData.WriteUShort(0); //Internal
      busCmdData.WriteUShort(0); //get number of configured log events

      int retStatus = Comm.Execute(busCmdData, true);
      if (retStatus != 0) { return retStatus; }

      // The list is cleared only after a successful exchange, so on failure the caller's list
      // keeps its previous contents.
      eventList.Clear();
      UInt16 evntCount = BitConverter.ToUInt16(busCmdData.ReceivedData, 0);
      // Copies reply bytes 2 through count+1. For example, a count of 3 copies the bytes at
      // indices 2, 3 and 4.
      for (int ndx = 2; ndx < evntCount + 2; ndx++)
      {
        eventList.Add(busCmdData.ReceivedData[ndx]);
      }

      return retStatus;
    }

    // Subcommand 0x016 with request word 1 and the event number. The reply has fixed single-byte
    // fields at offsets 1 to 7, followed by a variable number of command records.
    public virtual int GetInternalLoggingEventConfiguration(UInt16 eventNumber, ref bool enabled, ref byte polarity,
      ref byte timeBase, ref byte preTriggerEvents, ref byte postTriggerEvents,
      ref byte rfLoggingMode, ref List<Tuple<byte, byte[]>> commands)
    {
      AEBusCmdData busCmdData = new AEBusCmdData(207);
      //send sub command
      busCmdData.SubCommand = 0x016;
      busCmdData.WriteUShort(1); //Internal
      busCmdData.WriteUShort(eventNumber); //Event Number

      int retStatus = Comm.Execute(busCmdData, true);

      if (retStatus != 0) { return retStatus; }

      enabled = BitConverter.ToBoolean(busCmdData.ReceivedData, 1);
      polarity = busCmdData.ReceivedData[2];
      timeBase = busCmdData.ReceivedData[3];
      preTriggerEvents = busCmdData.ReceivedData[4];
      postTriggerEvents = busCmdData.ReceivedData[5];
      rfLoggingMode = busCmdData.ReceivedData[6];

      // This byte sets how many command records the loop below parses, starting at offset 8.
      byte numberOfCommands = busCmdData.ReceivedData[7];

      // Clearing happens after the status check, so a failed call leaves the caller's list
      // untouched.
      commands.Clear();

      // Each record is a type byte, a length byte, then that many data bytes, and offset advances
      // by 2 plus the length. Example: records [5,2,a,b] and [7,0] yield (5,[a,b]) and (7,[]),
      // with offset moving 8, then 12, then 14.
      int offset = 8;
      for (int cmdNumber = 0; cmdNumber < numberOfCommands; cmdNumber++)
      {
        //get command info
        byte commandType = busCmdData.ReceivedData[offset];
        offset++;
        byte commandByteCount = busCmdData.ReceivedData[offset];
        offset++;
        byte[] bytes = new byte[commandByteCount];

        // A zero-length record yields an empty array and only its two header bytes are skipped.
        if (commandByteCount > 0)
        {
          Array.Copy(busCmdData.ReceivedData, offset, bytes, 0, commandByteCount);
          offset += commandByteCount;
        }
        commands.Add(new Tuple<byte, byte[]>(commandType, bytes));
      }
      return retStatus;
    }

    // Subcommand 0x017 with interface selector 1. The result is true only when the first reply
    // word equals exactly 1; any other value, including 2, gives false.
    public virtual int GetCommunicationInterfaceColdfireHostPortEnabled(ref bool enabled)
    {
      AEBusCmdData busCmdData = new AEBusCmdData(207);

      //send sub command
      busCmdData.SubCommand = 0x017;
      busCmdData.WriteUShort(1); //0 = Internal Logging
                                 //1 = Coldfire Host Communication Port
                                 //2 = Coldfire Flash Communication Port
                                 //3 = serial port
                                 //4 = ethernet port
      int retStatus = Comm.Execute(busCmdData, true);
      if (retStatus != 0) { return retStatus; }

      enabled = (BitConverter.ToUInt16(busCmdData.ReceivedData, 0) == 1);

      return retStatus;
    }

    // The same query with selector 2, using the same exact-equality test on the reply word.
    public virtual int GetCommunicationInterfaceColdfireFlashPortEnabled(ref bool enabled)
    {
      AEBusCmdData busCmdData = new AEBusCmdData(207);

      //send sub command
      busCmdData.SubCommand = 0x017;
      busCmdData.WriteUShort(2); //0 = Internal Logging
                                 //1 = Coldfire Host Communication Port
                                 //2 = Coldfire Flash Communication Port
                                 //3 = serial port
                                 //4 = ethernet port
      int retStatus = Comm.Execute(busCmdData, true);
      if (retStatus != 0) { return retStatus; }

      enabled = (BitConverter.ToUInt16(busCmdData.ReceivedData, 0) == 1);

      return retStatus;
    }

    // The same query with selector 4. Selectors 0 and 3 are not queried in this file.
    public virtual int GetCommunicationInterfaceEthernetPortEnabled(ref bool enabled)
    {
      AEBusCmdData busCmdData = new AEBusCmdData(207);

      //send sub command
      busCmdData.SubCommand = 0x017;
      busCmdData.WriteUShort(4); //0 = Internal Logging
                                 //1 = Coldfire Host Communication Port
                                 //2 = Coldfire Flash Communication Port
                                 //3 = serial port
                                 //4 = ethernet port
      int retStatus = Comm.Execute(busCmdData, true);
      if (retStatus != 0) { return retStatus; }

      enabled = (BitConverter.ToUInt16(busCmdData.ReceivedData, 0) == 1);

      return retStatus;
    }

    // Reads the whole internal log segment by segment, then splits the joined bytes into entries.
    // It returns a nonzero status as soon as any segment read fails, and in that case logEntries
    // has already been cleared.
    public virtual int GetInternalDataLogContents(ref List<DataLogEntry> logEntries)
    {
      // Segment numbering starts at 0. Each reply refreshes logSizeInSegments, and the loop
      // continues while segment <= that value, so a reported size of N requests segments 0 through
      // N, which is N+1 reads.
      UInt16 segment = 0;
      UInt16 logSizeInSegments = 0;
      logEntries.Clear();
      List<byte> rawEntryData = new List<byte>();

      //read in the raw data in 2 kb chunks
      do
      {
        // A new command object is built for each segment, so no request or reply bytes carry over
        // from the previous iteration.
        AEBusCmdData busCmdData = new AEBusCmdData(207);
        //send sub command
        busCmdData.SubCommand = 0x018;
        busCmdData.WriteUShort(0);   //0 = internal, 1 = communications
        busCmdData.WriteUShort(segment); //segment number

        int retStatus = Comm.Execute(busCmdData, true);
        if (retStatus != 0) { return retStatus; }

        // Reply bytes 2 and 3 hold the size in segments. Everything from byte 6 onward is log
        // payload and is appended in order to rawEntryData.
        logSizeInSegments = BitConverter.ToUInt16(busCmdData.ReceivedData, 2);

        // contents
        for (int ndx = 6; ndx < busCmdData.ReceivedDataLength; ndx++) { rawEntryData.Add(busCmdData.ReceivedData[ndx]); }

        segment++;
      } while (segment <= logSizeInSegments);

      //now that we have the raw data, we have to break it up into individual log entries
      int startIndex = 0;
      int endIndex = 0;
      logEntries.Clear();

      // If no payload bytes came back, the list stays empty and the method reports success.
      if (rawEntryData.Count == 0) { return 0; }

      do
      {
        // The search starts one byte past startIndex so that the 0xFF beginning the current entry
        // is not found again. Each entry therefore runs from its 0xFF up to, but not including,
        // the next one.
        endIndex = rawEntryData.IndexOf(0xff, startIndex + 1);

        // IndexOf returns -1 when there is no further 0xFF, and because the search starts at 1 or
        // later a hit is never 0. Example: bytes FF 01 02 FF 03 give entries (start 0, length 3)
        // and (start 3, length 2).
        if (endIndex > 0)
        {
          //we found an 0xff
          logEntries.Add(new DataLogEntry(rawEntryData, startIndex, endIndex - startIndex));
        }
        else
        {
          //we didn't find an 0xFF, so we have to use whatever we have left.
          logEntries.Add(new DataLogEntry(rawEntryData, startIndex, rawEntryData.Count - startIndex));
          break;
        }
        // The found delimiter becomes the start of the next entry, so the 0xFF stays at the front
        // of each entry after the first.
        startIndex = endIndex;
      }
      while (true);
      // Getting here means every segment read returned status 0.
      return 0;
    }

    // Same segment-read and 0xFF-splitting procedure as GetInternalDataLogContents, with request
    // word 1 to select the communications log.
    public virtual int GetCommunicationLogContents(ref List<DataLogEntry> logEntries)
    {
      UInt16 segment = 0;
      UInt16 logSizeInSegments = 0;
      logEntries.Clear();
      List<byte> rawEntryData = new List<byte>();

      //read in the raw data in 2 kb chunks
      do
      {
        AEBusCmdData busCmdData = new AEBusCmdData(207);
        //send sub command
        busCmdData.SubCommand = 0x018;
        busCmdData.WriteUShort(1);   //0 = internal, 1 = communications
        busCmdData.WriteUShort(segment); //segment number

        int retStatus = Comm.Execute(busCmdData, true);
        if (retStatus != 0) { return retStatus; }

        // A nonzero reply size extends the loop; a size of 0 stops it after the first segment.
        logSizeInSegments = BitConverter.ToUInt16(busCmdData.ReceivedData, 2);

        // contents
        for (int ndx = 6; ndx < busCmdData.ReceivedDataLength; ndx++) { rawEntryData.Add(busCmdData.ReceivedData[ndx]); }

        segment++;
      } while (segment <= logSizeInSegments);

      //now that we have the raw data, we have to break it up into individual log entries
      int startIndex = 0;
      int endIndex = 0;
      logEntries.Clear();

      // An empty payload returns success with no entries.
      if (rawEntryData.Count == 0) { return 0; }

      do
      {
        // Starting the search past startIndex keeps the current entry's leading 0xFF from matching
        // itself.
        endIndex = rawEntryData.IndexOf(0xff, startIndex + 1);

        if (endIndex > 0)
        {
          //we found an 0xff
          logEntries.Add(new DataLogEntry(rawEntryData, startIndex, endIndex - startIndex));
        }
        else
        {
          //we didn't find an 0xFF, so we have to use whatever we have left.
          logEntries.Add(new DataLogEntry(rawEntryData, startIndex, rawEntryData.Count - startIndex));
          break;
        }
        startIndex = endIndex;
      }
      while (true);

      return 0;
    }

    #endregion

    #region IIgnitionMode
    // Subcommand 0x019 with request word 0. The first reply word is returned as raw bit flags
    // without interpretation.
    public virtual int GetRFDriveStatus(ref UInt16 RfDriveStatus)
    {
      AEBusCmdData busCmdData = new AEBusCmdData(207);
      //send sub command
      busCmdData.SubCommand = 0x019;
      busCmdData.WriteUShort(0);    //0 = bit flags

      int retStatus = Comm.Execute(busCmdData, true);
      if (retStatus != 0) { return retStatus; }

      RfDriveStatus = BitConverter.ToUInt16(busCmdData.ReceivedData, 0);

      return retStatus;

    }
    #endregion

    #region ISweepLog
    // Subcommand 0x01B reads one page of the sweep log. Reply bytes 2 and 3 give the last page
    // number; bytes 4 and 5 give the length of the entry data, which the loop uses as a byte
    // count.
    public virtual int GetSweepLogContents(UInt16 page, ref UInt16 lastPage, ref List<SweepLogEntry> entries)
    {
      AEBusCmdData busCmdData = new AEBusCmdData(207);
      //send sub command
      busCmdData.SubCommand = 0x01B;
      busCmdData.WriteUShort(page);

      int retStatus = Comm.Execute(busCmdData, true);
      if (retStatus != 0) { return retStatus; }

      lastPage = BitConverter.ToUInt16(busCmdData.ReceivedData, 2);
      UInt16 numberOfEntries = BitConverter.ToUInt16(busCmdData.ReceivedData, 4);
      // Adding 6 turns the length into an end index within ReceivedData, since entries begin at
      // offset 6. Example: a value of 16 gives an end of 22, so entries are read at offsets 6 and
      // 14.
      numberOfEntries += 6;  //add 6 for the latter swithc.
      int arrayNdx = 6;  // Local indicies start at 6 after the initial data is read.
      // The list is cleared only after a successful exchange.
      entries.Clear();
      while (arrayNdx < numberOfEntries)
      {
        // The raw 32-bit counter is multiplied by DDSClockFrequency and divided by 2^32. Adding
        // 2^31 first rounds to the nearest integer. Example: a raw value of 2^31 with a clock of 3
        // gives (3·2^31 + 2^31) / 2^32 = 2.
        long intermediateTime = (long)BitConverter.ToUInt32(busCmdData.ReceivedData, arrayNdx);
        //multiply by clock rate

        long timeFromSweepStart = ((intermediateTime * DDSClockFrequency) + (long)Math.Pow(2, 31)) / (long)Math.Pow(2, 32);

        // A signed 16-bit value divided by 2^15 lands in [-1, 1). For example, 16384 gives 0.5 and
        // -32768 gives -1.0.
        float timeFromLastPointInMilliseconds = (float)(BitConverter.ToInt16(busCmdData.ReceivedData, arrayNdx + 4) / Math.Pow(2d, 15d));
        // The frequency word is stored as its raw unsigned value with no scaling.
        UInt16 freqFcw = BitConverter.ToUInt16(busCmdData.ReceivedData, arrayNdx + 6);

        entries.Add(new SweepLogEntry(timeFromSweepStart, timeFromLastPointInMilliseconds, freqFcw));
        arrayNdx += 8;  //time = 4 bytes, 2 byte delta on whole number, 2 byte delta on fractional number.
      }

      return retStatus;
    }
    #endregion

    #region ICEXPhaseOffsetCalibration
    // Subcommand 0x01D sends the source followed by two zero words. The offset is the first reply
    // word, read as unsigned.
    public virtual int GetCEXPhaseOffsetCalibration(UInt16 source, ref UInt16 offset)
    {
      AEBusCmdData busCmdData = new AEBusCmdData(207);
      //send sub command
      busCmdData.SubCommand = 0x01D;
      busCmdData.WriteUShort(source);
      busCmdData.WriteUShort(0); //delay
      busCmdData.WriteUShort(0); //don't use

      int retStatus = Comm.Execute(busCmdData, true);
      if (retStatus != 0) { return retStatus; }

      offset = BitConverter.ToUInt16(busCmdData.ReceivedData, 0);

      return retStatus;
    }

    // Subcommand 0x01E passes the source through unchanged. The min and max values are the
    // unsigned words at reply offsets 0 and 2.
    public virtual int GetRFBiasDACCalValues(UInt16 source, ref UInt16 MinFrequency, ref UInt16 MaxFrequency)
    {
      AEBusCmdData busCmdData = new AEBusCmdData(207);
      //send sub command
      busCmdData.SubCommand = 0x01E;
      busCmdData.WriteUShort(source);

      int retStatus = Comm.Execute(busCmdData, true);
      if (retStatus != 0) { return retStatus; }

      MinFrequency = BitConverter.ToUInt16(busCmdData.ReceivedData, 0);
      MaxFrequency = BitConverter.ToUInt16(busCmdData.ReceivedData, 2);

      return retStatus;
    }

    // This shares subcommand 0x01E with GetRFBiasDACCalValues but remaps the selector: source 0
    // sends 2, and every other source sends 3. The reply is decoded the same way.
    public virtual int GetRFBiasDAC2CalValues(UInt16 source, ref UInt16 MinFrequency, ref UInt16 MaxFrequency)
    {
      AEBusCmdData busCmdData = new AEBusCmdData(207);
      //send sub command
      busCmdData.SubCommand = 0x01E;
      if (source == 0)
      {
        busCmdData.WriteUShort(2);
      }
      else
      {
        busCmdData.WriteUShort(3);
      }

      int retStatus = Comm.Execute(busCmdData, true);
      if (retStatus != 0) { return retStatus; }

      MinFrequency = BitConverter.ToUInt16(busCmdData.ReceivedData, 0);
      MaxFrequency = BitConverter.ToUInt16(busCmdData.ReceivedData, 2);

      return retStatus;
    }
    #endregion

    #region IThermistorCalibration
    // Subcommand 0x020 sends the source word and then the thermistor index. The correction is read
    // as a signed 16-bit value from offset 0.
    public virtual int GetThermistorResistanceCorrection(UInt16 Source, //0 = inverter 1, 1 = inverter 2
                                                          UInt16 Thermistor, //0 to 5
                                                          ref Int16 ResistanceCorrection)
    {
      AEBusCmdData busCmdData = new AEBusCmdData(207);
      //send sub command
      busCmdData.SubCommand = 0x020;
      busCmdData.WriteUShort(Source);
      busCmdData.WriteUShort(Thermistor);

      int retStatus = Comm.Execute(busCmdData, true);
      if (retStatus != 0) { return retStatus; }

      ResistanceCorrection = BitConverter.ToInt16(busCmdData.ReceivedData, 0);

      return retStatus;
    }

    // Subcommand 0x021 with the source word. The reply is a signed 32-bit value.
    public virtual int GetThermistorDeltaTemperature(UInt16 Source, //0 = inverter 1, 1 = inverter 2
                                                    ref float ThermistorDeltaTemperature)
    {
      AEBusCmdData busCmdData = new AEBusCmdData(207);
      //send sub command
      busCmdData.SubCommand = 0x021;
      busCmdData.WriteUShort(Source);

      int retStatus = Comm.Execute(busCmdData, true);
      if (retStatus != 0) { return retStatus; }

      // Dividing by 65536 and then multiplying by 256 amounts to dividing by 256. For example, a
      // raw 6400 gives 25.0.
      ThermistorDeltaTemperature = BitConverter.ToInt32(busCmdData.ReceivedData, 0);
      ThermistorDeltaTemperature /= 65536f;
      ThermistorDeltaTemperature *= (float)Math.Pow(2d, 8d);

      return retStatus;
    }
    #endregion

    #region IDCSectionSetup
    // Subcommand 0x022. The whole received length is handed to ByteTools.ByteArrayToFixedPoint
    // with parameters 14 and 2, and the result is narrowed to float.
    public virtual int GetDCVoltageOffset(UInt16 Source, ref float OffsetValue)
    {
      AEBusCmdData busCmdData = new AEBusCmdData(207);
      //send sub command
      busCmdData.SubCommand = 0x022;
      busCmdData.WriteUShort(Source);

      int retStatus = Comm.Execute(busCmdData, true);
      if (retStatus != 0) { return retStatus; }

      OffsetValue = (float)ByteTools.ByteArrayToFixedPoint(busCmdData.ReceivedData, 0, busCmdData.ReceivedDataLength, 14, 2);

      return retStatus;
    }

    // Subcommand 0x023 for the current offset, decoded with the same ByteArrayToFixedPoint call
    // and parameters as the voltage offset.
    public virtual int GetDCCurrentOffset(UInt16 Source, ref float OffsetValue)
    {
      AEBusCmdData busCmdData = new AEBusCmdData(207);
      //send sub command
      busCmdData.SubCommand = 0x023;
      busCmdData.WriteUShort(Source);

      int retStatus = Comm.Execute(busCmdData, true);
      if (retStatus != 0) { return retStatus; }

      OffsetValue = (float)ByteTools.ByteArrayToFixedPoint(busCmdData.ReceivedData, 0, busCmdData.ReceivedDataLength, 14, 2);

      return retStatus;
    }
    #endregion

    #region IRFCBoardADCControl
    // Subcommand 0x027 sends the FPGA selection word and then the register offset. The register
    // value is the first reply word, read as unsigned.
    public virtual int GetDCSectionFPGARegister(UInt16 fpgaSelection, UInt16 offset, ref UInt16 value)
    {
      AEBusCmdData busCmdData = new AEBusCmdData(207);
      //send sub command
      busCmdData.SubCommand = 0x027;
      busCmdData.WriteUShort(fpgaSelection);
      busCmdData.WriteUShort(offset);

      int retStatus = Comm.Execute(busCmdData, true);
      if (retStatus != 0) { return retStatus; }

      value = BitConverter.ToUInt16(busCmdData.ReceivedData, 0);

      return retStatus;
    }
    #endregion

    #region IMaskedFaultsNV
    // Subcommand 0x030 with request word 0. The status is the first reply word, returned as raw
    // unsigned bits.
    public virtual int GetNonVolatileFaultStatus(ref UInt16 status)
    {
      AEBusCmdData busCmdData = new AEBusCmdData(207);
      busCmdData.SubCommand = 0x030;
      busCmdData.WriteUShort(0);     //read fault Status
      int retStatus = Comm.Execute(busCmdData, true);
      if (retStatus != 0) { return retStatus; }

      status = BitConverter.ToUInt16(busCmdData.ReceivedData, 0);

      return retStatus;
    }
    #endregion
  }
}
