namespace VFP.Forms.Technical.DCSection
{
    /// <summary>
    /// Interface representing the DC Current Offset Calibration
    /// </summary>
    public interface IDCCurrentOffsetCalibration
    {
    }
}
