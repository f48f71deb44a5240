/*
 * Adds pulse frequency and duty cycle per recipe and per step, addressed by byte indices, to
 * IEditRecipeDualPulsingFinalOutput. Getters return Int32 values by ref.
 */
using System;
using System.Windows.Forms;

namespace VFP.Forms.Configuration.Recipe
{
    public interface IEditRecipeDualPulsingFinalOutputFreqDuty : IEditRecipeDualPulsingFinalOutput
    {
        int SetRecipeStepPulseFrequency(byte recipe, byte step, Int32 frequency);
        int GetRecipeStepPulseFrequency(byte recipe, byte step, ref Int32 frequency);
        int SetRecipeStepPulseDutyCycle(byte recipe, byte step, int dutyCycle);
        int GetRecipeStepPulseDutyCycle(byte recipe, byte step, ref Int32 dutyCycle);
    }
}
