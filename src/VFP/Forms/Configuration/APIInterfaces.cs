/*
 * Declares the recipe-editing contracts and a pulse-state-count contract that configuration forms
 * code against, so one form can work with any device type that implements them. IEditRecipe is the
 * base, and each derived interface adds members: per-state overloads for dual pulsing, a
 * recipe-wide final output state, or per-step frequency ramping. Every method returns an int, and
 * each getter hands its value back through a ref parameter, so callers must assign the variable
 * before the call.
 */
using VFP.Devices;


namespace VFP.Forms.Configuration
{
    #region Recipe Interfaces
    /// <summary>
    /// Recipes and steps are addressed by byte, so only indices 0 to 255 can be reached, while step
    /// counts, iteration counts and every step field are passed as int.
    /// </summary>
    public interface IEditRecipe
    {
        int GetActiveRecipe(ref byte recipe);

        int GetRecipeNumSteps(byte recipe, ref int steps);
        int GetRecipeNumIterations(byte recipe, ref int iterations);

        int SetRecipeNumSteps(byte recipe, int steps);
        int SetRecipeNumIterations(byte recipe, int iterations);

        int GetRecipeStepType(byte recipe, byte step, ref int stepType);
        int GetRecipeStepDuration(byte recipe, byte step, ref int duration);
        int GetRecipeStepSetpoint(byte recipe, byte step, ref int setpoint);
        int GetRecipeStepRampMode(byte recipe, byte step, ref int rampMode);
        int GetRecipeStepRampRate(byte recipe, byte step, ref int rampRate);
        int GetRecipeStepFreqMode(byte recipe, byte step, ref int freqMode);
        int GetRecipeStepFrequency(byte recipe, byte step, ref int frequency);

        int SetRecipeStepType(byte recipe, byte step, int stepType);
        int SetRecipeStepDuration(byte recipe, byte step, int duration);
        int SetRecipeStepSetpoint(byte recipe, byte step, int setpoint);
        int SetRecipeStepRampMode(byte recipe, byte step, int rampMode);
        int SetRecipeStepRampRate(byte recipe, byte step, int rampRate);
        int SetRecipeStepFreqMode(byte recipe, byte step, int freqMode);
        int SetRecipeStepFrequency(byte recipe, byte step, int frequency);
    }

    /// <summary>
    /// Each member overloads a base getter or setter with an extra int state argument; the
    /// stateless versions inherited from IEditRecipe stay callable, so implementers must provide
    /// both.
    /// </summary>
    public interface IEditRecipeDualPulsing : IEditRecipe
    {
        int GetRecipeStepSetpoint(byte recipe, byte step, int state, ref int setpoint);
        int GetRecipeStepRampMode(byte recipe, byte step, int state, ref int rampMode);
        int GetRecipeStepRampRate(byte recipe, byte step, int state, ref int rampRate);
        int GetRecipeStepFreqMode(byte recipe, byte step, int state, ref int freqMode);
        int GetRecipeStepFrequency(byte recipe, byte step, int state, ref int frequency);

        int SetRecipeStepSetpoint(byte recipe, byte step, int state, int setpoint);
        int SetRecipeStepRampMode(byte recipe, byte step, int state, int rampMode);
        int SetRecipeStepRampRate(byte recipe, byte step, int state, int rampRate);
        int SetRecipeStepFreqMode(byte recipe, byte step, int state, int freqMode);
        int SetRecipeStepFrequency(byte recipe, byte step, int state, int frequency);
    }

    public interface IEditRecipeFinalOutput : IEditRecipe
    {
        int SetRecipeFinalOutputState(byte recipe, int outputState);
        int GetRecipeFinalOutputState(byte recipe, ref int outputState);
    }

    /// <summary>
    /// Declares the same final output pair as IEditRecipeFinalOutput without inheriting it, so a
    /// reference of one type cannot be used where the other is expected.
    /// </summary>
    public interface IEditRecipeDualPulsingFinalOutput : IEditRecipeDualPulsing
    {
        int SetRecipeFinalOutputState(byte recipe, int outputState);
        int GetRecipeFinalOutputState(byte recipe, ref int outputState);
    }

    /// <summary>
    /// The frequency ramp mode and rate are separate members from the step ramp mode and rate
    /// declared in IEditRecipe.
    /// </summary>
    public interface IEditRecipeFinalOutputFrequencyRamping : IEditRecipeFinalOutput
    {
        int SetRecipeStepFrequencyRampMode(byte recipe, byte step, int mode);
        int GetRecipeStepFrequencyRampMode(byte recipe, byte step, ref int mode);

        int SetRecipeStepFrequencyRampRate(byte recipe, byte step, int rate);
        int GetRecipeStepFrequencyRampRate(byte recipe, byte step, ref int rate);
    }
    #endregion

    #region MLP Device Interface
    public interface IMLPDevice
    {
        /// <summary>
        /// Read-only here; the PulseStateCountChanged event is how this interface tells a listener
        /// that the count has changed.
        /// </summary>
        ushort PulseStateCount
        {
            get;
        }
        
        event System.EventHandler PulseStateCountChanged;
    }
    #endregion
}
