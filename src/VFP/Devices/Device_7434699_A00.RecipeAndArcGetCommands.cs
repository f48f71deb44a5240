/*
 * Reads values from the connected unit by building one AEBusCmdData request per call, adding zero
 * to four selector bytes after the command byte, running it through Comm.Execute and decoding
 * fixed offsets of ReceivedData into the caller's ref or out arguments. Every method returns the
 * int from Comm.Execute unchanged, and any nonzero value makes the method return before
 * ReceivedData is read. Each call builds its own request object, so the methods share nothing but
 * the Comm connection. Several methods send identical requests and differ only in which reply
 * bytes they decode. Multi-byte values are read with BitConverter, so they follow the host's byte
 * order.
 */
using System;
using System.Text;
using AECommLibrary;
using System.Windows.Forms;

using VFP.Forms.AutoRun;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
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
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCFaultLog;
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


namespace VFP.Devices {
    internal partial class Device_7434699_A00 : AEDevice
    #region Interface declarations
        , IPowerOnOff
        , IFrequencyReadoutSingleDualPulsing
        , IPowerReadoutSingleDualPulsing
        , IRegulationModeMultiLevelPulsing
        , IRegulationMode
        , IControlMode
        , ISetpoint
        , ISetpointDualLevelPulsing
        , IExternalReadbackBias
        , IUnitInfo
        , IGeneratorReadings
        , IFenneRo
        , IProcessStatus
        , IFaultsWarnings
        , IBasicViewDualPulsing
        , IBasicViewStandard
        , ISerialPort
        , INetwork
        , IWatchdog
        , IPowerLimitsCorrectionCoeffUserMemoryMode
        , IPowerLimitsCorrectionCoeff
        , IPowerLimits
        , ISetPointRampingMultiLevelPulsing
        , IRampingMemoryMode
        , IRealTimeClock
        , IRecipe
        , IEditRecipeDualPulsing
        , IEditRecipe
        , IPINReadOnly
        , IArcConfigurationReflectedPowerThreshold
        , IArcConfiguration
        , IArcStatus
        , ICexControl
        , IUserReadbackFilterConfig
        , IUserCardLowScale
        , IPulsingMode
        , IPulsingParameters
        , ISyncDelayDualPulsing
        , ISlaveDualPulsing
        , IPulsingOutput
        , IPulseMeasurementDelays
        , IPulsingCapabilities
        , IMeasuredPulsingParameters
        , IPulseWarningErrorThreshold
        , IPulseWarningFaultStatus
        , IPowerEdgeRampingDualPulsing
        , IFrequencyEdgeRampingDualPulsing
        , IFastIgnition
        , IFastIgnitionTuning
        , IFrequencyBasicAndMemoryModeMultiLevelPulsing
        , IFrequencyBasicMultiLevelPulsing
        , IFrequencyBasic
        , ITuningParametersDualLevelPulsing
        , IGammaThresholdMultiLevelPulsing
        , IIgnitionMode
        , IFrequencyStepMultiLevelPulsing
        , IFrequencyStep
        , IFrequencyStepGain
        , IFrequencyTuningModeVarToFixedSolo
        , IDualPulsingParamConsolidatedState0MaxOnTime
        , ISmithChart
        , ICustomerInternalDataLogging
        , ILogging
        , IMonitor
        , IStatisticsDisplay
        , IStatisticsParametersDualPulsingAcquisitionPercentMode
        , IFastDAQ
        , IPINEdit
        , ILoopOperation
        , IDACSlider
        , IMotherboardOnboardADC
        , IMainBoostADC
        , IBuckADC
        , IRFControlADC
        , IMeasurementData
        , IMeasurementCorrectionFactors
        , IUserCardBase
        , IInputLatchData
        , IOutputLatchData
        , IUserCardSetpointInput
        , IUserCardDCBiasInput
        , IForwardPowerDAC
        , IReflectedPowerDAC
        , IDeliveredPowerDAC
        , IColdplateWaterThermistor
        , IBoostThermistor
        , IBuckThermistor
        , IRFControlThermistor
        , IRegisterEditor
        , IDCSectionFPGA
        , IMaskedFaultsNV
        , IPerformanceMonitorStatistics
        , IFanOperation4
        , IFanSpeed4SingleCommand
        , IFanAirFlow
        , ILEDPanel
        , IACLine3Phase
        , IDCVoltageCurrent
        , IBuckLEM
        , IPhaseOffsetCalibration
        , IOutputAmplitudeScaleFactor
        , IOutputPhaseCalibrationValue
        , IDCFaultLog
        , IEEPROMDigitalSignature
        , IEEPROM
        , ITuningLogDualPulsing
        , ITuningLog
        , ISweepLog
        , IResetStatistics
        , IDataLogging
        , IInternalLogging
        , ILoggingEvent
        , ICommunicationLogging
        , IAutoRunDualPulsing
        , IAutoRun
        , IEasyButton
    #endregion Interface declaration
    {
        #region Forms.Main.Readout
        public virtual int GetCorrectedVoltageMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI) {
            AEBusCmdData CmdData = new AEBusCmdData((byte)0xB6);
            CmdData.WriteByte(0x01);
            int error = Comm.Execute(CmdData, true);
            // Returning here skips all decoding, so on any nonzero code the four ref arguments
            // keep whatever values the caller passed in.
            if (error != 0) return error;
            reflectedQ = BitConverter.ToInt32(CmdData.ReceivedData, 0x00);
            reflectedI = BitConverter.ToInt32(CmdData.ReceivedData, 0x04);
            forwardQ = BitConverter.ToInt32(CmdData.ReceivedData, 0x08);
            forwardI = BitConverter.ToInt32(CmdData.ReceivedData, 0x0C);
            return (error);
        }

        // Uses the same layout as the voltage variant, and only the selector byte differs. Any
        // change to the offsets has to be made in both methods to keep them consistent.
        public virtual int GetCorrectedPowerMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI) {
            AEBusCmdData CmdData = new AEBusCmdData((byte)0xB6);
            CmdData.WriteByte(0x02);
            int error = Comm.Execute(CmdData, true);
            if (error != 0) return error;
            reflectedQ = BitConverter.ToInt32(CmdData.ReceivedData, 0x00);
            reflectedI = BitConverter.ToInt32(CmdData.ReceivedData, 0x04);
            forwardQ = BitConverter.ToInt32(CmdData.ReceivedData, 0x08);
            forwardI = BitConverter.ToInt32(CmdData.ReceivedData, 0x0C);
            return (error);
        }
        #endregion Forms.Main.Readout

        #region Forms.Technical.UserCard
        // Command 0xB7 with selector 0x00 is decoded as a single byte. Only ReceivedData[0] is
        // read, and data is left untouched when Execute fails.
        public virtual int GetUserCardOutputLatchData(ref byte data) {
            AEBusCmdData CmdData = new AEBusCmdData((byte)0xB7);
            CmdData.WriteByte(0x00);
            int error = Comm.Execute(CmdData, true);
            if (error != 0) return error;
            data = CmdData.ReceivedData[0x00];
            return (error);
        }
        #endregion Forms.Technical.UserCard
        #region Forms.Technical.LEDPanel

        // Shares command 0xB7 with GetUserCardOutputLatchData, but selector 0x01 picks this latch
        // instead. Again only the first reply byte is used.
        public virtual int GetLEDPanelOutputLatchState(ref byte data) {
            AEBusCmdData CmdData = new AEBusCmdData((byte)0xB7);
            CmdData.WriteByte(0x01);
            int error = Comm.Execute(CmdData, true);
            if (error != 0) return error;
            data = CmdData.ReceivedData[0x00];
            return (error);
        }
        #endregion Forms.Technical.LEDPanel

        #region Forms.DataLogging, Forms.AutoRun
        // Command 0xBC takes four bytes: the recipe number, a section byte, a step byte and a
        // field index. Recipe-wide values use section 0x00 with step 0x00, and the field index
        // chooses between them: 0x00 here for the step count, 0x01 in GetRecipeNumIterations. For
        // recipe 5 the request is 05 00 00 00, and the first four reply bytes are taken as a
        // signed 32-bit count.
        public virtual int GetRecipeNumSteps(byte recipe, ref int steps) {
            AEBusCmdData CmdData = new AEBusCmdData((byte)0xBC);
            CmdData.WriteByte(recipe);
            CmdData.WriteByte(0x00);
            CmdData.WriteByte(0x00);
            CmdData.WriteByte(0x00);
            int error = Comm.Execute(CmdData, true);
            if (error != 0) return error;
            steps = BitConverter.ToInt32(CmdData.ReceivedData, 0x00);
            return (error);
        }

        // Identical to GetRecipeNumSteps except for the final field byte. For recipe 5 the request
        // is 05 00 00 01.
        public virtual int GetRecipeNumIterations(byte recipe, ref int iterations) {
            AEBusCmdData CmdData = new AEBusCmdData((byte)0xBC);
            CmdData.WriteByte(recipe);
            CmdData.WriteByte(0x00);
            CmdData.WriteByte(0x00);
            CmdData.WriteByte(0x01);
            int error = Comm.Execute(CmdData, true);
            if (error != 0) return error;
            iterations = BitConverter.ToInt32(CmdData.ReceivedData, 0x00);
            return (error);
        }

        // Per-step queries switch the section byte to 0x01 and put the step number in the third
        // byte. Across these getters, the last byte runs 0x00 type, 0x01 duration, 0x02 setpoint,
        // 0x03 ramp mode, 0x04 ramp rate, 0x05 frequency mode and 0x06 frequency. Each reply is
        // decoded as one signed 32-bit integer at offset 0.
        public virtual int GetRecipeStepType(byte recipe, byte step, ref int stepType) {
            AEBusCmdData CmdData = new AEBusCmdData((byte)0xBC);
            CmdData.WriteByte(recipe);
            CmdData.WriteByte(0x01);
            CmdData.WriteByte((byte)step);
            CmdData.WriteByte(0x00);
            int error = Comm.Execute(CmdData, true);
            if (error != 0) return error;
            stepType = BitConverter.ToInt32(CmdData.ReceivedData, 0x00);
            return (error);
        }

        // Reads field 0x01 of the step block. For recipe 2, step 3 the request is 02 01 03 01.
        public virtual int GetRecipeStepDuration(byte recipe, byte step, ref int duration) {
            AEBusCmdData CmdData = new AEBusCmdData((byte)0xBC);
            CmdData.WriteByte(recipe);
            CmdData.WriteByte(0x01);
            CmdData.WriteByte((byte)step);
            CmdData.WriteByte(0x01);
            int error = Comm.Execute(CmdData, true);
            if (error != 0) return error;
            duration = BitConverter.ToInt32(CmdData.ReceivedData, 0x00);
            return (error);
        }


        #region Common
        // Always sends section 0x01, which is the same request the state overload builds for any
        // nonzero state.
        public virtual int GetRecipeStepSetpoint(byte recipe, byte step, ref int setpoint) {
            AEBusCmdData CmdData = new AEBusCmdData((byte)0xBC);
            CmdData.WriteByte(recipe);
            CmdData.WriteByte(0x01);
            CmdData.WriteByte((byte)step);
            CmdData.WriteByte(0x02);
            int error = Comm.Execute(CmdData, true);
            if (error != 0) return error;
            setpoint = BitConverter.ToInt32(CmdData.ReceivedData, 0x00);
            return (error);
        }
        #endregion Common

        #region Pulsing specific User or Factory
        // This overload lets the caller choose the section byte. State 0 writes 0x02; every other
        // value, negative ones included, writes 0x01 and yields the same request as the
        // three-argument overload. For recipe 1, step 4, state 0 sends 01 02 04 02, while state 1
        // sends 01 01 04 02.
        public virtual int GetRecipeStepSetpoint(byte recipe, byte step, int state, ref int setpoint) {
            AEBusCmdData CmdData = new AEBusCmdData((byte)0xBC);
            CmdData.WriteByte(recipe);

            // Exact equality with zero is the only test, so every other state value falls to the
            // else branch.
            if (state == 0x00)
                CmdData.WriteByte(0x02); // addr for factory
            else
                CmdData.WriteByte(0x01); // addr for user

            CmdData.WriteByte((byte)step);
            CmdData.WriteByte(0x02);
            int error = Comm.Execute(CmdData, true);
            if (error != 0) return error;
            setpoint = BitConverter.ToInt32(CmdData.ReceivedData, 0x00);
            return (error);
        }
        #endregion Pulsing specific User or Factory

        #region Common
        // Reads field 0x03 of the step block, always in section 0x01.
        public virtual int GetRecipeStepRampMode(byte recipe, byte step, ref int rampMode) {
            AEBusCmdData CmdData = new AEBusCmdData((byte)0xBC);
            CmdData.WriteByte(recipe);
            CmdData.WriteByte(0x01);
            CmdData.WriteByte((byte)step);
            CmdData.WriteByte(0x03);
            int error = Comm.Execute(CmdData, true);
            if (error != 0) return error;
            rampMode = BitConverter.ToInt32(CmdData.ReceivedData, 0x00);
            return (error);
        }
        #endregion Common

        #region Pulsing specific User or Factory
        // Chooses the section the same way as the setpoint overload: state 0 gives 0x02, anything
        // else 0x01. For recipe 1, step 4, state 0 the request is 01 02 04 03.
        public virtual int GetRecipeStepRampMode(byte recipe, byte step, int state, ref int rampMode) {
            AEBusCmdData CmdData = new AEBusCmdData((byte)0xBC);
            CmdData.WriteByte(recipe);

            if (state == 0x00)
                CmdData.WriteByte(0x02); // addr for factory
            else
                CmdData.WriteByte(0x01); // addr for user

            CmdData.WriteByte((byte)step);
            CmdData.WriteByte(0x03);
            int error = Comm.Execute(CmdData, true);
            if (error != 0) return error;
            rampMode = BitConverter.ToInt32(CmdData.ReceivedData, 0x00);
            return (error);
        }
        #endregion Pulsing specific User or Factory

        #region Common
        // Reads field 0x04. The reply's first four bytes are read as a signed value, so a device
        // value with the top bit set comes back negative.
        public virtual int GetRecipeStepRampRate(byte recipe, byte step, ref int rampRate) {
            AEBusCmdData CmdData = new AEBusCmdData((byte)0xBC);
            CmdData.WriteByte(recipe);
            CmdData.WriteByte(0x01);
            CmdData.WriteByte((byte)step);
            CmdData.WriteByte(0x04);
            int error = Comm.Execute(CmdData, true);
            if (error != 0) return error;
            rampRate = BitConverter.ToInt32(CmdData.ReceivedData, 0x00);
            return (error);
        }
        #endregion Common

        #region Pulsing specific User or Factory
        // The inline comments are worded differently from the other overloads, but the branch is
        // identical: zero selects 0x02 and any other state selects 0x01, followed by the step and
        // field 0x04.
        public virtual int GetRecipeStepRampRate(byte recipe, byte step, int state, ref int rampRate) {
            AEBusCmdData CmdData = new AEBusCmdData((byte)0xBC);
            CmdData.WriteByte(recipe);

            if (state == 0x00)
                CmdData.WriteByte(0x02); // factory
            else
                CmdData.WriteByte(0x01); // user

            CmdData.WriteByte((byte)step);
            CmdData.WriteByte(0x04);
            int error = Comm.Execute(CmdData, true);
            if (error != 0) return error;
            rampRate = BitConverter.ToInt32(CmdData.ReceivedData, 0x00);
            return (error);
        }
        #endregion Pulsing specific User or Factory

        #region Common
        // Reads field 0x05 in section 0x01.
        public virtual int GetRecipeStepFreqMode(byte recipe, byte step, ref int freqMode) {
            AEBusCmdData CmdData = new AEBusCmdData((byte)0xBC);
            CmdData.WriteByte(recipe);
            CmdData.WriteByte(0x01);
            CmdData.WriteByte((byte)step);
            CmdData.WriteByte(0x05);
            int error = Comm.Execute(CmdData, true);
            if (error != 0) return error;
            freqMode = BitConverter.ToInt32(CmdData.ReceivedData, 0x00);
            return (error);
        }
        #endregion Common

        #region Pulsing specific User or Factory
        // State chooses the section byte as in the other overloads, and field 0x05 follows the
        // step byte.
        public virtual int GetRecipeStepFreqMode(byte recipe, byte step, int state, ref int freqMode) {
            AEBusCmdData CmdData = new AEBusCmdData((byte)0xBC);
            CmdData.WriteByte(recipe);

            if (state == 0x00)
                CmdData.WriteByte(0x02); // addr for factory
            else
                CmdData.WriteByte(0x01); // addr for user

            CmdData.WriteByte((byte)step);
            CmdData.WriteByte(0x05);
            int error = Comm.Execute(CmdData, true);
            if (error != 0) return error;
            freqMode = BitConverter.ToInt32(CmdData.ReceivedData, 0x00);
            return (error);
        }
        #endregion Pulsing specific User or Factory

        #region Common
        // Reads field 0x06, the highest field index these step getters use. The value is returned
        // as the raw 32-bit integer with no scaling.
        public virtual int GetRecipeStepFrequency(byte recipe, byte step, ref int frequency) {
            AEBusCmdData CmdData = new AEBusCmdData((byte)0xBC);
            CmdData.WriteByte(recipe);
            CmdData.WriteByte(0x01);
            CmdData.WriteByte((byte)step);
            CmdData.WriteByte(0x06);
            int error = Comm.Execute(CmdData, true);
            if (error != 0) return error;
            frequency = BitConverter.ToInt32(CmdData.ReceivedData, 0x00);
            return (error);
        }
        #endregion Common

        #region Pulsing specific User or Factory
        // Like the other overloads, this one differs from its three-argument twin only when state
        // is zero.
        public virtual int GetRecipeStepFrequency(byte recipe, byte step, int state, ref int frequency) {
            AEBusCmdData CmdData = new AEBusCmdData((byte)0xBC);
            CmdData.WriteByte(recipe);

            if (state == 0x00)
                CmdData.WriteByte(0x02); // addr for factory
            else
                CmdData.WriteByte(0x01); // addr for user

            CmdData.WriteByte((byte)step);
            CmdData.WriteByte(0x06);
            int error = Comm.Execute(CmdData, true);
            if (error != 0) return error;
            frequency = BitConverter.ToInt32(CmdData.ReceivedData, 0x00);
            return (error);
        }
        #endregion Pulsing specific User or Factory

        // Sends command 0xBD with selector 0x01, the same request GetRecipeStatus sends, but
        // decodes only reply byte 0. GetRecipeStatus returns this byte together with the rest of
        // the status from a single exchange.
        public virtual int GetActiveRecipe(ref byte recipe) {
            AEBusCmdData CmdData = new AEBusCmdData((byte)0xBD);
            CmdData.WriteByte(0x01);
            int error = Comm.Execute(CmdData, true);
            if (error != 0) return error;
            recipe = CmdData.ReceivedData[0x00];
            return (error);
        }

        // The reply layout is byte 0 recipe, bytes 1–2 iteration as an unsigned 16-bit value, byte
        // 3 step and byte 4 status flags, so at least five bytes must come back. On a
        // little-endian host, reply 02 0A 00 05 01 yields recipe 2, iteration 10, step 5 and flags
        // 1.
        public virtual int GetRecipeStatus(out byte activeRecipe, out ushort recipeIteration, out byte recipeStep, out byte statusFlags) {
            // Out parameters must be assigned on every path, so all four are zeroed first. After a
            // failed Execute the caller sees zeros rather than its earlier values.
            activeRecipe = 0x00;
            recipeIteration = 0x00;
            recipeStep = 0x00;
            statusFlags = 0x00;
            AEBusCmdData CmdData = new AEBusCmdData((byte)0xBD);
            CmdData.WriteByte(0x01);
            int error = Comm.Execute(CmdData, true);
            if (error != 0) return error;
            activeRecipe = CmdData.ReceivedData[0x00];
            // The offset of 1 makes this read span bytes 1 and 2, which sit between the two
            // single-byte fields.
            recipeIteration = BitConverter.ToUInt16(CmdData.ReceivedData, 0x01);
            recipeStep = CmdData.ReceivedData[0x03];
            statusFlags = CmdData.ReceivedData[0x04];
            return (error);
        }
        #endregion Forms.DataLogging, Forms.AutoRun

        #region Forms.EEPROM
        // Sends command 0xBE with the module ID, the block offset and a constant 0x03, then copies
        // exactly 248 bytes of the reply into a new array. The caller's array reference is
        // replaced rather than filled, and only on success. If the reply is shorter than 248
        // bytes, Array.Copy throws ArgumentException instead of returning an error code.
        public virtual int GetEEPROM(byte moduleID, byte blockOffset, ref byte[] data) {
            AEBusCmdData CmdData = new AEBusCmdData((byte)0xBE);
            CmdData.WriteByte(moduleID);
            CmdData.WriteByte(blockOffset);
            CmdData.WriteByte(0x03);
            int error = Comm.Execute(CmdData, true);
            if (error != 0) return error;
            data = new byte[248];
            // Copies from offset 0, and any reply bytes beyond the first 248 are ignored.
            Array.Copy(CmdData.ReceivedData, data, 248);
            return (error);
        }
        #endregion Forms.EEPROM
        #region Forms.Main.Info
        // Command 0xC0 is sent with 0xC0 again as its payload byte. The first two reply bytes are
        // read as an unsigned 16-bit mode, and mode keeps the caller's value on failure.
        public virtual int GetLoopControlMode(ref ushort mode) {
            AEBusCmdData CmdData = new AEBusCmdData((byte)0xC0);
            CmdData.WriteByte(0xC0);
            int error = Comm.Execute(CmdData, true);
            if (error != 0) return error;
            mode = BitConverter.ToUInt16(CmdData.ReceivedData, 0x00);
            return (error);
        }
        #endregion Forms.Main.Info

        #region Forms.Main.Info
        // Sends command 0xC1 with no payload. Because freq is an out parameter it is zeroed first,
        // then filled from the first four reply bytes as an unsigned 32-bit value.
        public virtual int GetPulseFrequency(out uint freq) {
            freq = 0;
            AEBusCmdData CmdData = new AEBusCmdData((byte)0xC1);
            int error = Comm.Execute(CmdData, true);
            if (error != 0) return error;
            freq = BitConverter.ToUInt32(CmdData.ReceivedData, 0x00);
            return (error);
        }

        // Sends command 0xC4 without a payload. The duty cycle is the raw unsigned 16-bit value at
        // offset 0, or zero if Execute fails.
        public virtual int GetPulseDutyCycle(out ushort dutyCycle) {
            dutyCycle = 0x00;
            AEBusCmdData CmdData = new AEBusCmdData((byte)0xC4);
            int error = Comm.Execute(CmdData, true);
            if (error != 0) return error;
            dutyCycle = BitConverter.ToUInt16(CmdData.ReceivedData, 0x00);
            return (error);
        }
        #endregion Forms.Main.Info

        #region Forms.Technical.Firmware
        // Each revision getter sends command 0xC6 with a one-byte selector. It turns the whole
        // reply, ReceivedDataLength bytes from offset 0, into text with Encoding.Default, whose
        // code page depends on the platform and runtime, then trims surrounding whitespace.
        public virtual int GetMotherboardFPGAFirmwareRevisionNumber(ref string revisionNum) {
            AEBusCmdData CmdData = new AEBusCmdData((byte)0xC6);
            CmdData.WriteByte(0x01);
            int error = Comm.Execute(CmdData, true);
            if (error != 0) return error;
            // GetString respects ReceivedDataLength, so a zero-length reply becomes an empty
            // string.
            revisionNum = Encoding.Default.GetString(CmdData.ReceivedData, 0x00, CmdData.ReceivedDataLength).Trim();
            return (error);
        }

        // Uses selector 0x04 and is decoded the same way as the other revision strings.
        public virtual int GetColdfireBootloaderRevisionNumber(ref string revisionNum) {
            AEBusCmdData CmdData = new AEBusCmdData((byte)0xC6);
            CmdData.WriteByte(0x04);
            int error = Comm.Execute(CmdData, true);
            if (error != 0) return error;
            revisionNum = Encoding.Default.GetString(CmdData.ReceivedData, 0x00, CmdData.ReceivedDataLength).Trim().Trim();
            return (error);
        }

        public virtual int GetColdfireFPGARevisionNumber(ref string revisionNum) {
            AEBusCmdData CmdData = new AEBusCmdData((byte)0xC6);
            CmdData.WriteByte(0x05);
            int error = Comm.Execute(CmdData, true);
            if (error != 0) return error;
            revisionNum = Encoding.Default.GetString(CmdData.ReceivedData, 0x00, CmdData.ReceivedDataLength).Trim();
            return (error);
        }

        // Selectors 0x06 to 0x08 cover the three comm card revisions. Each method differs from its
        // neighbours only in this byte.
        public virtual int GetCommCardAppRevisionNumber(ref string revisionNum) {
            AEBusCmdData CmdData = new AEBusCmdData((byte)0xC6);
            CmdData.WriteByte(0x06);
            int error = Comm.Execute(CmdData, true);
            if (error != 0) return error;
            revisionNum = Encoding.Default.GetString(CmdData.ReceivedData, 0x00, CmdData.ReceivedDataLength).Trim();
            return (error);
        }

        public virtual int GetCommCardBootloaderRevisionNumber(ref string revisionNum) {
            AEBusCmdData CmdData = new AEBusCmdData((byte)0xC6);
            CmdData.WriteByte(0x07);
            int error = Comm.Execute(CmdData, true);
            if (error != 0) return error;
            revisionNum = Encoding.Default.GetString(CmdData.ReceivedData, 0x00, CmdData.ReceivedDataLength).Trim();
            return (error);
        }

        public virtual int GetCommCardFPGARevisionNumber(ref string revisionNum) {
            AEBusCmdData CmdData = new AEBusCmdData((byte)0xC6);
            CmdData.WriteByte(0x08);
            int error = Comm.Execute(CmdData, true);
            if (error != 0) return error;
            revisionNum = Encoding.Default.GetString(CmdData.ReceivedData, 0x00, CmdData.ReceivedDataLength).Trim();
            return (error);
        }

        // Selectors 0x09 to 0x0B address the three DC control FPGAs. On failure revisionNum keeps
        // whatever string the caller passed in.
        public virtual int GetDCControlMainFPGARevisionNumber(ref string revisionNum) {
            AEBusCmdData CmdData = new AEBusCmdData((byte)0xC6);
            CmdData.WriteByte(0x09);
            int error = Comm.Execute(CmdData, true);
            if (error != 0) return error;
            revisionNum = Encoding.Default.GetString(CmdData.ReceivedData, 0x00, CmdData.ReceivedDataLength).Trim();
            return (error);
        }

        public virtual int GetDCControlBoostFPGARevisionNumber(ref string revisionNum) {
            AEBusCmdData CmdData = new AEBusCmdData((byte)0xC6);
            CmdData.WriteByte(0x0A);
            int error = Comm.Execute(CmdData, true);
            if (error != 0) return error;
            revisionNum = Encoding.Default.GetString(CmdData.ReceivedData, 0x00, CmdData.ReceivedDataLength).Trim();
            return (error);
        }

        public virtual int GetDCControlBuckFPGARevisionNumber(ref string revisionNum) {
            AEBusCmdData CmdData = new AEBusCmdData((byte)0xC6);
            CmdData.WriteByte(0x0B);
            int error = Comm.Execute(CmdData, true);
            if (error != 0) return error;
            revisionNum = Encoding.Default.GetString(CmdData.ReceivedData, 0x00, CmdData.ReceivedDataLength).Trim();
            return (error);
        }

        // Selector 0x0C is the highest value this group sends.
        public virtual int GetRFControlFPGARevisionNumber(ref string revisionNum) {
            AEBusCmdData CmdData = new AEBusCmdData((byte)0xC6);
            CmdData.WriteByte(0x0C);
            int error = Comm.Execute(CmdData, true);
            if (error != 0) return error;
            revisionNum = Encoding.Default.GetString(CmdData.ReceivedData, 0x00, CmdData.ReceivedDataLength).Trim();
            return (error);
        }
        #endregion Forms.Technical.Firmware

        #region Forms.Configuration.ArcManagement

        // Every arc setting uses command 0xC7 with a one-byte selector and reads a single value at
        // offset 0. The three event counters (selectors 0x01, 0x02 and 0x0C) are read as unsigned
        // 32-bit values and every other setting as unsigned 16-bit. Each out value is zeroed
        // first, so a failed read returns zero.
        public virtual int GetArcEventsPerRun(out uint events) {
            events = 0x00;
            AEBusCmdData CmdData = new AEBusCmdData((byte)0xC7);
            CmdData.WriteByte(0x01);
            int error = Comm.Execute(CmdData, true);
            if (error != 0) return error;
            events = BitConverter.ToUInt32(CmdData.ReceivedData, 0x00);
            return (error);
        }

        // Uses selector 0x02 and, like selector 0x01, is read as a four-byte unsigned count.
        public virtual int GetArcEventsPerSecond(out uint events) {
            events = 0;
            AEBusCmdData CmdData = new AEBusCmdData((byte)0xC7);
            CmdData.WriteByte(0x02);
            int error = Comm.Execute(CmdData, true);
            if (error != 0) return error;
            events = BitConverter.ToUInt32(CmdData.ReceivedData, 0x00);
            return (error);
        }

        // Uses selector 0x03. The time is returned as the raw unsigned 16-bit count, with no unit
        // conversion.
        public virtual int GetArcSuppressionTime(out ushort time) {
            time = 0;
            AEBusCmdData CmdData = new AEBusCmdData((byte)0xC7);
            CmdData.WriteByte(0x03);
            int error = Comm.Execute(CmdData, true);
            if (error != 0) return error;
            time = BitConverter.ToUInt16(CmdData.ReceivedData, 0x00);
            return (error);
        }

        // Uses selector 0x04. The mode is passed through as the raw 16-bit value for the caller to
        // interpret.
        public virtual int GetArcReflectedPowerDetectionMode(out ushort mode) {
            mode = 0;
            AEBusCmdData CmdData = new AEBusCmdData((byte)0xC7);
            CmdData.WriteByte(0x04);
            int error = Comm.Execute(CmdData, true);
            if (error != 0) return error;
            mode = BitConverter.ToUInt16(CmdData.ReceivedData, 0x00);
            return (error);
        }

        public virtual int GetArcExternalInputMode(out ushort mode) {
            mode = 0;
            AEBusCmdData CmdData = new AEBusCmdData((byte)0xC7);
            CmdData.WriteByte(0x05);
            int error = Comm.Execute(CmdData, true);
            if (error != 0) return error;
            mode = BitConverter.ToUInt16(CmdData.ReceivedData, 0x00);
            return (error);
        }

        // Uses selector 0x06. Only the first two reply bytes are read, even if more arrive.
        public virtual int GetArcRFPowerLatchState(out ushort state) {
            state = 0x00;
            AEBusCmdData CmdData = new AEBusCmdData((byte)0xC7);
            CmdData.WriteByte(0x06);
            int error = Comm.Execute(CmdData, true);
            if (error != 0) return error;
            state = BitConverter.ToUInt16(CmdData.ReceivedData, 0x00);
            return (error);
        }

        public virtual int GetArcOutputSignalControl(out ushort mode) {
            mode = 0x00;
            AEBusCmdData CmdData = new AEBusCmdData((byte)0xC7);
            CmdData.WriteByte(0x07);
            int error = Comm.Execute(CmdData, true);
            if (error != 0) return error;
            mode = BitConverter.ToUInt16(CmdData.ReceivedData, 0x00);
            return (error);
        }

        public virtual int GetArcInitialDelayTime(out ushort time) {
            time = 0;
            AEBusCmdData CmdData = new AEBusCmdData((byte)0xC7);
            CmdData.WriteByte(0x08);
            int error = Comm.Execute(CmdData, true);
            if (error != 0) return error;
            time = BitConverter.ToUInt16(CmdData.ReceivedData, 0x00);
            return (error);
        }

        public virtual int GetArcSetpointDelayTime(out ushort time) {
            time = 0;
            AEBusCmdData CmdData = new AEBusCmdData((byte)0xC7);
            CmdData.WriteByte(0x09);
            int error = Comm.Execute(CmdData, true);
            if (error != 0) return error;
            time = BitConverter.ToUInt16(CmdData.ReceivedData, 0x00);
            return (error);
        }

        // Uses selector 0x0A. The attempt count is unsigned, so values above 32767 stay positive.
        public virtual int GetArcNumberOfAttempts(out ushort attempts) {
            attempts = 0x00;
            AEBusCmdData CmdData = new AEBusCmdData((byte)0xC7);
            CmdData.WriteByte(0x0A);
            int error = Comm.Execute(CmdData, true);
            if (error != 0) return error;
            attempts = BitConverter.ToUInt16(CmdData.ReceivedData, 0x00);
            return (error);
        }

        public virtual int GetArcReflectionCoefficientWindow(out ushort window) {
            window = 0x00;
            AEBusCmdData CmdData = new AEBusCmdData((byte)0xC7);
            CmdData.WriteByte(0x0B);
            int error = Comm.Execute(CmdData, true);
            if (error != 0) return error;
            window = BitConverter.ToUInt16(CmdData.ReceivedData, 0x00);
            return (error);
        }

        // Selector 0x0C returns a 32-bit total, unlike its 16-bit neighbours, so reading it as a
        // ushort would drop the upper half.
        public virtual int GetCumulativeArcEvents(out uint events) {
            events = 0x00;
            AEBusCmdData CmdData = new AEBusCmdData((byte)0xC7);
            CmdData.WriteByte(0x0C);
            int error = Comm.Execute(CmdData, true);
            if (error != 0) return error;
            events = BitConverter.ToUInt32(CmdData.ReceivedData, 0x00);
            return (error);
        }

        public virtual int GetArcGammaDetectionMode(out ushort mode) {
            mode = 0x00;
            AEBusCmdData CmdData = new AEBusCmdData((byte)0xC7);
            CmdData.WriteByte(0x0D);
            int error = Comm.Execute(CmdData, true);
            if (error != 0) return error;
            mode = BitConverter.ToUInt16(CmdData.ReceivedData, 0x00);
            return (error);
        }

        // Selectors 0x0E and 0x0F are the reflected power threshold and its delay. Selectors 0x11
        // and 0x12 are the low-threshold counterparts.
        public virtual int GetArcReflectedPowerThreshold(out ushort threshold) {
            threshold = 0x00;
            AEBusCmdData CmdData = new AEBusCmdData((byte)0xC7);
            CmdData.WriteByte(0x0E);
            int error = Comm.Execute(CmdData, true);
            if (error != 0) return error;
            threshold = BitConverter.ToUInt16(CmdData.ReceivedData, 0x00);
            return (error);
        }

        public virtual int GetArcReflectedThresholdDelay(out ushort delay) {
            delay = 0x00;
            AEBusCmdData CmdData = new AEBusCmdData((byte)0xC7);
            CmdData.WriteByte(0x0F);
            int error = Comm.Execute(CmdData, true);
            if (error != 0) return error;
            delay = BitConverter.ToUInt16(CmdData.ReceivedData, 0x00);
            return (error);
        }

        // Uses selector 0x11 and is read as unsigned 16-bit, like the higher threshold.
        public virtual int GetArcLowReflectedPowerThreshold(out ushort threshold) {
            threshold = 0x00;
            AEBusCmdData CmdData = new AEBusCmdData((byte)0xC7);
            CmdData.WriteByte(0x11);
            int error = Comm.Execute(CmdData, true);
            if (error != 0) return error;
            threshold = BitConverter.ToUInt16(CmdData.ReceivedData, 0x00);
            return (error);
        }

        // Uses selector 0x12 and pairs with GetArcLowReflectedPowerThreshold.
        public virtual int GetArcLowReflectedThresholdDelay(out ushort delay) {
            delay = 0x00;
            AEBusCmdData CmdData = new AEBusCmdData((byte)0xC7);
            CmdData.WriteByte(0x12);
            int error = Comm.Execute(CmdData, true);
            if (error != 0) return error;
            delay = BitConverter.ToUInt16(CmdData.ReceivedData, 0x00);
            return (error);
        }
        #endregion Forms.Configuration.ArcManagement

        #region Forms.Configuration.Network
        public virtual int GetIPAddress(ref byte[] address) {
            AEBusCmdData CmdData = new AEBusCmdData((byte)0xCC);
            CmdData.WriteByte(0x00);
            address = new byte[4];
            int error = Comm.Execute(CmdData, true);
            if (error != 0) return error;
            // A reply shorter than four bytes makes Array.Copy throw rather than return an error
            // code.
            Array.Copy(CmdData.ReceivedData, address, 4);
            return (error);
        }
        #endregion Forms.Configuration.Network
    }
}
