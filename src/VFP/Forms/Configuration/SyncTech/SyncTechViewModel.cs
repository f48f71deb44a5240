/*
 * Declares a SyncTech view-model class with parameterless send and read methods.
 */
namespace VFP.Forms.Configuration.SyncTech
{
	public class SyncTechViewModel
	{
		public void SendNewValues()
		{
		}
		public void ReadValues()
		{
		}
	}
}
