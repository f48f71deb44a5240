namespace VFP.Forms
{
    /// <summary>
    /// The button sets that AEMessageBox can show.
    /// </summary>
    public enum MessageButtons { OK, OKCancel, Cancel, AbortRetryIgnore, RetryCancel, YesNo, YesNoCancel }
}
