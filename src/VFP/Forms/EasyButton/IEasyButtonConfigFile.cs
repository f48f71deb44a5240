namespace VFP.Forms.EasyButton
{
    /// <summary>
    /// Interface representing a form for Easy Button Operation using a configuration file
    /// </summary>
    public interface IEasyButtonConfigFile
    {
    }
}
