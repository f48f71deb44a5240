namespace VFP.Forms.Logging
{
    /// <summary>
    /// Interface representing the Logging Editor
    /// </summary>
    public interface ILogging
    {
    }
}
