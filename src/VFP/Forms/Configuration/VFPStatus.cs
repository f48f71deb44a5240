namespace VFP.Hal
{
    /// <summary>
    /// Status that the device calls return; the pages compare results with (int)SUCCESS.
    /// </summary>
    public enum VFPStatus
    {
        SUCCESS = 0
    }
}
