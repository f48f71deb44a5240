/*
 * Reads generator settings and diagnostics over the command bus, one request per value. Each
 * getter builds an AEBusCmdData from a command byte (0xC7 for arc settings, 0xCC for network
 * values and fault or warning text, 0xCF plus a sub-command for technical and logging data) and
 * adds any selector or argument fields. It then runs the command through Comm.Execute and decodes
 * the reply bytes into its out or ref parameters only when Execute returns Success. Any other
 * status is returned at once, so callers must check the return code before using the outputs.
 * Fault and warning texts are cached in dictionaries kept by the class, so a code stops going to
 * the device after one lookup succeeds. Apart from those caches the methods hold no state and can
 * be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using AECommLibrary;
using VFP.Forms.AutoRun;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.TuningLog;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;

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
      #region Configuration
      // Selector byte 1 after command 0xC7 picks which arc value the device returns. The first
      // four reply bytes are read as a uint in host byte order, which is little-endian on the
      // usual .NET platforms, so a reply of 10 00 00 00 gives 16.
      public virtual int GetArcEventsPerRun(out uint events)
      {
         // The out parameter must be assigned on every path. Setting it to 0 before the request
         // means a caller that ignores a failed return code reads 0, not an undefined value.
         events = 0;
         AEBusCmdData cmd = new AEBusCmdData(0xC7);
         cmd.WriteByte(1);

         // On any non-success status the method returns before reading ReceivedData, so a missing
         // or partial reply is never decoded.
         int result = Comm.Execute(cmd, true);
         if (result != (int)AEExecuteReturn.Success) return result;
         events = BitConverter.ToUInt32(cmd.ReceivedData, 0);

         return result;
      }

      // Same request as GetArcEventsPerRun but with selector 2. Both decode a four-byte unsigned
      // count.
      public virtual int GetArcEventsPerSecond(out uint events)
      {
         events = 0;
         AEBusCmdData cmd = new AEBusCmdData(0xC7);
         cmd.WriteByte(2);

         int result = Comm.Execute(cmd, true);
         if (result != (int)AEExecuteReturn.Success) return result;
         events = BitConverter.ToUInt32(cmd.ReceivedData, 0);

         return result;
      }

      // Selector 3 returns a two-byte value, and only reply bytes 0 and 1 are read, so any extra
      // bytes are ignored. For example, a reply of E8 03 decodes to 1000.
      public virtual int GetArcSuppressionTime(out ushort time)
      {
         time = 0;
         AEBusCmdData cmd = new AEBusCmdData(0xC7);
         cmd.WriteByte(3);

         int result = Comm.Execute(cmd, true);
         if (result != (int)AEExecuteReturn.Success) return result;
         time = BitConverter.ToUInt16(cmd.ReceivedData, 0);

         return result;
      }

      // Selectors 4 to 11 and 13 of command 0xC7 all follow this pattern: one selector byte goes
      // out, one ushort comes back, and the output is 0 on failure. The number reaches the caller
      // raw, with no mapping to named modes here.
      public virtual int GetArcReflectedPowerDetectionMode(out ushort mode)
      {
         mode = 0;
         AEBusCmdData cmd = new AEBusCmdData(0xC7);
         cmd.WriteByte(4);

         int result = Comm.Execute(cmd, true);
         if (result != (int)AEExecuteReturn.Success) return result;
         mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);

         return result;
      }

      public virtual int GetArcExternalInputMode(out ushort mode)
      {
         mode = 0;
         AEBusCmdData cmd = new AEBusCmdData(0xC7);
         cmd.WriteByte(5);

         int result = Comm.Execute(cmd, true);
         if (result != (int)AEExecuteReturn.Success) return result;
         mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);

         return result;
      }

      // The latch state is passed on exactly as the device reports it; nothing checks that it is
      // only 0 or 1.
      public virtual int GetArcRFPowerLatchState(out ushort state)
      {
         state = 0;
         AEBusCmdData cmd = new AEBusCmdData(0xC7);
         cmd.WriteByte(6);

         int result = Comm.Execute(cmd, true);
         if (result != (int)AEExecuteReturn.Success) return result;
         state = BitConverter.ToUInt16(cmd.ReceivedData, 0);

         return result;
      }

      public virtual int GetArcOutputSignalControl(out ushort mode)
      {
         mode = 0;
         AEBusCmdData cmd = new AEBusCmdData(0xC7);
         cmd.WriteByte(7);

         int result = Comm.Execute(cmd, true);
         if (result != (int)AEExecuteReturn.Success) return result;
         mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);

         return result;
      }

      // The times from selectors 8 and 9 are not scaled here, so any unit conversion is up to the
      // caller.
      public virtual int GetArcInitialDelayTime(out ushort time)
      {
         time = 0;
         AEBusCmdData cmd = new AEBusCmdData(0xC7);
         cmd.WriteByte(8);

         int result = Comm.Execute(cmd, true);
         if (result != (int)AEExecuteReturn.Success) return result;
         time = BitConverter.ToUInt16(cmd.ReceivedData, 0);

         return result;
      }

      public virtual int GetArcSetpointDelayTime(out ushort time)
      {
         time = 0;
         AEBusCmdData cmd = new AEBusCmdData(0xC7);
         cmd.WriteByte(9);

         int result = Comm.Execute(cmd, true);
         if (result != (int)AEExecuteReturn.Success) return result;
         time = BitConverter.ToUInt16(cmd.ReceivedData, 0);

         return result;
      }

      // The attempt count covers the full ushort range of 0 to 65535, with no bounds check.
      public virtual int GetArcNumberOfAttempts(out ushort attempts)
      {
         attempts = 0;
         AEBusCmdData cmd = new AEBusCmdData(0xC7);
         cmd.WriteByte(10);

         int result = Comm.Execute(cmd, true);
         if (result != (int)AEExecuteReturn.Success) return result;
         attempts = BitConverter.ToUInt16(cmd.ReceivedData, 0);

         return result;
      }

      public virtual int GetArcReflectionCoefficientWindow(out ushort window)
      {
         window = 0;
         AEBusCmdData cmd = new AEBusCmdData(0xC7);
         cmd.WriteByte(11);

         int result = Comm.Execute(cmd, true);
         if (result != (int)AEExecuteReturn.Success) return result;
         window = BitConverter.ToUInt16(cmd.ReceivedData, 0);

         return result;
      }

      // Selector 12 returns a four-byte counter, as selectors 1 and 2 do, so it is read with
      // ToUInt32. Reading it as a ushort would drop the upper 16 bits of the count.
      public virtual int GetCumulativeArcEvents(out uint events)
      {
         events = 0;
         AEBusCmdData cmd = new AEBusCmdData(0xC7);
         cmd.WriteByte(12);

         int result = Comm.Execute(cmd, true);
         if (result != (int)AEExecuteReturn.Success) return result;
         events = BitConverter.ToUInt32(cmd.ReceivedData, 0);

         return result;
      }

      public virtual int GetArcGammaDetectionMode(out ushort mode)
      {
         mode = 0;
         AEBusCmdData cmd = new AEBusCmdData(0xC7);
         cmd.WriteByte(13);

         int result = Comm.Execute(cmd, true);
         if (result != (int)AEExecuteReturn.Success) return result;
         mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);

         return result;
      }

      // Command 0xCC with selector 0 returns the IPv4 address as four bytes, copied in arrival
      // order, so address[0] is the first byte the device sends. The gateway, subnet mask and DNS
      // server getters use the same layout.
      public virtual int GetIPAddress(ref byte[] address)
      {
         AEBusCmdData cmd = new AEBusCmdData(0xCC);
         cmd.WriteByte(0);
         // A new four-byte array replaces the caller's array before Execute runs, so even on
         // failure the caller gets a non-null array of zeros, not its old contents.
         address = new byte[4];

         int result = Comm.Execute(cmd, true);
         if (result != (int)AEExecuteReturn.Success) return result;
         // Only the first four reply bytes are copied, and Array.Copy throws if the reply is
         // shorter than that.
         Array.Copy(cmd.ReceivedData, address, 4);

         return result;
      }

      public virtual int GetDefaultGateway(ref byte[] address)
      {
         AEBusCmdData cmd = new AEBusCmdData(0xCC);
         cmd.WriteByte(1);
         address = new byte[4];

         int result = Comm.Execute(cmd, true);
         if (result != (int)AEExecuteReturn.Success) return result;
         Array.Copy(cmd.ReceivedData, address, 4);

         return result;
      }

      public virtual int GetSubnetMask(ref byte[] address)
      {
         AEBusCmdData cmd = new AEBusCmdData(0xCC);
         cmd.WriteByte(2);
         address = new byte[4];

         int result = Comm.Execute(cmd, true);
         if (result != (int)AEExecuteReturn.Success) return result;
         Array.Copy(cmd.ReceivedData, address, 4);

         return result;
      }

      // Selector 3 returns a six-byte MAC, read the same way as the IPv4 getters: the array is
      // zeroed up front and filled only on success.
      public virtual int GetMACID(ref byte[] macID)
      {
         AEBusCmdData cmd = new AEBusCmdData(0xCC);
         cmd.WriteByte(3);
         macID = new byte[6];

         int result = Comm.Execute(cmd, true);
         if (result != (int)AEExecuteReturn.Success) return result;
         Array.Copy(cmd.ReceivedData, macID, 6);

         return result;
      }

      // Selector 4 returns a single status byte that is decoded bit by bit into the flags. Every
      // output is a ref parameter, so on a failed request each one keeps the value the caller
      // passed in.
      public virtual int GetPHYStatus(ref bool readFail, ref bool autoNegotiateFail, ref bool linkDown, ref bool remoteFault, ref ushort linkSpeed, ref bool fullDuplex)
      {
         AEBusCmdData cmd = new AEBusCmdData(0xCC);
         cmd.WriteByte(4);

         int result = Comm.Execute(cmd, true);
         if (result != (int)AEExecuteReturn.Success) return result;

         byte status = cmd.ReceivedData[0];
         // Each flag is masked and compared with its own bit: bit 0 sets readFail, bit 1
         // autoNegotiateFail, bit 2 linkDown and bit 3 remoteFault. Bit 7 is not read.
         readFail = (status & 0x01) == 1;
         autoNegotiateFail = (status & 0x02) == 2;
         linkDown = (status & 0x04) == 4;
         remoteFault = (status & 0x08) == 8;
         // Bits 4 and 5 form a two-bit speed field: 0x10 gives 100 and 0x00 gives 10, while 0x20
         // or 0x30 leave linkSpeed at the caller's value. For example, status 0x54 sets linkDown,
         // speed 100 and fullDuplex, and clears the other three flags.
         byte nLinkSpeed = (byte)(status & 0x30);
         if (nLinkSpeed == 0x10)
            linkSpeed = 100;
         else if (nLinkSpeed == 0x00)
            linkSpeed = 10;
         fullDuplex = (status & 0x40) == 0x40;

         return result;
      }

      public virtual int GetDHCPEnabled(ref bool enabled)
      {
         AEBusCmdData cmd = new AEBusCmdData(0xCC);
         cmd.WriteByte(8);

         // enabled is cleared before the request, so a failed read reports DHCP as disabled.
         enabled = false;
         int result = Comm.Execute(cmd, true);
         if (result != (int)AEExecuteReturn.Success) return result;
         // ToBoolean treats any nonzero first reply byte as true.
         enabled = BitConverter.ToBoolean(cmd.ReceivedData, 0);

         return result;
      }

      // Checks faultDescriptions first and sends a request only on a miss: command 0xCC, selector
      // 92, kind byte 1, then the 16-bit fault code. Failed requests store nothing, so the same
      // code is tried again on the next call.
      public virtual int GetFaultDescription(ushort faultCode, ref string faultDescription)
      {
         if (faultDescriptions.Keys.Contains(faultCode))
         {
            faultDescription = faultDescriptions[faultCode];
            // On a cache hit the method returns Success without contacting the device and without
            // running Comm.Execute.
            return (int) AEExecuteReturn.Success;
         }

         AEBusCmdData cmd = new AEBusCmdData(0xCC);
         cmd.WriteByte(92);
         cmd.WriteByte(1);
         cmd.WriteUShort(faultCode);

         int result = Comm.Execute(cmd, true);
         if (result != (int)AEExecuteReturn.Success) return result;
         // Exactly ReceivedDataLength bytes are decoded with the platform's default encoding, then
         // leading and trailing whitespace is trimmed. The text is cached only after a successful
         // decode, so later calls for this code never reach the device.
         faultDescription = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
         faultDescriptions[faultCode] = faultDescription;

         return result;
      }

      // Works like GetFaultDescription but with kind byte 2 and its own warningDescriptions cache.
      // A fault and a warning with the same number therefore keep separate texts.
      public virtual int GetWarningDescription(ushort warningCode, ref string warningDescription)
      {
         if (warningDescriptions.Keys.Contains(warningCode))
         {
            warningDescription = warningDescriptions[warningCode];
            return (int)AEExecuteReturn.Success;
         }

         AEBusCmdData cmd = new AEBusCmdData(0xCC);
         cmd.WriteByte(92);
         cmd.WriteByte(2);
         cmd.WriteUShort(warningCode);

         int result = Comm.Execute(cmd, true);
         if (result != (int)AEExecuteReturn.Success) return result;
         warningDescription = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
         warningDescriptions[warningCode] = warningDescription;

         return result;
      }

      // Selector 200 returns the domain name as text whose length varies. domainName is left as
      // the caller passed it when the request fails.
      public virtual int GetDomainName(ref string domainName)
      {
         AEBusCmdData cmd = new AEBusCmdData(0xCC);
         cmd.WriteByte(200);

         int result = Comm.Execute(cmd, true);
         if (result != (int)AEExecuteReturn.Success) return result;

         // Get string length before converting to avoid garbage characters
         domainName = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

         return result;
      }

      // Selector 202 returns the DNS server address as four bytes, handled the same way as
      // GetIPAddress.
      public virtual int GetDNSIPAddress(ref byte[] address)
      {
         AEBusCmdData cmd = new AEBusCmdData(0xCC);
         cmd.WriteByte(202);
         address = new byte[4];

         int result = Comm.Execute(cmd, true);
         if (result != (int)AEExecuteReturn.Success) return result;
         Array.Copy(cmd.ReceivedData, address, 4);

         return result;
      }

      // Selector 0xCB (203) returns a ushort that is passed on raw. Unlike the arc getters,
      // dnsConfig is not cleared first, so it keeps the caller's value on failure.
      public virtual int GetDNSConfiguration(ref ushort dnsConfig)
      {
         AEBusCmdData cmd = new AEBusCmdData(0xCC);
         cmd.WriteByte(0xCB);

         int result = Comm.Execute(cmd, true);
         if (result != (int)AEExecuteReturn.Success)
         {
            return result;
         }

         dnsConfig = BitConverter.ToUInt16(cmd.ReceivedData, 0);

         return result;
      }
      #endregion

      #region Technical
      // Reads the tuning log in up to 64 pages. Each request carries sub-command 1 and the page
      // index, and each 128-byte reply is parsed as eight 16-byte records, so at most 512 entries
      // are collected. entries must not be null, because it is cleared before the first request.
      public virtual int GetTuningLogContents(ref List<TuningLogEntry> entries)
      {
         entries.Clear();
         for (ushort i = 0; i < 64; i++)
         {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            cmd.SubCommand = 1;
            cmd.WriteUShort(i);

            int result = Comm.Execute(cmd, true);
            // If a page fails, its status is returned at once, and entries from earlier pages stay
            // in the list. Callers must check the return value before treating the list as
            // complete.
            if (result != (int) AEExecuteReturn.Success) return result;
            // Each record at offset j holds a uint timestamp, a uint state, then two ints in
            // hundredths: the coefficient and the absorbed RF.
            for (int j = 0; j < 128; j += 16)
            {
               uint timestamp = BitConverter.ToUInt32(cmd.ReceivedData, j);
               uint state = BitConverter.ToUInt32(cmd.ReceivedData, j + 4);
               // A record whose timestamp and state are both zero marks the end of the log.
               // Reading stops there, even partway through a page, and no further pages are
               // requested. A record with only one of the two zero is still kept.
               if (timestamp == 0 && state == 0)
                  return result;

               // Dividing by 100f turns the fixed-point value into a float; for example, raw 1234
               // gives 12.34 and raw -50 gives -0.5.
               float coefficient = BitConverter.ToInt32(cmd.ReceivedData, j + 8)/100f;
               float absorbedRF = BitConverter.ToInt32(cmd.ReceivedData, j + 12)/100f;

               entries.Add(new TuningLogEntry(timestamp, state, coefficient, absorbedRF));
            }
         }

         // Reached only when all 64 pages were full and no end marker appeared. In that case the
         // method returns 0 rather than the last Execute status.
         return 0;
      }

      // Uses the same paging, record layout and end marker as the overload without a state. Each
      // request also carries the state argument after the page index, and the stored entry uses
      // the state field from the record, not the argument.
      public virtual int GetTuningLogContents(ushort state, ref List<TuningLogEntry> entries)
      {
         entries.Clear();
         for (ushort i = 0; i < 64; i++)
         {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            cmd.SubCommand = 1;
            cmd.WriteUShort(i);
            cmd.WriteUShort(state);

            int result = Comm.Execute(cmd, true);
            if (result != (int)AEExecuteReturn.Success) return result;
            for (int j = 0; j < 128; j += 16)
            {
               uint timestamp = BitConverter.ToUInt32(cmd.ReceivedData, j);
               uint receivedState = BitConverter.ToUInt32(cmd.ReceivedData, j + 4);
               if (timestamp == 0 && receivedState == 0)
                  return result;

               float coefficient = BitConverter.ToInt32(cmd.ReceivedData, j + 8) / 100f;
               float absorbedRF = BitConverter.ToInt32(cmd.ReceivedData, j + 12) / 100f;

               entries.Add(new TuningLogEntry(timestamp, receivedState, coefficient, absorbedRF));
            }
         }

         return 0;
      }

      // Sub-command 4 with argument 1 returns consecutive four-byte uints. statistics must not be
      // null. If it has fewer elements than the reply has words, it is replaced by an array of
      // ReceivedDataLength elements. An array that is already large enough is reused, and its
      // slots beyond the reply keep their old values. For example, a 40-byte reply fills
      // statistics[0] to statistics[9].
      public virtual int GetPerformanceMonitorStatistics(ref uint[] statistics)
      {
         AEBusCmdData cmd = new AEBusCmdData(0xCF);
         cmd.SubCommand = 4;
         cmd.WriteUShort(1);

         int result = Comm.Execute(cmd, true);
         if (result != (int)AEExecuteReturn.Success) return result;

         if (statistics.Length < (cmd.ReceivedDataLength/4))
         {
            statistics = new uint[cmd.ReceivedDataLength];
         }

         for (int i = 0; i < cmd.ReceivedDataLength; i += 4)
         {
            // i advances by 4 bytes, so i / 4 is the word index in the reply.
            statistics[i / 4] = BitConverter.ToUInt32(cmd.ReceivedData, i);
         }

         return result;
      }

      // Sub-command 5 sends a ushort 0, a uint 0, then the address and offset as four-byte fields.
      // offset is widened from ushort to uint, so its upper two bytes are always zero. Only the
      // first two reply bytes are read back as the value.
      public virtual int GetMemoryAddressValue(uint address, ushort offset, ref ushort value)
      {
         AEBusCmdData cmd = new AEBusCmdData(0xCF);
         cmd.SubCommand = 5;
         cmd.WriteUShort(0);
         cmd.WriteUInt(0);
         cmd.WriteUInt(address);
         cmd.WriteUInt(offset);

         int result = Comm.Execute(cmd, true);
         if (result != (int)AEExecuteReturn.Success) return result;
         value = BitConverter.ToUInt16(cmd.ReceivedData, 0);

         return result;
      }

      // Sub-command 8 returns airflow as a ushort, widened to float without scaling, so the result
      // is always a whole number from 0 to 65535.
      public virtual int GetAirFlow(ref float airFlow)
      {
         AEBusCmdData cmd = new AEBusCmdData(0xCF);
         cmd.SubCommand = 8;
         cmd.WriteUShort(0);

         int result = Comm.Execute(cmd, true);
         if (result != (int)AEExecuteReturn.Success) return result;

         airFlow = BitConverter.ToUInt16(cmd.ReceivedData, 0);

         return result;
      }

      // Sub-command 9 returns three ushorts at bytes 0, 2 and 4, one per phase, so the reply must
      // hold at least six bytes. The values are passed on unscaled.
      public virtual int GetACLineVoltages(ref ushort phase1, ref ushort phase2, ref ushort phase3)
      {
         AEBusCmdData cmd = new AEBusCmdData(0xCF);
         cmd.SubCommand = 9;
         cmd.WriteUShort(0);

         int result = Comm.Execute(cmd, true);
         if (result != (int)AEExecuteReturn.Success) return result;

         phase1 = BitConverter.ToUInt16(cmd.ReceivedData, 0);
         phase2 = BitConverter.ToUInt16(cmd.ReceivedData, 2);
         phase3 = BitConverter.ToUInt16(cmd.ReceivedData, 4);

         return result;
      }

      // Sub-commands 12, 13, 14, 15 and 17 share this layout. source selects what is read, and the
      // reply holds a signed gain in bytes 0 to 1 and a signed offset in bytes 2 to 3. For
      // example, a reply of 10 00 F6 FF gives gain 16 and offset -10.
      public virtual int GetUserCardSetpointInputGainOffset(ushort source, ref short gain, ref short offset)
      {
         AEBusCmdData cmd = new AEBusCmdData(0xCF);
         cmd.SubCommand = 12;
         cmd.WriteUShort(source);

         int result = Comm.Execute(cmd, true);
         if (result != (int)AEExecuteReturn.Success) return result;
         gain = BitConverter.ToInt16(cmd.ReceivedData, 0);
         offset = BitConverter.ToInt16(cmd.ReceivedData, 2);

         return result;
      }

      // Same as the setpoint input getter, but uses sub-command 13.
      public virtual int GetUserCardForwardPowerGainOffset(ushort source, ref short gain, ref short offset)
      {
         AEBusCmdData cmd = new AEBusCmdData(0xCF);
         cmd.SubCommand = 13;
         cmd.WriteUShort(source);

         int result = Comm.Execute(cmd, true);
         if (result != (int)AEExecuteReturn.Success) return result;
         gain = BitConverter.ToInt16(cmd.ReceivedData, 0);
         offset = BitConverter.ToInt16(cmd.ReceivedData, 2);

         return result;

      }

      public virtual int GetUserCardReflectedPowerGainOffset(ushort source, ref short gain, ref short offset)
      {
         AEBusCmdData cmd = new AEBusCmdData(0xCF);
         cmd.SubCommand = 14;
         cmd.WriteUShort(source);

         int result = Comm.Execute(cmd, true);
         if (result != (int)AEExecuteReturn.Success) return result;
         gain = BitConverter.ToInt16(cmd.ReceivedData, 0);
         offset = BitConverter.ToInt16(cmd.ReceivedData, 2);

         return result;
      }

      public virtual int GetUserCardDeliveredPowerGainOffset(ushort source, ref short gain, ref short offset)
      {
         AEBusCmdData cmd = new AEBusCmdData(0xCF);
         cmd.SubCommand = 15;
         cmd.WriteUShort(source);

         int result = Comm.Execute(cmd, true);
         if (result != (int)AEExecuteReturn.Success) return result;
         gain = BitConverter.ToInt16(cmd.ReceivedData, 0);
         offset = BitConverter.ToInt16(cmd.ReceivedData, 2);

         return result;
      }

      // Same two-field reply as the other user card getters, but uses sub-command 17.
      public virtual int GetUserCardDCBiasInputGainOffset(ushort source, ref short gain, ref short offset)
      {
         AEBusCmdData cmd = new AEBusCmdData(0xCF);
         cmd.SubCommand = 17;
         cmd.WriteUShort(source);

         int result = Comm.Execute(cmd, true);
         if (result != (int)AEExecuteReturn.Success) return result;

         gain = BitConverter.ToInt16(cmd.ReceivedData, 0);
         offset = BitConverter.ToInt16(cmd.ReceivedData, 2);

         return result;
      }
      #endregion

      #region Configuration File
      // Sub-command 21 takes two bytes. The first picks the log (0 for internal, 1 for
      // communication) and the second picks the setting (0 enabled, 3 memory mode, 4 buffer mode,
      // 5 process-status mask). The getters below differ only in that pair.
      public virtual int GetInternalLoggingEnabled(ref bool enabled)
      {
         AEBusCmdData cmd = new AEBusCmdData(0xCF);
         cmd.SubCommand = 21;
         cmd.WriteByte(0);
         cmd.WriteByte(0);

         int result = Comm.Execute(cmd, true);
         if (result != (int)AEExecuteReturn.Success) return result;
         // Any nonzero first reply byte counts as enabled, and enabled keeps the caller's value on
         // failure.
         enabled = BitConverter.ToBoolean(cmd.ReceivedData, 0);

         return result;
      }

      public virtual int GetCommunicationLoggingEnabled(ref bool enabled)
      {
         AEBusCmdData cmd = new AEBusCmdData(0xCF);
         cmd.SubCommand = 21;
         cmd.WriteByte(1);
         cmd.WriteByte(0);

         int result = Comm.Execute(cmd, true);
         if (result != (int)AEExecuteReturn.Success) return result;
         enabled = BitConverter.ToBoolean(cmd.ReceivedData, 0);

         return result;
      }

      // The mode is returned as a raw four-byte value, and its meaning is not decoded here.
      public virtual int GetInternalLoggingMemoryMode(ref uint mode)
      {
         AEBusCmdData cmd = new AEBusCmdData(0xCF);
         cmd.SubCommand = 21;
         cmd.WriteByte(0);
         cmd.WriteByte(3);

         int result = Comm.Execute(cmd, true);
         if (result != (int)AEExecuteReturn.Success) return result;
         mode = BitConverter.ToUInt32(cmd.ReceivedData, 0);

         return result;
      }

      public virtual int GetCommunicationLoggingMemoryMode(ref uint mode)
      {
         AEBusCmdData cmd = new AEBusCmdData(0xCF);
         cmd.SubCommand = 21;
         cmd.WriteByte(1);
         cmd.WriteByte(3);

         int result = Comm.Execute(cmd, true);
         if (result != (int)AEExecuteReturn.Success) return result;
         mode = BitConverter.ToUInt32(cmd.ReceivedData, 0);

         return result;
      }

      public virtual int GetInternalLoggingMemoryBufferMode(ref uint mode)
      {
         AEBusCmdData cmd = new AEBusCmdData(0xCF);
         cmd.SubCommand = 21;
         cmd.WriteByte(0);
         cmd.WriteByte(4);

         int result = Comm.Execute(cmd, true);
         if (result != (int)AEExecuteReturn.Success) return result;
         mode = BitConverter.ToUInt32(cmd.ReceivedData, 0);

         return result;
      }

      public virtual int GetCommunicationLoggingMemoryBufferMode(ref uint mode)
      {
         AEBusCmdData cmd = new AEBusCmdData(0xCF);
         cmd.SubCommand = 21;
         cmd.WriteByte(1);
         cmd.WriteByte(4);

         int result = Comm.Execute(cmd, true);
         if (result != (int)AEExecuteReturn.Success) return result;
         mode = BitConverter.ToUInt32(cmd.ReceivedData, 0);

         return result;
      }

      // The pair (0, 5) reads a 32-bit mask, and the meaning of its individual bits is not decoded
      // here.
      public virtual int GetInternalLoggingProcessStatusMask(ref uint mask)
      {
         AEBusCmdData cmd = new AEBusCmdData(0xCF);
         cmd.SubCommand = 21;
         cmd.WriteByte(0);
         cmd.WriteByte(5);

         int result = Comm.Execute(cmd, true);
         if (result != (int)AEExecuteReturn.Success) return result;
         mask = BitConverter.ToUInt32(cmd.ReceivedData, 0);

         return result;
      }

      // Sub-command 22 with two zero ushorts returns a ushort count, followed by that many event
      // bytes starting at offset 2. For example, a reply of 03 00 05 07 09 gives the list [5, 7,
      // 9].
      public virtual int GetInternalLoggingEventList(ref List<byte> eventList)
      {
         AEBusCmdData cmd = new AEBusCmdData(0xCF);
         cmd.SubCommand = 22;
         cmd.WriteUShort(0);
         cmd.WriteUShort(0);

         int result = Comm.Execute(cmd, true);
         if (result != (int)AEExecuteReturn.Success) return result;

         // The list is cleared only after a successful request, so a failed call leaves the
         // caller's list unchanged. eventList must not be null.
         eventList.Clear();
         ushort length = BitConverter.ToUInt16(cmd.ReceivedData, 0);
         for (int i = 2; i < length + 2; i++)
            eventList.Add(cmd.ReceivedData[i]);

         return result;
      }
      #endregion
   }
}
