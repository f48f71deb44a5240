using System.Windows.Forms;

namespace WELTANEX.Forms.BaseControls
{
    /// <summary>
    /// Plain ListBox subclass with no added behaviour.
    /// </summary>
    public class AEListBox : ListBox
    {
        public AEListBox() : base() { }
    }
}
