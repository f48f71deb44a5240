/*
 * Reads thermistor temperatures and a set of setup and tuning values from the device over the bus.
 * Every method follows the same pattern. It builds an AEBusCmdData packet for READ_THERM_TEMP or
 * READ_WRITE_SETUP, selects the value with a written item byte or with a SubCommand plus an
 * optional 16-bit selector, and sends it through Comm.Execute. Only when the returned status
 * equals JG.ErrorCodes.OK is ReceivedData decoded into the caller's argument; the status is
 * returned either way. Each call builds its own packet, so the methods share no state apart from
 * Comm and can be called in any order.
 */
using System;
using System.Windows.Forms;
using AECommLibrary;

namespace VFP.Devices
{
    partial class Device_7434746_A00 : AEDevice
    {
        #region Custom Functions

        #region Thermistor Temperature

        /// <summary>
        /// Reads the thermistor chosen by itemNum. The fixed-name methods below send the same
        /// packet with a hard-coded item number, so each gives the same result as this method with
        /// that number; for example, GetAmbientThermistorTemperature(ref t) matches
        /// GetItemTemperature(3, ref t).
        /// </summary>
        public virtual int GetItemTemperature(byte itemNum, ref short temp)
        {  // AEBUS
            AEBusCmdData AEBusPacket = new AEBusCmdData((byte)AEBusCmdTypes.READ_THERM_TEMP);
            // The item number is the only payload byte, and the device uses it to pick which
            // thermistor to report.
            AEBusPacket.WriteByte(itemNum);
            // The reply is read only after this status check, because ReceivedData is meaningful
            // only when Execute reports OK.
            int Status = Comm.Execute(AEBusPacket, true);
            if (Status != (int) JG.ErrorCodes.OK )
            {
                // On any non-OK status the caller's temp keeps the value it had before the call,
                // so callers must check the returned code rather than trust temp.
                return Status;
            }

            // The temperature is a signed 16-bit value taken from the first two reply bytes in the
            // host's byte order, with no scaling. A reply shorter than two bytes makes
            // BitConverter throw instead of returning a status.
            temp = BitConverter.ToInt16(AEBusPacket.ReceivedData, 0);
            return Status;
        }
        /// <summary>
        /// Same request as GetItemTemperature with item 1.
        /// </summary>
        public virtual int GetDCColdplateThermistorTemperature(ref short temp)
        {  // AEBUS
            AEBusCmdData AEBusPacket = new AEBusCmdData((byte)AEBusCmdTypes.READ_THERM_TEMP);
            AEBusPacket.WriteByte(1);
            int Status = Comm.Execute(AEBusPacket, true);
            if (Status != (int)JG.ErrorCodes.OK)
            {
                return Status;
            }

            temp = BitConverter.ToInt16(AEBusPacket.ReceivedData, 0);
            return Status;
        }

        /// <summary>
        /// Same request as GetItemTemperature with item 2.
        /// </summary>
        public virtual int GetRFColdplateThermistorTemperature(ref short temp)
        {  // AEBUS
            AEBusCmdData AEBusPacket = new AEBusCmdData((byte)AEBusCmdTypes.READ_THERM_TEMP);
            AEBusPacket.WriteByte(2);
            int Status = Comm.Execute(AEBusPacket, true);
            if (Status != (int)JG.ErrorCodes.OK)
            {
                return Status;
            }

            temp = BitConverter.ToInt16(AEBusPacket.ReceivedData, 0);
            return Status;
        }

        /// <summary>
        /// Same request as GetItemTemperature with item 3.
        /// </summary>
        public virtual int GetAmbientThermistorTemperature(ref short temp)
        {  // AEBUS
            AEBusCmdData AEBusPacket = new AEBusCmdData((byte)AEBusCmdTypes.READ_THERM_TEMP);
            AEBusPacket.WriteByte(3);
            int Status = Comm.Execute(AEBusPacket, true);
            if (Status != (int)JG.ErrorCodes.OK)
            {
                return Status;
            }

            temp = BitConverter.ToInt16(AEBusPacket.ReceivedData, 0);
            return Status;
        }

        /// <summary>
        /// Same request as GetItemTemperature with item 4.
        /// </summary>
        public virtual int GetHeatedThermistorTemperature(ref short temp)
        {  // AEBUS
            AEBusCmdData AEBusPacket = new AEBusCmdData((byte)AEBusCmdTypes.READ_THERM_TEMP);
            AEBusPacket.WriteByte(4);
            int Status = Comm.Execute(AEBusPacket, true);
            if (Status != (int)JG.ErrorCodes.OK)
            {
                return Status;
            }

            temp = BitConverter.ToInt16(AEBusPacket.ReceivedData, 0);
            return Status;
        }

        /// <summary>
        /// Same request as GetItemTemperature with item 5.
        /// </summary>
        public virtual int GetCombinerThermistorTemperature(ref short temp)
        {  // AEBUS
            AEBusCmdData AEBusPacket = new AEBusCmdData((byte)AEBusCmdTypes.READ_THERM_TEMP);
            AEBusPacket.WriteByte(5);
            int Status = Comm.Execute(AEBusPacket, true);
            if (Status != (int)JG.ErrorCodes.OK)
            {
                return Status;
            }

            temp = BitConverter.ToInt16(AEBusPacket.ReceivedData, 0);
            return Status;
        }

        /// <summary>
        /// The Inv2 methods use items 17 to 20, each 16 above the item number of the like-named
        /// method above (for example, 1 + 16 = 17 for the DC coldplate).
        /// </summary>
        public virtual int GetDCColdplateInv2ThermistorTemperature(ref short temp)
        {  // AEBUS
            AEBusCmdData AEBusPacket = new AEBusCmdData((byte)AEBusCmdTypes.READ_THERM_TEMP);
            AEBusPacket.WriteByte(17);
            int Status = Comm.Execute(AEBusPacket, true);
            if (Status != (int)JG.ErrorCodes.OK)
            {
                return Status;
            }

            temp = BitConverter.ToInt16(AEBusPacket.ReceivedData, 0);
            return Status;
        }

        /// <summary>
        /// Item 18, which is 16 above the item 2 used by GetRFColdplateThermistorTemperature.
        /// </summary>
        public virtual int GetRFColdplateInv2ThermistorTemperature(ref short temp)
        {  // AEBUS
            AEBusCmdData AEBusPacket = new AEBusCmdData((byte)AEBusCmdTypes.READ_THERM_TEMP);
            AEBusPacket.WriteByte(18);
            int Status = Comm.Execute(AEBusPacket, true);
            if (Status != (int)JG.ErrorCodes.OK)
            {
                return Status;
            }

            temp = BitConverter.ToInt16(AEBusPacket.ReceivedData, 0);
            return Status;
        }

        /// <summary>
        /// Item 19, which is 16 above the item 3 used by GetAmbientThermistorTemperature.
        /// </summary>
        public virtual int GetAmbientInv2ThermistorTemperature(ref short temp)
        {  // AEBUS
            AEBusCmdData AEBusPacket = new AEBusCmdData((byte)AEBusCmdTypes.READ_THERM_TEMP);
            AEBusPacket.WriteByte(19);
            int Status = Comm.Execute(AEBusPacket, true);
            if (Status != (int)JG.ErrorCodes.OK)
            {
                return Status;
            }

            temp = BitConverter.ToInt16(AEBusPacket.ReceivedData, 0);
            return Status;
        }

        /// <summary>
        /// Item 20, which is 16 above the item 4 used by GetHeatedThermistorTemperature.
        /// </summary>
        public virtual int GetHeatedInv2ThermistorTemperature(ref short temp)
        {  // AEBUS
            AEBusCmdData AEBusPacket = new AEBusCmdData((byte)AEBusCmdTypes.READ_THERM_TEMP);
            AEBusPacket.WriteByte(20);
            int Status = Comm.Execute(AEBusPacket, true);
            if (Status != (int)JG.ErrorCodes.OK)
            {
                return Status;
            }

            temp = BitConverter.ToInt16(AEBusPacket.ReceivedData, 0);
            return Status;
        }

        #endregion // Thermistor Temperature

        #region Frequency Step Limits

        /// <summary>
        /// Unlike the thermistor reads, the setup reads select their value through the SubCommand
        /// field instead of a payload byte. This one uses SubCommand 0x01 and sends no payload.
        /// </summary>
        public virtual int GetFrequencyStepMinimum(ref UInt32 min)
        {
            AEBusCmdData AEBusPacket = new AEBusCmdData((byte)AEBusCmdTypes.READ_WRITE_SETUP);
            AEBusPacket.SubCommand = 0x01;
            int Status = Comm.Execute(AEBusPacket, true);
            if (Status != (int)JG.ErrorCodes.OK) { return Status; }

            // Needs at least four reply bytes, which are decoded as an unsigned 32-bit value in
            // host byte order with no unit conversion.
            min = BitConverter.ToUInt32(AEBusPacket.ReceivedData, 0);
            return Status;
        }

        /// <summary>
        /// Uses SubCommand 0x02 with a 32-bit result. Nothing here checks that the maximum is at
        /// least the value GetFrequencyStepMinimum returns.
        /// </summary>
        public virtual int GetFrequencyStepMaximum(ref UInt32 max)
        {
            AEBusCmdData AEBusPacket = new AEBusCmdData((byte)AEBusCmdTypes.READ_WRITE_SETUP);
            AEBusPacket.SubCommand = 0x02;
            int Status = Comm.Execute(AEBusPacket, true);
            if (Status != (int)JG.ErrorCodes.OK) { return Status; }

            max = BitConverter.ToUInt32(AEBusPacket.ReceivedData, 0);
            return Status;
        }

        #endregion // Frequency Step Limits

        #region Frequency Gain

        /// <summary>
        /// Uses SubCommand 0x03 and decodes the first two reply bytes as an unsigned 16-bit gain.
        /// </summary>
        public virtual int GetStepUpGain(ref UInt16 gain)
        {
            AEBusCmdData AEBusPacket = new AEBusCmdData((byte)AEBusCmdTypes.READ_WRITE_SETUP);
            AEBusPacket.SubCommand = 0x03;
            int Status = Comm.Execute(AEBusPacket, true);
            if (Status != (int)JG.ErrorCodes.OK) { return Status; }

            gain = BitConverter.ToUInt16(AEBusPacket.ReceivedData, 0);
            return Status;
        }

        /// <summary>
        /// Uses SubCommand 0x04, decoded the same way as the step-up gain.
        /// </summary>
        public virtual int GetStepDownGain(ref UInt16 gain)
        {
            AEBusCmdData AEBusPacket = new AEBusCmdData((byte)AEBusCmdTypes.READ_WRITE_SETUP);
            AEBusPacket.SubCommand = 0x04;
            int Status = Comm.Execute(AEBusPacket, true);
            if (Status != (int)JG.ErrorCodes.OK) { return Status; }

            gain = BitConverter.ToUInt16(AEBusPacket.ReceivedData, 0);
            return Status;
        }
        #endregion // Frequency Gain

        #region Gamma Threshold

        /// <summary>
        /// Uses SubCommand 0x06 with no selector payload. The overload below sends the same
        /// SubCommand with a 16-bit selector.
        /// </summary>
        public virtual int GetGammaThresholdHigh(ref UInt16 threshold)
        {
            AEBusCmdData AEBusPacket = new AEBusCmdData((byte)AEBusCmdTypes.READ_WRITE_SETUP);
            AEBusPacket.SubCommand = 0x06;
            int Status = Comm.Execute(AEBusPacket, true);
            if (Status != (int)JG.ErrorCodes.OK) { return Status; }

            threshold = BitConverter.ToUInt16(AEBusPacket.ReceivedData, 0);
            return Status;
        }

        /// <summary>
        /// Turns the caller's state into a 16-bit selector: state 0 sends 2, state 1 sends 1, and
        /// every other value, including negatives, sends 3. So passing 0 and passing 1 request
        /// different selectors under the same SubCommand 0x06.
        /// </summary>
        public virtual int GetGammaThresholdHigh(int state, ref UInt16 threshold)
        {
            AEBusCmdData AEBusPacket = new AEBusCmdData((byte)AEBusCmdTypes.READ_WRITE_SETUP);
            AEBusPacket.SubCommand = 0x06;
            // The mapping is not the identity, because 0 becomes 2. A caller passing a raw
            // selector value as state would therefore request a different entry.
            if (state == 0)
            {
                AEBusPacket.WriteUShort(2);
            }
            else if (state == 1)
            {
                AEBusPacket.WriteUShort(1);
            }
            else
            {
                AEBusPacket.WriteUShort(3);
            }
            // The selector has to be written before Execute, since the packet is sent as built at
            // this point.
            int Status = Comm.Execute(AEBusPacket, true);
            if (Status != (int)JG.ErrorCodes.OK) { return Status; }

            threshold = BitConverter.ToUInt16(AEBusPacket.ReceivedData, 0);
            return Status;
        }

        /// <summary>
        /// Uses SubCommand 0x07 with no selector payload. Its overload adds the state-based
        /// selector.
        /// </summary>
        public virtual int GetGammaThresholdLow(ref UInt16 threshold)
        {
            AEBusCmdData AEBusPacket = new AEBusCmdData((byte)AEBusCmdTypes.READ_WRITE_SETUP);
            AEBusPacket.SubCommand = 0x07;
            int Status = Comm.Execute(AEBusPacket, true);
            if (Status != (int)JG.ErrorCodes.OK) { return Status; }

            threshold = BitConverter.ToUInt16(AEBusPacket.ReceivedData, 0);
            return Status;
        }

        /// <summary>
        /// Applies the same state mapping as the high-threshold overload (0 to 2, 1 to 1, anything
        /// else to 3) under SubCommand 0x07.
        /// </summary>
        public virtual int GetGammaThresholdLow(int state, ref UInt16 threshold)
        {
            AEBusCmdData AEBusPacket = new AEBusCmdData((byte)AEBusCmdTypes.READ_WRITE_SETUP);
            AEBusPacket.SubCommand = 0x07;
            if (state == 0)
            {
                AEBusPacket.WriteUShort(2);
            }
            else if (state == 1)
            {
                AEBusPacket.WriteUShort(1);
            }
            else
            {
                AEBusPacket.WriteUShort(3);
            }
            int Status = Comm.Execute(AEBusPacket, true);
            if (Status != (int)JG.ErrorCodes.OK) { return Status; }

            threshold = BitConverter.ToUInt16(AEBusPacket.ReceivedData, 0);
            return Status;
        }

        /// <summary>
        /// Uses SubCommand 0x08 with no payload. GetMaxTuningCountPulsing shares this SubCommand
        /// and differs only by its payload.
        /// </summary>
        public virtual int GetMaxTuningCount(ref UInt16 count)
        {
            AEBusCmdData AEBusPacket = new AEBusCmdData((byte)AEBusCmdTypes.READ_WRITE_SETUP);
            AEBusPacket.SubCommand = 0x08;
            int Status = Comm.Execute(AEBusPacket, true);
            if (Status != (int)JG.ErrorCodes.OK) { return Status; }

            count = BitConverter.ToUInt16(AEBusPacket.ReceivedData, 0);
            return Status;
        }
        #endregion // Gamma Threshold

        #region Max Tuning Count

        /// <summary>
        /// Uses the same SubCommand 0x08 as GetMaxTuningCount but writes a 16-bit value of 1 with
        /// WriteShort. The device therefore receives a selector here, whereas GetMaxTuningCount
        /// sends none.
        /// </summary>
        public virtual int GetMaxTuningCountPulsing(ref UInt16 count)
        {
            AEBusCmdData AEBusPacket = new AEBusCmdData((byte)AEBusCmdTypes.READ_WRITE_SETUP);
            AEBusPacket.SubCommand = 0x08;
            AEBusPacket.WriteShort(1);
            int Status = Comm.Execute(AEBusPacket, true);
            if (Status != (int)JG.ErrorCodes.OK) { return Status; }

            count = BitConverter.ToUInt16(AEBusPacket.ReceivedData, 0);
            return Status;
        }

        #endregion // Max Tuning Count

        #region Tuning Parameters

        /// <summary>
        /// Uses SubCommand 0x0F and returns the raw 16-bit mode code without interpreting it.
        /// </summary>
        public virtual int GetIgnitionMode(ref UInt16 mode)
        {
            AEBusCmdData AEBusPacket = new AEBusCmdData((byte)AEBusCmdTypes.READ_WRITE_SETUP);
            AEBusPacket.SubCommand = 0x0F;
            int Status = Comm.Execute(AEBusPacket, true);
            if (Status != (int)JG.ErrorCodes.OK) { return Status; }

            mode = BitConverter.ToUInt16(AEBusPacket.ReceivedData, 0);
            return Status;
        }

        /// <summary>
        /// Uses SubCommand 0x10 and returns the raw 16-bit lock mode code.
        /// </summary>
        public virtual int GetCexLockMode(ref UInt16 LockMode)
        {
            AEBusCmdData AEBusPacket = new AEBusCmdData((byte)AEBusCmdTypes.READ_WRITE_SETUP);
            AEBusPacket.SubCommand = 0x10;
            int Status = Comm.Execute(AEBusPacket, true);
            if (Status != (int)JG.ErrorCodes.OK) { return Status; }

            LockMode = BitConverter.ToUInt16(AEBusPacket.ReceivedData, 0);
            return Status;
        }

        /// <summary>
        /// Uses SubCommand 0x11. The result is decoded from two reply bytes, so although stepSize
        /// is 32-bit, the value it receives lies between 0 and 65535.
        /// </summary>
        public virtual int GetScanStepSize(ref UInt32 stepSize)
        {
            AEBusCmdData AEBusPacket = new AEBusCmdData((byte)AEBusCmdTypes.READ_WRITE_SETUP);
            AEBusPacket.SubCommand = 0x11;
            int Status = Comm.Execute(AEBusPacket, true);
            if (Status != (int)JG.ErrorCodes.OK) { return Status; }

            stepSize = BitConverter.ToUInt16(AEBusPacket.ReceivedData, 0);
            return Status;
        }

        /// <summary>
        /// Uses SubCommand 0x14 and returns the raw 16-bit output mode code.
        /// </summary>
        public virtual int GetCexOutputMode(ref UInt16 OutputMode)
        {
            AEBusCmdData AEBusPacket = new AEBusCmdData((byte)AEBusCmdTypes.READ_WRITE_SETUP);
            AEBusPacket.SubCommand = 0x14;
            int Status = Comm.Execute(AEBusPacket, true);
            if (Status != (int)JG.ErrorCodes.OK) { return Status; }

            OutputMode = BitConverter.ToUInt16(AEBusPacket.ReceivedData, 0);
            return Status;
        }

        /// <summary>
        /// Uses SubCommand 0x16 with no payload. The overload below adds the state-based selector.
        /// </summary>
        public virtual int GetTuningStepTime(ref UInt16 time)
        {
            AEBusCmdData AEBusPacket = new AEBusCmdData((byte)AEBusCmdTypes.READ_WRITE_SETUP);
            AEBusPacket.SubCommand = 0x16;
            int Status = Comm.Execute(AEBusPacket, true);
            if (Status != (int)JG.ErrorCodes.OK) { return Status; }

            time = BitConverter.ToUInt16(AEBusPacket.ReceivedData, 0);
            return Status;
        }

        /// <summary>
        /// Applies the same state mapping as the gamma threshold overloads under SubCommand 0x16.
        /// For example, state 5 falls to the else branch and sends selector 3.
        /// </summary>
        public virtual int GetTuningStepTime(int state, ref UInt16 time)
        {
            AEBusCmdData AEBusPacket = new AEBusCmdData((byte)AEBusCmdTypes.READ_WRITE_SETUP);
            AEBusPacket.SubCommand = 0x16;
            if (state == 0)
            {
                AEBusPacket.WriteUShort(2);
            }
            else if (state == 1)
            {
                AEBusPacket.WriteUShort(1);
            }
            else
            {
                AEBusPacket.WriteUShort(3);
            }
            int Status = Comm.Execute(AEBusPacket, true);
            if (Status != (int)JG.ErrorCodes.OK) { return Status; }

            time = BitConverter.ToUInt16(AEBusPacket.ReceivedData, 0);
            return Status;
        }

        /// <summary>
        /// Uses SubCommand 0x17 and decodes an unsigned 16-bit delay.
        /// </summary>
        public virtual int GetTuningGainDelay(ref UInt16 delay)
        {
            AEBusCmdData AEBusPacket = new AEBusCmdData((byte)AEBusCmdTypes.READ_WRITE_SETUP);
            AEBusPacket.SubCommand = 0x17;
            int Status = Comm.Execute(AEBusPacket, true);
            if (Status != (int)JG.ErrorCodes.OK) { return Status; }

            delay = BitConverter.ToUInt16(AEBusPacket.ReceivedData, 0);
            return Status;
        }

        /// <summary>
        /// Uses SubCommand 0x2B and decodes an unsigned 16-bit frequency value without scaling.
        /// </summary>
        public virtual int GetIMDFilterFrequency(ref UInt16 IMDFilterFrequency)
        {
            AEBusCmdData AEBusPacket = new AEBusCmdData((byte)AEBusCmdTypes.READ_WRITE_SETUP);
            AEBusPacket.SubCommand = 0x2B;
            int Status = Comm.Execute(AEBusPacket, true);
            if (Status != (int)JG.ErrorCodes.OK) { return Status; }

            IMDFilterFrequency = BitConverter.ToUInt16(AEBusPacket.ReceivedData, 0);
            return Status;
        }

        /// <summary>
        /// Uses SubCommand 0x2C and decodes an unsigned 16-bit offset.
        /// </summary>
        public virtual int GetCEXOutputPhaseOffset(ref UInt16 OutputPhaseOffset)
        {
            AEBusCmdData AEBusPacket = new AEBusCmdData((byte)AEBusCmdTypes.READ_WRITE_SETUP);
            AEBusPacket.SubCommand = 0x2C;
            int Status = Comm.Execute(AEBusPacket, true);
            if (Status != (int)JG.ErrorCodes.OK) { return Status; }

            OutputPhaseOffset = BitConverter.ToUInt16(AEBusPacket.ReceivedData, 0);
            return Status;
        }

        /// <summary>
        /// Uses SubCommand 0x2D. This is the only setup read here decoded as signed, so reply bytes
        /// 0xFF 0xFF give -1 rather than 65535.
        /// </summary>
        public virtual int GetUserPowerCorrectionCoefficient(ref Int16 coeff)
        {
            AEBusCmdData AEBusPacket = new AEBusCmdData((byte)AEBusCmdTypes.READ_WRITE_SETUP);
            AEBusPacket.SubCommand = 0x2D;
            int Status = Comm.Execute(AEBusPacket, true);
            if (Status != (int)JG.ErrorCodes.OK) { return Status; }

            coeff = BitConverter.ToInt16(AEBusPacket.ReceivedData, 0);
            return Status;
        }
        
        /// <summary>
        /// All auto-stability reads share SubCommand 0x2F and differ only in the 16-bit selector
        /// payload. The selectors are 1 for mode, 2 for start delay, 3 for enter threshold, 4 for
        /// exit threshold, 5 for ramp rate, 6 for step size, 7 and 8 for the two tuning thresholds,
        /// and 9 for the oscillation monitor.
        /// </summary>
        public virtual int GetAutoStabilityMode(ref UInt16 StabilityMode)
        {
            AEBusCmdData AEBusPacket = new AEBusCmdData((byte)AEBusCmdTypes.READ_WRITE_SETUP);
            AEBusPacket.SubCommand = 0x2F;
            // Without this selector the request would carry only SubCommand 0x2F and could not say
            // which auto-stability value is wanted.
            AEBusPacket.WriteUShort(1);
            int Status = Comm.Execute(AEBusPacket, true);
            if (Status != (int)JG.ErrorCodes.OK) { return Status; }

            StabilityMode = BitConverter.ToUInt16(AEBusPacket.ReceivedData, 0);
            return Status;
        }

        /// <summary>
        /// Selector 2 under SubCommand 0x2F.
        /// </summary>
        public virtual int GetAutoStabilityStartDelay(ref UInt16 StartDelay)
        {
            AEBusCmdData AEBusPacket = new AEBusCmdData((byte)AEBusCmdTypes.READ_WRITE_SETUP);
            AEBusPacket.SubCommand = 0x2F;
            AEBusPacket.WriteUShort(2);
            int Status = Comm.Execute(AEBusPacket, true);
            if (Status != (int)JG.ErrorCodes.OK) { return Status; }

            StartDelay = BitConverter.ToUInt16(AEBusPacket.ReceivedData, 0);
            return Status;
        }

        /// <summary>
        /// Selector 3 under SubCommand 0x2F.
        /// </summary>
        public virtual int GetAutoStabilityEnterThreshold(ref UInt16 EnterThreshold)
        {
            AEBusCmdData AEBusPacket = new AEBusCmdData((byte)AEBusCmdTypes.READ_WRITE_SETUP);
            AEBusPacket.SubCommand = 0x2F;
            AEBusPacket.WriteUShort(3);
            int Status = Comm.Execute(AEBusPacket, true);
            if (Status != (int)JG.ErrorCodes.OK) { return Status; }

            EnterThreshold = BitConverter.ToUInt16(AEBusPacket.ReceivedData, 0);
            return Status;
        }

        /// <summary>
        /// Selector 4 under SubCommand 0x2F.
        /// </summary>
        public virtual int GetAutoStabilityExitThreshold(ref UInt16 ExitThreshold)
        {
            AEBusCmdData AEBusPacket = new AEBusCmdData((byte)AEBusCmdTypes.READ_WRITE_SETUP);
            AEBusPacket.SubCommand = 0x2F;
            AEBusPacket.WriteUShort(4);
            int Status = Comm.Execute(AEBusPacket, true);
            if (Status != (int)JG.ErrorCodes.OK) { return Status; }

            ExitThreshold = BitConverter.ToUInt16(AEBusPacket.ReceivedData, 0);
            return Status;
        }

        /// <summary>
        /// Selector 5 under SubCommand 0x2F.
        /// </summary>
        public virtual int GetAutoStabilityRampRate(ref UInt16 rampRate)
        {
            AEBusCmdData AEBusPacket = new AEBusCmdData((byte)AEBusCmdTypes.READ_WRITE_SETUP);
            AEBusPacket.SubCommand = 0x2F;
            AEBusPacket.WriteUShort(5);
            int Status = Comm.Execute(AEBusPacket, true);
            if (Status != (int)JG.ErrorCodes.OK) { return Status; }

            rampRate = BitConverter.ToUInt16(AEBusPacket.ReceivedData, 0);
            return Status;
        }

        /// <summary>
        /// Selector 6 under SubCommand 0x2F. This step size is 16-bit, unlike the 32-bit parameter
        /// of GetScanStepSize.
        /// </summary>
        public virtual int GetAutoStabilityStepSize(ref UInt16 stepSize)
        {
            AEBusCmdData AEBusPacket = new AEBusCmdData((byte)AEBusCmdTypes.READ_WRITE_SETUP);
            AEBusPacket.SubCommand = 0x2F;
            AEBusPacket.WriteUShort(6);
            int Status = Comm.Execute(AEBusPacket, true);
            if (Status != (int)JG.ErrorCodes.OK) { return Status; }

            stepSize = BitConverter.ToUInt16(AEBusPacket.ReceivedData, 0);
            return Status;
        }

        /// <summary>
        /// Selector 7 under SubCommand 0x2F.
        /// </summary>
        public virtual int GetAutoStabilityTuningThreshold1(ref UInt16 threshold)
        {
            AEBusCmdData AEBusPacket = new AEBusCmdData((byte)AEBusCmdTypes.READ_WRITE_SETUP);
            AEBusPacket.SubCommand = 0x2F;
            AEBusPacket.WriteUShort(7);
            int Status = Comm.Execute(AEBusPacket, true);
            if (Status != (int)JG.ErrorCodes.OK) { return Status; }

            threshold = BitConverter.ToUInt16(AEBusPacket.ReceivedData, 0);
            return Status;
        }

        /// <summary>
        /// Selector 8 under SubCommand 0x2F.
        /// </summary>
        public virtual int GetAutoStabilityTuningThreshold2(ref UInt16 threshold)
        {
            AEBusCmdData AEBusPacket = new AEBusCmdData((byte)AEBusCmdTypes.READ_WRITE_SETUP);
            AEBusPacket.SubCommand = 0x2F;
            AEBusPacket.WriteUShort(8);
            int Status = Comm.Execute(AEBusPacket, true);
            if (Status != (int)JG.ErrorCodes.OK) { return Status; }

            threshold = BitConverter.ToUInt16(AEBusPacket.ReceivedData, 0);
            return Status;
        }

        /// <summary>
        /// Selector 9 under SubCommand 0x2F, the highest selector used in this group.
        /// </summary>
        public virtual int GetAutoStabilityOscillationMonitor(ref UInt16 monitor)
        {
            AEBusCmdData AEBusPacket = new AEBusCmdData((byte)AEBusCmdTypes.READ_WRITE_SETUP);
            AEBusPacket.SubCommand = 0x2F;
            AEBusPacket.WriteUShort(9);
            int Status = Comm.Execute(AEBusPacket, true);
            if (Status != (int)JG.ErrorCodes.OK) { return Status; }

            monitor = BitConverter.ToUInt16(AEBusPacket.ReceivedData, 0);
            return Status;
        }

        /// <summary>
        /// Gets the fixed frequency memory mode.
        /// </summary>
        /// <param name="mode">The mode.</param>
        public virtual int GetFixedFrequencyMemoryMode(ref UInt16 mode)
        {
            // Uses SubCommand 0x33 with no payload and returns the raw 16-bit mode.
            AEBusCmdData AEBusPacket = new AEBusCmdData((byte)AEBusCmdTypes.READ_WRITE_SETUP);
            AEBusPacket.SubCommand = 0x33;
            int Status = Comm.Execute(AEBusPacket, true);
            if (Status != (int)JG.ErrorCodes.OK) { return Status; }

            mode = BitConverter.ToUInt16(AEBusPacket.ReceivedData, 0);
            return Status;
        }

        /// <summary>
        /// Gets the variable to fixed tuning mode.
        /// </summary>
        /// <param name="mode">The mode.</param>
        public virtual int GetVariableToFixedTuningMode(ref UInt16 mode)
        {
            // Uses SubCommand 0x34 with selector 0. GetFixedToVariableTuningMode shares the
            // SubCommand and sends selector 1.
            AEBusCmdData AEBusPacket = new AEBusCmdData((byte)AEBusCmdTypes.READ_WRITE_SETUP);
            AEBusPacket.SubCommand = 0x34;
            AEBusPacket.WriteUShort(0x0);
            int Status = Comm.Execute(AEBusPacket, true);
            if (Status != (int)JG.ErrorCodes.OK) { return Status; }

            mode = BitConverter.ToUInt16(AEBusPacket.ReceivedData, 0);
            return Status;
        }

        /// <summary>
        /// Uses selector 1 under SubCommand 0x34, the counterpart of GetVariableToFixedTuningMode.
        /// </summary>
        public virtual int GetFixedToVariableTuningMode(ref UInt16 mode)
        {
            AEBusCmdData AEBusPacket = new AEBusCmdData((byte)AEBusCmdTypes.READ_WRITE_SETUP);
            AEBusPacket.SubCommand = 0x34;
            AEBusPacket.WriteUShort(0x1);
            int Status = Comm.Execute(AEBusPacket, true);
            if (Status != (int)JG.ErrorCodes.OK) { return Status; }

            mode = BitConverter.ToUInt16(AEBusPacket.ReceivedData, 0);
            return Status;
        }

        /// <summary>
        /// Uses out parameters, so the language requires both to be assigned on every path. They
        /// are zeroed first, which means a failed Execute returns them as 0 instead of leaving them
        /// unchanged as the ref-based reads do.
        /// </summary>
        public virtual int GetUserReadbackFilterConfig(out byte UserReadbackDAC, out UInt32 UserFilterTimeConstant)
        {
            UserReadbackDAC = 0x0;
            UserFilterTimeConstant = 0x0;
            AEBusCmdData AEBusPacket = new AEBusCmdData((byte)AEBusCmdTypes.READ_WRITE_SETUP);
            AEBusPacket.SubCommand = 0x35;
            int Status = Comm.Execute(AEBusPacket, true);
            if (Status != (int)JG.ErrorCodes.OK) { return Status; }

            // The reply layout is byte 0 for the DAC value and bytes 1 to 4 for the 32-bit time
            // constant, so at least five bytes are needed. BitConverter accepts the unaligned
            // start index 1.
            UserReadbackDAC = AEBusPacket.ReceivedData[0];
            UserFilterTimeConstant = BitConverter.ToUInt32(AEBusPacket.ReceivedData, 1);
            return Status;
        }
        #endregion // Tuning Parameters

        #endregion // Custom Functions
    }
}
