using AECommLibrary;

namespace VFP.Devices
{
	internal partial class Device_7434746_A00 : AEDevice, Forms.EEPROM.IEEPROMDigitalSignature, Forms.EEPROM.IEEPROM, Forms.ConfigFileEditor.IConfigFile,
		Forms.TuningLog.ITuningLogDualPulsing, Forms.TuningLog.ITuningLog, Forms.SweepLog.ISweepLog, Forms.ResetStatistics.IResetStatistics
	{
	}
}
