/*
 * Gets or sets a short resistance correction for a thermistor at a source or destination.
 * Thermistors pairs ushort values, the Thermistor argument's type, with strings.
 */
using System;
using System.Collections.Generic;

namespace VFP.Forms.Technical.Thermistor
{
    public interface IThermistorResistanceCorrection
    {
        List<Tuple<ushort, string>> Thermistors { get; }
        int GetThermistorResistanceCorrection(ushort Source, ushort Thermistor, ref short ResistanceCorrection);
        int SetThermistorResistanceCorrection(ushort Destination, ushort Thermistor, short ResistanceCorrection);
    }
}
