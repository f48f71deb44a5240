namespace VFP.Forms.Main.Info
{
	/// <summary>
	/// Has no members. It works only as a tag in a device's interface list.
	/// </summary>
	public partial interface IUnitInfo
	{
	}
}
