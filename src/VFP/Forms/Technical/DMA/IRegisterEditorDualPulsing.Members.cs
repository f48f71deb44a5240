using VFP.Devices;
using System;
using System.Collections.Generic;

namespace VFP.Forms.Technical.DMA
{
    /// <summary>
    /// 16-bit values; state picks the pulse state.
    /// </summary>
    public interface IRegisterEditorDualPulsing
    {
        /// <summary>
        /// Gets a map of address (offset) and description registers.
        /// </summary>
        /// <value>
        /// The logic registers.
        /// </value>
        Map<UInt32, string> LogicRegisters { get; }

        /// <summary>
        /// Sets the memory address value.
        /// </summary>
        /// <param name="state">The state.</param>
        /// <param name="address">The address.</param>
        /// <param name="offset">The offset.</param>
        /// <param name="value">The value.</param>
        /// <returns>The comm status</returns>
        int SetMemoryAddressValue(UInt16 state, UInt32 address, UInt16 offset, UInt16 value);

        /// <summary>
        /// Gets the memory address value.
        /// </summary>
        /// <param name="state">The state.</param>
        /// <param name="address">The address.</param>
        /// <param name="offset">The offset.</param>
        /// <param name="value">The value.</param>
        /// <returns>The comm status</returns>
        int GetMemoryAddressValue(UInt16 state, UInt32 address, UInt16 offset, ref UInt16 value);
    }
}
