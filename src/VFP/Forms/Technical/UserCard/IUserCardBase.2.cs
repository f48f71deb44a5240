namespace VFP.Forms.Technical.UserCard
{
    /// <summary>
    /// Interface representing the User Card Base
    /// </summary>
    public interface IUserCardBase
    {
    }
}
