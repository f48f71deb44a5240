/*
 * Workspace connection states; NotConnected comes first, so it is the default value.
 */
namespace VFP.Workspace
{
    public enum ConnectionStatus { NotConnected, Connected, Disconnected, Resetting, ConnectionFailed, SetupFailed, CommunicationLost }
}
