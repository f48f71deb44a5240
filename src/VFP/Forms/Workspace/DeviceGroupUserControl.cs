using System.Windows.Forms;

namespace VFP.Forms.Workspace
{
    /// <summary>
    /// Control that shows the devices of one workspace group. WorkspaceForm2 keeps these by group
    /// name.
    /// </summary>
    public class DeviceGroupUserControl : UserControl
    {
    }
}
