using System;

namespace VFP.Forms.Technical.DCControl
{
    /// <summary>
    /// Register-level control of the DC supply.
    /// </summary>
    public interface IDCSupplyParameters
    {
        /// <summary>
        /// Sets DC Supply ON register value.
        /// </summary>
        /// <param name="value">Value to set the register.</param>
        /// <returns>The comm status</returns>
        int SetDCSupplyOn(UInt16 value);

        /// <summary>
        /// Sets DC Supply Setpoint register value.
        /// </summary>
        /// <param name="value">Value to set the register. Setpoint value in Volts with 0.01V/bit</param>
        /// <returns>The comm status</returns>
        int SetDCSupplyVoltageSetpoint(UInt16 value);


        /// <summary>
        /// Gets the DC Supply ON register value.
        /// </summary>
        /// <param name="onOff">OnOff value from the register.</param>
        /// <returns>The comm status</returns>
        int GetDCSupplyOn(out UInt16 onOff);

        /// <summary>
        /// Gets the DC Supply Setpoint register value.
        /// </summary>
        /// <param name="value">Setpoint value from the register.</param>
        /// <returns>The comm status</returns>
        int GetDCSupplyVoltageSetpoint(out UInt16 value);

        /// <summary>
        /// Gets the DC Supply status.
        /// </summary>
        /// <param name="status">Status value from the register.</param>
        /// <returns>The comm status</returns>
        int GetDCSupplyStatus(out UInt16 status);

        /// <summary>
        /// Clears the DC Supply faults.
        /// </summary>
        /// <returns>The comm status</returns>
        int ClearDCSupplyFaults();

    }
}
