/*
 * Delegate signature for handlers that receive a sender and NameChangeEventArgs.
 */
namespace VFP.Lib
{
    public delegate void NameChangeEventHandler(object sender, NameChangeEventArgs e);
}
