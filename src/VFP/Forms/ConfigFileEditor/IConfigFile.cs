using System.Windows.Forms;
using VFP.Lib;

namespace VFP.Forms.ConfigFileEditor
{
    /// <summary>
    ///  Interface representing the config file editor
    /// </summary>
    public interface IConfigFile
    {
    }
}
