namespace VFP.Forms.Main.Input
{
	/// <summary>
	/// Has no members. A device opts into this screen by listing it among its interfaces.
	/// </summary>
	public partial interface IRegulationMode
	{
	}
}
