/*
 * Declares contracts under VFP.Forms.Technical: PIN editing, loop switches, DAC, ADC and
 * thermistor readings, user-card latches and DACs, register and FPGA access, fan, LED panel, DC
 * section and CEX calibration values. Members return an int status and carry values through out or
 * ref parameters. Several names match interfaces elsewhere, and parameter types tell them apart.
 */
using System;
using System.Windows.Forms;
using VFP.Lib;
using VFP.Tools;
using AECommLibrary;

namespace VFP.Forms.Technical.PIN
{
    /// <summary>
    /// UnlockRF has the same signature as IPINReadOnly.UnlockRF, so one public method serves both.
    /// enabled is passed as a UInt32, not a bool.
    /// </summary>
    interface IPINEdit
    {
        int EnablePINSecuritySetting(UInt32 enabled, String password);
        int UnlockRF(String password);
    }
}

namespace VFP.Forms.Technical.ControlLoop
{
    /// <summary>
    /// The six bytes appear in the same order in the setter and the getter.
    /// </summary>
    interface ILoopOperation
    {
        int SetLoopsOperation(byte loopCtrl, byte arc, byte shortpulse, byte pulsing, byte lowpower, byte fid);
        int GetLoopsOperation(out byte loopCtrl, out byte arc, out byte shortpulse, out byte pulsing, out byte lowpower, out byte fid);
    }
    /// <summary>
    /// The forward and reflected DAC members use Int32 here, but UInt32 with ref in
    /// IForwardPowerDAC and IReflectedPowerDAC, so they are separate overloads. An int argument
    /// selects the Int32 versions.
    /// </summary>
    interface IDACSlider
    {
        int GetForwardPowerDAC(out Int32 val);
        int SetForwardPowerDAC(Int32 val);

        int GetReflectedPowerDAC(out Int32 val);
        int SetReflectedPowerDAC(Int32 val);

        int GetFrequencyDAC(out Int32 val);
        int SetFrequencyDAC(Int32 val);

        int CalculateConvertedForwardPower(out Int32 val);
        int CalculateConvertedReflectedPower(out Int32 val);
        int CalculateConvertedFrequency(out Int32 val);
        int CalculateConvertedReflectedPowerMinimum(out Int32 val);
        int CalculateConvertedFrequencyMinimum(out Int32 val);
    }
}

namespace VFP.Forms.Technical.SPIBusADCData
{
    /// <summary>
    /// The clamp voltage travels with a percentage byte in both directions, and the phase offset
    /// correction is read-only.
    /// </summary>
    interface IMotherboardOnboardADC
    {
        int SetMainBoosterFlybackActiveClampVoltage(ushort value, byte percentageError);
        int GetMainBoosterFlybackActiveClampVoltage(out ushort value, out byte percentageError);
        int GetMainBoosterFlybackActiveClampPhaseOffsetCorrection(out Int16 val);
        int GetMainBoosterFlybackActiveClampDeactivationHysteresis(out Int16 val);
        int SetMainBoosterFlybackActiveClampDeactivationHysteresis(Int16 val);
        int GetBuckCompStatus(out byte state);
        int SetBuckCompStatus(byte state);
    }

    /// <summary>
    /// Three uint get/set pairs.
    /// </summary>
    interface IMainBoostADC
    {
        int GetBoostOvercurrent(out uint ret); //A
        int SetBoostOvercurrent(uint current); //A

        int GetBoostOvercurrentWarning(out uint ret); //W
        int SetBoostOvercurrentWarning(uint value); //W

        int GetBoostCalMax(out uint ret); //W
        int SetBoostCalMax(uint wattage); //W
    }

    /// <summary>
    /// Cal max is uint and overcurrent is float here, unlike the uint overcurrent in IMainBoostADC.
    /// </summary>
    interface IBuckADC
    {
        int GetBuckCalMax(out uint ret); //W
        int SetBuckCalMax(uint wattage); //W

        int GetBuckOvercurrent(out float ret); //A
        int SetBuckOvercurrent(float value); //A
    }

    /// <summary>
    /// A byte resistorNumber picks the resistor, and its resistance travels as a double.
    /// </summary>
    interface IBuckADC25
    {
        int SetInputVoltageDividerForVg(byte resistorNumber, double resistance);
        int GetInputVoltageDividerForVg(byte resistorNumber, out double resistance);
    }
}

namespace VFP.Forms.Technical.Measurement
{
    /// <summary>
    /// GetExternalDCBias here returns a ushort and overloads the Int16 version in
    /// IExternalReadbackBias.
    /// </summary>
    interface IMeasurementData
    {
        int GetMeasurementData(out ADCBaseIndex_t val);
        int GetApFilterFwdPower(out ushort val);
        int GetApFilterRevPower(out ushort val);
        int GetImpedanceFilterRealNumber(out Int32 val);
        int GetImpedanceFilterImaginaryNumber(out Int32 val);
        int GetPulsingFID(out ushort val);
        int GetExternalADC(out ushort val);
        int GetExternalDCBias(out ushort val);
    }

    /// <summary>
    /// When a caller omits state through this interface type, the default of 0 declared here
    /// applies, whatever defaults the implementing class declares. The power corrections require
    /// state explicitly.
    /// </summary>
    interface IMeasurementCorrectionFactors
    {
        // measured readings
        int GetMeasuredVoltageCorrection(out UInt16 val,byte getBackupFactor, uint state = 0);
        int SetMeasuredVoltageCorrection(UInt16 val, byte getBackupFactor, uint state = 0);

        int GetMeasuredCurrentCorrection(out UInt16 val, byte getBackupFactor, uint state = 0);
        int SetMeasuredCurrentCorrection(UInt16 val, byte getBackupFactor, uint state = 0);

        // power readings
        int GetForwardPowerCorrection(out byte val, uint state);
        int SetForwardPowerCorrection(byte val, uint state);

        int GetReflectedPowerCorrection(out byte val, uint state);
        int SetReflectedPowerCorrection(byte val, uint state);

        int GetDeliveredPowerCorrection(out byte val, uint state);
        int SetDeliveredPowerCorrection(byte val, uint state);

        // Regulation
        int GetCorrectionCoefficients(out UInt16 val, byte getBackupCoefficients, uint state = 0);
        int SetCorrectionCoefficients(UInt16 val, byte setBackupCoefficients, uint state = 0);
    }
}

namespace VFP.Forms.Technical.UserCard
{
    /// <summary>
    /// A single parameterless command.
    /// </summary>
    interface IUserCardBase
    {
        int SendTriggerCommandUserCard();
    }

    /// <summary>
    /// A byte index selects the latch; the getter uses ref, so the caller's value stays if nothing
    /// is written.
    /// </summary>
    interface IInputLatchData
    {
        int GetUserCardInputLatchData(byte index, ref UInt16 data);
        int SetUserCardInputLatchData(byte index, UInt16 data);
    }

    /// <summary>
    /// Read-only, with a byte index and a ref byte.
    /// </summary>
    interface IOutputLatchData
    {
        int GetUserCardOutputLatchData(byte index, ref byte data);
    }

    /// <summary>
    /// A signed Int32 pair; the getter uses ref.
    /// </summary>
    interface IUserCardSetpointInput
    {
        int GetUserCardSetpointInput(ref Int32 ret);
        int SetUserCardSetpointInput(Int32 ret);
    }

    interface IUserCardDCBiasInput
    {
        int GetUserCardDCBiasInput(ref Int32 ret);
        int SetUserCardDCBiasInput(Int32 ret);
    }

    /// <summary>
    /// The ref UInt32 getter and UInt32 setter overload the Int32 members of IDACSlider.
    /// </summary>
    interface IForwardPowerDAC
    {
        int GetForwardPowerDAC(ref UInt32 ret);
        int SetForwardPowerDAC(UInt32 ret);
    }

    interface IReflectedPowerDAC
    {
        int GetReflectedPowerDAC(ref UInt32 ret);
        int SetReflectedPowerDAC(UInt32 ret);
    }

    interface IDeliveredPowerDAC
    {
        int GetDeliveredPowerDAC(ref UInt32 ret);
        int SetDeliveredPowerDAC(UInt32 ret);
    }
}

namespace VFP.Forms.Technical.Thermistor
{
    /// <summary>
    /// One call returns four values through out.
    /// </summary>
    interface IColdplateWaterThermistor
    {
        int GetColdplateWaterThermistorAndMAUThermistorMeas(out float fluidTemp, out uint inletPressure, out uint outletPressure, out float mauPlateTemp);
    }

    interface IBoostThermistor
    {
        int GetBoostHVThermistorADCMeas(out float temp);
        int GetBoostLVThermistorADCMeas(out float temp);
    }

    /// <summary>
    /// A ushort index follows the out value.
    /// </summary>
    interface IBuckThermistor
    {
        int GetBuckThermistorMeas(out float ret, ushort index);
    }
}

namespace VFP.Forms.Technical.DMA
{
    /// <summary>
    /// A byte registerType selects the register, and the value is a UInt32 both ways.
    /// </summary>
    interface IRegisterEditor
    {
        int SendDMARegisterData(byte registerType, UInt32 value);
        int GetDMARegisterData(byte registerType, out UInt32 value);
    }

    /// <summary>
    /// Byte register and byte value in both directions.
    /// </summary>
    interface IDCSectionFPGA
    {
        int WriteDCSectionFPGA(byte reg, byte value);
        int ReadDCSectionFPGA(byte reg, out byte value);
    }
}

namespace VFP.Forms.Technical.MaskedFaults
{
    /// <summary>
    /// The flags structure is set directly and returned through out.
    /// </summary>
    interface IMaskedFaultsNV
    {
        int GetFaultsNV(out FaultFlags_t faultsFlags);
        int SetFaultsNV(FaultFlags_t faultsFlags);
    }
}

namespace VFP.Forms.Technical.PerformanceMonitor
{
    interface IPerformanceMonitorStatistics
    {
        int GetPerformanceMonitorStatistics(out ChargeIntegrators_t charge);
    }
}

namespace VFP.Forms.Technical.Fan
{
    /// <summary>
    /// The FanOperation_t structure is set directly and returned through out.
    /// </summary>
    interface IFanOperation4
    {
        int SetFanProfileAndLoopControl(FanOperation_t s);
        int GetFanProfileAndLoopControl(out FanOperation_t ret);
    }

    interface IFanSpeed4SingleCommand
    {
        int SetFanSpeed(FanSpeed_t speed);
        int GetFanSpeed(out FanSpeed_t speed);
    }

    interface IFanAirFlow
    {
        int GetFanAirFlowValue(out float val);
    }
}

namespace VFP.Forms.Technical.LEDPanel
{
    /// <summary>
    /// SetTextStatic takes the length separately from the array; the signature does not tie the two
    /// together.
    /// </summary>
    interface ILEDPanel
    {
        int SetIcon(byte iconId, byte state);
        int SetDigit(byte position, byte character);
        int SetTextStatic(byte length, byte[] ArrayOfValues);
    }
}

namespace VFP.Forms.Technical.DCSection
{
    /// <summary>
    /// A ushort id selects the phase for each double reading.
    /// </summary>
    interface IACLine3Phase
    {
        int GetACLinePhaseVoltage(ushort id, out double value);
        int GetACLinePhaseCurrent(ushort id, out double value);
        int GetACLinePhaseApparentPower(ushort id, out double value);
    }

    /// <summary>
    /// The ushort threshold pairs have the same shape as the DC overvoltage members of
    /// IADCSubsystem, under different names.
    /// </summary>
    interface IDCVoltageCurrent
    {
        int GetDCPrimaryOvervoltageThresholds(out ushort low, out ushort high);
        int SetDCPrimaryOvervoltageThresholds(ushort low, ushort high);

        int GetDCSecondaryOvervoltageThresholds(out ushort low, out ushort high);
        int SetDCSecondaryOvervoltageThresholds(ushort low, ushort high);

        int GetDCOvercurrentLimit(out ushort value);
        int SetDCOvercurrentLimit(ushort value);
    }

    /// <summary>
    /// The ushort index follows the value in both members.
    /// </summary>
    interface IBuckLEM
    {
        int GetLEMControlCoefficients(out ushort val, ushort index);
        int SetLEMControlCoefficients(ushort val, ushort index);
    }
}

namespace VFP.Forms.Technical.CEX
{
    /// <summary>
    /// A byte state selects which float calibration value is read or written.
    /// </summary>
    interface IPhaseOffsetCalibration
    {
        int GetPhaseOffsetCalValue(byte state, out float value);
        int SetPhaseOffsetCalValue(byte state, float value);
    }

    /// <summary>
    /// SetDefaultValue takes only the state byte.
    /// </summary>
    interface IOutputAmplitudeScaleFactor
    {
        int GetOutputAmplitudeScaleFactorValue(byte state, out float value);
        int SetOutputAmplitudeScaleFactorValue(byte state, float value);
        int SetDefaultValue(byte state);
    }

    /// <summary>
    /// A float get/set pair selected by a byte state.
    /// </summary>
    interface IOutputPhaseCalibrationValue
    {
        int GetOutputPhaseCalibrationValue(byte state, out float value);
        int SetOutputPhaseCalibrationValue(byte state, float value);
    }
}
