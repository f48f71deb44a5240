using System.Windows.Forms;
using VFP.Lib;
using VFP.Resources;

namespace VFP.Forms.ConfigFileEditor
{
    /// <summary>
    ///  Interface representing the config file editor
    /// </summary>
    public interface IConfigFile
    {
    }
}
