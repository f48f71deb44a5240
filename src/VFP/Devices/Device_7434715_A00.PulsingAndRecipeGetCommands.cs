/*
 * Reads pulsing settings, power limits, raw diagnostic data and stored recipe fields from the
 * device over the AE bus. Every method follows the same path: it builds an AEBusCmdData with a
 * command byte, appends selector bytes, runs it through this.Comm.Execute, and returns any nonzero
 * result at once without decoding. On success it decodes ReceivedData with BitConverter, mostly
 * from offset 0. A few getters also copy the decoded value into ReflectedPowerLimit,
 * MaxExternalLimit, PulseMasterSlaveMode or PulseArcMode, which are the only state these methods
 * share.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using VFP.Properties;
using AECommLibrary;
using VFP.Devices;

namespace VFP.Devices
{
    internal partial class Device_7434715_A00
    {
        /// <summary>
        /// Sends command 0xAA with no payload and decodes a 16-bit limit. The cached
        /// ReflectedPowerLimit is updated only after a successful exchange, so a failed read leaves
        /// both it and the caller's variable unchanged.
        /// </summary>
        public virtual int GetUserReflectedLimit(ref ushort limit)
        {
            AEBusCmdData aebusData = new AEBusCmdData(0xAA);
            // The return value of Execute is passed straight back to the caller as the error code.
            // ReceivedData is read only when that value is zero, because a failed exchange may
            // leave the buffer without a valid reply.
            int failure = this.Comm.Execute(aebusData, true);
            if (failure != 0x00)
            {
                return failure;
            }
            // BitConverter uses the platform byte order. On little-endian hardware, received bytes
            // 0x34 0x12 decode to 0x1234, which is 4660. The call throws if the array is too short
            // to hold two bytes from offset 0.
            limit = BitConverter.ToUInt16(aebusData.ReceivedData, 0);
            this.ReflectedPowerLimit = limit;
            return failure;
        }
        /// <summary>
        /// Command 0xAB takes a one-byte selector, and 0x00 chooses the user feedback limit. Unlike
        /// the 0x01 query below, this value is only returned and is not cached on the device
        /// object.
        /// </summary>
        public virtual int GetUserExternalFeedbackLimit(ref ushort limit)
        {
            AEBusCmdData aebusData = new AEBusCmdData(0xAB);
            aebusData.WriteByte(0x00);
            int failure = this.Comm.Execute(aebusData, true);
            if (failure != 0x00)
            {
                return failure;
            }
            limit = BitConverter.ToUInt16(aebusData.ReceivedData, 0);
            return failure;
        }
        /// <summary>
        /// This uses the same 0xAB command with selector 0x01. The decoded maximum is also stored
        /// in MaxExternalLimit, but only when Execute returns zero.
        /// </summary>
        public virtual int GetMaxExternalFeedbackValue(ref ushort value)
        {
            AEBusCmdData aebusData = new AEBusCmdData(0xAB);
            aebusData.WriteByte(0x01);
            int failure = this.Comm.Execute(aebusData, true);
            if (failure != 0x00)
            {
                return failure;
            }
            value = BitConverter.ToUInt16(aebusData.ReceivedData, 0);
            this.MaxExternalLimit = value;
            return failure;
        }
        /// <summary>
        /// An out parameter must be assigned before any return, so mode is set to 0 first, and a
        /// failed read hands back 0 with the error code. On success the value is also cached in
        /// PulseMasterSlaveMode.
        /// </summary>
        public virtual int GetPulseMasterSlaveMode(out ushort mode)
        {
            mode = 0;
            AEBusCmdData aebusData = new AEBusCmdData(0xAC);
            // The 0xAC pulse queries all identify their parameter with a 16-bit selector written
            // after the command byte. The reply is then decoded as two or four bytes, depending on
            // the method.
            aebusData.WriteShort(0x0001);
            int failure = this.Comm.Execute(aebusData, true);
            if (failure != 0x00)
            {
                return failure;
            }
            mode = BitConverter.ToUInt16(aebusData.ReceivedData, 0);
            this.PulseMasterSlaveMode = mode;
            return failure;
        }
        /// <summary>
        /// Selector 0x0002 returns a 16-bit on/off value as a raw number. It is not converted to
        /// bool and not cached.
        /// </summary>
        public virtual int GetPulseSyncOutput(out ushort onOff)
        {
            onOff = 0;
            AEBusCmdData aebusData = new AEBusCmdData(0xAC);
            aebusData.WriteShort(0x0002);
            int failure = this.Comm.Execute(aebusData, true);
            if (failure != 0x00)
            {
                return failure;
            }
            onOff = BitConverter.ToUInt16(aebusData.ReceivedData, 0);        
            return failure;
        }
        /// <summary>
        /// Selector 0x0004 returns a 32-bit delay. Because the parameter is ref rather than out, a
        /// failed read leaves the caller's previous value untouched.
        /// </summary>
        public virtual int GetPulseSyncInputDelay(ref uint delay)
        {
            AEBusCmdData aebusData = new AEBusCmdData(0xAC);
            aebusData.WriteShort(0x0004);
            int failure = this.Comm.Execute(aebusData, true);
            if (failure != 0x00)
            {
                return failure;
            }
            // On little-endian hardware, bytes 0x10 0x27 0x00 0x00 decode to 10000. The first four
            // bytes of the reply must be present, or the call throws.
            delay = BitConverter.ToUInt32(aebusData.ReceivedData, 0);
            return failure;
        }
        /// <summary>
        /// Selector 0x0005 returns a 16-bit mode. It reports 0 on failure because of the initial
        /// out assignment.
        /// </summary>
        public virtual int GetPulseMemoryMode(out ushort mode)
        {
            mode = 0;
            AEBusCmdData aebusData = new AEBusCmdData(0xAC);
            aebusData.WriteShort(0x0005);
            int failure = this.Comm.Execute(aebusData, true);
            if (failure != 0x00)
            {
                return failure;
            }
            mode = BitConverter.ToUInt16(aebusData.ReceivedData, 0);
            return failure;
        }
        /// <summary>
        /// Selector 0x0006 returns a 16-bit mode. Like the other out-based getters, it yields 0
        /// when the exchange fails.
        /// </summary>
        public virtual int GetPulseExplicitEnableMode(out ushort mode)
        {
            mode = 0;
            AEBusCmdData aebusData = new AEBusCmdData(0xAC);
            aebusData.WriteShort(0x0006);
            int failure = this.Comm.Execute(aebusData, true);
            if (failure != 0x00)
            {
                return failure;
            }
            mode = BitConverter.ToUInt16(aebusData.ReceivedData, 0);
            return failure;
        }
        /// <summary>
        /// Selector 0x0007 returns an enable flag, and enabled is set to false first so a failure
        /// reads as disabled.
        /// </summary>
        public virtual int GetPulseEnabled(out bool enabled)
        {
            enabled = false;
            AEBusCmdData aebusData = new AEBusCmdData(0xAC);
            aebusData.WriteShort(0x0007);
            int failure = this.Comm.Execute(aebusData, true);
            if (failure != 0x00)
            {
                return failure;
            }
            // Only the first received byte is examined. Any nonzero value gives true and 0 gives
            // false.
            enabled = BitConverter.ToBoolean(aebusData.ReceivedData, 0);
            return failure;
        }
        /// <summary>
        /// Selector 0x0008 returns the arc management mode, which is mirrored into PulseArcMode
        /// only after a successful exchange.
        /// </summary>
        public virtual int GetPulseArcManagementMode(out ushort mode)
        {
            mode = 0;
            AEBusCmdData aebusData = new AEBusCmdData(0xAC);
            aebusData.WriteShort(0x0008);
            int failure = this.Comm.Execute(aebusData, true);
            if (failure != 0x00)
            {
                return failure;
            }
            mode = BitConverter.ToUInt16(aebusData.ReceivedData, 0);
            this.PulseArcMode = mode;
            return failure;
        }
        /// <summary>
        /// Selector 0x0009 returns a 32-bit time. This gives the same request as the overload below
        /// when its state argument is nonzero.
        /// </summary>
        public virtual int GetSlaveMaxOnTime(ref uint time)
        {
            AEBusCmdData aebusData = new AEBusCmdData(0xAC);
            aebusData.WriteShort(0x0009);
            int failure = this.Comm.Execute(aebusData, true);
            if (failure != 0x00)
            {
                return failure;
            }
            time = BitConverter.ToUInt32(aebusData.ReceivedData, 0);
            return failure;
        }
        /// <summary>
        /// A state of 0 chooses selector 0x0013. Any other value, for example 1 or -1, falls back
        /// to 0x0009, the same request the parameterless overload sends.
        /// </summary>
        public virtual int GetSlaveMaxOnTime(int state, ref uint time)
        {
            AEBusCmdData aebusData = new AEBusCmdData(0xAC);
            if (state == 0 )
            {
             aebusData.WriteShort(0x0013);
            }
            else
            {
            aebusData.WriteShort(0x0009);
            }
            
            int failure = this.Comm.Execute(aebusData, true);
            if (failure != 0x00)
            {
                return failure;
            }
            time = BitConverter.ToUInt32(aebusData.ReceivedData, 0);
            return failure;
        }
        /// <summary>
        /// Selector 0x000A returns a 16-bit output mode, or 0 when the exchange fails.
        /// </summary>
        public virtual int GetPulseSyncOutputMode(out ushort mode)
        {
            mode = 0;
            AEBusCmdData aebusData = new AEBusCmdData(0xAC);
            aebusData.WriteShort(0x000A);
            int failure = this.Comm.Execute(aebusData, true);
            if (failure != 0x00)
            {
                return failure;
            }
            mode = BitConverter.ToUInt16(aebusData.ReceivedData, 0);
            return failure;
        }
        /// <summary>
        /// Selector 0x000B returns a 32-bit value into a ref parameter, so the caller's value
        /// survives a failure.
        /// </summary>
        public virtual int GetPulseSlaveDutyCycle(ref uint cycle)
        {
            AEBusCmdData aebusData = new AEBusCmdData(0xAC);
            aebusData.WriteShort(0x000B);
            int failure = this.Comm.Execute(aebusData, true);
            if (failure != 0x00)
            {
                return failure;
            }
            cycle = BitConverter.ToUInt32(aebusData.ReceivedData, 0);
            return failure;
        }
        /// <summary>
        /// A state of 0 sends selector 0x000D, and any other state sends 0x000C. Either way the
        /// reply is decoded as an unsigned 32-bit delay.
        /// </summary>
        public virtual int GetPulseSyncDelay(int state, ref uint delay)
        {
            AEBusCmdData aebusData = new AEBusCmdData(0xAC);
            if (state == 0)
            {
               aebusData.WriteShort(0x000D);
            }
            else
            {
               aebusData.WriteUShort(0x000C);
            }
            
            int failure = this.Comm.Execute(aebusData, true);
            if (failure != 0x00)
            {
                return failure;
            }
            delay = BitConverter.ToUInt32(aebusData.ReceivedData, 0);
            return failure;
        }
        /// <summary>
        /// Selector 0x000E returns a 32-bit frequency. It is zeroed first so a failure reports 0.
        /// </summary>
        public virtual int GetMinimumPulsingFrequency(out uint frequency)
        {
            frequency = 0;
            AEBusCmdData aebusData = new AEBusCmdData(0xAC);
            aebusData.WriteShort(0x000E);
            int failure = this.Comm.Execute(aebusData, true);
            if (failure != 0x00)
            {
                return failure;
            }
            frequency = BitConverter.ToUInt32(aebusData.ReceivedData, 0);
            return failure;
        }
        /// <summary>
        /// Selector 0x000F returns the upper frequency bound as 32 bits. It pairs with the 0x000E
        /// query above.
        /// </summary>
        public virtual int GetMaximumPulsingFrequency(out uint frequency)
        {
            frequency = 0;
            AEBusCmdData aebusData = new AEBusCmdData(0xAC);
            aebusData.WriteShort(0x000F);
            int failure = this.Comm.Execute(aebusData, true);
            if (failure != 0x00)
            {
                return failure;
            }
            frequency = BitConverter.ToUInt32(aebusData.ReceivedData, 0);
            return failure;
        }
        /// <summary>
        /// Selectors 0x0010 and 0x0011 return the duty cycle bounds as 16-bit values, narrower than
        /// the 32-bit frequency bounds.
        /// </summary>
        public virtual int GetMinimumDutyCycle(out ushort dutyCycle)
        {
            dutyCycle = 0;
            AEBusCmdData aebusData = new AEBusCmdData(0xAC);
            aebusData.WriteShort(0x0010);
            int failure = this.Comm.Execute(aebusData, true);
            if (failure != 0x00)
            {
                return failure;
            }
            dutyCycle = BitConverter.ToUInt16(aebusData.ReceivedData, 0);
            return failure;
        }
        public virtual int GetMaximumDutyCycle(out ushort dutyCycle)
        {
            dutyCycle = 0;
            AEBusCmdData aebusData = new AEBusCmdData(0xAC);
            aebusData.WriteShort(0x0011);
            int failure = this.Comm.Execute(aebusData, true);
            if (failure != 0x00)
            {
                return failure;
            }
            dutyCycle = BitConverter.ToUInt16(aebusData.ReceivedData, 0);
            return failure;
        }
        /// <summary>
        /// Selector 0x0012 returns a 16-bit timeout into a ref parameter, which is left as it was
        /// on failure.
        /// </summary>
        public virtual int GetPulseSyncInputFaultTimeout(ref ushort timeout)
        {
            AEBusCmdData aebusData = new AEBusCmdData(0xAC);
            aebusData.WriteShort(0x0012);
            int failure = this.Comm.Execute(aebusData, true);
            if (failure != 0x00)
            {
                return failure;
            }
            timeout = BitConverter.ToUInt16(aebusData.ReceivedData, 0);
            return failure;
        }
        /// <summary>
        /// Selectors 0x0014, 0x0015 and 0x0016 read the delays for sync outputs 0, 1 and 2 in turn.
        /// Each decodes four bytes and zeroes the out value first.
        /// </summary>
        public virtual int GetPulseSyncOutput0Delay(out uint delay)
        {
            delay = 0;
            AEBusCmdData aebusData = new AEBusCmdData(0xAC);
            aebusData.WriteShort(0x0014);
            int failure = this.Comm.Execute(aebusData, true);
            if (failure != 0x00)
            {
                return failure;
            }
            delay = BitConverter.ToUInt32(aebusData.ReceivedData, 0);
            return failure;
        }
        public virtual int GetPulseSyncOutput1Delay(out uint delay)
        {
            delay = 0;
            AEBusCmdData aebusData = new AEBusCmdData(0xAC);
            aebusData.WriteShort(0x0015);
            int failure = this.Comm.Execute(aebusData, true);
            if (failure != 0x00)
            {
                return failure;
            }
            delay = BitConverter.ToUInt32(aebusData.ReceivedData, 0);
            return failure;
        }
        public virtual int GetPulseSyncOutput2Delay(out uint delay)
        {
            delay = 0;
            AEBusCmdData aebusData = new AEBusCmdData(0xAC);
            aebusData.WriteShort(0x0016);
            int failure = this.Comm.Execute(aebusData, true);
            if (failure != 0x00)
            {
                return failure;
            }
            delay = BitConverter.ToUInt32(aebusData.ReceivedData, 0);
            return failure;
        }
        /// <summary>
        /// Command 0xAD needs no payload. It returns a 16-bit value, and the ref parameter is kept
        /// on failure.
        /// </summary>
        public virtual int GetPowerDissipation(ref ushort dissipation)
        {
            AEBusCmdData aebusData = new AEBusCmdData(0xAD);
            int failure = this.Comm.Execute(aebusData, true);
            if (failure != 0x00)
            {
                return failure;
            }
            dissipation = BitConverter.ToUInt16(aebusData.ReceivedData, 0);
            return failure;
        }
        /// <summary>
        /// Command 0xAE expects the device byte before the channel byte, so swapping the two writes
        /// would query a different target.
        /// </summary>
        public virtual int GetDACState(byte device, byte channel, ref ushort value)
        {
            AEBusCmdData aebusData = new AEBusCmdData(0xAE);
            aebusData.WriteByte(device);
            aebusData.WriteByte(channel);
            int failure = this.Comm.Execute(aebusData, true);
            if (failure != 0x00)
            {
                return failure;
            }
            value = BitConverter.ToUInt16(aebusData.ReceivedData, 0);
            return failure;
        }
        /// <summary>
        /// Command 0xB4 with selector 0x00 returns one raw byte. Only ReceivedData[0] is read, so
        /// at least one byte must have arrived.
        /// </summary>
        public virtual int GetUserCardInputLatchData(ref byte data)
        {
            AEBusCmdData aebusData = new AEBusCmdData(0xB4);
            aebusData.WriteByte(0x00); 
            int failure = this.Comm.Execute(aebusData, true);
            if (failure != 0x00)
            {
                return failure;
            }
            data = aebusData.ReceivedData[0];
            return failure;
        }
        /// <summary>
        /// Command 0xB5 takes a board selector. The four SPI getters use 0x00, 0x01, 0x03 and 0x04,
        /// and all return the whole reply rather than a decoded number.
        /// </summary>
        public virtual int GetSPIMotherboardOnboardADCData(ref byte[] data)
        {
            AEBusCmdData aebusData = new AEBusCmdData(0xB5);
            aebusData.WriteByte(0x00);
            int failure = this.Comm.Execute(aebusData, true);
            if (failure != 0x00)
            {
               
                return failure;
            }
            // A new array sized to ReceivedDataLength replaces the caller's reference, so the
            // result does not share storage with the command buffer. A zero length produces an
            // empty array, and Array.Copy throws if ReceivedData holds fewer bytes than that
            // length.
            data = new byte[aebusData.ReceivedDataLength];
            Array.Copy(aebusData.ReceivedData, data, data.Length);

            return failure;
        }
        /// <summary>
        /// This is selector 0x01 of command 0xB5. It follows the same copy-out path as the other
        /// SPI readers.
        /// </summary>
        public virtual int GetSPIMainBoostADCData(ref byte[] data)
        {
            AEBusCmdData aebusData = new AEBusCmdData(0xB5);
            aebusData.WriteByte(0x01);
            int failure = this.Comm.Execute(aebusData, true);
            if (failure != 0x00)
            {
               
                return failure;
            }
            data = new byte[aebusData.ReceivedDataLength];
            Array.Copy(aebusData.ReceivedData, data, data.Length);

            return failure;
        }
        /// <summary>
        /// This is selector 0x03 of command 0xB5. On failure the caller's array reference is left
        /// unchanged.
        /// </summary>
        public virtual int GetSPIBuckADCData(ref byte[] data)
        {
            AEBusCmdData aebusData = new AEBusCmdData(0xB5);
            aebusData.WriteByte(0x03);
            int failure = this.Comm.Execute(aebusData, true);
            if (failure != 0x00)
            {
               
                return failure;
            }
            data = new byte[aebusData.ReceivedDataLength];
            Array.Copy(aebusData.ReceivedData, data, data.Length);

            return failure;
        }

        /// <summary>
        /// This is selector 0x04 of command 0xB5. It returns a fresh copy of the full reply on
        /// success.
        /// </summary>
        public virtual int GetSPIRFControlADCData(ref byte[] data)
        {
            AEBusCmdData aebusData = new AEBusCmdData(0xB5);
            aebusData.WriteByte(0x04);
            int failure = this.Comm.Execute(aebusData, true);
            if (failure != 0x00)
            {
               
                return failure;
            }
            data = new byte[aebusData.ReceivedDataLength];
            Array.Copy(aebusData.ReceivedData, data, data.Length);

            return failure;
        }
        /// <summary>
        /// Command 0xB6 returns four signed 32-bit values. Selector 0x00 requests the uncorrected
        /// voltage set, while 0x01 and 0x02 in the next two methods request the corrected voltage
        /// and power sets.
        /// </summary>
        public virtual int GetUncorrectedVoltageMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
        {
            AEBusCmdData aebusData = new AEBusCmdData(0xB6);
            aebusData.WriteByte(0x00);
            int failure = this.Comm.Execute(aebusData, true);
            if (failure != 0x00)
            {
                return failure;
            }
            
            reflectedQ = BitConverter.ToInt32(aebusData.ReceivedData, 0);
            reflectedI = BitConverter.ToInt32(aebusData.ReceivedData, 4);
            forwardQ = BitConverter.ToInt32(aebusData.ReceivedData, 8);
            forwardI = BitConverter.ToInt32(aebusData.ReceivedData, 12);
            
           
            return failure;
        }
        /// <summary>
        /// This is selector 0x01 of command 0xB6. It uses the same 16-byte layout and the same
        /// output order as the uncorrected read.
        /// </summary>
        public virtual int GetCorrectedVoltageMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
        {
            AEBusCmdData aebusData = new AEBusCmdData(0xB6);
            aebusData.WriteByte(0x01);
            int failure = this.Comm.Execute(aebusData, true);
            if (failure != 0x00)
            {
                return failure;
            }

            reflectedQ = BitConverter.ToInt32(aebusData.ReceivedData, 0);
            reflectedI = BitConverter.ToInt32(aebusData.ReceivedData, 4);
            forwardQ = BitConverter.ToInt32(aebusData.ReceivedData, 8);
            forwardI = BitConverter.ToInt32(aebusData.ReceivedData, 12);
            
            return failure;
        }
        /// <summary>
        /// This is selector 0x02 of command 0xB6. Its four outputs are left untouched if Execute
        /// reports a failure.
        /// </summary>
        public virtual int GetCorrectedPowerMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
        {
            AEBusCmdData aebusData = new AEBusCmdData(0xB6);
            aebusData.WriteByte(0x02);
            int failure = this.Comm.Execute(aebusData, true);
            if (failure != 0x00)
            {
                return failure;
            }

            reflectedQ = BitConverter.ToInt32(aebusData.ReceivedData, 0);
            reflectedI = BitConverter.ToInt32(aebusData.ReceivedData, 4);
            forwardQ = BitConverter.ToInt32(aebusData.ReceivedData, 8);
            forwardI = BitConverter.ToInt32(aebusData.ReceivedData, 12);
            
            return failure;
        }
        /// <summary>
        /// Command 0xB7 with selector 0x00 returns a single latch byte taken from the first
        /// position of the reply.
        /// </summary>
        public virtual int GetUserCardOutputLatchData(ref byte data)
        {
            AEBusCmdData aebusData = new AEBusCmdData(0xB7);
            aebusData.WriteByte(0x00);
            int failure = this.Comm.Execute(aebusData, true);
            if (failure != 0x00)
            {
                return failure;
            }
            data = aebusData.ReceivedData[0];
            return failure;
        }
        /// <summary>
        /// Selector 0x01 of command 0xB7 returns the LED panel latch as one raw byte.
        /// </summary>
        public virtual int GetLEDPanelOutputLatchState(ref byte data)
        {
            AEBusCmdData aebusData = new AEBusCmdData(0xB7);
            aebusData.WriteByte(0x01);
            int failure = this.Comm.Execute(aebusData, true);
            if (failure != 0x00)
            {
                return failure;
            }
            data = aebusData.ReceivedData[0];
            return failure;
        }

        /// <summary>
        /// Recipe queries on command 0xBC always send four bytes: the recipe, a level byte, a step
        /// byte and a field byte. Recipe-level fields use level 0x00 and step 0x00, with field 0x00
        /// for the step count and 0x01 for the iteration count.
        /// </summary>
        public virtual int GetRecipeNumSteps(byte recipe, ref int steps)
        {
            AEBusCmdData aebusData = new AEBusCmdData(0xBC);
            aebusData.WriteByte(recipe);
            aebusData.WriteByte(0x00);
            aebusData.WriteByte(0x00);
            aebusData.WriteByte(0x00);
            int failure = this.Comm.Execute(aebusData, true);
            if (failure != 0x00)
            {
                return failure;
            }
            // The reply is decoded as a signed 32-bit integer, so a value with the top bit set
            // comes back negative.
            steps = BitConverter.ToInt32(aebusData.ReceivedData, 0);
            return failure;
        }

        /// <summary>
        /// This is field 0x01 at recipe level. Like the other recipe queries, a failed exchange
        /// leaves the caller's value unchanged.
        /// </summary>
        public virtual int GetRecipeNumIterations(byte recipe, ref int iterations)
        {
            AEBusCmdData aebusData = new AEBusCmdData(0xBC);
            aebusData.WriteByte(recipe);
            aebusData.WriteByte(0x00);
            aebusData.WriteByte(0x00);
            aebusData.WriteByte(0x01);
            int failure = this.Comm.Execute(aebusData, true);
            if (failure != 0x00)
            {
                return failure;
            }
            iterations = BitConverter.ToInt32(aebusData.ReceivedData, 0);
            return failure;
        }

        /// <summary>
        /// Step-level queries use level byte 0x01 and the step index. Fields 0x00 through 0x05
        /// select type, duration, setpoint, ramp mode, ramp rate and frequency mode, in that order.
        /// </summary>
        public virtual int GetRecipeStepType(byte recipe, byte step, ref int stepType)
        {
            AEBusCmdData aebusData = new AEBusCmdData(0xBC);
            aebusData.WriteByte(recipe);
            aebusData.WriteByte(0x01);
            aebusData.WriteByte(step);
            aebusData.WriteByte(0x00);
            int failure = this.Comm.Execute(aebusData, true);
            if (failure != 0x00)
            {
                return failure;
            }
            stepType = BitConverter.ToInt32(aebusData.ReceivedData, 0);
            return failure;
        }

        /// <summary>
        /// Field 0x01 returns the step duration as a signed 32-bit value.
        /// </summary>
        public virtual int GetRecipeStepDuration(byte recipe, byte step, ref int duration)
        {
            AEBusCmdData aebusData = new AEBusCmdData(0xBC);
            aebusData.WriteByte(recipe);
            aebusData.WriteByte(0x01);
            aebusData.WriteByte(step);
            aebusData.WriteByte(0x01);
            int failure = this.Comm.Execute(aebusData, true);
            if (failure != 0x00)
            {
                return failure;
            }
            duration = BitConverter.ToInt32(aebusData.ReceivedData, 0);
            return failure;
        }

        /// <summary>
        /// Field 0x02 returns the step setpoint, always with level byte 0x01.
        /// </summary>
        public virtual int GetRecipeStepSetpoint(byte recipe, byte step, ref int setpoint)
        {
            AEBusCmdData aebusData = new AEBusCmdData(0xBC);
            aebusData.WriteByte(recipe);
            aebusData.WriteByte(0x01);
            aebusData.WriteByte(step);
            aebusData.WriteByte(0x02);
            int failure = this.Comm.Execute(aebusData, true);
            if (failure != 0x00)
            {
                return failure;
            }
            setpoint = BitConverter.ToInt32(aebusData.ReceivedData, 0);
            return failure;
        }
        /// <summary>
        /// A state of 0 sends level byte 0x02, and any other state sends 0x01. A nonzero state
        /// therefore produces exactly the request of the overload above.
        /// </summary>
        public virtual int GetRecipeStepSetpoint(byte recipe, byte step, int state, ref int setpoint)
        {
            AEBusCmdData aebusData = new AEBusCmdData(0xBC);
            aebusData.WriteByte(recipe);
            if (state == 0)
            {
               aebusData.WriteByte(0x02);  
            }
            else 
            {
               aebusData.WriteByte(0x01); 
            }
            aebusData.WriteByte(step);
            aebusData.WriteByte(0x02);
            int failure = this.Comm.Execute(aebusData, true);
            if (failure != 0x00)
            {
                return failure;
            }
            setpoint = BitConverter.ToInt32(aebusData.ReceivedData, 0);
            return failure;
        }
        /// <summary>
        /// Field 0x03 returns the step ramp mode, decoded as Int32 from offset 0.
        /// </summary>
        public virtual int GetRecipeStepRampMode(byte recipe, byte step, ref int rampMode)
        {
            AEBusCmdData aebusData = new AEBusCmdData(0xBC);
            aebusData.WriteByte(recipe);
            aebusData.WriteByte(0x01);
            aebusData.WriteByte(step);
            aebusData.WriteByte(0x03);
            int failure = this.Comm.Execute(aebusData, true);
            if (failure != 0x00)
            {
                return failure;
            }
            rampMode = BitConverter.ToInt32(aebusData.ReceivedData, 0);
            return failure;
        }
        /// <summary>
        /// This follows the same state rule as the setpoint overload: 0 gives level byte 0x02 and
        /// anything else gives 0x01. The field byte is 0x03.
        /// </summary>
        public virtual int GetRecipeStepRampMode(byte recipe, byte step, int state, ref int rampMode)
        {
            AEBusCmdData aebusData = new AEBusCmdData(0xBC);
            aebusData.WriteByte(recipe);
            if (state == 0)
            {
               aebusData.WriteByte(0x02);  
            }
            else 
            {
               aebusData.WriteByte(0x01); 
            }
            aebusData.WriteByte(step);
            aebusData.WriteByte(0x03);
            int failure = this.Comm.Execute(aebusData, true);
            if (failure != 0x00)
            {
                return failure;
            }
           rampMode = BitConverter.ToInt32(aebusData.ReceivedData, 0);
            return failure;
        }
        /// <summary>
        /// Field 0x04 returns the step ramp rate as a signed 32-bit value.
        /// </summary>
        public virtual int GetRecipeStepRampRate(byte recipe, byte step, ref int rampRate)
        {
            AEBusCmdData aebusData = new AEBusCmdData(0xBC);
            aebusData.WriteByte(recipe);
            aebusData.WriteByte(0x01);
            aebusData.WriteByte(step);
            aebusData.WriteByte(0x04);
            int failure = this.Comm.Execute(aebusData, true);
            if (failure != 0x00)
            {
                return failure;
            }
            rampRate = BitConverter.ToInt32(aebusData.ReceivedData, 0);
            return failure;
        } 
        /// <summary>
        /// State 0 gives level byte 0x02 and any other state gives 0x01, followed by the step and
        /// field 0x04.
        /// </summary>
        public virtual int GetRecipeStepRampRate(byte recipe, byte step, int state, ref int rampRate)
        {
            AEBusCmdData aebusData = new AEBusCmdData(0xBC);
            aebusData.WriteByte(recipe);
            if (state == 0)
            {
               aebusData.WriteByte(0x02);  
            }
            else 
            {
               aebusData.WriteByte(0x01); 
            }
            aebusData.WriteByte(step);
            aebusData.WriteByte(0x04);
            int failure = this.Comm.Execute(aebusData, true);
            if (failure != 0x00)
            {
                return failure;
            }
             rampRate = BitConverter.ToInt32(aebusData.ReceivedData, 0);
            return failure;
        }
        /// <summary>
        /// Field 0x05 returns the step frequency mode. It is the last of the step fields read here.
        /// </summary>
        public virtual int GetRecipeStepFreqMode(byte recipe, byte step, ref int freqMode)
        {
            AEBusCmdData aebusData = new AEBusCmdData(0xBC);
            aebusData.WriteByte(recipe);
            aebusData.WriteByte(0x01);
            aebusData.WriteByte(step);
            aebusData.WriteByte(0x05);
            int failure = this.Comm.Execute(aebusData, true);
            if (failure != 0x00)
            {
                return failure;
            }
            
            freqMode = BitConverter.ToInt32(aebusData.ReceivedData, 0);
            return failure;
        }
        /// <summary>
        /// State 0 gives level byte 0x02 and any other state gives 0x01. Field 0x05 is decoded into
        /// freqMode only after a successful exchange.
        /// </summary>
        public virtual int GetRecipeStepFreqMode(byte recipe, byte step, int state, ref int freqMode)
        {
            AEBusCmdData aebusData = new AEBusCmdData(0xBC);
            aebusData.WriteByte(recipe);
            if (state == 0)
            {
               aebusData.WriteByte(0x02);  
            }
            else 
            {
               aebusData.WriteByte(0x01); 
            }
            aebusData.WriteByte(step);
            aebusData.WriteByte(0x05);
            int failure = this.Comm.Execute(aebusData, true);
            if (failure != 0x00)
            {
                return failure;
            }
             freqMode = BitConverter.ToInt32(aebusData.ReceivedData, 0);
            return failure;
        }
    }
}
