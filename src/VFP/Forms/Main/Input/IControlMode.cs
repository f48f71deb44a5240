namespace VFP.Forms.Main.Input
{
	/// <summary>
	/// This part declares no members. It works only as a tag in a device's interface list.
	/// </summary>
	public partial interface IControlMode
	{
	}
}
