/*
 * Provides low-level test calls: output on and off, setpoint, fixed frequency, and DAC values per
 * device and channel. It also reads SPI DC section ADC1 bytes, actual frequency, forward power and
 * EEPROM blocks, and sets loop control mode.
 */
using System;
using System.Windows.Forms;

namespace VFP.Forms.Configuration.Test
{
    public interface IHealthTest
    {
        VFP.Devices.EnabledFeatures Features { get; }

        int On();
        int Off();

        int SetSetpoint(ushort setpoint);
        int SetFixedFrequency(UInt32 freq);
        int SetDACState(Byte device, Byte channel, ushort value);
        /// <summary>
        /// Because value is passed by ref, the caller must initialise it before the call.
        /// </summary>
        int GetDACState(Byte device, Byte channel, ref ushort value);
        int GetSPIDCSectionADC1Data(ref Byte[] data);
        int GetActualFrequency(out UInt32 freq);
        int GetForwardPower(out UInt32 power);
        int SetLoopControlMode(Byte mode);
        int GetEEPROM(byte moduleID, Byte blockOffset, ref Byte[] data);
    }
}
