/*
 * Declares an empty interface, which the device class lists among its contracts.
 */
using System.Windows.Forms;

namespace VFP.Forms.EasyButton
{
    interface IEasyButton
    {

    }
}
