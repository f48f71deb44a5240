using VFP.Devices;
using System;
using System.Collections.Generic;

namespace VFP.Forms.Technical.DMA
{
    /// <summary>
    /// Same tuple layout as the DLP editor; state picks the pulse level.
    /// </summary>
    public interface IRegisterEditor32BitMLP
    {
        /// <summary>
        /// Gets a map of address (offset) and description registers.
        /// </summary>
        /// <value>
        /// The logic registers.
        /// </value>
        List<Tuple<string, uint, bool>> LogicRegisters { get; }

        /// <summary>
        /// Sets the memory address value.
        /// </summary>
        /// <param name="state">The multi-level state</param>
        /// <param name="address">The address.</param>
        /// <param name="offset">The offset.</param>
        /// <param name="value">The value.</param>
        /// <returns>The comm status</returns>
        int SetMemoryAddressValue(UInt16 state, UInt32 address, UInt16 offset, UInt32 value);

        /// <summary>
        /// Gets the memory address value.
        /// </summary>
        /// <param name="state">The multi-level state</param>
        /// <param name="address">The address.</param>
        /// <param name="offset">The offset.</param>
        /// <param name="value">The value.</param>
        /// <returns>The comm status</returns>
        int GetMemoryAddressValue(UInt16 state, UInt32 address, UInt16 offset, ref UInt32 value);
    }
}
