using System;
using AECommLibrary;
using VFP.Lib;
using VFP.Properties;
using System.Collections.Concurrent;
using System.Threading;

namespace VFP.Devices
{
  internal partial class Device_7436007_A00 : AEDevice,
                Forms.ResetStatistics.IResetStatistics,
                Forms.Main.Input.IPowerOnOff,
       Forms.Main.Input.IControlMode,
       Forms.Main.Input.IRegulationMode,
       Forms.Main.Input.ISetpoint,
       Forms.Main.Readout.IPowerReadoutSingleDualPulsing,
       Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
       Forms.Main.Readout.IExternalReadbackBias,
       Forms.Main.Info.IUnitInfo,
       Forms.Main.Info.IFenneRo,
       Forms.Main.Info.IProcessStatus,
       Forms.Main.Info.IGeneratorReadings,
       Forms.Main.Info.IFaultsWarnings,
       Forms.Main.IBasicViewStandard,
       Forms.Configuration.Frequency.IFrequencyBasicAndRampTime,
       Forms.Configuration.Frequency.IFrequencyBasic,
       Forms.Configuration.Frequency.ITuningParameters,
       Forms.Configuration.Frequency.IGammaThreshold,
       Forms.Configuration.Frequency.IIgnitionMode,
       Forms.Configuration.Frequency.IFrequencyStep,
       Forms.Configuration.Frequency.IFrequencyStepGain,
       Forms.Configuration.Frequency.ISweepAutoFrequency,
       Forms.Configuration.Frequency.ISweepParameters,
       Forms.Configuration.Frequency.IFrequencySkip,
       Forms.Configuration.Frequency.IFrequencyTuningMode,
       Forms.Configuration.Frequency.IFrequencyTuningMaskTime,
       Forms.Configuration.Frequency.IFastIgnitionTuning,
       Forms.Configuration.Frequency.IFastIgnition,
                Forms.Configuration.Pulsing.IPulsingMode,
       Forms.Configuration.Pulsing.IPulsingParameters,
       Forms.Configuration.Pulsing.ISyncDelaySinglePulsing,
       Forms.Configuration.Pulsing.ISlaveSinglePulsing,
       Forms.Configuration.Pulsing.IPulsingOutput,
       Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
       Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
       Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
       Forms.Configuration.Pulsing.IPulsingCapabilities,
       Forms.Configuration.Pulsing.IPulseMeasurementDelays,
       Forms.Configuration.Pulsing.IPulsingRamp,
       Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
       Forms.Configuration.Limits.IPowerLimits,
       Forms.Configuration.SetpointRamping.ISetPointRamping,
       Forms.Configuration.AutoStability.IAutoStabilityExtended,
       Forms.Configuration.AutoStability.IAutoStability,
       Forms.Configuration.ReflectedPower.IReflectedPowerTimer,
       Forms.Configuration.ControlLoopGain.IControlLoopGain,
       Forms.Configuration.General.ISetpointChangeMaskTime,
       Forms.Configuration.ArcManagement.IArcConfigurationReflectedPowerThreshold,
       Forms.Configuration.ArcManagement.IArcConfiguration,
       Forms.Configuration.ArcManagement.IArcStatus,
       Forms.Configuration.Network.INetwork,
       Forms.Configuration.Watchdog.IWatchdog,
       Forms.Configuration.PIN.IPINReadOnly,
       Forms.Configuration.PIN.IExtendedPINReadOnly,
       Forms.AutoRun.IAutoRun,
       Forms.Technical.PIN.IPINEdit,
       Forms.Technical.PIN.IExtendedPINEdit,
       Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
       Forms.Technical.Fan.IFanOperation4,
       Forms.Technical.Fan.IFanSpeed,
       Forms.Technical.Fan.IFanSmokeDetector2,
       Forms.Technical.LEDPanel.ILEDPanel,
       Forms.Technical.DCSection.IDCVoltageOffsetCalibration,
       Forms.Technical.DCSection.IDCCurrentOffsetCalibration,
       Forms.Technical.CEX.IPhaseOffsetCalibration,
       Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
       Forms.Technical.CEX.IOutputPhaseCalibrationValue,
       Forms.Technical.ControlLoop.ILoopOperationRFBiasSecondary,
       Forms.Technical.ControlLoop.ILoopOperationRFBiasDrive,
       Forms.Technical.ControlLoop.IDACSlider,
       Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
       Forms.Technical.SPIBusADCData.IUserCardADC,
       Forms.Technical.SPIBusADCData.IDCSectionADC2,
       Forms.Technical.SPIBusADCData.IDCSectionADC1,
       Forms.Technical.SPIBusADCData.IRFCBoardADCControl,
       Forms.Technical.Measurement.IMeasurementData,
       Forms.Technical.Measurement.IMeasurementCorrectionFactors,
       Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState,
       Forms.Technical.MaskedFaults.IMaskedFaultsNV,
       Forms.Technical.DMA.IRegisterEditor32Bit,
       Forms.Technical.DMA.IDCSectionFPGA,
       Forms.Technical.DMA.IZynqRegisterSection,
       Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientDualInverter,
       Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbient,
       Forms.Technical.Thermistor.IAirFlowCFM,
       Forms.Technical.Thermistor.IThermistorDeltaTemperature,
       Forms.Technical.Thermistor.IThermistorResistanceCorrection,
       Forms.Technical.UserCard.IUserCardBase,
       Forms.Technical.UserCard.IOutputLatchData,
       Forms.Technical.UserCard.IInputLatchData,
       Forms.Technical.UserCard.IUserCardSetpointInput,
       Forms.Technical.UserCard.IUserCardDCBiasInput,
       Forms.Technical.UserCard.IForwardPowerDAC,
       Forms.Technical.UserCard.IReflectedPowerDAC,
       Forms.Technical.UserCard.IDeliveredPowerDAC,
       Forms.Configuration.IMD.IIMDControl,
       Forms.Configuration.SetpointRamping.IRampingMemoryMode,
       Forms.Configuration.SerialPort.ISerialPort,
       Forms.Configuration.Recipe.IRecipe,
       Forms.Configuration.IEditRecipeFinalOutput,
       Forms.Configuration.IEditRecipe,
       Forms.Configuration.CEX.ICexControl,
       Forms.Configuration.UserCard.IUserReadbackFilterConfig,
       Forms.Configuration.UserCard.IUserCardLowScale,
       Forms.Configuration.RTC.IRealTimeClock,
       Forms.EEPROM.IEEPROMDigitalSignature,
       Forms.EEPROM.IEEPROM,
       Forms.ConfigFileEditor.IConfigFile,
       Forms.Statistics.IStatisticsDisplay,
       Forms.Statistics.IStatisticsSamplePulseMaskAcquisitionPercentMode,
       Forms.Statistics.IStatisticsSamplePulseMaskAcquisition,
       Forms.Statistics.IStatisticsSamplePulseMask,
       Forms.Statistics.IStatisticsSampleParams,
       Forms.Logging.ILogging, 
       Forms.SmithChart.ISmithChart, 
       Forms.Monitor.IMonitor,
       Forms.DataLogging.IDataLogging,
       Forms.DataLogging.IInternalLogging,
       Forms.DataLogging.ILoggingEvent,
       Forms.DataLogging.ICommunicationLogging,
       Forms.SweepLog.ISweepLog,
       Forms.EasyButton.IEasyButtonConfigFile,
       Forms.EasyButton.IEasyButton
  {
    public virtual int SetDCVoltageOffset(ushort Destination, float voltageOffset)
    {
      byte[] voltage;

      try
      {
        // The offset is converted to a two-byte fixed-point value with the arguments 14 and 2. Any
        // exception from the conversion returns -1 before a command is built, so nothing is sent
        // to the generator.
        voltage = VFP.Tools.ByteTools.FixedPointToByteArray(voltageOffset, 14, 2);
      }
      catch
      {
        return -1;
      }

      // Create the transmission command and send it to the generator.
      // ----------------------------------------
      AEBusCmdData cmd = new AEBusCmdData(0x57);
      cmd.SubCommand = 0x22;
      cmd.WriteUShort(Destination);
      cmd.WriteByte(voltage[0]);
      cmd.WriteByte(voltage[1]);
      // This two-byte zero completes the payload after the destination and the two value bytes.
      cmd.WriteUShort(0);
      return Comm.Execute(cmd, true);
    }

    public virtual int SetDCCurrentOffset(ushort Destination, float currentOffset)
    {
      byte[] current;

      try
      {
        // The current offset uses the same 14, 2 fixed-point conversion as the voltage offset, and
        // -1 again means nothing was sent.
        current = VFP.Tools.ByteTools.FixedPointToByteArray(currentOffset, 14, 2);
      }
      catch
      {
        return -1;
      }

      // Create the transmission command and send it to the generator.
      // ----------------------------------------
      AEBusCmdData cmd = new AEBusCmdData(0x57);
      cmd.SubCommand = 0x23;
      cmd.WriteUShort(Destination);
      cmd.WriteByte(current[0]);
      cmd.WriteByte(current[1]);
      cmd.WriteUShort(0);
      return Comm.Execute(cmd, true);
    }

    public virtual int SetDCSectionFPGARegister(ushort fpgaSelection, ushort offset, ushort value)
    {
      // Create the command and write all retrieved data to the generator.
      // ----------------------------------------
      AEBusCmdData cmd = new AEBusCmdData(0x57);
      cmd.SubCommand = 0x27;
      cmd.WriteUShort(fpgaSelection);
      cmd.WriteUShort(offset);
      cmd.WriteUShort(value);
      return Comm.Execute(cmd, true);
    }

    public virtual int ClearNonVolatileFaults()
    {
      // Create the transmission command and send it to the generator.
      // ----------------------------------------
      AEBusCmdData cmd = new AEBusCmdData(0x57);
      cmd.SubCommand = 0x30;
      cmd.WriteUShort(0); // Reserved
      return Comm.Execute(cmd, true);
    }

    public virtual int SetFaultState(ushort code, ushort latchState)
    {
      // Create the transmission command and send it to the generator.
      // ----------------------------------------
      AEBusCmdData cmd = new AEBusCmdData(0x57);
      cmd.SubCommand = 0x31;
      // The first word selects the kind of latch: 0 for faults here and 1 for warnings in
      // SetWarningState. Both methods share subcommand 0x31, and latchState is written before
      // code.
      cmd.WriteUShort(0);
      cmd.WriteUShort(latchState);
      cmd.WriteUShort(code);
      return Comm.Execute(cmd, true);
    }

    public virtual int SetWarningState(ushort code, ushort latchState)
    {
      // Create the transmission command and send it to the generator.
      // ----------------------------------------
      AEBusCmdData cmd = new AEBusCmdData(0x57);
      cmd.SubCommand = 0x31;
      // The selector 1 marks this as a warning latch. The rest of the frame has the same layout as
      // SetFaultState.
      cmd.WriteUShort(1);
      cmd.WriteUShort(latchState);
      cmd.WriteUShort(code);
      return Comm.Execute(cmd, true);
    }

    public virtual int SetCEXOutputAmplitudeScaleFactor(ushort destination, ushort scaleFactor)
    {
      AEBusCmdData cmd = new AEBusCmdData(0x57);
      cmd.SubCommand = 0x32;
      cmd.WriteUShort(destination);
      cmd.WriteUShort(scaleFactor);
      return Comm.Execute(cmd, true);
    }

    public virtual int SetCEXOutputPhaseCalibrationValue(ushort destination, ushort value)
    {
      AEBusCmdData cmd = new AEBusCmdData(0x57);
      cmd.SubCommand = 0x33;
      cmd.WriteUShort(destination);
      // A reserved zero word sits between the destination and the value, unlike the amplitude
      // scale factor command, which has no reserved word.
      cmd.WriteUShort(0); // Reserved
      cmd.WriteUShort(value);
      return Comm.Execute(cmd, true);
    }

    public virtual int ClearDCLatchedFaultLog()
    {
      // Create the transmission command and send it to the generator.
      // ----------------------------------------
      AEBusCmdData cmd = new AEBusCmdData(0x57);
      cmd.SubCommand = 0x45;
      cmd.WriteUShort(0); // Reserved
      return Comm.Execute(cmd, true);
    }

    public virtual int SetMuxSelect()
    {
      // Create the transmission command and send it to the generator.
      // ----------------------------------------
      AEBusCmdData cmd = new AEBusCmdData(0x57);
      cmd.SubCommand = 0x63;
      // Subcommand 0x63 carries newline-terminated text commands rather than binary fields. The
      // hex-record methods below use the same framing.
      cmd.WriteString("M0\n");
      return Comm.Execute(cmd, true);
    }

    public virtual int ResetConfigAddressPointer()
    {
      // Create the transmission command and send it to the generator.
      // ----------------------------------------
      AEBusCmdData cmd = new AEBusCmdData(0x57);
      cmd.SubCommand = 0x63;
      cmd.WriteString("R\n");
      return Comm.Execute(cmd, true);
    }

    public virtual int EraseConfig1()
    {
      // Create the transmission command and send it to the generator.
      // ----------------------------------------
      AEBusCmdData cmd = new AEBusCmdData(0x57);
      cmd.SubCommand = 0x63;
      cmd.WriteString("EC\n");
      return Comm.Execute(cmd, true);
    }

    public virtual int ProgramHexRecord(string hexString)
    {
      // Create the transmission command and send it to the generator.
      // ----------------------------------------
      AEBusCmdData cmd = new AEBusCmdData(0x57);
      cmd.SubCommand = 0x63;
      // The record is sent as "P", then the hex text unchanged, then a newline. The caller's
      // string must not add its own terminator.
      cmd.WriteString("P");
      cmd.WriteString(hexString);
      cmd.WriteString("\n");
      return Comm.Execute(cmd, true);
    }

    public virtual int VerifyHexRecord(string hexString)
    {
      // Create the transmission command and send it to the generator.
      // ----------------------------------------
      AEBusCmdData cmd = new AEBusCmdData(0x57);
      cmd.SubCommand = 0x63;
      // The verify command uses the same framing as the program command, with the prefix "V"
      // instead of "P".
      cmd.WriteString("V");
      cmd.WriteString(hexString);
      cmd.WriteString("\n");
      return Comm.Execute(cmd, true);
    }

    public virtual int SetCalibrationMode(ushort mode)
    {
      // Create the transmission command and send it to the generator.
      AEBusCmdData cmd = new AEBusCmdData(0x57);
      cmd.SubCommand = 0xF9;
      cmd.WriteUShort(mode);
      return Comm.Execute(cmd, true);
    }


    /// <summary>
    /// This writes a serial EEPROM device.
    /// </summary>
    /// <param name="address">Address in the available bank to start writing to</param>
    /// <param name="data">Bytes to be written to the bank at the address location</param>
    /// <returns>Success (0) or Error Code</returns>
    public virtual int WriteEEPROM(byte moduleID, byte blockOffset, byte address, bool writeCalibrated, byte[] data)
    {
      // Verify the data length will fit within the given space before attempting to send the command to the generator
      if (data.Length > 248)
      {
        return -1;
      }

      // Prepare command
      AEBusCmdData cmd = new AEBusCmdData(0x5A);

      // Write to the EEPROM block
      cmd.WriteByte(address);
      // The cast cannot truncate because the guard above limits the length to 248. The data and
      // the filler together always take exactly 248 bytes, so the fields after them stay at fixed
      // positions in the frame.
      cmd.WriteByte((byte)data.Length);
      cmd.WriteByteArray(data);
      cmd.WriteZeroFiller(248 - data.Length);
      cmd.WriteByte(moduleID);
      cmd.WriteByte(blockOffset);
      cmd.WriteBool(writeCalibrated);
      // These two trailing bytes are the same constants used by every 0x5A write in this class.
      // The value 3 is also sent to the 0xCC and 0xBE commands below.
      cmd.WriteByte(3);
      cmd.WriteByte(0);

      int result = Comm.Execute(cmd, true);

      return result;
    }

    /// <summary>
    /// This writes a serial EEPROM device with a digital signature
    /// </summary>
    /// <param name="address">Address in the available bank to start writing to</param>
    /// <param name="data">Bytes to be written to the bank at the address location</param>
    /// <returns>Success (0) or Error Code</returns>
    public virtual int WriteEEPROM(byte moduleID, byte blockOffset, byte address, bool writeCalibrated, byte digitalSignatureAddr, byte[] data)
    {
      // Verify the data length will fit within the given space before attempting to send the command to the generator
      if (data.Length > 248)
      {
        return -1;
      }

      // Prepare command
      AEBusCmdData cmd = new AEBusCmdData(0x5A);

      // Write to the EEPROM block
      cmd.WriteByte(address);
      cmd.WriteByte((byte)data.Length);
      cmd.WriteByteArray(data);
      cmd.WriteZeroFiller(248 - data.Length);
      cmd.WriteByte(moduleID);
      cmd.WriteByte(blockOffset);
      cmd.WriteBool(writeCalibrated);
      cmd.WriteByte(3);
      cmd.WriteByte(0);

      int result = Comm.Execute(cmd, true);
      // If this write fails, the method stops here, before any signature is computed or written.
      if (result != 0) 
      {
        return result; 
      }

      // Read the GUID first
      // ----------------------------------------
      cmd = new AEBusCmdData(0xCC);
      // The reply to 0xCC must hold at least 6 bytes. Only the first 6 are kept and passed to the
      // signing step as the GUID.
      cmd.WriteByte(3);
      result = Comm.Execute(cmd, true);
      if (result != 0) { return result; }
      byte[] guid = new byte[6];
      Array.Copy(cmd.ReceivedData, guid, 6);

      // Get the string length in the EEPROM
      // --------------------------------------------------
      cmd = new AEBusCmdData(0xBE);
      cmd.WriteByte(moduleID);
      cmd.WriteByte(blockOffset);
      cmd.WriteByte(3);
      result = Comm.Execute(cmd, true);
      if (result != 0) { return result; }
      // The message size is read from bytes 2 and 3 of the reply. BitConverter uses machine byte
      // order, which is little-endian on the Windows platforms this targets. For example, bytes
      // 0x10 0x00 give a size of 16.
      ushort messageSize = BitConverter.ToUInt16(cmd.ReceivedData, 2);

      // The signature is built from the read-back buffer, the GUID, a start offset of 4 and
      // messageSize. It is written back into cmd.ReceivedData at digitalSignatureAddr, which is
      // why the next copy reads from that same buffer.
      result = AEUtility.SignTab(cmd.ReceivedData, digitalSignatureAddr, guid, 4, messageSize);
      if (result != 0) { return result; }

      byte[] signedData = new byte[16];
      // digitalSignatureAddr must leave 16 bytes inside ReceivedData, or Array.Copy throws instead
      // of returning an error code.
      Array.Copy(cmd.ReceivedData, digitalSignatureAddr, signedData, 0, 16);

      // Prepare command
      cmd = new AEBusCmdData(0x5A);

      // Write to the EEPROM block
      cmd.WriteByte(digitalSignatureAddr);
      // 16 signature bytes plus 232 filler bytes keep the payload at the same 248 bytes as a data
      // write.
      cmd.WriteByte(16);
      cmd.WriteByteArray(signedData);
      cmd.WriteZeroFiller(232);
      cmd.WriteByte(moduleID);
      cmd.WriteByte(blockOffset);
      // The calibrated flag is sent as 0 for the signature write, whatever the caller passed as
      // writeCalibrated for the data.
      cmd.WriteByte(0);
      cmd.WriteByte(3);
      cmd.WriteByte(0);

      result = Comm.Execute(cmd, true);

      return result;
    }

    public virtual int SetLoopControlMode(byte mode)
    {
      // Create the transmission command and send it to the generator.
      AEBusCmdData cmd = new AEBusCmdData(0x5C);
      cmd.WriteByte(mode);
      return Comm.Execute(cmd, true);
    }

    public virtual int SetPulseFrequency(uint freq)
    {
      // Create the transmission command and send it to the generator.
      AEBusCmdData cmd = new AEBusCmdData(0x5D);
      cmd.WriteUInt(freq);
      return Comm.Execute(cmd, true);
    }

    public virtual int SetPulseDutyCycle(ushort dutyCycle)

    {
      // Create the transmission command and send it to the generator.
      AEBusCmdData cmd = new AEBusCmdData(0x60);
      cmd.WriteUShort(dutyCycle);
      return Comm.Execute(cmd, true);
    }

    public virtual int SetMeasurementCorrectionFactors(byte destination, byte matrix, short realK11, short realK12, short realK21, short realK22, short reacK11, short reacK12, short reacK21, short reacK22)

    {
      // Create the transmission command and send it to the generator.
      AEBusCmdData cmd = new AEBusCmdData(0x62);
      cmd.WriteByte(destination);
      cmd.WriteByte(matrix);
      cmd.WriteShort(realK11);
      cmd.WriteShort(realK12);
      cmd.WriteShort(realK21);
      cmd.WriteShort(realK22);
      cmd.WriteShort(reacK11);
      cmd.WriteShort(reacK12);
      cmd.WriteShort(reacK21);
      cmd.WriteShort(reacK22);
      return Comm.Execute(cmd, true);
    }

    /// <summary>
    /// This function sets the generator pin number.
    /// </summary>
    /// <param name="PIN">The 32 character PIN used to enable/disable the passcode locked parameters.</param>
    /// <returns>Success (0) or Error Code</returns>
    public override int SetPINNumber(string PIN)
    {
      // Create the transmission command and send it to the generator.
      AEBusCmdData cmd = new AEBusCmdData(0x63);
      // The PIN text is padded with zero bytes up to a 32-byte field. For example, a 6-character
      // PIN is followed by 26 zero bytes.
      cmd.WriteString(PIN);
      cmd.WriteZeroFiller(32 - PIN.Length);
      return Comm.Execute(cmd, true);
    }

    public override int SetPINNumber(ushort section, string PIN)
    {
      // Create the transmission command and send it to the generator.
      AEBusCmdData cmd = new AEBusCmdData(0x63);
      // The section number goes before the PIN. Otherwise the frame has the same 32-byte PIN field
      // as the overload without a section.
      cmd.WriteUShort(section);
      cmd.WriteString(PIN);
      cmd.WriteZeroFiller(32 - PIN.Length);
      return Comm.Execute(cmd, true);
    }

    public virtual int SetFrequencyStepMinimum(uint min)
    {
      // Create the transmission command and send it to the generator.
      AEBusCmdData cmd = new AEBusCmdData(0x76);
      cmd.SubCommand = 0x01;
      cmd.WriteUInt(min);
      return Comm.Execute(cmd, true);
    }

    public virtual int SetFrequencyStepMaximum(uint max)
    {
      // Create the transmission command and send it to the generator.
      AEBusCmdData cmd = new AEBusCmdData(0x76);
      cmd.SubCommand = 0x02;
      cmd.WriteUInt(max);
      return Comm.Execute(cmd, true);
    }

    public virtual int SetStepUpGain(ushort gain)
    {
      // Create the transmission command and send it to the generator.
      AEBusCmdData cmd = new AEBusCmdData(0x76);
      cmd.SubCommand = 0x03;
      cmd.WriteUShort(gain);
      return Comm.Execute(cmd, true);
    }

    public virtual int SetStepDownGain(ushort gain)
    {
      // Create the transmission command and send it to the generator.
      AEBusCmdData cmd = new AEBusCmdData(0x76);
      cmd.SubCommand = 0x04;
      cmd.WriteUShort(gain);
      return Comm.Execute(cmd, true);
    }

    public virtual int SetGammaThresholdHigh(ushort threshold)
    {
      // Create the transmission command and send it to the generator.
      AEBusCmdData cmd = new AEBusCmdData(0x76);
      cmd.SubCommand = 0x06;
      cmd.WriteUShort(threshold);
      return Comm.Execute(cmd, true);
    }

    public virtual int SetGammaThresholdLow(ushort threshold)
    {
      // Create the transmission command and send it to the generator.
      AEBusCmdData cmd = new AEBusCmdData(0x76);
      cmd.SubCommand = 0x07;
      cmd.WriteUShort(threshold);
      return Comm.Execute(cmd, true);
    }

    public virtual int SetMaxTuningCount(ushort count)
    {
      // Create the transmission command and send it to the generator.
      AEBusCmdData cmd = new AEBusCmdData(0x76);
      cmd.SubCommand = 0x08;
      cmd.WriteUShort(count);
      return Comm.Execute(cmd, true);
    }

    public virtual int SetMaxTuningCountPulsing(ushort count)
    {
      // Create the transmission command and send it to the generator.
      AEBusCmdData cmd = new AEBusCmdData(0x76);
      cmd.SubCommand = 0x08;
      // The leading 1 selects the pulsing count. SetMaxTuningCount sends no selector word before
      // the count.
      cmd.WriteShort(1);
      cmd.WriteUShort(count);
      return Comm.Execute(cmd, true);
    }

    public virtual int SetIgnitionMode(ushort mode)
    {
      // Create the transmission command and send it to the generator.
      AEBusCmdData cmd = new AEBusCmdData(0x76);
      cmd.SubCommand = 0x0F;
      cmd.WriteUShort(mode);
      return Comm.Execute(cmd, true);
    }

    public virtual int SetCexLockMode(ushort LockMode)
    {
      // Create the transmission command and send it to the generator.
      AEBusCmdData cmd = new AEBusCmdData(0x76);
      cmd.SubCommand = 0x10;
      cmd.WriteUShort(LockMode);
      return Comm.Execute(cmd, true);
    }

    public virtual int SetScanStepSize(uint stepSize)
    {
      // Create the transmission command and send it to the generator.
      AEBusCmdData cmd = new AEBusCmdData(0x76);
      cmd.SubCommand = 0x11;
      cmd.WriteUInt(stepSize);
      return Comm.Execute(cmd, true);
    }

    public virtual int SetCexOutputMode(ushort OutputMode)
    {
      // Create the transmission command and send it to the generator.
      AEBusCmdData cmd = new AEBusCmdData(0x76);
      cmd.SubCommand = 0x14;
      cmd.WriteUShort(OutputMode);
      return Comm.Execute(cmd, true);
    }

    public virtual int SetGammaThresholdMode(ushort mode)
    {
      // Create the transmission command and send it to the generator.
      AEBusCmdData cmd = new AEBusCmdData(0x76);
      cmd.SubCommand = 0x15;
      cmd.WriteUShort(mode);
      return Comm.Execute(cmd, true);
    }

    public virtual int SetTuningStepTime(ushort time)
    {
      // Create the transmission command and send it to the generator.
      AEBusCmdData cmd = new AEBusCmdData(0x76);
      cmd.SubCommand = 0x16;
      cmd.WriteUShort(time);
      return Comm.Execute(cmd, true);
    }

    public virtual int SetTuningGainDelay(ushort delay)
    {
      // Create the transmission command and send it to the generator.
      AEBusCmdData cmd = new AEBusCmdData(0x76);
      cmd.SubCommand = 0x17;
      cmd.WriteUShort(delay);
      return Comm.Execute(cmd, true);
    }

    public virtual  int SetIMDFilterFrequency(ushort frequency)
    {
      // Create the transmission command and send it to the generator.
      AEBusCmdData cmd = new AEBusCmdData(0x76);
      cmd.SubCommand = 0x2B;
      cmd.WriteUShort(frequency);
      return Comm.Execute(cmd, true);
    }

    public virtual int SetOutputPhaseOffset(ushort OutputPhaseOffset)
    {

      // Create the transmission command and send it to the generator.
      AEBusCmdData cmd = new AEBusCmdData(0x76);
      cmd.SubCommand = 0x2C;
      cmd.WriteUShort(OutputPhaseOffset);
      return Comm.Execute(cmd, true);
    }

    public virtual int  SetUserPowerCorrectionCoefficient(short coeff)
    {
      // Create the transmission command and send it to the generator.
      AEBusCmdData cmd = new AEBusCmdData(0x76);
      cmd.SubCommand = 0x2D;
      cmd.WriteShort(coeff);
      return Comm.Execute(cmd, true);
    }

    public virtual int SetAutoStabilityMode(ushort StabilityMode)
    {
      // Create the transmission command and send it to the generator.
      AEBusCmdData cmd = new AEBusCmdData(0x76);
      cmd.SubCommand = 0x2F;
      // Every 0x2F command starts with a parameter selector from 1 to 8, followed by that
      // parameter's value. Each method below uses its own selector.
      cmd.WriteUShort(1);
      cmd.WriteUShort(StabilityMode);
      return Comm.Execute(cmd, true);
    }

    public virtual int SetAutoStabilityStartDelay(ushort StartDelay)
    {
      // Create the transmission command and send it to the generator.
      AEBusCmdData cmd = new AEBusCmdData(0x76);
      cmd.SubCommand = 0x2F;
      cmd.WriteUShort(2);
      cmd.WriteUShort(StartDelay);
      return Comm.Execute(cmd, true);
    }

    public virtual int SetAutoStabilityEnterThreshold(ushort EnterThreshold)
    {
      // Create the transmission command and send it to the generator.
      AEBusCmdData cmd = new AEBusCmdData(0x76);
      cmd.SubCommand = 0x2F;
      cmd.WriteUShort(3);
      cmd.WriteUShort(EnterThreshold);
      return Comm.Execute(cmd, true);
    }

    public virtual int SetAutoStabilityExitThreshold(ushort ExitThreshold)
    {
      // Create the transmission command and send it to the generator.
      AEBusCmdData cmd = new AEBusCmdData(0x76);
      cmd.SubCommand = 0x2F;
      cmd.WriteUShort(4);
      cmd.WriteUShort(ExitThreshold);
      return Comm.Execute(cmd, true);
    }

    public virtual int SetAutoStabilityRampRate(ushort rampRate)
    {
      // Create the transmission command and send it to the generator.
      AEBusCmdData cmd = new AEBusCmdData(0x76);
      cmd.SubCommand = 0x2F;
      cmd.WriteUShort(5);
      cmd.WriteUShort(rampRate);
      return Comm.Execute(cmd, true);
    }

    public virtual int SetAutoStabilityStepSize(ushort stepSize)
    {
      // Create the transmission command and send it to the generator.
      AEBusCmdData cmd = new AEBusCmdData(0x76);
      cmd.SubCommand = 0x2F;
      cmd.WriteUShort(6);
      cmd.WriteUShort(stepSize);
      return Comm.Execute(cmd, true);
    }

    public virtual int SetAutoStabilityTuningThreshold1(ushort threshold)
    {
      // Create the transmission command and send it to the generator.
      AEBusCmdData cmd = new AEBusCmdData(0x76);
      cmd.SubCommand = 0x2F;
      cmd.WriteUShort(7);
      cmd.WriteUShort(threshold);
      return Comm.Execute(cmd, true);
    }

    public virtual int SetAutoStabilityTuningThreshold2(ushort threshold)
    {
      // Create the transmission command and send it to the generator.
      AEBusCmdData cmd = new AEBusCmdData(0x76);
      cmd.SubCommand = 0x2F;
      cmd.WriteUShort(8);
      cmd.WriteUShort(threshold);
      return Comm.Execute(cmd, true);
    }


    public virtual int SetVariableToFixedTuningMode(ushort mode)
    {
      // Create the transmission command and send it to the generator.
      AEBusCmdData cmd = new AEBusCmdData(0x76);
      cmd.SubCommand = 0x34;
      // Selector 0 sets the mode for the variable-to-fixed transition. Selector 1 in the next
      // method sets the fixed-to-variable transition.
      cmd.WriteUShort(0);
      cmd.WriteUShort(mode);
      return Comm.Execute(cmd, true);
    }

    public virtual int SetFixedToVariableTuningMode(ushort mode)
    {
      // Create the transmission command and send it to the generator.
      AEBusCmdData cmd = new AEBusCmdData(0x76);
      cmd.SubCommand = 0x34;
      cmd.WriteUShort(1);
      cmd.WriteUShort(mode);
      return Comm.Execute(cmd, true);
    }

     public virtual int SetUserReadbackFilterConfig(byte UserReadbackDAC, uint UserFilterTimeConstant)
    {
      AEBusCmdData cmd = new AEBusCmdData(0x76);
      cmd.SubCommand = 0x35;
      cmd.WriteByte(UserReadbackDAC);
      // The DAC byte is followed by a four-byte time constant, so this payload is five bytes long.
      cmd.WriteUInt(UserFilterTimeConstant);
      return Comm.Execute(cmd, true);
    }

     public int SetFastIgnitionSweepTime(ushort SweepTime)
     {
       AEBusCmdData cmd = new AEBusCmdData(0x76);
       cmd.SubCommand = 0x3E;
       cmd.WriteUShort(SweepTime);
       return Comm.Execute(cmd, true);
     }

     public int SetFastIgnitionRampTime(ushort RampTime)
     {
       AEBusCmdData cmd = new AEBusCmdData(0x76);
       cmd.SubCommand = 0x3F;
       cmd.WriteUShort(RampTime);
       return Comm.Execute(cmd, true);
     }

     public virtual int SetReflectedFaultTimeout(ushort FaultTimeout)
    {
      AEBusCmdData cmd = new AEBusCmdData(0x76);
      cmd.SubCommand = 0x42;
      // Selector 1 carries a two-byte timeout. The uint overload uses selector 3 with a four-byte
      // value, and which overload runs depends on the argument's static type.
      cmd.WriteUShort(1); 
      cmd.WriteUShort(FaultTimeout);
      return Comm.Execute(cmd, true);
    }

    public virtual int SetReflectedFaultThreshold(ushort FaultThreshold)
    {
      AEBusCmdData cmd = new AEBusCmdData(0x76);
      cmd.SubCommand = 0x42;
      cmd.WriteUShort(2);
      cmd.WriteUShort(FaultThreshold);
      return Comm.Execute(cmd, true);
    }

    public virtual int SetReflectedFaultTimeout(uint FaultTimeout)
    {
      AEBusCmdData cmd = new AEBusCmdData(0x76);
      cmd.SubCommand = 0x42;
      cmd.WriteUShort(3);
      cmd.WriteUInt(FaultTimeout);
      return Comm.Execute(cmd, true);
    }

    public virtual int SetReflectedWarningTimeout(uint FaultTimeout)
    {
      AEBusCmdData cmd = new AEBusCmdData(0x76);
      cmd.SubCommand = 0x42;
      cmd.WriteUShort(4);
      cmd.WriteUInt(FaultTimeout);
      return Comm.Execute(cmd, true);
    }

    public virtual int SetReflectedWarningThreshold(ushort WarningThreshold)
    {
      AEBusCmdData cmd = new AEBusCmdData(0x76);
      cmd.SubCommand = 0x42;
      cmd.WriteUShort(5);
      cmd.WriteUShort(WarningThreshold);
      return Comm.Execute(cmd, true);
    }

    public virtual int ResetReflectedWarningCount()
    {
      AEBusCmdData cmd = new AEBusCmdData(0x76);
      cmd.SubCommand = 0x42;
      // Selectors 6 and 7 reset counters, and the zero value word is still sent to keep the frame
      // length the same.
      cmd.WriteUShort(6);
      cmd.WriteUShort(0);
      return Comm.Execute(cmd, true);
    }

    public virtual int ResetReflectedFaultCount()
    {
      AEBusCmdData cmd = new AEBusCmdData(0x76);
      cmd.SubCommand = 0x42;
      cmd.WriteUShort(7);
      cmd.WriteUShort(0);
      return Comm.Execute(cmd, true);
    }

    public virtual int SetSweepAutoFrequencyMode(ushort mode)
    {
      AEBusCmdData cmd = new AEBusCmdData(0x76);
      cmd.SubCommand = 0x43;
      cmd.WriteUShort(mode);
      return Comm.Execute(cmd, true);
    }

    public virtual int SetPulseFrequencyWarningThreshold(ushort threshold)
    {
      AEBusCmdData cmd = new AEBusCmdData(0x76);
      cmd.SubCommand = 0x45;
      // Subcommand 0x45 takes selector 1 for the pulse frequency threshold and 2 for the duty
      // cycle threshold.
      cmd.WriteUShort(1);
      cmd.WriteUShort(threshold);
      return Comm.Execute(cmd, true);
    }

    public virtual int SetPulseDutyCycleWarningThreshold(ushort threshold)
    {
      AEBusCmdData cmd = new AEBusCmdData(0x76);
      cmd.SubCommand = 0x45;
      cmd.WriteUShort(2);
      cmd.WriteUShort(threshold);
      return Comm.Execute(cmd, true);
    }

    public virtual int SetUserCardLowScale(ushort UserCardLowScale)
    {
      AEBusCmdData cmd = new AEBusCmdData(0x76);
      cmd.SubCommand = 0x48;
      cmd.WriteUShort(UserCardLowScale);
      return Comm.Execute(cmd, true);
    }

    public virtual int SetStatisticsPulseMaskMode(ushort mode)
    {
      AEBusCmdData cmd = new AEBusCmdData(0x76);
      cmd.SubCommand = 0x49;
      // Under subcommand 0x49, selector 0 sets the pulse mask mode and selector 1 sets the mask
      // time.
      cmd.WriteUShort(0);
      cmd.WriteUShort(mode);
      return Comm.Execute(cmd, true);
    }

    public virtual int SetStatisticsPulseMaskTime(ushort time)
    {
      AEBusCmdData cmd = new AEBusCmdData(0x76);
      cmd.SubCommand = 0x49;
      cmd.WriteUShort(1);
      cmd.WriteUShort(time);
      return Comm.Execute(cmd, true);
    }
  }
}
