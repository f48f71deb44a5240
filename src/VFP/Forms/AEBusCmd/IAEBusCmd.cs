using AECommLibrary;

namespace VFP.Forms.AEBusCmd
{
    /// <summary>
    /// Interface representing the AE Bus Command window: typed commands go straight to the
    /// device's communication object.
    /// </summary>
    public interface IAEBusCmd
    {
        AEBusComm Comm { get; }
    }
}
