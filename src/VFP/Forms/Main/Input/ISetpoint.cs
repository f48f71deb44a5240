namespace VFP.Forms.Main.Input
{
	/// <summary>
	/// Has no members. A device declares support for this input by implementing it.
	/// </summary>
	public partial interface ISetpoint
	{
	}
}
