namespace VFP.Forms.Configuration.Pulsing
{
    /// <summary>
    /// Interface representing the pulsing parameters including the 'Simultaneous Send' parameter
    /// </summary>
    public interface IPulsingParametersTenthsSimultaneousSend : IBase
    {
        /// <summary>
        /// Sets the base frequency
        /// </summary>
        /// <param name="base_frequency">base frequency</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        int SetBaseFrequency(uint base_frequency);
        /// <summary>
        /// Sets the base power
        /// </summary>
        /// <param name="base_power">base power</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        int SetBasePower(ushort base_power);
        /// <summary>
        /// Sets the off frequency
        /// </summary>
        /// <param name="off_frequency">off frequency</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        int SetOffFrequency(uint off_frequency);
        /// <summary>
        /// Sets the off power
        /// </summary>
        /// <param name="off_power">off power</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        int SetOffPower(ushort off_power);
        /// <summary>
        /// Sets the off pulse width in ticks of 100us
        /// </summary>
        /// <param name="num_ticks">off pulse width in ticks of 100us</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        int SetOffPulseWidth(ushort num_ticks);
        /// <summary>
        /// Sets the on pulse width in ticks of 100us
        /// </summary>
        /// <param name="num_ticks">on pulse width in ticks of 100us</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        int SetOnPulseWidth(ushort num_ticks);
        /// <summary>
        /// Sets the on-to-off time
        /// </summary>
        /// <param name="on_off_time">on-to-off time</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        int SetOnOffTime(ushort on_off_time);
        /// <summary>
        /// Sets the sync signal delay time in ticks of 100us
        /// </summary>
        /// <param name="delay">sync signal delay time</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        int SetSyncSignalDelayTime(ushort delay);
        /// <summary>
        /// Sets the frequency edge ramp rate in 100kHz/s
        /// </summary>
        /// <param name="rate">frequency edge ramp rate in 100kHz/s</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        int SetFreqEdgeRampRate(ushort rate);
        /// <summary>
        /// Sets the power edge ramp rate in watts/s
        /// </summary>
        /// <param name="rate">power edge ramp rate in watts/s</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        int SetPowerEdgeRampRate(ushort rate);
        /// <summary>
        /// Sets the simultaneous send option. When set,
        /// the on frequency, on power, off frequency, and
        /// off power will be sent simultaneously with the
        /// on-off signal.
        /// </summary>
        /// <param name="send_option">send option</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        int SetSimultaneousSendOption(ushort send_option);
    }
}
