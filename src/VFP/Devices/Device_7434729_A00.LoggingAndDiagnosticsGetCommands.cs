using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using AECommLibrary;
using VFP.Forms.DataLogging;

namespace VFP.Devices
{
  partial class Device_7434729_A00 : AEDevice, VFP.Forms.Monitor.IMonitor
  {
    # region Faults And Warnings

    /// <summary>
    /// Retrieves the ASCII fault description text that matches the supplied 16-bit fault code.
    /// </summary>
    /// <param name="faultCode">16-bit fault code for the description that is desired.</param>
    /// <param name="faultDescription">Returns the fault description string that matches the supplied faultCode.</param>
    /// <returns></returns>
    public virtual int GetFaultDescription(ushort faultCode, ref string faultDescription)
    {
      //fw84.6.0 supports read only
      if (faultDescriptions.Keys.Contains(faultCode))
      {
        faultDescription = faultDescriptions[faultCode];
        return 0;
      }

      // A fault code with no cached text is fetched with command 0xCC, selector byte 0x5C and type
      // 1 for a fault. The warning lookup uses the same layout with type 2.
      AEBusCmdData cmdData = new AEBusCmdData(0xCC);
      cmdData.WriteByte(0x5C);
      cmdData.WriteByte(1);
      cmdData.WriteUShort(faultCode);
      int status = Comm.Execute(cmdData, true);

      if (status != 0)
      {
        return status;
      }

      // Encoding.Default is the ANSI code page of the PC running the tool, so non-ASCII bytes may
      // decode differently on other machines. Trim drops padding around the text.
      faultDescription = System.Text.Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
      // Only successful reads are cached, so a failed lookup is sent to the device again on the
      // next call.
      faultDescriptions[faultCode] = faultDescription;

      return status;
    }

    /// <summary>
    /// Retrieves the ASCII warning description text that matches the supplied 16-bit warning code.
    /// </summary>
    /// <param name="warningCode">16-bit warning code for the description that is desired.</param>
    /// <param name="warningDescription">Returns the warning description string that matches the supplied warningCode.</param>
    /// <returns></returns>
    public virtual int GetWarningDescription(ushort warningCode, ref string warningDescription)
    {
      //FW84.6.0 supports read only
      if (warningDescriptions.Keys.Contains(warningCode))
      {
        warningDescription = warningDescriptions[warningCode];
        return 0;
      }

      AEBusCmdData cmdData = new AEBusCmdData(0xCC);
      cmdData.WriteByte(0x5C);
      cmdData.WriteByte(2);
      cmdData.WriteUShort(warningCode);
      int status = Comm.Execute(cmdData, true);

      if (status != 0)
      {
        return status;
      }

      // Same decoding and caching rule as the fault text: only a successful reply is stored.
      warningDescription = System.Text.Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
      warningDescriptions[warningCode] = warningDescription;

      return status;
    }

    #endregion

    #region Network

    /// <summary>
    /// Retrives the current domain name
    /// </summary>
    /// <param name="domainName">Returns the domain name as a string</param>
    /// <returns></returns>
    public virtual int GetDomainName(ref string domainName)
    {
      AEBusCmdData cmdData = new AEBusCmdData(0xCC);
      cmdData.WriteByte(0xC8);

      int status = Comm.Execute(cmdData, true);

      if (status != 0)
      {
        return status;
      }

      domainName = System.Text.Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();

      return status;
    }
    
    /// <summary>
    /// Returns the DNS IP address (if configured)
    /// </summary>
    /// <param name="address"></param>
    /// <returns></returns>
    public virtual int GetDNSIPAddress(ref byte[] address)
    {
      AEBusCmdData cmdData = new AEBusCmdData(0xCC);
      cmdData.WriteByte(0xCA);
      address = new byte[4];

      int status = Comm.Execute(cmdData, true);

      if (status != 0)
      {
        return status;
      }

      // Only the first four reply bytes are copied, one per address octet in reply order. The
      // array is allocated before the call, so on failure the caller gets four zero bytes.
      System.Array.Copy(cmdData.ReceivedData, address, 4);

      return status;
    }
    
    /// <summary>
    /// Returns the DNS configuration : bit 0 = auto bit 1 = manual
    /// </summary>
    /// <param name="dnsConfig"></param>
    /// <returns></returns>
    public virtual int GetDNSConfiguration(ref ushort dnsConfig)
    {
      AEBusCmdData cmdData = new AEBusCmdData(0xCC);
      cmdData.WriteByte(0xCB);

      int status = Comm.Execute(cmdData, true);

      if (status != 0)
      {
        return status;
      }

      // The bit meanings in the summary apply to this little-endian value read from reply bytes 0
      // and 1.
      dnsConfig = (ushort) (System.BitConverter.ToUInt16(cmdData.ReceivedData, 0));

      return status;
    }

    #endregion

    #region Logging

    public virtual int GetTuningLogContents(ref List<VFP.Forms.TuningLog.TuningLogEntry> entries)
    {
      // The list is cleared first, so a failed read returns only the entries gathered before the
      // failing page.
      entries.Clear();

      // There are at most 64 pages of 8 records each, so the result holds at most 512 entries.
      for (ushort entryId = 0; entryId < 64; entryId++)
      {
        AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xCF);
        cmdData.SubCommand = 0x01;
        cmdData.WriteUShort(entryId);

        int status = Comm.Execute(cmdData, true);
        if (status != 0)
        {
          return status;
        }

        // Each reply is read as 128 bytes of 16-byte records: frequency, tuned frequency, gain and
        // offset, each 4 bytes.
        for (int offset = 0; offset < 128; offset += 16)
        {
          uint frequency = BitConverter.ToUInt32(cmdData.ReceivedData, offset);
          uint tunedFrequency = BitConverter.ToUInt32(cmdData.ReceivedData, offset + 4);
          // A record with both frequencies zero marks the end of the log, and reading stops there
          // without requesting later pages.
          if (frequency == 0 && tunedFrequency == 0)
          {
            return status;
          }
          // Gain and offset arrive as signed hundredths. For example, a raw 1250 gives 12.5 and a
          // raw -75 gives -0.75.
          float inverterGain = (BitConverter.ToInt32(cmdData.ReceivedData, offset + 8) / 100.0f);
          float inverterOffset = (BitConverter.ToInt32(cmdData.ReceivedData, offset + 12) / 100.0f);
          entries.Add(new VFP.Forms.TuningLog.TuningLogEntry(frequency, tunedFrequency, inverterGain, inverterOffset));
        }
      }

      return 0;
    }

    public virtual int GetTuningLogContents(UInt16 state, ref List<VFP.Forms.TuningLog.TuningLogEntry> entries)
    {
      entries.Clear();

      for (UInt16 entryId = 0; entryId < 64; entryId++)
      {
        AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xCF);
        cmdData.SubCommand = 0x01;
        cmdData.WriteUShort(entryId);
        // This overload is the same as the one above, with the state appended to the request after
        // the entry id.
        cmdData.WriteUShort(state);
        int status = Comm.Execute(cmdData, true);
        if (status != 0)
        {
          return status;
        }

        for (int offset = 0; offset < 128; offset += 16)
        {
          UInt32 frequency = BitConverter.ToUInt32(cmdData.ReceivedData, offset);
          UInt32 tunedFrequency = BitConverter.ToUInt32(cmdData.ReceivedData, offset + 4);
          if (frequency == 0 && tunedFrequency == 0)
          {
            return status;
          }
          float inverterGain = (BitConverter.ToInt32(cmdData.ReceivedData, offset + 8) / 100.0f);
          float inverterOffset = (BitConverter.ToInt32(cmdData.ReceivedData, offset + 12) / 100.0f);
          entries.Add(new VFP.Forms.TuningLog.TuningLogEntry(frequency, tunedFrequency, inverterGain, inverterOffset));
        }
      }

      return 0;
    }

    #endregion

    #region Diagnostics

    /// <summary>
    /// Retrieves the current performance monitor statistics array.
    /// </summary>
    /// <param name="statistics">Returns the statistics data.</param>
    /// <returns></returns>
    public virtual int GetPerformanceMonitorStatistics(ref uint[] statistics)
    {
      AEBusCmdData cmdData = new AEBusCmdData(0xCF);
      cmdData.SubCommand = 0x04;
      cmdData.WriteUShort(1);

      int status = Comm.Execute(cmdData, true);

      if (status != 0)
      {
        return status;
      }

      // A caller array that is already large enough is reused. Slots past the received count keep
      // their old values.
      if(statistics.Length < cmdData.ReceivedDataLength/4)
      {
        statistics = new uint[cmdData.ReceivedDataLength/4];
      }

      // The reply is read as consecutive little-endian 32-bit counters. For example, 12 bytes fill
      // statistics[0] to statistics[2].
      for(int i = 0; i < cmdData.ReceivedDataLength; i += 4)
      {
        statistics[i/4] = BitConverter.ToUInt32(cmdData.ReceivedData, i);
      }

      return status;
    }

    /// <summary>
    /// Retrieves the ADC Counts for the specific key parameters
    /// </summary>
    /// <param name="state"></param>
    /// <param name="address"></param>
    /// <param name="offset"></param>
    /// <param name="value"></param>
    /// <returns></returns>
    public virtual int GetMemoryAddressValue(UInt16 state, UInt32 address, UInt16 offset, ref UInt16 value)
    {
      AEBusCmdData cmdData = new AEBusCmdData(0xCF);
      cmdData.SubCommand = 5;
      // The request is the state, a zero 32-bit word, the address, the offset and a zero 16-bit
      // word, in that order.
      cmdData.WriteUShort(state);
      cmdData.WriteUInt(0x00000000);
      cmdData.WriteUInt(address);
      cmdData.WriteUShort(offset);
      cmdData.WriteUShort(0x0000);
      int status = Comm.Execute(cmdData, true);
      if (status != 0)
      {
        return status;
      }
      value = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
      return status;
    }

    /// <summary>
    /// Gets the air flow rate from the thermistor.
    /// </summary>
    /// <param name="Inverter">Cool Plate V -> 0, Heated Ambient V -> 1, Cool Plate F -> 2, Heated Ambient F -> 3.</param>
    /// <param name="airFlow">Air flow rate in CFM.</param>
    /// <returns></returns>
    public virtual int GetAirFlow(UInt16 Inverter, ref float airFlow)
    {
      AEBusCmdData cmdData = new AEBusCmdData(0xCF);
      cmdData.SubCommand = 0x08;
      cmdData.WriteUShort(Inverter);

      int status = Comm.Execute(cmdData, true);

      if (status != 0)
      {
        return status;
      }

      // The raw 16-bit reply is stored as a float with no scaling applied.
      airFlow = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

      return status;
    }

    /// <summary>
    /// Retrieves the AC Feedback phase voltages.
    /// </summary>
    /// <param name="phase1">DC voltage read on A phase</param>
    /// <param name="phase2">DC voltage read on B phase</param>
    /// <param name="phase3">DC voltage read on C phase</param>
    /// <returns></returns>
    public virtual int GetACLineVoltages(ref UInt16 phase1, ref UInt16 phase2, ref UInt16 phase3)
    {
      AEBusCmdData cmdData = new AEBusCmdData(0xCF);
      cmdData.SubCommand = 0x09;
      // The selector is always 0. The three phases are read as consecutive 16-bit values at bytes
      // 0, 2 and 4.
      cmdData.WriteUShort(0);  //phase 0 source

      int status = Comm.Execute(cmdData, true);

      if (status != 0)
      {
        return status;
      }

      phase1 = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
      phase2 = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
      phase3 = BitConverter.ToUInt16(cmdData.ReceivedData, 4);

      return status;
    }
    
    /// <summary>
    /// Get the gain and offset for the user card setpoint input.
    /// </summary>
    /// <param name="source">Value of "0" selects the gain and offset for the 0-10V input, and a value of "1" selects the gain and offset for the 5-20mA input.</param>
    /// <param name="gain">Gain</param>
    /// <param name="offset">Offset [mv]</param>
    /// <returns></returns>
    public virtual int GetUserCardSetpointInputGainOffset(UInt16 source, ref Int16 gain, ref Int16 offset)
    {
      AEBusCmdData cmdData = new AEBusCmdData(0xCF);
      cmdData.SubCommand = 0x0C;
      cmdData.WriteUShort(source);  

      int status = Comm.Execute(cmdData, true);

      if (status != 0)
      {
        return status;
      }

      // Gain and offset are signed 16-bit values at reply bytes 0 and 2. The same layout is used
      // by the other user card gain and offset reads below.
      gain = BitConverter.ToInt16(cmdData.ReceivedData, 0);
      offset = BitConverter.ToInt16(cmdData.ReceivedData, 2);

      return status;
    }

    /// <summary>
    /// Get the gain and offset for the user card forward power calculation.
    /// </summary>
    /// <param name="source">Value of "0" selects the gain and offset for the 0-10V input, and a value of "1" selects the gain and offset for the 5-20mA input.</param>
    /// <param name="gain">Gain [inverter forward power / v]</param>
    /// <param name="offset">Offset [inverter forward power / ma]</param>
    /// <returns></returns>
    public virtual int GetUserCardForwardPowerGainOffset(UInt16 source, ref Int16 gain, ref Int16 offset)
    {
      AEBusCmdData cmdData = new AEBusCmdData(0xCF);
      cmdData.SubCommand = 0x0D;
      cmdData.WriteUShort(source);

      int status = Comm.Execute(cmdData, true);

      if (status != 0)
      {
        return status;
      }

      gain = BitConverter.ToInt16(cmdData.ReceivedData, 0);
      offset = BitConverter.ToInt16(cmdData.ReceivedData, 2);

      return status;
    }

    /// <summary>
    /// Get the gain and offset for the user card reflected power calculation.
    /// </summary>
    /// <param name="source">Value of "0" selects the gain and offset for the 0-10V input, and a value of "1" selects the gain and offset for the 5-20mA input.</param>
    /// <param name="gain">Gain [inverter reflected power / v]</param>
    /// <param name="offset">Offset [inverter reflected power / ma]</param>
    /// <returns></returns>
    public virtual int GetUserCardReflectedPowerGainOffset(UInt16 source, ref Int16 gain, ref Int16 offset)
    {
      AEBusCmdData cmdData = new AEBusCmdData(0xCF);
      cmdData.SubCommand = 0x0E;
      cmdData.WriteUShort(source);

      int status = Comm.Execute(cmdData, true);

      if (status != 0)
      {
        return status;
      }

      gain = BitConverter.ToInt16(cmdData.ReceivedData, 0);
      offset = BitConverter.ToInt16(cmdData.ReceivedData, 2);

      return status;
    }

    /// <summary>
    /// Get the gain and offset for the user card delivered power calculation.
    /// </summary>
    /// <param name="source">Value of "0" selects the gain and offset for the 0-10V input, and a value of "1" selects the gain and offset for the 5-20mA input.</param>
    /// <param name="gain">Gain [inverter delivered power / v]</param>
    /// <param name="offset">Offset [inverter delivered power / ma]</param>
    /// <returns></returns>
    public virtual int GetUserCardDeliveredPowerGainOffset(UInt16 source, ref Int16 gain, ref Int16 offset)
    {
      AEBusCmdData cmdData = new AEBusCmdData(0xCF);
      cmdData.SubCommand = 0x0F;
      cmdData.WriteUShort(source);

      int status = Comm.Execute(cmdData, true);

      if (status != 0)
      {
        return status;
      }

      gain = BitConverter.ToInt16(cmdData.ReceivedData, 0);
      offset = BitConverter.ToInt16(cmdData.ReceivedData, 2);

      return status;
    }

    /// <summary>
    /// Get the gain and offset for the DC Bias input.
    /// </summary>
    /// <param name="source">Value of "0" selects the gain and offset for the 0-10V input, and a value of "1" selects the gain and offset for the 5-20mA input.</param>
    /// <param name="gain">Gain</param>
    /// <param name="offset">Offset</param>
    /// <returns></returns>
    public virtual int GetUserCardDCBiasInputGainOffset(UInt16 source, ref Int16 gain, ref Int16 offset)
    {
      AEBusCmdData cmdData = new AEBusCmdData(0xCF);
      cmdData.SubCommand = 0x11;
      cmdData.WriteUShort(source);

      int status = Comm.Execute(cmdData, true);

      if (status != 0)
      {
        return status;
      }

      gain = BitConverter.ToInt16(cmdData.ReceivedData, 0);
      offset = BitConverter.ToInt16(cmdData.ReceivedData, 2);

      return status;
    }

    /// <summary>
    /// Retrieves a Boolean indicating whether or not the Fast DAQ Internal Logging is enabled.
    /// </summary>
    /// <param name="enabled">Switch indicating whether the Internal Logging is enabled (true) or not (false).</param>
    /// <returns></returns>
    public virtual int GetInternalLoggingEnabled(ref bool enabled)
    {
      AEBusCmdData cmdData = new AEBusCmdData(0xCF);
      cmdData.SubCommand = 0x15;
      // For subcommand 0x15, the first byte picks the log: 0 is internal, 1 is communication. The
      // second byte picks the item: 0 is enabled, 3 is memory mode, 4 is buffer mode and 5 is the
      // process status mask.
      cmdData.WriteByte(0x00);
      cmdData.WriteByte(0x00);

      int status = Comm.Execute(cmdData, true);

      if (status != 0)
      {
        return status;
      }

      // Any nonzero first reply byte counts as enabled.
      enabled = System.BitConverter.ToBoolean(cmdData.ReceivedData, 0);

      return status;
    }

    /// <summary>
    /// Retrieves a Boolean indicating whether or not the FAST DAQ Communication Logging is enabled.
    /// </summary>
    /// <param name="enabled">Switch indicating whether the Communication Logging is enabled (true) or not (false).</param>
    /// <returns></returns>
    public virtual int GetCommunicationLoggingEnabled(ref bool enabled)
    {
      AEBusCmdData cmdData = new AEBusCmdData(0xCF);
      cmdData.SubCommand = 0x15;
      cmdData.WriteByte(0x01);
      cmdData.WriteByte(0x00);

      int status = Comm.Execute(cmdData, true);

      if (status != 0)
      {
        return status;
      }

      enabled = System.BitConverter.ToBoolean(cmdData.ReceivedData, 0);

      return status;
    }


    /// <summary>
    /// Retrieves the memory mode of the Internal Logging.
    /// </summary>
    /// <param name="mode">1 = return presets, 2 = erase presets, 3 = sd card, 4 = flash.</param>
    /// <returns></returns>
    public virtual int GetInternalLoggingMemoryMode(ref UInt32 mode)
    {
      AEBusCmdData cmdData = new AEBusCmdData(0xCF);
      cmdData.SubCommand = 0x15;
      cmdData.WriteByte(0x00);
      cmdData.WriteByte(0x03);

      int status = Comm.Execute(cmdData, true);

      if (status != 0)
      {
        return status;
      }

      mode = System.BitConverter.ToUInt32(cmdData.ReceivedData, 0);

      return status;
    }

    /// <summary>
    /// Retrieves the memory mode of the Communication Logging
    /// </summary>
    /// <param name="mode">1 = return presets, 2 = erase presets, 3 = sd card, 4 = flash.</param>
    /// <returns></returns>
    public virtual int GetCommunicationLoggingMemoryMode(ref UInt32 mode)
    {
      AEBusCmdData cmdData = new AEBusCmdData(0xCF);
      cmdData.SubCommand = 0x15;
      cmdData.WriteByte(0x01);
      cmdData.WriteByte(0x03);

      int status = Comm.Execute(cmdData, true);

      if (status != 0)
      {
        return status;
      }

      mode = System.BitConverter.ToUInt32(cmdData.ReceivedData, 0);

      return status;
    }

    /// <summary>
    /// Retrieves the memory buffer mode of the Internal Logging
    /// </summary>
    /// <param name="mode">1 = linear, 2 = circular</param>
    /// <returns></returns>
    public virtual int GetInternalLoggingMemoryBufferMode(ref UInt32 mode)
    {
      AEBusCmdData cmdData = new AEBusCmdData(0xCF);
      cmdData.SubCommand = 0x15;
      cmdData.WriteByte(0x00);
      cmdData.WriteByte(0x04);

      int status = Comm.Execute(cmdData, true);

      if (status != 0)
      {
        return status;
      }

      mode = System.BitConverter.ToUInt32(cmdData.ReceivedData, 0);

      return status;
    }

    /// <summary>
    /// Retrieves the memory buffer mode of the Communication Logging
    /// </summary>
    /// <param name="mode">1 = linear, 2 = circular</param>
    /// <returns></returns>
    public virtual int GetCommunicationLoggingMemoryBufferMode(ref UInt32 mode)
    {
      AEBusCmdData cmdData = new AEBusCmdData(0xCF);
      cmdData.SubCommand = 0x15;
      cmdData.WriteByte(0x01);
      cmdData.WriteByte(0x04);

      int status = Comm.Execute(cmdData, true);

      if (status != 0)
      {
        return status;
      }

      mode = System.BitConverter.ToUInt32(cmdData.ReceivedData, 0);

      return status;
    }
    
    /// <summary>
    /// Retrieves Internal Logging process status automatic mask value.
    /// </summary>
    /// <param name="mask">Value Allow 0x0000 to 0xFFFF:<br/> 
    /// b0 - Enable Logging On Fault<br/> 
    /// b1 - Enable Logging on Warning<br/> 
    /// b2 - Enable Logging On user Command<br/> 
    /// b3 - Disable all logging on logging events</param>
    /// <returns></returns>
    public virtual int GetInternalLoggingProcessStatusMask(ref UInt32 mask)
    {
      AEBusCmdData cmdData = new AEBusCmdData(0xCF);
      cmdData.SubCommand = 0x15;
      cmdData.WriteByte(0x00);
      cmdData.WriteByte(0x05);

      int status = Comm.Execute(cmdData, true);

      if (status != 0)
      {
        return status;
      }

      // The mask is read as 32 bits, although the documented bits use only the low 16.
      mask = System.BitConverter.ToUInt32(cmdData.ReceivedData, 0);

      return status;
    }

    /// <summary>
    /// Retrieves list of Internal Logging Events.
    /// </summary>
    /// <param name="eventList">List of Internal Logging Events.</param>
    /// <returns></returns>
    public virtual int GetInternalLoggingEventList(ref List<byte> eventList)
    {
      AEBusCmdData cmdData = new AEBusCmdData(0xCF);
      cmdData.SubCommand = 0x16;
      cmdData.WriteUShort(0x0000);
      cmdData.WriteUShort(0x0000);

      int status = Comm.Execute(cmdData, true);

      if (status != 0)
      {
        return status;
      }

      eventList.Clear();
      // Reply bytes 0 and 1 hold the event count, followed by one byte per event number.
      UInt16 numberOfEvents = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
      for (int i = 2; i < numberOfEvents + 2; ++i)
      {
        eventList.Add(cmdData.ReceivedData[i]);
      }

      return status;
    }

    /// <summary>
    /// Retrieves Internal Logging Event configuration.
    /// </summary>
    /// <param name="eventNumber">Event Number from event list.</param>
    /// <param name="enabled">Enable flag for selected event.</param>
    /// <param name="polarity">Polarity for selected event.</param>
    /// <param name="timeBase">Time base.</param>
    /// <param name="preTriggerEvents">Pre trigger events.</param>
    /// <param name="postTriggerEvents">Post trigger events.</param>
    /// <param name="rfLoggingMode">RF Logging Mode.</param>
    /// <param name="commands">List of commands.</param>
    /// <returns></returns>
    public virtual int GetInternalLoggingEventConfiguration(ushort eventNumber, ref bool enabled, ref byte polarity, ref byte timeBase, ref byte preTriggerEvents, ref byte postTriggerEvents, ref byte rfLoggingMode, ref List<Tuple<byte,byte[]>> commands)
    {
      AEBusCmdData cmdData = new AEBusCmdData(0xCF);
      cmdData.SubCommand = 0x16;
      cmdData.WriteUShort(0x0001);
      cmdData.WriteUShort(eventNumber);

      int status = Comm.Execute(cmdData, true);

      if (status != 0)
      {
        return status;
      }

      // Reply byte 0 is not used. The fields start at byte 1, and the command count is at byte 7.
      enabled = System.BitConverter.ToBoolean(cmdData.ReceivedData, 1);
      polarity = cmdData.ReceivedData[2];
      timeBase = cmdData.ReceivedData[3];
      preTriggerEvents = cmdData.ReceivedData[4];
      postTriggerEvents = cmdData.ReceivedData[5];
      rfLoggingMode = cmdData.ReceivedData[6];
      byte numberOfCommands = cmdData.ReceivedData[7];

      commands.Clear();
      int dataOffset = 8;
      // Each command is a value byte, a count byte, then count data bytes, so the offset advances
      // by 2 + count per command.
      for (int commandCount = 0; commandCount < numberOfCommands; ++commandCount)
      {
        byte value = cmdData.ReceivedData[dataOffset++];
        byte count = cmdData.ReceivedData[dataOffset++];
        byte[] data = new byte[count];
        // A zero count gives an empty data array and consumes no data bytes.
        if (count > 0)
        {
          Array.Copy(cmdData.ReceivedData, dataOffset, data, 0, count);
          dataOffset += count;
        }

        commands.Add(new Tuple<byte, byte[]>(value, data));
      }
      return status;
    }

    /// <summary>
    /// Determine if the Coldfire Host port is enabled as well as the physical interface. 
    /// If either the RS232 or RS485 are disabled, communication interface was disabled or it is not a standard Comm Interface.
    /// </summary>
    /// <param name="enabled"></param>
    /// <returns></returns>
    public virtual int GetCommunicationInterfaceColdfireHostPortEnabled(ref bool enabled)
    {
      AEBusCmdData cmdData = new AEBusCmdData(0xCF);
      cmdData.SubCommand = 0x17; // Get Communication Interface Configuration
      cmdData.WriteUShort(0x01); // Return Connection Enable for Coldfire to Motherboard Port (Defined FW Version 90.2.23)

      int status = Comm.Execute(cmdData, true);

      if (status != 0)
      {
        return status;
      }

      // The port counts as enabled only for a reply of exactly 1. Any other value reads as
      // disabled.
      enabled = BitConverter.ToUInt16(cmdData.ReceivedData, 0) == 1;

      return status;
    }

    /// <summary>
    /// Determine if the Coldfire Flash port is enabled as well as the physical interface. 
    /// If either the RS232 or RS485 are disabled, communication interface was disabled or it is not a standard Comm Interface.
    /// </summary>
    /// <param name="enabled"></param>
    /// <returns></returns>
    public virtual int GetCommunicationInterfaceColdfireFlashPortEnabled(ref bool enabled)
    {
      AEBusCmdData cmdData = new AEBusCmdData(0xCF);
      cmdData.SubCommand = 0x17; // Get Communication Interface Configuration
      cmdData.WriteUShort(0x02); // Return Connection Enable for Coldfire Flash Port

      int status = Comm.Execute(cmdData, true);

      if (status != 0)
      {
        return status;
      }

      enabled = BitConverter.ToUInt16(cmdData.ReceivedData, 0) == 1;

      return status;
    }
    
    /// <summary>
    /// Determine if the Coldfire Ethernet port is enabled as well as the physical interface. 
    /// If either the RS232 or RS485 are disabled, communication interface was disabled or it is not a standard Comm Interface.
    /// </summary>
    /// <param name="enabled"></param>
    /// <returns></returns>
    public virtual int GetCommunicationInterfaceEthernetPortEnabled(ref bool enabled)
    {
      AEBusCmdData cmdData = new AEBusCmdData(0xCF);
      cmdData.SubCommand = 0x17; // Get Communication Interface Configuration
      cmdData.WriteUShort(0x04); // Return Connection Enable for Ethernet Port

      int status = Comm.Execute(cmdData, true);

      if (status != 0)
      {
        return status;
      }

      enabled = BitConverter.ToUInt16(cmdData.ReceivedData, 0) == 1;

      return status;
    }
    
    /// <summary>
    /// Retrieves the contents of the fast daq internal logging
    /// fault log.
    /// </summary>
    /// <param name="logEntries"></param>
    /// <returns></returns>
    public virtual int GetInternalDataLogContents(ref List<DataLogEntry> logEntries)
    {
      ushort currentPage = 0;
      ushort totalPages = 0;

      logEntries.Clear();
      List<byte> logBytes = new List<byte>();

      // Page 0 is always requested. The loop then runs while currentPage is at most totalPages, so
      // totalPages is treated as the last page index. For example, totalPages 2 requests pages 0,
      // 1 and 2.
      do
      {
        AEBusCmdData cmdData = new AEBusCmdData(0xCF);
        cmdData.SubCommand = 0x18;           // sub command
        cmdData.WriteUShort(0x0000);      // internal logging is type 0
        cmdData.WriteUShort(currentPage); // requested page

        int status = Comm.Execute(cmdData, true);
        if (status != 0)
        {
          return status;
        }

        // totalPages is refreshed from every reply at bytes 2 and 3, so a value that changes
        // mid-read changes the stop point.
        totalPages = System.BitConverter.ToUInt16(cmdData.ReceivedData, 2);

        // The first 6 bytes of each page are a header. Only the bytes after them are collected
        // into the log stream.
        for (int i = 6; i < cmdData.ReceivedDataLength; i++)
        {
          logBytes.Add(cmdData.ReceivedData[i]);
        }

        currentPage++;

      } while (currentPage <= totalPages);

      int startIndex = 0;
      int endIndex = 0;
      logEntries.Clear();
      if (logBytes.Count == 0)
      {
        return 0;
      }
      while (true)
      {
        // The log is split at each 0xFF byte. Searching from startIndex + 1 keeps the marker at
        // startIndex inside the current entry, so every entry after the first begins with 0xFF.
        endIndex = logBytes.IndexOf(0xFF, startIndex + 1);

        // The search starts at index 1 or later, so any hit is positive and -1 means no further
        // marker. The remainder then becomes the last entry.
        if (endIndex > 0)
        {
          logEntries.Add(new DataLogEntry(logBytes, startIndex, endIndex - startIndex));
        }
        else
        {
          logEntries.Add(new DataLogEntry(logBytes, startIndex, logBytes.Count - startIndex));
          break;
        }

        startIndex = endIndex;
      }

      return 0;
    }

    /// <summary>
    /// Retrieves the contents of the communication logging log.
    /// </summary>
    /// <param name="logEntries"></param>
    /// <returns></returns>
    public virtual int GetCommunicationLogContents(ref List<DataLogEntry> logEntries)
    {
      ushort currentPage = 0;
      ushort totalPages = 0;

      logEntries.Clear();
      List<byte> logBytes = new List<byte>();

      do
      {
        AEBusCmdData cmdData = new AEBusCmdData(0xCF);

        cmdData.SubCommand = 0x18;           // sub command
        // Same paging and 0xFF splitting as the internal log, but with log type 1.
        cmdData.WriteUShort(0x0001);      // communication logging is type 1
        cmdData.WriteUShort(currentPage); // requested page

        int status = Comm.Execute(cmdData, true);
        if (status != 0)
        {
          return status;
        }

        totalPages = System.BitConverter.ToUInt16(cmdData.ReceivedData, 2);

        for (int i = 6; i < cmdData.ReceivedDataLength; i++)
        {
          logBytes.Add(cmdData.ReceivedData[i]);
        }

        currentPage++;

      } while (currentPage <= totalPages);

      int startIndex = 0;
      int endIndex = 0;
      logEntries.Clear();
      if (logBytes.Count == 0)
      {
        return 0;
      }
      while (true)
      {
        endIndex = logBytes.IndexOf(0xFF, startIndex + 1);

        if (endIndex > 0)
        {
          logEntries.Add(new DataLogEntry(logBytes, startIndex, endIndex - startIndex));
        }
        else
        {
          logEntries.Add(new DataLogEntry(logBytes, startIndex, logBytes.Count - startIndex));
          break;
        }

        startIndex = endIndex;
      }

      return 0;
    }

    /// <summary>
    /// Retrieves the RF drive status.
    /// </summary>
    /// <param name="RfDriveStatus"></param>
    /// <returns></returns>
    public virtual int GetRFDriveStatus(ref ushort RfDriveStatus)
    {
      AEBusCmdData cmdData = new AEBusCmdData(0xCF);

      cmdData.SubCommand = 0x19;           // sub command
      cmdData.WriteUShort(0x0000);      // RF Drive Status

      int status = Comm.Execute(cmdData, true);
      if (status != 0)
      {
        return status;
      }

      RfDriveStatus = System.BitConverter.ToUInt16(cmdData.ReceivedData, 0);
      
      return 0;
    }
    
    /// <summary>
    /// Retrieves the contents of the sweep log.
    /// </summary>
    /// <param name="page"></param>
    /// <param name="lastPage"></param>
    /// <param name="entries"></param>
    /// <returns></returns>
    public virtual int GetSweepLogContents(ushort page, ref ushort lastPage, ref List<VFP.Forms.SweepLog.SweepLogEntry> entries)
    {
      AEBusCmdData cmdData = new AEBusCmdData(0xCF);

      cmdData.SubCommand = 0x1B;           // sub command
      cmdData.WriteUShort(page);      // requested page

      int status = Comm.Execute(cmdData, true);
      if (status != 0)
      {
        return status;
      }

      // Reply bytes 2 and 3 hold the last page number and bytes 4 and 5 hold the payload length.
      // Data starts after this 6-byte header.
      lastPage = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
      ushort length = BitConverter.ToUInt16(cmdData.ReceivedData, 4);
      // The length becomes an end index in the reply buffer by adding the 6 header bytes.
      length += 6;

      int dataIndex = 6;
      entries.Clear();
      // Each sweep entry is 8 bytes: a 32-bit tuning word, a 16-bit amplitude and 16 status bits.
      while (dataIndex < length)
      {
        // The tuning word is a fraction of DDSClockFrequency scaled by 2^32. Adding 2^31 before
        // the divide rounds to the nearest unit. For example, a word of 0x40000000 with a clock of
        // 100 gives 25. The long product avoids 32-bit overflow.
        long frequency = ((long)BitConverter.ToUInt32(cmdData.ReceivedData, dataIndex) * DDSClockFrequency + 0x80000000) / 0x100000000;
        // Amplitude is signed Q15. For example, 16384 gives 0.5 and -32768 gives -1.0.
        float inverterAmplitude = (float)(BitConverter.ToInt16(cmdData.ReceivedData, dataIndex + 4) / Math.Pow(2, 15));
        ushort bits = BitConverter.ToUInt16(cmdData.ReceivedData, dataIndex + 6);

        dataIndex += 8;

        entries.Add(new VFP.Forms.SweepLog.SweepLogEntry(frequency, inverterAmplitude, bits));
      }

      return status;
    }
    #endregion

    #region CEX

    /// <summary>
    /// Retrieves the CEX phase offset calibration value.
    /// </summary>
    /// <param name="source">0 for Cex amplifier #1, 1 for Cex amplifier #2</param>
    /// <param name="offset">Phase offset</param>
    /// <returns></returns>
    public virtual int GetCEXPhaseOffsetCalibration(ushort source, ref ushort offset)
    {
      AEBusCmdData cmdData = new AEBusCmdData(0xCF);
      cmdData.SubCommand = 0x1D; // CEX Phase Offset Calibration
      cmdData.WriteUShort(source);  // 0 for Cex amplifier #1, 1 for Cex amplifier #2
      // The Get/Set selector is 0, so the trailing phase value is only a placeholder.
      cmdData.WriteUShort(0); // 0 Get, 1 for Set
      cmdData.WriteUShort(0); // calibration phase value
      int status = Comm.Execute(cmdData, true);

      if (status != 0)
      {
        return status;
      }

      offset = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

      return status;
    }

    /// <summary>
    /// Retrieves the RF Bias DAC calibration value.
    /// </summary>
    /// <param name="source">0 to 4 Cex Reflected</param>
    /// <param name="MinFrequency">Min frequency on read back [Hz]</param>
    /// <param name="MaxFrequency">Max frequency on read back [Hz]</param>
    /// <returns></returns>
    public virtual int GetRFBiasDACCalValues(ushort source, ref ushort MinFrequency, ref ushort MaxFrequency)
    {
      AEBusCmdData cmdData = new AEBusCmdData(0xCF);
      cmdData.SubCommand = 0x1E;       // RF Bias DAC Calibration
      cmdData.WriteUShort(source);     // RF Power Source [Cex Reflected]
      int status = Comm.Execute(cmdData, true);

      if (status != 0)
      {
        return status;
      }

      // The two limits are 16-bit values at reply bytes 0 and 2.
      MinFrequency = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
      MaxFrequency = BitConverter.ToUInt16(cmdData.ReceivedData, 2);

      return status;
    }
    #endregion
  }
}
