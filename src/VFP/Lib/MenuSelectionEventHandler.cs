/*
 * Delegate signature for handlers that receive a sender and MenuSelectionEventArgs.
 */
namespace VFP.Lib
{
    public delegate void MenuSelectionEventHandler(object sender, MenuSelectionEventArgs e);
}
