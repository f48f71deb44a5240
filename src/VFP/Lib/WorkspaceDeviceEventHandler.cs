/*
 * Delegate signature for handlers that receive a sender and WorkspaceDeviceEventArgs.
 */
namespace VFP.Lib
{
    public delegate void WorkspaceDeviceEventHandler(object sender, WorkspaceDeviceEventArgs e);
}
