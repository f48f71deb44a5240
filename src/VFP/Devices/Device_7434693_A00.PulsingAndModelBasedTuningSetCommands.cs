/*
 * Sets device parameters by sending subcommands of bus command 0x76. The parameters cover fast
 * ignition, reflected power limits, pulse warning thresholds, statistics, model-based tuning,
 * gamma reference, ramp and mask times, and internal logging. Each setter except
 * SetInternalLoggingCaptureMode builds a fresh AEBusCmdData for 0x76, sets the SubCommand byte,
 * appends a selector or state code and then the values in a fixed order, and returns the int from
 * Comm.Execute(data, true). Many subcommands are shared by several methods, which the device can
 * tell apart only by that leading code. Int state arguments map to wire codes differently from one
 * subcommand to the next. No state is kept between calls, and arguments are written as given.
 */
using System.Windows.Forms;
using AECommLibrary;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;

namespace VFP.Devices
{
    partial class Device_7434693_A00 : AEDevice, IPowerOnOff, IControlMode, ISetpointDualLevelPulsing, ISetpoint, IRegulationModeMultiLevelPulsing, IRegulationMode, IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing, IExternalReadbackBias,
        VFP.Forms.Main.Info.IFaultsWarnings, VFP.Forms.Main.IBasicViewDualPulsing, VFP.Forms.Configuration.Watchdog.IWatchdog, VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
        VFP.Forms.Configuration.Network.INetwork, VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing,
        VFP.Forms.Configuration.ConfigFile.IDeviceConfig, VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.ISweepParametersMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IContinuousSweep, VFP.Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime,
        VFP.Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBoundsMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuning, VFP.Forms.Configuration.Frequency.IFastIgnition, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingSteadyStateThreshold,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE, VFP.Forms.Configuration.Pulsing.IPulseModulation,
        VFP.Forms.Configuration.Pulsing.IPulseBoost, VFP.Forms.Configuration.Pulsing.IPulsingMode, VFP.Forms.Configuration.Pulsing.IPulsingParametersTenthsSimultaneousSend, VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
        VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing, VFP.Forms.Configuration.Pulsing.IPulsingOutput, VFP.Forms.Configuration.Pulsing.IPulsingRamp, VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
        VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters, VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParametersPsyncBurstOutputDelays, VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThresholdPSyncBurst,
        VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus, VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelaysFreqMode, VFP.Forms.Configuration.Pulsing.IPulsingCapabilities,
        VFP.Forms.Configuration.Pulsing.IPSyncExpectedParameters, VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing, VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing,
        VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatusPsyncBurst, VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
        VFP.Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode, VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode, VFP.Forms.Configuration.RTC.IRealTimeClock, VFP.Forms.Configuration.UserCard.IUserCardLowScale,
        VFP.Forms.Configuration.ReflectedPower.IReflectedPowerTimer, VFP.Forms.Configuration.PIN.IPINReadOnly, VFP.Forms.Configuration.PIN.IExtendedPINReadOnly, VFP.Forms.Configuration.SerialPort.ISerialPort,
        VFP.Forms.Configuration.SyncTech.ISyncTech, VFP.Forms.Configuration.Limits.IPowerLimits, VFP.Forms.Configuration.AutoStability.IAutoStability, VFP.Forms.Configuration.AutoStability.IAutoStabilityExtendedMinusDAC,
        VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig, VFP.Forms.Configuration.IMD.IIMDControl, VFP.Forms.Configuration.ArcManagement.IArcStatus, VFP.Forms.Configuration.ArcManagement.IArcConfiguration,
        VFP.Forms.Configuration.ArcManagement.IArcConfigurationReflectedPowerThreshold, VFP.Forms.Configuration.CEX.ICexControl, VFP.Forms.Configuration.Recipe.IRecipe, VFP.Forms.Configuration.IEditRecipe,
        VFP.Forms.Configuration.IEditRecipeDualPulsing, VFP.Forms.Configuration.IEditRecipeDualPulsingFinalOutput, VFP.Forms.Configuration.General.ISetpointConfigDualPulsingControl, VFP.Forms.Configuration.General.IUnlockedFaultLatchState,
        VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidatedState0MaxOnTime, VFP.Forms.Configuration.ReflectionCoefficient.IReflectionCoefficient, VFP.Forms.Main.Info.IUnitInfo, VFP.Forms.Main.IBasicViewStandard,
        VFP.Forms.Main.Info.IGeneratorReadings, VFP.Forms.Main.Info.IProcessStatus, VFP.Forms.Main.Info.IFenneRo, VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryMode,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampTime, VFP.Forms.Configuration.Frequency.IFrequencyStep, VFP.Forms.Configuration.Frequency.IFrequencyStepGain, VFP.Forms.Configuration.Frequency.IFrequencyTuningMode,
        VFP.Forms.Configuration.Frequency.IIgnitionMode, VFP.Forms.Configuration.Frequency.IFrequencySkip, VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasic,
        VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing,
        VFP.Forms.Configuration.Pulsing.IPulseSyncOutputDelay1, VFP.Forms.Configuration.Pulsing.IPulseSyncOutputDelay3,
        VFP.Forms.Logging.ILogging, VFP.Forms.SmithChart.ISmithChart,
        VFP.Forms.Monitor.IMonitor, VFP.Forms.DataLogging.ICustomerInternalDataLogging, VFP.Forms.Technical.PIN.IExtendedPINEdit, VFP.Forms.Technical.PIN.IPINEdit, VFP.Forms.Technical.UserCard.IUserCardBase,
        VFP.Forms.Technical.UserCard.IUserCardDCBiasInput, VFP.Forms.Technical.UserCard.IUserCardSetpointInput, VFP.Forms.Technical.SPIBusADCData.IUserCardADC, VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
        VFP.Forms.Technical.SPIBusADCData.IDCSectionADC2, VFP.Forms.Technical.SPIBusADCData.IDCSectionADC1, VFP.Forms.Technical.SPIBusADCData.IRFCBoardADCControl, VFP.Forms.Technical.Measurement.IMeasurementData,
        VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState, VFP.Forms.Technical.Thermistor.IAmbientControlThermistor,
        VFP.Forms.Technical.Thermistor.IRFControlThermistor, VFP.Forms.Technical.Thermistor.IColdplateWaterThermistor, VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand, VFP.Forms.Technical.Fan.IFanOperation4,
        VFP.Forms.Technical.LEDPanel.ILEDPanel, VFP.Forms.TuningLog.ITuningLog, VFP.Forms.TuningLog.ITuningLogDualPulsing, VFP.Forms.EasyButton.IEasyButton, VFP.Forms.EasyButton.IEasyButtonConfigFile,
        VFP.Forms.EEPROM.IEEPROM, VFP.Forms.EEPROM.IEEPROMDigitalSignature, VFP.Forms.DataLogging.ICommunicationLogging, VFP.Forms.DataLogging.IDataLogging, VFP.Forms.DataLogging.IInternalLogging,
        VFP.Forms.DataLogging.IInternalLoggingWithStatus, VFP.Forms.DataLogging.ILoggingEvent, VFP.Forms.ConfigFileEditor.IConfigFile, VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasDrive,
        VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasSecondary, VFP.Forms.Technical.ControlLoop.IDACSlider, VFP.Forms.Technical.DCSection.IDCCurrentOffsetCalibration, VFP.Forms.Technical.DCSection.IDCVoltageOffsetCalibration,
        VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor, VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue, VFP.Forms.Technical.CEX.IPhaseOffsetCalibration, VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
        VFP.Forms.Technical.UserCard.IDeliveredPowerDAC, VFP.Forms.Technical.UserCard.IForwardPowerDAC, VFP.Forms.Technical.UserCard.IReflectedPowerDAC,
        VFP.Forms.Technical.UserCard.IOutputLatchData, VFP.Forms.Technical.Pulsing.IMeasurementDelayTimeDualPulsing, VFP.Forms.Technical.DMA.IRegisterEditorDualPulsing,
        VFP.Forms.Statistics.IStatisticsDisplay, VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode, VFP.Forms.Technical.UserCard.IInputLatchData,
        VFP.Forms.SweepLog.ISweepLog, VFP.Forms.ResetStatistics.IResetStatistics, VFP.Forms.AutoRun.IAutoRunDualPulsing, VFP.Forms.AutoRun.IAutoRun, VFP.Forms.FastDAQ.IFastDAQThresholdTriggersDebug, VFP.Forms.FastDAQ.IFastDAQThresholdTriggers, VFP.Forms.FastDAQ.IFastDAQ
    {
      // Sends subcommand 0x3F with only the ramp time as payload: one 16-bit word and no state
      // word. The overload below puts a state word first, so the same subcommand gets a one-word
      // or a two-word payload depending on which overload the caller picks.
      public virtual int SetFastIgnitionRampTime(ushort RampTime)
      {
            AEBusCmdData data = new AEBusCmdData(0x76);
            data.SubCommand = 0x3F;
            data.WriteUShort(RampTime);

            // The int from Comm.Execute is handed back as is and is not inspected here; the
            // setters below do the same.
            return Comm.Execute(data, true);
      }
      // Two-argument form of the 0x3F ramp time write, used when a pulsing state has to be named
      // on the wire.
      public virtual int SetFastIgnitionRampTime(int state, ushort RampTime)
      {
          AEBusCmdData data = new AEBusCmdData(0x76);

          data.SubCommand = 0x3F;
          // Only state 0 sends 0; any other value, not just 1, is collapsed to 1. Example: state 3
          // with RampTime 250 sends the words 1 then 250.
          if (state == 0)
          {
            data.WriteUShort(0);
          }
          else
          {
            data.WriteUShort(1);
          }
          data.WriteUShort(RampTime);

          return Comm.Execute(data, true);
      }
      // Sends both edge ramp times in one 0x40 frame rather than one frame per state.
      public virtual int SetFrequencyEdgeRampTime(ushort state1Time, ushort state0Time)
      {
          AEBusCmdData data = new AEBusCmdData(0x76);

          data.SubCommand = 0x40;
          // The state 1 time goes out before the state 0 time, so swapping the arguments at a call
          // site swaps which state gets which time.
          data.WriteUShort(state1Time);
          data.WriteUShort(state0Time);
          // A zero word always follows the two times, so this payload is three words long.
          data.WriteUShort(0);
          
          return Comm.Execute(data, true);
      }
      // Subcommand 0x42 carries six reflected power entries chosen by the first word. Selectors 2
      // and 5 take 16-bit thresholds, 3 and 4 take 32-bit timeouts, and 6 and 7 are count resets.
      public virtual int SetReflectedFaultThreshold(ushort FaultThreshold)
      {
            AEBusCmdData data = new AEBusCmdData(0x76);
            data.SubCommand = 0x42;
            data.WriteUShort(2);
            data.WriteUShort(FaultThreshold);

            return Comm.Execute(data, true);
      }
      // The timeout is written with WriteUInt, so this frame is one 16-bit word longer than the
      // threshold frames on the same subcommand.
      public virtual int SetReflectedFaultTimeout(uint FaultTimeout)
      {
            AEBusCmdData data = new AEBusCmdData(0x76);
            data.SubCommand = 0x42;
            data.WriteUShort(3);
            data.WriteUInt(FaultTimeout);

            return Comm.Execute(data, true);
      }
      // The value goes out under selector 4 as a 32-bit unsigned integer, the same width as the
      // selector 3 timeout above.
      public virtual int SetReflectedWarningTimeout(uint FaultTimeout)
      {
            AEBusCmdData data = new AEBusCmdData(0x76);
            data.SubCommand = 0x42;
            data.WriteUShort(4);
            data.WriteUInt(FaultTimeout);

            return Comm.Execute(data, true);
      }
      public virtual int SetReflectedWarningThreshold(ushort WarningThreshold)
      {
            AEBusCmdData data = new AEBusCmdData(0x76);
            data.SubCommand = 0x42;
            data.WriteUShort(5);
            data.WriteUShort(WarningThreshold);

            return Comm.Execute(data, true);
      }
      // A reset uses the same 0x42 frame shape as a 16-bit threshold write: selector 6 followed by
      // a zero value word.
      public virtual int ResetReflectedWarningCount()
      {
            AEBusCmdData data = new AEBusCmdData(0x76);
            data.SubCommand = 0x42;
            data.WriteUShort(6);
            data.WriteUShort(0);
            return Comm.Execute(data, true);
       }
      // Identical to ResetReflectedWarningCount except for selector 7.
      public virtual int ResetReflectedFaultCount()
      {
            AEBusCmdData data = new AEBusCmdData(0x76);
            data.SubCommand = 0x42;
            data.WriteUShort(7);
            data.WriteUShort(0);
            return Comm.Execute(data, true);
      }
      // Subcommand 0x43 takes the mode word alone, with no selector in front of it.
      public virtual int SetSweepAutoFrequencyMode(ushort mode)
      {
            AEBusCmdData data = new AEBusCmdData(0x76);

            data.SubCommand = 0x43;
            data.WriteUShort(mode);

            return Comm.Execute(data, true);
      }
      // Subcommand 0x45 holds four thresholds chosen by the first word. This method uses 1, and
      // the next three methods use 2, 3 and 4, each followed by a 16-bit threshold.
      public virtual int SetPulseFrequencyWarningThreshold(ushort threshold)
      {
            AEBusCmdData data = new AEBusCmdData(0x76);

            data.SubCommand = 0x45;
            data.WriteUShort(1);
            data.WriteUShort(threshold);

            return Comm.Execute(data, true);
      }
      public virtual int SetPulseDutyCycleWarningThreshold(ushort threshold)
      {
            AEBusCmdData data = new AEBusCmdData(0x76);

            data.SubCommand = 0x45;
            data.WriteUShort(2);
            data.WriteUShort(threshold);

            return Comm.Execute(data, true);
      }
      public virtual int SetPulseFrequencyBurstWarningThreshold(ushort threshold)
      {
            AEBusCmdData data = new AEBusCmdData(0x76);

            data.SubCommand = 0x45;
            data.WriteUShort(3);
            data.WriteUShort(threshold);

            return Comm.Execute(data, true);
      }
      public virtual int SetPulseDutyCycleBurstWarningThreshold(ushort threshold)
      {
            AEBusCmdData data = new AEBusCmdData(0x76);

            data.SubCommand = 0x45;
            data.WriteUShort(4);
            data.WriteUShort(threshold);

            return Comm.Execute(data, true);
      }
      // Subcommand 0x47 carries a single 16-bit count and no selector.
      public virtual int SetStatisticsPulseFreqDutySampleCount(ushort count)
      {
            AEBusCmdData data = new AEBusCmdData(0x76);

            data.SubCommand = 0x47;
            data.WriteUShort(count);

            return Comm.Execute(data, true);
      }
      // Subcommand 0x48 sends the low scale value as its only word.
      public virtual int SetUserCardLowScale(ushort UserCardLowScale)
      {
            AEBusCmdData data = new AEBusCmdData(0x76);

            data.SubCommand = 0x48;

            data.WriteUShort(UserCardLowScale);

            return Comm.Execute(data, true);
      }
      // Selector 0 of subcommand 0x49 sets the mask mode; selectors 1 to 4 of the same subcommand
      // are written by SetStatisticsPulseMaskTime.
      public virtual int SetStatisticsPulseMaskMode(ushort mode)
      {
            AEBusCmdData data = new AEBusCmdData(0x76);

            data.SubCommand = 0x49;
            data.WriteUShort(0);
            data.WriteUShort(mode);

            return Comm.Execute(data, true);
      }
      // Picks one of four 0x49 selectors from the state and mode pair, then appends the time.
      public virtual int SetStatisticsPulseMaskTime(ushort time, int state, int mode)
      {
            AEBusCmdData data = new AEBusCmdData(0x76);

            data.SubCommand = 0x49;

            // Only state 1 takes this branch; 0, 2 or a negative state all fall to the else
            // branch, and likewise only mode 0 counts as zero. State 1 gives 1 with mode 0 and 3
            // otherwise; any other state gives 2 with mode 0 and 4 otherwise. Example: state 0 and
            // mode 7 send selector 4 and then the time.
            if (state == 1)
            {
                  if (mode == 0)
                  {
                        data.WriteUShort(1);
                  }
                  else
                  {
                        data.WriteUShort(3);
                  }
            }
            else
            {
                  if (mode == 0)
                  {
                        data.WriteUShort(2);
                  }
                  else
                  {
                        data.WriteUShort(4);
                  }
            }

            // The time follows the selector in every branch, so all four cases give a two-word
            // payload.
            data.WriteUShort(time);

            return Comm.Execute(data, true);
      }
      // Subcommand 0x4A with selector 1 followed by the rate.
      public virtual int SetStatisticsSampleRate(ushort rate)
      {
            AEBusCmdData data = new AEBusCmdData(0x76);

            data.SubCommand = 0x4A;
            data.WriteUShort(1);
            data.WriteUShort(rate);

            return Comm.Execute(data, true);
      }
      // Subcommand 0x4B is shared with SetStatisticsPulsingSampleCount: selector 1 here, selector
      // 2 there, each followed by a 16-bit count.
      public virtual int SetStatisticsSampleCount(ushort count)
      {
            AEBusCmdData data = new AEBusCmdData(0x76);

            data.SubCommand = 0x4B;
            data.WriteUShort(1);
            data.WriteUShort(count);

            return Comm.Execute(data, true);
      }
      public virtual int SetStatisticsPulsingSampleCount(ushort count)
      {
            AEBusCmdData data = new AEBusCmdData(0x76);

            // 0x4b is the same value as 0x4B; the case of a hex digit does not change the
            // constant.
            data.SubCommand = 0x4b;
            data.WriteUShort(2);
            data.WriteUShort(count);

            return Comm.Execute(data, true);
      }
      // Subcommand 0x4C groups fast ignition settings as a selector word followed by a 32-bit
      // unsigned value. This one-argument form always sends selector 1, the same frame as the
      // two-argument overload with a nonzero state.
      public virtual int SetFastIgnitionStartDelay(uint delay)
      {
            AEBusCmdData data = new AEBusCmdData(0x76);

            data.SubCommand = 0x4C;
            data.WriteUShort(1);
            data.WriteUInt(delay);

            return Comm.Execute(data, true);
      }
      public virtual int SetFastIgnitionStartDelay(int state, uint delay)
      {
          AEBusCmdData data = new AEBusCmdData(0x76);

          data.SubCommand = 0x4C;
          // The state is not sent as its own word; it only chooses the selector. State 0 maps to 6
          // and anything else to 1. Example: state 0 with delay 500 sends 6 then 500.
          if (state == 0)
          {
              data.WriteUShort(6);
          }
          else
          {
              data.WriteUShort(1);
          }
          data.WriteUInt(delay);

          return Comm.Execute(data, true);
      }
      // Selector 2 with a 32-bit count; this entry has no per-state overload.
      public virtual int SetFastIgnitionMaxTuningCount(uint count)
      {
            AEBusCmdData data = new AEBusCmdData(0x76);

            data.SubCommand = 0x4C;
            data.WriteUShort(2);
            data.WriteUInt(count);

            return Comm.Execute(data, true);
      }
      // Sends selector 3, the same frame the overload below sends for any nonzero state.
      public virtual int SetFastIgnitionTuningStepTime(uint time)
      {
            AEBusCmdData data = new AEBusCmdData(0x76);

            data.SubCommand = 0x4C;
            data.WriteUShort(3);
            data.WriteUInt(time);

            return Comm.Execute(data, true);
      }
      public virtual int SetFastIgnitionTuningStepTime(int state, uint time)
      {
          AEBusCmdData data = new AEBusCmdData(0x76);

          data.SubCommand = 0x4C;
          // Same pattern as SetFastIgnitionStartDelay: state 0 maps to selector 7 and anything
          // else to selector 3. Example: state 1 with time 20 sends 3 then 20.
          if (state == 0)
          {
              data.WriteUShort(7);
          }
          else
          {
              data.WriteUShort(3);
          }
          data.WriteUInt(time);

          return Comm.Execute(data, true);
      }

      // Selectors 4 and 5 carry the step minimum and maximum in separate frames. Setting both
      // bounds takes two calls, each with its own result.
      public virtual int SetFastIgnitionStepMinimum(uint minimum)
      {
            AEBusCmdData data = new AEBusCmdData(0x76);

            data.SubCommand = 0x4C;
            data.WriteUShort(4);
            data.WriteUInt(minimum);

            return Comm.Execute(data, true);
      }
      public virtual int SetFastIgnitionStepMaximum(uint maximum)
      {
            AEBusCmdData data = new AEBusCmdData(0x76);

            data.SubCommand = 0x4C;
            data.WriteUShort(5);
            data.WriteUInt(maximum);

            return Comm.Execute(data, true);
      }
      // Sends the four pulsing measurement values in one 0x4D frame with no selector word.
      public virtual int SetPulsingMeasurementDelays(ushort mode, ushort minimum, ushort maximum, ushort inflection)
      {
            AEBusCmdData data = new AEBusCmdData(0x76);

            data.SubCommand = 0x4D;

            // On the wire the order is minimum, maximum, inflection, and mode last. The parameter
            // list starts with mode, so a call site cannot be matched to the frame by argument
            // position.
            data.WriteUShort(minimum);
            data.WriteUShort(maximum);
            data.WriteUShort(inflection);
            data.WriteUShort(mode);

            return Comm.Execute(data, true);
      }
      // Subcommand 0x4E puts a code derived from state in front of the direction word.
      public virtual int SetFrequencyStepDirection(int state, ushort dir)
      {
            AEBusCmdData data = new AEBusCmdData(0x76);

            data.SubCommand = 0x4E;
            // State 1 sends 1, state 0 sends 2, and any other value sends 0. Example: state -1
            // with dir 1 sends 0 then 1. This mapping differs from the 0x4C, 0x59 and 0x5D
            // setters, so state codes cannot be carried from one subcommand to another.
            if (state == 1)
            {
                  data.WriteUShort(1);
            }
            else if (state == 0)
            {
                  data.WriteUShort(2);
            }
            else
            {
                  data.WriteUShort(0);
            }
            data.WriteUShort(dir);

            return Comm.Execute(data, true);
      }
      // Subcommand 0x51 takes the mode word alone.
      public virtual int SetGammaAverageMaskMode(ushort mode)
      {
            AEBusCmdData data = new AEBusCmdData(0x76);

            data.SubCommand = 0x51;
            data.WriteUShort(mode);

            return Comm.Execute(data, true);
      }
      // Selector 1 is followed by the minimum and then the maximum, both as 32-bit unsigned
      // values, in one frame.
      public virtual int SetSweepSkipFrequencyRange(uint minimum, uint maximum)
      {
            AEBusCmdData data = new AEBusCmdData(0x76);

            data.SubCommand = 0x53;
            data.WriteUShort(1);
            data.WriteUInt(minimum);
            data.WriteUInt(maximum);

            return Comm.Execute(data, true);
      }
      // Subcommand 0x56 takes the mode word alone.
      public virtual int SetStatisticsAcquisitionMode(ushort mode)
      {
            AEBusCmdData data = new AEBusCmdData(0x76);

            data.SubCommand = 0x56;
            data.WriteUShort(mode);

            return Comm.Execute(data, true);
      }
      // Subcommand 0x57 uses selector 0 for the boost time and selector 1 for the boost voltage;
      // both values are 16-bit.
      public virtual int SetPulseBoostTime(ushort time)
      {
            AEBusCmdData data = new AEBusCmdData(0x76);

            data.SubCommand = 0x57;
            data.WriteUShort(0);
            data.WriteUShort(time);

            return Comm.Execute(data, true);
      }
      public virtual int SetPulseBoostVoltage(ushort voltage)
      {
            AEBusCmdData data = new AEBusCmdData(0x76);

            data.SubCommand = 0x57;
            data.WriteUShort(1);
            data.WriteUShort(voltage);
            return Comm.Execute(data, true);
      }
      // Subcommand 0x59 uses a header of two single bytes instead of a 16-bit selector word: an
      // index byte for the parameter, then a state byte, then a 32-bit value.
      public virtual int SetModelBasedTuningMode(int state, uint mode)
      {
            AEBusCmdData data = new AEBusCmdData(0x76);

            data.SubCommand = 0x59;
            // Index 0 is used here; the other 0x59 setters use indices 1 to 6 and 10 to 12.
            data.WriteByte(0);
            // State 0 sends byte 2, and every nonzero state sends byte 0. Example: state 1 with
            // mode 3 sends bytes 0 and 0 and then 3 as a 32-bit value; state 0 sends bytes 0 and 2
            // and then 3.
            if (state == 0)
            {
                data.WriteByte(2);
            }
            else
            {
                data.WriteByte(0);
            }

            data.WriteUInt(mode);

            return Comm.Execute(data, true);
      }
       // Index 1 in the 0x59 header; the state byte rule and the value layout match
       // SetModelBasedTuningMode.
       public virtual int SetModelBasedReferenceAngle(int state, uint angle)
      {
            AEBusCmdData data = new AEBusCmdData(0x76);

            data.SubCommand = 0x59;
            data.WriteByte(1);
            if (state == 0)
            {
                data.WriteByte(2);
            }
            else
            {
                data.WriteByte(0);
            }
            data.WriteUInt(angle);

            return Comm.Execute(data, true);
      }
      // Index 2, with an unsigned 32-bit coefficient after the state byte.
      public virtual int SetModelBasedLoopCoefficient(int state, uint coefficient)
      {
            AEBusCmdData data = new AEBusCmdData(0x76);

            data.SubCommand = 0x59;
            data.WriteByte(2);
            if (state == 0)
            {
                data.WriteByte(2);
            }
            else
            {
                data.WriteByte(0);
            }
            data.WriteUInt(coefficient);

            return Comm.Execute(data, true);
      }
      // Index 3; the angle is signed and written with WriteInt, so a negative angle goes out as a
      // signed 32-bit value, unlike the unsigned entries of this subcommand.
      public virtual int SetModelBasedDetuneAngle(int state, int angle)
      {
            AEBusCmdData data = new AEBusCmdData(0x76);

            data.SubCommand = 0x59;
            data.WriteByte(3);
            if (state == 0)
            {
                data.WriteByte(2);
            }
            else
            {
                data.WriteByte(0);
            }
            data.WriteInt(angle);

            return Comm.Execute(data, true);
      }
      // Index 4 with an unsigned 32-bit threshold.
      public virtual int SetModelBasedInitialGammaThreshold(int state, uint threshold)
      {
            AEBusCmdData data = new AEBusCmdData(0x76);

            data.SubCommand = 0x59;
            data.WriteByte(4);
            if (state == 0)
            {
                data.WriteByte(2);
            }
            else
            {
                data.WriteByte(0);
            }
            data.WriteUInt(threshold);

            return Comm.Execute(data, true);
      }
      // Index 5 carries the steady state threshold, and the next method sends its timeout under
      // index 6.
      public virtual int SetModelBasedSteadyStateGammaThreshold(int state, uint threshold)
      {
            AEBusCmdData data = new AEBusCmdData(0x76);

            data.SubCommand = 0x59;
            data.WriteByte(5);
            if (state == 0)
            {
                data.WriteByte(2);
            }
            else
            {
                data.WriteByte(0);
            }
            data.WriteUInt(threshold);

            return Comm.Execute(data, true);
      }
      public virtual int SetModelBasedSteadyStateGammaThresholdTimeout(int state, uint timeout)
      {
            AEBusCmdData data = new AEBusCmdData(0x76);

            data.SubCommand = 0x59;
            data.WriteByte(6);
            if (state == 0)
            {
                data.WriteByte(2);
            }
            else
            {
                data.WriteByte(0);
            }
            data.WriteUInt(timeout);

            return Comm.Execute(data, true);
      }
      // Index 10 with an unsigned 32-bit point.
      public virtual int SetGammaReferencePoint(int state, uint point)
      {
            AEBusCmdData data = new AEBusCmdData(0x76);

            data.SubCommand = 0x59;
            data.WriteByte(10);
            if (state == 0)
            {
                data.WriteByte(2);
            }
            else
            {
                data.WriteByte(0);
            }
            data.WriteUInt(point);

            return Comm.Execute(data, true);
      }
      // Indices 11 and 12 carry the real and imaginary parts as signed 32-bit values in separate
      // frames. Changing both parts takes two calls.
      public virtual int SetGammaReferenceReal(int state, int reference)
      {
            AEBusCmdData data = new AEBusCmdData(0x76);

            data.SubCommand = 0x59;
            data.WriteByte(11);
            if (state == 0)
            {
                data.WriteByte(2);
            }
            else
            {
                data.WriteByte(0);
            }
            data.WriteInt(reference);

            return Comm.Execute(data, true);
      }
      public virtual int SetGammaReferenceImaginary(int state, int reference)
      {
            AEBusCmdData data = new AEBusCmdData(0x76);

            data.SubCommand = 0x59;
            data.WriteByte(12);
            if (state == 0)
            {
                data.WriteByte(2);
            }
            else
            {
                data.WriteByte(0);
            }
            data.WriteInt(reference);

            return Comm.Execute(data, true);
      }
      // Subcommand 0x5D writes its leading word with WriteShort. This one-argument form always
      // sends 1, the same frame as the overload with a nonzero state.
      public virtual int SetFixedFrequencyRampTime(ushort time)
      {
            AEBusCmdData data = new AEBusCmdData(0x76);

            data.SubCommand = 0x5D;
            data.WriteShort(1);
            data.WriteUShort(time);

            return Comm.Execute(data, true);
      }
      public virtual int SetFixedFrequencyRampTime(int state, ushort time)
      {
          AEBusCmdData data = new AEBusCmdData(0x76);

          data.SubCommand = 0x5D;
          // Here state 0 sends 0 and any other state sends 1, the opposite of the 0x59 state byte,
          // where 0 becomes 2.
          if (state == 0)
          {
              data.WriteShort(0);
          }
          else
          {
              data.WriteShort(1);
          }
          data.WriteUShort(time);

          return Comm.Execute(data, true);
      }
      // Subcommand 0x5E follows the same 0 or 1 state word rule as 0x5D, then the mask time.
      public virtual int SetFrequencyTuningMaskTime(int state, ushort maskTime)
      {
          AEBusCmdData data = new AEBusCmdData(0x76);

          data.SubCommand = 0x5E;
          if (state == 0)
          {
              data.WriteShort(0);
          }
          else
          {
              data.WriteShort(1);
          }
          data.WriteUShort(maskTime);

          return Comm.Execute(data, true);
      }
      // Subcommand 0x6F packs every configurable ignition field into one frame: the state word,
      // then step direction and detection threshold as 16-bit values, then step size and start
      // frequency as 32-bit values. A single field cannot be changed through this method without
      // resending the rest.
      public virtual int SetConfigurableIgnitionParameters(int state, ushort stepDirection, ushort detectionThreshold, uint stepSize, uint startFrequency)
      {
            AEBusCmdData data = new AEBusCmdData(0x76);

          data.SubCommand = 0x6F;
          if (state == 0)
          {
              data.WriteShort(0);
          }
          else
          {
              data.WriteShort(1);
          }
          data.WriteUShort(stepDirection);
            data.WriteUShort(detectionThreshold);
            data.WriteUInt(stepSize);
            data.WriteUInt(startFrequency);

            return Comm.Execute(data, true);
      }
      // On subcommand 0x72, selector 1 takes a 32-bit frequency, while selector 2 in
      // SetPulsingModulationDutyCycle takes a 16-bit duty cycle, so the payload length depends on
      // the selector.
      public virtual int SetPulsingModulationFrequency(uint frequency)
      {
            AEBusCmdData data = new AEBusCmdData(0x76);

            data.SubCommand = 0x72;
            data.WriteUShort(1);
            data.WriteUInt(frequency);

            return Comm.Execute(data, true);
      }
      // Subcommand 0x70 takes the mode word alone, with no selector.
      public virtual int SetTuningDelayMode(ushort mode)
      {
            AEBusCmdData data = new AEBusCmdData(0x76);

            data.SubCommand = 0x70;
            data.WriteUShort(mode);

            return Comm.Execute(data, true);
      }
      public virtual int SetPulsingModulationDutyCycle(ushort dutyCycle)
      {
            AEBusCmdData data = new AEBusCmdData(0x76);

            data.SubCommand = 0x72;
            data.WriteUShort(2);
            data.WriteUShort(dutyCycle);

            return Comm.Execute(data, true);
      }
      // Subcommand 0x75 with selector 1 followed by the time.
      public virtual int SetSetpointChangeMaskTime(ushort time)
      {
            AEBusCmdData data = new AEBusCmdData(0x76);

            data.SubCommand = 0x75;
            data.WriteUShort(1);
            data.WriteUShort(time);

            return Comm.Execute(data, true);
      }
      // Forwards to SetInternalDataLoggingCaptureModeCustomer and returns its result. Because that
      // method is virtual, overriding it also changes what this method sends.
      public virtual int SetInternalLoggingCaptureMode(uint mode)
      {
          return SetInternalDataLoggingCaptureModeCustomer(mode);
      }
      // Subcommand 0x78 uses selector 0 for capture mode, 1 for time base and 2 for reset, and
      // every entry carries a 32-bit value.
      public virtual int SetInternalDataLoggingCaptureModeCustomer(uint mode)
      {
            AEBusCmdData data = new AEBusCmdData(0x76);

            data.SubCommand = 0x78;
            data.WriteUShort(0);
            data.WriteUInt(mode);

            return Comm.Execute(data, true);
      }
      public virtual int SetInternalDataLoggingTimeBaseCustomer(uint timeBase)
      {
            AEBusCmdData data = new AEBusCmdData(0x76);

            data.SubCommand = 0x78;
            data.WriteUShort(1);
            data.WriteUInt(timeBase);

            return Comm.Execute(data, true);
      }
      public virtual int ResetInternalDataLogCustomer()
      {
            AEBusCmdData data = new AEBusCmdData(0x76);

            data.SubCommand = 0x78;
            data.WriteUShort(2);
            // The reset still writes a 32-bit zero, keeping the selector-plus-uint layout of the
            // other 0x78 writes.
            data.WriteUInt(0);

            return Comm.Execute(data, true);
      }
      // Subcommand 0x7B is sent with a single zero word as its whole payload.
      public virtual int ResetFaultLog()
      {
            AEBusCmdData data = new AEBusCmdData(0x76);

            data.SubCommand = 0x7B;
            data.WriteUShort(0);

            return Comm.Execute(data, true);
      }
    }
}
