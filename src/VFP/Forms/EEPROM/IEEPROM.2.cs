using System.Windows.Forms;
using VFP.Tools;

namespace VFP.Forms.EEPROM
{
    /// <summary>
    /// Interface representing an Edit EEPROM form
    /// </summary>
    public interface IEEPROM
    {
    }
}
