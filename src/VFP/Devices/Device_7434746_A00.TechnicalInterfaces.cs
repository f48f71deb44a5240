using AECommLibrary;

namespace VFP.Devices
{
	internal partial class Device_7434746_A00 : AEDevice, Forms.Technical.PIN.IPINEdit, Forms.Technical.PIN.IExtendedPINEdit,
		Forms.Technical.ControlLoop.ILoopOperationRFBiasSecondary, Forms.Technical.ControlLoop.ILoopOperationRFBiasDrive, Forms.Technical.ControlLoop.IDACSlider, Forms.Technical.SPIBusADCData.IMotherboardOnboardADC, Forms.Technical.SPIBusADCData.IUserCardADC,
		Forms.Technical.SPIBusADCData.IDCSectionADC2, Forms.Technical.SPIBusADCData.IDCSectionADC1, Forms.Technical.SPIBusADCData.IRFCBoardADCControl,
		Forms.Technical.Measurement.IMeasurementData, Forms.Technical.Measurement.IMeasurementCorrectionFactors,
		Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState, Forms.Technical.MaskedFaults.IMaskedFaultsNV, Forms.Technical.DMA.IRegisterEditorDualPulsing,
		Forms.Technical.UserCard.IUserCardBase, Forms.Technical.UserCard.IUserCardSetpointInput, Forms.Technical.UserCard.IUserCardDCBiasInput, Forms.Technical.UserCard.IForwardPowerDAC,
		Forms.Technical.UserCard.IReflectedPowerDAC, Forms.Technical.UserCard.IDeliveredPowerDAC, Forms.Technical.UserCard.IOutputLatchData, Forms.Technical.UserCard.IInputLatchData,
		Forms.Technical.Thermistor.IThermistorResistanceCorrection, Forms.Technical.Thermistor.IThermistorDeltaTemperature,
		Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientCombinerDualInverter, Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientCombiner, Forms.Technical.Thermistor.IAirFlowCFM,
		Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics, Forms.Technical.Fan.IFanSpeed4SingleCommand,
		Forms.Technical.Fan.IFanOperation4, Forms.Technical.LEDPanel.ILEDPanel, Forms.Technical.DCSection.IDCVoltageOffsetCalibration,
		Forms.Technical.DCSection.IDCCurrentOffsetCalibration,
		Forms.Technical.CEX.IPhaseOffsetCalibration, Forms.Technical.CEX.IOutputAmplitudeScaleFactor, Forms.Technical.CEX.IOutputPhaseCalibrationValue,
		Forms.Technical.Pulsing.IMeasurementDelayTimeDualPulsing
	{
	}
}
