namespace VFP.Forms.Technical.Measurement
{
    /// <summary>
    /// Interface representing the Measurement Correction Factors
    /// </summary>
    public interface IMeasurementCorrectionFactors : VFP.Forms.Technical.IBase
    {
    }
}
