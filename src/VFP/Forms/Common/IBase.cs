namespace VFP.Forms.Configuration
{
    /// <summary>
    /// Base of the device interfaces that configuration pages drive.
    /// </summary>
    public interface IBase
    {
    }
}

namespace VFP.Forms.Technical
{
    /// <summary>
    /// Base of the device interfaces that technical pages drive.
    /// </summary>
    public interface IBase
    {
    }
}
