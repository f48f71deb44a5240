namespace VFP.Forms.Technical.UserCard
{
    /// <summary>
    /// Interface representing the User Card
    /// </summary>
    public partial interface IUserCardSetpointInput : IUserCardBase
    {
    }
}
