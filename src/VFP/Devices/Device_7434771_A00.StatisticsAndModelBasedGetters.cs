/*
 * Reads statistics, fast-ignition, pulsing, frequency-tuning, model-based tuning, checksum and
 * SyncTech settings from the generator, one query per method, as part of the device class. Each
 * method builds an AEBusCmdData for command 0xF8 and picks the query with SubCommand. Many also
 * add a selector word or bytes that choose which value, or which state's value, is wanted. The
 * request goes out through Comm.Execute, and a nonzero status is returned at once without decoding
 * anything. A zero status means the reply bytes in ReceivedData are decoded at fixed offsets into
 * the ref or out parameters; the methods share no state beyond Comm and need no particular call
 * order.
 */
using AECommLibrary;
using System;
using VFP.Forms;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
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
using VFP.Forms.Main.Info;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.EEPROM;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Main.Readout;
using VFP.Forms.FastDAQ;
using VFP.Forms.Main.Input;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.Main;
using VFP.Forms.Statistics;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.EEPROM;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.SmithChart;
using System.Windows.Forms;
using System.Threading;
using Microsoft.Win32;



namespace VFP.Devices
{
   internal partial class Device_7434771_A00 : AEDevice,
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
      VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryMode,
      VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
      VFP.Forms.Configuration.Limits.IPowerLimits,
      VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
      VFP.Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode,
      VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode,
      VFP.Forms.Configuration.RTC.IRealTimeClock,
      VFP.Forms.Configuration.Recipe.IRecipe,
      VFP.Forms.Configuration.IEditRecipeDualPulsing,
      VFP.Forms.Configuration.IEditRecipe,
      VFP.Forms.Configuration.PIN.IPINReadOnly,
      VFP.Forms.Configuration.ArcManagement.IArcConfiguration,
      VFP.Forms.Configuration.ArcManagement.IArcStatus,
      VFP.Forms.Configuration.CEX.ICexControl,
      VFP.Forms.Configuration.IMD.IIMDControl,
      VFP.Forms.Configuration.Pulsing.IPulsingMode,
      VFP.Forms.Configuration.Pulsing.IPulsingParametersSimultaneousSend,
      VFP.Forms.Configuration.Pulsing.IPulsingParameters,
      VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
      VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing,
      VFP.Forms.Configuration.Pulsing.IPulsingOutput,
      VFP.Forms.Configuration.Pulsing.IPulsingRamp,
      VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays,
      VFP.Forms.Configuration.Pulsing.IPulsingCapabilities,
      VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
      VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
      VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
      VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing,
      VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
      VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds,
      VFP.Forms.Configuration.Frequency.IFastIgnitionTuning,
      VFP.Forms.Configuration.Frequency.IFastIgnition,
      VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,
      VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
      VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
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
      VFP.Forms.Configuration.Frequency.IFrequencyTuningMode,
      VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing,
      VFP.Forms.Configuration.Frequency.ISweepParametersFreqStepDirectionMultiLevelPulsing,
      VFP.Forms.Configuration.Frequency.IFrequencySkip,
      VFP.Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
      VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing,
      VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig,
      VFP.Forms.Configuration.UserCard.IUserCardLowScale,
      VFP.Forms.Configuration.UserCard.IUserCardConfiguration,
      VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated,
      VFP.Forms.Configuration.General.ISetpointChangeMaskTime,
      VFP.Forms.Configuration.General.IUnlockedFaultLatchState,
      VFP.Forms.Configuration.ConfigFile.IDeviceConfig,
      VFP.Forms.Configuration.SyncTech.ISyncTech,
      VFP.Forms.SmithChart.ISmithChart,
      VFP.Forms.Logging.ILogging,
      VFP.Forms.Monitor.IMonitor,
      VFP.Forms.Statistics.IStatisticsDisplay,
      VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
      VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode,
      VFP.Forms.FastDAQ.IFastDAQ,
      VFP.Forms.Technical.PIN.IPINEdit,
      VFP.Forms.Technical.ControlLoop.ILoopOperation,
      VFP.Forms.Technical.ControlLoop.IDACSlider,
      VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
      VFP.Forms.Technical.SPIBusADCData.IMainBoostADC,
      VFP.Forms.Technical.SPIBusADCData.IBuckADC,
      VFP.Forms.Technical.SPIBusADCData.IRFControlADC,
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
      VFP.Forms.Technical.Thermistor.IRFControlThermistor,
      VFP.Forms.Technical.DMA.IRegisterEditor,
      VFP.Forms.Technical.DMA.IDCSectionFPGA,
      VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState,
      VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV,
      VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
      VFP.Forms.Technical.Fan.IFanOperation4,
      VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand,
      VFP.Forms.Technical.Fan.IFanAirFlow,
      VFP.Forms.Technical.LEDPanel.ILEDPanel,
      VFP.Forms.Technical.DCSection.IACLine3Phase,
      VFP.Forms.Technical.DCSection.IDCVoltageCurrent,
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
      VFP.Forms.ConfigFileEditor.IConfigFile,
      VFP.Forms.EasyButton.IEasyButtonConfigFile,
      VFP.Forms.EasyButton.IEasyButton,
      VFP.Forms.AutoRun.IAutoRunDualPulsing,
      VFP.Forms.AutoRun.IAutoRun
   {
      #region IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow commands

      // Sends subcommand 0x47 with no selector and returns the first two reply bytes as an
      // unsigned 16-bit count. Because count is ref, a failed Execute leaves the caller's previous
      // value in place, so the returned status is the only failure signal.
      public virtual Int32 GetStatisticsPulseFreqDutySampleCount(ref UInt16 count)
      {
         AEBusCmdData txdat = new AEBusCmdData(0xF8);
         txdat.SubCommand = 0x47;
         // The reply is read back from the same txdat object that was sent, so the request object
         // also carries the response after Execute returns.
         int status = Comm.Execute(txdat, true);

         // Decoding is skipped on any nonzero status, so ReceivedData is only read after a
         // successful exchange.
         if (status != 0) { return status; }

         // BitConverter reads in the machine's byte order, so on a little-endian PC reply bytes
         // 0x10 0x00 give a count of 16.
         count = BitConverter.ToUInt16(txdat.ReceivedData, 0);

         return status;
      }

      #endregion

      #region IUserCardLowScale commands

      // Unlike the ref getters, lowScale is out and is set to 0 before the query, so a caller sees
      // 0 whenever the status is nonzero.
      public virtual Int32 GetUserCardLowScale(out UInt16 lowScale)
      {
         lowScale = 0;

         AEBusCmdData txdat = new AEBusCmdData(0xF8);
         txdat.SubCommand = 0x48;
         int status = Comm.Execute(txdat, true);

         if (status != 0) { return status; }

         lowScale = BitConverter.ToUInt16(txdat.ReceivedData, 0);

         return status;
      }

      #endregion

      #region Statistic commands
      // Subcommand 0x49 is shared with the two mask-time getters below. Selector 0 asks for the
      // mask mode, while those getters send selectors 1 to 8 to ask for mask times.
      public virtual Int32 GetStatisticsPulseMaskMode(ref UInt16 mode)
      {
         AEBusCmdData txdat = new AEBusCmdData(0xF8);
         txdat.SubCommand = 0x49;
         txdat.WriteUShort(0);
         int status = Comm.Execute(txdat, true);

         if (status != 0) { return status; }

         mode = BitConverter.ToUInt16(txdat.ReceivedData, 0);

         return status;
      }
      // Maps the state and pulsing mode to one of four odd selectors for subcommand 0x49. ON with
      // FAST gives 1, ON with any other mode gives 5, any non-ON state with FAST gives 3, and any
      // non-ON state with another mode gives 7. GetActualStatisticsPulseMaskTime uses the next
      // even number for each case, so requested and actual selectors for the same case differ by
      // one.
      public virtual Int32 GetRequestedStatisticsPulseMaskTime(ref UInt16 time, Int32 state, Int32 mode)
      {
         AEBusCmdData txdat = new AEBusCmdData(0xF8);
         txdat.SubCommand = 0x49;
         // Any state value other than ON, including unrecognised ones, falls through to the
         // OFF-side selectors 3 and 7.
         if (state == (Int32)AEComponents.State.ON)
         {
            if (mode == (Int32)AEComponents.PulsingMode.FAST)
            {
               txdat.WriteUShort(1);
            }
            else
            {
               txdat.WriteUShort(5);
            }
         }
         else
         {
            if (mode == (Int32)AEComponents.PulsingMode.FAST)
            {
               txdat.WriteUShort(3);
            }
            else
            {
               txdat.WriteUShort(7);
            }
         }

         int status = Comm.Execute(txdat, true);

         if (status != 0) { return status; }

         time = BitConverter.ToUInt16(txdat.ReceivedData, 0);

         return status;
      }

      // Uses the same mapping as the requested getter but with even selectors. ON and FAST gives
      // 2, ON and another mode gives 6, non-ON and FAST gives 4, and non-ON and another mode gives
      // 8; for example state OFF with a non-FAST mode sends 8.
      public virtual Int32 GetActualStatisticsPulseMaskTime(ref UInt16 time, Int32 state, Int32 mode)
      {
         AEBusCmdData txdat = new AEBusCmdData(0xF8);
         txdat.SubCommand = 0x49;
         if (state == (Int32)AEComponents.State.ON)
         {
            if (mode == (Int32)AEComponents.PulsingMode.FAST)
            {
               txdat.WriteUShort(2);
            }
            else
            {
               txdat.WriteUShort(6);
            }
         }
         else
         {
            if (mode == (Int32)AEComponents.PulsingMode.FAST)
            {
               txdat.WriteUShort(4);
            }
            else
            {
               txdat.WriteUShort(8);
            }
         }

         int status = Comm.Execute(txdat, true);

         if (status != 0) { return status; }

         time = BitConverter.ToUInt16(txdat.ReceivedData, 0);

         return status;
      }


      // Reads the statistics sample rate with subcommand 0x4A and selector 1, decoding the first
      // two reply bytes.
      public virtual Int32 GetStatisticsSampleRate(ref UInt16 rate)
      {
         AEBusCmdData txdat = new AEBusCmdData(0xF8);
         txdat.SubCommand = 0x4A;
         txdat.WriteUShort((UInt16)1);
         int status = Comm.Execute(txdat, true);

         if (status != 0) { return status; }

         rate = BitConverter.ToUInt16(txdat.ReceivedData, 0);

         return status;
      }

      // Subcommand 0x4B returns a different count for each selector. This method sends 1, while
      // GetStatisticsPulsingSampleCount sends 2 on the same subcommand.
      public virtual Int32 GetStatisticsSampleCount(ref UInt16 count)
      {
         AEBusCmdData txdat = new AEBusCmdData(0xF8);
         txdat.SubCommand = 0x4B;
         txdat.WriteUShort((UInt16)1);
         int status = Comm.Execute(txdat, true);

         if (status != 0) { return status; }

         count = BitConverter.ToUInt16(txdat.ReceivedData, 0);

         return status;
      }

      // Makes the same request as GetStatisticsSampleCount except for selector 2, which picks the
      // pulsing sample count.
      public virtual Int32 GetStatisticsPulsingSampleCount(ref UInt16 count)
      {
         AEBusCmdData txdat = new AEBusCmdData(0xF8);
         txdat.SubCommand = 0x4B;
         txdat.WriteUShort((UInt16)2);
         int status = Comm.Execute(txdat, true);

         if (status != 0) { return status; }

         count = BitConverter.ToUInt16(txdat.ReceivedData, 0);

         return status;
      }
      #endregion

      #region Fast Ignition

      // Subcommand 0x4C serves all five fast-ignition getters below. The 16-bit selector 1 to 5
      // picks start delay, max tuning count, step time, step minimum and step maximum, and each
      // reply is read as a 32-bit unsigned value from bytes 0 to 3.
      public virtual Int32 GetFastIgnitionStartDelay(ref UInt32 delay)
      {
         AEBusCmdData txdat = new AEBusCmdData(0xF8);
         txdat.SubCommand = 0x4C;
         txdat.WriteUShort(1);
         int status = Comm.Execute(txdat, true);

         if (status != 0) { return status; }

         delay = BitConverter.ToUInt32(txdat.ReceivedData, 0);

         return status;
      }

      // Selector 2 on subcommand 0x4C; the count is the first four reply bytes as an unsigned
      // 32-bit value.
      public virtual Int32 GetFastIgnitionMaxTuningCount(ref UInt32 count)
      {
         AEBusCmdData txdat = new AEBusCmdData(0xF8);
         txdat.SubCommand = 0x4C;
         txdat.WriteUShort(2);
         int status = Comm.Execute(txdat, true);

         if (status != 0) { return status; }

         count = BitConverter.ToUInt32(txdat.ReceivedData, 0);

         return status;
      }

      // Selector 3 on subcommand 0x4C; the step time is decoded as an unsigned 32-bit value with
      // no unit conversion here.
      public virtual Int32 GetFastIgnitionTuningStepTime(ref UInt32 time)
      {
         AEBusCmdData txdat = new AEBusCmdData(0xF8);
         txdat.SubCommand = 0x4C;
         txdat.WriteUShort(3);
         int status = Comm.Execute(txdat, true);

         if (status != 0) { return status; }

         time = BitConverter.ToUInt32(txdat.ReceivedData, 0);

         return status;
      }

      // Selector 4 returns the lower step bound that pairs with the maximum from selector 5; the
      // two bounds come from separate queries.
      public virtual Int32 GetFastIgnitionStepMinimum(ref UInt32 minimum)
      {
         AEBusCmdData txdat = new AEBusCmdData(0xF8);
         txdat.SubCommand = 0x4C;
         txdat.WriteUShort(4);
         int status = Comm.Execute(txdat, true);

         if (status != 0) { return status; }

         minimum = BitConverter.ToUInt32(txdat.ReceivedData, 0);

         return status;
      }

      // Selector 5 on subcommand 0x4C; on failure maximum keeps the caller's previous value
      // because it is ref.
      public virtual Int32 GetFastIgnitionStepMaximum(ref UInt32 maximum)
      {
         AEBusCmdData txdat = new AEBusCmdData(0xF8);
         txdat.SubCommand = 0x4C;
         txdat.WriteUShort(5);
         int status = Comm.Execute(txdat, true);

         if (status != 0) { return status; }

         maximum = BitConverter.ToUInt32(txdat.ReceivedData, 0);

         return status;
      }

      #endregion

      #region Pulsing

      // Returns three 16-bit values packed back to back in one reply: bytes 0-1 are the minimum,
      // 2-3 the maximum and 4-5 the inflection, so the reply must hold at least six bytes. All
      // three outputs are zeroed first, so a failed query yields 0, 0, 0.
      public virtual Int32 GetPulsingMeasurementDelays(out UInt16 minimum, out UInt16 maximum, out UInt16 inflection)
      {
         minimum = 0;
         maximum = 0;
         inflection = 0;

         AEBusCmdData txdat = new AEBusCmdData(0xF8);
         txdat.SubCommand = 0x4D;
         int status = Comm.Execute(txdat, true);

         if (status != 0) { return status; }

         minimum = BitConverter.ToUInt16(txdat.ReceivedData, 0);
         maximum = BitConverter.ToUInt16(txdat.ReceivedData, 2);
         inflection = BitConverter.ToUInt16(txdat.ReceivedData, 4);

         return status;
      }
      #endregion

      #region frequency step

      // Builds a three-way selector for subcommand 0x4E: ON sends 1, OFF sends 2, and any other
      // state value sends 0. This differs from the mask-time getters, which treat every non-ON
      // state as OFF.
      public virtual Int32 GetFrequencyStepDirection(Int32 state, ref UInt16 dir)
      {
         AEBusCmdData txdat = new AEBusCmdData(0xF8);
         txdat.SubCommand = 0x4E;

         if (state == (Int32)AEComponents.State.ON)
         {
            txdat.WriteUShort(1);
         }
         else if (state == (Int32)AEComponents.State.OFF)
         {
            txdat.WriteUShort(2);
         }
         else
         {
            txdat.WriteUShort(0);
         }

         int status = Comm.Execute(txdat, true);

         if (status != 0) { return status; }

         dir = BitConverter.ToUInt16(txdat.ReceivedData, 0);

         return status;
      }
      #endregion

      #region Sweep/ Skip Frequency Ranges
      // Sends selector 1 on subcommand 0x53 and reads two 32-bit values, minimum from bytes 0-3
      // and maximum from bytes 4-7. On failure both ref arguments keep their previous values.
      public virtual Int32 GetSweepSkipFrequencyRange(ref UInt32 minimum, ref UInt32 maximum)
      {
         AEBusCmdData txdat = new AEBusCmdData(0xF8);
         txdat.SubCommand = 0x53;
         txdat.WriteUShort(1);
         int status = Comm.Execute(txdat, true);

         if (status != 0) { return status; }

         minimum = BitConverter.ToUInt32(txdat.ReceivedData, 0);
         maximum = BitConverter.ToUInt32(txdat.ReceivedData, 4);

         return status;
      }
      #endregion

      // Subcommand 0x56 takes no selector; the mode is the first two reply bytes.
      public virtual Int32 GetStatisticsAcquisitionMode(ref UInt16 mode)
      {
         AEBusCmdData txdat = new AEBusCmdData(0xF8);
         txdat.SubCommand = 0x56;
         int status = Comm.Execute(txdat, true);

         if (status != 0) { return status; }

         mode = BitConverter.ToUInt16(txdat.ReceivedData, 0);

         return status;
      }
      // The caller's externalReg is forwarded unchanged as the 16-bit selector, so the value the
      // caller picks decides what the device reports. num is zeroed first and stays 0 on failure.
      public virtual Int32 GetUserCardNumberExternalFeedbackInputs(ushort externalReg, out UInt32 num)
      {
         num = 0;

         AEBusCmdData txdat = new AEBusCmdData(0xF8);
         txdat.SubCommand = 0x58;
         txdat.WriteUShort(externalReg);
         int status = Comm.Execute(txdat, true);

         if (status != 0) { return status; }

         num = BitConverter.ToUInt32(txdat.ReceivedData, 0);

         return status;
      }

      // Model-based queries on subcommand 0x59 send two single bytes instead of a 16-bit word. The
      // first byte picks the parameter (0 here, then 1, 2, 3, 4, 10, 11 and 12 in the getters
      // below), and the second is 2 for state OFF and 0 for every other state; for example
      // GetModelBasedReferenceAngle with state OFF sends bytes 1 and 2.
      public virtual Int32 GetModelBasedTuningMode(Int32 state, ref UInt32 mode)
      {
         AEBusCmdData txdat = new AEBusCmdData(0xF8);
         txdat.SubCommand = 0x59;
         txdat.WriteByte(0);
         // Only OFF is tested here, so ON and any unrecognised state both send 0.
         if (state == (Int32)AEComponents.State.OFF)
         {
            txdat.WriteByte(2);
         }
         else
         {
            txdat.WriteByte(0);
         }

         int status = Comm.Execute(txdat, true);

         if (status != 0) { return status; }

         mode = BitConverter.ToUInt32(txdat.ReceivedData, 0);

         return status;
      }

      // Parameter byte 1 on subcommand 0x59; the angle is read as an unsigned 32-bit value.
      public virtual Int32 GetModelBasedReferenceAngle(Int32 state, ref UInt32 angle)
      {
         AEBusCmdData txdat = new AEBusCmdData(0xF8);
         txdat.SubCommand = 0x59;
         txdat.WriteByte(1);
         if (state == (Int32)AEComponents.State.OFF)
         {
            txdat.WriteByte(2);
         }
         else
         {
            txdat.WriteByte(0);
         }

         int status = Comm.Execute(txdat, true);

         if (status != 0) { return status; }

         angle = BitConverter.ToUInt32(txdat.ReceivedData, 0);

         return status;
      }

      // Parameter byte 2; the coefficient is returned as the raw unsigned 32-bit reply with no
      // scaling applied here.
      public virtual Int32 GetModelBasedLoopCoefficient(Int32 state, ref UInt32 coefficient)
      {
         AEBusCmdData txdat = new AEBusCmdData(0xF8);
         txdat.SubCommand = 0x59;
         txdat.WriteByte(2);
         if (state == (Int32)AEComponents.State.OFF)
         {
            txdat.WriteByte(2);
         }
         else
         {
            txdat.WriteByte(0);
         }

         int status = Comm.Execute(txdat, true);

         if (status != 0) { return status; }

         coefficient = BitConverter.ToUInt32(txdat.ReceivedData, 0);

         return status;
      }

      // Parameter byte 3. Unlike the neighbouring getters the reply is decoded as a signed Int32,
      // so reply bytes FF FF FF FF on a little-endian PC give -1 rather than 4294967295.
      public virtual Int32 GetModelBasedDetuneAngle(Int32 state, ref Int32 angle)
      {
         AEBusCmdData txdat = new AEBusCmdData(0xF8);
         txdat.SubCommand = 0x59;
         txdat.WriteByte(3);
         if (state == (Int32)AEComponents.State.OFF)
         {
            txdat.WriteByte(2);
         }
         else
         {
            txdat.WriteByte(0);
         }

         int status = Comm.Execute(txdat, true);

         if (status != 0) { return status; }

         angle = BitConverter.ToInt32(txdat.ReceivedData, 0);

         return status;
      }

      // Parameter byte 4; the threshold is decoded as an unsigned 32-bit value.
      public virtual Int32 GetModelBasedInitialGammaThreshold(Int32 state, ref UInt32 threshold)
      {
         AEBusCmdData txdat = new AEBusCmdData(0xF8);
         txdat.SubCommand = 0x59;
         txdat.WriteByte(4);
         if (state == (Int32)AEComponents.State.OFF)
         {
            txdat.WriteByte(2);
         }
         else
         {
            txdat.WriteByte(0);
         }

         int status = Comm.Execute(txdat, true);

         if (status != 0) { return status; }

         threshold = BitConverter.ToUInt32(txdat.ReceivedData, 0);

         return status;
      }

      // Parameter byte 10 selects the gamma reference point, and the result is decoded as an
      // unsigned 32-bit value.
      public virtual Int32 GetGammaReferencePoint(Int32 state, ref UInt32 point)
      {
         AEBusCmdData txdat = new AEBusCmdData(0xF8);
         txdat.SubCommand = 0x59;
         txdat.WriteByte(10);
         if (state == (Int32)AEComponents.State.OFF)
         {
            txdat.WriteByte(2);
         }
         else
         {
            txdat.WriteByte(0);
         }

         int status = Comm.Execute(txdat, true);

         if (status != 0) { return status; }

         point = BitConverter.ToUInt32(txdat.ReceivedData, 0);

         return status;
      }

      // Parameter byte 11 returns the real part as a signed Int32, and GetGammaReferenceImaginary
      // uses byte 12 for the imaginary part. The two parts come from separate queries, so a device
      // update between the calls can give parts from different moments.
      public virtual Int32 GetGammaReferenceReal(Int32 state, ref Int32 reference)
      {
         AEBusCmdData txdat = new AEBusCmdData(0xF8);
         txdat.SubCommand = 0x59;
         txdat.WriteByte(11);
         if (state == (Int32)AEComponents.State.OFF)
         {
            txdat.WriteByte(2);
         }
         else
         {
            txdat.WriteByte(0);
         }

         int status = Comm.Execute(txdat, true);

         if (status != 0) { return status; }

         reference = BitConverter.ToInt32(txdat.ReceivedData, 0);

         return status;
      }

      // Parameter byte 12, decoded as a signed 32-bit value like the real part.
      public virtual Int32 GetGammaReferenceImaginary(Int32 state, ref Int32 reference)
      {
         AEBusCmdData txdat = new AEBusCmdData(0xF8);
         txdat.SubCommand = 0x59;
         txdat.WriteByte(12);
         if (state == (Int32)AEComponents.State.OFF)
         {
            txdat.WriteByte(2);
         }
         else
         {
            txdat.WriteByte(0);
         }

         int status = Comm.Execute(txdat, true);

         if (status != 0) { return status; }

         reference = BitConverter.ToInt32(txdat.ReceivedData, 0);

         return status;
      }

      // Subcommand 0x5D takes a signed 16-bit selector written with WriteShort: 0 for OFF and 1
      // for every other state.
      public virtual Int32 GetFixedFrequencyRampTime(Int32 state, ref UInt16 time)
      {
         AEBusCmdData txdat = new AEBusCmdData(0xF8);
         txdat.SubCommand = 0x5D;
         if (state == (Int32)AEComponents.State.OFF)
         {
            txdat.WriteShort(0);
         }
         else
         {
            txdat.WriteShort(1);
         }

         int status = Comm.Execute(txdat, true);

         if (status != 0) { return status; }

         time = BitConverter.ToUInt16(txdat.ReceivedData, 0);

         return status;
      }

      // Subcommand 0x5E encodes both state and requested-versus-actual in one selector. Requested
      // sends 0 for OFF and 2 otherwise, and actual sends 1 for OFF and 3 otherwise, so the low
      // bit marks actual and bit value 2 marks the non-OFF state.
      public virtual Int32 GetRequestedTuningMaskTime(Int32 state, ref UInt16 maskTime)
      {
         AEBusCmdData txdat = new AEBusCmdData(0xF8);
         txdat.SubCommand = 0x5E;
         if (state == (Int32)AEComponents.State.OFF)
         {
            txdat.WriteShort(0);
         }
         else
         {
            txdat.WriteShort(2);
         }

         int status = Comm.Execute(txdat, true);

         if (status != 0) { return status; }

         maskTime = BitConverter.ToUInt16(txdat.ReceivedData, 0);

         return status;
      }

      // Actual counterpart of GetRequestedTuningMaskTime: OFF sends 1 and any other state sends 3.
      public virtual Int32 GetActualTuningMaskTime(Int32 state, ref UInt16 maskTime)
      {
         AEBusCmdData txdat = new AEBusCmdData(0xF8);
         txdat.SubCommand = 0x5E;
         if (state == (Int32)AEComponents.State.OFF)
         {
            txdat.WriteShort(1);
         }
         else
         {
            txdat.WriteShort(3);
         }

         int status = Comm.Execute(txdat, true);

         if (status != 0) { return status; }

         maskTime = BitConverter.ToUInt16(txdat.ReceivedData, 0);

         return status;
      }

      // Subcommand 0x6F with selector 0 for OFF and 1 otherwise returns a 12-byte record. Step
      // direction is in bytes 0-1, detection threshold in 2-3, step size in 4-7 and start
      // frequency in 8-11, and the four ref values are assigned together only after a zero status.
      public virtual Int32 GetConfigurableIgnitionParameters(Int32 state, ref UInt16 stepDirection, ref UInt16 detectionThreshold, ref UInt32 stepSize, ref UInt32 startFrequency)
      {
         AEBusCmdData txdat = new AEBusCmdData(0xF8);
         txdat.SubCommand = 0x6F;
         if (state == (Int32)AEComponents.State.OFF)
         {
            txdat.WriteShort(0);
         }
         else
         {
            txdat.WriteShort(1);
         }

         int status = Comm.Execute(txdat, true);

         if (status != 0) { return status; }

         stepDirection = BitConverter.ToUInt16(txdat.ReceivedData, 0);
         detectionThreshold = BitConverter.ToUInt16(txdat.ReceivedData, 2);
         stepSize = BitConverter.ToUInt32(txdat.ReceivedData, 4);
         startFrequency = BitConverter.ToUInt32(txdat.ReceivedData, 8);

         return status;
      }

      // Subcommand 0x70 with no selector; mode is the first two reply bytes.
      public virtual Int32 GetTuningDelayMode(ref UInt16 mode)
      {
         AEBusCmdData txdat = new AEBusCmdData(0xF8);
         txdat.SubCommand = 0x70;
         int status = Comm.Execute(txdat, true);

         if (status != 0) { return status; }

         mode = BitConverter.ToUInt16(txdat.ReceivedData, 0);

         return status;
      }

      // Subcommand 0x75 with selector 1; the mask time is a 16-bit value from the start of the
      // reply.
      public virtual Int32 GetSetpointChangeMaskTime(ref UInt16 time)
      {
         AEBusCmdData txdat = new AEBusCmdData(0xF8);
         txdat.SubCommand = 0x75;
         txdat.WriteUShort(1);
         int status = Comm.Execute(txdat, true);

         if (status != 0) { return status; }

         time = BitConverter.ToUInt16(txdat.ReceivedData, 0);

         return status;
      }

      // Subcommand 0x7E with no selector; returns a 16-bit ramp time.
      public virtual Int32 GetPulsingRampTime(ref UInt16 time)
      {
         AEBusCmdData txdat = new AEBusCmdData(0xF8);
         txdat.SubCommand = 0x7E;
         int status = Comm.Execute(txdat, true);

         if (status != 0) { return status; }

         time = BitConverter.ToUInt16(txdat.ReceivedData, 0);

         return status;
      }

      // One query fetches both values, so the pair comes from a single reply. Frequency is a
      // 32-bit value in bytes 0-3, and duty is a 16-bit value in bytes 4-5.
      public virtual Int32 GetPulseFrequencyDutyCycleCombo(ref UInt32 frequency, ref UInt16 duty)
      {
         AEBusCmdData txdat = new AEBusCmdData(0xF8);
         txdat.SubCommand = 0x7F;
         int status = Comm.Execute(txdat, true);

         if (status != 0) { return status; }

         frequency = BitConverter.ToUInt32(txdat.ReceivedData, 0);
         duty = BitConverter.ToUInt16(txdat.ReceivedData, 4);

         return status;
      }

      // Fills checkSum with the reply to subcommand 0xE3, selector 0. The array must be non-null
      // because its Length is read first. Any array not exactly 16 bytes long is replaced by a new
      // zeroed 16-byte array, which the caller receives through ref even when the query then
      // fails.
      public virtual Int32 GetConfigCheckSum(ref byte[] checkSum)
      {
         if (checkSum.Length != 16)
         {
            checkSum = new byte[16];
         }

         AEBusCmdData txdat = new AEBusCmdData(0xF8);
         txdat.SubCommand = 0xE3;
         txdat.WriteUShort(0);
         int status = Comm.Execute(txdat, true);

         if (status != 0) { return status; }

         // Copies ReceivedDataLength bytes rather than a fixed 16, so a shorter reply leaves the
         // trailing bytes of checkSum as they were. A reply longer than the array makes Array.Copy
         // throw ArgumentException.
         Array.Copy(txdat.ReceivedData, checkSum, txdat.ReceivedDataLength);

         return status;
      }

      #region SyncTech
      // Subcommand 0x12E with selector 1 returns the auto-data enable flag. Only the first reply
      // byte is read, and Convert.ToBoolean turns any nonzero byte into true, so 0x01 and 0xFF
      // both read as enabled.
      public virtual Int32 GetSyncTechAutoDataEnabled(out Boolean enabled)
      {
         enabled = false;

         AEBusCmdData txdat = new AEBusCmdData(0xF8);
         txdat.SubCommand = 0x12E;  //302
         txdat.WriteUShort(1); // cEnableAutoDataInput                  = 0x0001;
         int status = Comm.Execute(txdat, true);

         if (status != 0) { return status; }

         enabled = Convert.ToBoolean(txdat.ReceivedData[0]);

         return status;
      }

      // Selector 2 on subcommand 0x12E returns the auto-data address as the first two reply bytes.
      // address is zeroed first, so a failed query gives 0.
      public virtual Int32 GetSyncTechAutoDataAddress(out UInt16 address)
      {
         address = 0;

         AEBusCmdData txdat = new AEBusCmdData(0xF8);
         txdat.SubCommand = 0x12E; //302
         txdat.WriteUShort(2);  //cInputAutoDataAddress                  = 0x0002;
         int status = Comm.Execute(txdat, true);

         if (status != 0) { return status; }

         address = BitConverter.ToUInt16(txdat.ReceivedData, 0);

         return status;
      }

      // Selector 3 reads the termination setting from one reply byte. As with the enable flag, any
      // nonzero byte means on, and a failed query leaves on false.
      public virtual Int32 GetSyncTechCableTermination(out Boolean on)
      {
         on = false;

         AEBusCmdData txdat = new AEBusCmdData(0xF8);
         txdat.SubCommand = 0x12E; //302
         txdat.WriteUShort(3); // cInputAutoDataTerminationControl    = 0x0003;
         int status = Comm.Execute(txdat, true);

         if (status != 0) { return status; }

         on = Convert.ToBoolean(txdat.ReceivedData[0]);

         return status;
      }
      #endregion
   }
}
