using AECommLibrary;
using VFP.Forms.Statistics;

namespace VFP.Devices
{
	internal partial class Device_7434746_A00 : AEDevice, Forms.EasyButton.IEasyButtonConfigFile, Forms.EasyButton.IEasyButton, Forms.AutoRun.IAutoRunDualPulsing, Forms.AutoRun.IAutoRun,
		Forms.DataLogging.IInternalLoggingWithStatus, Forms.DataLogging.IInternalLogging, Forms.FastDAQ.IFastDAQThresholdTriggersDebug,
		Forms.Statistics.IStatisticsDisplay, Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode
	{
	}
}
