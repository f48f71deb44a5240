/*
 * Sets and reads a reflection coefficient as a float magnitude and angle, both passed in one call.
 */
using System.Windows.Forms;

namespace VFP.Forms.Configuration.ReflectionCoefficient
{
    public interface IReflectionCoefficient
    {
        int SetReflectionCoefficient(float gammaMagnitude, float gammaAngle);
        int GetReflectionCoefficient(out float gammaMagnitude, out float currentAngle);
    }
}
