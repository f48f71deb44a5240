using System;


namespace VFP.Devices
{
  /// <summary>
  /// This partial class contains the Get methods for the RF products.
  /// </summary>
  internal partial class Device_7434730_A00 : AEDevice
  {
    /// <summary>
    /// Each part-number getter sends the shared part-number command plus one selector byte naming
    /// the firmware image. On a nonzero status the ref string is left exactly as the caller passed
    /// it, so callers must check the return value before using it.
    /// </summary>
    public virtual int GetDCControlBoostFPGAPartNumber(ref string partNum)
    {
      AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((Byte)Commands.CmdFPGAPartNum);
      cmd.WriteByte((byte)Commands.FPGAPartPara.DCControlBoostPartNum);

      int res = Comm.Execute(cmd, true);

      if (res == 0)
      {
        // The reply is decoded with the machine's default ANSI code page and only the first
        // ReceivedDataLength bytes are used, so stale buffer bytes past the reply are ignored.
        // Trim drops the leading and trailing whitespace the device may use to pad the field.
        partNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
      }

      return res;
    }

    public virtual int GetDCControlBuckFPGAPartNumber(ref string partNum)
    {
      AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((Byte)Commands.CmdFPGAPartNum);
      cmd.WriteByte((byte)Commands.FPGAPartPara.DCControlBuckPartNum);

      int res = Comm.Execute(cmd, true);

      if (res == 0)
      {
        partNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
      }

      return res;
    }

    public virtual int GetFrontPanelApplicationPartNumber(ref string partNum)
    {
      AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((Byte)Commands.CmdFPGAPartNum);
      cmd.WriteByte((byte)Commands.FPGAPartPara.FrontPanelAppPartNum);

      int res = Comm.Execute(cmd, true);

      if (res == 0)
      {
        partNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
      }

      return res;
    }

    public virtual int GetFrontPanelBootloaderPartNumber(ref string partNum)
    {
      AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((Byte)Commands.CmdFPGAPartNum);
      cmd.WriteByte((byte)Commands.FPGAPartPara.FrontPanelBootloaderPartNum);

      int res = Comm.Execute(cmd, true);

      if (res == 0)
      {
        partNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
      }

      return res;
    }

    public virtual int GetConfigFile1PartNumber(ref string partNum)
    {
      AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((Byte)Commands.CmdFPGAPartNum);
      cmd.WriteByte((byte)Commands.FPGAPartPara.ConfigFile1PartNum);

      int res = Comm.Execute(cmd, true);

      if (res == 0)
      {
        partNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
      }

      return res;
    }

    public virtual int GetConfigFile2PartNumber(ref string partNum)
    {
      AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((Byte)Commands.CmdFPGAPartNum);
      cmd.WriteByte((byte)Commands.FPGAPartPara.ConfigFile2PartNum);

      int res = Comm.Execute(cmd, true);

      if (res == 0)
      {
        partNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
      }

      return res;
    }

    public virtual int GetComCardConfig1PartNum(ref string partNum)
    {
      AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((Byte)Commands.CmdFPGAPartNum);
      cmd.WriteByte((byte)Commands.FPGAPartPara.ComCardConfig1PartNum);

      int res = Comm.Execute(cmd, true);

      if (res == 0)
      {
        partNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
      }

      return res;
    }

    /// <summary>
    /// Despite the name, this sends the ComCardConfig2PartNum selector and returns the part-number
    /// string, the same as every other getter here.
    /// </summary>
    public virtual int GetComCardConfig2FirmwareNum(ref string partNum)
    {
      AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((Byte)Commands.CmdFPGAPartNum);
      cmd.WriteByte((byte)Commands.FPGAPartPara.ComCardConfig2PartNum);

      int res = Comm.Execute(cmd, true);

      if (res == 0)
      {
        partNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
      }

      return res;
    }

    public virtual int GetCexPhaseOffset(ref UInt16 PhaseOffset)
    {
      AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((Byte)Commands.CmdCexPhaseOffset);
      cmd.WriteByte((byte)Commands.CexPhaseOffsetPara.GetOffset);

      int res = Comm.Execute(cmd, true);

      if (res == 0)
      {
        // The offset is read as two little-endian bytes from the start of the reply. BitConverter
        // follows the host byte order, which is little-endian on Windows desktop machines.
        PhaseOffset = BitConverter.ToUInt16(cmd.ReceivedData, 0);
      }

      return res;
    }

    /// <summary>
    /// Retrive the tuning timeout [ms]
    /// </summary>
    public virtual int GetTuningTimeout(ref UInt32 time)
    {
      AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((Byte)Commands.CmdTuningTimeout);
      cmd.WriteByte((byte)Commands.TuningTimeoutPara.GetTimeout);

      int res = Comm.Execute(cmd, true);

      if (res == 0)
      {
        time = BitConverter.ToUInt32(cmd.ReceivedData, 0);
      }

      return res;
    }

    /// <summary>
    /// A single reply carries all four values, packed as a 4-byte time followed by three 2-byte
    /// words. For example, bytes 0-3 hold time, 4-5 mode, 6-7 state 1 gamma and 8-9 state 0 gamma,
    /// so the reply must be at least 10 bytes long.
    /// </summary>
    public virtual int GetTuningTimeoutValues(ref UInt32 time, ref UInt16 mode, ref UInt16 state1Gamma, ref UInt16 state0Gamma)
    {
      AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((Byte)Commands.CmdTuningTimeout);
      cmd.WriteByte((byte)Commands.TuningTimeoutPara.GetValues);

      int res = Comm.Execute(cmd, true);

      if (res == 0)
      {
        time = BitConverter.ToUInt32(cmd.ReceivedData, 0);
        mode = BitConverter.ToUInt16(cmd.ReceivedData, 4);
        state1Gamma = BitConverter.ToUInt16(cmd.ReceivedData, 6);
        state0Gamma = BitConverter.ToUInt16(cmd.ReceivedData, 8);
      }

      return res;
    }

    /// <summary>
    /// Retrive the watchdog timer [ms]
    /// </summary>
    public virtual int GetWatchdogTimer(out UInt16 timer)
    {
      // Out parameters are zeroed first so the caller sees 0, not an unassigned value, when the
      // device returns a nonzero status.
      timer = 0;
      AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((Byte)Commands.CmdWatchdogTimer);
      cmd.WriteByte((byte)Commands.WatchdogTimerPara.GetTimer);

      int res = Comm.Execute(cmd, true);

      if (res == 0)
      {
        timer = BitConverter.ToUInt16(cmd.ReceivedData, 0);
      }

      return (res);
    }

    /// <summary>
    /// Retrieve the device fault latch time setting [ms]
    /// </summary>
    public virtual int GetAEBusTimeOut(out UInt16 time)
    {
      time = 0;
      // This request has no selector byte, so the bare command is sent as a query.
      AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((Byte)Commands.CmdAEBusTimeoutConfig);

      int res = Comm.Execute(cmd, true);

      if (res == 0)
      {
        time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
      }

      return (res);
    }

    /// <summary>
    /// Get the minimum tuning frequency [Hz]
    /// </summary>
    public virtual int GetMinimumTuningFrequency(ref UInt32 frequency)
    {
      AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((Byte)Commands.CmdMinimumTuningFrequency);

      int res = Comm.Execute(cmd, true);

      if (res == 0)
      {
        frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
      }

      return res;
    }

    /// <summary>
    /// Get the maximum tuning frequency [Hz]
    /// </summary>
    public virtual int GetMaximumTuningFrequency(ref UInt32 frequency)
    {
      AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((Byte)Commands.CmdMaximumTuningFrequency);

      int res = Comm.Execute(cmd, true);

      if (res == 0)
      {
        frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
      }

      return res;
    }

    /// <summary>
    /// Get the start tuning frequency, assumes a single setpoint state [Hz]
    /// </summary>
    public virtual int GetTuningStartFrequency(ref UInt32 frequency)
    {
      AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((Byte)Commands.CmdTuningStartFrequency);

      int res = Comm.Execute(cmd, true);

      if (res == 0)
      {
        frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
      }

      return res;
    }

    /// <summary>
    /// Gets the value of the start tuning frequency [Hz] for the selected setpoint state
    /// </summary>
    /// <param name="state">Selected setpoint state, 0 = low, 1 = high</param>
    /// <param name="frequency">tunning frequency</param>
    public virtual int GetTuningStartFrequency(int state, ref UInt32 frequency)
    {
      // State 0 (low) maps to the State2 selector and state 1 (high) to State1, so the numbering
      // is crossed between the caller and the device.
      AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((Byte)Commands.CmdTuningStartFrequency);

      // Any state other than 0 or 1 writes no selector at all. The request then goes out in the
      // same form as the parameterless overload.
      if (state == 0)
      {
        cmd.WriteByte((byte)Commands.StartFrequencyPara.State2);
      }
      else if (state == 1)
      {
        cmd.WriteByte((byte)Commands.StartFrequencyPara.State1);
      }

      int res = Comm.Execute(cmd, true);

      if (res == 0)
      {
        frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
      }

      return res;
    }

    /// <summary>
    /// Get the frequency mode: fast ignition and fixed frequency
    /// </summary>
    /// <param name="mode">
    /// <para>0 = Disabled</para>
    /// <para>1 = Enabled</para>
    /// </param>
    public virtual int GetFrequencyMode(ref UInt16 mode)
    {
      AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((Byte)Commands.CmdFrequencyMode);
      cmd.WriteByte((byte)Commands.FrequencyModePara.GetMode);

      int res = Comm.Execute(cmd, true);

      if (res == 0)
      {
        mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
      }

      return res;
    }

    /// <summary>
    /// Get the frequency mode (fast ignition and fixed frequency) setting for the selected setpoint state
    /// </summary>
    /// <param name="state">
    /// <para>0 = Low</para>
    /// <para>1 = High</para>
    /// </param>
    /// <param name="mode">
    /// <para>0 = Disabled</para>
    /// <para>1 = Enabled</para>
    /// </param>
    public virtual int GetFrequencyMode(int state, ref UInt16 mode)
    {
      AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((Byte)Commands.CmdFrequencyMode);

      // As with the start frequency, low maps to State2Mode and high to State1Mode. Any other
      // value falls back to the general GetMode query.
      if (state == 0)
      {
        cmd.WriteByte((byte)Commands.FrequencyModePara.State2Mode);
      }
      else if (state == 1)
      {
        cmd.WriteByte((byte)Commands.FrequencyModePara.State1Mode);
      }
      else
      {
        cmd.WriteByte((byte)Commands.FrequencyModePara.GetMode);
      }

      int res = Comm.Execute(cmd, true);

      if (res == 0)
      {
        mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
      }

      return res;
    }

    /// <summary>
    /// Get the ramp up/down mode and rates
    /// </summary>
    /// <param name="mode">
    /// <para>0 = Normal</para>
    /// <para>1 = Kick Start</para>
    /// <para>2 = Ramp Up</para>
    /// <para>3 = Jump</para>
    /// </param>
    /// <param name="up">the ramp up rate setting [%/sec]</param>
    /// <param name="down">the ramp down rate setting [%/sec]</param>
    public virtual int GetRampParameters(out UInt16 mode, out UInt16 up, out UInt16 down)
    {
      mode = 0;
      up = 0;
      down = 0;
      AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((Byte)Commands.CmdRampParameters);

      int res = Comm.Execute(cmd, true);
      if (res == 0)
      {
        // Without a state selector the reply starts directly with mode at offset 0, followed by up
        // at 2 and down at 4.
        mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
        up = BitConverter.ToUInt16(cmd.ReceivedData, 2);
        down = BitConverter.ToUInt16(cmd.ReceivedData, 4);
      }
      return (res);
    }

    /// <summary>
    /// Get the ramp up/down mode and rates for the selected setpoint state
    /// </summary>
    /// <param name="state">
    /// <para>0 = Low</para>
    /// <para>1 = High</para>
    /// </param>
    /// <param name="mode">
    /// <para>0 = Normal</para>
    /// <para>1 = Kick Start</para>
    /// <para>2 = Ramp Up</para>
    /// <para>3 = Jump</para>
    /// </param>
    /// <param name="up">the ramp up rate setting [%/sec]</param>
    /// <param name="down">the ramp down rate setting [%/sec]</param>
    public virtual int GetRampParameters(int state, out UInt16 mode, out UInt16 up, out UInt16 down)
    {
      mode = 0;
      up = 0;
      down = 0;
      AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((Byte)Commands.CmdRampParameters);

      // Every nonzero state, not just 1, selects the high state. The selector is written as a
      // 2-byte word here, unlike the single byte used by most other commands.
      if (state == 0)
      {
        cmd.WriteUShort((ushort)Commands.RampParaPara.StateLow);
      }
      else
      {
        cmd.WriteUShort((ushort)Commands.RampParaPara.StateHigh);
      }

      int res = Comm.Execute(cmd, true);
      if (res == 0)
      {
        // The state-specific reply begins with a 2-byte word ahead of the values, so each field
        // sits 2 bytes later than in the parameterless overload: mode at 2, up at 4 and down at 6.
        mode = BitConverter.ToUInt16(cmd.ReceivedData, 2);
        up = BitConverter.ToUInt16(cmd.ReceivedData, 4);
        down = BitConverter.ToUInt16(cmd.ReceivedData, 6);
      }
      return (res);
    }

    /// <summary>
    /// Get the ramping memory mode
    /// </summary>
    /// <param name="mode">
    /// <para>0 = Disabled</para>
    /// <para>1 = Memory</para>
    /// </param>
    public virtual int GetRampMemoryMode(out UInt16 mode)
    {
      mode = 0;
      AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((Byte)Commands.CmdRampParameters);
      cmd.WriteUShort((ushort)Commands.RampParaPara.MemoryMode);

      int res = Comm.Execute(cmd, true);

      if (res == 0)
      {
        // The value is read at offset 2, skipping the leading 2-byte word in the reply, which
        // matches the layout of the state-specific ramp reply.
        mode = BitConverter.ToUInt16(cmd.ReceivedData, 2);
      }

      return (res);
    }

    public virtual int GetRampingConfigurationMode(out UInt16 mode)
    {
      mode = 0;
      AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((Byte)Commands.CmdRampParameters);
      cmd.WriteUShort((ushort)Commands.RampParaPara.EnableRampingMode);

      int res = Comm.Execute(cmd, true);

      if (res == 0)
      {
        mode = BitConverter.ToUInt16(cmd.ReceivedData, 2);
      }

      return (res);
    }

    /// <summary>
    /// Get the retuning threshold gamma value
    /// </summary>
    /// <param name="threshold">Retuning threshold [0.001]</param>
    public virtual int GetRetuningThreshold(ref UInt32 threshold)
    {
      AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((Byte)Commands.CmdRetuningThreshold);

      int res = Comm.Execute(cmd, true);

      if (res == 0)
      {
        threshold = BitConverter.ToUInt32(cmd.ReceivedData, 0);
      }

      return res;
    }

    /// <summary>
    /// Get the retuning threshold gamma value for the selected setpoint state
    /// </summary>
    /// <param name="state">
    /// <para>0 = Low</para>
    /// <para>1 = High</para>
    /// <para>2 = Fixed</para>
    /// </param>
    /// <param name="threshold">Retuning threshold [0.001]</param>
    public virtual int GetRetuningThreshold(int state, ref UInt32 threshold)
    {
      AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((Byte)Commands.CmdRetuningThreshold);

      // Any state other than 0 or 1, not only 2, selects the fixed-frequency threshold.
      if (state == 0)
      {
        cmd.WriteByte((byte)Commands.RetuningThresholdPara.GetState0Value);
      }
      else if (state == 1)
      {
        cmd.WriteByte((byte)Commands.RetuningThresholdPara.GetState1Value);
      }
      else
      {
        cmd.WriteByte((byte)Commands.RetuningThresholdPara.GetFixedValue);
      }

      int res = Comm.Execute(cmd, true);

      if (res == 0)
      {
        // The threshold comes back in thousandths. For example, a raw value of 150 means a gamma
        // of 0.150.
        threshold = BitConverter.ToUInt32(cmd.ReceivedData, 0);
      }

      return res;
    }

    /// <summary>
    /// Retrieve the maximum tuning interval
    /// </summary>
    /// <param name="time">tuning interval</param>
    public virtual int GetTuneTime(ref UInt32 time)
    {
      AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((Byte)Commands.CmdTuneTime);

      int res = Comm.Execute(cmd, true);

      if (res == 0)
      {
        time = BitConverter.ToUInt32(cmd.ReceivedData, 0);
      }

      return res;
    }

    /// <summary>
    /// Retrieve the tuning interval
    /// </summary>
    /// <param name="state">
    /// <para>0 = Low</para>
    /// <para>1 = High</para>
    /// <para>2 = No States Enabled</para>
    /// </param>
    /// <param name="time">tuning interval</param>
    public virtual int GetTuneTime(int state, ref UInt32 time)
    {
      AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((Byte)Commands.CmdTuneTime);

      // The state is cast directly to the selector byte with no mapping, so the caller's number
      // reaches the device unchanged. Values above 255 wrap, so 256 would be sent as 0.
      cmd.WriteByte((byte)state);

      int res = Comm.Execute(cmd, true);

      if (res == 0)
      {
        time = BitConverter.ToUInt32(cmd.ReceivedData, 0);
      }

      return res;
    }

    /// <summary>
    /// Retrieve the tuning delay
    /// </summary>
    /// <param name="state">
    /// <para>0 = Low</para>
    /// <para>1 = High</para>
    /// </param>
    /// <param name="delay">delay [ms]</param>
    public virtual int GetTuneDelay(int state, ref UInt32 delay)
    {
      AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((Byte)Commands.CmdTuneDelay);
      // For a state other than 0 or 1, no selector is written and the bare command is sent.
      if (state == 0)
      {
        cmd.WriteByte((byte)Commands.TuneDelayPara.GetState0Time);
      }
      else if (state == 1)
      {
        cmd.WriteByte((byte)Commands.TuneDelayPara.GetState1Time);
      }

      int res = Comm.Execute(cmd, true);

      if (res == 0)
      {
        delay = BitConverter.ToUInt32(cmd.ReceivedData, 0);
      }

      return (res);
    }

    /// <summary>
    /// Get the fixed frequency [Hz]
    /// </summary>
    public virtual int GetFixedFrequency(ref UInt32 frequency)
    {
      AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((Byte)Commands.CmdFixedFrequency);

      int res = Comm.Execute(cmd, true);

      if (res == 0)
      {

        frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
      }

      return res;
    }

    /// <summary>
    /// Gets the fixed frequency [Hz] for the selected setpoint state
    /// </summary>
    /// <param name="state">
    /// <para>0 = Low</para>
    /// <para>1 = High</para>
    /// <para>2 = Get</para>
    /// </param>
    /// <param name="frequency">Fixed frequency [Hz]</param>
    public virtual int GetFixedFrequency(int state, ref UInt32 frequency)
    {
      AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((Byte)Commands.CmdFixedFrequency);

      // Any state other than 0 or 1 sends the general Get selector.
      if (state == 0)
      {
        cmd.WriteByte((byte)Commands.FixedFrequencyPara.State0);
      }
      else if (state == 1)
      {
        cmd.WriteByte((byte)Commands.FixedFrequencyPara.State1);
      }
      else
      {
        cmd.WriteByte((byte)Commands.FixedFrequencyPara.Get);
      }

      int res = Comm.Execute(cmd, true);

      if (res == 0)
      {
        frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
      }

      return res;
    }

    /// <summary>
    /// Gets the high precision value [Hz] of the fixed frequency for the selected setpoint state
    /// </summary>
    /// <param name="state">
    /// <para>0 = Low</para>
    /// <para>1 = High</para>
    /// </param>
    /// <param name="frequency">Fixed frequency [Hz]</param>
    public virtual int GetFixedFrequencyHertz(int state, ref UInt32 frequency)
    {
      AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((Byte)Commands.CmdFixedFrequency);

      // Every nonzero state selects the state 1 field.
      if (state == 0)
      {
        cmd.WriteByte((byte)Commands.FixedFrequencyPara.State0HertzFieldValue);
      }
      else
      {
        cmd.WriteByte((byte)Commands.FixedFrequencyPara.State1HertzFieldValue);
      }

      int res = Comm.Execute(cmd, true);

      if (res == 0)
      {
        frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
      }

      return res;
    }

    /// <summary>
    /// Get the maximum frequency [Hz]
    /// </summary>
    public virtual int GetMaxFrequency(ref UInt32 frequency)
    {
      // The maximum and minimum values are read through the fixed-frequency command with their own
      // selectors, not through the tuning-frequency commands.
      AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((Byte)Commands.CmdFixedFrequency);

      cmd.WriteByte((byte)Commands.FixedFrequencyPara.Max);

      int res = Comm.Execute(cmd, true);

      if (res == 0)
      {
        frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
      }

      return res;
    }

    /// <summary>
    /// Get the minimum frequency [Hz]
    /// </summary>
    public virtual int GetMinFrequency(ref UInt32 frequency)
    {
      AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((Byte)Commands.CmdFixedFrequency);
      cmd.WriteByte((byte)Commands.FixedFrequencyPara.Min);

      int res = Comm.Execute(cmd, true);

      if (res == 0)
      {
        frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
      }

      return res;
    }

    public virtual int GetProcessStatus(out Byte[] processStatus)
    {
      // A zeroed 4-byte array is allocated before the call, so even after a failed read the caller
      // always gets a non-null array.
      processStatus = new Byte[4];

      AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((Byte)Commands.CmdProcessStatus);
      int res = Comm.Execute(cmd, true);

      if (res == 0)
      {
        // Only the first 4 bytes of the reply are copied. Each byte is kept raw and left for the
        // caller to interpret.
        Array.Copy(cmd.ReceivedData, processStatus, 4);
      }

      return (res);
    }

    /// <summary>
    /// Get the fan speed in tack counts
    /// </summary>
    public virtual int GetFanSpeedsTachCounts(ref UInt16 fan1, ref UInt16 fan2, ref UInt16 fan3, ref UInt16 fan4)
    {
      AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((Byte)Commands.CmdFanSpeeds);
      cmd.WriteByte((byte)Commands.FanSpeedsPara.GetTach);

      int res = Comm.Execute(cmd, true);
      if (res == 0)
      {
        // The reply holds four consecutive 2-byte counts, one per fan, at offsets 0, 2, 4 and 6.
        fan1 = BitConverter.ToUInt16(cmd.ReceivedData, 0);
        fan2 = BitConverter.ToUInt16(cmd.ReceivedData, 2);
        fan3 = BitConverter.ToUInt16(cmd.ReceivedData, 4);
        fan4 = BitConverter.ToUInt16(cmd.ReceivedData, 6);
      }

      return (res);
    }

    /// <summary>
    /// Get the fan speed in RPM
    /// </summary>
    public virtual int GetFanSpeedsRPM(ref UInt16 fan1, ref UInt16 fan2, ref UInt16 fan3, ref UInt16 fan4)
    {
      AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((Byte)Commands.CmdFanSpeeds);
      cmd.WriteByte((byte)Commands.FanSpeedsPara.GetRPM);

      int res = Comm.Execute(cmd, true);
      if (res == 0)
      {
        fan1 = BitConverter.ToUInt16(cmd.ReceivedData, 0);
        fan2 = BitConverter.ToUInt16(cmd.ReceivedData, 2);
        fan3 = BitConverter.ToUInt16(cmd.ReceivedData, 4);
        fan4 = BitConverter.ToUInt16(cmd.ReceivedData, 6);
      }

      return (res);
    }

    /// <summary>
    /// Get the external feedback value
    /// </summary>
    public virtual int GetExternalFeedback(ref UInt16 value)
    {
      AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((Byte)Commands.CmdExternalFeedback);

      int res = Comm.Execute(cmd, true);

      if (res == 0)
      {
        value = BitConverter.ToUInt16(cmd.ReceivedData, 0);
      }

      return res;
    }

    /// <summary>
    /// Get the power limit value [watts]
    /// </summary>
    public virtual int GetUserPowerLimit(ref UInt16 limit)
    {
      AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((Byte)Commands.CmdPowerLimit);

      int res = Comm.Execute(cmd, true);

      if (res == 0)
      {
        limit = BitConverter.ToUInt16(cmd.ReceivedData, 0);
        // A successful read also updates the cached MaxPower, so calling this method refreshes
        // device state as well as returning the value.
        MaxPower = limit;
      }

      return res;
    }

    /// <summary>
    /// Get the reflected power limit value [watts]
    /// </summary>
    public virtual int GetUserReflectedLimit(ref UInt16 limit)
    {
      AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((Byte)Commands.CmdReflectedLimit);

      int res = Comm.Execute(cmd, true);

      if (res == 0)
      {
        limit = BitConverter.ToUInt16(cmd.ReceivedData, 0);
        // A successful read also updates the cached ReflectedPowerLimit.
        ReflectedPowerLimit = limit;
      }

      return res;
    }

    /// <summary>
    /// Get the user external feedback limit value
    /// </summary>
    public virtual int GetUserExternalFeedbackLimit(ref UInt16 limit)
    {
      AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((Byte)Commands.CmdExternalFeedbackLimit);
      cmd.WriteByte((byte)Commands.ExternalFeedbackLimitPara.GetUserLimit);

      int res = Comm.Execute(cmd, true);

      if (res == 0)
      {
        limit = BitConverter.ToUInt16(cmd.ReceivedData, 0);
      }

      return res;
    }

    /// <summary>
    /// Get the max external feedback value [watts]
    /// </summary>
    public virtual int GetMaxExternalFeedbackValue(ref UInt16 value)
    {
      AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((Byte)Commands.CmdExternalFeedbackLimit);
      cmd.WriteByte((byte)Commands.ExternalFeedbackLimitPara.GetMaximum);

      int res = Comm.Execute(cmd, true);

      if (res == 0)
      {
        value = BitConverter.ToUInt16(cmd.ReceivedData, 0);
        // A successful read also updates the cached MaxExternalLimit.
        MaxExternalLimit = value;
      }

      return res;
    }

    /// <summary>
    /// Get the pulse master/slave mode <para>1 = Disabled</para><para>2 = Master</para><para>3 = Slave</para>
    /// </summary>
    public virtual int GetPulseMasterSlaveMode(out UInt16 mode)
    {
      mode = 0;
      AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((Byte)Commands.CmdPulsing);
      // Pulsing sub-commands are sent as a 2-byte selector through WriteShort.
      cmd.WriteShort((short)Commands.PulsingPara.GetMasterSlaveMode);

      int res = Comm.Execute(cmd, true);
      if (res == 0)
      {
        mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
        // The mode is cached in PulseMasterSlaveMode, but only on success; a failed read leaves
        // the cached value alone.
        PulseMasterSlaveMode = mode;
      }

      return (res);
    }

    /// <summary>
    /// Get the pulsing sync out on/off in master mode <para>0 = Off</para><para>1 = On</para>
    /// </summary>
    public virtual int GetPulseSyncOutput(out UInt16 onOff)
    {
      onOff = 0;
      AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((Byte)Commands.CmdPulsing);
      cmd.WriteShort((short)Commands.PulsingPara.SyncOutput);

      int res = Comm.Execute(cmd, true);
      if (res == 0)
      {
        onOff = BitConverter.ToUInt16(cmd.ReceivedData, 0);
      }

      return (res);
    }

    /// <summary>
    /// Get the pulse sync input delay in uSecs
    /// </summary>
    public virtual int GetPulseSyncInputDelay(ref UInt32 delay)
    {
      AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((Byte)Commands.CmdPulsing);
      cmd.WriteShort((short)Commands.PulsingPara.GetSyncDelay);

      int res = Comm.Execute(cmd, true);
      if (res == 0)
      {
        delay = BitConverter.ToUInt32(cmd.ReceivedData, 0);
      }

      return (res);
    }

    /// <summary>
    /// Get the pulse memory mode <para>0 = Disabled</para><para>1 = Memory</para>
    /// </summary>
    public virtual int GetPulseMemoryMode(out UInt16 mode)
    {
      mode = 0;
      AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((Byte)Commands.CmdPulsing);
      cmd.WriteShort((short)Commands.PulsingPara.MemoryMode);

      int res = Comm.Execute(cmd, true);
      if (res == 0)
      {
        mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
      }

      return (res);
    }

    /// <summary>
    /// Get the explicit enable mode <para>0 = Disabled</para><para>1 = Enabled</para>
    /// </summary>
    public virtual int GetPulseExplicitEnableMode(out UInt16 mode)
    {
      mode = 0;
      AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((Byte)Commands.CmdPulsing);
      cmd.WriteShort((short)Commands.PulsingPara.ExplicitEnableMode);

      int res = Comm.Execute(cmd, true);
      if (res == 0)
      {
        mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
      }

      return (res);
    }

    /// <summary>
    /// Get the pulsing enabled/disable setting
    /// </summary>
    public virtual int GetPulseEnabled(out Boolean enabled)
    {
      enabled = false;
      AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((Byte)Commands.CmdPulsing);
      cmd.WriteShort((short)Commands.PulsingPara.Enabled);

      int res = Comm.Execute(cmd, true);
      if (res == 0)
      {
        // Only the first reply byte is tested, and any nonzero value reads as true.
        enabled = BitConverter.ToBoolean(cmd.ReceivedData, 0);
      }

      return (res);
    }

    /// <summary>
    /// Get the pulsing arc management mode <para>0 = Disabled</para><para>1 = Early Termination</para>
    ///<para>2 = Manual Mode</para>
    /// </summary>
    public virtual int GetPulseArcManagementMode(out UInt16 mode)
    {
      mode = 0;
      AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((Byte)Commands.CmdPulsing);
      cmd.WriteShort((short)Commands.PulsingPara.ArcManagementMode);

      int res = Comm.Execute(cmd, true);
      if (res == 0)
      {
        mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
        // The mode is cached in PulseArcMode, but only on success.
        PulseArcMode = mode;
      }

      return (res);
    }

    /// <summary>
    /// Get the max on time for the slave pulse [uSecs]
    /// </summary>
    public virtual int GetSlaveMaxOnTime(ref UInt32 time)
    {
      AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((Byte)Commands.CmdPulsing);
      cmd.WriteShort((short)Commands.PulsingPara.SlaveMaxOnTimeSolo);

      int res = Comm.Execute(cmd, true);
      if (res == 0)
      {
        time = BitConverter.ToUInt32(cmd.ReceivedData, 0);
      }

      return (res);
    }

    /// <summary>
    /// Get the max on time for the slave pulse [uSecs]
    /// </summary>
    /// <param name="state">
    /// <para>0 = Low State</para>
    /// <para>1 = High State</para>
    /// </param>
    public virtual int GetSlaveMaxOnTime(int state, ref UInt32 time)
    {
      AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((Byte)Commands.CmdPulsing);

      // State 0 uses the state-0 selector. Every other state reuses the Solo selector, so a
      // nonzero state returns the same value as the parameterless overload.
      if (state == 0)
      {
        cmd.WriteShort((short)Commands.PulsingPara.SlaveMaxOnTimeState0);
      }
      else
      {
        cmd.WriteShort((short)Commands.PulsingPara.SlaveMaxOnTimeSolo);
      }

      int res = Comm.Execute(cmd, true);
      if (res == 0)
      {
        time = BitConverter.ToUInt32(cmd.ReceivedData, 0);
      }

      return res;
    }
  }
}
