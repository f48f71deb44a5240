/*
 * Reads settings and readings from the generator, one query per call. Each getter builds an
 * AEBusCmdData for a command number, writes its selector bytes and passes it to Comm.Execute with
 * true as the second argument. A nonzero result from Execute is returned at once and nothing is
 * parsed. On zero, the reply in ReceivedData is decoded into the ref or out parameter and zero is
 * returned. Command 0xBC carries the recipe step values, 0xBD the recipe status, 0xBE EEPROM
 * blocks, 0xC6 revision strings chosen by one byte, 0xC7 arc values chosen by one byte, and 0xCC
 * network addresses. The getters share no state except Comm, and none needs another to be called
 * first.
 */
using System;
using System.Xml.Serialization;

using AECommLibrary;

using VFP.Forms.AutoRun;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.EEPROM;
using VFP.Forms.TuningLog;
using VFP.Forms.FastDAQ;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Main;
using VFP.Forms.Monitor;
using VFP.Forms.ResetStatistics;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Statistics;
using VFP.Forms.SweepLog;
using VFP.Forms.SmithChart;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Logging;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.General;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;

namespace VFP.Devices {
    internal partial class Device_7434752_A00 : AEDevice, IPowerOnOff, IFrequencyReadoutSingleDualPulsing, IPhaseReadoutSingleDualPulsing, IPowerReadoutDualPulsingDeliveredOnlyCurrentRegulation, IPowerReadoutDualPulsingDeliveredOnly, IOutputVoltageCurrentDualPulsingControl, IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpoint, ISetpointDualLevelPulsingCurrentRegulation, ISetpointDualLevelPulsing, IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard, ISerialPort, INetwork, IWatchdog, IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegModeIgnitionOvercurrent, IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegMode, IPowerLimitsCorrectionCoeffUserMemoryMode, IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode, IRealTimeClock, IRecipe, IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly, IArcConfiguration, IArcStatus, ICexControl, IIMDControl, IPulsingMode, IPulsingParametersSimultaneousSend, IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulsingRamp, IPulseMeasurementDelays, IPulsingCapabilities, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, IPulseModulation, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IFrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsing, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersFreqStepDirectionMultiLevelPulsing, IFrequencySkip, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing, IModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngle, IModelBasedMultiLevelPulsingDetuneTenthsIgnition, IModelBasedMultiLevelPulsingDetuneTenths, IModelBasedMultiLevelPulsing, IModelBasedPhaseAngleThreshold, IModelBasedMultiLevelPulsingAE, IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration, IDualPulsingParamConsolidated, ISetpointChangeMaskTime, IUnlockedFaultLatchState, IDeviceConfig, ISyncTech, ISmithChart, ILogging, IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow, IStatisticsParametersDualPulsingAcquisitionPercentMode, IFastDAQ, IPINEdit, ILoopOperation, IDACSlider, IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IRFControlADC, IMeasurementData, IMeasurementCorrectionFactors, IUserCardBase, IInputLatchData, IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IRFControlThermistor, IRegisterEditorDualPulsing, IDCSectionFPGA, IMaskedFaultsNVSetState, IMaskedFaultsNV, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow, ILEDPanel, IACLine3Phase, IDCVoltageCurrent, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, IDCFaultLog, IEEPROMDigitalSignature, IEEPROM, ITuningLogDualPulsing, ITuningLog, ISweepLog, IResetStatistics, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, IConfigFile, IEasyButtonConfigFile, IEasyButton, IAutoRunDualPulsing, IAutoRun {
        // Sends 0xBC with four request bytes: recipe, 1, step and the field byte 2. It reads the
        // reply as an Int32. The fixed second byte 1 matches what the overload with a state sends
        // for any nonzero state. Because setpoint is a ref parameter written only on success, a
        // failed Execute leaves the caller's value untouched.
        public virtual int GetRecipeStepSetpoint(byte recipe, byte step, ref int setpoint) {
            AEBusCmdData cmd = new AEBusCmdData(0xBC);
            cmd.WriteByte(recipe);
            cmd.WriteByte(1); //1
            cmd.WriteByte(step);
            cmd.WriteByte(2); //2
            // Execute fills cmd.ReceivedData with the reply. Its code is returned unchanged, so a
            // caller can tell a failed call from a valid reading of zero.
            int error = this.Comm.Execute(cmd, true);
            if (error != 0) return error;
            // BitConverter reads four bytes from offset 0 in the host's byte order. On a
            // little-endian PC the reply bytes 0x10 0x27 0x00 0x00 give 10000.
            setpoint = BitConverter.ToInt32(cmd.ReceivedData, 0);
            return error;
        }

        // Same request as the three-argument overload, except that the second byte comes from
        // state: 0 sends 2 and every other value sends 1. For recipe 3, step 4 and state 0 the
        // request is 3, 2, 4, 2. With state 7 it is 3, 1, 4, 2, which is the same as calling the
        // overload without state.
        public virtual int GetRecipeStepSetpoint(byte recipe, byte step, int state, ref int setpoint) {
            AEBusCmdData cmd = new AEBusCmdData(0xBC);
            cmd.WriteByte(recipe);
            // Only exactly 0 selects byte 2. Negative values fall into the else branch and send 1,
            // like any positive state.
            if (state == 0) {
                cmd.WriteByte(2);
            } else {
                cmd.WriteByte(1);
            }
            cmd.WriteByte(step);
            cmd.WriteByte(2); //2
            int error = this.Comm.Execute(cmd, true);
            if (error != 0) return error;
            setpoint = BitConverter.ToInt32(cmd.ReceivedData, 0);
            return error;
        }

        // Differs from GetRecipeStepSetpoint only in the last request byte, 3. The reply is again
        // four bytes at offset 0 decoded as an Int32, and rampMode keeps the caller's value if
        // Execute fails.
        public virtual int GetRecipeStepRampMode(byte recipe, byte step, ref int rampMode) {
            AEBusCmdData cmd = new AEBusCmdData(0xBC);
            cmd.WriteByte(recipe);
            cmd.WriteByte(1);
            cmd.WriteByte(step);
            cmd.WriteByte(3); //3
            int error = this.Comm.Execute(cmd, true);
            if (error != 0) return error;
            rampMode = BitConverter.ToInt32(cmd.ReceivedData, 0);
            return error;
        }

        // Ramp mode read with a state: state 0 sends 2 as the second byte, anything else sends 1,
        // then the step and field byte 3 follow.
        public virtual int GetRecipeStepRampMode(byte recipe, byte step, int state, ref int rampMode) {
            AEBusCmdData cmd = new AEBusCmdData(0xBC);
            cmd.WriteByte(recipe);
            if (state == 0) {
                cmd.WriteByte(2);
            } else {
                cmd.WriteByte(1);
            }
            cmd.WriteByte(step);
            cmd.WriteByte(3); //3
            int error = this.Comm.Execute(cmd, true);
            if (error != 0) return error;
            rampMode = BitConverter.ToInt32(cmd.ReceivedData, 0);
            return error;
        }

        // Field byte 4 on command 0xBC, with the second byte fixed at 1 as in the other getters
        // without a state. The Int32 result is written only on success.
        public virtual int GetRecipeStepRampRate(byte recipe, byte step, ref int rampRate) {
            AEBusCmdData cmd = new AEBusCmdData(0xBC);
            cmd.WriteByte(recipe);
            cmd.WriteByte(1);
            cmd.WriteByte(step);
            cmd.WriteByte(4); //4
            int error = this.Comm.Execute(cmd, true);
            if (error != 0) return error;
            rampRate = BitConverter.ToInt32(cmd.ReceivedData, 0);
            return error;
        }

        // Same state mapping as the other 0xBC overloads (0 gives 2, nonzero gives 1) with field
        // byte 4. For state 0, recipe 1 and step 2 the request is 1, 2, 2, 4.
        public virtual int GetRecipeStepRampRate(byte recipe, byte step, int state, ref int rampRate) {
            AEBusCmdData cmd = new AEBusCmdData(0xBC);
            cmd.WriteByte(recipe);
            if (state == 0) {
                cmd.WriteByte(2);
            } else {
                cmd.WriteByte(1);
            }
            cmd.WriteByte(step);
            cmd.WriteByte(4); //4
            int error = this.Comm.Execute(cmd, true);
            if (error != 0) return error;
            rampRate = BitConverter.ToInt32(cmd.ReceivedData, 0);
            return error;
        }

        // Field byte 5 with the second byte fixed at 1. Four reply bytes at offset 0 become
        // freqMode, which stays as passed in when Execute fails.
        public virtual int GetRecipeStepFreqMode(byte recipe, byte step, ref int freqMode) {
            AEBusCmdData cmd = new AEBusCmdData(0xBC);
            cmd.WriteByte(recipe);
            cmd.WriteByte(1);
            cmd.WriteByte(step);
            cmd.WriteByte(5); //5
            int error = this.Comm.Execute(cmd, true);
            if (error != 0) return error;
            freqMode = BitConverter.ToInt32(cmd.ReceivedData, 0);
            return error;
        }

        // Field byte 5 with the state mapping shared by all overloads that take a state: 0 sends
        // 2, nonzero sends 1.
        public virtual int GetRecipeStepFreqMode(byte recipe, byte step, int state, ref int freqMode) {
            AEBusCmdData cmd = new AEBusCmdData(0xBC);
            cmd.WriteByte(recipe);
            if (state == 0) {
                cmd.WriteByte(2);
            } else {
                cmd.WriteByte(1);
            }
            cmd.WriteByte(step);
            cmd.WriteByte(5); //5
            int error = this.Comm.Execute(cmd, true);
            if (error != 0) return error;
            freqMode = BitConverter.ToInt32(cmd.ReceivedData, 0);
            return error;
        }

        // Field byte 6 with the second byte fixed at 1. The Int32 comes from the first four reply
        // bytes in host byte order.
        public virtual int GetRecipeStepFrequency(byte recipe, byte step, ref int frequency) {
            AEBusCmdData cmd = new AEBusCmdData(0xBC);
            cmd.WriteByte(recipe);
            cmd.WriteByte(1);
            cmd.WriteByte(step);
            cmd.WriteByte(6); //6
            int error = this.Comm.Execute(cmd, true);
            if (error != 0) return error;
            frequency = BitConverter.ToInt32(cmd.ReceivedData, 0);
            return error;
        }

        // Field byte 6 with the second byte taken from state. For recipe 2, step 0 and state 0 the
        // request is 2, 2, 0, 6.
        public virtual int GetRecipeStepFrequency(byte recipe, byte step, int state, ref int frequency) {
            AEBusCmdData cmd = new AEBusCmdData(0xBC);
            cmd.WriteByte(recipe);
            if (state == 0) {
                cmd.WriteByte(2);
            } else {
                cmd.WriteByte(1);
            }
            cmd.WriteByte(step);
            cmd.WriteByte(6); //6
            int error = this.Comm.Execute(cmd, true);
            if (error != 0) return error;
            frequency = BitConverter.ToInt32(cmd.ReceivedData, 0);
            return error;
        }

        // Sends the same 0xBD request with selector 1 as GetRecipeStatus but keeps only byte 0 of
        // the reply. The bytes that follow are ignored, and recipe stays as passed in on error.
        public virtual int GetActiveRecipe(ref byte recipe) {
            AEBusCmdData cmd = new AEBusCmdData(0xBD);
            cmd.WriteByte(1);
            int error = this.Comm.Execute(cmd, true);
            if (error != 0) return error;
            recipe = cmd.ReceivedData[0];
            return error;
        }

        // Decodes the 0xBD reply as a fixed layout, so the reply must hold at least five bytes.
        // Byte 0 is the active recipe, bytes 1 and 2 the unsigned 16-bit iteration, byte 3 the
        // step and byte 4 the flags.
        public virtual int GetRecipeStatus(out byte activeRecipe, out ushort recipeIteration, out byte recipeStep, out byte statusFlags) {
            // Out parameters must be assigned before any return, so all four are zeroed first.
            // After a failed Execute the caller gets zeros together with the error code.
            activeRecipe = 0;
            recipeIteration = 0;
            recipeStep = 0;
            statusFlags = 0;
            AEBusCmdData cmd = new AEBusCmdData(0xBD);
            cmd.WriteByte(1);
            int error = this.Comm.Execute(cmd, true);
            if (error != 0) return error;
            activeRecipe = cmd.ReceivedData[0];
            // Reads bytes 1 and 2 in host byte order. Reply bytes 0x05 and 0x01 at those offsets
            // give 0x0105, or 261, on a little-endian PC.
            recipeIteration = BitConverter.ToUInt16(cmd.ReceivedData, 1);
            recipeStep = cmd.ReceivedData[3];
            statusFlags = cmd.ReceivedData[4];
            return error;
        }

        // Sends moduleID, blockOffset and the size code 3, then copies exactly 248 reply bytes
        // into a new array. The caller's array is replaced only on success. On error, data still
        // refers to whatever was passed in, which may be null.
        public virtual int GetEEPROM(byte moduleID, byte blockOffset, ref byte[] data) {
            AEBusCmdData cmd = new AEBusCmdData(0xBE);
            cmd.WriteByte(moduleID); //ModuleID
            cmd.WriteByte(blockOffset); //Parameter Block Offset
            cmd.WriteByte(3); //Bytes to read (3 = Full Block)
            int error = this.Comm.Execute(cmd, true);
            if (error != 0) return error;
            data = new byte[248];
            // Array.Copy throws ArgumentException if ReceivedData holds fewer than 248 elements,
            // so the reply buffer must be at least that long.
            Array.Copy(cmd.ReceivedData, data, 248);
            return error;
        }

        // Sends command 0xC0 with the byte 0xC0 as its only request byte. The first two reply
        // bytes are decoded as an unsigned 16-bit mode, and mode is written only on success.
        public virtual int GetLoopControlMode(ref ushort mode) {
            AEBusCmdData cmd = new AEBusCmdData(0xC0);
            cmd.WriteByte(0xC0);
            int error = this.Comm.Execute(cmd, true);
            if (error != 0) return error;
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return error;
        }

        // Command 0xC1 is sent with no request bytes. The first four reply bytes become an
        // unsigned 32-bit value, and freq stays 0 when Execute fails, because it is zeroed before
        // the call.
        public virtual int GetPulseFrequency(out uint freq) {
            freq = 0;
            AEBusCmdData cmd = new AEBusCmdData(0xC1);
            int error = this.Comm.Execute(cmd, true);
            if (error != 0) return error;
            freq = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return error;
        }

        // Like GetPulseFrequency, but with command 0xC4 and a two-byte unsigned result. dutyCycle
        // is 0 whenever an error code is returned.
        public virtual int GetPulseDutyCycle(out ushort dutyCycle) {
            dutyCycle = 0;
            AEBusCmdData cmd = new AEBusCmdData(0xC4);
            int error = this.Comm.Execute(cmd, true);
            if (error != 0) return error;
            dutyCycle = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return error;
        }

        // Command 0xC6 returns a text revision chosen by one selector byte, here 1. Each revision
        // getter that follows differs only in that byte.
        public virtual int GetMotherboardFPGAFirmwareRevisionNumber(ref string revisionNum) {
            AEBusCmdData cmd = new AEBusCmdData(0xC6);
            cmd.WriteByte(1);

            int error = Comm.Execute(cmd, true);
            if (error != 0) return error;

            // Decodes exactly ReceivedDataLength bytes with Encoding.Default. That is the system
            // ANSI code page on .NET Framework and UTF-8 on .NET Core and later. Trim then removes
            // leading and trailing whitespace, so a reply of "  1.2 " becomes "1.2". Trim leaves
            // NUL characters in place.
            revisionNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

            return error;
        }

        // Selector 4 on command 0xC6. revisionNum is left as passed in when Execute returns an
        // error.
        public virtual int GetColdfireBootloaderRevisionNumber(ref string revisionNum) {
            AEBusCmdData cmd = new AEBusCmdData(0xC6);
            cmd.WriteByte(4);

            int error = Comm.Execute(cmd, true);
            if (error != 0) return error;

            revisionNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim().Trim();

            return error;
        }

        // Selector 5 on command 0xC6, decoded and trimmed the same way as the other revision
        // strings.
        public virtual int GetColdfireFPGARevisionNumber(ref string revisionNum) {
            AEBusCmdData cmd = new AEBusCmdData(0xC6);
            cmd.WriteByte(5);

            int error = Comm.Execute(cmd, true);
            if (error != 0) return error;

            revisionNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

            return error;
        }

        // Selector 6. The string length follows ReceivedDataLength, so it is not a fixed width.
        public virtual int GetCommCardAppRevisionNumber(ref string revisionNum) {
            AEBusCmdData cmd = new AEBusCmdData(0xC6);
            cmd.WriteByte(6);

            int error = Comm.Execute(cmd, true);
            if (error != 0) return error;

            revisionNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

            return error;
        }

        // Selector 7, with the same decoding and error handling as the other 0xC6 getters.
        public virtual int GetCommCardBootloaderRevisionNumber(ref string revisionNum) {
            AEBusCmdData cmd = new AEBusCmdData(0xC6);
            cmd.WriteByte(7);

            int error = Comm.Execute(cmd, true);
            if (error != 0) return error;

            revisionNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

            return error;
        }

        // Selector 8. On failure the error code is returned and revisionNum is not assigned.
        public virtual int GetCommCardFPGARevisionNumber(ref string revisionNum) {
            AEBusCmdData cmd = new AEBusCmdData(0xC6);
            cmd.WriteByte(8);

            int error = Comm.Execute(cmd, true);
            if (error != 0) return error;

            revisionNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

            return error;
        }

        // Selector 9 on command 0xC6.
        public virtual int GetDCControlMainFPGARevisionNumber(ref string revisionNum) {
            AEBusCmdData cmd = new AEBusCmdData(0xC6);
            cmd.WriteByte(9);

            int error = Comm.Execute(cmd, true);
            if (error != 0) return error;

            revisionNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

            return error;
        }

        // Selector 10 on command 0xC6.
        public virtual int GetDCControlBoostFPGARevisionNumber(ref string revisionNum) {
            AEBusCmdData cmd = new AEBusCmdData(0xC6);
            cmd.WriteByte(10);

            int error = Comm.Execute(cmd, true);
            if (error != 0) return error;

            revisionNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

            return error;
        }

        // Selector 11 on command 0xC6.
        public virtual int GetDCControlBuckFPGARevisionNumber(ref string revisionNum) {
            AEBusCmdData cmd = new AEBusCmdData(0xC6);
            cmd.WriteByte(11);

            int error = Comm.Execute(cmd, true);
            if (error != 0) return error;

            revisionNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

            return error;
        }

        // Selector 13 on command 0xC6.
        public virtual int GetFrontPanelApplicationRevisionNumber(ref string revisionNum) {
            AEBusCmdData cmd = new AEBusCmdData(0xC6);
            cmd.WriteByte(13);

            int error = Comm.Execute(cmd, true);
            if (error != 0) return error;

            revisionNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

            return error;
        }

        // Selector 14 on command 0xC6.
        public virtual int GetFrontPanelBootloaderRevisionNumber(ref string revisionNum) {
            AEBusCmdData cmd = new AEBusCmdData(0xC6);
            cmd.WriteByte(14);

            int error = Comm.Execute(cmd, true);
            if (error != 0) return error;

            revisionNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

            return error;
        }

        // Selector 15 on command 0xC6.
        public virtual int GetConfigFile1RevisionNumber(ref string revisionNum) {
            AEBusCmdData cmd = new AEBusCmdData(0xC6);
            cmd.WriteByte(15);

            int error = Comm.Execute(cmd, true);
            if (error != 0) return error;

            revisionNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

            return error;
        }

        // Selector 16 on command 0xC6.
        public virtual int GetConfigFile2RevisionNumber(ref string revisionNum) {
            AEBusCmdData cmd = new AEBusCmdData(0xC6);
            cmd.WriteByte(16);

            int error = Comm.Execute(cmd, true);
            if (error != 0) return error;

            revisionNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

            return error;
        }

        // Selector 17 on command 0xC6.
        public virtual int GetComCardConfig1RevisionNum(ref string revisionNum) {
            AEBusCmdData cmd = new AEBusCmdData(0xC6);
            cmd.WriteByte(17);

            int error = Comm.Execute(cmd, true);
            if (error != 0) return error;

            revisionNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

            return error;
        }

        // Selector 18 on command 0xC6, the highest selector sent in this file.
        public virtual int GetComCardConfig2RevisionNum(ref string revisionNum) {
            AEBusCmdData cmd = new AEBusCmdData(0xC6);
            cmd.WriteByte(18);

            int error = Comm.Execute(cmd, true);
            if (error != 0) return error;

            revisionNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

            return error;
        }

        // Command 0xC7 with subcommand 0x01. The count is read as a four-byte unsigned value,
        // whereas most other 0xC7 getters read two bytes. events is zeroed first, so it is 0 on
        // failure.
        public virtual int GetArcEventsPerRun(out uint events) {
            events = 0;
            AEBusCmdData cmd = new AEBusCmdData(0xC7);
            cmd.WriteByte(0x01);
            int error = Comm.Execute(cmd, true);
            if (error != 0) return error;
            events = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return error;
        }

        // Subcommand 0x02, also decoded as a four-byte unsigned count from offset 0.
        public virtual int GetArcEventsPerSecond(out uint events) {
            events = 0;
            AEBusCmdData cmd = new AEBusCmdData(0xC7);
            cmd.WriteByte(0x02);
            int error = Comm.Execute(cmd, true);
            if (error != 0) return error;
            events = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return error;
        }

        // Subcommand 0x03. Only the first two reply bytes are read, as a UInt16 in host byte
        // order, so bytes 0xE8 0x03 give 1000.
        public virtual int GetArcSuppressionTime(out ushort time) {
            time = 0;
            AEBusCmdData cmd = new AEBusCmdData(0xC7);
            cmd.WriteByte(0x03);
            int error = Comm.Execute(cmd, true);
            if (error != 0) return error;
            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return error;
        }

        // Subcommand 0x04, decoded as a two-byte unsigned value. mode is 0 when an error is
        // returned.
        public virtual int GetArcReflectedPowerDetectionMode(out ushort mode) {
            mode = 0;
            AEBusCmdData cmd = new AEBusCmdData(0xC7);
            cmd.WriteByte(0x04);
            int error = Comm.Execute(cmd, true);
            if (error != 0) return error;
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return error;
        }

        // Subcommand 0x05, decoded as a two-byte unsigned value.
        public virtual int GetArcExternalInputMode(out ushort mode) {
            mode = 0;
            AEBusCmdData cmd = new AEBusCmdData(0xC7);
            cmd.WriteByte(0x05);
            int error = Comm.Execute(cmd, true);
            if (error != 0) return error;
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return error;
        }

        // Subcommand 0x06, decoded as a two-byte unsigned value. state is zeroed before the call.
        public virtual int GetArcRFPowerLatchState(out ushort state) {
            state = 0;
            AEBusCmdData cmd = new AEBusCmdData(0xC7);
            cmd.WriteByte(0x06);
            int error = Comm.Execute(cmd, true);
            if (error != 0) return error;
            state = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return error;
        }

        // Subcommand 0x07, decoded as a two-byte unsigned value.
        public virtual int GetArcOutputSignalControl(out ushort mode) {
            mode = 0;
            AEBusCmdData cmd = new AEBusCmdData(0xC7);
            cmd.WriteByte(0x07);
            int error = Comm.Execute(cmd, true);
            if (error != 0) return error;
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return error;
        }

        // Subcommand 0x08. The two-byte unsigned result limits the value to 0 through 65535.
        public virtual int GetArcInitialDelayTime(out ushort time) {
            time = 0;
            AEBusCmdData cmd = new AEBusCmdData(0xC7);
            cmd.WriteByte(0x08);
            int error = Comm.Execute(cmd, true);
            if (error != 0) return error;
            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return error;
        }

        // Subcommand 0x09, decoded as a two-byte unsigned value.
        public virtual int GetArcSetpointDelayTime(out ushort time) {
            time = 0;
            AEBusCmdData cmd = new AEBusCmdData(0xC7);
            cmd.WriteByte(0x09);
            int error = Comm.Execute(cmd, true);
            if (error != 0) return error;
            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return error;
        }

        // Subcommand 0x0A, decoded as a two-byte unsigned value.
        public virtual int GetArcNumberOfAttempts(out ushort attempts) {
            attempts = 0;
            AEBusCmdData cmd = new AEBusCmdData(0xC7);
            cmd.WriteByte(0x0A);
            int error = Comm.Execute(cmd, true);
            if (error != 0) return error;
            attempts = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return error;
        }

        // Subcommand 0x0B, decoded as a two-byte unsigned value.
        public virtual int GetArcReflectionCoefficientWindow(out ushort window) {
            window = 0;
            AEBusCmdData cmd = new AEBusCmdData(0xC7);
            cmd.WriteByte(0x0B);
            int error = Comm.Execute(cmd, true);
            if (error != 0) return error;
            window = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return error;
        }

        // Subcommand 0x0C is the third 0xC7 value read as four bytes, along with 0x01 and 0x02.
        // Reading it as a UInt16 would lose counts above 65535.
        public virtual int GetCumulativeArcEvents(out uint events) {
            events = 0;
            AEBusCmdData cmd = new AEBusCmdData(0xC7);
            cmd.WriteByte(0x0C);
            int error = Comm.Execute(cmd, true);
            if (error != 0) return error;
            events = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return error;
        }

        // Subcommand 0x0D, the last in this file, decoded as a two-byte unsigned value.
        public virtual int GetArcGammaDetectionMode(out ushort mode) {
            mode = 0;
            AEBusCmdData cmd = new AEBusCmdData(0xC7);
            cmd.WriteByte(0x0D);
            int error = Comm.Execute(cmd, true);
            if (error != 0) return error;
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return error;
        }

        // Command 0xCC with selector 0x00 returns four address bytes, copied in reply order so
        // that address[0] is the first byte received. The new array is allocated before Execute,
        // so a failed call gives the caller a four-byte array of zeros instead of its original
        // array.
        public virtual int GetIPAddress(ref byte[] address) {
            AEBusCmdData cmd = new AEBusCmdData(0xCC);
            cmd.WriteByte(0x00);
            address = new byte[4];
            int error = Comm.Execute(cmd, true);
            if (error != 0) return error;
            Array.Copy(cmd.ReceivedData, address, 4);
            return error;
        }

        // Same as GetIPAddress but with selector 0x01. Because the array is allocated before
        // Execute, a failed call again yields four zero bytes.
        public virtual int GetDefaultGateway(ref byte[] address) {
            AEBusCmdData cmd = new AEBusCmdData(0xCC);
            cmd.WriteByte(0x01);
            address = new byte[4];
            int error = Comm.Execute(cmd, true);
            if (error != 0) return error;
            Array.Copy(cmd.ReceivedData, address, 4);
            return error;
        }
    }
}
