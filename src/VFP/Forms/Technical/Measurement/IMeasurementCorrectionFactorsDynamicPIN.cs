/*
 * Like IMeasurementCorrectionFactorsDynamic, but set and get both take an extra ushort pinSelect
 * after the matrix byte, so factors are addressed by destination, matrix and pinSelect together;
 * reads come back through eight ref shorts.
 */
using System;
using System.Collections.Generic;

namespace VFP.Forms.Technical.Measurement
{
    public interface IMeasurementCorrectionFactorsDynamicPIN
    {
        List<Tuple<byte, string>> CorrectionMatrices { get; }
        int SetMeasurementCorrectionFactors(byte destination, byte matrix, ushort pinSelect, short realK11, short realK12, short realK21, short realK22, short reacK11, short reacK12, short reacK21, short reacK22);
        int GetMeasurementCorrectionFactors(byte destination, byte matrix, ushort pinSelect, ref short realK11, ref short realK12, ref short realK21, ref short realK22, ref short reacK11, ref short reacK12, ref short reacK21, ref short reacK22);
    }
}
