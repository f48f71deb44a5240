/*
 * Memberless interface that Device_7434687_B00 lists among the many it implements.
 */
namespace VFP.Forms.Technical.UserCard
{
	public interface IInputLatchData
	{
	}
}
