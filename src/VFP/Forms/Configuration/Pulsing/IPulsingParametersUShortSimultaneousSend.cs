namespace VFP.Forms.Configuration.Pulsing
{
    /// <summary>
    /// Has no members. A device lists it beside IPulsingParametersTenthsSimultaneousSend.
    /// </summary>
    public interface IPulsingParametersUShortSimultaneousSend
    {
    }
}
