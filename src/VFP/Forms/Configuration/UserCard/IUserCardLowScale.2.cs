namespace VFP.Forms.Configuration.UserCard
{
    /// <summary>
    /// Interface representing the User Card Low Scale
    /// </summary>
    public interface IUserCardLowScale
    {
    }
}
