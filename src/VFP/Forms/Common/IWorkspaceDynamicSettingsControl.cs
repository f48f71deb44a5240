using VFP.Workspace;

namespace VFP.Forms.Common
{
    /// <summary>
    /// A control whose settings are saved in the workspace file under its ControlName.
    /// </summary>
    public interface IWorkspaceDynamicSettingsControl : IWorkspaceDynamicSettingsObject
    {
        /// <summary>
        /// The key the control's settings are stored under in its parent's settings.
        /// </summary>
        string ControlName { get; }
    }
}
