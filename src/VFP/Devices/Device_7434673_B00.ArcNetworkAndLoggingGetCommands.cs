/*
 * Reads the device's configuration and status over the AE bus, one query per method. Each method
 * builds an AEBusCmdData for a command byte (0xC6 revisions, 0xC7 arc management, 0xCC network and
 * text lookups, 0xCF subsystem data), adds selector bytes or a SubCommand, and runs it through
 * Comm.Execute. Any non-OK code is returned as is, before any reply byte is read. On OK, the bytes
 * in ReceivedData are decoded into the caller's out or ref parameters. Fault and warning
 * descriptions are cached in shared dictionaries, and the tuning log is read page by page until an
 * empty entry appears.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Windows.Forms;
using VFP.Forms.AutoRun;
using System.Runtime.CompilerServices;
using System.Threading;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.EEPROM;
using VFP.Forms.Logging;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Main;
using VFP.Forms.SmithChart;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Monitor;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.DataLogging;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.EasyButton;
using AECommLibrary;
using System.Drawing;

namespace VFP.Devices
{
  internal partial class Device_7434673_B00 : AEDevice, IPowerOnOff, IControlMode, IRegulationMode, ISetpoint, IPowerReadoutSingleDualPulsing, IFrequencyReadoutSingleDualPulsing,
     IExternalReadbackBias, IUnitInfo, IFenneRo, IProcessStatus, IGeneratorReadings, IFaultsWarnings,
     ILoopOperation, IDACSlider, IBasicViewStandard, IRegisterEditor, IFrequencyBasic, ITuningParameters, IGammaThreshold,
     IIgnitionMode, IFrequencyStep, IFrequencyStepGain, IPulsingMode, IPulsingParameters, ISyncDelaySinglePulsing, ISlaveMaxOnTime,
     IPowerLimits, ISetPointRamping, IRampingMemoryMode, IArcConfiguration, IArcStatus, INetwork,
     IRecipe, IEditRecipe, IWatchdog, IPINReadOnly, ICexControl, IAutoRun, IPINEdit, ILEDPanel, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue,
     IMotherboardOnboardADC, IUserCardADC, IDCSection12CHADCControl, IDCSectionADC1, IMeasurementOnboardADC,
     IMeasurementData, IMeasurementCorrectionFactors,
     IFanSpeed4SingleCommand, IColdplateWaterThermistor, IThermistorResistanceCorrection,
     IOutputLatchData, IInputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput,
     IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, ISerialPort, IRealTimeClock,
     IEEPROMDigitalSignature, IEEPROM, ILogging, ISmithChart, IMonitor, IDataLogging,
     IInternalLogging, ILoggingEvent, ICommunicationLogging, ISweepLog, ITuningLog, IResetStatistics, IPerformanceMonitorStatistics,
     IEasyButton
  {
    #region Subsystems

    /// <summary>
    /// Command 0xC6 returns one revision string; the single byte after the command code picks the
    /// subsystem, here 0x01. The methods below differ only in that byte, and a caller's string
    /// keeps its old value when the call fails.
    /// </summary>
    public virtual int GetMotherboardFPGAFirmwareRevisionNumber(ref string revisionNum)
    {
      // A new command object is made per call, so request bytes and reply data are never shared
      // between queries.
      AEBusCmdData cmd = new AEBusCmdData(0xC6);
      cmd.WriteByte(0x01);
      // Execute sends the request and fills ReceivedData and ReceivedDataLength. Its return code
      // decides whether anything is decoded.
      int retCode = Comm.Execute(cmd);
      // Returning early leaves revisionNum as the caller passed it, because it is a ref parameter
      // and is not touched before this point.
      if (retCode != RetCodes.OK) return retCode;

      // Only ReceivedDataLength bytes are decoded, so bytes past the reply in the receive buffer
      // are ignored. Encoding.Default is the platform's default code page, and Trim removes
      // leading and trailing white space only.
      revisionNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
      return retCode;
    }

    /// <summary>
    /// Selector 0x04. Same request and decode steps as the motherboard query above.
    /// </summary>
    public virtual int GetColdfireBootloaderRevisionNumber(ref string revisionNum)
    {
      AEBusCmdData cmd = new AEBusCmdData(0xC6);
      cmd.WriteByte(0x04);
      int retCode = Comm.Execute(cmd);
      if (retCode != RetCodes.OK) return retCode;

      revisionNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim().Trim();
      return retCode;
    }

    /// <summary>
    /// Selector 0x05. The revision string is decoded the same way and is left unchanged on failure.
    /// </summary>
    public virtual int GetColdfireFPGARevisionNumber(ref string revisionNum)
    {
      AEBusCmdData cmd = new AEBusCmdData(0xC6);
      cmd.WriteByte(0x05);
      int retCode = Comm.Execute(cmd);
      if (retCode != RetCodes.OK) return retCode;

      revisionNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
      return retCode;
    }

    /// <summary>
    /// Selectors 0x06, 0x07 and 0x08 in this and the next two methods read the three comm card
    /// revision strings.
    /// </summary>
    public virtual int GetCommCardAppRevisionNumber(ref string revisionNum)
    {
      AEBusCmdData cmd = new AEBusCmdData(0xC6);
      cmd.WriteByte(0x06);
      int retCode = Comm.Execute(cmd);
      if (retCode != RetCodes.OK) return retCode;

      revisionNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
      return retCode;
    }

    public virtual int GetCommCardBootloaderRevisionNumber(ref string revisionNum)
    {
      AEBusCmdData cmd = new AEBusCmdData(0xC6);
      cmd.WriteByte(0x07);
      int retCode = Comm.Execute(cmd);
      if (retCode != RetCodes.OK) return retCode;

      revisionNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
      return retCode;
    }

    public virtual int GetCommCardFPGARevisionNumber(ref string revisionNum)
    {
      AEBusCmdData cmd = new AEBusCmdData(0xC6);
      cmd.WriteByte(0x08);
      int retCode = Comm.Execute(cmd);
      if (retCode != RetCodes.OK) return retCode;

      revisionNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
      return retCode;
    }

    /// <summary>
    /// Selectors 0x09 and 0x0A read the two DC control revision strings, using the same decode as
    /// the other 0xC6 queries.
    /// </summary>
    public virtual int GetDCControlMainFPGARevisionNumber(ref string revisionNum)
    {
      AEBusCmdData cmd = new AEBusCmdData(0xC6);
      cmd.WriteByte(0x09);
      int retCode = Comm.Execute(cmd);
      if (retCode != RetCodes.OK) return retCode;

      revisionNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
      return retCode;
    }

    public virtual int GetDCControlBoostFPGARevisionNumber(ref string revisionNum)
    {
      AEBusCmdData cmd = new AEBusCmdData(0xC6);
      cmd.WriteByte(0x0A);
      int retCode = Comm.Execute(cmd);
      if (retCode != RetCodes.OK) return retCode;

      revisionNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
      return retCode;
    }

    #endregion

    #region Arcing

    /// <summary>
    /// Gets the number of arc events encountered during the current run (cumulative and reset each time the power supply is set to run mode)
    /// </summary>
    public virtual int GetArcEventsPerRun(out uint events)
    {
      // The out parameter must be assigned on every path, so it starts at 0. A failed call
      // therefore reports zero events rather than a stale count.
      events = 0;

      // Command 0xC7 with a one-byte selector (0x01 to 0x0E below) reads one arc-management value.
      // The reply holds that value at offset 0.
      AEBusCmdData cmd = new AEBusCmdData(0xC7);
      cmd.WriteByte(0x01);
      int retCode = Comm.Execute(cmd);
      if (retCode != RetCodes.OK) return retCode;

      // ToUInt32 reads four bytes at offset 0 in the host's byte order and needs at least four
      // reply bytes. The per-second, per-run and cumulative counts are the only 32-bit values in
      // this group.
      events = BitConverter.ToUInt32(cmd.ReceivedData, 0);
      return retCode;
    }

    /// <summary>
    /// Gets the number of arc events encountered during the current second (cumulative and reset each 1 second)
    /// </summary>
    public virtual int GetArcEventsPerSecond(out uint events)
    {
      events = 0;

      AEBusCmdData cmd = new AEBusCmdData(0xC7);
      cmd.WriteByte(0x02);
      int retCode = Comm.Execute(cmd);
      if (retCode != RetCodes.OK) return retCode;

      events = BitConverter.ToUInt32(cmd.ReceivedData, 0);
      return retCode;
    }

    /// <summary>
    /// Gets the time that setpoint is to be held to zero after an arc event has been detected.
    /// </summary>
    public virtual int GetArcSuppressionTime(out ushort time)
    {
      // Zeroed first so the out value is defined when Execute fails.
      time = 0;

      AEBusCmdData cmd = new AEBusCmdData(0xC7);
      cmd.WriteByte(0x03);
      int retCode = Comm.Execute(cmd);
      if (retCode != RetCodes.OK) return retCode;

      // The time settings, modes, attempt count, window and threshold in this group are each read
      // as a 16-bit unsigned value from the first two reply bytes.
      time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
      return retCode;
    }

    /// <summary>
    /// Get the Reflected Power Arc Detection Mode.
    /// </summary>
    public virtual int GetArcReflectedPowerDetectionMode(out ushort mode)
    {
      mode = 0;

      AEBusCmdData cmd = new AEBusCmdData(0xC7);
      cmd.WriteByte(0x04);
      int retCode = Comm.Execute(cmd);
      if (retCode != RetCodes.OK) return retCode;

      mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
      return retCode;
    }

    /// <summary>
    /// Gets the External Arc Detection Mode.
    /// </summary>
    public virtual int GetArcExternalInputMode(out ushort mode)
    {
      mode = 0;

      AEBusCmdData cmd = new AEBusCmdData(0xC7);
      cmd.WriteByte(0x05);
      int retCode = Comm.Execute(cmd);
      if (retCode != RetCodes.OK) return retCode;

      mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
      return retCode;
    }

    /// <summary>
    /// Gets the RF Power Latching State. 
    /// </summary>
    public virtual int GetArcRFPowerLatchState(out ushort state)
    {
      state = 0;

      AEBusCmdData cmd = new AEBusCmdData(0xC7);
      cmd.WriteByte(0x06);
      int retCode = Comm.Execute(cmd);
      if (retCode != RetCodes.OK) return retCode;

      state = BitConverter.ToUInt16(cmd.ReceivedData, 0);
      return retCode;
    }

    /// <summary>
    /// Get Arc Output Signal Control
    /// </summary>
    public virtual int GetArcOutputSignalControl(out ushort mode)
    {
      mode = 0;

      AEBusCmdData cmd = new AEBusCmdData(0xC7);
      cmd.WriteByte(0x07);
      int retCode = Comm.Execute(cmd);
      if (retCode != RetCodes.OK) return retCode;

      mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
      return retCode;
    }

    /// <summary>
    /// Gets the time for the initial arc management threshold delay.
    /// </summary>
    public virtual int GetArcInitialDelayTime(out ushort time)
    {
      time = 0;

      AEBusCmdData cmd = new AEBusCmdData(0xC7);
      cmd.WriteByte(0x08);
      int retCode = Comm.Execute(cmd);
      if (retCode != RetCodes.OK) return retCode;

      time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
      return retCode;
    }

    /// <summary>
    /// Gets the time for the arc management setpoint delay.
    /// </summary>
    public virtual int GetArcSetpointDelayTime(out ushort time)
    {
      time = 0;

      AEBusCmdData cmd = new AEBusCmdData(0xC7);
      cmd.WriteByte(0x09);
      int retCode = Comm.Execute(cmd);
      if (retCode != RetCodes.OK) return retCode;

      time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
      return retCode;
    }

    /// <summary>
    /// Gets the number of attempts to retry the setpoint.
    /// </summary>
    public virtual int GetArcNumberOfAttempts(out ushort attempts)
    {
      attempts = 0;

      AEBusCmdData cmd = new AEBusCmdData(0xC7);
      cmd.WriteByte(0x0A);
      int retCode = Comm.Execute(cmd);
      if (retCode != RetCodes.OK) return retCode;

      attempts = BitConverter.ToUInt16(cmd.ReceivedData, 0);
      return retCode;
    }

    /// <summary>
    /// Gets the Arc Reflection Coefficient Window Size.
    /// </summary>
    public virtual int GetArcReflectionCoefficientWindow(out ushort window)
    {
      window = 0;

      AEBusCmdData cmd = new AEBusCmdData(0xC7);
      cmd.WriteByte(0x0B);
      int retCode = Comm.Execute(cmd);
      if (retCode != RetCodes.OK) return retCode;

      window = BitConverter.ToUInt16(cmd.ReceivedData, 0);
      return retCode;
    }

    /// <summary>
    /// Gets the total cumulative number of arc events detected.
    /// </summary>
    public virtual int GetCumulativeArcEvents(out uint events)
    {
      // Selector 0x0C. Decoded like the per-run count, as a 32-bit value from the first four
      // bytes.
      events = 0;

      AEBusCmdData cmd = new AEBusCmdData(0xC7);
      cmd.WriteByte(0x0C);
      int retCode = Comm.Execute(cmd);
      if (retCode != RetCodes.OK) return retCode;

      events = BitConverter.ToUInt32(cmd.ReceivedData, 0);
      return retCode;
    }

    /// <summary>
    /// Get the Arc Gamma Detection Mode.
    /// </summary>
    public virtual int GetArcGammaDetectionMode(out ushort mode)
    {
      mode = 0;

      AEBusCmdData cmd = new AEBusCmdData(0xC7);
      cmd.WriteByte(0x0D);
      int retCode = Comm.Execute(cmd);
      if (retCode != RetCodes.OK) return retCode;

      mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
      return retCode;
    }

    /// <summary>
    /// Get the Arc Reflected Power Threshold.
    /// </summary>
    public virtual int GetArcReflectedPowerThreshold(out ushort threshold)
    {
      threshold = 0;

      AEBusCmdData cmd = new AEBusCmdData(0xC7);
      cmd.WriteByte(0x0E);
      int retCode = Comm.Execute(cmd);
      if (retCode != RetCodes.OK) return retCode;

      threshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);
      return retCode;
    }

    #endregion

    #region Network

    /// <summary>
    /// Get the generator's current IP Address. First byte in address is network byte.
    /// </summary>
    public virtual int GetIPAddress(ref byte[] address)
    {
      // Command 0xCC with a one-byte selector reads one network setting. Selectors 0x00 to 0x02
      // and 0xCA each return a four-byte address.
      AEBusCmdData cmd = new AEBusCmdData(0xCC);
      cmd.WriteByte(0x00);

      // The array is replaced before the request is sent. On failure the caller gets a new
      // zero-filled four-byte array rather than the array it passed in.
      address = new byte[4];

      int retCode = Comm.Execute(cmd);
      if (retCode != RetCodes.OK) return retCode;

      // The four reply bytes are copied in the order received, so index 0 holds the first byte
      // sent by the device.
      Array.Copy(cmd.ReceivedData, address, 4);
      return retCode;
    }

    /// <summary>
    /// Get the generator's current default gateway address. First byte in address is network byte.
    /// </summary>
    public virtual int GetDefaultGateway(ref byte[] address)
    {
      AEBusCmdData cmd = new AEBusCmdData(0xCC);
      cmd.WriteByte(0x01);

      address = new byte[4];

      int retCode = Comm.Execute(cmd);
      if (retCode != RetCodes.OK) return retCode;

      Array.Copy(cmd.ReceivedData, address, 4);
      return retCode;
    }

    /// <summary>
    /// Get the generator's current subnet address. First byte in address is network byte.
    /// </summary>
    public virtual int GetSubnetMask(ref byte[] address)
    {
      AEBusCmdData cmd = new AEBusCmdData(0xCC);
      cmd.WriteByte(0x02);

      address = new byte[4];

      int retCode = Comm.Execute(cmd);
      if (retCode != RetCodes.OK) return retCode;

      Array.Copy(cmd.ReceivedData, address, 4);
      return retCode;
    }

    /// <summary>
    /// Get the generator's current MAC ID.
    /// </summary>
    public virtual int GetMACID(ref byte[] macID)
    {
      // Selector 0x03 returns a six-byte MAC ID. The array is allocated before the call, like the
      // four-byte addresses.
      AEBusCmdData cmd = new AEBusCmdData(0xCC);
      cmd.WriteByte(0x03);

      macID = new byte[6];

      int retCode = Comm.Execute(cmd);
      if (retCode != RetCodes.OK) return retCode;

      Array.Copy(cmd.ReceivedData, macID, 6);
      return retCode;
    }

    /// <summary>
    /// Reports the Ethernet PHY link status of indicators regarding the connection requirements.
    /// </summary>
    public virtual int GetPHYStatus(ref bool readFail, ref bool autoNegotiateFail, ref bool linkDown, ref bool remoteFault, ref ushort linkSpeed, ref bool fullDuplex)
    {
      // Selector 0x04 returns one status byte whose bits are split into the six ref results. All
      // of them keep their old values when Execute fails.
      AEBusCmdData cmd = new AEBusCmdData(0xCC);
      cmd.WriteByte(0x04);

      int retCode = Comm.Execute(cmd);
      if (retCode != RetCodes.OK) return retCode;

      // Only the first reply byte is used. Bit 0 is read fail, bit 1 auto-negotiate fail, bit 2
      // link down, bit 3 remote fault, bits 4 and 5 the speed and bit 6 duplex.
      byte status = cmd.ReceivedData[0];

      readFail = ((status & 0x01) == 0x01);
      autoNegotiateFail = ((status & 0x02) == 0x02);
      linkDown = ((status & 0x04) == 0x04);
      remoteFault = ((status & 0x08) == 0x08);

      // Masking with 0x30 keeps bits 4 and 5. For example, status 0x53 gives readFail and
      // autoNegotiateFail true, linkDown and remoteFault false, speed bits 0x10 so linkSpeed 100,
      // and bit 6 set so fullDuplex true.
      byte linkSpeedStatus = (byte)(status & 0x30);
      // Only the patterns 0x10 (100) and 0x00 (10) set linkSpeed. For 0x20 or 0x30, linkSpeed
      // keeps whatever value the caller passed in.
      if (linkSpeedStatus == 0x10)
      {
        linkSpeed = 100;
      }
      else if (linkSpeedStatus == 0x00)
      {
        linkSpeed = 10;
      }

      fullDuplex = ((status & 0x40) == 0x40);

      return retCode;
    }

    /// <summary>
    /// Request DHCP Status
    /// </summary>
    /// <returns>0 on success, error code otherwise</returns>
    public virtual int GetDHCPEnabled(ref bool enabled)
    {
      // Selector 0x08 returns the DHCP state as a single byte.
      AEBusCmdData cmd = new AEBusCmdData(0xCC);
      cmd.WriteByte(0x08);

      // Set before Execute so a failed call reports DHCP as disabled.
      enabled = false;
      int retCode = Comm.Execute(cmd);
      if (retCode != RetCodes.OK) return retCode;

      // ToBoolean treats any non-zero first byte as true.
      enabled = BitConverter.ToBoolean(cmd.ReceivedData, 0);
      return retCode;
    }

    public virtual int GetFaultDescription(ushort faultCode, ref string faultDescription)
    {
      // Descriptions already fetched are served from the cache with no bus traffic. The cache is
      // filled only by this method, on successful replies.
      if (faultDescriptions.Keys.Contains(faultCode))
      {
        faultDescription = faultDescriptions[faultCode];
        return RetCodes.OK;
      }

      // The request is selector 0x5C, then 0x01 for faults (0x02 for warnings), then the 16-bit
      // code written by WriteUShort.
      AEBusCmdData cmd = new AEBusCmdData(0xCC);
      cmd.WriteByte(0x5C);
      cmd.WriteByte(0x01);
      cmd.WriteUShort(faultCode);

      int retCode = Comm.Execute(cmd);
      // Failed lookups are not cached, so the same code is requested again on the next call.
      if (retCode != RetCodes.OK) return retCode;

      faultDescription = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
      // Stored after decoding, so a later call for the same code returns this exact trimmed text,
      // even if the device's text would change.
      faultDescriptions[faultCode] = faultDescription;

      return retCode;
    }

    public virtual int GetWarningDescription(ushort warningCode, ref string warningDescription)
    {
      // Same caching scheme as fault descriptions, but with its own dictionary. A fault and a
      // warning with the same numeric code never collide.
      if (warningDescriptions.Keys.Contains(warningCode))
      {
        warningDescription = warningDescriptions[warningCode];
        return RetCodes.OK;
      }

      // The only difference from the fault request is the second byte, 0x02.
      AEBusCmdData cmd = new AEBusCmdData(0xCC);
      cmd.WriteByte(0x5C);
      cmd.WriteByte(0x02);
      cmd.WriteUShort(warningCode);

      int retCode = Comm.Execute(cmd);
      if (retCode != RetCodes.OK) return retCode;

      warningDescription = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
      warningDescriptions[warningCode] = warningDescription;

      return retCode;
    }

    /// <summary>
    /// Selector 0xC8 returns the domain name as text, decoded and trimmed like the revision
    /// strings. It is left unchanged on failure.
    /// </summary>
    public virtual int GetDomainName(ref string domainName)
    {
      AEBusCmdData cmd = new AEBusCmdData(0xCC);
      cmd.WriteByte(0xC8);

      int retCode = Comm.Execute(cmd);
      if (retCode != RetCodes.OK) return retCode;

      domainName = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

      return retCode;
    }

    /// <summary>
    /// Selector 0xCA returns the DNS server address. As with the IP address, a failure hands back a
    /// fresh zero-filled array.
    /// </summary>
    public virtual int GetDNSIPAddress(ref byte[] address)
    {
      AEBusCmdData cmd = new AEBusCmdData(0xCC);
      cmd.WriteByte(0xCA);

      address = new byte[4];

      int retCode = Comm.Execute(cmd);
      if (retCode != RetCodes.OK) return retCode;

      Array.Copy(cmd.ReceivedData, address, 4);
      return retCode;
    }

    /// <summary>
    /// Selector 0xCB returns the DNS configuration as a 16-bit value. dnsConfig is only written on
    /// success.
    /// </summary>
    public virtual int GetDNSConfiguration(ref ushort dnsConfig)
    {
      AEBusCmdData cmd = new AEBusCmdData(0xCC);
      cmd.WriteByte(0xCB);

      int retCode = Comm.Execute(cmd);
      if (retCode != RetCodes.OK) return retCode;

      dnsConfig = BitConverter.ToUInt16(cmd.ReceivedData, 0);

      return retCode;
    }

    #endregion

    #region Tuning Log & Performance Monitor & Memory Map

    /// <summary>
    /// Reads up to 64 pages of command 0xCF subcommand 0x01. Each page holds eight 16-bit-spaced
    /// entries, so at most 512 entries are returned. entries must already exist, because it is
    /// cleared, not created.
    /// </summary>
    public virtual int GetTuningLogContents(ref List<TuningLogEntry> entries)
    {
      // Clearing first means entries holds only this read. If a later page fails, it still holds
      // the entries parsed before the failure.
      entries.Clear();

      for (ushort i = 0; i < 64; i++)
      {
        AEBusCmdData cmd = new AEBusCmdData(0xCF);
        cmd.SubCommand = 0x01;
        // The page index is the only request data. Pages are requested in order from 0, and each
        // needs its own command object.
        cmd.WriteUShort(i);

        // A failure on any page ends the whole read with that code. Entries from earlier pages
        // stay in the list.
        int retCode = Comm.Execute(cmd);
        if (retCode != RetCodes.OK) return retCode;

        // Each page is 0x80 bytes, read as eight 16-byte entries at offsets 0, 16 and so on up to
        // 112.
        for (int j = 0; j < 0x80; j += 16)
        {
          uint arcsPerRun = BitConverter.ToUInt32(cmd.ReceivedData, j);
          uint timeStamp = BitConverter.ToUInt32(cmd.ReceivedData, j + 4);
          // An entry whose arc count and timestamp are both zero marks the end of the log. The
          // method returns at once and skips the remaining entries and pages.
          if (arcsPerRun == 0 && timeStamp == 0) return retCode;

          // The frequencies are signed 32-bit values in hundredths, so a raw 1356000 becomes
          // 13560.00. Because of the float conversion, very large raw values lose their last
          // digits.
          float prefreq = BitConverter.ToInt32(cmd.ReceivedData, j + 8) / 100.0f;
          float freq = BitConverter.ToInt32(cmd.ReceivedData, j + 12) / 100.0f;

          entries.Add(new TuningLogEntry(arcsPerRun, timeStamp, prefreq, freq));
        }
      }

      // Reached only when all 64 pages are full and no zero entry was seen.
      return RetCodes.OK;
    }

    /// <summary>
    /// Subcommand 0x04 with request word 0x0001 returns a run of 32-bit statistics. Their count
    /// comes from the reply length: for example, 40 bytes give 10 values.
    /// </summary>
    public virtual int GetPerformanceMonitorStatistics(ref uint[] statistics)
    {
      AEBusCmdData cmd = new AEBusCmdData(0xCF);
      cmd.SubCommand = 0x04;
      cmd.WriteUShort(0x01);

      int retCode = Comm.Execute(cmd);
      if (retCode != RetCodes.OK) return retCode;

      // The caller's array is replaced only when it is too short. A longer array is reused, and
      // entries past the received count keep their old values.
      if (statistics.Length < (cmd.ReceivedDataLength / 4))
        statistics = new uint[cmd.ReceivedDataLength / 4];

      // Each four-byte step fills one element, so byte offset i maps to index i / 4.
      for (int i = 0; i < cmd.ReceivedDataLength; i += 4)
      {
        statistics[i / 4] = BitConverter.ToUInt32(cmd.ReceivedData, i);
      }

      return retCode;
    }

    /// <summary>
    /// Subcommand 0x05 reads a 16-bit value from a device memory address plus offset. The fields
    /// written below must stay in this order and size to form the 14-byte request.
    /// </summary>
    public virtual int GetMemoryAddressValue(UInt32 address, UInt16 offset, ref UInt16 value)
    {
      AEBusCmdData cmd = new AEBusCmdData(0xCF);
      cmd.SubCommand = 0x05;
      // The leading 0x00 word selects a read. Both it and the zero return-code field are sent with
      // every request.
      cmd.WriteUShort(0x00);  //read
      cmd.WriteUInt(0x00);    //retcode
      cmd.WriteUInt(address); //address
      cmd.WriteUShort(offset); //offset
      cmd.WriteUShort(0x00);  //padding

      int retCode = Comm.Execute(cmd);
      if (retCode != RetCodes.OK) return retCode;

      // The value comes from the first two reply bytes and is only written on success.
      value = BitConverter.ToUInt16(cmd.ReceivedData, 0);

      return retCode;
    }

    /// <summary>
    /// Subcommand 0x09 with a 0x0000 read word returns three consecutive 16-bit readings, one per
    /// phase.
    /// </summary>
    public virtual int GetACLineVoltages(ref UInt16 phase1, ref UInt16 phase2, ref UInt16 phase3)
    {
      AEBusCmdData cmd = new AEBusCmdData(0xCF);
      cmd.SubCommand = 0x09;
      cmd.WriteUShort(0x00);  // Read

      int retCode = Comm.Execute(cmd);
      if (retCode != RetCodes.OK) return retCode;

      // The phases sit at offsets 0, 2 and 4 in that order, so the reply must be at least six
      // bytes long.
      phase1 = BitConverter.ToUInt16(cmd.ReceivedData, 0);
      phase2 = BitConverter.ToUInt16(cmd.ReceivedData, 2);
      phase3 = BitConverter.ToUInt16(cmd.ReceivedData, 4);

      return retCode;
    }


    #endregion

    #region User Card

    /// <summary>
    /// Gets the setpoint gain and offset factors associated with the specified input source.
    /// </summary>
    public virtual int GetUserCardSetpointInputGainOffset(UInt16 source, ref Int16 gain, ref Int16 offset)
    {
      // Subcommands 12 to 15 and 17 each read a gain and offset pair for the given source. Only
      // the subcommand number differs between these five methods.
      AEBusCmdData cmd = new AEBusCmdData(0xCF);
      cmd.SubCommand = 12;
      cmd.WriteUShort(source);

      int retCode = Comm.Execute(cmd);
      if (retCode != RetCodes.OK) return retCode;

      // Gain and offset are signed 16-bit values at offsets 0 and 2, so negative offsets survive
      // the decode. Neither ref value changes on failure.
      gain = BitConverter.ToInt16(cmd.ReceivedData, 0);
      offset = BitConverter.ToInt16(cmd.ReceivedData, 2);

      return retCode;
    }

    /// <summary>
    /// Gets the forward power gain and offset factors associated with the specified input source.
    /// </summary>
    public virtual int GetUserCardForwardPowerGainOffset(UInt16 source, ref Int16 gain, ref Int16 offset)
    {
      AEBusCmdData cmd = new AEBusCmdData(0xCF);
      cmd.SubCommand = 13;
      cmd.WriteUShort(source);

      int retCode = Comm.Execute(cmd);
      if (retCode != RetCodes.OK) return retCode;

      gain = BitConverter.ToInt16(cmd.ReceivedData, 0);
      offset = BitConverter.ToInt16(cmd.ReceivedData, 2);

      return retCode;
    }

    /// <summary>
    /// Gets the reflected power gain and offset factors associated with the specified input source.
    /// </summary>
    public virtual int GetUserCardReflectedPowerGainOffset(UInt16 source, ref Int16 gain, ref Int16 offset)
    {
      AEBusCmdData cmd = new AEBusCmdData(0xCF);
      cmd.SubCommand = 14;
      cmd.WriteUShort(source);

      int retCode = Comm.Execute(cmd);
      if (retCode != RetCodes.OK) return retCode;

      gain = BitConverter.ToInt16(cmd.ReceivedData, 0);
      offset = BitConverter.ToInt16(cmd.ReceivedData, 2);

      return retCode;
    }

    /// <summary>
    /// Gets the delivered power gain and offset factors associated with the specified input source.
    /// </summary>
    public virtual int GetUserCardDeliveredPowerGainOffset(UInt16 source, ref Int16 gain, ref Int16 offset)
    {
      AEBusCmdData cmd = new AEBusCmdData(0xCF);
      cmd.SubCommand = 15;
      cmd.WriteUShort(source);

      int retCode = Comm.Execute(cmd);
      if (retCode != RetCodes.OK) return retCode;

      gain = BitConverter.ToInt16(cmd.ReceivedData, 0);
      offset = BitConverter.ToInt16(cmd.ReceivedData, 2);

      return retCode;
    }

    /// <summary>
    /// Subcommand 17 reads the DC bias input pair. It decodes the same four-byte layout as the
    /// other user card queries.
    /// </summary>
    public virtual int GetUserCardDCBiasInputGainOffset(UInt16 source, ref Int16 gain, ref Int16 offset)
    {
      AEBusCmdData cmd = new AEBusCmdData(0xCF);
      cmd.SubCommand = 17;
      cmd.WriteUShort(source);

      int retCode = Comm.Execute(cmd);
      if (retCode != RetCodes.OK) return retCode;

      gain = BitConverter.ToInt16(cmd.ReceivedData, 0);
      offset = BitConverter.ToInt16(cmd.ReceivedData, 2);

      return retCode;
    }

    #endregion

    #region Logging

    /// <summary>
    /// Get whether or not internal logging is enabled.
    /// </summary>
    public virtual int GetInternalLoggingEnabled(ref bool enabled)
    {
      // Subcommand 0x15 takes two bytes. The first picks the log, 0x00 in the internal-log methods
      // and 0x01 in the communication ones, and the second picks the item: 0x00 enabled, 0x03
      // memory mode, 0x04 buffer mode, 0x05 status mask.
      AEBusCmdData cmd = new AEBusCmdData(0xCF);
      cmd.SubCommand = 0x15;
      cmd.WriteByte(0x00);
      cmd.WriteByte(0x00);

      int retCode = Comm.Execute(cmd);
      if (retCode != RetCodes.OK) return retCode;

      // Any non-zero first reply byte means enabled.
      enabled = BitConverter.ToBoolean(cmd.ReceivedData, 0);

      return retCode;
    }

    /// <summary>
    /// Get whether or not communication logging is enabled.
    /// </summary>
    public virtual int GetCommunicationLoggingEnabled(ref bool enabled)
    {
      AEBusCmdData cmd = new AEBusCmdData(0xCF);
      cmd.SubCommand = 0x15;
      cmd.WriteByte(0x01);
      cmd.WriteByte(0x00);

      int retCode = Comm.Execute(cmd);
      if (retCode != RetCodes.OK) return retCode;

      enabled = BitConverter.ToBoolean(cmd.ReceivedData, 0);

      return retCode;
    }

    /// <summary>
    /// Get the internal logging memory mode.
    /// </summary>
    public virtual int GetInternalLoggingMemoryMode(ref uint mode)
    {
      // The modes and mask are 32-bit values at offset 0. They are passed back as raw numbers
      // without interpretation.
      AEBusCmdData cmd = new AEBusCmdData(0xCF);
      cmd.SubCommand = 0x15;
      cmd.WriteByte(0x00);
      cmd.WriteByte(0x03);

      int retCode = Comm.Execute(cmd);
      if (retCode != RetCodes.OK) return retCode;

      mode = BitConverter.ToUInt32(cmd.ReceivedData, 0);

      return retCode;
    }

    /// <summary>
    /// Get the communication logging memory mode.
    /// </summary>
    public virtual int GetCommunicationLoggingMemoryMode(ref uint mode)
    {
      AEBusCmdData cmd = new AEBusCmdData(0xCF);
      cmd.SubCommand = 0x15;
      cmd.WriteByte(0x01);
      cmd.WriteByte(0x03);

      int retCode = Comm.Execute(cmd);
      if (retCode != RetCodes.OK) return retCode;

      mode = BitConverter.ToUInt32(cmd.ReceivedData, 0);

      return retCode;
    }

    /// <summary>
    /// Get the internal logging memory buffer mode.
    /// </summary>
    public virtual int GetInternalLoggingMemoryBufferMode(ref uint mode)
    {
      AEBusCmdData cmd = new AEBusCmdData(0xCF);
      cmd.SubCommand = 0x15;
      cmd.WriteByte(0x00);
      cmd.WriteByte(0x04);

      int retCode = Comm.Execute(cmd);
      if (retCode != RetCodes.OK) return retCode;

      mode = BitConverter.ToUInt32(cmd.ReceivedData, 0);

      return retCode;
    }

    /// <summary>
    /// Get the communication logging memory buffer mode.
    /// </summary>
    public virtual int GetCommunicationLoggingMemoryBufferMode(ref uint mode)
    {
      AEBusCmdData cmd = new AEBusCmdData(0xCF);
      cmd.SubCommand = 0x15;
      cmd.WriteByte(0x01);
      cmd.WriteByte(0x04);

      int retCode = Comm.Execute(cmd);
      if (retCode != RetCodes.OK) return retCode;

      mode = BitConverter.ToUInt32(cmd.ReceivedData, 0);

      return retCode;
    }

    /// <summary>
    /// Get the internal logging process status mask.
    /// </summary>
    public virtual int GetInternalLoggingProcessStatusMask(ref uint mask)
    {
      // Only the internal log is queried for a status mask here, with item byte 0x05.
      AEBusCmdData cmd = new AEBusCmdData(0xCF);
      cmd.SubCommand = 0x15;
      cmd.WriteByte(0x00);
      cmd.WriteByte(0x05);

      int retCode = Comm.Execute(cmd);
      if (retCode != RetCodes.OK) return retCode;

      mask = BitConverter.ToUInt32(cmd.ReceivedData, 0);

      return retCode;
    }

    /// <summary>
    /// Gets the current set of enabled internal logging events.
    /// </summary>
    public virtual int GetInternalLoggingEventList(ref List<byte> eventList)
    {
      // Subcommand 0x16 with request word 0x0000 lists the event numbers, and 0x0001 reads one
      // event's configuration.
      AEBusCmdData cmd = new AEBusCmdData(0xCF);
      cmd.SubCommand = 0x16;
      cmd.WriteUShort(0x00);
      cmd.WriteUShort(0x00);

      int retCode = Comm.Execute(cmd);
      if (retCode != RetCodes.OK) return retCode;

      // Cleared only after a successful Execute, so a failed call leaves the caller's previous
      // list intact.
      eventList.Clear();

      // The reply starts with a 16-bit count followed by one byte per event. For example, reply 03
      // 00 05 07 09 gives the list 5, 7, 9.
      UInt16 numEvents = BitConverter.ToUInt16(cmd.ReceivedData, 0);
      // The loop starts at 2 to skip the count, and it relies on the reply holding count plus two
      // bytes.
      for (int i = 2; i < numEvents + 2; i++)
      {
        eventList.Add(cmd.ReceivedData[i]);
      }

      return retCode;
    }

    /// <summary>
    /// Get the specified internal logging event configuration.
    /// </summary>
    public virtual int GetInternalLoggingEventConfiguration(UInt16 eventNumber, ref bool enabled, ref byte polarity, ref byte timeBase, ref byte preTriggerEvents, ref byte postTriggerEvents, ref byte rfLoggingMode, ref List<Tuple<byte, byte[]>> commands)
    {
      // The event number follows the 0x0001 word. Every ref result keeps its old value if the call
      // fails.
      AEBusCmdData cmd = new AEBusCmdData(0xCF);
      cmd.SubCommand = 0x16;
      cmd.WriteUShort(0x01);
      cmd.WriteUShort(eventNumber);

      int retCode = Comm.Execute(cmd);
      if (retCode != RetCodes.OK) return retCode;

      // Reply byte 0 is not read. Byte 1 is the enabled flag, where any non-zero value means true,
      // and bytes 2 to 6 are single-byte settings.
      enabled = BitConverter.ToBoolean(cmd.ReceivedData, 1);
      polarity = cmd.ReceivedData[2];
      timeBase = cmd.ReceivedData[3];
      preTriggerEvents = cmd.ReceivedData[4];
      postTriggerEvents = cmd.ReceivedData[5];
      rfLoggingMode = cmd.ReceivedData[6];
      // Byte 7 gives how many variable-length command records follow from offset 8.
      byte numCommands = cmd.ReceivedData[7];
      // Cleared after the fixed fields are read, so on success it holds only this event's
      // commands.
      commands.Clear();

      // Each record is a code byte, a length byte, then that many data bytes. For example, A1 02
      // 10 20 B2 00 yields (A1, [10 20]) then (B2, empty), moving index from 8 to 12 to 14.
      int index = 8;
      for (int i = 0; i < numCommands; i++)
      {
        byte commandCode = cmd.ReceivedData[index++];
        byte commandDataLength = cmd.ReceivedData[index++];

        byte[] commandData = new byte[commandDataLength];
        // A zero length skips the copy, so that record gets an empty array and index advances only
        // past its two header bytes.
        if (commandDataLength > 0)
        {
          Array.Copy(cmd.ReceivedData, index, commandData, 0, (int)commandDataLength);
          index += (int)commandDataLength;
        }

        // A fresh array is built for each record, so entries never share data with ReceivedData or
        // with each other.
        commands.Add(new Tuple<byte, byte[]>(commandCode, commandData));
      }

      return retCode;
    }

    /// <summary>
    /// Get the communication interface Coldfire Host Port enabled state.
    /// </summary>
    public virtual int GetCommunicationInterfaceColdfireHostPortEnabled(ref bool enabled)
    {
      // Subcommand 0x17 takes a 16-bit port selector: 0x01 host port, 0x02 flash port, 0x04
      // Ethernet port.
      AEBusCmdData cmd = new AEBusCmdData(0xCF);
      cmd.SubCommand = 0x17;
      cmd.WriteUShort(0x01);

      int retCode = Comm.Execute(cmd);
      if (retCode != RetCodes.OK) return retCode;

      // Only a reply word of exactly 0x0001 counts as enabled. Any other value, including other
      // non-zero values, reads as disabled.
      enabled = (BitConverter.ToUInt16(cmd.ReceivedData, 0) == 0x0001);

      return retCode;
    }

    /// <summary>
    /// Get the communication interface Coldfire Flash Port enabled state.
    /// </summary>
    public virtual int GetCommunicationInterfaceColdfireFlashPortEnabled(ref bool enabled)
    {
      // Selector 0x02. Decoded with the same exact-match test as the host port.
      AEBusCmdData cmd = new AEBusCmdData(0xCF);
      cmd.SubCommand = 0x17;
      cmd.WriteUShort(0x02);

      int retCode = Comm.Execute(cmd);
      if (retCode != RetCodes.OK) return retCode;

      enabled = (BitConverter.ToUInt16(cmd.ReceivedData, 0) == 0x0001);

      return retCode;
    }

    /// <summary>
    /// Get the communication interface Ethernet Port enabled state.
    /// </summary>
    public virtual int GetCommunicationInterfaceEthernetPortEnabled(ref bool enabled)
    {
      // Selector 0x04. Like the other two port queries, enabled is written only when Execute
      // succeeds.
      AEBusCmdData cmd = new AEBusCmdData(0xCF);
      cmd.SubCommand = 0x17;
      cmd.WriteUShort(0x04);

      int retCode = Comm.Execute(cmd);
      if (retCode != RetCodes.OK) return retCode;

      enabled = (BitConverter.ToUInt16(cmd.ReceivedData, 0) == 0x0001);

      return retCode;
    }

    #endregion
  }
}
