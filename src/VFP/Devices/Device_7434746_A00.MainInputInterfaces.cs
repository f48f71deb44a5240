using AECommLibrary;
using VFP.Forms.Main.Input;

namespace VFP.Devices
{
	internal partial class Device_7434746_A00 : AEDevice, IPowerOnOff, IControlMode, ISetpointDualLevelPulsing, ISetpoint, IRegulationModeMultiLevelPulsing, IRegulationMode
	{
	}
}
