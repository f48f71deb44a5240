using System;

namespace VFP.Forms.Technical.DMA
{
    /// <summary>
    /// 32-bit register access with no description list.
    /// </summary>
    public interface IZynqRegisterSection
    {
        /// <summary>
        /// Sets the memory address value.
        /// </summary>
        /// <param name="address">The address.</param>
        /// <param name="offset">The offset.</param>
        /// <param name="value">The value.</param>
        /// <returns>The comm status</returns>
        int SetMemoryAddressValue(UInt32 address, UInt16 offset, UInt32 value);

        /// <summary>
        /// Gets the memory address value.
        /// </summary>
        /// <param name="address">The address.</param>
        /// <param name="offset">The offset.</param>
        /// <param name="value">The value.</param>
        /// <returns>The comm status</returns>
        int GetMemoryAddressValue(UInt32 address, UInt16 offset, ref UInt32 value);
    }
}
