/*
 * Uses the same magnitude-and-angle pair as IReflectionCoefficient, but keeps one pair per state,
 * chosen by a leading Int32 state argument.
 */
using System;
using System.Windows.Forms;

namespace VFP.Forms.Configuration.ReflectionCoefficient
{
    public interface IReflectionCoefficientDualLevelPulsing
    {
        int SetReflectionCoefficient(Int32 state, float gammaMagnitude, float gammaAngle);
        int GetReflectionCoefficient(Int32 state, out float gammaMagnitude, out float currentAngle);
    }
}
