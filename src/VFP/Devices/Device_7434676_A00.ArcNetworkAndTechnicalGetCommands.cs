/*
 * Reads settings, counters and status from the device through one request–reply pattern. Apart
 * from cache hits, each method builds an AEBusCmdData for a command byte, appends selector bytes
 * or sets a SubCommand, and runs it through Comm.Execute. On any result other than AEErrNone the
 * method returns that code at once; otherwise it decodes fixed offsets of ReceivedData into its
 * out or ref parameters and returns the code. The only shared state used here is the
 * faultDescriptions and warningDescriptions caches, which the fault and warning lookups fill.
 * Multi-byte values are read with BitConverter, so they follow the host byte order.
 */
using AECommLibrary;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace VFP.Devices
{
    partial class Device_7434676_A00 : AEDevice, VFP.Forms.ResetStatistics.IResetStatistics, VFP.Forms.Main.Input.IPowerOnOff, VFP.Forms.Main.Input.IControlMode, VFP.Forms.Main.Input.IRegulationMode, VFP.Forms.Main.Input.ISetpoint, VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing, VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing, VFP.Forms.Main.Readout.IExternalReadbackBias, VFP.Forms.Main.Info.IUnitInfo, VFP.Forms.Main.Info.IFenneRo, VFP.Forms.Main.Info.IProcessStatus, VFP.Forms.Main.Info.IGeneratorReadings, VFP.Forms.Main.Info.IFaultsWarnings, VFP.Forms.Main.IBasicViewStandard, VFP.Forms.Configuration.Frequency.IFrequencyBasic, VFP.Forms.Configuration.Frequency.ITuningParameters, VFP.Forms.Configuration.Frequency.IGammaThreshold, VFP.Forms.Configuration.Frequency.IIgnitionMode, VFP.Forms.Configuration.Frequency.IFrequencyStep, VFP.Forms.Configuration.Frequency.IFrequencyStepGain, VFP.Forms.Configuration.Frequency.IFastIgnitionTuning, VFP.Forms.Configuration.Frequency.IFastIgnition, VFP.Forms.Configuration.Frequency.ISweepAutoFrequency, VFP.Forms.Configuration.Pulsing.IPulsingMode, VFP.Forms.Configuration.Pulsing.IPulsingParameters, VFP.Forms.Configuration.Pulsing.ISyncDelaySinglePulsing, VFP.Forms.Configuration.Pulsing.ISlaveSinglePulsing, VFP.Forms.Configuration.Pulsing.IPulsingOutput, VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold, VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus, VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters, VFP.Forms.Configuration.Pulsing.IPulsingCapabilities, VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff, VFP.Forms.Configuration.Limits.IPowerLimits, VFP.Forms.Configuration.ReflectedPower.IReflectedPowerTimerSimple, VFP.Forms.Configuration.SetpointRamping.ISetPointRamping, VFP.Forms.Configuration.ArcManagement.IArcConfigurationReflectedPowerThreshold, VFP.Forms.Configuration.ArcManagement.IArcConfiguration, VFP.Forms.Configuration.ArcManagement.IArcStatus, VFP.Forms.Configuration.Network.INetwork, VFP.Forms.Configuration.Watchdog.IWatchdog, VFP.Forms.Configuration.PIN.IPINReadOnly, VFP.Forms.Configuration.HardwareTuning.IHardwareFineTuning, VFP.Forms.AutoRun.IAutoRun, VFP.Forms.Technical.PIN.IPINEdit, VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics, VFP.Forms.Technical.Fan.IFanOperation4, VFP.Forms.Technical.Fan.IFanSpeed, VFP.Forms.Technical.Fan.IFanSmokeDetector2, VFP.Forms.Technical.LEDPanel.ILEDPanel, VFP.Forms.Technical.DCSection.IDCVoltageOffsetCalibration, VFP.Forms.Technical.DCSection.IDCCurrentOffsetCalibration, VFP.Forms.Technical.CEX.IPhaseOffsetCalibration, VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor, VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue, VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasSecondary, VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasDrive, VFP.Forms.Technical.ControlLoop.IDACSlider, VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC, VFP.Forms.Technical.SPIBusADCData.IUserCardADC, VFP.Forms.Technical.SPIBusADCData.IDCSectionADC2, VFP.Forms.Technical.SPIBusADCData.IDCSectionADC1, VFP.Forms.Technical.SPIBusADCData.IRFCBoardADCControl, VFP.Forms.Technical.Measurement.IMeasurementData, VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV, VFP.Forms.Technical.DMA.IRegisterEditor, VFP.Forms.Technical.DMA.IDCSectionFPGA, VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientDualInverter, VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbient, VFP.Forms.Technical.Thermistor.IAirFlowCFM, VFP.Forms.Technical.Thermistor.IThermistorDeltaTemperature, VFP.Forms.Technical.Thermistor.IThermistorResistanceCorrection, VFP.Forms.Technical.UserCard.IUserCardBase, VFP.Forms.Technical.UserCard.IOutputLatchData, VFP.Forms.Technical.UserCard.IInputLatchData, VFP.Forms.Technical.UserCard.IUserCardSetpointInput, VFP.Forms.Technical.UserCard.IUserCardDCBiasInput, VFP.Forms.Technical.UserCard.IForwardPowerDAC, VFP.Forms.Technical.UserCard.IReflectedPowerDAC, VFP.Forms.Technical.UserCard.IDeliveredPowerDAC, VFP.Forms.Configuration.IMD.IIMDControl, VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode, VFP.Forms.Configuration.SerialPort.ISerialPort, VFP.Forms.Configuration.Recipe.IRecipe, VFP.Forms.Configuration.IEditRecipeFinalOutput, VFP.Forms.Configuration.IEditRecipe, VFP.Forms.Configuration.CEX.ICexControl, VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig, VFP.Forms.Configuration.UserCard.IUserCardLowScale, VFP.Forms.Configuration.RTC.IRealTimeClock, VFP.Forms.Configuration.AutoStability.IAutoStabilityExtended, VFP.Forms.Configuration.AutoStability.IAutoStability, VFP.Forms.EEPROM.IEEPROMDigitalSignature, VFP.Forms.EEPROM.IEEPROM, VFP.Forms.Logging.ILogging, VFP.Forms.SmithChart.ISmithChart, VFP.Forms.Monitor.IMonitor, VFP.Forms.DataLogging.IDataLogging, VFP.Forms.DataLogging.IInternalLogging, VFP.Forms.DataLogging.ILoggingEvent, VFP.Forms.DataLogging.ICommunicationLogging, VFP.Forms.SweepLog.ISweepLog, VFP.Forms.Statistics.IStatisticsDisplay, VFP.Forms.Statistics.IStatisticsSampleParams, VFP.Forms.TuningLog.ITuningLog, VFP.Forms.EasyButton.IEasyButton
    {
        #region Configuration ArcManagement

        // Queries recipe status with 0xBD and selector 0x01, then splits the five-byte reply: byte
        // 0 is the active recipe, bytes 1–2 the iteration as UInt16, byte 3 the step and byte 4
        // the status flags. Example: reply 02 0A 00 03 01 on a little-endian host gives recipe 2,
        // iteration 10, step 3, flags 1.
        public virtual int GetRecipeStatus(out byte activeRecipe, out UInt16 recipeIteration, out byte recipeStep, out byte statusFlags)
        {
            // Out parameters must be assigned before the early return, so all four are zeroed
            // first; a failed call therefore reports zeros alongside the error code.
            activeRecipe = 0;
            recipeIteration = 0;
            recipeStep = 0;
            statusFlags = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)0xBD);
            cmd.WriteByte((byte)0x01);          // Get recipe status
            int retVal = Comm.Execute(cmd, true);
            if (retVal != (int)AECommLibrary.AEDefines.ExecutionResult.AEErrNone)
                return retVal;
            activeRecipe = cmd.ReceivedData[0];
            // The iteration spans two bytes, which is why step and flags sit at offsets 3 and 4
            // rather than 2 and 3.
            recipeIteration = BitConverter.ToUInt16(cmd.ReceivedData, 1);
            recipeStep = cmd.ReceivedData[3];
            statusFlags = cmd.ReceivedData[4];
            return retVal;
        }

        // Sends the same 0xBD/0x01 query as GetRecipeStatus but keeps only byte 0. Because recipe
        // is ref and is not reset, a failed call leaves it at whatever value the caller passed in.
        public virtual int GetActiveRecipe(ref byte recipe)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xBD);
            cmd.WriteByte((byte)0x01);          // Get recipe status

            int retVal = Comm.Execute(cmd, true);
            if (retVal != (int)AECommLibrary.AEDefines.ExecutionResult.AEErrNone)
                return retVal;
            recipe = cmd.ReceivedData[0];
            return retVal;
        }

        // Reads one EEPROM block. The payload is moduleID, blockOffset, then a fixed 0x03 byte. On
        // success data is replaced by a new 248-byte array; on failure the caller's array is left
        // untouched.
        public virtual int GetEEPROM(byte moduleID, byte blockOffset, ref byte[] data)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)190);
            cmd.WriteByte(moduleID);
            cmd.WriteByte(blockOffset);
            cmd.WriteByte((byte)0x03);

            int retVal = Comm.Execute(cmd, true);
            if (retVal != (int)AECommLibrary.AEDefines.ExecutionResult.AEErrNone)
                return retVal;
            // Exactly 248 bytes are copied whatever ReceivedDataLength reports, so the reply must
            // carry at least that many bytes or Array.Copy throws.
            data = new byte[248];
            Array.Copy(cmd.ReceivedData, data, 248);
            return retVal;
        }

        // Sends command 0xC0 with a single 0xC0 selector byte and decodes the first two reply
        // bytes as the mode. Because mode is ref, it is only written on success.
        public virtual int GetLoopControlMode(ref UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xC0);       // Config Specific Commands & Queries
            cmd.WriteByte(0xC0);
            int retVal = Comm.Execute(cmd, true);
            if (retVal != (int)AECommLibrary.AEDefines.ExecutionResult.AEErrNone)
                return retVal;
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return retVal;

        }

        // Unlike most queries here, 0xC1 is sent with no payload bytes. The first four reply bytes
        // become freq, which stays 0 on failure.
        public virtual int GetPulseFrequency(out uint freq)
        {
            freq = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)0xC1);       // Config Specific Commands & Queries
            int retVal = Comm.Execute(cmd, true);
            if (retVal != (int)AECommLibrary.AEDefines.ExecutionResult.AEErrNone)
                return retVal;
            freq = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return retVal;
        }

        // Also sent without a payload, as 0xC4. The first two reply bytes are the duty cycle as
        // UInt16, left at 0 if the call fails.
        public virtual int GetPulseDutyCycle(out UInt16 dutyCycle)
        {
            dutyCycle = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)0xC4);       // Config Specific Commands & Queries

            int retVal = Comm.Execute(cmd, true);
            if (retVal != (int)AECommLibrary.AEDefines.ExecutionResult.AEErrNone)
                return retVal;
            dutyCycle = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return retVal;
        }

        // The firmware revision queries all use command 0xC6 and differ only in the selector byte;
        // this one uses 0x01. The whole reply up to ReceivedDataLength is decoded as text, and
        // whitespace at both ends is trimmed.
        public virtual int GetMotherboardFPGAFirmwareRevisionNumber(ref string revisionNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xC6);       // Firmware Revision Number Retrieval
            cmd.WriteByte((byte)0x01);          // Motherboard FPGA Firmware version

            int retVal = Comm.Execute(cmd, true);
            if (retVal != (int)AECommLibrary.AEDefines.ExecutionResult.AEErrNone)
                return retVal;
            // Encoding.Default depends on the runtime and the machine, so only plain ASCII
            // revision text decodes the same everywhere.
            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return retVal;
        }

        // Selector 0x04 of the 0xC6 query. revisionNum is only assigned on success, so on failure
        // the caller's string is unchanged.
        public virtual int GetColdfireBootloaderRevisionNumber(ref string revisionNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xC6);       // Firmware Revision Number Retrieval
            cmd.WriteByte((byte)0x04);          // Coldfire Boot-loader Software version

            int retVal = Comm.Execute(cmd, true);
            if (retVal != (int)AECommLibrary.AEDefines.ExecutionResult.AEErrNone)
                return retVal;
            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim().Trim();
            return retVal;
        }

        // Selector 0x05 of the 0xC6 query, decoded and trimmed like the other revision strings.
        public virtual int GetColdfireFPGARevisionNumber(ref string revisionNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xC6);       // Firmware Revision Number Retrieval
            cmd.WriteByte((byte)0x05);          // Coldfire FPGA version

            int retVal = Comm.Execute(cmd, true);
            if (retVal != (int)AECommLibrary.AEDefines.ExecutionResult.AEErrNone)
                return retVal;
            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return retVal;
        }

        // Selector 0x06 of the 0xC6 query. A reply with zero data length yields an empty string
        // rather than null.
        public virtual int GetCommCardAppRevisionNumber(ref string revisionNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xC6);       // Firmware Revision Number Retrieval
            cmd.WriteByte((byte)0x06);          // CommCard Application Software

            int retVal = Comm.Execute(cmd, true);
            if (retVal != (int)AECommLibrary.AEDefines.ExecutionResult.AEErrNone)
                return retVal;
            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return retVal;
        }

        // Selector 0x07 of the 0xC6 query. Trim removes only whitespace, so characters such as NUL
        // bytes in the reply stay in the returned string.
        public virtual int GetCommCardBootloaderRevisionNumber(ref string revisionNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xC6);       // Firmware Revision Number Retrieval
            cmd.WriteByte((byte)0x07);          // CommCard Boot-loader Software version

            int retVal = Comm.Execute(cmd, true);
            if (retVal != (int)AECommLibrary.AEDefines.ExecutionResult.AEErrNone)
                return retVal;
            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return retVal;
        }

        // Selector 0x08 of the 0xC6 query, with the same decoding and the same failure behaviour
        // as the other revision getters.
        public virtual int GetCommCardFPGARevisionNumber(ref string revisionNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xC6);       // Firmware Revision Number Retrieval
            cmd.WriteByte((byte)0x08);          // CommCard FPGA version

            int retVal = Comm.Execute(cmd, true);
            if (retVal != (int)AECommLibrary.AEDefines.ExecutionResult.AEErrNone)
                return retVal;
            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return retVal;
        }

        // Arc queries use command 0xC7 with a one-byte selector. Selectors 0x01, 0x02 and 0x0C
        // return 32-bit counters from reply bytes 0–3; every other arc selector in this file
        // returns a 16-bit value from bytes 0–1.
        public virtual int GetArcEventsPerRun(out uint events)
        {
            events = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)0xC7);
            cmd.WriteByte((byte)0x01); // Arc Events Per Run

            int retVal = Comm.Execute(cmd, true);
            if (retVal != (int)AECommLibrary.AEDefines.ExecutionResult.AEErrNone)
                return retVal;
            events = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return retVal;
        }

        // Selector 0x02 of the 0xC7 arc query. The count is a UInt32; for example, reply 2C 01 00
        // 00 gives 300 on a little-endian host.
        public virtual int GetArcEventsPerSecond(out uint events)
        {
            events = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)0xC7);
            cmd.WriteByte((byte)0x02); // Arc Events Per Second
           
            int retVal = Comm.Execute(cmd, true);
            if (retVal != (int)AECommLibrary.AEDefines.ExecutionResult.AEErrNone)
                return retVal;
            events = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return retVal;
        }        

        // Selector 0x03. The two-byte value is returned raw with no scaling, so any units are
        // whatever the device reports.
        public virtual int GetArcSuppressionTime(out UInt16 time)
        {
            time = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)0xC7);       // Arc Configuration Query
            cmd.WriteByte((byte)0x03); // Arc Suppression Time
            
            int retVal = Comm.Execute(cmd, true);
            if (retVal != (int)AECommLibrary.AEDefines.ExecutionResult.AEErrNone)
                return retVal;
            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return retVal;
        }

        // Selector 0x04. The mode is passed back as the raw UInt16 without being checked against
        // any list of known modes.
        public virtual int GetArcReflectedPowerDetectionMode(out UInt16 mode)
        {
            mode = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)0xC7);       // Arc Configuration Query
            cmd.WriteByte((byte)0x04); // Arc Reflected Power Detection Mode

            int retVal = Comm.Execute(cmd, true);
            if (retVal != (int)AECommLibrary.AEDefines.ExecutionResult.AEErrNone)
                return retVal;
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return retVal;
        }

        // Selector 0x05, with the same shape as the other 16-bit arc queries: zero on failure,
        // reply bytes 0–1 on success.
        public virtual int GetArcExternalInputMode(out UInt16 mode)
        {
            mode = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)0xC7);       // Arc Configuration Query
            cmd.WriteByte((byte)0x05); // Arc External Input Mode

            int retVal = Comm.Execute(cmd, true);
            if (retVal != (int)AECommLibrary.AEDefines.ExecutionResult.AEErrNone)
                return retVal;
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return retVal;
        }

        // Selector 0x06. The latch state is read as a UInt16, so a one-byte reply would not be
        // enough for BitConverter.
        public virtual int GetArcRFPowerLatchState(out UInt16 state)
        {
            state = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)0xC7);       // Arc Configuration Query
            cmd.WriteByte((byte)0x06); // Arc RF Power Latch State

            int retVal = Comm.Execute(cmd, true);
            if (retVal != (int)AECommLibrary.AEDefines.ExecutionResult.AEErrNone)
                return retVal;
            state = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return retVal;
        }

        // Selector 0x07. The result is raw and unscaled, and it is zeroed before the request so
        // failure never returns stale data.
        public virtual int GetArcOutputSignalControl(out UInt16 mode)
        {
            mode = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)0xC7);       // Arc Configuration Query
            cmd.WriteByte((byte)0x07); // Arc Output Signal Control

            int retVal = Comm.Execute(cmd, true);
            if (retVal != (int)AECommLibrary.AEDefines.ExecutionResult.AEErrNone)
                return retVal;
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return retVal;
        }

        // Selector 0x08. The delay is returned as the device's raw 16-bit count, with no unit
        // conversion here.
        public virtual int GetArcInitialDelayTime(out UInt16 time)
        {
            time = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)0xC7);       // Arc Configuration Query
            cmd.WriteByte((byte)0x08); // Arc Initial Delay Time

            int retVal = Comm.Execute(cmd, true);
            if (retVal != (int)AECommLibrary.AEDefines.ExecutionResult.AEErrNone)
                return retVal;
            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return retVal;
        }

        // Selector 0x09, decoded exactly like the initial delay query.
        public virtual int GetArcSetpointDelayTime(out UInt16 time)
        {
            time = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)0xC7);       // Arc Configuration Query
            cmd.WriteByte((byte)0x09); // Arc Setpoint Delay Time

            int retVal = Comm.Execute(cmd, true);
            if (retVal != (int)AECommLibrary.AEDefines.ExecutionResult.AEErrNone)
                return retVal;
            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return retVal;
        }

        // Selector 0x0A. The attempt count is an unsigned 16-bit value, so it ranges from 0 to
        // 65535 as sent.
        public virtual int GetArcNumberOfAttempts(out UInt16 attempts)
        {
            attempts = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)0xC7);       // Arc Configuration Query
            cmd.WriteByte((byte)0x0A); // Arc Number of Attempts

            int retVal = Comm.Execute(cmd, true);
            if (retVal != (int)AECommLibrary.AEDefines.ExecutionResult.AEErrNone)
                return retVal;
            attempts = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return retVal;
        }

        // Selector 0x0B. The window is returned raw from reply bytes 0–1.
        public virtual int GetArcReflectionCoefficientWindow(out UInt16 window)
        {
            window = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)0xC7);       // Arc Configuration Query
            cmd.WriteByte((byte)0x0B); // Arc Reflection Coefficient Window

            int retVal = Comm.Execute(cmd, true);
            if (retVal != (int)AECommLibrary.AEDefines.ExecutionResult.AEErrNone)
                return retVal;
            window = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return retVal;
        }

        // Selector 0x0C. Unlike its 16-bit neighbours, this reads a 32-bit count, so the reply
        // needs at least four bytes.
        public virtual int GetCumulativeArcEvents(out UInt32 events)
        {
            events = 0;
            AEBusCmdData cmd = new AEBusCmdData(0xC7);          // Arc Manager Commands
            cmd.WriteByte(0x0C);                                // Cumulative Arc Events
            int retVal = Comm.Execute(cmd, true);
            if (retVal != (int)AECommLibrary.AEDefines.ExecutionResult.AEErrNone)
                return retVal;
            events = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return retVal;
        }

        // Selector 0x0D. The gamma detection mode is passed through as the raw UInt16.
        public virtual int GetArcGammaDetectionMode(out UInt16 mode)
        {
            mode = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)0xC7);       // Arc Configuration Query
            cmd.WriteByte((byte)0x0D); // Arc Gamma Detection Mode

            int retVal = Comm.Execute(cmd, true);
            if (retVal != (int)AECommLibrary.AEDefines.ExecutionResult.AEErrNone)
                return retVal;
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return retVal;
        }

        // Selector 0x0E, the last arc selector here. The threshold is returned raw, with no
        // scaling.
        public virtual int GetArcReflectedPowerThreshold(out UInt16 threshold)
        {
            threshold = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)0xC7);       // Arc Configuration Query
            cmd.WriteByte((byte)0x0E); // Arc Reflected Power Threshold

            int retVal = Comm.Execute(cmd, true);
            if (retVal != (int)AECommLibrary.AEDefines.ExecutionResult.AEErrNone)
                return retVal;
            threshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return retVal;
        }

        #endregion              // Configuration ArcManagement

        #region Configuration Network

        // Ethernet settings use command 0xCC with a selector byte. Selector 0x00 returns the IP
        // address as four bytes, copied so that reply bytes 0–3 become address[0] to address[3] in
        // that order.
        public virtual int GetIPAddress(ref byte[] address)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xCC);   // Get Ethernet Configuration
            cmd.WriteByte(0x00);

            // The array is allocated before Execute, so on failure the caller receives a new
            // all-zero array rather than its old one.
            address = new byte[4];
            int retVal = Comm.Execute(cmd, true);
            if (retVal != (int)AECommLibrary.AEDefines.ExecutionResult.AEErrNone)
                return retVal;
            Array.Copy(cmd.ReceivedData, address, 4);
            return retVal;
        }

        // Selector 0x01, with the same four-byte layout and failure behaviour as GetIPAddress.
        public virtual int GetDefaultGateway(ref byte[] address)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xCC);   // Get Ethernet Configuration
            cmd.WriteByte(0x01);

            address = new byte[4];
            int retVal = Comm.Execute(cmd, true);
            if (retVal != (int)AECommLibrary.AEDefines.ExecutionResult.AEErrNone)
                return retVal;
            Array.Copy(cmd.ReceivedData, address, 4);
            return retVal;
        }

        // Selector 0x02. The mask is returned as four raw bytes and is not converted to a prefix
        // length.
        public virtual int GetSubnetMask(ref byte[] address)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xCC);   // Get Ethernet Configuration
            cmd.WriteByte(0x02);

            address = new byte[4];
            int retVal = Comm.Execute(cmd, true);
            if (retVal != (int)AECommLibrary.AEDefines.ExecutionResult.AEErrNone)
                return retVal;
            Array.Copy(cmd.ReceivedData, address, 4);
            return retVal;
        }

        // Selector 0x03 returns six bytes. macID is replaced by a zeroed six-byte array even when
        // the call fails.
        public virtual int GetMACID(ref byte[] macID)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xCC);   // Get Ethernet Configuration
            cmd.WriteByte(0x03);

            macID = new byte[6];
            int retVal = Comm.Execute(cmd, true);
            if (retVal != (int)AECommLibrary.AEDefines.ExecutionResult.AEErrNone)
                return retVal;
            Array.Copy(cmd.ReceivedData, macID, 6);
            return retVal;
        }

        // Selector 0x04 returns one status byte whose bits are unpacked: 0x01 read failure, 0x02
        // auto-negotiation failure, 0x04 link down, 0x08 remote fault, the pair 0x30 speed and
        // 0x40 full duplex. Bit 0x80 is not examined.
        public virtual int GetPHYStatus(ref bool readFail, ref bool autoNegotiateFail, ref bool linkDown,
            ref bool remoteFault, ref ushort linkSpeed, ref bool fullDuplex)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xCC);   // Get Ethernet Configuration
            cmd.WriteByte(0x04);

            int retVal = Comm.Execute(cmd, true);
            if (retVal != (int)AECommLibrary.AEDefines.ExecutionResult.AEErrNone)
                return retVal;
            // Only reply byte 0 is used; any further bytes in the reply are ignored.
            byte phyStatus = cmd.ReceivedData[0];
            readFail = ((phyStatus & 0x01) == 0x01);
            autoNegotiateFail = ((phyStatus & 0x02) == 0x02);
            linkDown = ((phyStatus & 0x04) == 0x04);
            remoteFault = ((phyStatus & 0x08) == 0x08);
            // Speed field 0x00 maps to 10 and 0x10 maps to 100; for 0x20 or 0x30, linkSpeed keeps
            // the caller's value. Example: status 0x54 sets linkDown; 0x54 & 0x30 = 0x10, so the
            // speed is 100; and bit 0x40 is set, so fullDuplex is true.
            byte val = (byte)(phyStatus & 0x30);
            if (val == 0x10)
                linkSpeed = 100;
            else if (val == 0x00)
                linkSpeed = 10;
            fullDuplex = ((phyStatus & 0x40) == 0x40);
            return retVal;
        }

        // Selector 0x08. enabled is cleared before the request, so a failure reports false.
        public virtual int GetDHCPEnabled(ref bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xCC);   // Get Ethernet Configuration
            cmd.WriteByte(0x08);
            enabled = false;
            int retVal = Comm.Execute(cmd, true);
            if (retVal != (int)AECommLibrary.AEDefines.ExecutionResult.AEErrNone)
                return retVal;
            // BitConverter.ToBoolean treats any nonzero byte as true, so for example 0x01 and 0xFF
            // both mean enabled.
            enabled = BitConverter.ToBoolean(cmd.ReceivedData, 0);
            return retVal;
        }

        // Returns a fault text, serving it from the faultDescriptions cache when the code is
        // already there. Otherwise it sends 0xCC with selector 0x5C, type byte 0x01 and the 16-bit
        // fault code, then decodes the reply as trimmed text.
        public virtual int GetFaultDescription(ushort faultCode, ref string faultDescription)
        {
            if (faultDescriptions.Keys.Contains(faultCode))
            {
                faultDescription = faultDescriptions[faultCode];
                return (int)AECommLibrary.AEDefines.ExecutionResult.AEErrNone;
            }

            AEBusCmdData cmd = new AEBusCmdData((byte)0xCC);
            cmd.WriteByte(0x5C);    // Get FaultWarning CMD Code
            cmd.WriteByte(0x01);    // For fault messages       
            // The code is written as a UInt16 after the two selector bytes, so the payload is four
            // bytes in total.
            cmd.WriteUShort(faultCode); // fault ID being requested

            int retVal = Comm.Execute(cmd, true);
            if (retVal != (int)AECommLibrary.AEDefines.ExecutionResult.AEErrNone)
                return retVal;
            faultDescription = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            // Only successful replies reach the cache, so a failed lookup is retried on the next
            // call. Once a text is stored, this method never asks the device for that code again.
            faultDescriptions[faultCode] = faultDescription;
            return retVal;
        }

        // Mirrors GetFaultDescription for warnings, using type byte 0x02 instead of 0x01 and its
        // own warningDescriptions cache. A fault and a warning with the same numeric code
        // therefore never share an entry.
        public virtual int GetWarningDescription(ushort warningCode, ref string warningDescription)
        {
            if (warningDescriptions.Keys.Contains(warningCode))
            {
                warningDescription = warningDescriptions[warningCode];
                return (int)AECommLibrary.AEDefines.ExecutionResult.AEErrNone;
            }

            AEBusCmdData cmd = new AEBusCmdData((byte)0xCC);
            cmd.WriteByte(0x5C);    // Get FaultWarning CMD Code

            cmd.WriteByte(0x02);    // For warning messages
            cmd.WriteUShort(warningCode); // warning word/bit ID being requested

            int retVal = Comm.Execute(cmd, true);
            if (retVal != (int)AECommLibrary.AEDefines.ExecutionResult.AEErrNone)
                return retVal;
            warningDescription = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();            
            // The cache write happens only after a successful Execute; indexer assignment also
            // overwrites any entry stored under the same code in the meantime.
            warningDescriptions[warningCode] = warningDescription;
            return retVal;
        }

        // Selector 0xC8 returns the domain name as text, decoded over the full reply length and
        // trimmed. domainName is unchanged on failure.
        public virtual int GetDomainName(ref string domainName)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xCC);   // Get Ethernet Configuration
            cmd.WriteByte(0xC8);
            int retVal = Comm.Execute(cmd, true);
            if (retVal != (int)AECommLibrary.AEDefines.ExecutionResult.AEErrNone)
                return retVal;
            domainName = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return retVal;
        }

        // Selector 0xCA returns a four-byte address. It uses the same pre-allocation as
        // GetIPAddress, so failure yields an all-zero array.
        public virtual int GetDNSIPAddress(ref byte[] address)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xCC);   // Get Ethernet Configuration
            cmd.WriteByte(0xCA);

            address = new byte[4];
            int retVal = Comm.Execute(cmd, true);
            if (retVal != (int)AECommLibrary.AEDefines.ExecutionResult.AEErrNone)
                return retVal;
            Array.Copy(cmd.ReceivedData, address, 4);
            return retVal;
        }

        // Selector 0xCB. The DNS setting is returned as a raw UInt16 from reply bytes 0–1 and is
        // not split into fields here.
        public virtual int GetDNSConfiguration(ref ushort dnsConfig)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xCC);   // Get Ethernet Configuration
            cmd.WriteByte(0xCB);

            int retVal = Comm.Execute(cmd, true);
            if (retVal != (int)AECommLibrary.AEDefines.ExecutionResult.AEErrNone)
                return retVal;
            dnsConfig = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return retVal;
        }

        #endregion              // Configuration Network

        #region Technical PerformanceMonitor

        // Downloads the tuning log block by block with 0xCF SubCommand 1, passing the block index
        // as a UInt16. Each block holds eight 16-byte entries: a UInt32 of seconds, a UInt32 hash,
        // then two Int32 values each divided by 100. At most 64 × 8 = 512 entries are collected.
        public virtual int GetTuningLogContents(ref List<VFP.Forms.TuningLog.TuningLogEntry> entries)
        {
            // The list is cleared first, so it holds only this download. If a block fails, the
            // entries read so far stay in the list alongside the error code.
            entries.Clear();
            for (UInt16 blockIndex = 0; blockIndex < 64; blockIndex++)
            {
                AEBusCmdData cmd = new AEBusCmdData((byte)0xCF); // Factory Service Commands & Queries
                cmd.SubCommand = 1;                             // Download Tuning Log
                cmd.WriteUShort(blockIndex);

                int retVal = Comm.Execute(cmd, true);
                if (retVal != (int)AECommLibrary.AEDefines.ExecutionResult.AEErrNone)
                    return retVal;

                // 128 bytes - 8 entries of 16 bytes each.
                for (int i = 0; i < 128; i += 16)
                {
                    // Within an entry at offset i, the timestamp is at i, the hash at i+4, the
                    // frequency at i+8 and the automatch value at i+12.
                    uint secondsSinceEpoch = BitConverter.ToUInt32(cmd.ReceivedData, i);
                    uint entryHash = BitConverter.ToUInt32(cmd.ReceivedData, i + 4);
                    // An all-zero timestamp and hash marks the end of the log. The method returns
                    // at once, skipping the rest of that block and every later block.
                    if ((secondsSinceEpoch == 0) && (entryHash == 0))
                        return retVal;
                    // The values are signed fixed-point with two decimals: raw 1356 becomes 13.56
                    // and raw -250 becomes -2.5.
                    float moduleFrequency = BitConverter.ToInt32(cmd.ReceivedData, i + 8) / 100.0F;
                    float automatch = BitConverter.ToInt32(cmd.ReceivedData, i + 12) / 100.0F;
                    entries.Add(new VFP.Forms.TuningLog.TuningLogEntry(secondsSinceEpoch, entryHash, moduleFrequency, automatch));
                }
            }
            // Reached only when all 64 blocks were full and no end marker was found.
            return (int)AECommLibrary.AEDefines.ExecutionResult.AEErrNone;
        }


        // Requests performance monitor statistics through 0xCF SubCommand 4 with a UInt16 of 1.
        // The reply is read as consecutive UInt32 values, one per four bytes.
        public virtual int GetPerformanceMonitorStatistics(ref UInt32[] statistics)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xCF); // Factory Service Commands & Queries
            cmd.SubCommand = 4;                             // Performance Monitor
            cmd.WriteUShort(1);                             // Get statistics

            int retVal = Comm.Execute(cmd, true);
            if (retVal != (int)AECommLibrary.AEDefines.ExecutionResult.AEErrNone)
                return retVal;

            // The caller's array is reused when it is large enough and replaced when it is
            // smaller. Example: a 40-byte reply needs 10 entries, so a 16-entry array is kept, and
            // its entries 10–15 keep their old values.
            if (statistics.Length < cmd.ReceivedDataLength/4)
                statistics = new UInt32[cmd.ReceivedDataLength/4];

            // Each four-byte step fills slot i/4, so bytes 0–3 go to slot 0 and bytes 4–7 go to
            // slot 1.
            for (int i = 0; i < cmd.ReceivedDataLength; i += 4)
            {
                statistics[i/4] = BitConverter.ToUInt32(cmd.ReceivedData, i);
            }

            return retVal;
        }

        #endregion              // Technical PerformanceMonitor

        #region Technical DMA

        // Reads a 16-bit value from device memory through 0xCF SubCommand 5. The payload is 14
        // bytes: UInt16 0, UInt32 0, the UInt32 address, the UInt16 offset and a UInt16 0
        // placeholder. The reply's first two bytes become value, which is left alone on failure.
        public virtual int GetMemoryAddressValue(uint address, ushort offset, ref ushort value)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xCF); // Factory Service Commands & Queries
            cmd.SubCommand = 5;                             // Memory Address
            cmd.WriteUShort(0);                             // Get value
            cmd.WriteUInt(0);                               // Unsigned integer address 
            cmd.WriteUInt(address);                        // Memory address
            cmd.WriteUShort(offset);                        // Offset
            cmd.WriteUShort(0);                             // Value - not used


            int retVal = Comm.Execute(cmd, true);
            if (retVal != (int)AECommLibrary.AEDefines.ExecutionResult.AEErrNone)
                return retVal;

            value = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return retVal;
        }

        #endregion              // Technical DMA

        #region Technical Thermistor

        // Queries air flow through 0xCF SubCommand 8, with the inverter number sent as a UInt16.
        public virtual int GetAirFlow(ushort Inverter, ref float airFlow)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xCF); // Factory Service Commands & Queries
            cmd.SubCommand = 8;                             // Air Flow
            cmd.WriteUShort(Inverter);

            int retVal = Comm.Execute(cmd, true);
            if (retVal != (int)AECommLibrary.AEDefines.ExecutionResult.AEErrNone)
                return retVal;

            // The reply is an unsigned 16-bit integer converted to float without scaling, so the
            // result is always a whole number between 0 and 65535.
            airFlow = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return retVal;

        }
        #endregion              // Technical Thermistor

        #region Technical UserCard
        // Sends SubCommand 9 with a UInt16 0 payload. The reply holds three consecutive unscaled
        // UInt16 readings at offsets 0, 2 and 4, one per phase, and all three are written only on
        // success.
        public virtual int GetACLineVoltages(ref ushort phase1, ref ushort phase2, ref ushort phase3)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xCF); // Factory Service Commands & Queries
            cmd.SubCommand = 9;                             // AC Line Voltages
            cmd.WriteUShort(0);                             // Don't care

            int retVal = Comm.Execute(cmd, true);
            if (retVal != (int)AECommLibrary.AEDefines.ExecutionResult.AEErrNone)
                return retVal;

            phase1 = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            phase2 = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            phase3 = BitConverter.ToUInt16(cmd.ReceivedData, 4);
            return retVal;
        }

        // The user card gain/offset getters share one shape: 0xCF with a SubCommand per quantity
        // (12 here) and the source as a UInt16. The reply holds two signed 16-bit values, gain at
        // bytes 0–1 and offset at bytes 2–3. Example: reply FF FF 10 00 gives gain −1 and offset
        // 16 on a little-endian host.
        public virtual int GetUserCardSetpointInputGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xCF); // Factory Service Commands & Queries
            cmd.SubCommand = 12;                            // User Card Setpoint Input Gain/Offset
            cmd.WriteUShort(source);                       // Which source to get. 

            int retVal = Comm.Execute(cmd, true);
            if (retVal != (int)AECommLibrary.AEDefines.ExecutionResult.AEErrNone)
                return retVal;

            gain = BitConverter.ToInt16(cmd.ReceivedData, 0);
            offset = BitConverter.ToInt16(cmd.ReceivedData, 2);
            return retVal;
        }

        // SubCommand 13, with the same payload and reply layout as the setpoint variant. gain and
        // offset are untouched on failure.
        public virtual int GetUserCardForwardPowerGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xCF); // Factory Service Commands & Queries
            cmd.SubCommand = 13;                            // User Card Forward Power Gain/Offset
            cmd.WriteUShort(source);                       // Which source to get. 

            int retVal = Comm.Execute(cmd, true);
            if (retVal != (int)AECommLibrary.AEDefines.ExecutionResult.AEErrNone)
                return retVal;

            gain = BitConverter.ToInt16(cmd.ReceivedData, 0);
            offset = BitConverter.ToInt16(cmd.ReceivedData, 2);
            return retVal;
        }

        // SubCommand 14. Both values are read as signed, so reply bytes above 0x7FFF in the high
        // position give negative numbers.
        public virtual int GetUserCardReflectedPowerGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xCF); // Factory Service Commands & Queries
            cmd.SubCommand = 14;                             // User Card Reflected Power Gain/Offset
            cmd.WriteUShort(source);                       // Which source to get. 

            int retVal = Comm.Execute(cmd, true);
            if (retVal != (int)AECommLibrary.AEDefines.ExecutionResult.AEErrNone)
                return retVal;

            gain = BitConverter.ToInt16(cmd.ReceivedData, 0);
            offset = BitConverter.ToInt16(cmd.ReceivedData, 2);
            return retVal;
        }

        // SubCommand 15, with the same four-byte signed reply layout as the other gain/offset
        // getters.
        public virtual int GetUserCardDeliveredPowerGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xCF); // Factory Service Commands & Queries
            cmd.SubCommand = 15;                            // User Card Delivered Power Gain/Offset
            cmd.WriteUShort(source);                       // Which source to get. 

            int retVal = Comm.Execute(cmd, true);
            if (retVal != (int)AECommLibrary.AEDefines.ExecutionResult.AEErrNone)
                return retVal;

            gain = BitConverter.ToInt16(cmd.ReceivedData, 0);
            offset = BitConverter.ToInt16(cmd.ReceivedData, 2);
            return retVal;
        }

        // SubCommand 17, which skips 16 in this group; its layout matches the other gain/offset
        // getters.
        public virtual int GetUserCardDCBiasInputGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xCF); // Factory Service Commands & Queries
            cmd.SubCommand = 17;                            // User Card Dc Bias Input Gain/Offset
            cmd.WriteUShort(source);                       // Which source to get. 

            int retVal = Comm.Execute(cmd, true);
            if (retVal != (int)AECommLibrary.AEDefines.ExecutionResult.AEErrNone)
                return retVal;

            gain = BitConverter.ToInt16(cmd.ReceivedData, 0);
            offset = BitConverter.ToInt16(cmd.ReceivedData, 2);
            return retVal;
        }

        #endregion              // Technical UserCard

        #region DataLogging

        // Data logging queries use 0xCF SubCommand 21 with two bytes: the first picks the log
        // (0x00 internal, 0x01 communication), and the second picks the item (0x00 enable, 0x03
        // memory mode). Here the reply's first byte is read as a bool, with nonzero meaning
        // enabled.
        public virtual int GetInternalLoggingEnabled(ref bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xCF);   // Factory Service Commands & Queries
            cmd.SubCommand = 21;    // Data Logging Configuration

            cmd.WriteByte(0x00);    // Internal Logging Enable
            cmd.WriteByte(0x00);    // Ignored (defaults not available for this query)

            int retVal = Comm.Execute(cmd, true);
            if (retVal != (int)AECommLibrary.AEDefines.ExecutionResult.AEErrNone)
                return retVal;

            enabled = BitConverter.ToBoolean(cmd.ReceivedData, 0);
            return retVal;
        }

        // Sends the same request with the log byte set to 0x01. Unlike GetDHCPEnabled, enabled is
        // not cleared first, so a failure leaves the caller's value.
        public virtual int GetCommunicationLoggingEnabled(ref bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xCF);   // Factory Service Commands & Queries
            cmd.SubCommand = 21;    // Data Logging Configuration

            cmd.WriteByte(0x01);    // Communication Logging Enable
            cmd.WriteByte(0x00);    // Ignored (defaults not available for this query)

            int retVal = Comm.Execute(cmd, true);
            if (retVal != (int)AECommLibrary.AEDefines.ExecutionResult.AEErrNone)
                return retVal;

            enabled = BitConverter.ToBoolean(cmd.ReceivedData, 0);
            return retVal;
        }

        // Item byte 0x03 asks for the memory mode. The reply's first four bytes are read as a raw
        // UInt32, and mode is kept unchanged on failure.
        public virtual int GetInternalLoggingMemoryMode(ref uint mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xCF);   // Factory Service Commands & Queries
            cmd.SubCommand = 21;    // Data Logging Configuration

            cmd.WriteByte(0x00);    // Internal Logging
            cmd.WriteByte(0x03);    // Memory Mode

            int retVal = Comm.Execute(cmd, true);
            if (retVal != (int)AECommLibrary.AEDefines.ExecutionResult.AEErrNone)
                return retVal;

            mode = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return retVal;
        }

        // Communication-log counterpart of GetInternalLoggingMemoryMode, differing only in the
        // first selector byte.
        public virtual int GetCommunicationLoggingMemoryMode(ref uint mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xCF);   // Factory Service Commands & Queries
            cmd.SubCommand = 21;    // Data Logging Configuration

            cmd.WriteByte(0x01);    // Communication Logging
            cmd.WriteByte(0x03);    // Memory Mode

            int retVal = Comm.Execute(cmd, true);
            if (retVal != (int)AECommLibrary.AEDefines.ExecutionResult.AEErrNone)
                return retVal;

            mode = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return retVal;
        }

        #endregion              // DataLogging
    }
}
