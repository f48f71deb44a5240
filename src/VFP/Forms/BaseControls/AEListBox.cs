/*
 * ListBox subclass that adds nothing to the base control.
 */
using System.Windows.Forms;

namespace VFP.Forms.BaseControls
{
    public class AEListBox : ListBox
    {
        public AEListBox() : base() { }
    }
}
