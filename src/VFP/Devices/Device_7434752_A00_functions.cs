using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;

using AECommLibrary;

using VFP.Devices;
using VFP.Forms.SweepLog;
using VFP.Forms.DataLogging;
using VFP.Properties;
using VFP.Forms.AutoRun;
using VFP.Forms.TuningLog;

namespace VFP.Devices
{
	internal partial class Device_7434752_A00 : AEDevice,
	  VFP.Forms.Main.Input.IPowerOnOff,
	  VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
	  VFP.Forms.Main.Readout.IPhaseReadoutSingleDualPulsing,
	  VFP.Forms.Main.Readout.IPowerReadoutDualPulsingDeliveredOnlyCurrentRegulation,
	  VFP.Forms.Main.Readout.IPowerReadoutDualPulsingDeliveredOnly,
	  VFP.Forms.Main.Readout.IOutputVoltageCurrentDualPulsingControl,
	  VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing,
	  VFP.Forms.Main.Input.IRegulationMode,
	  VFP.Forms.Main.Input.IControlMode,
	  VFP.Forms.Main.Input.ISetpoint,
	  VFP.Forms.Main.Input.ISetpointDualLevelPulsingCurrentRegulation,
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
	  VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegModeIgnitionOvercurrent,
	  VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegMode,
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
	  VFP.Forms.Configuration.Pulsing.IPulseModulation,
	  VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds,
	  VFP.Forms.Configuration.Frequency.IFastIgnitionTuning,
	  VFP.Forms.Configuration.Frequency.IFastIgnition,
	  VFP.Forms.Configuration.Frequency.IFrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsing,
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
	  VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngle,
	  VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingDetuneTenthsIgnition,
	  VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingDetuneTenths,
	  VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,
	  VFP.Forms.Configuration.Frequency.IModelBasedPhaseAngleThreshold,
	  VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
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
	  VFP.Forms.Technical.DMA.IRegisterEditorDualPulsing,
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



		#region Ethernet Configuration


		#region Network Interface


		/// <summary>
		/// Gets the current Subnet Mask of the device
		/// </summary>
		/// <param name="address">
		/// Output parameter - <c>byte[]</c> that stores 4 bytes of the
		/// Subnet Mask.
		/// </param>
		/// <returns>
		/// Int defining error from communication, use <c>if (GetSubnetMask() != 0)</c>
		/// as flag for errors.  Until the bus communication is reworked, checking for transmission
		/// errors using this method is unreliable.  If an error occurs, the function will return
		/// early and the contents of <paramref name="address"/> will be invalid.
		/// </returns>
    public virtual int GetSubnetMask(ref byte[] address)
    {
      AEBusCmdData cmd;
      int error;
      cmd = new AEBusCmdData((byte)204);
      cmd.WriteByte(2);
      // The array is allocated before the exchange, so on a bus error the caller gets four zero
      // bytes, not its old array.
      address = new byte[4];//default to 0, e.g. not static at all.
      error = Comm.Execute(cmd, true);
      if (error != AECommunication.NoError) return error;
      // Only the first four reply bytes are copied. The reply must hold at least that many.
      Array.Copy(cmd.ReceivedData, address, 4);
      return error;
    }

		/// <summary>
		/// Gets the Host Controller MAC Identifier
		/// </summary>
		/// <param name="macID">
		/// Output parameter - <c>byte[]</c> that stores 6 bytes of the
		/// MAC Identifier.
		/// </param>
		/// <returns>
		/// Int defining error from communication, use <c>if (GetMACID() != 0)</c>
		/// as flag for errors.  Until the bus communication is reworked, checking for transmission
		/// errors using this method is unreliable.  If an error occurs, the function will return
		/// early and the contents of <paramref name="macID"/> will be invalid.
		/// </returns>
    public virtual int GetMACID(ref byte[] macID)
    {
      AEBusCmdData cmd;
      int error;
      cmd = new AEBusCmdData((byte)204);
      cmd.WriteByte(3);
      // The array is allocated before the exchange, so a failed read returns six zero bytes.
      macID = new byte[6];
      error = Comm.Execute(cmd, true);
      if (error != AECommunication.NoError) return error;
      Array.Copy(cmd.ReceivedData, macID, 6);
      return error;
    }

		/// <summary>
		/// Gets settings pertaining to the external network that the device is
		/// connected to.
		/// </summary>
		/// <param name="readFail">
		/// Output parameter - Status of the network read status register.
		/// True if the read register between host controller and physical
		/// layer reports an error.
		/// </param>
		/// <param name="autoNegotiateFail">
		/// Output parameter - Status of the auto negotiation fail status register.
		/// True if the auto negotiation is unable to connect at neither 10
		/// nor 100 megabit speeds.
		/// </param>
		/// <param name="linkDown">
		/// Output parameter - Status of the link status register.
		/// True if there is no Ethernet link between the host controller
		/// and physical layer.
		/// </param>
		/// <param name="remoteFault">
		/// Output parameter - Status of the remote device fault register.
		/// True if the connected network to the host controller reports a
		/// fault with its connection and will not communicate.
		/// </param>
		/// <param name="linkSpeed">
		/// Output parameter - 100 if the external network is operating at 100M speed,
		/// 10 if the external network is operating at 10M speed
		/// </param>
		/// <param name="fullDuplex">
		/// Output parameter - True if the external network is operating at
		/// full duplex, false if at half duplex.
		/// </param>
		/// <returns>
		/// Int defining error from communication, use <c>if (GetPHYStatus() != 0)</c>
		/// as flag for errors.  Until the bus communication is reworked, checking for transmission
		/// errors using this method is unreliable.  If an error occurs, the function will return
		/// early and the content of the out parameters will be invalid
		/// </returns>
    public virtual int GetPHYStatus(ref bool readFail, ref bool autoNegotiateFail, ref bool linkDown, ref bool remoteFault, ref ushort linkSpeed, ref bool fullDuplex)
    {
      AEBusCmdData cmd;
      int error;
      cmd = new AEBusCmdData((byte)204);
      cmd.WriteByte(4);
      error = Comm.Execute(cmd, true);
      if (error != AECommunication.NoError) return error;
      // The whole status is packed into the first reply byte.
      byte buffer = cmd.ReceivedData[0];
      // The low four bits are independent status flags: bit 0 is read fail, bit 1 is
      // auto-negotiate fail, bit 2 is link down and bit 3 is remote fault.
      readFail = (buffer & (byte)0x1) == 0x1;
      autoNegotiateFail = (buffer & (byte)0x2) == 0x2;
      linkDown = (buffer & (byte)0x4) == 0x4;
      remoteFault = (buffer & (byte)0x8) == 0x8;
      // Bits 4 and 5 hold the speed code. 0x10 means 100 and 0x00 means 10. Any other code leaves
      // linkSpeed at the value the caller passed in.
      byte linkSpeedFlag = (byte)(buffer & (byte)0x30);
      if (linkSpeedFlag == 0x10) linkSpeed = 100;
      else if (linkSpeedFlag == 0x0) linkSpeed = 10;
      // Bit 6 selects full duplex. Bit 7 is not read.
      fullDuplex = (buffer & (byte)0x40) == 0x40;
      return error;
    }
    #endregion


    #region DNS Configuration
    /// <summary>
    /// Gets whether or not DHCP is enabled.
    /// </summary>
    /// <param name="enabled">
    /// Output parameter -
    /// True signifies that DHCP support is enabled
    /// </param>
    /// <returns>
    /// Int defining error from communication, use <c>if (GetDHCPEnabled() != 0)</c>
    /// as flag for errors.  Until the bus communication is reworked, checking for transmission
    /// errors using this method is unreliable.  If an error occurs, the function will return
    /// early and the contents of the out parameter will be invalid.
    /// </returns>
    public virtual int GetDHCPEnabled(ref bool enabled)
    {
      AEBusCmdData cmd = new AEBusCmdData((byte)204);
      cmd.WriteByte(8);
      // This default is set before the exchange, so a failed read reports DHCP as off.
      enabled = false;//default to false, e.g. not currently using DHCP.
      int error = Comm.Execute(cmd, true);
      if (error != AECommunication.NoError) return error;//failed to communicate, propagate error
      // Only the first reply byte is examined. Any nonzero value means enabled.
      enabled = BitConverter.ToBoolean(cmd.ReceivedData, 0);
      return error;
    }
    #endregion
    #endregion

    #region Fault / Warning code descriptions
    public virtual int GetFaultDescription(ushort faultCode, ref string faultDescription)
    {
      // Descriptions are cached per code, so each code is fetched from the generator at most once.
      // A failed fetch is not cached, and the next call tries the device again.
      if (faultDescriptions.Keys.Contains(faultCode))//the section of code already exists locally, no need to reach out to generator.
      {
        faultDescription = faultDescriptions[faultCode];
        return AECommunication.NoError;
      }
      AEBusCmdData cmd;
      int error;
      cmd = new AEBusCmdData((byte)204);
      cmd.WriteByte(92);
      // The byte after 92 selects the table: 1 for faults, 2 for warnings. The 16-bit code
      // follows.
      cmd.WriteByte((byte)0x1);//to Signify Fault
      cmd.WriteUShort(faultCode);
      error = Comm.Execute(cmd, true);
      if (error != AECommunication.NoError) return error;
      // Bytes are decoded with the machine's default ANSI code page and trimmed, so padding around
      // the text is removed before caching.
      faultDescription = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
      // The description is stored only after a successful read. faultDescriptions is a separate
      // cache from warningDescriptions, so the same code number can have a different text in each.
      faultDescriptions[faultCode] = faultDescription;//save locally for future calls.
      return error;
    }

    public virtual int GetWarningDescription(ushort warningCode, ref string warningDescription)
    {
      if (warningDescriptions.Keys.Contains(warningCode))//the section of code already exists locally, no need to reach out to generator.
      {
        warningDescription = warningDescriptions[warningCode];
        return AECommunication.NoError;
      }
      AEBusCmdData cmd;
      int error;

      cmd = new AEBusCmdData((byte)204);
      cmd.WriteByte(92);
      cmd.WriteByte((byte)0x2);//to Signify Warning
      cmd.WriteUShort(warningCode);
      error = Comm.Execute(cmd, true);
      if (error != AECommunication.NoError) return error;
      // The text is decoded and trimmed the same way as fault descriptions, then cached in
      // warningDescriptions.
      warningDescription = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
      warningDescriptions[warningCode] = warningDescription;//save locally for future calls.
      return error;
    }
    #endregion

    #region Ethernet Configuration Helpers.
    /// <summary>
    /// Gets the most recently sent Domain Name sent to generator
    /// </summary>
    /// <param name="domainName">Output parameter - Current domain name</param>
    /// <returns>
    /// Int defining error from communication, use <c>if (GetDomainName(ref domainName) != 0)</c>
    /// as flag for errors.  Until the bus communication is reworked, checking for transmission
    /// errors using this method is unreliable.  If an error occurs, the function will return
    /// early and the contents of the out parameter will be invalid.
    /// </returns>
    public virtual int GetDomainName(ref string domainName)
    {
      AEBusCmdData cmd;
      int error;
      cmd = new AEBusCmdData((byte)204);
      cmd.WriteByte(200);//Get Domain Name
      error = Comm.Execute(cmd, true);
      if (error != AECommunication.NoError) return error;
      // The reply carries no length prefix. The whole received payload is the name, trimmed of
      // surrounding whitespace.
      domainName = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
      return AECommunication.NoError;
    }
    /// <summary>
    /// Gets the DNS server IP address
    /// </summary>
    /// <param name="address">
    /// Output parameter - <c>byte[]</c> that stores 4 bytes of the
    /// DNS IP address.
    /// </param>
    /// <returns>
    /// Int defining error from communication, use <c>if (GetDNSIPAddress() != 0)</c>
    /// as flag for errors.  Until the bus communication is reworked, checking for transmission
    /// errors using this method is unreliable.  If an error occurs, the function will return
    /// early and the contents of <paramref name="address"/> will be invalid.
    /// </returns>
    public virtual int GetDNSIPAddress(ref byte[] address)
    {
      AEBusCmdData cmd;
      int error;
      cmd = new AEBusCmdData((byte)204);
      cmd.WriteByte(202);
      // The array is allocated before the exchange, so a failed read returns four zero bytes.
      address = new byte[4];
      error = Comm.Execute(cmd, true);
      if (error != AECommunication.NoError) return error;
      Array.Copy(cmd.ReceivedData, address, 4);
      return AECommunication.NoError;
    }
    /// <summary>
    /// Gets the current DNS Configuration
    /// </summary>
    /// <param name="dnsConfig"></param>
    /// <returns>
    /// Int defining error from communication, use <c>if (GetDNSConfiguration() != 0)</c>
    /// as flag for errors.  Until the bus communication is reworked, checking for transmission
    /// errors using this method is unreliable.  If an error occurs, the function will return
    /// early and the contents of <paramref name="dnsConfig"/> will be invalid.
    /// </returns>
    public virtual int GetDNSConfiguration(ref ushort dnsConfig)
    {
      AEBusCmdData cmd;
      int error;
      cmd = new AEBusCmdData((byte)204);
      cmd.WriteByte(203);
      error = Comm.Execute(cmd, true);
      if (error != AECommunication.NoError) return error;
      // The configuration word comes from the first two reply bytes. The value is left unchanged
      // on error.
      dnsConfig = BitConverter.ToUInt16(cmd.ReceivedData, 0);
      return AECommunication.NoError;
    }
    #endregion

    #region ITuningLogDualPulsing


    /// <summary>
    /// Gets the contents of the tuning log stored on the generator device
    /// </summary>
    /// <param name="entries">
    /// Generic list of TuningLogEntry - Contents of the tuning log on the generator device
    /// </param>
    /// <returns>
    /// An error code defining a miscommunication on the bus.
    /// </returns>
    public virtual int GetTuningLogContents(ref List<TuningLogEntry> entries)
    {
      // The caller's list is cleared first. After a bus error it holds only the entries from pages
      // read before the failure.
      entries.Clear();
      // At most 64 pages are read, which is 512 entries. If no terminator appears, the loop ends
      // after page 63 with everything read so far.
      for (ushort page = 0; page < 64; page++)
      {
        AEBusCmdData cmd = new AEBusCmdData((byte)207);
        cmd.SubCommand = 1;
        cmd.WriteUShort(page);
        int error = Comm.Execute(cmd, true);
        if (error != AECommunication.NoError) return error;
        // Each 128-byte page holds 8 entries of 16 bytes. Each entry is control1, control2, arg1
        // and arg2, each 4 bytes wide.
        for (int entry = 0; entry < 128; entry += 16)
        {
          uint control1 = BitConverter.ToUInt32(cmd.ReceivedData, entry + 0);
          uint control2 = BitConverter.ToUInt32(cmd.ReceivedData, entry + 4);
          // Two zero control words mark the end of the log. Entries read before this point stay in
          // the list, and the method returns at once without requesting later pages.
          if (control1 == 0x00000000 && control2 == 0x00000000)//last entry, stop repeat
          {
            return error;
          }
          // The arguments are stored as signed hundredths. A raw value of 1234 becomes 12.34f and
          // -50 becomes -0.5f.
          float arg1 = BitConverter.ToInt32(cmd.ReceivedData, entry + 8) / 100.0f;
          float arg2 = BitConverter.ToInt32(cmd.ReceivedData, entry + 12) / 100.0f;
          entries.Add(new TuningLogEntry(control1, control2, arg1, arg2));
        }
      }//end of call
      return AECommunication.NoError;
    }
    /// <summary>
    /// Gets the contents of the tuning log stored on the generator device
    /// </summary>
    /// <param name="state">
    /// State - Get tuning log entries for the defined state
    /// </param>
    /// <param name="entries">
    /// Generic list of TuningLogEntry - Contents of the tuning log on the generator device
    /// </param>
    /// <returns>
    /// An error code defining a miscommunication on the bus.
    /// </returns>
    public virtual int GetTuningLogContents(ushort state, ref List<TuningLogEntry> entries)
    {
      entries.Clear();
      for (ushort page = 0; page < 64; page++)
      {
        AEBusCmdData cmd = new AEBusCmdData((byte)207);
        cmd.SubCommand = 1;
        cmd.WriteUShort(page);
        // This overload adds the state after the page number in the request. Otherwise it reads
        // and stops exactly like the overload without a state.
        cmd.WriteUShort(state);
        int error = Comm.Execute(cmd, true);
        if (error != AECommunication.NoError) return error;
        for (int entry = 0; entry < 128; entry += 16)
        {
          uint control1 = BitConverter.ToUInt32(cmd.ReceivedData, entry + 0);
          uint control2 = BitConverter.ToUInt32(cmd.ReceivedData, entry + 4);
          if (control1 == 0x00000000 && control2 == 0x00000000)//last entry, stop repeat
          {
            return error;
          }
          float arg1 = BitConverter.ToInt32(cmd.ReceivedData, entry + 8) / 100.0f;
          float arg2 = BitConverter.ToInt32(cmd.ReceivedData, entry + 12) / 100.0f;
          entries.Add(new TuningLogEntry(control1, control2, arg1, arg2));
        }
      }//end of call
      return AECommunication.NoError;
    }
    #endregion


    #region IPerformanceMonitorStatistics


    /// <summary>
    /// Gets the Performance Monitor statistics count.
    /// </summary>
    /// <param name="statistics">
    /// Output parameter - As defined in the Performance Monitor data block, bytes 20 and above
    /// </param><returns>
    /// An error code defining a miscommunication on the bus
    /// </returns>
    public virtual int GetPerformanceMonitorStatistics(ref uint[] statistics)
    {
      AEBusCmdData cmd;
      int error;
      cmd = new AEBusCmdData((byte)207);
      cmd.SubCommand = 4;
      cmd.WriteUShort(0x0001);
      error = Comm.Execute(cmd, true);
      if (error != AECommunication.NoError) return error;
      // The array is reallocated only when it is too small for the reply. A larger caller array is
      // kept, and its slots beyond the reply keep their old values. A 40-byte reply needs 10
      // elements.
      if (statistics.Length < cmd.ReceivedDataLength / 4) statistics = new uint[cmd.ReceivedDataLength / 4];//initialize output parameter if needed.
      // The reply is read as consecutive 4-byte counters. A length that is not a multiple of 4
      // would make the last read run past the received data.
      for (int i = 0; i < cmd.ReceivedDataLength; i += 4)
        statistics[i / 4] = BitConverter.ToUInt32(cmd.ReceivedData, i);
      return error;
    }
    #endregion

    #region IMemoryAddressValue


    /// <summary>
    /// Gets a value of the Process Variable Table in the DSP - Diagnostic use.
    /// </summary>
    /// <param name="value">
    /// Output parameter - A ushort containing the variable contents at the offset and address provided
    /// </param>
    /// <param name="address">
    /// Input parameter - A uint defining the variable's absolute memory address
    /// </param>
    /// <param name="offset">
    /// Input parameter - A ushort offset from the memory address defining the start of the variable.
    /// </param>
    /// <returns>
    /// An error code defining a miscommunication on the bus
    /// </returns>
    public virtual int GetMemoryAddressValue(uint address, ushort offset, ref ushort value)
    {
      AEBusCmdData cmd = new AEBusCmdData((byte)207);
      cmd.SubCommand = 5;
      // The leading zero word fills the state field that the other overload sends.
      cmd.WriteUShort(0x0000);
      cmd.WriteUInt(0x00000000);
      cmd.WriteUInt(address);//mask for absolute memory address variable of choice
      cmd.WriteUInt(offset);//mask to get offset into the variable containing the data
      int error = Comm.Execute(cmd, true);
      if (error != AECommunication.NoError) return error;
      // Only the low two reply bytes are returned as the value.
      value = BitConverter.ToUInt16(cmd.ReceivedData, 0);
      return AECommunication.NoError;
    }
    /// <summary>
    /// Gets a value of the Process Variable Table in the DSP - Diagnostic use.
    /// </summary>
    /// <param name="state">
    /// Input parameter - A ushort containing the state to read the value for.
    /// </param>
    /// <param name="value">
    /// Output parameter - A ushort containing the variable contents at the offset and address provided
    /// </param>
    /// <param name="address">
    /// Input parameter - A uint defining the variable's absolute memory address
    /// </param>
    /// <param name="offset">
    /// Input parameter - A ushort offset from the memory address defining the start of the variable.
    /// </param>
    /// <returns>
    /// An error code defining a miscommunication on the bus
    /// </returns>
    public virtual int GetMemoryAddressValue(ushort state, uint address, ushort offset, ref ushort value)
    {
      AEBusCmdData cmd = new AEBusCmdData((byte)207);
      cmd.SubCommand = 5;
      cmd.WriteUShort(state);
      cmd.WriteUInt(0x00000000);
      cmd.WriteUInt(address);//mask for absolute memory address variable of choice
      cmd.WriteUShort(offset);//mask to get offset into the variable containing the data
      // This zero word asks for the value currently in the table, per the existing note.
      cmd.WriteUShort(0x0000); // Use the data that is currently in the PVT
      int error = Comm.Execute(cmd, true);
      if (error != AECommunication.NoError) return error;
      value = BitConverter.ToUInt16(cmd.ReceivedData, 0);
      return AECommunication.NoError;
    }
    #endregion

    #region FanAirFlow
    /// <summary>
    /// Gets the air flow linearized based on measurement
    /// </summary>
    /// <param name="airFlow">
    /// Output parameter - a float containing the current Air Flow linearized based
    /// on the measurement of the sense bit registry containing the 10 bit ADC
    /// reading of the sense line for the Fan.
    /// </param>
    /// <returns>
    /// An error code defining a miscommunication on the bus
    /// </returns>
    public virtual int GetAirFlow(ref float airFlow)
    {
      AEBusCmdData cmd;
      int error;
      cmd = new AEBusCmdData((byte)207);
      cmd.SubCommand = 8;
      cmd.WriteUShort(0x0000);
      error = Comm.Execute(cmd, true);
      if (error != AECommunication.NoError) return error;
      // The raw 16-bit reading is stored as a float unchanged.
      airFlow = BitConverter.ToUInt16(cmd.ReceivedData, 0);
      return AECommunication.NoError;
    }
    #endregion

    #region IACLine3Phase3301
    /// <summary>
    /// Gets the Line Voltage inputs for the 3 Phase AC Line
    /// </summary>
    /// <param name="phase1">
    /// Output parameter - a ushort containing the current Line Voltage of
    /// Phase 1 of the 3 Phase AC Line.
    /// </param>
    /// <param name="phase2">
    /// Output parameter - a ushort containing the current Line Voltage of
    /// Phase 2 of the 3 Phase AC Line.
    /// </param>
    /// <param name="phase3">
    /// Output parameter - a ushort containing the current Line Voltage of
    /// Phase 3 of the 3 Phase AC Line.
    /// </param>
    /// <returns>
    /// An error code defining a miscommunication on the bus
    /// </returns>
    public virtual int GetACLineVoltages(ref ushort phase1, ref ushort phase2, ref ushort phase3)
    {
      AEBusCmdData cmd;
      int error;
      cmd = new AEBusCmdData((byte)207);
      cmd.SubCommand = 9;
      cmd.WriteUShort(0x0000);
      error = Comm.Execute(cmd, true);
      if (error != AECommunication.NoError) return error;
      // The three phases are consecutive 16-bit words at offsets 0, 2 and 4.
      phase1 = BitConverter.ToUInt16(cmd.ReceivedData, 0);
      phase2 = BitConverter.ToUInt16(cmd.ReceivedData, 2);
      phase3 = BitConverter.ToUInt16(cmd.ReceivedData, 4);
      return AECommunication.NoError;
    }
    #endregion

    #region IUserCardGainOffset


    /// <summary>
    /// Gets the user card setpoint input gain and offset for a given select line source.
    /// </summary>
    /// <param name="source">
    /// Input parameter - a defined enumeration of efinium.Types.UserCard.InputSource containing
    /// the analog input source of the signal, such as:
    /// <code>INPUT_SOURCE_FROM_USERCARD             0x00</code>
    /// <code>INPUT_SOURCE_ANALOG_INTERFACE_PORT_1   0x01</code>
    /// <code>INPUT_SOURCE_ANALOG_INTERFACE_PORT_2   0x02</code>
    /// <code>INPUT_SOURCE_ANALOG_INTERFACE_PORT_3   0x03</code>
    /// <code>INPUT_SOURCE_ANALOG_INTERFACE_PORT_4   0x04</code>
    /// </param>
    /// <param name="gain">
    /// Output parameter - the gain of the user card setpoint for the defined user card
    /// select line source.
    /// </param>
    /// <param name="offset">
    /// Output parameter - the offset of the user card setpoint for the defined user card
    /// select line source.
    ///
    /// The final user card setpoint along any given user card source line is computed via the
    /// following algorithm:
    /// <code>USER_SETPOINT = (gain * setpoint) + offset</code>
    /// where
    /// <code>setpoint</code>
    /// is the setpoint that was received on the source line.
    /// </param>
    /// <returns>
    /// An error code defining a miscommunication on the bus
    /// </returns>
    public virtual int GetUserCardSetpointInputGainOffset(ushort source, ref short gain, ref short offset)
    {
      AEBusCmdData cmd;
      int error;
      cmd = new AEBusCmdData((byte)207);
      cmd.SubCommand = 12;
      cmd.WriteUShort(source);
      error = Comm.Execute(cmd, true);
      if (error != AECommunication.NoError) return error;
      // Gain and offset are signed 16-bit values at offsets 0 and 2. Subcommands 12 to 15 and 17
      // use this same layout.
      gain = BitConverter.ToInt16(cmd.ReceivedData, 0);
      offset = BitConverter.ToInt16(cmd.ReceivedData, 2);
      return AECommunication.NoError;
    }
    /// <summary>
    /// Gets the user card forward power output gain and offset for a given select line source.
    /// </summary>
    /// <param name="source">
    /// Input parameter - a defined enumeration of efinium.Types.UserCard.OutputDestination containing
    /// the analog output destination of the signal, such as:
    /// <code>OUTPUT_DESTINATION_TO_USERCARD_FORWARD_POWER    0x01</code>
    /// <code>OUTPUT_DESTINATION_TO_USERCARD_FORWARD_POWER    0x02</code>
    /// <code>OUTPUT_DESTINATION_TO_USERCARD_FORWARD_POWER    0x04</code>
    /// <code>OUTPUT_DESTINATION_TO_USERCARD_FORWARD_POWER    0x08</code>
    /// </param>
    /// <param name="gain">
    /// Output parameter - the gain of the user card forward power output for the defined user card
    /// select line source.
    /// </param>
    /// <param name="offset">
    /// Output parameter - the offset of the user card forward power output for the defined user card
    /// select line source.
    ///
    /// The final user card forward power output along any given user card source line is
    /// computed via the following algorithm:
    /// <code>USER_FORWARD_OUTPUT = (gain * second_highest_forward_power_ADC_value) + offset</code>
    /// where
    /// <code>second_highest_forward_power_ADC_value</code>
    /// is the second highest forward power ADC value.
    /// </param>
    /// <returns>
    /// An error code defining a miscommunication on the bus
    /// </returns>
    public virtual int GetUserCardForwardPowerGainOffset(ushort source, ref short gain, ref short offset)
    {
      AEBusCmdData cmd;
      int error;
      cmd = new AEBusCmdData((byte)207);
      cmd.SubCommand = 13;
      cmd.WriteUShort(source);
      error = Comm.Execute(cmd, true);
      if (error != AECommunication.NoError) return error;
      gain = BitConverter.ToInt16(cmd.ReceivedData, 0);
      offset = BitConverter.ToInt16(cmd.ReceivedData, 2);
      return AECommunication.NoError;
    }
    /// <summary>
    /// Gets the user card reflected power output gain and offset for a given select line source.
    /// </summary>
    /// <param name="source">
    /// Input parameter - a defined enumeration of efinium.Types.UserCard.OutputDestination containing
    /// the analog output destination of the signal, such as:
    /// <code>OUTPUT_DESTINATION_TO_USERCARD_REFLECTED_POWER      0x01</code>
    /// <code>OUTPUT_DESTINATION_TO_USERCARD_REFLECTED_POWER      0x02</code>
    /// <code>OUTPUT_DESTINATION_TO_USERCARD_REFLECTED_POWER      0x04</code>
    /// <code>OUTPUT_DESTINATION_TO_USERCARD_REFLECTED_POWER      0x08</code>
    /// </param>
    /// <param name="gain">
    /// Output parameter - the gain of the user card reflected power output for the defined user card
    /// select line source.
    /// </param>
    /// <param name="offset">
    /// Output parameter - the offset of the user card reflected power output for the defined user card
    /// select line source.
    ///
    /// The final user card reflected power output along any given user card source line is
    /// computed via the following algorithm:
    /// <code>USER_REFLECTED_OUTPUT = (gain * reflected_power_ADC_value) + offset</code>
    /// where
    /// <code>reflected_power_ADC_value</code>
    /// is the reflected power ADC value.
    /// </param>
    /// <returns>
    /// An error code defining a miscommunication on the bus
    /// </returns>
    public virtual int GetUserCardReflectedPowerGainOffset(ushort source, ref short gain, ref short offset)
    {
      AEBusCmdData cmd;
      int error;
      cmd = new AEBusCmdData((byte)207);
      cmd.SubCommand = 14;
      cmd.WriteUShort(source);
      error = Comm.Execute(cmd, true);
      if (error != AECommunication.NoError) return error;
      gain = BitConverter.ToInt16(cmd.ReceivedData, 0);
      offset = BitConverter.ToInt16(cmd.ReceivedData, 2);
      return AECommunication.NoError;
    }
    /// <summary>
    /// Gets the user card delivered power output gain and offset for a given select line source.
    /// </summary>
    /// <param name="source">
    /// Input parameter - a defined enumeration of efinium.Types.UserCard.OutputDestination containing
    /// the analog output destination of the signal, such as:
    /// <code>OUTPUT_DESTINATION_TO_USERCARD_DELIVERED_POWER       0x01</code>
    /// <code>OUTPUT_DESTINATION_TO_USERCARD_DELIVERED_POWER       0x02</code>
    /// <code>OUTPUT_DESTINATION_TO_USERCARD_DELIVERED_POWER       0x04</code>
    /// <code>OUTPUT_DESTINATION_TO_USERCARD_DELIVERED_POWER       0x08</code>
    /// </param>
    /// <param name="gain">
    /// Output parameter - the gain of the user card delivered power output for the defined user card
    /// select line source.
    /// </param>
    /// <param name="offset">
    /// Output parameter - the offset of the user card delivered power output for the defined user card
    /// select line source.
    ///
    /// The final user card deliverede power output along any given user card source line is
    /// computed via the following algorithm:
    /// <code>USER_DELIVERED_OUTPUT = (gain * delivered_power_ADC_value) + offset</code>
    /// where
    /// <code>delivered_power_ADC_value</code>
    /// is the delivered power ADC value.
    /// </param>
    /// <returns>
    /// An error code defining a miscommunication on the bus
    /// </returns>
    public virtual int GetUserCardDeliveredPowerGainOffset(ushort source, ref short gain, ref short offset)
    {
      AEBusCmdData cmd;
      int error;
      cmd = new AEBusCmdData((byte)207);
      cmd.SubCommand = 15;
      cmd.WriteUShort(source);
      error = Comm.Execute(cmd, true);
      if (error != AECommunication.NoError) return error;
      gain = BitConverter.ToInt16(cmd.ReceivedData, 0);
      offset = BitConverter.ToInt16(cmd.ReceivedData, 2);
      return AECommunication.NoError;
    }
    /// <summary>
    /// Gets the user card DC bias input gain and offset for a given select line source.
    /// </summary>
    /// <param name="source">
    /// Input parameter - a defined enumeration of efinium.Types.UserCard.DCBiasInputSource containing
    /// the analog input source of the signal > such as:
    /// <code>DC_BIAS_INPUT_SOURCE_FROM_USERCARD             0x00</code>
    /// <code>DC_BIAS_INPUT_SOURCE_ANALOG_INTERFACE_PORT_1   0x01</code>
    /// <code>DC_BIAS_INPUT_SOURCE_ANALOG_INTERFACE_PORT_2   0x02</code>
    /// <code>DC_BIAS_INPUT_SOURCE_ANALOG_INTERFACE_PORT_3   0x03</code>
    /// <code>DC_BIAS_INPUT_SOURCE_ANALOG_INTERFACE_PORT_4   0x04</code>
    /// </param>
    /// <param name="gain">
    /// Output parameter - the gain of the user card DC bias input for the defined user card
    /// select line source.
    /// </param>
    /// <param name="offset">
    /// Output parameter - the offset of the user card DC bias input for the defined user card
    /// select line source.
    ///
    /// The final user card DC bias input along any given user card source line is computed via the
    /// following algorithm:
    /// <code>DC_BIAS_INPUT = (gain * setpoint) + offset</code>
    /// where
    /// <code>setpoint</code>
    /// is the DC bias that was received on the source line.
    /// </param>
    /// <returns>
    /// An error code defining a miscommunication on the bus
    /// </returns>
    public virtual int GetUserCardDCBiasInputGainOffset(ushort source, ref short gain, ref short offset)
    {
      AEBusCmdData cmd;
      int error;
      cmd = new AEBusCmdData((byte)207);
      cmd.SubCommand = 17;
      cmd.WriteUShort(source);
      error = Comm.Execute(cmd, true);
      if (error != AECommunication.NoError) return error;
      gain = BitConverter.ToInt16(cmd.ReceivedData, 0);
      offset = BitConverter.ToInt16(cmd.ReceivedData, 2);
      return AECommunication.NoError;
    }
    #endregion


    #region IInternalLogging
    /// <summary>
    /// Gets whether or not internal logging is enabled.
    /// </summary>
    /// <param name="enabled">
    /// Output parameter -
    /// True signifies that the device is currently correctly configured for Internal Logging and
    /// will log when the process configured is started.
    /// </param>
    /// <returns>
    /// An error code defining a miscommunication on the bus
    /// </returns>
    public virtual int GetInternalLoggingEnabled(ref bool enabled)
    {
      AEBusCmdData cmd = new AEBusCmdData((byte)207);
      cmd.SubCommand = 21;
      // The first byte selects the log: 0 for internal, 1 for communication. The second byte
      // selects the setting: 0 for enabled, 3 for memory mode, 4 for buffer mode and 5 for the
      // status mask.
      cmd.WriteByte(0x00);
      cmd.WriteByte(0x00);
      int error = Comm.Execute(cmd, true);
      if (error != AECommunication.NoError) return error;//failed to communicate, propagate error
      enabled = BitConverter.ToBoolean(cmd.ReceivedData, 0);

      return error;
    }

    /// <summary>
    /// Gets whether or not communication logging is enabled.
    /// </summary>
    /// <param name="enabled">
    /// Output parameter -
    /// True signifies that the device is currently correctly configured for communication Logging and
    /// will log when the process configured is started.
    /// </param>
    /// <returns>
    /// An error code defining a miscommunication on the bus
    /// </returns>
    public virtual int GetCommunicationLoggingEnabled(ref bool enabled)
    {
      AEBusCmdData cmd = new AEBusCmdData((byte)207);
      cmd.SubCommand = 21;
      cmd.WriteByte(0x01);
      cmd.WriteByte(0x00);
      int error = Comm.Execute(cmd, true);
      if (error != AECommunication.NoError) return error;
      enabled = BitConverter.ToBoolean(cmd.ReceivedData, 0);
      return error;
    }

    /// <summary>
    /// Gets an unsigned int defining whether or not circular memory overwriting is enabled.
    /// </summary>
    /// <param name="mode">
    /// Output parameter -
    /// Value of 0 signifies that the circular buffer will be overwritten
    /// Value of 1 signifies that logging will abort on memory overflow
    /// </param>
    /// <returns>
    /// An error code defining a miscommunication on the bus
    /// </returns>
    public virtual int GetInternalLoggingMemoryMode(ref uint mode)
    {
      AEBusCmdData cmd = new AEBusCmdData((byte)207);
      cmd.SubCommand = 21;
      cmd.WriteByte(0x00);
      cmd.WriteByte(0x03);
      int error = Comm.Execute(cmd, true);
      if (error != AECommunication.NoError) return error;//failed to communicate, propagate error
      mode = BitConverter.ToUInt32(cmd.ReceivedData, 0);

      return error;
    }
    /// <summary>
    /// Gets an unsigned int defining whether or not circular memory overwriting is enabled.
    /// </summary>
    /// <param name="mode">
    /// Output parameter -
    /// Value of 0 signifies that the circular buffer will be overwritten
    /// Value of 1 signifies that logging will abort on memory overflow
    /// </param>
    /// <returns>
    /// An error code defining a miscommunication on the bus
    /// </returns>
    public virtual int GetCommunicationLoggingMemoryMode(ref uint mode)
    {
      AEBusCmdData cmd = new AEBusCmdData((byte)207);
      cmd.SubCommand = 21;
      cmd.WriteByte(0x01);
      cmd.WriteByte(0x03);
      int error = Comm.Execute(cmd, true);
      if (error != AECommunication.NoError) return error;//failed to communicate, propagate error
      mode = BitConverter.ToUInt32(cmd.ReceivedData, 0);

      return error;
    }
    /// <summary>
    /// Gets an unsigned int defining whether or not logging will abort when the memory overflows in circular mode
    /// </summary>
    /// <param name="mode">
    /// Output parameter -
    /// Value of 0 signifies that logging will not abort when the next entry overwrites or collides with current circular buffer top
    /// Value of 1 signifies that logging will abort on memory overflow
    /// </param>
    /// <returns>
    /// An error code defining a miscommunication on the bus
    /// </returns>
    public virtual int GetInternalLoggingMemoryBufferMode(ref uint mode)
    {
      AEBusCmdData cmd = new AEBusCmdData((byte)207);
      cmd.SubCommand = 21;
      cmd.WriteByte(0x00);
      cmd.WriteByte(0x04);
      int error = Comm.Execute(cmd, true);
      if (error != AECommunication.NoError) return error;//failed to communicate, propagate error
      mode = BitConverter.ToUInt32(cmd.ReceivedData, 0);

      return error;
    }
    /// <summary>
    /// Gets an unsigned int defining whether or not logging will abort when the memory overflows in circular mode
    /// </summary>
    /// <param name="mode">
    /// Output parameter -
    /// Value of 0 signifies that logging will not abort when the next entry overwrites or collides with current circular buffer top
    /// Value of 1 signifies that logging will abort on memory overflow
    /// </param>
    /// <returns>
    /// An error code defining a miscommunication on the bus
    /// </returns>
    public virtual int GetCommunicationLoggingMemoryBufferMode(ref uint mode)
    {
      AEBusCmdData cmd = new AEBusCmdData((byte)207);
      cmd.SubCommand = 21;
      cmd.WriteByte(0x01);
      cmd.WriteByte(0x04);
      int error = Comm.Execute(cmd, true);
      if (error != AECommunication.NoError) return error;//failed to communicate, propagate error
      mode = BitConverter.ToUInt32(cmd.ReceivedData, 0);

      return error;
    }
    /// <summary>
    /// Gets an unsigned int defining the state bit masks to trigger logging on
    /// </summary>
    /// <param name="mask">
    /// Output parameter -
    /// Trigger Logging on state changed for process status equaling process status mask
    /// </param>
    /// <returns>
    /// An error code defining a miscommunication on the bus
    /// </returns>
    public virtual int GetInternalLoggingProcessStatusMask(ref uint mask)
    {
      AEBusCmdData cmd = new AEBusCmdData((byte)207);
      cmd.SubCommand = 21;
      cmd.WriteByte(0x00);
      cmd.WriteByte(0x05);
      int error = Comm.Execute(cmd, true);
      if (error != AECommunication.NoError) return error;//failed to communicate, propagate error
      mask = BitConverter.ToUInt32(cmd.ReceivedData, 0);

      return error;
    }
    /// <summary>
    /// Gets the list of events configured for Internal Logging
    /// </summary>
    /// <param name="eventList">
    /// Output parameter - A List of bytes defining the event numbers that are configured for Internal Logging on the device.
    /// </param>
    /// <returns>
    /// An error code defining a miscommunication on the bus
    /// </returns>
    public virtual int GetInternalLoggingEventList(ref List<byte> eventList)
    {
      AEBusCmdData cmd = new AEBusCmdData((byte)207);
      cmd.SubCommand = 22;
      cmd.WriteUShort(0x00);
      cmd.WriteUShort(0x00);
      int error = Comm.Execute(cmd, true);
      if (error != AECommunication.NoError) return error;//failed to communicate, propagate error
      // The list is cleared only after a successful exchange, so a failed read leaves the earlier
      // contents in place.
      eventList.Clear();
      // The first two bytes give the number of event bytes that follow. With a count of 3, bytes
      // 2, 3 and 4 are added to the list.
      ushort count = BitConverter.ToUInt16(cmd.ReceivedData, 0);
      for (int i = 2; i < count + 2; i++) eventList.Add(cmd.ReceivedData[i]);
      return error;
    }
    /// <summary>
    /// Gets the configuration of the event specifeid for Internal Logging
    /// </summary>
    /// <param name="eventNumber">
    /// Input parameter - event to read the configuration for
    /// </param>
    /// <param name="enabled">
    /// Output parameter - True if the event is enabled, false otherwise
    /// </param>
    /// <param name="polarity">
    /// Output parameter - Trigger on Rising(0) or Falling(1) Edge
    /// </param>
    /// <param name="timeBase">
    /// Output parameter - Time base value
    /// </param>
    /// <param name="preTriggerEvents">
    /// Output parameter - Number of events to log before event specified generates call for Internal Logging
    /// </param>
    /// <param name="postTriggerEvents">
    /// Output parameter - Number of events to log after event specified generates call for Internal Logging
    /// </param>
    /// <param name="rfLoggingMode">
    /// Output parameter - See documentation, refer to this mode register
    /// </param>
    /// <param name="commands">
    /// Output parameter - List of tuples containing the commands the Internal Logging process will execute when the specified
    /// event is called.  Item 1 of tuple is the command.  Item 2 is the data.
    /// </param>
    /// <returns></returns>
    public virtual int GetInternalLoggingEventConfiguration(
      ushort eventNumber, ref bool enabled, ref byte polarity, ref byte timeBase,
      ref byte preTriggerEvents, ref byte postTriggerEvents,
      ref byte rfLoggingMode, ref List<Tuple<byte, byte[]>> commands)
    {
      AEBusCmdData cmd = new AEBusCmdData((byte)207);
      cmd.SubCommand = 22;
      cmd.WriteUShort(0x01);
      cmd.WriteUShort(eventNumber);
      int error = Comm.Execute(cmd, true);
      if (error != AECommunication.NoError) return error;//failed to communicate, propagate error
      // Byte 0 of the reply is not read. The fields being decoded start at byte 1.
      enabled = BitConverter.ToBoolean(cmd.ReceivedData, 1);
      polarity = cmd.ReceivedData[2];
      timeBase = cmd.ReceivedData[3];
      preTriggerEvents = cmd.ReceivedData[4];
      postTriggerEvents = cmd.ReceivedData[5];
      rfLoggingMode = cmd.ReceivedData[6];
      // From byte 8 onward the reply holds numEntries records. Each record is a command byte, a
      // length byte, then that many data bytes. For example, 05 02 AA BB gives command 5 with data
      // {AA, BB}.
      byte numEntries = cmd.ReceivedData[7];
      // The command list is replaced only after the reply arrives. On a bus error the caller's
      // list is left as it was.
      commands.Clear();
      int index = 8;
      for (int i = 0; i < numEntries; ++i)
      {
        byte command = cmd.ReceivedData[index];
        ++index;
        byte length = cmd.ReceivedData[index];
        ++index;
        // A zero length still produces an empty array rather than null, so every tuple has a
        // usable Item2.
        var list = new byte[length];
        if (length > 0)
        {
          Array.Copy(cmd.ReceivedData, index, list, 0, length);
          // The index advances past the data bytes only when there were some. With a zero length,
          // the next record starts right after the length byte.
          index += length;
        }
        commands.Add(new Tuple<byte, byte[]>(command, list));
      }
      return error;
    }
    #endregion

    #region ICommunicationInterface
    /// <summary>
    /// Gets the Communication Interface Coldfire Host Port enabled setting
    /// </summary>
    /// <param name="enabled">Output parameter - true if Coldfire host is enabled, false otherwise</param>
    /// <returns>
    /// An error code defining a miscommunication on the bus
    /// </returns>
    public virtual int GetCommunicationInterfaceColdfireHostPortEnabled(ref bool enabled)
    {
      AEBusCmdData cmd = new AEBusCmdData((byte)207);
      cmd.SubCommand = 23;
      // The request word chooses the port: 1 for the host port, 2 for the flash port and 4 for
      // Ethernet.
      cmd.WriteUShort(0x1);
      int error = Comm.Execute(cmd, true);
      if (error != AECommunication.NoError) return error;//failed to communicate, propagate error
      // A port counts as enabled only when the reply word equals exactly 1. Any other value,
      // including 2, reads as disabled.
      enabled = BitConverter.ToUInt16(cmd.ReceivedData, 0) == 0x1;
      return AECommunication.NoError;
    }
    /// <summary>
    /// Gets the Communication Interface Coldfire Flash Port enabled setting
    /// </summary>
    /// <param name="enabled">Output parameter - true if Coldfire flash port is enabled, false otherwise</param>
    /// <returns>
    /// An error code defining a miscommunication on the bus
    /// </returns>
    public virtual int GetCommunicationInterfaceColdfireFlashPortEnabled(ref bool enabled)
    {
      AEBusCmdData cmd = new AEBusCmdData((byte)207);
      cmd.SubCommand = 23;
      cmd.WriteUShort(0x2);
      int error = Comm.Execute(cmd, true);
      if (error != AECommunication.NoError) return error;//failed to communicate, propagate error
      enabled = BitConverter.ToUInt16(cmd.ReceivedData, 0) == 0x1;
      return AECommunication.NoError;
    }
    /// <summary>
    /// Gets the Communication Interface Ethernet Port enabled setting
    /// </summary>
    /// <param name="enabled">Output parameter - true if Ethernet is enabled, false otherwise</param>
    /// <returns>
    /// An error code defining a miscommunication on the bus
    /// </returns>
    public virtual int GetCommunicationInterfaceEthernetPortEnabled(ref bool enabled)
    {
      AEBusCmdData cmd = new AEBusCmdData((byte)207);
      cmd.SubCommand = 23;
      cmd.WriteUShort(0x4);
      int error = Comm.Execute(cmd, true);
      if (error != AECommunication.NoError) return error;//failed to communicate, propagate error
      enabled = BitConverter.ToUInt16(cmd.ReceivedData, 0) == 0x1;
      return AECommunication.NoError;
    }
    #endregion

    #region IInternalLoggingData
    /// <summary>
    /// Gets the contents of memory defined with internal logging as <c>List<DataLogEntry></c>
    /// See <see cref="DataLogEntry"/> for details.
    /// </summary>
    /// <param name="logEntries">Decoded log entries from internal logging memory, by parsing the command header.</param>
    /// <returns>
    /// An error code defining a miscommunication on the bus
    /// </returns>
    public virtual int GetInternalDataLogContents(ref List<DataLogEntry> logEntries)
    {
      ushort pageCount = 0;
      ushort remainingPages = 0;
      logEntries.Clear();
      List<byte> logEntriesBuffer = new List<byte>();
      // A do-while is used so that page 0 is always requested before the page count is known.
      do
      {
        AEBusCmdData cmd = new AEBusCmdData((byte)207);
        cmd.SubCommand = 24;
        cmd.WriteUShort(0x0);
        cmd.WriteUShort(pageCount);
        int error = Comm.Execute(cmd, true);
        // On a bus error the list has already been cleared and stays empty. Partially read pages
        // are discarded, not parsed.
        if (error != AECommunication.NoError)
        {
          return error;
        }
        // Bytes 2 and 3 of every reply give the count of pages still to read. The loop condition
        // re-reads it each pass, so the device decides when paging ends.
        remainingPages = BitConverter.ToUInt16(cmd.ReceivedData, 2);
        // Only bytes from offset 6 onward are log payload. The first six bytes hold paging
        // information and are not copied.
        for (int i = 6; i < cmd.ReceivedDataLength; ++i) logEntriesBuffer.Add(cmd.ReceivedData[i]);
        ++pageCount;
      } while (pageCount <= remainingPages);
      int start = 0;
      int pos = 0;
      logEntries.Clear();
      // An empty buffer returns an empty list here. Without this check, the parse loop would add
      // one zero-length entry.
      if (logEntriesBuffer.Count == 0) return AECommunication.NoError;
      while (true)
      {
        // Each log entry is taken to start at a 0xFF byte. Searching from start + 1 skips the
        // marker that opens the current entry, so pos is where the next entry begins. For a buffer
        // FF a b FF c, the first entry covers indices 0 to 2 and the second starts at 3.
        pos = logEntriesBuffer.IndexOf(0xFF, start + 1);
        // IndexOf returns -1 when no further marker exists. A match can never be 0 because the
        // search begins at 1 or later, so pos > 0 means another entry follows.
        if (pos > 0)
        {
          logEntries.Add(new DataLogEntry(logEntriesBuffer, start, pos - start));
        }
        else
        {//else condition exits here, add last element.
          // The last entry has no closing marker, so it runs to the end of the buffer.
          logEntries.Add(new DataLogEntry(logEntriesBuffer, start, logEntriesBuffer.Count - start));
          break;
        }
        // The next search starts from the marker just found, so adjacent entries share no bytes
        // and none are skipped.
        start = pos;
      }
      return AECommunication.NoError;
    }
    #endregion

  }
}
