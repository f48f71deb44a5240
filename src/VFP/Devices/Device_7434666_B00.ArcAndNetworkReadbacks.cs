using AECommLibrary;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms.DataVisualization.Charting;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.DataLogging;
using VFP.Forms.Logging;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Technical;
using VFP.Forms.TuningLog;
using VFP.Forms.SmithChart;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.SweepLog;
using VFP.Forms.Statistics;
using VFP.Forms.FastDAQ;
using VFP.Forms.EEPROM;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.EasyButton;
using VFP.Forms.Monitor;
using VFP.Forms.Configuration.DualPulsing;

namespace VFP.Devices
{
    /// <summary>
    /// This is the main interface for 300W MAIN (7434666B) product AE Bus I/O
    /// </summary>
    internal partial class Device_7434666_B00 : AEDevice, 
        IPowerOnOff,
        IFrequencyReadoutSingleDualPulsing,
        IPowerReadoutSingleDualPulsing,
        IRegulationModeMultiLevelPulsing,
        IRegulationMode,
        IControlMode,
        ISetpoint,
        ISetpointDualLevelPulsing,
        IExternalReadbackBias,
        IUnitInfo,
        IGeneratorReadings,
        IFenneRo,
        IProcessStatus,
        IFaultsWarnings,
        IBasicViewDualPulsing,
        IBasicViewStandard,
        ISerialPort,
        INetwork,
        IWatchdog,
        IPowerLimits,
        ISetPointRampingMultiLevelPulsing,
        IRampingMemoryMode,
        IRealTimeClock,
        IRecipe,
        IEditRecipeDualPulsing,
        IEditRecipe,
        IPINReadOnly,
        IArcConfiguration,
        IArcStatus,
        ICexControl,
        IPulsingMode,
        IPulsingParameters,
        ISyncDelayDualPulsing,
        ISlaveDualPulsing,
        IPulsingOutput,
        IPulseMeasurementDelays,
        IPulsingCapabilities,
        IMeasuredPulsingParameters,
        IPowerEdgeRampingDualPulsing,
        IFrequencyEdgeRampingDualPulsing,
        IFastIgnition,
        IFastIgnitionTuning,
        IFrequencyBasicMultiLevelPulsing,
        IFrequencyBasic,
        ITuningParametersDualLevelPulsing,
        IGammaThresholdMultiLevelPulsing,
        IIgnitionMode,
        IFrequencyStepMultiLevelPulsing,
        IFrequencyStep,
        IFrequencyStepGain,
        IFrequencyTuningModeVarToFixedSolo,
        IDualPulsingParamConsolidated,
        ISmithChart,
        ILogging,
        IMonitor,
        IStatisticsDisplay,
        IStatisticsPulsingSampleTimeWindow,
        IFastDAQ,
        IPINEdit,
        ILoopOperation,
        IDACSlider,
        IMotherboardOnboardADC,
        IMainBoostADC,
        IBuckADC,
        IRFControlADC,
        IMeasurementData,
        IMeasurementCorrectionFactors,
        IUserCardBase,
        IInputLatchData,
        IOutputLatchData,
        IUserCardSetpointInput,
        IUserCardDCBiasInput,
        IForwardPowerDAC,
        IReflectedPowerDAC,
        IDeliveredPowerDAC,
        IColdplateWaterThermistor,
        IBoostThermistor,
        IBuckThermistor,
        IRFControlThermistor,
        IRegisterEditor,
        IDCSectionFPGA,
        IMaskedFaultsNV,
        IPerformanceMonitorStatistics,
        IFanOperation4, // instead of IFanOperation
        IFanSpeed4SingleCommand,
        IFanAirFlow,
        ILEDPanel,
        IACLine3Phase, // instead of IACLine
        IDCVoltageCurrent,
        IBuckLEM,
        IPhaseOffsetCalibration,
        IOutputAmplitudeScaleFactor,
        IOutputPhaseCalibrationValue,
        IDCFaultLog,
        IEEPROMDigitalSignature,
        IEEPROM,
        ITuningLogDualPulsing,
        ITuningLog,
        ISweepLog,
        IResetStatistics,
        IDataLogging,
        IInternalLogging,
        ILoggingEvent,
        ICommunicationLogging,
        IAutoRunDualPulsing,
        IAutoRun,
        IEasyButton
    {
        #region Device Specific Interfaces

        #region Recipe - IRecipe

        /// <summary>
        /// Gets the recipe status.
        /// </summary>
        /// <param name="activeRecipe">The active recipe.</param>
        /// <param name="recipeIteration">The recipe iteration.</param>
        /// <param name="recipeStep">The recipe step.</param>
        /// <param name="statusFlags">The status flags.</param>
        /// <returns>Return value from the command execution.</returns>
        public virtual int GetRecipeStatus(out byte activeRecipe, out UInt16 recipeIteration, out byte recipeStep, out byte statusFlags)
        {
            // All outputs are zeroed first so a failed command leaves the caller with zeros, not
            // stale values.
            activeRecipe = 0;
            recipeIteration = 0;
            recipeStep = 0;
            statusFlags = 0;
            AEBusCmdData command = new AEBusCmdData((byte)MCTCommands.StoreRecallRecipe);
            // This sub-selector makes the device reply with status. The reply is byte 0 for the
            // active recipe, bytes 1 to 2 for the iteration, byte 3 for the step and byte 4 for
            // the flags.
            command.WriteByte(1);
            int returnValue = Comm.Execute(command, true);
            if (returnValue != (int)ErrorCode.Result_OK)
            {
                return returnValue;
            }

            activeRecipe = command.ReceivedData[0];
            // BitConverter uses the host byte order. On little-endian Windows the bytes 0x10 0x00
            // give an iteration of 16.
            recipeIteration = BitConverter.ToUInt16(command.ReceivedData, 1);
            recipeStep = command.ReceivedData[3];
            statusFlags = command.ReceivedData[4];
            return returnValue;
        }

        #endregion Recipe - IRecipe

        #region EEPROM - IEEPROM

        /// <summary>
        /// Gets the EEPROM.
        /// </summary>
        /// <param name="moduleID">The module identifier.</param>
        /// <param name="blockOffset">The block address.</param>
        /// <param name="data">The data.</param>
        /// <returns>Return value from the command execution.</returns>
        public virtual int GetEEPROM(byte moduleID, byte blockOffset, ref byte[] data)
        {
            AEBusCmdData command = new AEBusCmdData((byte)MCTCommands.EEPROM);
            command.WriteByte(moduleID);
            command.WriteByte(blockOffset);
            command.WriteByte(3);    // Reserved byte, write 0x03
            int returnValue = Comm.Execute(command, true);
            if (returnValue != (int)ErrorCode.Result_OK)
            {
                return returnValue;
            }

            // The caller's array is replaced only on success, so on failure it is left untouched.
            // Exactly EEPROM_BLOCK_SIZE bytes are copied, whatever ReceivedDataLength reports.
            data = new byte[(int)BlockSizes.EEPROM_BLOCK_SIZE];
            Array.Copy(command.ReceivedData, data, (int)BlockSizes.EEPROM_BLOCK_SIZE);
            return returnValue;
        }

        #endregion EEPROM - IEEPROM

        #region Control Loop - IControlLoop

        /// <summary>
        /// Gets the loop control mode.
        /// </summary>
        /// <param name="mode">The mode.</param>
        /// <returns>Return value from the command execution.</returns>
        public virtual int GetLoopControlMode(ref UInt16 mode)
        {
            AEBusCmdData command = new AEBusCmdData((byte)MCTCommands.ControlLoopMode);
            command.WriteByte((byte)MCTCommands.ControlLoopMode);
            int returnValue = Comm.Execute(command, true);
            if (returnValue != (int)ErrorCode.Result_OK)
            {
                return returnValue;
            }

            // mode is a ref parameter, so on failure it keeps the caller's value.
            mode = BitConverter.ToUInt16(command.ReceivedData, 0);
            return returnValue;
        }

        #endregion Control Loop - IControlLoop

        #region Frequency - IFrequency

        /// <summary>
        /// Gets the frequency.
        /// </summary>
        /// <param name="freq">The frequency.</param>
        /// <returns>Return value from the command execution.</returns>
        public virtual int GetPulseFrequency(out UInt32 freq)
        {
            freq = 0;
            AEBusCmdData command = new AEBusCmdData((byte)MCTCommands.PulseFrequency);
            int returnValue = Comm.Execute(command, true);
            if (returnValue != (int)ErrorCode.Result_OK)
            {
                return returnValue;
            }

            // The frequency is a 4-byte unsigned value at offset 0. Units are whatever the device
            // reports, with no scaling applied here.
            freq = BitConverter.ToUInt32(command.ReceivedData, 0);
            return returnValue;
        }

        /// <summary>
        /// Gets the pulse duty cycle.
        /// </summary>
        /// <param name="dutyCycle">The duty cycle.</param>
        /// <returns>Return value from the command execution.</returns>
        public virtual int GetPulseDutyCycle(out ushort dutyCycle)
        {
            dutyCycle = 0;
            AEBusCmdData command = new AEBusCmdData((byte)MCTCommands.PulseDutyCycle);
            int returnValue = Comm.Execute(command, true);
            if (returnValue != (int)ErrorCode.Result_OK)
            {
                return returnValue;
            }

            // The duty cycle is a raw 16-bit value passed through without scaling.
            dutyCycle = BitConverter.ToUInt16(command.ReceivedData, 0);
            return returnValue;
        }

        #endregion Frequency - IFrequency
        #region Information - IInformation

        /// <summary>
        /// Gets the motherboard FPGA firmware revision number.
        /// </summary>
        /// <param name="revisionNum">The revision number.</param>
        /// <returns>Return value from the command execution.</returns>
        public virtual int GetMotherboardFPGAFirmwareRevisionNumber(ref string revisionNum)
        {
            AEBusCmdData command = new AEBusCmdData((byte)MCTCommands.FirmwareRevision);
            command.WriteByte((byte)MCTCommands.MotherboardFPGAFirmwareRevisionNumber);
            int returnValue = Comm.Execute(command, true);
            if (returnValue != (int)ErrorCode.Result_OK)
            {
                return returnValue;
            }

            // Encoding.Default is the system ANSI code page. Trim removes surrounding whitespace
            // padding from the revision text.
            revisionNum = Encoding.Default.GetString(command.ReceivedData, 0, command.ReceivedDataLength).Trim();
            return returnValue;
        }

        /// <summary>
        /// Gets the coldfire bootloader revision number.
        /// </summary>
        /// <param name="revisionNum">The revision number.</param>
        /// <returns>Return value from the command execution.</returns>
        public virtual int GetColdfireBootloaderRevisionNumber(ref string revisionNum)
        {
            AEBusCmdData command = new AEBusCmdData((byte)MCTCommands.FirmwareRevision);
            command.WriteByte((byte)MCTCommands.ColdfireBootloaderRevisionNumber);
            int returnValue = Comm.Execute(command, true);
            if (returnValue != (int)ErrorCode.Result_OK)
            {
                return returnValue;
            }

            revisionNum = Encoding.Default.GetString(command.ReceivedData, 0, command.ReceivedDataLength).Trim().Trim();
            return returnValue;
        }

        /// <summary>
        /// Gets the coldfire FPGA revision number.
        /// </summary>
        /// <param name="revisionNum">The revision number.</param>
        /// <returns>Return value from the command execution.</returns>
        public virtual int GetColdfireFPGARevisionNumber(ref string revisionNum)
        {
            AEBusCmdData command = new AEBusCmdData((byte)MCTCommands.FirmwareRevision);
            command.WriteByte((byte)MCTCommands.ColdfireFPGARevisionNumber);
            int returnValue = Comm.Execute(command, true);
            if (returnValue != (int)ErrorCode.Result_OK)
            {
                return returnValue;
            }

            revisionNum = Encoding.Default.GetString(command.ReceivedData, 0, command.ReceivedDataLength).Trim();
            return returnValue;
        }

        /// <summary>
        /// Gets the comm card application revision number.
        /// </summary>
        /// <param name="revisionNum">The revision number.</param>
        /// <returns>Return value from the command execution.</returns>
        public virtual int GetCommCardAppRevisionNumber(ref string revisionNum)
        {
            AEBusCmdData command = new AEBusCmdData((byte)MCTCommands.FirmwareRevision);
            command.WriteByte((byte)MCTCommands.CommCardAppRevisionNumber);
            int returnValue = Comm.Execute(command, true);
            if (returnValue != (int)ErrorCode.Result_OK)
            {
                return returnValue;
            }

            revisionNum = Encoding.Default.GetString(command.ReceivedData, 0, command.ReceivedDataLength).Trim();
            return returnValue;
        }

        /// <summary>
        /// Gets the comm card bootloader revision number.
        /// </summary>
        /// <param name="revisionNum">The revision number.</param>
        /// <returns>Return value from the command execution.</returns>
        public virtual int GetCommCardBootloaderRevisionNumber(ref string revisionNum)
        {
            AEBusCmdData command = new AEBusCmdData((byte)MCTCommands.FirmwareRevision);
            command.WriteByte((byte)MCTCommands.CommCardBootloaderRevisionNumber);
            int returnValue = Comm.Execute(command, true);
            if (returnValue != (int)ErrorCode.Result_OK)
            {
                return returnValue;
            }

            revisionNum = Encoding.Default.GetString(command.ReceivedData, 0, command.ReceivedDataLength).Trim();
            return returnValue;
        }

        /// <summary>
        /// Gets the comm card FPGA revision number.
        /// </summary>
        /// <param name="revisionNum">The revision number.</param>
        /// <returns>Return value from the command execution.</returns>
        public virtual int GetCommCardFPGARevisionNumber(ref string revisionNum)
        {
            AEBusCmdData command = new AEBusCmdData((byte)MCTCommands.FirmwareRevision);
            command.WriteByte((byte)MCTCommands.CommCardFPGARevisionNumber);
            int returnValue = Comm.Execute(command, true);
            if (returnValue != (int)ErrorCode.Result_OK)
            {
                return returnValue;
            }

            revisionNum = Encoding.Default.GetString(command.ReceivedData, 0, command.ReceivedDataLength).Trim();
            return returnValue;
        }

        /// <summary>
        /// Gets the DC control main FPGA revision number.
        /// </summary>
        /// <param name="revisionNum">The revision number.</param>
        /// <returns>Return value from the command execution.</returns>
        public virtual int GetDCControlMainFPGARevisionNumber(ref string revisionNum)
        {
            AEBusCmdData command = new AEBusCmdData((byte)MCTCommands.FirmwareRevision);
            command.WriteByte((byte)MCTCommands.DCControlMainFPGARevisionNumber);
            int returnValue = Comm.Execute(command, true);
            if (returnValue != (int)ErrorCode.Result_OK)
            {
                return returnValue;
            }

            revisionNum = Encoding.Default.GetString(command.ReceivedData, 0, command.ReceivedDataLength).Trim();
            return returnValue;
        }

        /// <summary>
        /// Gets the DC control boost FPGA revision number.
        /// </summary>
        /// <param name="revisionNum">The revision number.</param>
        /// <returns>Return value from the command execution.</returns>
        public virtual int GetDCControlBoostFPGARevisionNumber(ref string revisionNum)
        {
            AEBusCmdData command = new AEBusCmdData((byte)MCTCommands.FirmwareRevision);
            command.WriteByte((byte)MCTCommands.DCControlBoostFPGARevisionNumber);
            int returnValue = Comm.Execute(command, true);
            if (returnValue != (int)ErrorCode.Result_OK)
            {
                return returnValue;
            }

            revisionNum = Encoding.Default.GetString(command.ReceivedData, 0, command.ReceivedDataLength).Trim();
            return returnValue;
        }

        /// <summary>
        /// Gets the DC control buck FPGA revision number.
        /// </summary>
        /// <param name="revisionNum">The revision number.</param>
        /// <returns>Return value from the command execution.</returns>
        public virtual int GetDCControlBuckFPGARevisionNumber(ref string revisionNum)
        {
            AEBusCmdData command = new AEBusCmdData((byte)MCTCommands.FirmwareRevision);
            command.WriteByte((byte)MCTCommands.DCControlBuckFPGARevisionNumber);
            int returnValue = Comm.Execute(command, true);
            if (returnValue != (int)ErrorCode.Result_OK)
            {
                return returnValue;
            }

            revisionNum = Encoding.Default.GetString(command.ReceivedData, 0, command.ReceivedDataLength).Trim();
            return returnValue;
        }

        /// <summary>
        /// Gets the RF control FPGA revision number.
        /// </summary>
        /// <param name="revisionNum">The revision number.</param>
        /// <returns>Return value from the command execution.</returns>
        public virtual int GetRFControlFPGARevisionNumber(ref string revisionNum)
        {
            AEBusCmdData command = new AEBusCmdData((byte)MCTCommands.FirmwareRevision);
            command.WriteByte((byte)MCTCommands.RFControlFPGARevisionNumber);
            int returnValue = Comm.Execute(command, true);
            if (returnValue != (int)ErrorCode.Result_OK)
            {
                return returnValue;
            }

            revisionNum = Encoding.Default.GetString(command.ReceivedData, 0, command.ReceivedDataLength).Trim();
            return returnValue;
        }

        #endregion Information - IInformation

        #region ArcManagement - IArcManagement

        /// <summary>
        /// Gets the arc events per run.
        /// </summary>
        /// <param name="events">The events.</param>
        /// <returns>Return value from the command execution.</returns>
        public virtual int GetArcEventsPerRun(out UInt32 events)
        {
            events = 0;
            AEBusCmdData command = new AEBusCmdData((byte)MCTCommands.ArcConfiguration);
            // Every arc getter sends the ArcConfiguration command with one selector byte and reads
            // a fixed-width value from offset 0 of the reply.
            command.WriteByte((byte)ArcConfigurationCommands.ArcEventsPerRun);
            int returnValue = Comm.Execute(command, true);
            if (returnValue != (int)ErrorCode.Result_OK)
            {
                return returnValue;
            }

            // This is a 4-byte counter, while the mode and time getters below read only 2 bytes.
            events = BitConverter.ToUInt32(command.ReceivedData, 0);
            return returnValue;
        }

        /// <summary>
        /// Gets the arc events per second.
        /// </summary>
        /// <param name="events">The events.</param>
        /// <returns>Return value from the command execution.</returns>
        public virtual int GetArcEventsPerSecond(out UInt32 events)
        {
            events = 0;
            AEBusCmdData command = new AEBusCmdData((byte)MCTCommands.ArcConfiguration);
            command.WriteByte((byte)ArcConfigurationCommands.ArcEventsPerSecond);
            int returnValue = Comm.Execute(command, true);
            if (returnValue != (int)ErrorCode.Result_OK)
            {
                return returnValue;
            }

            events = BitConverter.ToUInt32(command.ReceivedData, 0);
            return returnValue;
        }

        /// <summary>
        /// Gets the arc suppression time.
        /// </summary>
        /// <param name="time">The time.</param>
        /// <returns>Return value from the command execution.</returns>
        public virtual int GetArcSuppressionTime(out UInt16 time)
        {
            time = 0;
            AEBusCmdData command = new AEBusCmdData((byte)MCTCommands.ArcConfiguration);
            command.WriteByte((byte)ArcConfigurationCommands.ArcSuppressionTime);
            int returnValue = Comm.Execute(command, true);
            if (returnValue != (int)ErrorCode.Result_OK)
            {
                return returnValue;
            }

            time = BitConverter.ToUInt16(command.ReceivedData, 0);
            return returnValue;
        }

        /// <summary>
        /// Gets the arc reflected power detection mode.
        /// </summary>
        /// <param name="mode">The mode.</param>
        /// <returns>Return value from the command execution.</returns>
        public virtual int GetArcReflectedPowerDetectionMode(out UInt16 mode)
        {
            mode = 0;
            AEBusCmdData command = new AEBusCmdData((byte)MCTCommands.ArcConfiguration);
            command.WriteByte((byte)ArcConfigurationCommands.ReflectedPowerDetectedMode);
            int returnValue = Comm.Execute(command, true);
            if (returnValue != (int)ErrorCode.Result_OK)
            {
                return returnValue;
            }

            mode = BitConverter.ToUInt16(command.ReceivedData, 0);
            return returnValue;
        }

        /// <summary>
        /// Gets the arc external input mode.
        /// </summary>
        /// <param name="mode">The mode.</param>
        /// <returns>Return value from the command execution.</returns>
        public virtual int GetArcExternalInputMode(out UInt16 mode)
        {
            mode = 0;
            AEBusCmdData command = new AEBusCmdData((byte)MCTCommands.ArcConfiguration);
            command.WriteByte((byte)ArcConfigurationCommands.ExternalArcDetectedMode);
            int returnValue = Comm.Execute(command, true);
            if (returnValue != (int)ErrorCode.Result_OK)
            {
                return returnValue;
            }

            mode = BitConverter.ToUInt16(command.ReceivedData, 0);
            return returnValue;
        }

        /// <summary>
        /// Gets the arc RF power latch state.
        /// </summary>
        /// <param name="state">The state.</param>
        /// <returns>Return value from the command execution.</returns>
        public virtual int GetArcRFPowerLatchState(out UInt16 state)
        {
            state = 0;
            AEBusCmdData command = new AEBusCmdData((byte)MCTCommands.ArcConfiguration);
            command.WriteByte((byte)ArcConfigurationCommands.ArcRFOffLatch);
            int returnValue = Comm.Execute(command, true);
            if (returnValue != (int)ErrorCode.Result_OK)
            {
                return returnValue;
            }

            state = BitConverter.ToUInt16(command.ReceivedData, 0);
            return returnValue;
        }

        /// <summary>
        /// Gets the arc output signal control.
        /// </summary>
        /// <param name="mode">The mode.</param>
        /// <returns>Return value from the command execution.</returns>
        public virtual int GetArcOutputSignalControl(out UInt16 mode)
        {
            mode = 0;
            AEBusCmdData command = new AEBusCmdData((byte)MCTCommands.ArcConfiguration);
            command.WriteByte((byte)ArcConfigurationCommands.ArcOutputControlMode);
            int returnValue = Comm.Execute(command, true);
            if (returnValue != (int)ErrorCode.Result_OK)
            {
                return returnValue;
            }

            mode = BitConverter.ToUInt16(command.ReceivedData, 0);
            return returnValue;
        }

        /// <summary>
        /// Gets the arc initial delay time.
        /// </summary>
        /// <param name="time">The time.</param>
        /// <returns>Return value from the command execution.</returns>
        public virtual int GetArcInitialDelayTime(out UInt16 time)
        {
            time = 0;
            AEBusCmdData command = new AEBusCmdData((byte)MCTCommands.ArcConfiguration);
            command.WriteByte((byte)ArcConfigurationCommands.ArcReleaseTime);
            int returnValue = Comm.Execute(command, true);
            if (returnValue != (int)ErrorCode.Result_OK)
            {
                return returnValue;
            }

            time = BitConverter.ToUInt16(command.ReceivedData, 0);
            return returnValue;
        }

        /// <summary>
        /// Gets the arc setpoint delay time.
        /// </summary>
        /// <param name="time">The time.</param>
        /// <returns>Return value from the command execution.</returns>
        public virtual int GetArcSetpointDelayTime(out UInt16 time)
        {
            time = 0;
            AEBusCmdData command = new AEBusCmdData((byte)MCTCommands.ArcConfiguration);
            command.WriteByte((byte)ArcConfigurationCommands.ArcRestoreRampTime);
            int returnValue = Comm.Execute(command, true);
            if (returnValue != (int)ErrorCode.Result_OK)
            {
                return returnValue;
            }

            time = BitConverter.ToUInt16(command.ReceivedData, 0);
            return returnValue;
        }

        /// <summary>
        /// Gets the arc number of attempts.
        /// </summary>
        /// <param name="attempts">The attempts.</param>
        /// <returns>Return value from the command execution.</returns>
        public virtual int GetArcNumberOfAttempts(out UInt16 attempts)
        {
            attempts = 0;
            AEBusCmdData command = new AEBusCmdData((byte)MCTCommands.ArcConfiguration);
            command.WriteByte((byte)ArcConfigurationCommands.MaximumArcRestoreAttempts);
            int returnValue = Comm.Execute(command, true);
            if (returnValue != (int)ErrorCode.Result_OK)
            {
                return returnValue;
            }

            attempts = BitConverter.ToUInt16(command.ReceivedData, 0);
            return returnValue;
        }

        /// <summary>
        /// Gets the arc reflection coefficient window.
        /// </summary>
        /// <param name="window">The window.</param>
        /// <returns>Return value from the command execution.</returns>
        public virtual int GetArcReflectionCoefficientWindow(out UInt16 window)
        {
            window = 0;
            AEBusCmdData command = new AEBusCmdData((byte)MCTCommands.ArcConfiguration);
            command.WriteByte((byte)ArcConfigurationCommands.ReflectionCoeffcientWindow);
            int returnValue = Comm.Execute(command, true);
            if (returnValue != (int)ErrorCode.Result_OK)
            {
                return returnValue;
            }

            window = BitConverter.ToUInt16(command.ReceivedData, 0);
            return returnValue;
        }

        /// <summary>
        /// Gets the cumulative arc events.
        /// </summary>
        /// <param name="events">The events.</param>
        /// <returns>Return value from the command execution.</returns>
        public virtual int GetCumulativeArcEvents(out UInt32 events)
        {
            events = 0;
            AEBusCmdData command = new AEBusCmdData((byte)MCTCommands.ArcConfiguration);
            command.WriteByte((byte)ArcConfigurationCommands.CumulativeArcEvents);
            int returnValue = Comm.Execute(command, true);
            if (returnValue != (int)ErrorCode.Result_OK)
            {
                return returnValue;
            }

            // This is a 32-bit counter. Values above 65535 need the full four bytes.
            events = BitConverter.ToUInt32(command.ReceivedData, 0);
            return returnValue;
        }

        /// <summary>
        /// Gets the arc gamma detection mode.
        /// </summary>
        /// <param name="mode">The mode.</param>
        /// <returns>Return value from the command execution.</returns>
        public virtual int GetArcGammaDetectionMode(out UInt16 mode)
        {
            mode = 0;
            AEBusCmdData command = new AEBusCmdData((byte)MCTCommands.ArcConfiguration);
            command.WriteByte((byte)ArcConfigurationCommands.GammaArcDetectionMode);
            int returnValue = Comm.Execute(command, true);
            if (returnValue != (int)ErrorCode.Result_OK)
            {
                return returnValue;
            }

            mode = BitConverter.ToUInt16(command.ReceivedData, 0);
            return returnValue;
        }
        #endregion ArcManagement - IArcManagement

        #region Network - INetwork

        /// <summary>
        /// Gets the IP address.
        /// </summary>
        /// <param name="address">The address.</param>
        /// <returns>Return value from the command execution.</returns>
        public virtual int GetIPAddress(ref byte[] address)
        {
            AEBusCmdData command = new AEBusCmdData((byte)MCTCommands.Network);
            command.WriteByte((byte)NetworkCommands.IPAddress);
            // The array is sized before the command runs, so on failure the caller gets a
            // zero-filled buffer of IP-address length and not the old one.
            address = new byte[(uint)NetworkValues.IPAddressSize];

            int returnValue = Comm.Execute(command, true);
            if (returnValue != (int)ErrorCode.Result_OK)
            {
                return returnValue;
            }

            Array.Copy(command.ReceivedData, address, (int)NetworkValues.IPAddressSize);
            return returnValue;
        }

        /// <summary>
        /// Gets the default gateway.
        /// </summary>
        /// <param name="address">The address.</param>
        /// <returns>Return value from the command execution.</returns>
        public virtual int GetDefaultGateway(ref byte[] address)
        {
            AEBusCmdData command = new AEBusCmdData((byte)MCTCommands.Network);
            command.WriteByte((byte)NetworkCommands.Gateway);
            address = new byte[(uint)NetworkValues.IPAddressSize];

            int returnValue = Comm.Execute(command, true);
            if (returnValue != (int)ErrorCode.Result_OK)
            {
                return returnValue;
            }

            Array.Copy(command.ReceivedData, address, (int)NetworkValues.IPAddressSize);
            return returnValue;
        }

        /// <summary>
        /// Gets the subnet mask.
        /// </summary>
        /// <param name="address">The address.</param>
        /// <returns>Return value from the command execution.</returns>
        public virtual int GetSubnetMask(ref byte[] address)
        {
            AEBusCmdData command = new AEBusCmdData((byte)MCTCommands.Network);
            command.WriteByte((byte)NetworkCommands.SubnetMask);
            address = new byte[(uint)NetworkValues.IPAddressSize];

            int returnValue = Comm.Execute(command, true);
            if (returnValue != (int)ErrorCode.Result_OK)
            {
                return returnValue;
            }

            Array.Copy(command.ReceivedData, address, (int)NetworkValues.IPAddressSize);
            return returnValue;
        }

        /// <summary>
        /// Gets the MAC ID.
        /// </summary>
        /// <param name="macID">The macid.</param>
        /// <returns>Return value from the command execution.</returns>
        public virtual int GetMACID(ref byte[] macID)
        {
            AEBusCmdData command = new AEBusCmdData((byte)MCTCommands.Network);
            command.WriteByte((byte)NetworkCommands.MACID);
            // This is sized before execution like the IP buffers, so a failure yields a zeroed MAC
            // of MACAddressSize bytes.
            macID = new byte[(uint)NetworkValues.MACAddressSize];

            int returnValue = Comm.Execute(command, true);
            if (returnValue != (int)ErrorCode.Result_OK)
            {
                return returnValue;
            }

            Array.Copy(command.ReceivedData, macID, (int)NetworkValues.MACAddressSize);
            return returnValue;
        }

        /// <summary>
        /// Gets the PHY status.
        /// </summary>
        /// <param name="readFail">if set to <c>true</c> [read fail].</param>
        /// <param name="autoNegotiateFail">if set to <c>true</c> [automatic negotiate fail].</param>
        /// <param name="linkDown">if set to <c>true</c> [link down].</param>
        /// <param name="remoteFault">if set to <c>true</c> [remote fault].</param>
        /// <param name="linkSpeed">The link speed.</param>
        /// <param name="fullDuplex">if set to <c>true</c> [full duplex].</param>
        /// <returns>Return value from the command execution.</returns>
        public virtual int GetPHYStatus(ref bool readFail, ref bool autoNegotiateFail, ref bool linkDown, ref bool remoteFault, ref ushort linkSpeed, ref bool fullDuplex)
        {
            AEBusCmdData command = new AEBusCmdData((byte)MCTCommands.Network);
            command.WriteByte((byte)NetworkCommands.PHYStatus);

            int returnValue = Comm.Execute(command, true);
            if (returnValue != (int)ErrorCode.Result_OK)
            {
                return returnValue;
            }

            byte status = command.ReceivedData[0];
            // The right-hand literal must equal 1 shifted by the enum position, so these flag
            // tests only hold while READ_FAIL, AUTONEG_FAIL, LINK_DOWN and REMOTE_FAULT stay at
            // bits 0 to 3 of the status byte.
            readFail = ((status & (0x01 << (int)PHYStatusInformation.READ_FAIL)) == 0x01) ? true : false;
            autoNegotiateFail = ((status & (0x01 << (int)PHYStatusInformation.AUTONEG_FAIL)) == 0x02) ? true : false;
            linkDown = ((status & (0x01 << (int)PHYStatusInformation.LINK_DOWN)) == 0x04) ? true : false;
            remoteFault = ((status & (0x01 << (int)PHYStatusInformation.REMOTE_FAULT)) == 0x08) ? true : false;
            // The two-bit speed field is masked in place and not shifted down, so each candidate
            // speed below is shifted by SPEED_START before the comparison.
            byte speed = (byte)(status & (0x03 << (int)PHYStatusInformation.SPEED_START));
            // If the field matches neither known speed, linkSpeed keeps whatever value the caller
            // passed in.
            if (speed == ((byte)NetworkLinkSpeed.LINK_SPEED_100M_BIT << (int)PHYStatusInformation.SPEED_START))
            {
                linkSpeed = 100;
            }
            else if (speed == ((byte)NetworkLinkSpeed.LINK_SPEED_10M_BIT << (int)PHYStatusInformation.SPEED_START))
            {
                linkSpeed = 10;
            }

            // As above, this test only holds while FULLDUPLEX is bit 6, since the masked value is
            // compared against 0x40.
            fullDuplex = ((status & (0x01 << (int)PHYStatusInformation.FULLDUPLEX)) == 0x40) ? true : false;
            return returnValue;
        }

        /// <summary>
        /// Gets the dhcp enabled.
        /// </summary>
        /// <param name="enabled">if set to <c>true</c> [enabled].</param>
        /// <returns>Return value from the command execution.</returns>
        public virtual int GetDHCPEnabled(ref bool enabled)
        {
            AEBusCmdData command = new AEBusCmdData((byte)MCTCommands.Network);
            command.WriteByte((byte)NetworkCommands.DHCPEnabled);
            // This is cleared first so a failed read reports DHCP as disabled.
            enabled = false;
            int returnValue = Comm.Execute(command, true);
            if (returnValue != (int)ErrorCode.Result_OK)
            {
                return returnValue;
            }

            // Any nonzero first byte reads as enabled.
            enabled = BitConverter.ToBoolean(command.ReceivedData, 0);
            return returnValue;
        }
        #endregion Network - INetwork

        #region Fault Interface IFault

        /// <summary>
        /// Gets the fault description.
        /// </summary>
        /// <param name="faultCode">The fault code.</param>
        /// <param name="faultDescription">The fault description.</param>
        /// <returns>Return value from the command execution.</returns>
        public virtual int GetFaultDescription(ushort faultCode, ref string faultDescription)
        {
            // Look up dictionary for the fault description, if no entry found, try retrieving it from the generator.
            if (faultDescriptions.Keys.Contains(faultCode))
            {
                faultDescription = faultDescriptions[faultCode];
                return (int)ErrorCode.Result_OK;
            }
            else
            {
                AEBusCmdData command = new AEBusCmdData((byte)MCTCommands.Information);
                command.WriteByte((byte)InformationCommands.FaultWarning);
                command.WriteByte((byte)ReadInformationSubMsgID.ERROR_DESCRIPTION);
                command.WriteUShort(faultCode);

                int returnValue = Comm.Execute(command, true);
                if (returnValue != (int)ErrorCode.Result_OK)
                {
                    return returnValue;
                }

                // The description length comes from the reply itself, so an empty reply produces
                // an empty string.
                faultDescription = Encoding.Default.GetString(command.ReceivedData, 0, (int)command.ReceivedDataLength).Trim();
                // The text is cached only after a successful read, including when the device
                // returns an empty string.
                faultDescriptions[faultCode] = faultDescription;
                return returnValue;
            }
        }

        /// <summary>
        /// Gets the warning description.
        /// </summary>
        /// <param name="warningCode">The warning code.</param>
        /// <param name="warningDescription">The warning description.</param>
        /// <returns>Return value from the command execution.</returns>
        public virtual int GetWarningDescription(ushort warningCode, ref string warningDescription)
        {
            // Look up dictionary for the warning description, if no entry found, try retrieving it from the generator.
            if (warningDescriptions.Keys.Contains(warningCode))
            {
                warningDescription = warningDescriptions[warningCode];
                return (int)ErrorCode.Result_OK;
            }
            else
            {
                AEBusCmdData command = new AEBusCmdData((byte)MCTCommands.Information);
                command.WriteByte((byte)InformationCommands.FaultWarning);
                command.WriteByte((byte)ReadInformationSubMsgID.WARNING_DESCRIPTION);
                command.WriteUShort(warningCode);

                int returnValue = Comm.Execute(command, true);

                if (returnValue != (int)ErrorCode.Result_OK)
                {
                    return returnValue;
                }

                warningDescription = Encoding.Default.GetString(command.ReceivedData, 0, (int)command.ReceivedDataLength).Trim();
                // The text is cached only after a successful read, so warning codes that fail to
                // read are retried on the next call.
                warningDescriptions[warningCode] = warningDescription;
                return returnValue;
            }
        }
        #endregion Fault Interface IFault

        #region DNS - IDNS

        /// <summary>
        /// Gets the name of the domain.
        /// </summary>
        /// <param name="domainName">Name of the domain.</param>
        /// <returns>Return value from the command execution.</returns>
        public virtual int GetDomainName(ref string domainName)
        {
            AEBusCmdData command = new AEBusCmdData((byte)MCTCommands.DNS);
            command.WriteByte((byte)DNSCommands.GetDomainName);

            int returnValue = Comm.Execute(command, true);
            if (returnValue != (int)ErrorCode.Result_OK)
            {
                return returnValue;
            }

            domainName = Encoding.Default.GetString(command.ReceivedData, 0, command.ReceivedDataLength).Trim();
            return returnValue;
        }

        /// <summary>
        /// Gets the DNS IP address.
        /// </summary>
        /// <param name="address">The address.</param>
        /// <returns>Return value from the command execution.</returns>
        public virtual int GetDNSIPAddress(ref byte[] address)
        {
            AEBusCmdData command = new AEBusCmdData((byte)MCTCommands.DNS);
            command.WriteByte((byte)DNSCommands.GetDNSAddress);
            address = new byte[(uint)NetworkValues.IPAddressSize];

            int returnValue = Comm.Execute(command, true);
            if (returnValue != (int)ErrorCode.Result_OK)
            {
                return returnValue;
            }

            Array.Copy(command.ReceivedData, address, (int)NetworkValues.IPAddressSize);
            return returnValue;
        }

        /// <summary>
        /// Gets the DNS configuration.
        /// </summary>
        /// <param name="dnsConfig">The DNS configuration.</param>
        /// <returns>Return value from the command execution.</returns>
        public virtual int GetDNSConfiguration(ref ushort dnsConfig)
        {
            AEBusCmdData command = new AEBusCmdData((byte)MCTCommands.DNS);
            command.WriteByte((byte)DNSCommands.GetDNSConfigurationSetting);

            int returnValue = Comm.Execute(command, true);
            if (returnValue != (int)ErrorCode.Result_OK)
            {
                return returnValue;
            }

            // dnsConfig is left unchanged when the command fails.
            dnsConfig = BitConverter.ToUInt16(command.ReceivedData, 0);
            return returnValue;
        }
        #endregion DNS - IDNS

        #region Tuning Log - ITuningLog
        /// <summary>
        /// Gets the contents of the tuning log.
        /// </summary>
        /// <param name="entries">The entries.</param>
        /// <returns>Return value from the command execution.</returns>
        public virtual int GetTuningLogContents(ref List<TuningLogEntry> entries)
        {
            // The caller must pass a non-null list. If a later block request fails, the list keeps
            // only the entries from the blocks read before it.
            entries.Clear();
            // One bus request is made per block offset. Offsets run from 0 up to, but not
            // including, TUNING_LOG_SIZE unless an end marker is found first.
            for (UInt16 offset = 0; offset < VFP.Forms.TuningLog.MessageConstants.TUNING_LOG_SIZE; offset++)
            {
                AEBusCmdData command = new AEBusCmdData((byte)MCTCommands.Frequency);
                command.SubCommand = (byte)TuningSubCommands.ReadLogContents;
                command.WriteUShort(offset);

                int returnValue = Comm.Execute(command, true);
                if (returnValue != (int)ErrorCode.Result_OK)
                {
                    return returnValue;
                }

                // Each reply block is 128 bytes and holds 128 / ENTRY_SIZE fixed-size entries. For
                // example, an entry size of 16 would give 8 entries per block.
                for (int ix = 0; ix < 128; ix += (int)TuningLogOffsetValues.ENTRY_SIZE)
                {
                    uint seconds = BitConverter.ToUInt32(command.ReceivedData, ix + (int)TuningLogOffsetValues.SECONDS_OFFSET);
                    uint ms = BitConverter.ToUInt32(command.ReceivedData, ix + (int)TuningLogOffsetValues.MILLISECONDS_OFFSET);
                    // An entry whose seconds and milliseconds are both zero marks the end of the
                    // log. The method stops requesting blocks and returns success with the entries
                    // gathered so far.
                    if ((seconds == 0) && (ms == 0))
                    {
                        return returnValue;
                    }

                    // The device sends these values as signed hundredths. For example, a raw 1234
                    // becomes 12.34 and a raw -50 becomes -0.5.
                    float v1 = (float)BitConverter.ToInt32(command.ReceivedData, ix + (int)TuningLogOffsetValues.TI_OFFSET) / 100.0f;
                    float v2 = (float)BitConverter.ToInt32(command.ReceivedData, ix + (int)TuningLogOffsetValues.C0_OFFSET) / 100.0f;
                    entries.Add(new TuningLogEntry(seconds, ms, v1, v2));
                }
            }

            // This is reached only when every block was full and no end marker was seen.
            return (int)ErrorCode.Result_OK;
        }

        /// <summary>
        /// Gets the contents of the tuning log.
        /// </summary>
        /// <param name="state">The state.</param>
        /// <param name="entries">The entries.</param>
        /// <returns>Return value from the command execution.</returns>
        public virtual int GetTuningLogContents(UInt16 state, ref List<TuningLogEntry> entries)
        {
            entries.Clear();
            for (UInt16 offset = 0; offset < VFP.Forms.TuningLog.MessageConstants.TUNING_LOG_SIZE; offset++)
            {
                AEBusCmdData command = new AEBusCmdData((byte)MCTCommands.Frequency);
                command.SubCommand = (byte)TuningSubCommands.ReadLogContents;
                command.WriteUShort(offset);
                // The state word follows the block offset in the request, so this is the only
                // difference from the overload above.
                command.WriteUShort(state);

                int returnValue = Comm.Execute(command, true);
                if (returnValue != (int)ErrorCode.Result_OK)
                {
                    return returnValue;
                }

                for (int ix = 0; ix < 128; ix += (int)TuningLogOffsetValues.ENTRY_SIZE)
                {
                    uint seconds = BitConverter.ToUInt32(command.ReceivedData, ix + (int)TuningLogOffsetValues.SECONDS_OFFSET);
                    uint ms = BitConverter.ToUInt32(command.ReceivedData, ix + (int)TuningLogOffsetValues.MILLISECONDS_OFFSET);
                    if ((seconds == 0) && (ms == 0))
                    {
                        return returnValue;
                    }

                    float v1 = (float)BitConverter.ToInt32(command.ReceivedData, ix + (int)TuningLogOffsetValues.TI_OFFSET) / 100.0f;
                    float v2 = (float)BitConverter.ToInt32(command.ReceivedData, ix + (int)TuningLogOffsetValues.C0_OFFSET) / 100.0f;
                    entries.Add(new TuningLogEntry(seconds, ms, v1, v2));
                }
            }

            return (int)ErrorCode.Result_OK;
        }
        #endregion Tuning Log - ITuningLog

        #region Performance Monitor - IPerformanceMonitorStatistics

        /// <summary>
        /// Gets the performance monitor statistics.
        /// </summary>
        /// <param name="statistics">The statistics.</param>
        /// <returns>Return value from the command execution.</returns>
        public virtual int GetPerformanceMonitorStatistics(ref uint[] statistics)
        {
            AEBusCmdData command = new AEBusCmdData((byte)MCTCommands.PerformanceMonitor);
            command.SubCommand = (byte)PerformanceMonitorSubCommands.Read;
            command.WriteUShort((ushort)1);

            int returnValue = Comm.Execute(command, true);

            if (returnValue != (int)ErrorCode.Result_OK)
            {
                return returnValue;
            }

            // The reply is a run of 4-byte unsigned values. The caller's array is replaced only
            // when it is too small, so a larger array keeps its old values past the last index
            // written.
            if (statistics.Length < (command.ReceivedDataLength / 4))
            {
                statistics = new uint[command.ReceivedDataLength];
            }

            // This assumes the reply length is a multiple of 4. A trailing partial word would make
            // BitConverter throw.
            for (int ix = 0; ix < command.ReceivedDataLength; ix += 4)
            {
                statistics[ix / 4] = BitConverter.ToUInt32(command.ReceivedData, ix);
            }

            return returnValue;
        }
        #endregion Performance Monitor - IPerformanceMonitorStatistics
        #region DMA - IDMA

        /// <summary>
        /// Gets the memory address value.
        /// </summary>
        /// <param name="address">The address.</param>
        /// <param name="offset">The offset.</param>
        /// <param name="value">The value.</param>
        /// <returns>Return value from the command execution.</returns>
        public virtual int GetMemoryAddressValue(UInt32 address, UInt16 offset, ref UInt16 value)
        {
            AEBusCmdData command = new AEBusCmdData((byte)MCTCommands.Monitor);
            command.SubCommand = (byte)MonitorSubCommands.DMA;
            command.WriteUShort((ushort)DMALoadOption.Load);
            // The loaded size is zero because this path only reads one value back.
            command.WriteUInt((UInt32)0x00000000); // loaded size
            command.WriteUInt(address);
            // The 16-bit offset is sent widened to a 4-byte field.
            command.WriteUInt(offset);

            int returnValue = Comm.Execute(command, true);
            if (returnValue != (int)ErrorCode.Result_OK)
            {
                return returnValue;
            }

            // Only the first 16 bits of the reply are used.
            value = BitConverter.ToUInt16(command.ReceivedData, 0);
            return returnValue;
        }
        #endregion DMA - IDMA

        #region Fan - IFan
        // This reads the air-flow value. The raw 16-bit reading is converted to float without any
        // scaling.
        public virtual int GetAirFlow(ref float airFlow)
        {
            AEBusCmdData command = new AEBusCmdData((byte)MCTCommands.Monitor);
            command.SubCommand = (byte)MonitorSubCommands.AirFlow;
            // ReadValue asks the device for the current measurement instead of setting one.
            command.WriteUShort((ushort)ACPointValue.ReadValue);
            int returnValue = Comm.Execute(command, true);
            if (returnValue != (int)ErrorCode.Result_OK)
            {
                return returnValue;
            }

            airFlow = (float)BitConverter.ToUInt16(command.ReceivedData, 0);
            return returnValue;
        }
        #endregion Fan - IFan

        #region DC - IDC

        /// <summary>
        /// Gets the AC line voltages.
        /// </summary>
        /// <param name="phase1">The phase1.</param>
        /// <param name="phase2">The phase2.</param>
        /// <param name="phase3">The phase3.</param>
        /// <returns>Return value from the command execution.</returns>
        public virtual int GetACLineVoltages(ref UInt16 phase1, ref UInt16 phase2, ref UInt16 phase3)
        {
            AEBusCmdData command = new AEBusCmdData((byte)MCTCommands.Monitor);
            command.SubCommand = (byte)MonitorSubCommands.ACLineVolts;
            command.WriteUShort((ushort)ACPointValue.ReadValue);
            int returnValue = Comm.Execute(command, true);
            if (returnValue != (int)ErrorCode.Result_OK)
            {
                return returnValue;
            }

            // The three phases arrive as consecutive 16-bit values at offsets 0, 2 and 4, all in
            // raw units.
            phase1 = BitConverter.ToUInt16(command.ReceivedData, 0);
            phase2 = BitConverter.ToUInt16(command.ReceivedData, 2);
            phase3 = BitConverter.ToUInt16(command.ReceivedData, 4);
            return returnValue;
        }
        #endregion DC - IDC

        #region UserCard - IUserCard

        /// <summary>
        /// Gets the user card setpoint input gain offset.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="gain">The gain.</param>
        /// <param name="offset">The offset.</param>
        /// <returns>Return value from the command execution.</returns>
        public virtual int GetUserCardSetpointInputGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData command = new AEBusCmdData((byte)MCTCommands.Monitor);
            command.SubCommand = (byte)MonitorSubCommands.UserCardSetpointInput;
            command.WriteUShort(source);
            int returnValue = Comm.Execute(command, true);
            if (returnValue != (int)ErrorCode.Result_OK)
            {
                return returnValue;
            }

            // Gain and offset are signed 16-bit values at offsets 0 and 2. The same layout is used
            // by every user-card calibration read below.
            gain = BitConverter.ToInt16(command.ReceivedData, 0);
            offset = BitConverter.ToInt16(command.ReceivedData, 2);
            return returnValue;
        }

        /// <summary>
        /// Gets the user card forward power gain offset.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="gain">The gain.</param>
        /// <param name="offset">The offset.</param>
        /// <returns>Return value from the command execution.</returns>
        public virtual int GetUserCardForwardPowerGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData command = new AEBusCmdData((byte)MCTCommands.Monitor);
            command.SubCommand = (byte)MonitorSubCommands.UserCardForwardPower;
            command.WriteUShort(source);
            int returnValue = Comm.Execute(command, true);
            if (returnValue != (int)ErrorCode.Result_OK)
            {
                return returnValue;
            }

            gain = BitConverter.ToInt16(command.ReceivedData, 0);
            offset = BitConverter.ToInt16(command.ReceivedData, 2);
            return returnValue;
        }

        /// <summary>
        /// Gets the user card reflected power gain offset.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="gain">The gain.</param>
        /// <param name="offset">The offset.</param>
        /// <returns>Return value from the command execution.</returns>
        public virtual int GetUserCardReflectedPowerGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData command = new AEBusCmdData((byte)MCTCommands.Monitor);
            command.SubCommand = (byte)MonitorSubCommands.UserCardReflectedPower;
            command.WriteUShort(source);
            int returnValue = Comm.Execute(command, true);
            if (returnValue != (int)ErrorCode.Result_OK)
            {
                return returnValue;
            }

            gain = BitConverter.ToInt16(command.ReceivedData, 0);
            offset = BitConverter.ToInt16(command.ReceivedData, 2);
            return returnValue;
        }

        /// <summary>
        /// Gets the user card delivered power gain offset.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="gain">The gain.</param>
        /// <param name="offset">The offset.</param>
        /// <returns>Return value from the command execution.</returns>
        public virtual int GetUserCardDeliveredPowerGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData command = new AEBusCmdData((byte)MCTCommands.Monitor);
            command.SubCommand = (byte)MonitorSubCommands.UserCardDeliveredPower;
            command.WriteUShort(source);
            int returnValue = Comm.Execute(command, true);
            if (returnValue != (int)ErrorCode.Result_OK)
            {
                return returnValue;
            }

            gain = BitConverter.ToInt16(command.ReceivedData, 0);
            offset = BitConverter.ToInt16(command.ReceivedData, 2);
            return returnValue;
        }

        /// <summary>
        /// Gets the user card dc bias input gain offset.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="gain">The gain.</param>
        /// <param name="offset">The offset.</param>
        /// <returns>Return value from the command execution.</returns>
        public virtual int GetUserCardDCBiasInputGainOffset(ushort source, ref short gain, ref short offset)
        {
            AEBusCmdData command = new AEBusCmdData((byte)MCTCommands.Monitor);
            command.SubCommand = (byte)MonitorSubCommands.UserCardDCBiasInput;
            command.WriteUShort(source);
            int returnValue = Comm.Execute(command, true);
            if (returnValue != (int)ErrorCode.Result_OK)
            {
                return returnValue;
            }

            gain = BitConverter.ToInt16(command.ReceivedData, 0);
            offset = BitConverter.ToInt16(command.ReceivedData, 2);
            return returnValue;
        }
        #endregion UserCard - IUserCard
        #endregion Device Specific Interfaces
    }
}
