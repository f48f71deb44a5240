using AECommLibrary;
using VFP.Forms.Monitor;

namespace VFP.Devices
{
	internal partial class Device_7434746_A00 : AEDevice, Forms.Monitor.IMonitor
	{
	}
}
