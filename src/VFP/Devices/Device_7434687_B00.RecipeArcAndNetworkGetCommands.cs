/*
 * Reads configuration and status values from the generator over the AE bus: recipe steps, the
 * active recipe, EEPROM blocks, loop control mode, pulsing values, firmware revisions, arc
 * settings, network and DNS settings, and fault and warning texts. Each method builds its own
 * AEBusCmdData request from a command code plus selector bytes, runs it with Comm.Execute, and
 * decodes ReceivedData into its out or ref parameters only when the status is STATUS_NO_ERROR. On
 * any other status the method returns that code at once and does no decoding. The only state kept
 * between calls is the pair of fault and warning description caches, and none of these reads needs
 * another to run first.
 */
using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Text;
using System.Xml.Serialization;
using VFP.Forms.AutoRun;
using VFP.Forms.DataLogging;

using Timer = System.Windows.Forms.Timer;

namespace VFP.Devices
{
    partial class Device_7434687_B00 : AEDevice, VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing, VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing, VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing, VFP.Forms.Main.Input.IRegulationMode, VFP.Forms.Main.Input.IPowerOnOff, VFP.Forms.Main.Input.IControlMode, VFP.Forms.Main.Input.ISetpoint, VFP.Forms.Main.Input.ISetpointDualLevelPulsing, VFP.Forms.Main.Readout.IExternalReadbackBias, VFP.Forms.Main.Info.IUnitInfo, VFP.Forms.Main.Info.IGeneratorReadings, VFP.Forms.Main.Info.IFenneRo, VFP.Forms.Main.Info.IProcessStatus, VFP.Forms.Main.Info.IFaultsWarnings, VFP.Forms.Main.IBasicViewDualPulsing, VFP.Forms.Main.IBasicViewStandard, VFP.Forms.Configuration.SerialPort.ISerialPort, VFP.Forms.Configuration.Network.INetwork, VFP.Forms.Configuration.Watchdog.IWatchdog, VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff, VFP.Forms.Configuration.Limits.IPowerLimits, VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing, VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode, VFP.Forms.Configuration.RTC.IRealTimeClock, VFP.Forms.Configuration.Recipe.IRecipe, VFP.Forms.Configuration.IEditRecipeDualPulsing, VFP.Forms.Configuration.IEditRecipe, VFP.Forms.Configuration.PIN.IPINReadOnly, VFP.Forms.Configuration.ArcManagement.IArcConfiguration, VFP.Forms.Configuration.ArcManagement.IArcStatus, VFP.Forms.Configuration.CEX.ICexControl, VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig, VFP.Forms.Configuration.UserCard.IUserCardLowScale, VFP.Forms.Configuration.Pulsing.IPulsingMode, VFP.Forms.Configuration.Pulsing.IPulsingParameters, VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing, VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing, VFP.Forms.Configuration.Pulsing.IPulsingOutput, VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays, VFP.Forms.Configuration.Pulsing.IPulsingCapabilities, VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters, VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold, VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus, VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing, VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing, VFP.Forms.Configuration.Frequency.IFastIgnition, VFP.Forms.Configuration.Frequency.IFastIgnitionTuning, VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasic, VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing, VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IIgnitionMode, VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyStep, VFP.Forms.Configuration.Frequency.IFrequencyStepGain, VFP.Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo, VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated, VFP.Forms.SmithChart.ISmithChart, VFP.Forms.DataLogging.ICustomerInternalDataLogging, VFP.Forms.Logging.ILogging, VFP.Forms.Monitor.IMonitor, VFP.Forms.Statistics.IStatisticsDisplay, VFP.Forms.Statistics.IStatisticsParametersDualPulsingTimeWindow, VFP.Forms.FastDAQ.IFastDAQ, VFP.Forms.Technical.PIN.IPINEdit, VFP.Forms.Technical.ControlLoop.ILoopOperation, VFP.Forms.Technical.ControlLoop.IDACSlider, VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC, VFP.Forms.Technical.SPIBusADCData.IMainBoostADC, VFP.Forms.Technical.SPIBusADCData.IBuckADC, VFP.Forms.Technical.SPIBusADCData.IRFControlADC, VFP.Forms.Technical.Measurement.IMeasurementData, VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors, VFP.Forms.Technical.UserCard.IUserCardBase, VFP.Forms.Technical.UserCard.IInputLatchData, VFP.Forms.Technical.UserCard.IOutputLatchData, VFP.Forms.Technical.UserCard.IUserCardSetpointInput, VFP.Forms.Technical.UserCard.IUserCardDCBiasInput, VFP.Forms.Technical.UserCard.IForwardPowerDAC, VFP.Forms.Technical.UserCard.IReflectedPowerDAC, VFP.Forms.Technical.UserCard.IDeliveredPowerDAC, VFP.Forms.Technical.Thermistor.IColdplateWaterThermistor, VFP.Forms.Technical.Thermistor.IBoostThermistor, VFP.Forms.Technical.Thermistor.IBuckThermistor, VFP.Forms.Technical.Thermistor.IRFControlThermistor, VFP.Forms.Technical.DMA.IRegisterEditor, VFP.Forms.Technical.DMA.IDCSectionFPGA, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV, VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics, VFP.Forms.Technical.Fan.IFanOperation4, VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand, VFP.Forms.Technical.Fan.IFanAirFlow, VFP.Forms.Technical.LEDPanel.ILEDPanel, VFP.Forms.Technical.DCSection.IACLine3Phase, VFP.Forms.Technical.DCSection.IDCVoltageCurrent, VFP.Forms.Technical.DCSection.IBuckLEM, VFP.Forms.Technical.CEX.IPhaseOffsetCalibration, VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor, VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue, VFP.Forms.Technical.DCFaultLog.IDCFaultLog, VFP.Forms.EEPROM.IEEPROMDigitalSignature, VFP.Forms.EEPROM.IEEPROM, VFP.Forms.TuningLog.ITuningLogDualPulsing, VFP.Forms.TuningLog.ITuningLog, VFP.Forms.SweepLog.ISweepLog, VFP.Forms.ResetStatistics.IResetStatistics, VFP.Forms.DataLogging.IDataLogging, VFP.Forms.DataLogging.IInternalLogging, VFP.Forms.DataLogging.ILoggingEvent, VFP.Forms.DataLogging.ICommunicationLogging, VFP.Forms.AutoRun.IAutoRunDualPulsing, VFP.Forms.AutoRun.IAutoRun, VFP.Forms.EasyButton.IEasyButton
    {
        #region Interfaces IRecipe

        // Reads the setpoint of one step in a recipe. The request is command 0xBC with four bytes:
        // recipe, 0x01, step, then 0x02 as the field selector. This overload always sends 0x01 as
        // the second byte, so it gives the same result as the state overload called with any
        // nonzero state. On failure, setpoint keeps the caller's value because it is a ref
        // parameter.
        public virtual int GetRecipeStepSetpoint(byte recipe, byte step, ref Int32 setpoint)
        {
            // Every GetRecipeStep* method in this region sends command 0xBC in the same four-byte
            // shape and differs only in the last byte: 0x02 for setpoint, 0x03 for ramp mode, 0x04
            // for ramp rate, 0x05 for frequency mode and 0x06 for frequency.
            AECommLibrary.AEBusCmdData commCmdData = new AECommLibrary.AEBusCmdData(0xBC);

            commCmdData.WriteByte(recipe);
            commCmdData.WriteByte(0x01);
            commCmdData.WriteByte(step);
            commCmdData.WriteByte(0x02);

            // The reply is decoded only when this status is STATUS_NO_ERROR. Any other code goes
            // back to the caller unchanged.
            int status = Comm.Execute(commCmdData, true);

            if (status != AEResources.STATUS_NO_ERROR) return status;

            // Takes the first four reply bytes as a signed 32-bit value in the host's byte order,
            // which BitConverter uses. On x86 and x64 that order is little-endian, so the bytes
            // 0x10 0x27 0x00 0x00 give 10000.
            setpoint = BitConverter.ToInt32(commCmdData.ReceivedData, 0);

            return status;
        }

        // Does the same read as the three-argument overload, but picks the second request byte
        // from state. State 0 sends 0x02, and every other value, negatives included, sends 0x01.
        // For example, state 1 builds the request recipe, 0x01, step, 0x02, which is the same as
        // the overload without state.
        public virtual int GetRecipeStepSetpoint(byte recipe, byte step, int state, ref Int32 setpoint)
        {
            AECommLibrary.AEBusCmdData commCmdData = new AECommLibrary.AEBusCmdData(0xBC);

            commCmdData.WriteByte(recipe);

            // Only zero maps to 0x02. Every other int falls to the else branch, so the byte sent
            // has only two possible values.
            if (state == 0)
                commCmdData.WriteByte(0x02);
            else
                commCmdData.WriteByte(0x01);

            commCmdData.WriteByte(step);
            commCmdData.WriteByte(0x02);

            int status = Comm.Execute(commCmdData, true);

            if (status != AEResources.STATUS_NO_ERROR) return status;

            setpoint = BitConverter.ToInt32(commCmdData.ReceivedData, 0);

            return status;
        }

        // Reads the ramp mode of a recipe step. It uses the same 0xBC layout as the setpoint read,
        // with selector 0x03, and always sends 0x01 as the second byte.
        public virtual int GetRecipeStepRampMode(byte recipe, byte step, ref Int32 rampMode)
        {
            AECommLibrary.AEBusCmdData commCmdData = new AECommLibrary.AEBusCmdData(0xBC);

            commCmdData.WriteByte(recipe);
            commCmdData.WriteByte(0x01);
            commCmdData.WriteByte(step);
            commCmdData.WriteByte(0x03);

            int status = Comm.Execute(commCmdData, true);

            if (status != AEResources.STATUS_NO_ERROR) return status;

            rampMode = BitConverter.ToInt32(commCmdData.ReceivedData, 0);

            return status;
        }

        // This is the state-aware ramp mode read. State 0 sends 0x02 as the second byte, any other
        // state sends 0x01, and the field selector is 0x03.
        public virtual int GetRecipeStepRampMode(byte recipe, byte step, int state, ref Int32 rampMode)
        {
            AECommLibrary.AEBusCmdData commCmdData = new AECommLibrary.AEBusCmdData(0xBC);

            commCmdData.WriteByte(recipe);

            if (state == 0)
                commCmdData.WriteByte(0x02);
            else
                commCmdData.WriteByte(0x01);

            commCmdData.WriteByte(step);
            commCmdData.WriteByte(0x03);

            int status = Comm.Execute(commCmdData, true);

            if (status != AEResources.STATUS_NO_ERROR) return status;

            rampMode = BitConverter.ToInt32(commCmdData.ReceivedData, 0);

            return status;
        }

        // Reads the ramp rate of a recipe step through command 0xBC with field selector 0x04. The
        // second byte is fixed at 0x01, and the reply is read as a signed 32-bit value.
        public virtual int GetRecipeStepRampRate(byte recipe, byte step, ref Int32 rampRate)
        {
            AECommLibrary.AEBusCmdData commCmdData = new AECommLibrary.AEBusCmdData(0xBC);

            commCmdData.WriteByte(recipe);
            commCmdData.WriteByte(0x01);
            commCmdData.WriteByte(step);
            commCmdData.WriteByte(0x04);

            int status = Comm.Execute(commCmdData, true);

            if (status != AEResources.STATUS_NO_ERROR) return status;

            rampRate = BitConverter.ToInt32(commCmdData.ReceivedData, 0);

            return status;
        }

        // This is the state-aware ramp rate read. State 0 sends 0x02 and any other value sends
        // 0x01. The selector is 0x04, and the value is decoded only on success.
        public virtual int GetRecipeStepRampRate(byte recipe, byte step, int state, ref Int32 rampRate)
        {
            AECommLibrary.AEBusCmdData commCmdData = new AECommLibrary.AEBusCmdData(0xBC);

            commCmdData.WriteByte(recipe);

            if (state == 0)
                commCmdData.WriteByte(0x02);
            else
                commCmdData.WriteByte(0x01);

            commCmdData.WriteByte(step);
            commCmdData.WriteByte(0x04);

            int status = Comm.Execute(commCmdData, true);

            if (status != AEResources.STATUS_NO_ERROR) return status;

            rampRate = BitConverter.ToInt32(commCmdData.ReceivedData, 0);

            return status;
        }

        // Reads the frequency mode of a recipe step through command 0xBC with selector 0x05. The
        // second byte is fixed at 0x01, and the first four reply bytes hold the value.
        public virtual int GetRecipeStepFreqMode(byte recipe, byte step, ref Int32 freqMode)
        {
            AECommLibrary.AEBusCmdData commCmdData = new AECommLibrary.AEBusCmdData(0xBC);

            commCmdData.WriteByte(recipe);
            commCmdData.WriteByte(0x01);
            commCmdData.WriteByte(step);
            commCmdData.WriteByte(0x05);

            int status = Comm.Execute(commCmdData, true);

            if (status != AEResources.STATUS_NO_ERROR) return status;

            freqMode = BitConverter.ToInt32(commCmdData.ReceivedData, 0);

            return status;
        }

        // This is the state-aware frequency mode read. State 0 sends 0x02, anything else sends
        // 0x01, and the selector is 0x05.
        public virtual int GetRecipeStepFreqMode(byte recipe, byte step, int state, ref Int32 freqMode)
        {
            AECommLibrary.AEBusCmdData commCmdData = new AECommLibrary.AEBusCmdData(0xBC);

            commCmdData.WriteByte(recipe);

            if (state == 0)
                commCmdData.WriteByte(0x02);
            else
                commCmdData.WriteByte(0x01);

            commCmdData.WriteByte(step);
            commCmdData.WriteByte(0x05);

            int status = Comm.Execute(commCmdData, true);

            if (status != AEResources.STATUS_NO_ERROR) return status;

            freqMode = BitConverter.ToInt32(commCmdData.ReceivedData, 0);

            return status;
        }
        // Reads the frequency of a recipe step through command 0xBC with selector 0x06. It always
        // sends 0x01 as the second byte, and the reply is a signed 32-bit value.
        public virtual int GetRecipeStepFrequency(byte recipe, byte step, ref Int32 frequency)
        {
            AECommLibrary.AEBusCmdData commCmdData = new AECommLibrary.AEBusCmdData(0xBC);

            commCmdData.WriteByte(recipe);
            commCmdData.WriteByte(0x01);
            commCmdData.WriteByte(step);
            commCmdData.WriteByte(0x06);

            int status = Comm.Execute(commCmdData, true);

            if (status != AEResources.STATUS_NO_ERROR) return status;

            frequency = BitConverter.ToInt32(commCmdData.ReceivedData, 0);

            return status;
        }

        // This is the state-aware frequency read, with selector 0x06. State 0 sends 0x02 and any
        // other value sends 0x01. On failure, frequency keeps the caller's value.
        public virtual int GetRecipeStepFrequency(byte recipe, byte step, int state, ref Int32 frequency)
        {
            AECommLibrary.AEBusCmdData commCmdData = new AECommLibrary.AEBusCmdData(0xBC);

            commCmdData.WriteByte(recipe);

            if (state == 0)
                commCmdData.WriteByte(0x02);
            else
                commCmdData.WriteByte(0x01);

            commCmdData.WriteByte(step);
            commCmdData.WriteByte(0x06);

            int status = Comm.Execute(commCmdData, true);

            if (status != AEResources.STATUS_NO_ERROR) return status;

            frequency = BitConverter.ToInt32(commCmdData.ReceivedData, 0);

            return status;
        }
        #endregion

        #region Interface IActiveRecipe

        // Sends command 0xBD with the single byte 1 and keeps only the first reply byte.
        // GetRecipeStatus sends the same request and decodes the rest of that reply.
        public virtual int GetActiveRecipe(ref byte recipe)
        {
            AECommLibrary.AEBusCmdData commCmdData = new AECommLibrary.AEBusCmdData(0xBD);

            commCmdData.WriteByte(1);

            int status = Comm.Execute(commCmdData, true);

            if (status != AEResources.STATUS_NO_ERROR) return status;

            recipe = commCmdData.ReceivedData[0];

            return status;
        }

        // Sends the same 0xBD request as GetActiveRecipe and decodes five reply bytes. Byte 0 is
        // the recipe. Bytes 1 and 2 are the iteration as an unsigned 16-bit value in host byte
        // order. Byte 3 is the step and byte 4 holds the status flags. For example, the reply 0x02
        // 0x05 0x00 0x03 0x01 gives recipe 2, iteration 5, step 3 and flags 0x01 on a
        // little-endian host.
        public virtual int GetRecipeStatus(out byte activeRecipe, out ushort recipeIteration, out byte recipeStep, out byte statusFlags)
        {
            // Out parameters must be assigned on every path, including the early return on error,
            // so all four start at zero. A failed call therefore reports zeros, not stale values.
            activeRecipe = 0;
            recipeIteration = 0;
            recipeStep = 0;
            statusFlags = 0;

            AECommLibrary.AEBusCmdData commCmdData = new AECommLibrary.AEBusCmdData(0xBD);

            commCmdData.WriteByte(1);

            int status = Comm.Execute(commCmdData, true);

            if (status != AEResources.STATUS_NO_ERROR) return status;

            activeRecipe = commCmdData.ReceivedData[0];
            recipeIteration = BitConverter.ToUInt16(commCmdData.ReceivedData, 1);
            recipeStep = commCmdData.ReceivedData[3];
            statusFlags = commCmdData.ReceivedData[4];

            return status;
        }
        #endregion

        #region Interface IEEPROM

        // Reads one EEPROM block. The request is command 0xBE with the module ID, the block offset
        // and a trailing 0x03. On success, data is replaced with a new 248-byte array. On failure,
        // data is left as the caller passed it.
        public virtual int GetEEPROM(byte moduleID, byte blockOffset, ref byte[] data)
        {
            AECommLibrary.AEBusCmdData commCmdData = new AECommLibrary.AEBusCmdData(0xBE);

            commCmdData.WriteByte(moduleID);
            commCmdData.WriteByte(blockOffset);
            commCmdData.WriteByte(0x03);

            int status = Comm.Execute(commCmdData, true);

            if (status != AEResources.STATUS_NO_ERROR) return status;

            // The block size is fixed at 248 bytes whatever ReceivedDataLength reports. Array.Copy
            // throws ArgumentException if ReceivedData holds fewer than 248 bytes.
            data = new byte[248];

            Array.Copy(commCmdData.ReceivedData, data, 248);

            return status;
        }
        #endregion

        #region Interface ILoopControlMode

        // Sends command 0xC0 with 0xC0 as its one payload byte, and reads the first two reply
        // bytes as an unsigned 16-bit mode. On failure, mode keeps the caller's value.
        public virtual int GetLoopControlMode(ref ushort mode)
        {
            AECommLibrary.AEBusCmdData commCmdData = new AECommLibrary.AEBusCmdData(0xC0);

            commCmdData.WriteByte(0xC0);

            int status = Comm.Execute(commCmdData, true);

            if (status != AEResources.STATUS_NO_ERROR) return status;

            mode = BitConverter.ToUInt16(commCmdData.ReceivedData, 0);

            return status;
        }
        #endregion

        #region Interface IPulsingParameters

        // Sends command 0xC1 with no payload and reads the first four reply bytes as an unsigned
        // 32-bit value. Freq is zeroed first so the out parameter is assigned even when the call
        // fails.
        public virtual int GetPulseFrequency(out uint freq)
        {
            freq = 0;

            AECommLibrary.AEBusCmdData commCmdData = new AECommLibrary.AEBusCmdData(0xC1);

            int status = Comm.Execute(commCmdData, true);

            if (status != AEResources.STATUS_NO_ERROR) return status;

            freq = BitConverter.ToUInt32(commCmdData.ReceivedData, 0);

            return status;
        }

        // Sends command 0xC4 with no payload and reads the first two reply bytes as an unsigned
        // 16-bit value. DutyCycle is preset to zero, so a failed call reports 0.
        public virtual int GetPulseDutyCycle(out ushort dutyCycle)
        {
            dutyCycle = 0;

            AECommLibrary.AEBusCmdData commCmdData = new AECommLibrary.AEBusCmdData(0xC4);

            int status = Comm.Execute(commCmdData, true);

            if (status != AEResources.STATUS_NO_ERROR) return status;

            dutyCycle = BitConverter.ToUInt16(commCmdData.ReceivedData, 0);

            return status;
        }
        #endregion

        #region IMotherboardFirmwareStatus

        // Each revision read in this region sends command 198, which is 0xC6, with one selector
        // byte: 0x01 here, then 0x04 through 0x0C in the methods below. The reply is treated as
        // text.
        public virtual int GetMotherboardFPGAFirmwareRevisionNumber(ref string revisionNum)
        {
            AECommLibrary.AEBusCmdData commCmdData = new AECommLibrary.AEBusCmdData(198);

            commCmdData.WriteByte(0x01);

            int status = Comm.Execute(commCmdData, true);

            if (status != AEResources.STATUS_NO_ERROR) return status;

            // Decodes exactly ReceivedDataLength bytes with Encoding.Default, the process's
            // default text encoding. Trim then removes leading and trailing white space. Trim does
            // not remove other characters, such as NUL, so they stay in the string.
            revisionNum = Encoding.Default.GetString(commCmdData.ReceivedData, 0, commCmdData.ReceivedDataLength).Trim();

            return status;
        }

        // Uses selector 0x04 of command 198. The text is decoded and trimmed the same way as the
        // other revision reads.
        public virtual int GetColdfireBootloaderRevisionNumber(ref string revisionNum)
        {
            AECommLibrary.AEBusCmdData commCmdData = new AECommLibrary.AEBusCmdData(198);

            commCmdData.WriteByte(0x04);

            int status = Comm.Execute(commCmdData, true);

            if (status != AEResources.STATUS_NO_ERROR) return status;

            revisionNum = Encoding.Default.GetString(commCmdData.ReceivedData, 0, commCmdData.ReceivedDataLength).Trim().Trim();

            return status;
        }

        // Uses selector 0x05 of command 198. On failure, revisionNum keeps the caller's value
        // because it is a ref parameter.
        public virtual int GetColdfireFPGARevisionNumber(ref string revisionNum)
        {
            AECommLibrary.AEBusCmdData commCmdData = new AECommLibrary.AEBusCmdData(198);

            commCmdData.WriteByte(0x05);

            int status = Comm.Execute(commCmdData, true);

            if (status != AEResources.STATUS_NO_ERROR) return status;

            revisionNum = Encoding.Default.GetString(commCmdData.ReceivedData, 0, commCmdData.ReceivedDataLength).Trim();

            return status;

        }

        // Uses selector 0x06 of command 198. The reply length sets the string length, so an empty
        // reply gives an empty string.
        public virtual int GetCommCardAppRevisionNumber(ref string revisionNum)
        {
            AECommLibrary.AEBusCmdData commCmdData = new AECommLibrary.AEBusCmdData(198);

            commCmdData.WriteByte(0x06);

            int status = Comm.Execute(commCmdData, true);

            if (status != AEResources.STATUS_NO_ERROR) return status;

            revisionNum = Encoding.Default.GetString(commCmdData.ReceivedData, 0, commCmdData.ReceivedDataLength).Trim();

            return status;

        }

        // Uses selector 0x07 of command 198, with the same decode and trim as the other revision
        // reads.
        public virtual int GetCommCardBootloaderRevisionNumber(ref string revisionNum)
        {
            AECommLibrary.AEBusCmdData commCmdData = new AECommLibrary.AEBusCmdData(198);

            commCmdData.WriteByte(0x07);

            int status = Comm.Execute(commCmdData, true);

            if (status != AEResources.STATUS_NO_ERROR) return status;

            revisionNum = Encoding.Default.GetString(commCmdData.ReceivedData, 0, commCmdData.ReceivedDataLength).Trim();

            return status;

        }

        // Uses selector 0x08 of command 198.
        public virtual int GetCommCardFPGARevisionNumber(ref string revisionNum)
        {
            AECommLibrary.AEBusCmdData commCmdData = new AECommLibrary.AEBusCmdData(198);

            commCmdData.WriteByte(0x08);

            int status = Comm.Execute(commCmdData, true);

            if (status != AEResources.STATUS_NO_ERROR) return status;

            revisionNum = Encoding.Default.GetString(commCmdData.ReceivedData, 0, commCmdData.ReceivedDataLength).Trim();

            return status;
        }

        // Uses selector 0x09 of command 198.
        public virtual int GetDCControlMainFPGARevisionNumber(ref string revisionNum)
        {
            AECommLibrary.AEBusCmdData commCmdData = new AECommLibrary.AEBusCmdData(198);

            commCmdData.WriteByte(0x09);

            int status = Comm.Execute(commCmdData, true);

            if (status != AEResources.STATUS_NO_ERROR) return status;

            revisionNum = Encoding.Default.GetString(commCmdData.ReceivedData, 0, commCmdData.ReceivedDataLength).Trim();

            return status;
        }

        // Uses selector 0x0A of command 198.
        public virtual int GetDCControlBoostFPGARevisionNumber(ref string revisionNum)
        {
            AECommLibrary.AEBusCmdData commCmdData = new AECommLibrary.AEBusCmdData(198);

            commCmdData.WriteByte(0x0A);

            int status = Comm.Execute(commCmdData, true);

            if (status != AEResources.STATUS_NO_ERROR) return status;

            revisionNum = Encoding.Default.GetString(commCmdData.ReceivedData, 0, commCmdData.ReceivedDataLength).Trim();

            return status;
        }

        // Uses selector 0x0B of command 198.
        public virtual int GetDCControlBuckFPGARevisionNumber(ref string revisionNum)
        {
            AECommLibrary.AEBusCmdData commCmdData = new AECommLibrary.AEBusCmdData(198);

            commCmdData.WriteByte(0x0B);

            int status = Comm.Execute(commCmdData, true);

            if (status != AEResources.STATUS_NO_ERROR) return status;

            revisionNum = Encoding.Default.GetString(commCmdData.ReceivedData, 0, commCmdData.ReceivedDataLength).Trim();

            return status;
        }

        // Uses selector 0x0C of command 198. This is the highest selector used in this region.
        public virtual int GetRFControlFPGARevisionNumber(ref string revisionNum)
        {
            AECommLibrary.AEBusCmdData commCmdData = new AECommLibrary.AEBusCmdData(198);

            commCmdData.WriteByte(0x0C);

            int status = Comm.Execute(commCmdData, true);

            if (status != AEResources.STATUS_NO_ERROR) return status;

            revisionNum = Encoding.Default.GetString(commCmdData.ReceivedData, 0, commCmdData.ReceivedDataLength).Trim();

            return status;
        }

        #endregion

        #region Interface IArcConfiguration

        // Each arc read in this region sends command 0xC7 with one selector byte from 0x01 to
        // 0x0D. The three event counters (selectors 0x01, 0x02 and 0x0C) are read as unsigned
        // 32-bit values, and every other arc setting as unsigned 16-bit. Each out value is zeroed
        // first, so a failure reports 0.
        public virtual int GetArcEventsPerRun(out uint events)
        {
            events = 0;

            AECommLibrary.AEBusCmdData commCmdData = new AECommLibrary.AEBusCmdData(0xC7);

            commCmdData.WriteByte(0x01);

            int status = Comm.Execute(commCmdData, true);

            if (status != AEResources.STATUS_NO_ERROR) return status;

            events = BitConverter.ToUInt32(commCmdData.ReceivedData, 0);

            return status;
        }

        // Uses selector 0x02. The reply is a four-byte unsigned count in host byte order.
        public virtual int GetArcEventsPerSecond(out uint events)
        {
            events = 0;

            AECommLibrary.AEBusCmdData commCmdData = new AECommLibrary.AEBusCmdData(0xC7);

            commCmdData.WriteByte(0x02);

            int status = Comm.Execute(commCmdData, true);

            if (status != AEResources.STATUS_NO_ERROR) return status;

            events = BitConverter.ToUInt32(commCmdData.ReceivedData, 0);

            return status;
        }

        // Uses selector 0x03. Only the first two reply bytes are read, so any extra bytes are
        // ignored.
        public virtual int GetArcSuppressionTime(out ushort time)
        {
            time = 0;

            AECommLibrary.AEBusCmdData commCmdData = new AECommLibrary.AEBusCmdData(0xC7);

            commCmdData.WriteByte(0x03);

            int status = Comm.Execute(commCmdData, true);

            if (status != AEResources.STATUS_NO_ERROR) return status;

            time = BitConverter.ToUInt16(commCmdData.ReceivedData, 0);

            return status;
        }

        // Uses selector 0x04. The first two reply bytes are returned as an unsigned 16-bit mode.
        public virtual int GetArcReflectedPowerDetectionMode(out ushort mode)
        {
            mode = 0;

            AECommLibrary.AEBusCmdData commCmdData = new AECommLibrary.AEBusCmdData(0xC7);

            commCmdData.WriteByte(0x04);

            int status = Comm.Execute(commCmdData, true);

            if (status != AEResources.STATUS_NO_ERROR) return status;

            mode = BitConverter.ToUInt16(commCmdData.ReceivedData, 0);

            return status;
        }

        // Uses selector 0x05. The decode is the same two-byte one as the other mode reads.
        public virtual int GetArcExternalInputMode(out ushort mode)
        {
            mode = 0;

            AECommLibrary.AEBusCmdData commCmdData = new AECommLibrary.AEBusCmdData(0xC7);

            commCmdData.WriteByte(0x05);

            int status = Comm.Execute(commCmdData, true);

            if (status != AEResources.STATUS_NO_ERROR) return status;

            mode = BitConverter.ToUInt16(commCmdData.ReceivedData, 0);

            return status;
        }

        // Uses selector 0x06. The state is read from the first two reply bytes.
        public virtual int GetArcRFPowerLatchState(out ushort state)
        {
            state = 0;

            AECommLibrary.AEBusCmdData commCmdData = new AECommLibrary.AEBusCmdData(0xC7);

            commCmdData.WriteByte(0x06);

            int status = Comm.Execute(commCmdData, true);

            if (status != AEResources.STATUS_NO_ERROR) return status;

            state = BitConverter.ToUInt16(commCmdData.ReceivedData, 0);

            return status;
        }

        // Uses selector 0x07, with a two-byte unsigned decode.
        public virtual int GetArcOutputSignalControl(out ushort mode)
        {
            mode = 0;

            AECommLibrary.AEBusCmdData commCmdData = new AECommLibrary.AEBusCmdData(0xC7);

            commCmdData.WriteByte(0x07);

            int status = Comm.Execute(commCmdData, true);

            if (status != AEResources.STATUS_NO_ERROR) return status;

            mode = BitConverter.ToUInt16(commCmdData.ReceivedData, 0);

            return status;
        }

        // Uses selector 0x08. The time value is the raw two-byte number, with no unit conversion
        // here.
        public virtual int GetArcInitialDelayTime(out ushort time)
        {
            time = 0;

            AECommLibrary.AEBusCmdData commCmdData = new AECommLibrary.AEBusCmdData(0xC7);

            commCmdData.WriteByte(0x08);

            int status = Comm.Execute(commCmdData, true);

            if (status != AEResources.STATUS_NO_ERROR) return status;

            time = BitConverter.ToUInt16(commCmdData.ReceivedData, 0);

            return status;
        }

        // Uses selector 0x09, with a two-byte unsigned decode. The out value is zeroed before the
        // request.
        public virtual int GetArcSetpointDelayTime(out ushort time)
        {
            time = 0;
            AECommLibrary.AEBusCmdData commCmdData = new AECommLibrary.AEBusCmdData(0xC7);

            commCmdData.WriteByte(0x09);

            int status = Comm.Execute(commCmdData, true);

            if (status != AEResources.STATUS_NO_ERROR) return status;

            time = BitConverter.ToUInt16(commCmdData.ReceivedData, 0);

            return status;
        }

        // Uses selector 0x0A. The first two reply bytes give the count of attempts.
        public virtual int GetArcNumberOfAttempts(out ushort attempts)
        {
            attempts = 0;

            AECommLibrary.AEBusCmdData commCmdData = new AECommLibrary.AEBusCmdData(0xC7);

            commCmdData.WriteByte(0x0A);

            int status = Comm.Execute(commCmdData, true);

            if (status != AEResources.STATUS_NO_ERROR) return status;

            attempts = BitConverter.ToUInt16(commCmdData.ReceivedData, 0);

            return status;
        }

        // Uses selector 0x0B. The window is returned as the raw unsigned 16-bit value.
        public virtual int GetArcReflectionCoefficientWindow(out ushort window)
        {
            window = 0;

            AECommLibrary.AEBusCmdData commCmdData = new AECommLibrary.AEBusCmdData(0xC7);

            commCmdData.WriteByte(0x0B);

            int status = Comm.Execute(commCmdData, true);

            if (status != AEResources.STATUS_NO_ERROR) return status;

            window = BitConverter.ToUInt16(commCmdData.ReceivedData, 0);

            return status;
        }

        // Uses selector 0x0C. Like the per-run and per-second reads, it decodes four bytes, so
        // counts up to 4,294,967,295 fit.
        public virtual int GetCumulativeArcEvents(out uint events)
        {
            events = 0;

            AECommLibrary.AEBusCmdData commCmdData = new AECommLibrary.AEBusCmdData(0xC7);

            commCmdData.WriteByte(0x0C);

            int status = Comm.Execute(commCmdData, true);

            if (status != AEResources.STATUS_NO_ERROR) return status;

            events = BitConverter.ToUInt32(commCmdData.ReceivedData, 0);

            return status;
        }

        // Uses selector 0x0D, the last arc selector read here, with a two-byte unsigned decode.
        public virtual int GetArcGammaDetectionMode(out ushort mode)
        {
            mode = 0;

            AECommLibrary.AEBusCmdData commCmdData = new AECommLibrary.AEBusCmdData(0xC7);

            commCmdData.WriteByte(0x0D);

            int status = Comm.Execute(commCmdData, true);

            if (status != AEResources.STATUS_NO_ERROR) return status;

            mode = BitConverter.ToUInt16(commCmdData.ReceivedData, 0);

            return status;
        }
        #endregion

        #region Interface INetwork

        // Sends command 0xCC with selector 0x00 and copies four reply bytes into a new array, in
        // the order received.
        public virtual int GetIPAddress(ref byte[] address)
        {
            AECommLibrary.AEBusCmdData commCmdData = new AECommLibrary.AEBusCmdData(0xCC);

            commCmdData.WriteByte(0x00);

            // The new array is created before the request runs. A failed call therefore still
            // replaces the caller's array with a fresh four-byte array of zeros, instead of
            // leaving the old one.
            address = new byte[4];

            int status = Comm.Execute(commCmdData, true);

            if (status != AEResources.STATUS_NO_ERROR) return status;

            // Array.Copy needs at least four bytes in ReceivedData. ReceivedData[0] becomes
            // address[0], and so on.
            Array.Copy(commCmdData.ReceivedData, address, 4);

            return status;
        }

        // Uses selector 0x01 of command 0xCC. Like the IP address read, it allocates the four-byte
        // result before the request, so a failure returns zeros.
        public virtual int GetDefaultGateway(ref byte[] address)
        {
            AECommLibrary.AEBusCmdData commCmdData = new AECommLibrary.AEBusCmdData(0xCC);

            commCmdData.WriteByte(0x01);

            address = new byte[4];

            int status = Comm.Execute(commCmdData, true);

            if (status != AEResources.STATUS_NO_ERROR) return status;

            Array.Copy(commCmdData.ReceivedData, address, 4);

            return status;
        }

        // Uses selector 0x02 of command 0xCC, with the same four-byte copy and the same zeroed
        // array on failure.
        public virtual int GetSubnetMask(ref byte[] address)
        {
            AECommLibrary.AEBusCmdData commCmdData = new AECommLibrary.AEBusCmdData(0xCC);

            commCmdData.WriteByte(0x02);

            address = new byte[4];

            int status = Comm.Execute(commCmdData, true);

            if (status != AEResources.STATUS_NO_ERROR) return status;

            Array.Copy(commCmdData.ReceivedData, address, 4);

            return status;
        }

        // Uses selector 0x03 of command 0xCC and copies six bytes instead of four.
        public virtual int GetMACID(ref byte[] macID)
        {
            AECommLibrary.AEBusCmdData commCmdData = new AECommLibrary.AEBusCmdData(0xCC);

            commCmdData.WriteByte(0x03);

            // This is allocated before the request, so a failed call leaves macID as a six-byte
            // array of zeros.
            macID = new byte[6];

            int status = Comm.Execute(commCmdData, true);

            if (status != AEResources.STATUS_NO_ERROR) return status;

            Array.Copy(commCmdData.ReceivedData, macID, 6);

            return status;

        }

        // Uses selector 0x04 of command 0xCC and unpacks the single status byte into six results.
        // For example, the byte 0x54 gives linkDown true, linkSpeed 100 and fullDuplex true, and
        // readFail, autoNegotiateFail and remoteFault false. Bit 7 is never examined. On failure,
        // every ref parameter keeps the caller's value.
        public virtual int GetPHYStatus(ref bool readFail, ref bool autoNegotiateFail, ref bool linkDown, ref bool remoteFault, ref ushort linkSpeed, ref bool fullDuplex)
        {
            AECommLibrary.AEBusCmdData commCmdData = new AECommLibrary.AEBusCmdData(0xCC);

            commCmdData.WriteByte(0x04);

            int status = Comm.Execute(commCmdData, true);

            if (status != AEResources.STATUS_NO_ERROR) return status;

            byte tmp = commCmdData.ReceivedData[0];

            // Bits 0 to 3 each map to one flag: 0x01 is readFail, 0x02 is autoNegotiateFail, 0x04
            // is linkDown and 0x08 is remoteFault.
            readFail = ((tmp & 0x01) == 0x01);
            autoNegotiateFail = ((tmp & 0x02) == 0x02);
            linkDown = ((tmp & 0x04) == 0x04);
            remoteFault = ((tmp & 0x08) == 0x08);

            // Bits 4 and 5 together encode the speed. A masked value of 0x10 gives 100 and 0x00
            // gives 10. For 0x20 or 0x30 neither branch runs, so linkSpeed keeps whatever the
            // caller passed in.
            byte type = (byte)(tmp & 0x30);
            if (type == 0x10)
                linkSpeed = 100;
            else if (type == 0x00)
                linkSpeed = 10;

            // Bit 6 alone sets fullDuplex. It is read whatever the speed bits hold.
            fullDuplex = ((tmp & 0x40) == 0x40);

            return status;
        }

        // Uses selector 0x08 of command 0xCC. BitConverter.ToBoolean returns true for any nonzero
        // first reply byte.
        public virtual int GetDHCPEnabled(ref bool enabled)
        {
            AECommLibrary.AEBusCmdData commCmdData = new AECommLibrary.AEBusCmdData(0xCC);

            commCmdData.WriteByte(0x08);

            // This is set before the request so that a failed call reports DHCP as disabled, not
            // the caller's earlier value.
            enabled = false;

            int status = Comm.Execute(commCmdData, true);

            if (status != AEResources.STATUS_NO_ERROR) return status;

            enabled = BitConverter.ToBoolean(commCmdData.ReceivedData, 0);

            return status;
        }
        #endregion

        #region Interface IFaultsWarnings

        // Returns fault text for a code, first checking a per-device cache and querying the unit
        // only on a miss. The request is command 0xCC with 0x5C, then 0x01 for faults, then the
        // 16-bit code written by WriteUShort. Only successful replies are cached. A failed lookup
        // is therefore sent again on the next call for the same code.
        public virtual int GetFaultDescription(UInt16 faultCode, ref String faultDescription)
        {
            // On a cache hit no bus traffic occurs, and the method returns STATUS_NO_ERROR
            // directly.
            if (faultDescriptions.Keys.Contains(faultCode))
            {
                faultDescription = faultDescriptions[faultCode];

                return AEResources.STATUS_NO_ERROR;
            }

            AECommLibrary.AEBusCmdData commCmdData = new AECommLibrary.AEBusCmdData(0xCC);

            commCmdData.WriteByte(0x5C);
            commCmdData.WriteByte(0x01);
            commCmdData.WriteUShort(faultCode);

            int status = Comm.Execute(commCmdData, true);

            if (status != AEResources.STATUS_NO_ERROR) return status;

            // The reply text is decoded and trimmed the same way as the firmware revision strings.
            faultDescription = Encoding.Default.GetString(commCmdData.ReceivedData, 0, commCmdData.ReceivedDataLength).Trim();

            // Assigning by index adds the entry, or replaces one with the same code.
            faultDescriptions[faultCode] = faultDescription;

            return status;
        }

        // This mirrors GetFaultDescription, but sends 0x02 after 0x5C and uses a separate
        // warningDescriptions cache. The same numeric code can therefore map to different fault
        // and warning texts.
        public virtual int GetWarningDescription(UInt16 warningCode, ref String warningDescription)
        {
            // If the text is cached, it returns at once with STATUS_NO_ERROR and no request is
            // sent.
            if (warningDescriptions.Keys.Contains(warningCode))
            {
                warningDescription = warningDescriptions[warningCode];

                return AEResources.STATUS_NO_ERROR;
            }

            AECommLibrary.AEBusCmdData commCmdData = new AECommLibrary.AEBusCmdData(0xCC);

            commCmdData.WriteByte(0x5C);
            commCmdData.WriteByte(0x02);
            commCmdData.WriteUShort(warningCode);

            int status = Comm.Execute(commCmdData, true);

            if (status != AEResources.STATUS_NO_ERROR) return status;

            warningDescription = Encoding.Default.GetString(commCmdData.ReceivedData, 0, commCmdData.ReceivedDataLength).Trim();

            // A description is only stored after STATUS_NO_ERROR, so errors never enter the cache.
            warningDescriptions[warningCode] = warningDescription;

            return status;
        }
        #endregion

        #region Interface INetworkHostInfo

        // Uses selector 0xC8 of command 0xCC. The whole reply is decoded with Encoding.Default and
        // then trimmed.
        public virtual int GetDomainName(ref string domainName)
        {
            AECommLibrary.AEBusCmdData commCmdData = new AECommLibrary.AEBusCmdData(0xCC);

            commCmdData.WriteByte(0xC8);

            int status = Comm.Execute(commCmdData, true);

            if (status != AEResources.STATUS_NO_ERROR) return status;

            domainName = Encoding.Default.GetString(commCmdData.ReceivedData, 0, commCmdData.ReceivedDataLength).Trim();

            return status;
        }

        // Uses selector 0xCA of command 0xCC. It allocates four bytes before the request, so a
        // failure returns a zeroed array, as the other address reads do.
        public virtual int GetDNSIPAddress(ref byte[] address)
        {
            AECommLibrary.AEBusCmdData commCmdData = new AECommLibrary.AEBusCmdData(0xCC);

            commCmdData.WriteByte(0xCA);

            address = new byte[4];

            int status = Comm.Execute(commCmdData, true);

            if (status != AEResources.STATUS_NO_ERROR) return status;

            Array.Copy(commCmdData.ReceivedData, address, 4);

            return status;
        }

        // Uses selector 0xCB of command 0xCC and reads the first two reply bytes as an unsigned
        // 16-bit value. On failure, dnsConfig keeps the caller's value.
        public virtual int GetDNSConfiguration(ref ushort dnsConfig)
        {
            AECommLibrary.AEBusCmdData commCmdData = new AECommLibrary.AEBusCmdData(0xCC);

            commCmdData.WriteByte(0xCB);

            int status = Comm.Execute(commCmdData, true);

            if (status != AEResources.STATUS_NO_ERROR) return status;

            dnsConfig = BitConverter.ToUInt16(commCmdData.ReceivedData, 0);

            return status;
        }
        #endregion
    }
}
