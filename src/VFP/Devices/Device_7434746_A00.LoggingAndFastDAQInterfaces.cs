using AECommLibrary;

namespace VFP.Devices
{
    internal partial class Device_7434746_A00 : AEDevice, Forms.Logging.ILogging, Forms.SmithChart.ISmithChart, Forms.Monitor.IMonitor, Forms.DataLogging.ICustomerInternalDataLogging,
        Forms.Statistics.IStatisticsDisplay, Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode,
        Forms.FastDAQ.IFastDAQThresholdTriggersDebug, Forms.FastDAQ.IFastDAQThresholdTriggers, Forms.FastDAQ.IFastDAQ
    {
    }
}
