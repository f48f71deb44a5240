/*
 * Delegate signature for handlers that receive a sender and FileEventArgs.
 */
namespace VFP.Lib
{
    public delegate void FileEventHandler(object sender, FileEventArgs e);
}
