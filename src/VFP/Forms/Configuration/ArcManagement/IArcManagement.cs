namespace VFP.Forms.Configuration.ArcManagement
{
    /// <summary>
    /// Has no members. Base of the arc management interfaces that IArcStatus builds on.
    /// </summary>
    public interface IArcManagement
    {
    }
}
