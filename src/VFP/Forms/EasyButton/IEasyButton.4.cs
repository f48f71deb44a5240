using VFP.Lib;
using VFP.Tools;

namespace VFP.Forms.EasyButton
{
    /// <summary>
    /// Interface representing the Easy Button feature
    /// </summary>
    public interface IEasyButton
    {
    }
}
