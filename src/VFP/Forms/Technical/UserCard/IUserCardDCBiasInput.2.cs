using System.Windows.Forms.DataVisualization.Charting;
using VFP.Tools;

namespace VFP.Forms.Technical.UserCard
{
    /// <summary>
    /// Interface representing the User Card
    /// </summary>
    public interface IUserCardDCBiasInput : IUserCardBase
    {
    }
}
