/*
 * Contract for objects that parse WorkspaceDynamicSettings and expose a Settings value.
 */
namespace VFP.Workspace
{
    public interface IWorkspaceDynamicSettingsObject
    {
        void ParseWorkspaceDynamicSettings(WorkspaceDynamicSettings settings);
        WorkspaceDynamicSettings Settings { get; }
    }
}
