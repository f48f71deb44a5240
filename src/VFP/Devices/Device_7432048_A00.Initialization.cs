/*
 * Wires this generator into the application: the class derives from AEDevice and declares the
 * interfaces that expose its input, readout, configuration, technical, EEPROM and logging
 * features. The constructor only passes the communication objects to the base class. Feature setup
 * runs the base setup before the device-specific steps. GetEnabledFeatures turns PIN characters
 * into feature flags, and GetBoundValues reads the device limits. The three string builders query
 * the device one value at a time, treat a return of 0 as success, leave out any line whose read
 * fails, and return the lines for display.
 */
using AECommLibrary;
using System;
using System.Collections.Generic;
using VFP;
using VFP.Lib;
using VFP.Forms;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;

namespace VFP.Devices {
    internal partial class Device_7432048_A00 : AEDevice,
        // Input
        IPowerOnOff, 
        IControlMode, 
        IRegulationMode, 
        ISetpoint,
        // Readout
        Forms.Main.Readout.IPowerReadoutSingleDualPulsing,
        Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
        Forms.Main.Readout.IExternalReadbackBias,
        // Info
        IUnitInfo,
        IFenneRo,
        IProcessStatus,
        IGeneratorReadings,
        IFaultsWarningsNoClear,
        // Info Banner 1
        Forms.Main.IBasicViewStandard,
        // Configuration
        IFrequencyStep, 
        ITuningParameters,
        IGammaThreshold,
        IFrequencyStepGain,
        ITuningStep,
        IPulsingModeMinimal,
        IPulsingParametersMinusPulseArc, 
        ISyncDelaySinglePulsingMinimal,
        IPulsingOutputMinimal,
        IPowerLimits,
        ISetPointRamping,
        IArcStatusMinusCumulative,
        INetworkBasic,
        IWatchdog,
        IPINReadOnly,
        IAutoRun,
        // Configuration Panel 1
        Forms.Configuration.Frequency.IFrequencyBasic,
        // Technical
        Forms.Technical.PIN.IPINEdit,
        Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
        Forms.Technical.LEDPanel.ILEDPanelMinusCalibration,
        Forms.Technical.DCSection.IDCVoltageOffsetCalibration,
        Forms.Technical.DCSection.IDCCurrentOffsetCalibration,
        Forms.Technical.ControlLoop.ILoopOperationSendOnlyRFBiasDrive,
        Forms.Technical.ControlLoop.IDACSlider,
        Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
        Forms.Technical.SPIBusADCData.IUserCardADC,
        Forms.Technical.SPIBusADCData.IDCSectionADC2,
        Forms.Technical.SPIBusADCData.IDCSectionADC1,
        Forms.Technical.SPIBusADCData.IMeasurementOnboardADC,
        Forms.Technical.Measurement.IMeasurementData,
        Forms.Technical.Measurement.IMeasurementCorrectionFactors,
        Forms.Technical.DMA.IRegisterEditor,
        Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbient,
        Forms.Technical.Thermistor.IThermistorDeltaTemperature,
        Forms.Technical.Thermistor.IThermistorResistanceCorrection,
        Forms.Technical.UserCard.IOutputLatchData,
        Forms.Technical.UserCard.IInputLatchData,
        Forms.Technical.UserCard.IUserCardSetpointInput,
        Forms.Technical.UserCard.IUserCardDCBiasInput,
        Forms.Technical.UserCard.IForwardPowerDAC,
        Forms.Technical.UserCard.IReflectedPowerDAC,
        Forms.Technical.UserCard.IDeliveredPowerDAC,
        // EEPROM,
        Forms.EEPROM.IEEPROMDigitalSignature,
        Forms.EEPROM.IEEPROM,
        // Configuration 2
        Forms.Configuration.SerialPort.ISerialPort,
        Forms.Configuration.RTC.IRealTimeClock,
        // Logging
        Forms.Logging.ILogging,
        Forms.SmithChart.ISmithChart,
        Forms.Monitor.IMonitor,
        Forms.DataLogging.IDataLogging,
        Forms.DataLogging.IInternalLogging,
        Forms.DataLogging.ILoggingEvent,
        Forms.DataLogging.ICommunicationLogging,
        Forms.SweepLog.ISweepLog,
        Forms.TuningLog.ITuningLog,
        Forms.EasyButton.IEasyButton
    {
        // All connection state is handed to the base class; this constructor adds nothing of its
        // own.
        public Device_7432048_A00(AEBusComm _comm, Communication.CommunicationParams _commParams) :
            base(_comm, _commParams) { }

        // The base setup runs before any device-specific step, so the four device-specific steps
        // can rely on whatever the base has prepared. Moving them ahead of it would change that
        // order.
        protected override void SetupDeviceFeatures() {
            base.SetupDeviceFeatures();
            SetupConfigurationVariables();
            SetupSmithChartPlots();
            SetupMonitorVariables();
            SetupLoggingEntries();
        }

        // Each getter is handed the same scratch value, which is overwritten by every call and
        // dropped at the end. The calls are made for their own effects, not for this local.
        protected override void GetBoundValues() {
            ushort value = 0;
            GetUserPowerLimit(ref value);
            GetUserReflectedLimit(ref value);
            GetMaxExternalFeedbackValue(ref value);
        }

        // Enable features based on the PIN values, the feature enabled variables default to false
        protected override void GetEnabledFeatures() {
            // Reset comes first because this method only ever sets flags to true. Without it, a
            // flag enabled by an earlier PIN would stay on after the PIN changes.
            Features.Reset();
            // Tuning
            if (PIN[2] != '0') { Features.Tuning = true; }
            // Any non-'0' character at index 2 turns on Tuning, and '1' also turns on
            // TuningAlgorithm1, so '3' gives Tuning alone and '0' gives neither. The == checks
            // need one exact digit: PIN[5] must be '2' for DeviceNet, so '6' (DeviceNet Host
            // Control in the PIN table) does not set it.
            if(PIN[2] == '1') { Features.TuningAlgorithm1 = true; }
            // DeviceNet
            if (PIN[5] == '2') { Features.DeviceNet = true; }
            // LED
            if (PIN[7] == '1') { Features.LED = true; }
            // Pulsing
            if (PIN[14] != '0') { Features.Pulsing = true; }
            // CEX
            if (PIN[15] != '0') { Features.CEX = true;}
            // ArcManagement
            if (PIN[19] != '0') { Features.ArcManagement = true; }
            // HALO
            if (PIN[20] == '1') { Features.HALO = true; }
        }

        // Returns a list of strings that describe the device
        public override List<string> GetDeviceInfoStrings() {
            // Each getter returns 0 on success, and any other value drops that line. The list can
            // therefore be shorter than the number of items, or even empty.
            List<string> info = new List<string>();
            // Both buffers are shared across calls, so each successful read overwrites the
            // previous value before it is appended.
            string readValue = "";
            string readValue2 = "";
            // Unit Type
            if (GetPowerSupplyType(ref readValue) == 0) { info.Add("Unit Type                       = " + readValue); }
            // Unit Part NUmber
            if (GetPartNumber(ref readValue) == 0) { info.Add("Unit Part Number                = " + readValue); }
            // Unit Serial Number
            int numValue = 0;
            // The serial number is read as an int, unlike the string reads around it.
            if (GetSerialNumber(ref numValue) == 0) { info.Add($"Serial Number                   = {numValue}"); }
            // Unit Power Level
            if (GetPowerSupplySize(ref readValue) == 0) { info.Add("Unit Size                       = " + readValue); }
            // Unit DNS Name
            if (GetPowerSupplyName(ref readValue) == 0) { info.Add("Unit DNS Name                   = " + readValue); }
            // Unit Application FW PN + Rev
            if (GetMainAppFirmwareNumber(ref readValue) == 0 && GetMainAppRevisionNumber(ref readValue2) == 0) { info.Add("Main Application PN             = " + readValue + readValue2); }
            // PIN
            if (GetPINNumber(ref readValue) == 0) { info.Add("PIN     = " + readValue); }
            // Motherboard Verilog FW
            if (GetMotherboardFPGAFirmwareRevisionNumber(ref readValue) == 0)   { info.Add("Motherboard FPGA FW Rev         = " + readValue); }
            // Measurement Verilog FW
            if (GetMeasurementFPGAFirmwareRevisionNumber(ref readValue) == 0) { info.Add("Measurement FPGA FW Rev         = " + readValue); }
            // ColdFire Bootloader FW PN + Rev
            if (GetColdFireBootloaderFirmwareNumber(ref readValue) == 0 && GetColdfireBootloaderRevisionNumber(ref readValue2) == 0) {
                // The part number and revision are joined with no separator. Because of &&, the
                // revision is not read at all when the part number read fails, and this holds for
                // the Main Application line too.
                info.Add("Coldfire Bootloader PN          = " + readValue + readValue2);
            }
            return info;
        }

        // Returns a list of strings that describe the generator readings
        public override List<string> GetGeneratorReadingsStrings() {
            List<string> readings = new List<string>();
            // Starts empty, so the Length check below fails unless the ADC read replaces it with
            // at least 8 bytes.
            byte[] buffer = new byte[0];
            short tempResult = 0;
            ushort v1Result = 0; ushort v2Result = 0; ushort v3Result = 0;

            if (GetColdplateTemperature(ref tempResult) == 0) {
                // The reading comes back in tenths of a degree: a raw 253 becomes 25.3 °C.
                float temp = tempResult / 10.0f;
                readings.Add($"Coldplate Temp                  = {temp:0.0} °C");
            }

            // Outside AE mode only the coldplate temperature is returned, and every reading below
            // is skipped.
            if (AppStatus.VFP_MODE != VFPMode.AE) { return readings; }

            if (GetPowerDissipation(ref v1Result) == 0) {
                readings.Add($"Power Dissipation               = {v1Result:0.00}  W");
            }

            if (GetSPIDCSectionADC1Data(ref buffer) == 0 && buffer.Length >= 8) {
                // Both values are signed 16-bit counts scaled against a full scale of 4095: bytes
                // 0-1 are multiplied by 201.4 for voltage and bytes 4-5 by 40.8 for current. A raw
                // 2048 gives 2048 / 4095 × 201.4 ≈ 100.72 V and 2048 / 4095 × 40.8 ≈ 20.40 A.
                double voltage = BitConverter.ToInt16(buffer, 0) / 4095f * 201.4;
                readings.Add($"DC Voltage                      = {voltage:0.00}  V");
                double amps = BitConverter.ToInt16(buffer, 4) / 4095f * 40.8;
                readings.Add($"DC Current                      = {amps:0.00}  A");
            }

            // The three outputs reuse v1Result, overwriting the power dissipation value, which has
            // already been added to the list.
            if (GetACLineVoltages(ref v1Result, ref v2Result, ref v3Result) == 0) {
                readings.Add($"AC Line Ø1                      = {v1Result:0.00}  V");
                readings.Add($"AC Line Ø2                      = {v2Result:0.00}  V");
                readings.Add($"AC Line Ø3                      = {v3Result:0.00}  V");
            }

            // Items 2 and 3 use the same tenths-of-a-degree scaling but are printed with two
            // decimals, so 253 shows as 25.30.
            if(GetItemTemperature(2, ref tempResult) == 0) {
                float temp = tempResult / 10.0f;
                readings.Add($"DC Coldplate Temp               = {temp:0.00}  C");
            }
            if (GetItemTemperature(3, ref tempResult) == 0) {
                float temp = tempResult / 10.0f;
                readings.Add($"RF Coldplate Temp               = {temp:0.00}  C");
            }
            return readings;
        }

        // Returns a list of strings that describe the faults and warnings
        public override List<string> GetFaultWarningStrings() {
            // The fault and warning sections are built the same way. A nonzero return yields a
            // FAILED READ line, an empty list yields a "No ... Detected" line, and otherwise a
            // header is followed by one line per code.
            List<string> mu = new List<string>();
            List<ushort> codes = new List<ushort>();
            List<ushort> warningCodes = new List<ushort>();
            if (GetFaultCodeList(ref codes) != 0) { mu.Add("Faults: FAILED READ"); }
            else if (codes.Count == 0) { mu.Add("No faults Detected"); }
            else {
                mu.Add("Faults: ");
                foreach (ushort temp in codes) {
                    string description = "";
                    // The description lookup's return value is not checked, so a code it cannot
                    // describe still prints with an empty description, such as "(17) ".
                    GetFaultDescription(temp, ref description);
                    mu.Add($"({temp}) {description}");
                }
            }
            // This blank line always separates the faults from the warnings in the returned list.
            mu.Add("");
            if (GetWarningCodeList(ref warningCodes) != 0) { mu.Add("Warnings: FAILED READ"); }
            else if (warningCodes.Count == 0) { mu.Add("No warnings Detected"); }
            else {
                mu.Add("Warnings: ");
                foreach (ushort temp in warningCodes) {
                    string description = "";
                    GetWarningDescription(temp, ref description);
                    mu.Add($"({temp}) {description}");
                }
            }
            return mu;
        }
    }
}
