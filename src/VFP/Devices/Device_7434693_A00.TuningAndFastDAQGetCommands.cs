/*
 * Implements read-only queries on the device for thermistor temperatures, frequency-step and
 * tuning parameters, auto-stability settings, pulsing controls and fast data-acquisition state.
 * Each method builds an AEBusCmdData for command 0xE4 or 0xF8. It names the parameter with a
 * subcommand, often followed by a selector word written into the payload, hands the packet to
 * Comm.Execute, and decodes the reply bytes with BitConverter into its ref or out arguments. Only
 * a zero result from Comm.Execute leads to decoding. Any other value is returned at once, with the
 * outputs left as the caller passed them, except in GetUserReadbackFilterConfig, whose out values
 * are zeroed first. The methods keep no state of their own, share only the Comm object, and can be
 * called in any order.
 */
using AECommLibrary;
using System;
using System.Windows.Forms;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.AutoStability;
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
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.ReflectionCoefficient;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.ConfigFileEditor;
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
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.TuningLog;

namespace VFP.Devices
{
   internal partial class Device_7434693_A00 : AEDevice, IPowerOnOff, IControlMode, ISetpointDualLevelPulsing, ISetpoint, IRegulationModeMultiLevelPulsing, IRegulationMode, IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing, IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard, IWatchdog, IPowerLimitsCorrectionCoeff, IPowerLimits, INetwork, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, IFrequencyBasicMemoryAndRampTime, IFrequencyBasicAndMemoryMode, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersMultiLevelPulsing, IFrequencySkip, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing, IContinuousSweep, IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime, IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IModelBasedMultiLevelPulsingSteadyStateThreshold, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE, IPulsingMode, IPulsingParametersTenthsSimultaneousSend, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulseSyncOutputDelay3, IPulseSyncOutputDelay1, IPulsingRamp, IPulseWarningErrorThresholdPSyncBurst, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IMeasuredPulsingParametersPsyncBurstOutputDelays, IMeasuredPulsingParameters, IPulseWarningFaultStatusPsyncBurst, IPulseMeasurementDelaysFreqMode, IPulsingCapabilities, IPSyncExpectedParameters, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, IPulseModulation, IPulseBoost, IPINReadOnly, IExtendedPINReadOnly, ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode, ISerialPort, IAutoStabilityExtendedMinusDAC, IAutoStability, IRecipe, IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing, IEditRecipe, IIMDControl, IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus, IRealTimeClock, IUserReadbackFilterConfig, IUserCardLowScale, IReflectedPowerTimer, ICexControl, IDeviceConfig, IUnlockedFaultLatchState, ISetpointConfigDualPulsingControl, IDualPulsingParamConsolidatedState0MaxOnTime, IReflectionCoefficient, ISyncTech, ILogging, ISmithChart, IMonitor, ICustomerInternalDataLogging, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode, IFastDAQThresholdTriggersDebug, IFastDAQThresholdTriggers, IFastDAQ, IExtendedPINEdit, ILoopOperationRFBiasSecondary, ILoopOperationRFBiasDrive, IMotherboardOnboardADC, IUserCardADC, IDCCurrentOffsetCalibration, IDCVoltageOffsetCalibration, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl, IMeasurementData, IMeasurementCorrectionFactors, IMaskedFaultsNVSetState, IMaskedFaultsNV, IRegisterEditorDualPulsing, IUserCardBase, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IOutputLatchData, IInputLatchData, IColdplateWaterThermistor, IRFControlThermistor, IAmbientControlThermistor, IPerformanceMonitorStatistics, IFanSpeed4SingleCommand, IFanOperation4, ILEDPanel, IPINEdit, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, IDACSlider, IMeasurementDelayTimeDualPulsing, IEEPROMDigitalSignature, IEEPROM, IConfigFile, ITuningLogDualPulsing, ITuningLog, ISweepLog, IResetStatistics, IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent, ICommunicationLogging, IDataLogging, IAutoRunDualPulsing, IAutoRun, IEasyButtonConfigFile, IEasyButton
   {
      // Reads one of two thermistors through command 0xE4, where T picks the payload byte: 1 sends
      // 5 and 2 sends 6. Any other T returns -1 without sending anything and leaves temp
      // unchanged.
      public virtual int GetRFControlThermistorTemperature(byte T, ref short temp)
      {
         AEBusCmdData packet = new AEBusCmdData(0xE4);

         if (T == 1)
         {
            packet.WriteByte(5);
         }
         else if (T == 2)
         {
            packet.WriteByte(6);
         }
         else
         {
            return -1;
         }
			// The result of Execute is passed straight back to the caller, and temp is written
			// only when that result is zero.
			int result = Comm.Execute(packet, true);
			if (result != 0)
            return result;
         // The first two reply bytes form a signed 16-bit value, so a reading below zero comes
         // back negative. BitConverter reads the bytes in the host's byte order.
         temp = BitConverter.ToInt16(packet.ReceivedData, 0);

         return result;
      }


      // Uses the same command 0xE4 as the two thermistor channels above, with payload byte 9 and
      // no channel chosen by the caller.
      public virtual int GetAmbientThermistorTemperature(ref short temp)
      {
         AEBusCmdData packet = new AEBusCmdData(0xE4);
         packet.WriteByte(9);
			int result = Comm.Execute(packet, true);
			if (result != 0)
            return result;
         temp = BitConverter.ToInt16(packet.ReceivedData, 0);
         return result;
      }

      // Subcommands 0x01 and 0x02 of command 0xF8 return the step minimum and maximum as four-byte
      // unsigned values. Most other 0xF8 queries in this file decode only two bytes.
      public virtual int GetFrequencyStepMinimum(ref UInt32 min)
      {
         AEBusCmdData packet = new AEBusCmdData(0xf8);
         packet.SubCommand = 0x01;
			int result = Comm.Execute(packet, true);
			if (result != 0)
            return result;
         min = BitConverter.ToUInt32(packet.ReceivedData, 0);
         return result;
      }

      public virtual int GetFrequencyStepMaximum(ref UInt32 max)
      {
         AEBusCmdData packet = new AEBusCmdData(0xf8);
         packet.SubCommand = 0x02;
			int result = Comm.Execute(packet, true);
			if (result != 0)
            return result;
         max = BitConverter.ToUInt32(packet.ReceivedData, 0);
         return result;
      }


      // Subcommands 0x03 and 0x04 carry the up and down gains. Neither request has a payload, so
      // the subcommand alone picks the value.
      public virtual int GetStepUpGain(ref UInt16 gain)
      {
         AEBusCmdData packet = new AEBusCmdData(0xf8);

         packet.SubCommand = 0x03;
			int result = Comm.Execute(packet, true);
			if (result != 0)
            return result;
         gain = BitConverter.ToUInt16(packet.ReceivedData, 0);

         return result;
      }

      public virtual int GetStepDownGain(ref UInt16 gain)
      {
         AEBusCmdData packet = new AEBusCmdData(0xf8);

         packet.SubCommand = 0x04;
			int result = Comm.Execute(packet, true);
			if (result != 0)
             return result;
         gain = BitConverter.ToUInt16(packet.ReceivedData, 0);

         return result;
      }


      // This overload sends no payload, unlike the overload that takes a state, which always
      // writes a selector word.
      public virtual int GetGammaThresholdHigh(ref UInt16 threshold)
      {
         AEBusCmdData packet = new AEBusCmdData(0xf8);

         packet.SubCommand = 0x06;
			int result = Comm.Execute(packet, true);
			if (result != 0)
             return result;
         threshold = BitConverter.ToUInt16(packet.ReceivedData, 0);

         return result;
      }
      // The state is mapped to a selector word rather than sent as given: state 0 sends 2, state 1
      // sends 1, and any other value, including a negative one, sends 3. For example, state 4 and
      // state 7 produce the same request. GetGammaThresholdLow and GetTuningStepTime use the same
      // mapping.
      public virtual int GetGammaThresholdHigh(int state, ref UInt16 threshold)
      {
         AEBusCmdData packet = new AEBusCmdData(0xf8);
         packet.SubCommand = 0x06;
         if (state == 0)
            packet.WriteUShort(2);
         else if (state == 1)
            packet.WriteUShort(1);
         else
            packet.WriteUShort(3);
			int result = Comm.Execute(packet, true);
			if (result != 0)
             return result;
         threshold = BitConverter.ToUInt16(packet.ReceivedData, 0);

         return result;
      }

      public virtual int GetGammaThresholdLow(ref UInt16 threshold)
      {
         AEBusCmdData packet = new AEBusCmdData(0xf8);

         packet.SubCommand = 0x07;
			int result = Comm.Execute(packet, true);
			if (result != 0)
             return result;
         threshold = BitConverter.ToUInt16(packet.ReceivedData, 0);

         return result;
      }
      // Applies the same state-to-selector mapping as the high-threshold overload, on subcommand
      // 0x07 instead of 0x06.
      public virtual int GetGammaThresholdLow(int state, ref UInt16 threshold)
      {
         AEBusCmdData packet = new AEBusCmdData(0xf8);
         packet.SubCommand = 0x07;
         if (state == 0)
            packet.WriteUShort(2);
         else if (state == 1)
            packet.WriteUShort(1);
         else
            packet.WriteUShort(3);
			int result = Comm.Execute(packet, true);
			if (result != 0)
             return result;
         threshold = BitConverter.ToUInt16(packet.ReceivedData, 0);

         return result;
      }

      public virtual int GetMaxTuningCount(ref UInt16 count)
      {
         AEBusCmdData packet = new AEBusCmdData(0xf8);
         packet.SubCommand = 0x08;
			int result = Comm.Execute(packet, true);
			if (result != 0)
             return result;
         count = BitConverter.ToUInt16(packet.ReceivedData, 0);

         return result;
      }
      // Differs from GetMaxTuningCount only by a payload value of 1 after subcommand 0x08. That
      // value is written as a signed short, while the other selectors in this file use
      // WriteUShort.
      public virtual int GetMaxTuningCountPulsing(ref UInt16 count)
      {
         AEBusCmdData packet = new AEBusCmdData(0xf8);
         packet.SubCommand = 0x08;
         packet.WriteShort(1);
			int result = Comm.Execute(packet, true);
			if (result != 0)
             return result;
         count = BitConverter.ToUInt16(packet.ReceivedData, 0);

         return result;
      }

      public virtual int GetIgnitionMode(ref UInt16 mode)
      {
         AEBusCmdData packet = new AEBusCmdData(0xf8);

         packet.SubCommand = 0x0f;
			int result = Comm.Execute(packet, true);
			if (result != 0)
             return result;
         mode = BitConverter.ToUInt16(packet.ReceivedData, 0);

         return result;
      }


      public virtual int GetCexLockMode(ref UInt16 LockMode)
      {
         AEBusCmdData packet = new AEBusCmdData(0xf8);

         packet.SubCommand = 0x10;
			int result = Comm.Execute(packet, true);
			if (result != 0)
             return result;
         LockMode = BitConverter.ToUInt16(packet.ReceivedData, 0);

         return result;
      }

      public virtual int GetScanStepSize(ref UInt32 stepSize)
      {
         AEBusCmdData packet = new AEBusCmdData(0xf8);

         packet.SubCommand = 0x11;
			int result = Comm.Execute(packet, true);
			if (result != 0)
             return result;
         // Only the first two reply bytes are decoded. The value is widened into the 32-bit
         // output, so its upper 16 bits are always zero.
         stepSize = BitConverter.ToUInt16(packet.ReceivedData, 0);

         return result;
      }

      
      public virtual int GetCexOutputMode(ref UInt16 OutputMode)
      {
         AEBusCmdData packet = new AEBusCmdData(0xf8);

         packet.SubCommand = 0x14;
			int result = Comm.Execute(packet, true);
			if (result != 0)
             return result;
         OutputMode = BitConverter.ToUInt16(packet.ReceivedData, 0);

         return result;
      }


      public virtual int GetTuningStepTime(ref UInt16 time)
      {
         AEBusCmdData packet = new AEBusCmdData(0xf8);

         packet.SubCommand = 0x16;
			int result = Comm.Execute(packet, true);
			if (result != 0)
             return result;
         time = BitConverter.ToUInt16(packet.ReceivedData, 0);

         return result;
      }

      // Uses the same mapping as the gamma-threshold overloads, on subcommand 0x16: state 0 sends
      // 2, state 1 sends 1, and anything else sends 3.
      public virtual int GetTuningStepTime(int state, ref UInt16 time)
      {
         AEBusCmdData packet = new AEBusCmdData(0xf8);
         packet.SubCommand = 0x16;
         if (state == 0)
            packet.WriteUShort(2);
         else if (state == 1)
            packet.WriteUShort(1);
         else
            packet.WriteUShort(3);
			int result = Comm.Execute(packet, true);
			if (result != 0)
             return result;
         time = BitConverter.ToUInt16(packet.ReceivedData, 0);

         return result;
      }


      public virtual int GetTuningGainDelay(ref UInt16 delay)
      {
         AEBusCmdData packet = new AEBusCmdData(0xf8);

         packet.SubCommand = 0x17;
			int result = Comm.Execute(packet, true);
			if (result != 0)
             return result;
         delay = BitConverter.ToUInt16(packet.ReceivedData, 0);

         return result;
      }

      public virtual int GetIMDFilterFrequency(ref UInt16 IMDFilterFrequency)
      {
         AEBusCmdData packet = new AEBusCmdData(0xf8);

         packet.SubCommand = 0x2b;
			int result = Comm.Execute(packet, true);
			if (result != 0)
             return result;
         IMDFilterFrequency = BitConverter.ToUInt16(packet.ReceivedData, 0);

         return result;
      }


      public virtual int GetCEXOutputPhaseOffset(ref UInt16 OutputPhaseOffset)
      {
         AEBusCmdData packet = new AEBusCmdData(0xf8);

         packet.SubCommand = 0x2c;
			int result = Comm.Execute(packet, true);
			if (result != 0)
             return result;
         OutputPhaseOffset = BitConverter.ToUInt16(packet.ReceivedData, 0);

         return result;
      }

      public virtual int GetUserPowerCorrectionCoefficient(ref Int16 coeff)
      {
         AEBusCmdData packet = new AEBusCmdData(0xf8);

         packet.SubCommand = 0x2d;
			int result = Comm.Execute(packet, true);
			if (result != 0)
             return result;
         // The coefficient is decoded as a signed value, so it can be negative, unlike the
         // unsigned readings around it.
         coeff = BitConverter.ToInt16(packet.ReceivedData, 0);

         return result;
      }

      // Subcommand 0x2F groups the auto-stability settings. The word written next selects which
      // one comes back, with selectors 1 through 9 used across this method and the eight that
      // follow.
      public virtual int GetAutoStabilityMode(ref UInt16 StabilityMode)
      {
         AEBusCmdData packet = new AEBusCmdData(0xf8);

         packet.SubCommand = 0x2f;
         packet.WriteUShort(1);
			int result = Comm.Execute(packet, true);
			if (result != 0)
             return result;
         StabilityMode = BitConverter.ToUInt16(packet.ReceivedData, 0);

         return result;
      }
      public virtual int GetAutoStabilityStartDelay(ref UInt16 StartDelay)
      {
         AEBusCmdData packet = new AEBusCmdData(0xf8);

         packet.SubCommand = 0x2f;
         packet.WriteUShort(2);
			int result = Comm.Execute(packet, true);
			if (result != 0)
             return result;
         StartDelay = BitConverter.ToUInt16(packet.ReceivedData, 0);

         return result;
      }
      public virtual int GetAutoStabilityEnterThreshold(ref UInt16 EnterThreshold)
      {
         AEBusCmdData packet = new AEBusCmdData(0xf8);

         packet.SubCommand = 0x2f;
         packet.WriteUShort(3);
			int result = Comm.Execute(packet, true);
			if (result != 0)
             return result;
         EnterThreshold = BitConverter.ToUInt16(packet.ReceivedData, 0);

         return result;
      }

      public virtual int GetAutoStabilityExitThreshold(ref UInt16 ExitThreshold)
      {
         AEBusCmdData packet = new AEBusCmdData(0xf8);

         packet.SubCommand = 0x2f;
         packet.WriteUShort(4);
			int result = Comm.Execute(packet, true);
			if (result != 0)
             return result;
         ExitThreshold = BitConverter.ToUInt16(packet.ReceivedData, 0);

         return result;
      }

      public virtual int GetAutoStabilityRampRate(ref UInt16 rampRate)
      {
         AEBusCmdData packet = new AEBusCmdData(0xf8);

         packet.SubCommand = 0x2f;
         packet.WriteUShort(5);
			int result = Comm.Execute(packet, true);
			if (result != 0)
             return result;
         rampRate = BitConverter.ToUInt16(packet.ReceivedData, 0);

         return result;
      }

      public virtual int GetAutoStabilityStepSize(ref UInt16 stepSize)
      {
         AEBusCmdData packet = new AEBusCmdData(0xf8);

         packet.SubCommand = 0x2f;
         packet.WriteUShort(6);
			int result = Comm.Execute(packet, true);
			if (result != 0)
             return result;
         stepSize = BitConverter.ToUInt16(packet.ReceivedData, 0);

         return result;
      }

      public virtual int GetAutoStabilityTuningThreshold1(ref UInt16 threshold)
      {
         AEBusCmdData packet = new AEBusCmdData(0xf8);

         packet.SubCommand = 0x2f;
         packet.WriteUShort(7);
			int result = Comm.Execute(packet, true);
			if (result != 0)
             return result;
         threshold = BitConverter.ToUInt16(packet.ReceivedData, 0);

         return result;
      }

      public virtual int GetAutoStabilityTuningThreshold2(ref UInt16 threshold)
      {
         AEBusCmdData packet = new AEBusCmdData(0xf8);

         packet.SubCommand = 0x2f;
         packet.WriteUShort(8);
			int result = Comm.Execute(packet, true);
			if (result != 0)
             return result;
         threshold = BitConverter.ToUInt16(packet.ReceivedData, 0);

         return result;
      }


      public virtual int GetAutoStabilityOscillationMonitor(ref UInt16 monitor)
      {
         AEBusCmdData packet = new AEBusCmdData(0xf8);

         packet.SubCommand = 0x2f;
         packet.WriteUShort(9);
			int result = Comm.Execute(packet, true);
			if (result != 0)
             return result;
         monitor = BitConverter.ToUInt16(packet.ReceivedData, 0);

         return result;
      }


      public virtual int GetFixedFrequencyMemoryMode(ref UInt16 mode)
      {
         AEBusCmdData packet = new AEBusCmdData(0xf8);

         packet.SubCommand = 0x33;
			int result = Comm.Execute(packet, true);
			if (result != 0)
             return result;
         mode = BitConverter.ToUInt16(packet.ReceivedData, 0);

         return result;
      }

      // Both tuning-mode directions share subcommand 0x34 and differ only in the selector: 0 here
      // and 1 in GetFixedToVariableTuningMode.
      public virtual int GetVariableToFixedTuningMode(ref UInt16 mode)
      {
         AEBusCmdData packet = new AEBusCmdData(0xf8);

         packet.SubCommand = 0x34;
         packet.WriteUShort(0);
			int result = Comm.Execute(packet, true);
			if (result != 0)
             return result;
         mode = BitConverter.ToUInt16(packet.ReceivedData, 0);

         return result;
      }

      public virtual int GetFixedToVariableTuningMode(ref UInt16 mode)
      {
         AEBusCmdData packet = new AEBusCmdData(0xf8);

         packet.SubCommand = 0x34;
         packet.WriteUShort(1);
			int result = Comm.Execute(packet, true);
			if (result != 0)
             return result;
         mode = BitConverter.ToUInt16(packet.ReceivedData, 0);

         return result;
      }

      public virtual int GetUserReadbackFilterConfig(out Byte UserReadbackDAC, out UInt32 UserFilterTimeConstant)
      {
         // An out parameter must be assigned on every return path, so both are zeroed before the
         // request is sent. After a failed exchange the caller therefore gets 0 for each value,
         // not whatever its variables held before.
         UserReadbackDAC = 0;
         UserFilterTimeConstant = 0;
         AEBusCmdData packet = new AEBusCmdData(0xf8);
         packet.SubCommand = 0x35;
			int result = Comm.Execute(packet, true);
			if (result != 0)
             return result;
         // The reply packs a single byte at offset 0, followed directly by a four-byte value at
         // offsets 1 to 4. At least five bytes must arrive; with fewer, BitConverter throws an
         // exception instead of the method returning an error code.
         UserReadbackDAC = packet.ReceivedData[0];
         UserFilterTimeConstant = BitConverter.ToUInt32(packet.ReceivedData, 1);
         return result;
      }

      // Reads the whole two-state pulsing configuration in one exchange, using selector 2 on
      // subcommand 0x36. Fields come from fixed offsets in a reply of at least 60 bytes: enable,
      // duty cycle and frequency at 0 to 7, a 24-byte block for state 1 starting at 8, one for
      // state 0 starting at 32, and the max on-time at 56. If the reply is shorter, BitConverter
      // throws partway through, and any ref arguments assigned before that point already hold new
      // values.
      public virtual int GetDualPulsingControls(ref UInt16 pulsingEnabled, ref UInt16 pulsingDutyCycle, ref UInt32 pulsingFrequency, ref UInt32 state1SyncDelay, ref UInt32 state1Setpoint, ref UInt16 state1RegulationMode, ref UInt16 state1AutoFreqTuning, ref UInt32 state1FixedFreq, ref UInt32 state1TuningStartFreq, ref UInt32 state0SyncDelay, ref UInt32 state0Setpoint, ref UInt16 state0RegulationMode, ref UInt16 state0AutoFreqTuning, ref UInt32 state0FixedFreq, ref UInt32 state0TuningStartFreq, ref UInt32 state0MaxOnTime)
      {
         AEBusCmdData packet = new AEBusCmdData(0xf8);

         packet.SubCommand = 0x36;
         packet.WriteUShort(2);
			int result = Comm.Execute(packet, true);
			if (result != 0)
             return result;
         pulsingEnabled = BitConverter.ToUInt16(packet.ReceivedData, 0);
         pulsingDutyCycle = BitConverter.ToUInt16(packet.ReceivedData, 2);
         pulsingFrequency = BitConverter.ToUInt32(packet.ReceivedData, 4);
         state1SyncDelay = BitConverter.ToUInt32(packet.ReceivedData, 8);
         state1Setpoint = BitConverter.ToUInt32(packet.ReceivedData, 12);
         // Bytes 18 to 21 of the state 1 block are not decoded; auto tuning is read from offset
         // 22. The state 0 block skips bytes 42 to 45 in the same way.
         state1RegulationMode = BitConverter.ToUInt16(packet.ReceivedData, 16); 
         state1AutoFreqTuning = BitConverter.ToUInt16(packet.ReceivedData, 22);
         state1FixedFreq = BitConverter.ToUInt32(packet.ReceivedData, 24);
         state1TuningStartFreq = BitConverter.ToUInt32(packet.ReceivedData, 28);
         state0SyncDelay = BitConverter.ToUInt32(packet.ReceivedData, 32);
         state0Setpoint = BitConverter.ToUInt32(packet.ReceivedData, 36);
         state0RegulationMode = BitConverter.ToUInt16(packet.ReceivedData, 40);
         state0AutoFreqTuning = BitConverter.ToUInt16(packet.ReceivedData, 46);
         state0FixedFreq = BitConverter.ToUInt32(packet.ReceivedData, 48);
         state0TuningStartFreq =  BitConverter.ToUInt32(packet.ReceivedData, 52);
         state0MaxOnTime =  BitConverter.ToUInt32(packet.ReceivedData, 56);

         return result;
      }

      // Subcommand 0x37 covers the fast data-acquisition settings. Selectors 1 to 4 choose memory
      // type, trigger source, trigger position and sample rate in this method and the ones below
      // it.
      public virtual int GetFastDAQMemoryType(ref UInt16 type)
      {
         AEBusCmdData packet = new AEBusCmdData(0xf8);

         packet.SubCommand = 0x37;
         packet.WriteUShort(1);
			int result = Comm.Execute(packet, true);
			if (result != 0)
             return result;
         type = BitConverter.ToUInt16(packet.ReceivedData, 0);

         return result;
      }

      public virtual int GetFastDAQTriggerSource(ref UInt16 source)
      {
         AEBusCmdData packet = new AEBusCmdData(0xf8);

         packet.SubCommand = 0x37;
         packet.WriteUShort(2);
			int result = Comm.Execute(packet, true);
			if (result != 0)
             return result;
         source = BitConverter.ToUInt16(packet.ReceivedData, 0);

         return result;
      }

      // Sends the same selector 2 as GetFastDAQTriggerSource, so the request is identical. This
      // variant also decodes reply bytes 2 and 3 as the threshold, so the reply must be at least
      // four bytes long.
      public virtual int GetFastDAQThresholdTriggerSource(ref UInt16 source, ref UInt16 threshold)
      {
         AEBusCmdData packet = new AEBusCmdData(0xf8);

         packet.SubCommand = 0x37;
         packet.WriteUShort(2);
			int result = Comm.Execute(packet, true);
			if (result != 0)
             return result;
         source = BitConverter.ToUInt16(packet.ReceivedData, 0);
         threshold = BitConverter.ToUInt16(packet.ReceivedData, 2);
         return result;
      }

      public virtual int GetFastDAQTriggerPosition(ref UInt16 position)
      {
         AEBusCmdData packet = new AEBusCmdData(0xf8);

         packet.SubCommand = 0x37;
         packet.WriteUShort(3);
			int result = Comm.Execute(packet, true);
			if (result != 0)
             return result;
         position = BitConverter.ToUInt16(packet.ReceivedData, 0);

         return result;
      }

      public virtual int GetFastDAQSampleRate(ref UInt32 rate)
      {
         AEBusCmdData packet = new AEBusCmdData(0xf8);

         packet.SubCommand = 0x37;
         packet.WriteUShort(4);
			int result = Comm.Execute(packet, true);
			if (result != 0)
             return result;
         // The sample rate is the only 0x37 value in this file decoded as four bytes.
         rate = BitConverter.ToUInt32(packet.ReceivedData, 0);

         return result;
      }

      // Reads a status byte from subcommand 0x38, passing false as the second argument of Execute,
      // where every other query in this file passes true.
      public virtual int GetFastDAQStatus(ref bool acquireData, ref bool armed, ref bool triggered, ref bool dataAvailable, ref bool dataOverflow)
      {
         AEBusCmdData packet = new AEBusCmdData(0xf8);

         packet.SubCommand = 0x38;
			int result = Comm.Execute(packet, false);
			if (result != 0)
             return result;
         // Each flag is one bit of the first reply byte: bit 0 acquire, bit 1 armed, bit 2
         // triggered, bit 3 data available and bit 4 overflow. For example, a status of 0x0A sets
         // armed and dataAvailable and clears the other three. Bits 5 to 7 are ignored.
         byte status = packet.ReceivedData[0];
         // Each mask has a single bit set, so comparing the masked value with the mask itself is
         // the same as testing it for non-zero.
         acquireData = ((status & 0x01) == 1);
         armed = ((status & 0x02) == 2);
         triggered = ((status & 0x04) == 4);
         dataAvailable = ((status & 0x08) == 8);
         dataOverflow = ((status & 0x10) == 16);
         return result;
      }

   }
}
