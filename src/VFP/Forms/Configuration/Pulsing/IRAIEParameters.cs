/*
 * Sets and reads five floats in one call each, in a fixed positional order: gamma, theta,
 * proportional, integral, derivative.
 */
using System.Windows.Forms;

namespace VFP.Forms.Configuration.Pulsing
{
    public interface IRAIEParameters
    {
        int SetRAIEParameters(float gamma, float theta, float proportional, float integral, float derivative);
        int GetRAIEParameters(out float gamma, out float theta, out float proportional, out float integral, out float derivative);
    }
}
