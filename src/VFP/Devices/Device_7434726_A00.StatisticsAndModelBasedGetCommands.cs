/*
 * Reads device settings one at a time over a command bus. Each method builds a command with
 * command byte 248 and a subcommand that selects the setting group, and may write selector words
 * or bytes that pick one value within the group. It then runs the command through Comm.Execute and
 * decodes the reply bytes into its parameters with BitConverter, in the host byte order. Every
 * method returns the Execute result unchanged, and outputs are decoded only when it is 0. On
 * failure, ref parameters keep the caller's value and out parameters keep their reset value. The
 * methods share nothing but Comm, so they can be called in any order.
 */
using System;
using AECommLibrary;

namespace VFP.Devices
{
  internal partial class Device_7434726_A00
  {
    #region IUserCardLowScale

    public virtual int GetUserCardLowScale(out ushort lowScale)
    {
      // An out parameter must be assigned on every path, so it is zeroed before the early error
      // return; a failed call reports 0 alongside the nonzero result.
      lowScale = 0;
      AEBusCmdData cmd = new AEBusCmdData((byte)248);
      cmd.SubCommand = 72;
      // A nonzero result is treated as an error code and returned as is, before ReceivedData is
      // read, so a failed reply is never decoded.
      int result = Comm.Execute(cmd, true);
      if (result != 0)
        return result;
      // The reply's first two bytes are read as an unsigned 16-bit value; any further bytes are
      // ignored.
      lowScale = BitConverter.ToUInt16(cmd.ReceivedData, 0);
      return result;
    }
    #endregion

    #region ITuningParametersDualLevelPulsing

    /// <summary>
    /// Subcommand 73 is shared with the two mask-time getters below; selector 0 returns the mode,
    /// while selectors 1 to 8 return times. Because mode is passed by ref, a failed call leaves the
    /// caller's value untouched.
    /// </summary>
    public virtual int GetStatisticsPulseMaskMode(ref ushort mode)
    {
      AEBusCmdData cmd = new AEBusCmdData((byte)248);
      cmd.SubCommand = 73;
      cmd.WriteUShort(0);
      int result = Comm.Execute(cmd, true);
      if (result != 0)
        return result;
      mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
      return result;
    }

    public virtual int GetRequestedStatisticsPulseMaskTime(ref ushort time, int state, int mode)
    {
      AEBusCmdData cmd = new AEBusCmdData((byte)248);
      cmd.SubCommand = 73;
      // The selector is chosen by both arguments: state 1 with mode 0 sends 1, state 1 with any
      // other mode sends 5, any other state with mode 0 sends 3, and otherwise 7. For example,
      // state 2 and mode 1 send 7. The requested times use only these odd selectors.
      if (state == 1)
      {
        if (mode == 0)
        {
          cmd.WriteUShort(1);
        }
        else
        {
          cmd.WriteUShort(5);
        }
      }
      else
      {
        if (mode == 0)
        {
          cmd.WriteUShort(3);
        }
        else
        {
          cmd.WriteUShort(7);
        }
      }
      int result = Comm.Execute(cmd, true);
      if (result != 0)
        return result;
      time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
      return result;
    }

    public virtual int GetActualStatisticsPulseMaskTime(ref ushort time, int state, int mode)
    {
      AEBusCmdData cmd = new AEBusCmdData((byte)248);
      cmd.SubCommand = 73;
      // Each selector here is one more than the one GetRequestedStatisticsPulseMaskTime sends for
      // the same state and mode. For example, state 1 with mode 0 sends 2 here and 1 there, so the
      // requested and actual values for one case sit in adjacent slots.
      if (state == 1)
      {
        if (mode == 0)
        {
          cmd.WriteUShort(2);
        }
        else
        {
          cmd.WriteUShort(6);
        }
      }
      else
      {
        if (mode == 0)
        {
          cmd.WriteUShort(4);
        }
        else
        {
          cmd.WriteUShort(8);
        }
      }
      int result = Comm.Execute(cmd, true);
      if (result != 0)
        return result;
      time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
      return result;
    }
    #endregion 

    /// <summary>
    /// Subcommand 74 is sent with selector 1, which is written as an unsigned 16-bit word, and its
    /// reply is read as one 16-bit value.
    /// </summary>
    public virtual int GetStatisticsSampleRate(ref ushort rate)
    {
      AEBusCmdData cmd = new AEBusCmdData((byte)248);
      cmd.SubCommand = 74;
      cmd.WriteUShort(1);
      int result = Comm.Execute(cmd, true);
      if (result != 0)
        return result;
      rate = BitConverter.ToUInt16(cmd.ReceivedData, 0);
      return result;
    }

    /// <summary>
    /// Subcommand 75 serves two counts: selector 1 returns this one, and selector 2 returns the
    /// pulsing count in the next method. Both replies have the same 16-bit layout.
    /// </summary>
    public virtual int GetStatisticsSampleCount(ref ushort count)
    {
      AEBusCmdData cmd = new AEBusCmdData((byte)248);
      cmd.SubCommand = 75;
      cmd.WriteUShort(1);
      int result = Comm.Execute(cmd, true);
      if (result != 0)
        return result;
      count = BitConverter.ToUInt16(cmd.ReceivedData, 0);
      return result;
    }

    public virtual int GetStatisticsPulsingSampleCount(ref ushort count)
    {
      AEBusCmdData cmd = new AEBusCmdData((byte)248);
      cmd.SubCommand = 75;
      cmd.WriteUShort(2);
      int result = Comm.Execute(cmd, true);
      if (result != 0)
        return result;
      count = BitConverter.ToUInt16(cmd.ReceivedData, 0);
      return result;
    }

    /// <summary>
    /// Subcommand 76 selectors 1 to 5 each return a different 32-bit unsigned setting. Only the
    /// first four reply bytes are used.
    /// </summary>
    public virtual int GetFastIgnitionStartDelay(ref uint delay)
    {
      AEBusCmdData cmd = new AEBusCmdData((byte)248);
      cmd.SubCommand = 76;
      cmd.WriteUShort(1);
      int result = Comm.Execute(cmd, true);
      if (result != 0)
        return result;
      delay = BitConverter.ToUInt32(cmd.ReceivedData, 0);
      return result;
    }

    public virtual int GetFastIgnitionMaxTuningCount(ref uint count)
    {
      AEBusCmdData cmd = new AEBusCmdData((byte)248);
      cmd.SubCommand = 76;
      cmd.WriteUShort(2);
      int result = Comm.Execute(cmd, true);
      if (result != 0)
        return result;
      count = BitConverter.ToUInt32(cmd.ReceivedData, 0);
      return result;
    }

    public virtual int GetFastIgnitionTuningStepTime(ref uint time)
    {
      AEBusCmdData cmd = new AEBusCmdData((byte)248);
      cmd.SubCommand = 76;
      cmd.WriteUShort(3);
      int result = Comm.Execute(cmd, true);
      if (result != 0)
        return result;
      time = BitConverter.ToUInt32(cmd.ReceivedData, 0);
      return result;
    }

    public virtual int GetFastIgnitionStepMinimum(ref uint minimum)
    {
      AEBusCmdData cmd = new AEBusCmdData((byte)248);
      cmd.SubCommand = 76;
      cmd.WriteUShort(4);
      int result = Comm.Execute(cmd, true);
      if (result != 0)
        return result;
      minimum = BitConverter.ToUInt32(cmd.ReceivedData, 0);
      return result;
    }

    public virtual int GetFastIgnitionStepMaximum(ref uint maximum)
    {
      AEBusCmdData cmd = new AEBusCmdData((byte)248);
      cmd.SubCommand = 76;
      cmd.WriteUShort(5);
      int result = Comm.Execute(cmd, true);
      if (result != 0)
        return result;
      maximum = BitConverter.ToUInt32(cmd.ReceivedData, 0);
      return result;
    }

    /// <summary>
    /// No selector is written. The reply packs three 16-bit values back to back at offsets 0, 2 and
    /// 4, so six bytes are decoded. All three outputs are zeroed first, so a failed call returns
    /// them all as 0.
    /// </summary>
    public virtual int GetPulsingMeasurementDelays(out ushort minimum, out ushort maximum, out ushort inflection)
    {
      minimum = 0;
      maximum = 0;
      inflection = 0;
      AEBusCmdData cmd = new AEBusCmdData((byte)248);
      cmd.SubCommand = 77;
      int result = Comm.Execute(cmd, true);
      if (result != 0)
        return result;
      minimum = BitConverter.ToUInt16(cmd.ReceivedData, 0);
      maximum = BitConverter.ToUInt16(cmd.ReceivedData, 2);
      inflection = BitConverter.ToUInt16(cmd.ReceivedData, 4);
      return result;
    }

    /// <summary>
    /// Subcommands 81 and 86 are sent with no payload at all, unlike subcommands 73 to 76, which
    /// need a selector word.
    /// </summary>
    public virtual int GetGammaAverageMaskMode(ref ushort mode)
    {
      AEBusCmdData cmd = new AEBusCmdData((byte)248);
      cmd.SubCommand = 81;
      int result = Comm.Execute(cmd, true);
      if (result != 0)
        return result;
      mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
      return result;
    }

    public virtual int GetStatisticsAcquisitionMode(ref ushort mode)
    {
      AEBusCmdData cmd = new AEBusCmdData((byte)248);
      cmd.SubCommand = 86;
      int result = Comm.Execute(cmd, true);
      if (result != 0)
        return result;
      mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
      return result;
    }

    /// <summary>
    /// Subcommand 89 takes a two-byte payload. The first byte is the parameter index, and this file
    /// uses 0 to 4 and 10 to 12. The second byte comes from state: 0 sends 2, and any other value
    /// sends 0. For example, state 1 sends [0, 0] for the tuning mode.
    /// </summary>
    public virtual int GetModelBasedTuningMode(int state, ref uint mode)
    {
      AEBusCmdData cmd = new AEBusCmdData((byte)248);
      cmd.SubCommand = 89;
      cmd.WriteByte(0);
      if (state == 0)
        cmd.WriteByte(2);
      else
        cmd.WriteByte(0);
      int result = Comm.Execute(cmd, true);
      if (result != 0)
        return result;
      mode = BitConverter.ToUInt32(cmd.ReceivedData, 0);
      return result;
    }

    public virtual int GetModelBasedReferenceAngle(int state, ref uint angle)
    {
      AEBusCmdData cmd = new AEBusCmdData((byte)248);
      cmd.SubCommand = 89;
      cmd.WriteByte(1);
      if (state == 0)
        cmd.WriteByte(2);
      else
        cmd.WriteByte(0);
      int result = Comm.Execute(cmd, true);
      if (result != 0)
        return result;
      angle = BitConverter.ToUInt32(cmd.ReceivedData, 0);
      return result;
    }

    public virtual int GetModelBasedLoopCoefficient(int state, ref uint coefficient)
    {
      AEBusCmdData cmd = new AEBusCmdData((byte)248);
      cmd.SubCommand = 89;
      cmd.WriteByte(2);
      if (state == 0)
        cmd.WriteByte(2);
      else
        cmd.WriteByte(0);
      int result = Comm.Execute(cmd, true);
      if (result != 0)
        return result;
      coefficient = BitConverter.ToUInt32(cmd.ReceivedData, 0);
      return result;
    }

    /// <summary>
    /// Unlike its unsigned neighbours, this index is decoded with ToInt32, so a negative angle
    /// comes back with its sign intact.
    /// </summary>
    public virtual int GetModelBasedDetuneAngle(int state, ref int angle)
    {
      AEBusCmdData cmd = new AEBusCmdData((byte)248);
      cmd.SubCommand = 89;
      cmd.WriteByte(3);
      if (state == 0)
        cmd.WriteByte(2);
      else
        cmd.WriteByte(0);
      int result = Comm.Execute(cmd, true);
      if (result != 0)
        return result;
      angle = BitConverter.ToInt32(cmd.ReceivedData, 0);
      return result;
    }

    public virtual int GetModelBasedInitialGammaThreshold(int state, ref uint threshold)
    {
      AEBusCmdData cmd = new AEBusCmdData((byte)248);
      cmd.SubCommand = 89;
      cmd.WriteByte(4);
      if (state == 0)
        cmd.WriteByte(2);
      else
        cmd.WriteByte(0);
      int result = Comm.Execute(cmd, true);
      if (result != 0)
        return result;
      threshold = BitConverter.ToUInt32(cmd.ReceivedData, 0);
      return result;
    }

    /// <summary>
    /// Index 10 uses the same state mapping as indexes 0 to 4 and is decoded as unsigned 32-bit.
    /// </summary>
    public virtual int GetGammaReferencePoint(int state, ref uint point)
    {
      AEBusCmdData cmd = new AEBusCmdData((byte)248);
      cmd.SubCommand = 89;
      cmd.WriteByte(10);
      if (state == 0)
        cmd.WriteByte(2);
      else
        cmd.WriteByte(0);
      int result = Comm.Execute(cmd, true);
      if (result != 0)
        return result;
      point = BitConverter.ToUInt32(cmd.ReceivedData, 0);
      return result;
    }

    /// <summary>
    /// The real and imaginary parts, at indexes 11 and 12, are fetched by separate commands and are
    /// both decoded as signed 32-bit values.
    /// </summary>
    public virtual int GetGammaReferenceReal(int state, ref int reference)
    {
      AEBusCmdData cmd = new AEBusCmdData((byte)248);
      cmd.SubCommand = 89;
      cmd.WriteByte(11);
      if (state == 0)
        cmd.WriteByte(2);
      else
        cmd.WriteByte(0);
      int result = Comm.Execute(cmd, true);
      if (result != 0)
        return result;
      reference = BitConverter.ToInt32(cmd.ReceivedData, 0);
      return result;
    }

    public virtual int GetGammaReferenceImaginary(int state, ref int reference)
    {
      AEBusCmdData cmd = new AEBusCmdData((byte)248);
      cmd.SubCommand = 89;
      cmd.WriteByte(12);
      if (state == 0)
        cmd.WriteByte(2);
      else
        cmd.WriteByte(0);
      int result = Comm.Execute(cmd, true);
      if (result != 0)
        return result;
      reference = BitConverter.ToInt32(cmd.ReceivedData, 0);
      return result;
    }

    #region IFrequencyBasicAndMemoryModeMultiLevelPulsing

    /// <summary>
    /// The state selector is written with WriteShort rather than WriteUShort: state 0 sends 0, and
    /// any other state sends 1.
    /// </summary>
    public virtual int GetFixedFrequencyRampTime(int state, ref ushort time)
    {
      AEBusCmdData cmd = new AEBusCmdData((byte)248);
      cmd.SubCommand = 93;
      if (state == 0)
        cmd.WriteShort(0);
      else
        cmd.WriteShort(1);
      int result = Comm.Execute(cmd, true);
      if (result != 0)
        return result;
      time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
      return result;
    }
    #endregion

    #region IFrequencyTuningMaskTimeMultiLevelPulsing

    /// <summary>
    /// Subcommand 94 uses four selectors: requested times use 0 for state 0 and 2 otherwise, and
    /// actual times use 1 and 3 in the same way.
    /// </summary>
    public virtual int GetRequestedTuningMaskTime(int state, ref ushort maskTime)
    {
      AEBusCmdData cmd = new AEBusCmdData((byte)248);
      cmd.SubCommand = 94;
      if (state == 0)
        cmd.WriteShort(0);
      else
        cmd.WriteShort(2);
      int result = Comm.Execute(cmd, true);
      if (result != 0)
        return result;
      maskTime = BitConverter.ToUInt16(cmd.ReceivedData, 0);
      return result;
    }

    public virtual int GetActualTuningMaskTime(int state, ref ushort maskTime)
    {
      AEBusCmdData cmd = new AEBusCmdData((byte)248);
      cmd.SubCommand = 94;
      if (state == 0)
        cmd.WriteShort(1);
      else
        cmd.WriteShort(3);
      int result = Comm.Execute(cmd, true);
      if (result != 0)
        return result;
      maskTime = BitConverter.ToUInt16(cmd.ReceivedData, 0);
      return result;
    }
    #endregion

    #region IConfigurableIgnitionMultiLevelPulsing

    /// <summary>
    /// The reply holds two 16-bit values at offsets 0 and 2 and then two 32-bit values at offsets 4
    /// and 8, which is 12 bytes in all. All four ref outputs are assigned together, and only after
    /// a zero result.
    /// </summary>
    public virtual int GetConfigurableIgnitionParameters(int state, ref ushort stepDirection, ref ushort detectionThreshold, ref uint stepSize, ref uint startFrequency)
    {
      AEBusCmdData cmd = new AEBusCmdData((byte)248);
      cmd.SubCommand = 111;
      if (state == 0)
        cmd.WriteShort(0);
      else
        cmd.WriteShort(1);
      int result = Comm.Execute(cmd, true);
      if (result != 0)
        return result;
      stepDirection = BitConverter.ToUInt16(cmd.ReceivedData, 0);
      detectionThreshold = BitConverter.ToUInt16(cmd.ReceivedData, 2);
      stepSize = BitConverter.ToUInt32(cmd.ReceivedData, 4);
      startFrequency = BitConverter.ToUInt32(cmd.ReceivedData, 8);
      return result;
    }
    #endregion

    #region IUnlockedFaultLatchState

    /// <summary>
    /// Subcommand 117 is sent with selector 1, and its reply is read as a single 16-bit value.
    /// </summary>
    public virtual int GetSetpointChangeMaskTime(ref ushort time)
    {
      AEBusCmdData cmd = new AEBusCmdData((byte)248);
      cmd.SubCommand = 117;
      cmd.WriteUShort(1);
      int result = Comm.Execute(cmd, true);
      if (result != 0)
        return result;
      time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
      return result;
    }
    #endregion 

    #region IPulsingRamp

    /// <summary>
    /// No payload is written. The first two reply bytes are the ramp time.
    /// </summary>
    public virtual int GetPulsingRampTime(ref ushort time)
    {
      AEBusCmdData cmd = new AEBusCmdData((byte)248);
      cmd.SubCommand = 126;
      int result = Comm.Execute(cmd, true);
      if (result != 0)
        return result;
      time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
      return result;
    }
    #endregion

    /// <summary>
    /// Frequency takes the first four reply bytes, and duty takes the 16-bit value right after it,
    /// at offset 4.
    /// </summary>
    public virtual int GetPulseFrequencyDutyCycleCombo(ref uint frequency, ref ushort duty)
    {
      AEBusCmdData cmd = new AEBusCmdData((byte)248);
      cmd.SubCommand = 127;
      int result = Comm.Execute(cmd, true);
      if (result != 0)
        return result;
      frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
      duty = BitConverter.ToUInt16(cmd.ReceivedData, 4);
      return result;
    }

    #region IFastIgnition

    /// <summary>
    /// The state selector here is written unsigned: state 0 sends 0, and any other state sends 1.
    /// </summary>
    public virtual int GetStateFastIgnitionMode(int state, ref ushort mode)
    {
      AEBusCmdData cmd = new AEBusCmdData((byte)248);
      cmd.SubCommand = 136;
      if (state == 0)
        cmd.WriteUShort(0);
      else
        cmd.WriteUShort(1);
      int result = Comm.Execute(cmd, true);
      if (result != 0)
        return result;
      mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
      return result;
    }
    #endregion

    public virtual int GetContinuousSweepEnabled(ref ushort enabled)
    {
      AEBusCmdData cmd = new AEBusCmdData((byte)248);
      cmd.SubCommand = 138;
      int result = Comm.Execute(cmd, true);
      if (result != 0)
        return result;
      enabled = BitConverter.ToUInt16(cmd.ReceivedData, 0);
      return result;
    }

    /// <summary>
    /// checkSum must not be null, because its Length is read first. A buffer of any other length is
    /// swapped for a new 16-byte array, so the caller must use the reference handed back through
    /// ref.
    /// </summary>
    public virtual int GetConfigCheckSum(ref byte[] checkSum)
    {
      if (checkSum.Length != 16)
        checkSum = new byte[16];
      AEBusCmdData cmd = new AEBusCmdData((byte)248);
      cmd.SubCommand = 227;
      cmd.WriteUShort(0);
      int result = Comm.Execute(cmd, true);
      if (result != 0)
        return result;
      // Array.Copy copies ReceivedDataLength bytes and throws if that is more than 16. If the
      // reply is shorter, the remaining bytes keep whatever the buffer held before, which is zero
      // for a newly allocated array.
      Array.Copy(cmd.ReceivedData, checkSum, cmd.ReceivedDataLength);
      return result;
    }

    public virtual int GetSyncTechAutoDataEnabled(out bool enabled)
    {
      enabled = false;
      AEBusCmdData cmd = new AEBusCmdData((byte)248);
      // Subcommand 302 selectors map as follows: 1 is this enabled flag, 2 is the address, and 3
      // is the cable termination flag.
      cmd.SubCommand = 302;
      cmd.WriteUShort(1);
      int result = Comm.Execute(cmd, true);
      if (result != 0)
        return result;
      // Only the first reply byte is checked, and Convert.ToBoolean returns true for any nonzero
      // byte.
      enabled = Convert.ToBoolean(cmd.ReceivedData[0]);
      return result;
    }

    public virtual int GetSyncTechAutoDataAddress(out ushort address)
    {
      address = 0;
      AEBusCmdData cmd = new AEBusCmdData((byte)248);
      cmd.SubCommand = 302;
      cmd.WriteUShort(2);
      int result = Comm.Execute(cmd, true);
      if (result != 0)
        return result;
      // The address is read as an unsigned 16-bit value from the start of the reply, and it stays
      // 0 when the call fails.
      address = BitConverter.ToUInt16(cmd.ReceivedData, 0);
      return result;
    }

    public virtual int GetSyncTechCableTermination(out bool on)
    {
      on = false;
      AEBusCmdData cmd = new AEBusCmdData((byte)248);
      cmd.SubCommand = 302;
      cmd.WriteUShort(3);
      int result = Comm.Execute(cmd, true);
      if (result != 0)
        return result;
      // As with the enabled flag, only byte 0 is checked, and any nonzero value means on.
      on = Convert.ToBoolean(cmd.ReceivedData[0]);
      return result;
    }
  }
}
