/*
 * Builds and sends device commands for the generator: each method fills an AEBusCmdData with a
 * command code and a fixed sequence of fields, passes it to Comm.Execute, and returns that call's
 * int status unchanged. Most setters share the FREQUENCY_STEPPING command and pick the parameter
 * with a SubCommand value from FrequencySteppingConfiguration, so only the payload after it
 * differs. WriteEEPROM is the one method that sends several commands in a row: it writes the data,
 * reads a key block and a signature region, runs AEUtility.SignTab, then writes 16 signature bytes
 * back, stopping at the first nonzero status. No state is kept between calls apart from the shared
 * Comm object and the command constants.
 */
using AECommLibrary;
using System;
using System.IO;
using System.Windows.Forms;
using VFP.Forms;
using VFP.Forms.AutoRun;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.ControlLoopGain;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.FastDAQ;
using VFP.Forms.Logging;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Monitor;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.TuningLog;
using VFP.Lib;

namespace VFP.Devices
{
    internal partial class Device_7436016_A00 : AEDevice,
                                            IPowerOnOff, IControlMode,                                              // Basic Input
                                            IRegulationModeMultiLevelPulsing, IRegulationMode,
                                            ISetpointDualLevelPulsing, ISetpoint,                                   // Setpoint
                                            IPowerReadoutSingleDualPulsing, IFrequencyReadoutSingleDualPulsing,     // Basic Readout
                                            IExternalReadbackBias,
                                            IUnitInfo, IFenneRo, IProcessStatus,                               // Basic Data && Info
                                            IGeneratorReadings, IFaultsWarnings,
                                            IBasicViewDualPulsing, IBasicViewStandard,                              // Basic Screen
                                            IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
                                            IFrequencyBasicAndMemoryModeMultiLevelPulsing,
                                            IFrequencyBasicMultiLevelPulsing, IFrequencyBasic,                      // Frequency
                                            ITuningParametersDualLevelDecoupledMinMaxPulsing,
                                            IGammaThresholdModeMultiLevelPulsing, IGammaThresholdMultiLevelPulsing,
                                            IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep,
                                            IFrequencyStepGain, ISweepAutoFrequency, IFrequencySkip,
                                            IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing,
                                            IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing,
                                            IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
                                            IConfigurableIgnitionMultiLevelPulsing,
                                            IFrequencyTuningMaxTimeMLP,
                                            IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition,
                                            ITuningDelayEvent,
                                            IModelBasedMultiLevelPulsingSecondState, IModelBasedMultiLevelPulsing,
                                            IModelBasedMultiLevelPulsingAE,
                                            IPulsingMode, IPulsingParametersTenthsSimultaneousSend,             // Pulsing
                                            ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput,
                                            IPulsingRamp, IPulseMeasurementDelays,
                                            ISweepParametersMultiLevelPulsing, IPulsingCapabilities,
                                            IPulseWarningFaultStatus,
                                            IMeasuredPulsingParametersOutputDelaysFormat2,
                                            IMeasuredPulsingParameters, IPulseWarningErrorThreshold,
                                            IPowerEdgeRampingDualPulsingOffState,
                                            IFrequencyEdgeRampingDualPulsing,
                                            IPowerLimitsCorrectionCoeff, IPowerLimits,                          // Limits
                                            ISetPointRampingMultiLevelPulsing, IRampingMemoryMode,              // Setpoint Ramping
                                            IArcConfigurationReflectedPowerThreshold, IArcConfiguration,        // Arc Management
                                            IArcStatus,
                                            ISerialPort,                                                        // Serial Port
                                            INetwork,                                                           // Network
                                            IDeviceConfig,                                                      // Config File
                                            IEditRecipeDualPulsingFinalOutputFreqDutyDefault,
                                            IEditRecipeDualPulsingFinalOutputFreqDuty,
                                            IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing, IEditRecipe,
                                            IRecipeOperation,                                                   // Recipe
                                            IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration, // User Card
                                            ICexControl,                                                        // CEX Control
                                            IRealTimeClock,                                                     // Real Time Clock
                                            IReflectedPowerTimer,                                               // Reflected Power
                                            IAutoStabilityExtended, IAutoStability,                             // Auto Stability
                                            IDualPulsingParamConsolidated,                                      // Dual Pulsing
                                            IWatchdog,                                                          // Watchdog                                      
                                            IIMDControl,                                                        // IMD
                                            IPINReadOnly, IPINEdit, ITemporaryPINEdit, IExtendedTemporaryPINEdit,
                                            IExtendedPINEdit,
                                            IExtendedPINReadOnly,               
                                            IPerformanceMonitorStatistics,                                      // Performance Monitor Statistics
                                            IFanOperation4, IFanSpeed4SingleCommand,                            // Fan Operation
                                            IFanSmokeDetector2,                                                 // Fan Smoke Detector
                                            ILEDPanel,                                                          // LED Panel
                                            IACLine3Phase,                                                      // 3 Phase AC Line
                                            IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration,           // DC Section Calibration Offset
                                            IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor,               // CEX Calibration Offset
                                            IOutputPhaseCalibrationValue,                                       // CEX Calibration Offset            
                                            ILoopOperationRFBiasSecondary, ILoopOperationRFBiasDrive,
                                            IDACSlider,
                                            IMotherboardOnboardADC, IUserCardADC,                               // SPI Bus Access
                                            IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl,
                                            IMeasurementData,                                                   // Measurement
                                            IMeasurementCorrectionFactors,                                      // Measurement Correction Factor
                                            IMaskedFaultsNVSetState, IMaskedFaultsNV,                           // Masked Faults
                                            IRegisterEditor32BitDLP, IZynqRegisterSection,                      // Zynq
                                            IControlLoopGainZenteno,                                              // Control Loop Gain
                                            IThermistorDCRFColdplateHeatedAmbientCombinerDualInverter,          // Thermistor
                                            IThermistorDCRFColdplateHeatedAmbientCombiner,
                                            IAirFlowCFM, IThermistorDeltaTemperature,
                                            IThermistorResistanceCorrection,
                                            IUserCardBase, IOutputLatchData, IInputLatchData,                   // User Card
                                            IUserCardSetpointInputUnsignedGain,
                                            IUserCardDCBiasInputUnsignedGain,
                                            IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC,
                                            // EEPROM
                                            IEEPROMDigitalSignature, IEEPROM,
                                            // Logging
                                            ILogging,
                                            // SmithChart
                                            ISmithChart,
                                            // Statistics
                                            IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode,
                                            // Monitor
                                            IMonitor,
                                            // Data Logging
                                            IDataLogging, IInternalLoggingWithStatus, IInternalLogging,
                                            ILoggingEvent, ICommunicationLogging, ICustomerInternalDataLogging,
                                            // Sweep Log
                                            ISweepLogWithPSync, ISweepLog,
                                            // Tuning Log
                                            ITuningLogDualPulsing, ITuningLog,
                                            // Fast DAQ
                                            IFastDAQThresholdTriggersDebug, IFastDAQThresholdTriggers, IFastDAQ,
                                            // Reset Statistics
                                            IResetStatistics,
                                            // Auto Run
                                            IAutoRun,
                                            // Config File Tab Page - editor
                                            IConfigFile,
                                            // Easy Button Tab Page
                                            IEasyButtonConfigFile, IEasyButton
    {
        #region public methods
        // Writes up to 248 bytes to an EEPROM block and then re-signs it. Its five steps run
        // strictly in order, and the first nonzero status from Comm.Execute or AEUtility.SignTab
        // is returned at once. The data write is the first command, so a later failure returns
        // after the data has already been sent and before the signature is rewritten; nothing in
        // this method undoes the first write.
        public virtual int WriteEEPROM(byte moduleID, byte blockOffset, byte address, bool writeCalibrated, byte digitalSignatureAddr, byte[] data)
        {
            // The data field on the wire is a fixed 248 bytes, so longer input is refused with -1
            // before anything is sent. A null array throws NullReferenceException here.
            if (data.Length > 248)
                return -1;

            // The first command is the address, the length, the data, then zero filler so the
            // field is always 248 long. For example, 10 data bytes are followed by 238 filler
            // bytes.
            AEBusCmdData busCmdData = new AEBusCmdData(EEPROM);
            busCmdData.WriteByte(address);
            busCmdData.WriteByte((byte)data.Length);
            busCmdData.WriteByteArray(data);

            busCmdData.WriteZeroFiller(248 - data.Length);

            // This trailer after the fixed field names the module and block. writeCalibrated is
            // written as a bool in this position, while the signature write below sends 0x00 here.
            busCmdData.WriteByte(moduleID);
            busCmdData.WriteByte(blockOffset);
            busCmdData.WriteBool(writeCalibrated);
            busCmdData.WriteByte(0x03);
            busCmdData.WriteByte(0x00);

            // Stops before any read if the data write fails.
            int ret = Comm.Execute(busCmdData, true);
            if (ret != 0)
                return ret;

            // Reads block 3. Only the first 6 bytes of its reply are kept, as the key block passed
            // to SignTab.
            busCmdData = new AEBusCmdData(READ_EEPROM_BLOCK);
            busCmdData.WriteByte(3);

            ret = Comm.Execute(busCmdData, true);
            if (ret != 0)
                return ret;

            // Array.Copy throws if the reply holds fewer than 6 bytes.
            byte[] keyBlock = new byte[6];
            Array.Copy(busCmdData.ReceivedData, keyBlock, 6);

            // Reads the signature region for the same module and block, using the same block
            // number 3 as the key read. This reply buffer is the one handed to SignTab and then
            // read for the signature.
            busCmdData = new AEBusCmdData(READ_EEPROM_DIGITAL_SIGNATURE);
            busCmdData.WriteByte(moduleID);
            busCmdData.WriteByte(blockOffset);
            busCmdData.WriteByte(3);

            ret = Comm.Execute(busCmdData, true);
            if (ret != 0)
                return ret;

            // Bytes 2 and 3 of the reply are read as an unsigned 16-bit length in the machine's
            // byte order, which is little-endian on usual Windows hardware, and passed to SignTab
            // as its length argument.
            ushort dataLength = BitConverter.ToUInt16(busCmdData.ReceivedData, 2);

            // SignTab receives the whole reply buffer, the signature offset, the key block, a
            // start of 4 and the length just read. A nonzero return ends the method before the
            // signature write.
            ret = AEUtility.SignTab(busCmdData.ReceivedData, digitalSignatureAddr, keyBlock, 4, dataLength);
            if (ret != 0)
                return ret;

            // The 16 bytes at digitalSignatureAddr in the reply buffer, as they stand after
            // SignTab, become the signature that is written back. The offset plus 16 must fall
            // inside the reply, or Array.Copy throws.
            byte[] digitalSignature = new byte[16];
            Array.Copy(busCmdData.ReceivedData, digitalSignatureAddr, digitalSignature, 0, 16);

            // The second EEPROM write uses the same layout as the first, with a 16-byte payload
            // and 232 filler bytes to keep the 248-byte field.
            busCmdData = new AEBusCmdData(EEPROM);
            busCmdData.WriteByte(digitalSignatureAddr);
            busCmdData.WriteByte(16);
            busCmdData.WriteByteArray(digitalSignature);

            busCmdData.WriteZeroFiller(248 - 16);

            busCmdData.WriteByte(moduleID);
            busCmdData.WriteByte(blockOffset);
            busCmdData.WriteByte(0x00);
            busCmdData.WriteByte(0x03);
            busCmdData.WriteByte(0x00);

            // The status of this last write is the method's result.
            ret = Comm.Execute(busCmdData, true);
            return ret;
        }

        // Sends a single-byte payload. The mode value is passed through as given.
        public virtual int SetLoopControlMode(byte mode)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(CONTROL_LOOP_MODE);
            busCmdData.WriteByte(mode);

            return Comm.Execute(busCmdData, true);
        }

        // Sends the frequency with no format prefix. SetPulseFrequencyTenths sends the same
        // command code with a leading byte of 1 in front of the value.
        public virtual int SetPulseFrequency(uint freq)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(PULSING_FREQUENCY);
            busCmdData.WriteUInt(freq);

            return Comm.Execute(busCmdData, true);
        }

        // With the tenths prefix, 10.5 Hz is passed as 105. On the wire the two forms differ only
        // by this leading byte.
        public virtual int SetPulseFrequencyTenths(uint frequency)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(PULSING_FREQUENCY);
            busCmdData.WriteByte(1);     // Pulse parameters are formatted in tenths of Hz.
            busCmdData.WriteUInt(frequency);
            return Comm.Execute(busCmdData, true);
        }

        // Sends the duty cycle without a prefix. SetPulseDutyCycleTenths uses the same command and
        // adds a leading byte of 1.
        public virtual int SetPulseDutyCycle(ushort dutyCycle)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(PULSING_DUTY_CYCLE);
            busCmdData.WriteUShort(dutyCycle);

            return Comm.Execute(busCmdData, true);
        }

        // Under the tenths format, a 25.5% duty cycle is passed as 255.
        public virtual int SetPulseDutyCycleTenths(ushort dutyCycle)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(PULSING_DUTY_CYCLE);
            busCmdData.WriteByte(1);     // Pulse parameters are formatted in tenths of %.
            busCmdData.WriteUShort(dutyCycle);

            return Comm.Execute(busCmdData, true);
        }
 
        // The payload is the destination and matrix bytes, then eight signed 16-bit coefficients:
        // the four real terms first, then the four reactive terms, each group in K11, K12, K21,
        // K22 order. Arguments are written in exactly that order, with no checks.
        public virtual int SetMeasurementCorrectionFactors(byte destination, byte matrix, short realK11,
                                                        short realK12, short realK21, short realK22,
                                                        short reacK11, short reacK12, short reacK21, short reacK22)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(MEASUREMENT_CORRECTION_FACTORS);
            busCmdData.WriteByte(destination);
            busCmdData.WriteByte(matrix);

            busCmdData.WriteShort(realK11);
            busCmdData.WriteShort(realK12);
            busCmdData.WriteShort(realK21);
            busCmdData.WriteShort(realK22);
            busCmdData.WriteShort(reacK11);
            busCmdData.WriteShort(reacK12);
            busCmdData.WriteShort(reacK21);
            busCmdData.WriteShort(reacK22);

            return Comm.Execute(busCmdData, true);
        }

        // Writes the PIN into the CONFIG_COMMAND PIN section as a 32-wide field. The string comes
        // first, then zero filler sized as 32 minus its character count, so a 6-character PIN is
        // followed by 26 filler units.
        public override int SetPINNumber(string PIN)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(CONFIG_COMMAND);
            busCmdData.WriteUShort(CONFIG_SECTION_PIN);
            busCmdData.WriteString(PIN);
            busCmdData.WriteZeroFiller(32 - PIN.Length);

            return Comm.Execute(busCmdData, true);
        }

        // Uses the same layout as the one-argument overload, but offsets the section code by
        // section. Section 0 gives the same code as that overload. The sum is computed as an int
        // and narrowed to ushort by the cast.
        public override int SetPINNumber(ushort section, string PIN)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(CONFIG_COMMAND);
            busCmdData.WriteUShort((ushort)(CONFIG_SECTION_PIN + section));
            busCmdData.WriteString(PIN);
            busCmdData.WriteZeroFiller(32 - PIN.Length);

            return Comm.Execute(busCmdData, true);
        }

        // Every setter from here to the end sends FREQUENCY_STEPPING and selects its parameter
        // through SubCommand; only the payload that follows differs. Here the payload is one
        // unsigned 32-bit minimum.
        public virtual int SetFrequencyStepMinimum(uint min)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(FREQUENCY_STEPPING);
            busCmdData.SubCommand = (byte)FrequencySteppingConfiguration.StepMinimum;
            busCmdData.WriteUInt(min);

            return Comm.Execute(busCmdData, true);
        }

        // Same form as SetFrequencyStepMinimum, with a 32-bit maximum. Nothing here checks it
        // against the minimum.
        public virtual int SetFrequencyStepMaximum(uint max)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(FREQUENCY_STEPPING);
            busCmdData.SubCommand = (byte)FrequencySteppingConfiguration.StepMaximum;
            busCmdData.WriteUInt(max);

            return Comm.Execute(busCmdData, true);
        }

        // Sends the gain as one 16-bit word under GainUp. SetStepDownGain uses the same layout
        // under GainDown.
        public virtual int SetStepUpGain(ushort gain)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(FREQUENCY_STEPPING);
            busCmdData.SubCommand = (byte)FrequencySteppingConfiguration.GainUp;
            busCmdData.WriteUShort(gain);

            return Comm.Execute(busCmdData, true);
        }

        // Sends the same single-word payload as SetStepUpGain, under the GainDown sub-command.
        public virtual int SetStepDownGain(ushort gain)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(FREQUENCY_STEPPING);
            busCmdData.SubCommand = (byte)FrequencySteppingConfiguration.GainDown;
            busCmdData.WriteUShort(gain);

            return Comm.Execute(busCmdData, true);
        }

        // In this one-word form, only the threshold follows the sub-command, with no state
        // selector word.
        public virtual int SetGammaThresholdHigh(ushort threshold)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(FREQUENCY_STEPPING);
            busCmdData.SubCommand = (byte)FrequencySteppingConfiguration.GammaHigh;
            busCmdData.WriteUShort(threshold);

            return Comm.Execute(busCmdData, true);
        }

        // Puts a state selector word before the threshold: state 0 sends 2, state 1 sends 1, and
        // any other state, negative included, sends 3. For example, state 0 with threshold 900
        // sends the words 2 and 900.
        public virtual int SetGammaThresholdHigh(int state, ushort threshold)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(FREQUENCY_STEPPING);
            busCmdData.SubCommand = (byte)FrequencySteppingConfiguration.GammaHigh;
            if (state == 0)
                busCmdData.WriteUShort(2);
            else if (state == 1)
                busCmdData.WriteUShort(1);
            else
                busCmdData.WriteUShort(3);
            // The threshold is always the second word, whatever selector was written.
            busCmdData.WriteUShort(threshold);

            return Comm.Execute(busCmdData, true);
        }

        // Sends the same single-word payload as the one-argument SetGammaThresholdHigh, under
        // GammaLow.
        public virtual int SetGammaThresholdLow(ushort threshold)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(FREQUENCY_STEPPING);
            busCmdData.SubCommand = (byte)FrequencySteppingConfiguration.GammaLow;
            busCmdData.WriteUShort(threshold);

            return Comm.Execute(busCmdData, true);
        }

        // Uses the same state mapping as the state-aware high threshold (0 gives 2, 1 gives 1,
        // anything else gives 3). For example, state 5 with threshold 40 sends 3 and then 40.
        public virtual int SetGammaThresholdLow(int state, ushort threshold)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(FREQUENCY_STEPPING);
            busCmdData.SubCommand = (byte)FrequencySteppingConfiguration.GammaLow;
            if (state == 0)
                busCmdData.WriteUShort(2);
            else if (state == 1)
                busCmdData.WriteUShort(1);
            else
                busCmdData.WriteUShort(3);            
            busCmdData.WriteUShort(threshold);

            return Comm.Execute(busCmdData, true);
        }

        // Sends the count alone. SetMaxTuningCountPulsing extends this form.
        public virtual int SetMaxTuningCount(ushort count)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(FREQUENCY_STEPPING);
            busCmdData.SubCommand = (byte)FrequencySteppingConfiguration.MaxTuningCount;
            busCmdData.WriteUShort(count);

            return Comm.Execute(busCmdData, true);
        }

        // Uses the same sub-command as SetMaxTuningCount and adds a trailing signed word of 1
        // after the count. The two forms differ only by that extra word.
        public virtual int SetMaxTuningCountPulsing(ushort count)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(FREQUENCY_STEPPING);
            busCmdData.SubCommand = (byte)FrequencySteppingConfiguration.MaxTuningCount;
            busCmdData.WriteUShort(count);
            busCmdData.WriteShort(1);

            return Comm.Execute(busCmdData, true);
        }

        // The mode is sent as one unsigned word with no range check.
        public virtual int SetIgnitionMode(ushort mode)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(FREQUENCY_STEPPING);
            busCmdData.SubCommand = (byte)FrequencySteppingConfiguration.IgnitionMode;
            busCmdData.WriteUShort(mode);

            return Comm.Execute(busCmdData, true);
        }

        // Sends one word under CEXLockMode; the value goes out as given.
        public virtual int SetCexLockMode(ushort LockMode)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(FREQUENCY_STEPPING);
            busCmdData.SubCommand = (byte)FrequencySteppingConfiguration.CEXLockMode;
            busCmdData.WriteUShort(LockMode);
            return Comm.Execute(busCmdData, true);
        }

        // Unlike most setters here, the step size is a 32-bit value rather than a 16-bit word.
        public virtual int SetScanStepSize(uint stepSize)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(FREQUENCY_STEPPING);
            busCmdData.SubCommand = (byte)FrequencySteppingConfiguration.FIVScanStepSize;
            busCmdData.WriteUInt(stepSize);

            return Comm.Execute(busCmdData, true);
        }

        // Sends one word under CEXOutputMode, the same shape as SetCexLockMode.
        public virtual int SetCexOutputMode(ushort OutputMode)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(FREQUENCY_STEPPING);
            busCmdData.SubCommand = (byte)FrequencySteppingConfiguration.CEXOutputMode;
            busCmdData.WriteUShort(OutputMode);
            return Comm.Execute(busCmdData, true);
        }

        // Sends the mode as a single word, with no state selector.
        public virtual int SetGammaThresholdMode(ushort mode)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(FREQUENCY_STEPPING);
            busCmdData.SubCommand = (byte)FrequencySteppingConfiguration.GammaThresholdMode;
            busCmdData.WriteUShort(mode);

            return Comm.Execute(busCmdData, true);
        }

        // Sends the time alone, without the state selector used by the two-argument overload.
        public virtual int SetTuningStepTime(ushort time)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(FREQUENCY_STEPPING);
            busCmdData.SubCommand = (byte)FrequencySteppingConfiguration.StepTime;
            busCmdData.WriteUShort(time);

            return Comm.Execute(busCmdData, true);
        }

        // Uses the same state mapping as the gamma threshold overloads (0 gives 2, 1 gives 1, any
        // other value gives 3), then the time. For example, state 1 with time 20 sends 1 and then
        // 20.
        public virtual int SetTuningStepTime(int state, ushort time)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(FREQUENCY_STEPPING);
            busCmdData.SubCommand = (byte)FrequencySteppingConfiguration.StepTime;
            if (state == 0)
                busCmdData.WriteUShort(2);
            else if (state == 1)
                busCmdData.WriteUShort(1);
            else
                busCmdData.WriteUShort(3);            
            busCmdData.WriteUShort(time);

            return Comm.Execute(busCmdData, true);
        }

        // Sends the delay as one unsigned word with no range check.
        public virtual int SetTuningGainDelay(ushort delay)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(FREQUENCY_STEPPING);
            busCmdData.SubCommand = (byte)FrequencySteppingConfiguration.GainDelay;
            busCmdData.WriteUShort(delay);

            return Comm.Execute(busCmdData, true);
        }

        // Sends the frequency as a 16-bit word, so values above 65535 cannot be passed in.
        public virtual int SetIMDFilterFrequency(ushort frequency)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(FREQUENCY_STEPPING);
            busCmdData.SubCommand = (byte)FrequencySteppingConfiguration.IMDFilterFrequency;
            busCmdData.WriteUShort(frequency);

            return Comm.Execute(busCmdData, true);
        }

        // Sends the offset as one unsigned word under OutputPhaseOffset.
        public virtual int SetOutputPhaseOffset(ushort OutputPhaseOffset)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(FREQUENCY_STEPPING);
            busCmdData.SubCommand = (byte)FrequencySteppingConfiguration.OutputPhaseOffset;
            busCmdData.WriteUShort(OutputPhaseOffset);

            return Comm.Execute(busCmdData, true);
        }

        // The coefficient is signed and written with WriteShort, so a negative value such as -12
        // keeps its sign on the wire.
        public virtual int SetUserPowerCorrectionCoefficient(short coeff)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(FREQUENCY_STEPPING);
            busCmdData.SubCommand = (byte)FrequencySteppingConfiguration.UserPowerCorrection;
            busCmdData.WriteShort(coeff);

            return Comm.Execute(busCmdData, true);
        }

        // Each auto-stability setter uses the AutoStability sub-command. The first word names the
        // parameter from AutoStabilityConfInfo and the second is its value, so each call changes
        // one parameter only.
        public virtual int SetAutoStabilityMode(ushort StabilityMode)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(FREQUENCY_STEPPING);
            busCmdData.SubCommand = (byte)FrequencySteppingConfiguration.AutoStability;

            busCmdData.WriteUShort((ushort)AutoStabilityConfInfo.StabilityMode);
            busCmdData.WriteUShort(StabilityMode);

            return Comm.Execute(busCmdData, true);
        }

        // The StartDelay selector word is followed by the delay value.
        public virtual int SetAutoStabilityStartDelay(ushort StartDelay)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(FREQUENCY_STEPPING);
            busCmdData.SubCommand = (byte)FrequencySteppingConfiguration.AutoStability;

            busCmdData.WriteUShort((ushort)AutoStabilityConfInfo.StartDelay);
            busCmdData.WriteUShort(StartDelay);

            return Comm.Execute(busCmdData, true);
        }

        // The EnterThreshold selector word is followed by the threshold.
        public virtual int SetAutoStabilityEnterThreshold(ushort EnterThreshold)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(FREQUENCY_STEPPING);
            busCmdData.SubCommand = (byte)FrequencySteppingConfiguration.AutoStability;

            busCmdData.WriteUShort((ushort)AutoStabilityConfInfo.EnterThreshold);
            busCmdData.WriteUShort(EnterThreshold);

            return Comm.Execute(busCmdData, true);
        }

        // Same two-word shape, with the ExitThreshold selector.
        public virtual int SetAutoStabilityExitThreshold(ushort ExitThreshold)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(FREQUENCY_STEPPING);
            busCmdData.SubCommand = (byte)FrequencySteppingConfiguration.AutoStability;

            busCmdData.WriteUShort((ushort)AutoStabilityConfInfo.ExitThreshold);
            busCmdData.WriteUShort(ExitThreshold);

            return Comm.Execute(busCmdData, true);
        }

        // The RampRate selector word is followed by the rate.
        public virtual int SetAutoStabilityRampRate(ushort rampRate)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(FREQUENCY_STEPPING);
            busCmdData.SubCommand = (byte)FrequencySteppingConfiguration.AutoStability;

            busCmdData.WriteUShort((ushort)AutoStabilityConfInfo.RampRate);
            busCmdData.WriteUShort(rampRate);

            return Comm.Execute(busCmdData, true);
        }

        // The StepSize selector word is followed by the step size.
        public virtual int SetAutoStabilityStepSize(ushort stepSize)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(FREQUENCY_STEPPING);
            busCmdData.SubCommand = (byte)FrequencySteppingConfiguration.AutoStability;

            busCmdData.WriteUShort((ushort)AutoStabilityConfInfo.StepSize);
            busCmdData.WriteUShort(stepSize);

            return Comm.Execute(busCmdData, true);
        }

        // The TuningThreshold1 selector word is followed by the threshold.
        public virtual int SetAutoStabilityTuningThreshold1(ushort threshold)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(FREQUENCY_STEPPING);
            busCmdData.SubCommand = (byte)FrequencySteppingConfiguration.AutoStability;

            busCmdData.WriteUShort((ushort)AutoStabilityConfInfo.TuningThreshold1);
            busCmdData.WriteUShort(threshold);

            return Comm.Execute(busCmdData, true);
        }

        // Same as SetAutoStabilityTuningThreshold1, with the TuningThreshold2 selector word
        // instead.
        public virtual int SetAutoStabilityTuningThreshold2(ushort threshold)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(FREQUENCY_STEPPING);
            busCmdData.SubCommand = (byte)FrequencySteppingConfiguration.AutoStability;

            busCmdData.WriteUShort((ushort)AutoStabilityConfInfo.TuningThreshold2);
            busCmdData.WriteUShort(threshold);

            return Comm.Execute(busCmdData, true);
        }

        // Sends the mode as one word with no selector word.
        public virtual int SetFixedFrequencyMemoryMode(ushort mode)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(FREQUENCY_STEPPING);
            busCmdData.SubCommand = (byte)FrequencySteppingConfiguration.FixedFrequencyMemoryMode;
            busCmdData.WriteUShort(mode);

            return Comm.Execute(busCmdData, true);
        }

        // The first word, from VariableFixedTuningModeSCT, picks the direction.
        // SetFixedToVariableTuningMode sends the same sub-command with the other selector, then
        // its mode.
        public virtual int SetVariableToFixedTuningMode(ushort mode)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(FREQUENCY_STEPPING);
            busCmdData.SubCommand = (byte)FrequencySteppingConfiguration.VariableFixedTuningMode;
            busCmdData.WriteUShort((ushort)VariableFixedTuningModeSCT.VariableToFixedMode);
            busCmdData.WriteUShort(mode);

            return Comm.Execute(busCmdData, true);
        }

        // Same as SetVariableToFixedTuningMode, but with the FixedToVariableMode selector word.
        public virtual int SetFixedToVariableTuningMode(ushort mode)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(FREQUENCY_STEPPING);
            busCmdData.SubCommand = (byte)FrequencySteppingConfiguration.VariableFixedTuningMode;
            busCmdData.WriteUShort((ushort)VariableFixedTuningModeSCT.FixedToVariableMode);
            busCmdData.WriteUShort(mode);

            return Comm.Execute(busCmdData, true);
        }

        // Unlike every other frequency-stepping setter here, the payload starts with a single byte
        // (the DAC choice), followed by a 32-bit time constant.
        public virtual int SetUserReadbackFilterConfig(byte UserReadbackDAC, uint UserFilterTimeConstant)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(FREQUENCY_STEPPING);
            busCmdData.SubCommand = (byte)FrequencySteppingConfiguration.UserCardAnalogReadback;
            busCmdData.WriteByte(UserReadbackDAC);
            busCmdData.WriteUInt(UserFilterTimeConstant);

            return Comm.Execute(busCmdData, true);
        }

        // Sends every dual-pulsing setting in one command: a leading signed word of 1, then the
        // shared enable, duty cycle and frequency, then the state one block, then the state zero
        // block. Wire order matches argument order, and no value is checked.
        public virtual int SetDualPulsingControls(ushort pulsingEnabled, ushort pulsingDutyCycle, uint pulsingFrequency,
                                                    uint stateOneSyncDelay, uint stateOneSetpoint, ushort stateOneRegulationMode,
                                                    ushort stateOneAutoFreqTuning, uint stateOneFixedFreq, uint stateOneTuningStartFreq,
                                                    uint stateZeroSyncDelay, uint stateZeroSetpoint, ushort stateZeroRegulationMode,
                                                    ushort stateZeroAutoFreqTuning, uint stateZeroFixedFreq, uint stateZeroTuningStartFreq)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(FREQUENCY_STEPPING);
            busCmdData.SubCommand = (byte)FrequencySteppingConfiguration.DualPulsingControls;
            busCmdData.WriteShort(1);
            busCmdData.WriteUShort(pulsingEnabled);
            busCmdData.WriteUShort(pulsingDutyCycle);
            busCmdData.WriteUInt(pulsingFrequency);

            // Each state block runs: sync delay, setpoint, regulation mode, two zero fillers, auto
            // frequency tuning, fixed frequency, tuning start frequency.
            busCmdData.WriteUInt(stateOneSyncDelay);
            busCmdData.WriteUInt(stateOneSetpoint);
            busCmdData.WriteUShort(stateOneRegulationMode);
            busCmdData.WriteUShort((ushort)0);   // filler
            busCmdData.WriteUShort((ushort)0);   // filler
            busCmdData.WriteUShort(stateOneAutoFreqTuning);
            busCmdData.WriteUInt(stateOneFixedFreq);
            busCmdData.WriteUInt(stateOneTuningStartFreq);

            // The state zero block mirrors the state one block field for field, so a layout change
            // has to be made in both.
            busCmdData.WriteUInt(stateZeroSyncDelay);
            busCmdData.WriteUInt(stateZeroSetpoint);
            busCmdData.WriteUShort(stateZeroRegulationMode);
            busCmdData.WriteUShort((ushort)0);   // filler
            busCmdData.WriteUShort((ushort)0);   // filler
            busCmdData.WriteUShort(stateZeroAutoFreqTuning);
            busCmdData.WriteUInt(stateZeroFixedFreq);
            busCmdData.WriteUInt(stateZeroTuningStartFreq);

            return Comm.Execute(busCmdData, true);
        }

        // All Fast DAQ setting methods use the FastDAQMemoryType sub-command and put a selector
        // word first. That word is 1 here, 2 in both trigger-source methods, 3 in
        // SetFastDAQTriggerPosition and 4 in SetFastDAQSampleRate.
        public virtual int SetFastDAQMemoryType(ushort type)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(FREQUENCY_STEPPING);
            busCmdData.SubCommand = (byte)FrequencySteppingConfiguration.FastDAQMemoryType;
            busCmdData.WriteUShort(1);
            busCmdData.WriteUShort(type);
            // The zero third word gives this the same three-word shape as
            // SetFastDAQThresholdTriggerSource.
            busCmdData.WriteUShort((ushort)0);

            return Comm.Execute(busCmdData, true);
        }

        // Selector 2 with a zero third word. The threshold form sends the same selector with the
        // threshold in that third word.
        public virtual int SetFastDAQTriggerSource(ushort source)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(FREQUENCY_STEPPING);
            busCmdData.SubCommand = (byte)FrequencySteppingConfiguration.FastDAQMemoryType;
            busCmdData.WriteUShort(2);
            busCmdData.WriteUShort(source);
            busCmdData.WriteUShort((ushort)0);

            return Comm.Execute(busCmdData, true);
        }

        // Only the third word differs from SetFastDAQTriggerSource: it carries the threshold here,
        // where that method sends 0.
        public virtual int SetFastDAQThresholdTriggerSource(ushort source, ushort threshold)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(FREQUENCY_STEPPING);
            busCmdData.SubCommand = (byte)FrequencySteppingConfiguration.FastDAQMemoryType;
            busCmdData.WriteUShort(2);
            busCmdData.WriteUShort(source);
            busCmdData.WriteUShort(threshold);

            return Comm.Execute(busCmdData, true);
        }

        // Selector 3, then the position, then a zero word.
        public virtual int SetFastDAQTriggerPosition(ushort position)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(FREQUENCY_STEPPING);
            busCmdData.SubCommand = (byte)FrequencySteppingConfiguration.FastDAQMemoryType;
            busCmdData.WriteUShort(3);
            busCmdData.WriteUShort(position);
            busCmdData.WriteUShort((ushort)0);

            return Comm.Execute(busCmdData, true);
        }

        // Selector 4 is followed by one 32-bit rate instead of two 16-bit words.
        public virtual int SetFastDAQSampleRate(uint rate)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(FREQUENCY_STEPPING);
            busCmdData.SubCommand = (byte)FrequencySteppingConfiguration.FastDAQMemoryType;
            busCmdData.WriteUShort(4);
            busCmdData.WriteUInt(rate);

            return Comm.Execute(busCmdData, true);
        }

        // Builds one bit mask by OR-ing the flag value for each true argument. Any combination is
        // allowed: all false sends 0, and acquireData with forceTrigger sends both flag values
        // OR'd together in a single word.
        public virtual int SetFastDAQControl(bool acquireData, bool forceTrigger, bool stopAcquisition)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(FREQUENCY_STEPPING);
            busCmdData.SubCommand = (byte)FrequencySteppingConfiguration.FastDAQControl;

            ushort fastDAQControl = 0;
            if (acquireData)
            {
                fastDAQControl |= (ushort)FastDAQControlSCTCommands.EnableAcquiringData;
            }
            if (forceTrigger)
            {
                fastDAQControl |= (ushort)FastDAQControlSCTCommands.ForceTrigger;
            }
            if (stopAcquisition)
            {
                fastDAQControl |= (ushort)FastDAQControlSCTCommands.StopAcquisition;
            }
            busCmdData.WriteUShort(fastDAQControl);
            return Comm.Execute(busCmdData, true);
        }

        // Sends three times in the fixed order state 1, state 0, off state, which is also the
        // argument order.
        public virtual int SetPowerEdgeRampTime(ushort state1Time, ushort state0Time, ushort offStateTime)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(FREQUENCY_STEPPING);
            busCmdData.SubCommand = (byte)FrequencySteppingConfiguration.PowerEdgeRamping;
            busCmdData.WriteUShort(state1Time);     // state 1
            busCmdData.WriteUShort(state0Time);     // state 0
            busCmdData.WriteUShort(offStateTime);  // off state

            return Comm.Execute(busCmdData, true);
        }

        // Sends the sweep time as one word with no range check.
        public virtual int SetFastIgnitionSweepTime(ushort SweepTime)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(FREQUENCY_STEPPING);
            busCmdData.SubCommand = (byte)FrequencySteppingConfiguration.FastIgnitionSweepTime;
            busCmdData.WriteUShort(SweepTime);

            return Comm.Execute(busCmdData, true);
        }

        // Sends the ramp time as one word, the same shape as SetFastIgnitionSweepTime.
        public virtual int SetFastIgnitionRampTime(ushort RampTime)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(FREQUENCY_STEPPING);
            busCmdData.SubCommand = (byte)FrequencySteppingConfiguration.FastIgnitionRampTime;
            busCmdData.WriteUShort(RampTime);

            return Comm.Execute(busCmdData, true);
        }

        // Sends two state times plus a zero third word, giving the same three-word shape as
        // SetPowerEdgeRampTime but with no off-state value.
        public virtual int SetFrequencyEdgeRampTime(ushort state1Time, ushort state0Time)
        {
            AEBusCmdData busCmdData = new AEBusCmdData(FREQUENCY_STEPPING);
            busCmdData.SubCommand = (byte)FrequencySteppingConfiguration.FrequencyEdgeRamping;
            busCmdData.WriteUShort(state1Time);     // state 1
            busCmdData.WriteUShort(state0Time);     // state 0
            busCmdData.WriteUShort((ushort)0);      // filler

            return Comm.Execute(busCmdData, true);
        }
        #endregion
    }
}
