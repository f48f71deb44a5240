/*
 * Same eight-factor set/get as IMeasurementCorrectionFactors, plus a CorrectionMatrices list
 * pairing a byte with a string; that byte type matches the matrix argument of both methods.
 */
using System;
using System.Collections.Generic;

namespace VFP.Forms.Technical.Measurement
{
    public interface IMeasurementCorrectionFactorsDynamic
    {
        List<Tuple<byte, string>> CorrectionMatrices { get; }
        int SetMeasurementCorrectionFactors(byte destination, byte matrix, short realK11, short realK12, short realK21, short realK22, short reacK11, short reacK12, short reacK21, short reacK22);
        int GetMeasurementCorrectionFactors(byte destination, byte matrix, ref short realK11, ref short realK12, ref short realK21, ref short realK22, ref short reacK11, ref short reacK12, ref short reacK21, ref short reacK22);
    }
}
