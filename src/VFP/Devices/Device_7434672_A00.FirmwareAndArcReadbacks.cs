using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using AECommLibrary;

using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.DualPulsing;

using VFP.Forms.DataLogging;

using VFP.Forms.Logging;

using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;

using VFP.Forms.Monitor;

using VFP.Forms.SmithChart;

using VFP.Forms.Statistics;

using VFP.Forms.TuningLog;

using VFP.Forms.SweepLog;

using VFP.Forms.EEPROM;

using VFP.Forms.ResetStatistics;

using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.Pulsing;

using VFP.Forms.AutoRun;

using VFP.Forms.EasyButton;

using VFP.Forms.FastDAQ;

namespace VFP.Devices
{
    internal partial class Device_7434672_A00 : AEDevice,
        IPowerOnOff, IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing,
        IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpoint, ISetpointDualLevelPulsing,
        IExternalReadbackBias,  IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings,
        IBasicViewDualPulsing, IBasicViewStandard,
        ISerialPort, INetwork, IWatchdog, IPowerLimitsCorrectionCoeffUserMemoryMode, IPowerLimitsCorrectionCoeff, IPowerLimits,
        ISetPointRampingMultiLevelPulsing, IRampingMemoryMode, IRealTimeClock, IRecipe, IEditRecipeDualPulsing, IEditRecipe,
        IPINReadOnly, IExtendedPINReadOnly,
        IArcConfiguration, IArcStatus,
        ICexControl,
        IPulsingMode, IPulsingParametersSimultaneousSend, IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing,
        IPulsingOutput, IPulsingRamp, IPSyncInMultiplier, IPulseMeasurementDelays, IPulsingCapabilities,
        IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus,
        IPowerEdgeRampingDualPulsingOffState, IFrequencyEdgeRampingDualPulsing,
        IFastIgnitionTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition,
        IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing,
            IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelPulsing,
        IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain,
            IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing,
            ISweepParametersGammaAvgMask, IConfigurableIgnitionMultiLevelPulsing,
        IUserReadbackFilterConfig, IUserCardLowScale,
        IDualPulsingParamConsolidatedState0MaxOnTime,
        ISetpointChangeMaskTime, IUnlockedFaultLatchState,
        ISmithChart,
        ILogging, IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
            IStatisticsParametersDualPulsingAcquisitionPercentMode,
        IFastDAQ,
        IPINEdit, IExtendedPINEdit,
        ILoopOperation, IDACSlider,
        IMotherboardOnboardADC, IMainBoostADC,
        IMeasurementData, IMeasurementCorrectionFactors,
        IUserCardBase, IInputLatchData, IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC,
            IReflectedPowerDAC, IDeliveredPowerDAC,
        IColdplateWaterThermistor, IBoostIPEMThermistor,
        IHalfBridgeMasterSlave, IAuxControlThermistor,
        IRegisterEditorDualPulsing, IDCSectionFPGA,
        IMaskedFaultsNVSetState, IMaskedFaultsNV,
        IPerformanceMonitorStatistics,
        IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow,
        ILEDPanel,
        IACLine3Phase,
        IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue,
        IDCFaultLog,
        IMeasurementDelayTimeDualPulsing,
        IEEPROMDigitalSignature, IEEPROM,
        ITuningLogDualPulsing, ITuningLog,
        ISweepLog,
        IResetStatistics,
        IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging,
        IAutoRunDualPulsing, IAutoRun,
        IEasyButton
    {
        /// <summary>
        /// Gets the frequency that is set for a recipe step.
        /// </summary>
        /// <returns>Returns AECommLibrary.Comm return code.</returns>
        /// <param name="recipe">The recipe whose frequency is to be read.</param>
        /// <param name="step">The step in the recipe whose frequency is to be read.</param>
        /// <param name="frequency">The frequency set for the recipe step.</param>
        virtual public int GetRecipeStepFrequency(byte recipe, byte step, ref int frequency)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xBC);
            cmd.WriteByte(recipe);
            // The request is recipe, block selector, step, then parameter selector 6. The
            // four-byte reply is read as a signed 32-bit frequency.
            cmd.WriteByte((byte)0x01);
            cmd.WriteByte(step);
            cmd.WriteByte((byte)6);

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            frequency = BitConverter.ToInt32(cmd.ReceivedData, 0);
            return ret;
        }


        /// <summary>
        /// Gets the frequency that is set for a recipe step in either a pulse mode (high or low).
        /// </summary>
        /// <returns>Returns AECommLibrary.Comm return code.</returns>
        /// <param name="recipe">The recipe whose frequency is to be read.</param>
        /// <param name="step">The step in the recipe whose frequency is to be read.</param>
        /// <param name="state">Whether to read the frequency parameters from the high state or low state.</param>
        /// <param name="frequency">The frequency set for the recipe step.</param>
        virtual public int GetRecipeStepFrequency(byte recipe, byte step, int state, ref int frequency)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xBC);
            cmd.WriteByte(recipe);

            // State 0 selects block 2 and any other state selects block 1. The single-argument
            // overload always uses block 1, so it reads the same data as a non-zero state here.
            if (state == 0)
                cmd.WriteByte(2);
            else
                cmd.WriteByte(1);

            cmd.WriteByte(step);
            cmd.WriteByte((byte)6);

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            frequency = BitConverter.ToInt32(cmd.ReceivedData, 0);
            return ret;
        }


        /// <summary>
        /// Gets the active recipe (recipe executed with feedback loop).
        /// </summary>
        /// <returns>Returns AECommLibrary.Comm return code.</returns>
        /// <param name="recipe">Active recipe.</param>
        virtual public int GetActiveRecipe(ref byte recipe)
        {
            // This sends the same command and selector as GetRecipeStatus and keeps only the first
            // byte of the reply.
            AEBusCmdData cmd = new AEBusCmdData((byte)0xBD);
            cmd.WriteByte(1);

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            recipe = cmd.ReceivedData[0];
            return ret;
        }


        /// <summary>
        /// Gets the recipe status.
        /// </summary>
        /// <returns>Returns AECommLibrary.Comm return code.</returns>
        /// <param name="activeRecipe">Decimal representation of the active recipe.</param>
        /// <param name="recipeIteration">Number of iterations within the recipe that have been executed.</param>
        /// <param name="recipeStep">Next step to be executed within recipe.</param>
        /// <param name="statusFlags">The bitmap representation of the Skip and Pause Flags.</param>
        virtual public int GetRecipeStatus(out byte activeRecipe, out ushort recipeIteration, out byte recipeStep, out byte statusFlags)
        {
            // The outputs are zeroed first so that callers see 0 rather than unassigned values
            // when the command fails.
            activeRecipe = 0;
            recipeIteration = 0;
            recipeStep = 0;
            statusFlags = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)0xBD);
            cmd.WriteByte(1);

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            activeRecipe = cmd.ReceivedData[0];
            // Reply layout is the recipe at byte 0, the iteration count as a 16-bit value at bytes
            // 1–2, the step at byte 3 and the flag bitmap at byte 4.
            recipeIteration = BitConverter.ToUInt16(cmd.ReceivedData, 1);
            recipeStep = cmd.ReceivedData[3];
            statusFlags = cmd.ReceivedData[4];
            return ret;
        }


        /// <summary>
        /// Gets the contents of the EEPROM.
        /// </summary>
        /// <returns>Returns AECommLibrary.Comm return code.</returns>
        /// <param name="moduleID">Target device.</param>
        /// <param name="blockOffset">Offset in bytes from the beginning of the eeprom.</param>
        /// <param name="data">248 bytes of data.</param>
        virtual public int GetEEPROM(byte moduleID, byte blockOffset, ref byte[] data)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xBE);
            cmd.WriteByte(moduleID);
            cmd.WriteByte(blockOffset);
            // The request bytes are module, block offset, then 3.
            cmd.WriteByte(3);

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            // Exactly 248 bytes are copied from the reply. The buffer is replaced only on success,
            // so on failure the caller's array is left unchanged.
            data = new byte[248];
            Array.Copy(cmd.ReceivedData, data, 248);
            return ret;
        }
        /// <summary>
        /// Gets the loop control mode.
        /// </summary>
        /// <returns>AECommLibrary.Comm return code.</returns>
        /// <param name="mode">The loop control mode.</param>
        virtual public int GetLoopControlMode(ref ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xC0);
            // The selector byte is the same value as the command byte.
            cmd.WriteByte(0xC0);

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }
        /// <summary>
        /// Gets the pulse frequency setting.
        /// </summary>
        /// <returns>Returns AECommLibrary.Comm return code.</returns>
        /// <param name="freq">The pulse frequency setting in Hz.</param>
        virtual public int GetPulseFrequency(out uint freq)
        {
            freq = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)0xC1);

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            // The pulse frequency is an unsigned 32-bit value in Hz, set to 0 on failure.
            freq = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return ret;
        }
        /// <summary>
        /// Gets the pulse duty cycle setting.
        /// </summary>
        /// <returns>Returns AECommLibrary.Comm return code.</returns>
        /// <param name="dutyCycle">The pulse duty cycle in units of 0.1%.</param>
        virtual public int GetPulseDutyCycle(out ushort dutyCycle)
        {
            dutyCycle = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)0xC4);

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            // The duty cycle is in tenths of a percent, so a value of 505 means 50.5%.
            dutyCycle = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }
        /// <summary>
        /// Gets the Motherboard FPGA FW revision number.
        /// </summary>
        /// <returns>Returns AECommLibrary.Comm return code.</returns>
        /// <param name="revisionNum">Motherboard FPGA FW revision number</param>
        virtual public int GetMotherboardFPGAFirmwareRevisionNumber(ref string revisionNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xC6);
            cmd.WriteByte(1);

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            // The whole reply is decoded with the system ANSI code page and trimmed of surrounding
            // whitespace. The other revision and text queries decode the same way.
            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, (int)cmd.ReceivedDataLength).Trim();
            return ret;
        }
        /// <summary>
        /// Gets the Coldfire boot loader revision number.
        /// </summary>
        /// <returns>AECommLibrary.Comm return code.</returns>
        /// <param name="revisionNum">Coldfire boot loader revision number.</param>
        virtual public int GetColdfireBootloaderRevisionNumber(ref string revisionNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xC6);
            cmd.WriteByte(4);

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, (int)cmd.ReceivedDataLength).Trim().Trim();
            return ret;
        }
        /// <summary>
        /// Gets the Coldfire FPGA revision number.
        /// </summary>
        /// <returns>AECommLibrary.Comm return code.</returns>
        /// <param name="revisionNum">Coldfire FPGA revision number.</param>
        virtual public int GetColdfireFPGARevisionNumber(ref string revisionNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xC6);
            cmd.WriteByte(5);

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, (int)cmd.ReceivedDataLength).Trim();
            return ret;
        }
        /// <summary>
        /// Gets the Comm card application firmware revision number.
        /// </summary>
        /// <returns>AECommLibrary.Comm return code.</returns>
        /// <param name="revisionNum">Comm card application firmware revision number.</param>
        virtual public int GetCommCardAppRevisionNumber(ref string revisionNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xC6);
            cmd.WriteByte(6);

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, (int)cmd.ReceivedDataLength).Trim();
            return ret;
        }
        /// <summary>
        /// Gets the Comm card boot loader revision number.
        /// </summary>
        /// <returns>AECommLibrary.Comm return code.</returns>
        /// <param name="revisionNum">Comm card boot loader revision number.</param>
        virtual public int GetCommCardBootloaderRevisionNumber(ref string revisionNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xC6);
            cmd.WriteByte(7);

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, (int)cmd.ReceivedDataLength).Trim();
            return ret;
        }
        /// <summary>
        /// Gets the comm card FPGA revision number.
        /// </summary>
        /// <returns>AECommLibrary.Comm return code.</returns>
        /// <param name="revisionNum">Comm card FPGA revision number.</param>
        virtual public int GetCommCardFPGARevisionNumber(ref string revisionNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xC6);
            cmd.WriteByte(8);

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, (int)cmd.ReceivedDataLength).Trim();
            return ret;
        }
        /// <summary>
        /// Gets the DC control main power supply FPGA revision number.
        /// </summary>
        /// <returns>AECommLibrary.Comm return code.</returns>
        /// <param name="revisionNum">DC control main power supply FPGA revision number.</param>
        virtual public int GetDCControlMainFPGARevisionNumber(ref string revisionNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xC6);
            cmd.WriteByte(9);

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, (int)cmd.ReceivedDataLength).Trim();
            return ret;
        }
        /// <summary>
        /// Gets the DC control module DC boost FPGA revision number.
        /// </summary>
        /// <returns>AECommLibrary.Comm return code.</returns>
        /// <param name="revisionNum">DC control module DC boost FPGA revision number.</param>
        virtual public int GetDCControlBoostFPGARevisionNumber(ref string revisionNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xC6);
            cmd.WriteByte(10);

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, (int)cmd.ReceivedDataLength).Trim();
            return ret;
        }
        /// <summary>
        /// Gets the DC control module DC buck FPGA revision number.
        /// </summary>
        /// <returns>AECommLibrary.Comm return code.</returns>
        /// <param name="revisionNum">DC control module DC buck FPGA revision number.</param>
        virtual public int GetDCControlBuckFPGARevisionNumber(ref string revisionNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xC6);
            cmd.WriteByte(11);

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, (int)cmd.ReceivedDataLength).Trim();
            return ret;
        }
        /// <summary>
        /// Gets the RF control FPGA revision number.
        /// </summary>
        /// <returns>AECommLibrary.Comm return code.</returns>
        /// <param name="revisionNum">RF control FPGA revision number.</param>
        virtual public int GetRFControlFPGARevisionNumber(ref string revisionNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xC6);
            cmd.WriteByte(12);

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return ret;
        }
        /// <summary>
        /// Gets the front panel application firmware revision number.
        /// </summary>
        /// <returns>AECommLibrary.Comm return code.</returns>
        /// <param name="revisionNum">Front panel application firmware revision number.</param>
        virtual public int GetFrontPanelApplicationRevisionNumber(ref string revisionNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xC6);
            cmd.WriteByte(13);

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, (int)cmd.ReceivedDataLength).Trim();
            return ret;
        }
        /// <summary>
        /// Gets the front panel boot loader revision number.
        /// </summary>
        /// <returns>AECommLibrary.Comm return code.</returns>
        /// <param name="revisionNum">Front panel boot loader revision number.</param>
        virtual public int GetFrontPanelBootloaderRevisionNumber(ref string revisionNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xC6);
            cmd.WriteByte(14);

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return ret;
        }
        /// <summary>
        /// Gets the configuration file 1 revision number.
        /// </summary>
        /// <returns>AECommLibrary.Comm return code.</returns>
        /// <param name="revisionNum">Configuration file 1 revision number.</param>
        virtual public int GetConfigFile1RevisionNumber(ref string revisionNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xC6);
            cmd.WriteByte(15);

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, (int)cmd.ReceivedDataLength).Trim();
            return ret;
        }
        /// <summary>
        /// Gets the configuration file 2 revision number.
        /// </summary>
        /// <returns>AECommLibrary.Comm return code.</returns>
        /// <param name="revisionNum">Configuration file 2 revision number.</param>
        virtual public int GetConfigFile2RevisionNumber(ref string revisionNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xC6);
            cmd.WriteByte(16);

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, (int)cmd.ReceivedDataLength).Trim();
            return ret;
        }
        /// <summary>
        /// Gets the communication card configuration file 1 revision number.
        /// </summary>
        /// <returns>AECommLibrary.Comm return code.</returns>
        /// <param name="revisionNum">Com Card configuration revision number.</param>
        virtual public int GetComCardConfig1RevisionNum(ref string revisionNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xC6);
            cmd.WriteByte(17);

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, (int)cmd.ReceivedDataLength).Trim();

            return ret;
        }
        /// <summary>
        /// Gets the communication card configuration file 2 revision number.
        /// </summary>
        /// <returns>AECommLibrary.Comm return code.</returns>
        /// <param name="revisionNum">Com Card configuration revision number.</param>
        virtual public int GetComCardConfig2RevisionNum(ref string revisionNum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xC6);
            cmd.WriteByte(18);

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            revisionNum = Encoding.Default.GetString(cmd.ReceivedData, 0, (int)cmd.ReceivedDataLength).Trim();

            return ret;
        }
        /// <summary>
        /// Gets the number of arc events in last run.
        /// </summary>
        /// <returns>AECommLibrary.Comm return code.</returns>
        /// <param name="events">Arc events in last run.</param>
        virtual public int GetArcEventsPerRun(out uint events)
        {
            events = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)0xC7);
            cmd.WriteByte(1);

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            // Command 0xC7 selectors 1, 2 and 12 return 32-bit counters, while the other arc
            // settings return 16-bit values.
            events = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return ret;
        }
        /// <summary>
        /// Gets the number of arc events per second.
        /// </summary>
        /// <returns>AECommLibrary.Comm return code.</returns>
        /// <param name="events">Arcs per second.</param>
        virtual public int GetArcEventsPerSecond(out uint events)
        {
            events = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)0xC7);
            cmd.WriteByte(2);

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            events = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return ret;
        }
        /// <summary>
        /// Gets the arc suppression time.
        /// </summary>
        /// <returns>AECommLibrary.Comm return code.</returns>
        /// <param name="time">Arc suppression time, in units of 10 μsec.</param>
        virtual public int GetArcSuppressionTime(out ushort time)
        {
            time = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)0xC7);
            cmd.WriteByte(3);

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            // The suppression time is in 10 µs units, so a value of 25 means 250 µs.
            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }
        /// <summary>
        /// Gets the arc detection mode.
        /// </summary>
        /// <returns>AECommLibrary.Comm return code.</returns>
        /// <param name="mode">Arc detection mode.</param>
        virtual public int GetArcReflectedPowerDetectionMode(out ushort mode)
        {
            mode = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)0xC7);
            cmd.WriteByte(4);

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }
        /// <summary>
        /// Gets the external input mode for arc detection.
        /// </summary>
        /// <returns>AECommLibrary.Comm return code.</returns>
        /// <param name="mode">External input mode for arc detection.</param>
        virtual public int GetArcExternalInputMode(out ushort mode)
        {
            mode = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)0xC7);
            cmd.WriteByte(5);

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }
        /// <summary>
        /// Gets whether the RF power is allowed to latch on after a normal arc recovery event.
        /// </summary>
        /// <returns>AECommLibrary.Comm return code.</returns>
        /// <param name="state">RF power latch state.</param>
        virtual public int GetArcRFPowerLatchState(out ushort state)
        {
            state = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)0xC7);
            cmd.WriteByte(6);

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            state = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }
        /// <summary>
        /// Gets the arc output signal (arc recovery signal) control setting.
        /// </summary>
        /// <returns>AECommLibrary.Comm return code.</returns>
        /// <param name="mode">Arc output signal control settings.</param>
        virtual public int GetArcOutputSignalControl(out ushort mode)
        {
            mode = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)0xC7);
            cmd.WriteByte(7);

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

             mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }
        /// <summary>
        /// Gets the arc initial delay time. How many microseconds to wait before allowing the generator to detect an arc and then shutoff the RF power.
        /// </summary>
        /// <returns>AECommLibrary.Comm return code.</returns>
        /// <param name="time">Arc detection start delay time in units of microseconds.</param>
        virtual public int GetArcInitialDelayTime(out ushort time)
        {
            time = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)0xC7);
            cmd.WriteByte(8);

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            // This delay is in whole microseconds, unlike the 10 µs units used by the suppression
            // and setpoint delay times.
            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }
        /// <summary>
        /// Gets the arc setpoint delay time.
        /// </summary>
        /// <returns>AECommLibrary.Comm return code.</returns>
        /// <param name="time">Arc controller delay time in units of 10 μsecs.</param>
        virtual public int GetArcSetpointDelayTime(out ushort time)
        {
            time = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)0xC7);
            cmd.WriteByte(9);

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            // The setpoint delay is in 10 µs units, so a value of 5 means 50 µs.
            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }
        /// <summary>
        /// Gets the Arc Recovery Attempts
        /// </summary>
        /// <returns>AECommLibrary.Comm return code.</returns>
        /// <param name="attempts">number of arc recovery attempts.</param>
        virtual public int GetArcNumberOfAttempts(out ushort attempts)
        {
            attempts = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)0xC7);
            cmd.WriteByte(10);

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            attempts = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }
        /// <summary>
        /// Gets the arc reflection coefficient window.
        /// </summary>
        /// <returns>AECommLibrary.Comm return code.</returns>
        /// <param name="window">Arc Reflection Coefficient Window in units of % of dynamic range.</param>
        virtual public int GetArcReflectionCoefficientWindow(out ushort window)
        {
            window = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)0xC7);
            cmd.WriteByte(11);

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            // The window is expressed as a percentage of the dynamic range.
            window = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }
        /// <summary>
        /// Gets the total number of cumulative arc events.
        /// </summary>
        /// <returns>AECommLibrary.Comm return code.</returns>
        /// <param name="events">Total number of cumulative arc events.</param>
        virtual public int GetCumulativeArcEvents(out uint events)
        {
            events = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)0xC7);
            cmd.WriteByte(12);

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            events = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return ret;
        }

        /// <summary>
        /// Gets the Gamma detection mode.
        /// </summary>
        /// <returns>AECommLibrary.Comm return code.</returns>
        /// <param name="mode">Gamma detection mode.</param>
        virtual public int GetArcGammaDetectionMode(out ushort mode)
        {
            mode = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)0xC7);
            cmd.WriteByte(13);

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }
        /// <summary>
        /// Gets the configured IP address.
        /// </summary>
        /// <returns>AECommLibrary.Comm return code.</returns>
        /// <param name="address">Configured IP address.</param>
        virtual public int GetIPAddress(ref byte[] address)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xCC);
            cmd.WriteByte(0);
            // The output array is allocated before the exchange. On failure the caller therefore
            // receives a zeroed 4-byte array, not its previous value.
            address = new byte[4];

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            Array.Copy(cmd.ReceivedData, address, 4);
            return ret;
        }
        /// <summary>
        /// Gets the configured default gateway IP address.
        /// </summary>
        /// <returns>AECommLibrary.Comm return code.</returns>
        /// <param name="address">Configured default gateway IP address.</param>
        virtual public int GetDefaultGateway(ref byte[] address)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xCC);
            cmd.WriteByte(1);
            address = new byte[4];

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            Array.Copy(cmd.ReceivedData, address, 4);
            return ret;
        }
        /// <summary>
        /// Gets the configured subnet mask.
        /// </summary>
        /// <returns>AECommLibrary.Comm return code.</returns>
        /// <param name="address">Configured subnet mask.</param>
        virtual public int GetSubnetMask(ref byte[] address)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xCC);
            cmd.WriteByte(2);
            address = new byte[4];

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            Array.Copy(cmd.ReceivedData, address, 4);
            return ret;
        }
        /// <summary>
        /// Gets the configured MAC id.
        /// </summary>
        /// <returns>AECommLibrary.Comm return code.</returns>
        /// <param name="macID">Configured MAC id.</param>
        virtual public int GetMACID(ref byte[] macID)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xCC);
            cmd.WriteByte(3);
            // MAC identifiers are 6 bytes, unlike the 4-byte IPv4 addresses read by the
            // neighbouring methods. On failure the array stays zeroed.
            macID = new byte[6];

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            Array.Copy(cmd.ReceivedData, macID, 6);
            return ret;
        }
        /// <summary>
        /// Gets the physical ethernet layer status.
        /// </summary>
        /// <returns>AECommLibrary.Comm return code.</returns>
        /// <param name="readFail">Indicates failure to read from the PHY chip.</param>
        /// <param name="autoNegotiateFail">Indicates failure to autonegotiate comm parameters with the network.</param>
        /// <param name="linkDown">Indicates status of the link.</param>
        /// <param name="remoteFault">Indicates an error with the remote end.</param>
        /// <param name="linkSpeed">Speed of the link in Mb/s.</param>
        /// <param name="fullDuplex">Whether in full duplex. False if in half duplex mode.</param>
        virtual public int GetPHYStatus(ref bool readFail, ref bool autoNegotiateFail, ref bool linkDown, ref bool remoteFault, ref ushort linkSpeed, ref bool fullDuplex)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xCC);
            cmd.WriteByte(4);

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            byte status = cmd.ReceivedData[0];

            // Status bits: 0x01 PHY read failure, 0x02 autonegotiation failure, 0x04 link down,
            // 0x08 remote fault, 0x40 full duplex.
            readFail = (status & 0x01) == 0x01;
            autoNegotiateFail = (status & 0x02) == 0x02;
            linkDown = (status & 0x04) == 0x04;
            remoteFault = (status & 0x08) == 0x08;

            // Bits 4 and 5 encode the link speed. 0x10 gives 100 Mb/s and 0x00 gives 10 Mb/s. Any
            // other combination (0x20 or 0x30) leaves linkSpeed at the value the caller passed in.
            byte mask = (byte)(status & 0x30);
            if (mask == 0x10)
                linkSpeed = (ushort)100;
            else if (mask == 0x00)
                linkSpeed = (ushort)10;

            fullDuplex = (status & 0x40) == 0x40;

            return ret;
        }
        /// <summary>
        /// Gets whether DHCP is enabled.
        /// </summary>
        /// <returns>Returns AECommLibrary.Comm return code.</returns>
        /// <param name="enabled">Whether DHCP is enabled.</param>
        virtual public int GetDHCPEnabled(ref bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xCC);
            cmd.WriteByte(8);
            // Set false before the exchange, so a failed read reports DHCP as disabled. On
            // success, any non-zero first byte means enabled.
            enabled = false;

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            enabled = BitConverter.ToBoolean(cmd.ReceivedData, 0);
            return ret;
        }

        /// <summary>
        /// Queries for the description of a fault.
        /// </summary>
        /// <returns>AECommLibrary.Comm return code.</returns>
        /// <param name="faultCode">Fault code.</param>
        /// <param name="faultDescription">Fault description.</param>
        virtual public int GetFaultDescription(ushort faultCode, ref string faultDescription)
        {
            // Descriptions are cached per code, so after the first successful query a code is
            // answered from the dictionary with return code 0 and no bus traffic. Failed queries
            // are not cached and are retried on the next call.
            if (faultDescriptions.Keys.Contains(faultCode))
            {
                faultDescription = faultDescriptions[faultCode];
                return 0;
            }

            AEBusCmdData cmd = new AEBusCmdData((byte)0xCC);
            // Selector 0x5C with 1 asks for fault text, followed by the 16-bit code.
            cmd.WriteByte((byte)0x5C);
            cmd.WriteByte(1);
            cmd.WriteUShort(faultCode);

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            faultDescription = Encoding.Default.GetString(cmd.ReceivedData, 0, (int)cmd.ReceivedDataLength).Trim();
            // The text is stored only after a successful read, so the cache never holds a value
            // from a failed exchange.
            faultDescriptions[faultCode] = faultDescription;
            return ret;
        }

        /// <summary>
        /// Gets the description of a warning.
        /// </summary>
        /// <returns>Returns AECommLibrary.Comm return code.</returns>
        /// <param name="warningCode">Warning code.</param>
        /// <param name="warningDescription">Warning description.</param>
        virtual public int GetWarningDescription(ushort warningCode, ref string warningDescription)
        {
            // This is the same caching rule as for faults, held in a separate dictionary because
            // fault and warning codes are queried with different selectors (1 and 2) and may
            // overlap.
            if (warningDescriptions.Keys.Contains(warningCode))
            {
                warningDescription = warningDescriptions[warningCode];
                return 0;
            }

            AEBusCmdData cmd = new AEBusCmdData((byte)0xCC);
            // Selector 0x5C with 2 asks for warning text, followed by the 16-bit code.
            cmd.WriteByte((byte)0x5C);
            cmd.WriteByte(2);
            cmd.WriteUShort(warningCode);

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            warningDescription = Encoding.Default.GetString(cmd.ReceivedData, 0, (int)cmd.ReceivedDataLength).Trim();
            warningDescriptions[warningCode] = warningDescription;
            return ret;
        }
        /// <summary>
        /// Gets the domain name.
        /// </summary>
        /// <returns>AECommLibrary.Comm return code.</returns>
        /// <param name="domainName">Domain Name.</param>
        virtual public int GetDomainName(ref string domainName)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xCC);
            // The domain name is returned as variable-length text, so the entire received length
            // is decoded.
            cmd.WriteByte((byte)0xC8);

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            domainName = Encoding.Default.GetString(cmd.ReceivedData, 0, (int)cmd.ReceivedDataLength).Trim();
            return ret;
        }
        /// <summary>
        /// Gets the DNS IP Address.
        /// </summary>
        /// <returns>AECommLibrary.Comm return code.</returns>
        /// <param name="address">DNS IP Address.</param>
        virtual public int GetDNSIPAddress(ref byte[] address)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xCC);
            cmd.WriteByte((byte)0xCA);
            // As with the other address reads, the array is allocated up front and left zeroed
            // when the command fails.
            address = new byte[4];

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            Array.Copy(cmd.ReceivedData, address, 4);
            return ret;
        }
        /// <summary>
        /// Gets the DNS configuration.
        /// </summary>
        /// <returns>AECommLibrary.Comm return code.</returns>
        /// <param name="dnsConfig">DNS configuration.</param>
        virtual public int GetDNSConfiguration(ref ushort dnsConfig)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0xCC);
            cmd.WriteByte((byte)0xCB);

            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
                return ret;

            // The DNS configuration is read as a 16-bit value from the start of the reply.
            dnsConfig = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }


        /// <summary>
        /// Gets the tuning log stored in memory
        /// </summary>
        /// <returns>Returns AECommLibrary.Comm return code.</returns>
        /// <param name="entries">
        /// Tuning log
        /// </param>
        virtual public int GetTuningLogContents(ref List<TuningLogEntry> entries)
        {
            // Reads the log in blocks of 8 entries of 16 bytes each (128 bytes per block) for at
            // most 64 blocks, so at most 512 entries are returned. The list is cleared first, so
            // on a failed read the caller holds only the entries parsed before the failure.
            const int numRecords = 8;
            const ushort maxBlocks = 64;

            entries.Clear();

            // Each block is requested by number as a ushort after sub-command 0x01. Every pass
            // sends a new command, so one failed block aborts the whole read.
            for (ushort block = 0; block < maxBlocks; block++)
            {
                AEBusCmdData cmdInitiate = new AEBusCmdData((byte)0xCF);
                cmdInitiate.SubCommand = 0x01;
                cmdInitiate.WriteUShort(block);
                int ret = Comm.Execute(cmdInitiate, true);
                if (ret != 0)
                    return ret;

                const int tuningLogEntrySize = 16;
                for (int i = 0; i < numRecords * tuningLogEntrySize; i += tuningLogEntrySize)
                {
                    uint timeInSeconds = BitConverter.ToUInt32(cmdInitiate.ReceivedData, i);
                    uint frequency = BitConverter.ToUInt32(cmdInitiate.ReceivedData, i + 4);

                    // An entry whose time and frequency are both zero marks the end of the log.
                    // Reading stops there and returns success with the entries gathered so far,
                    // without asking for further blocks.
                    if ((timeInSeconds == 0) && (frequency == 0))
                        return ret;

                    // The DAC value and forward power come back as signed integers in hundredths.
                    // For example, a raw 12345 becomes 123.45F and a raw -250 becomes -2.5F.
                    float frequencyDAC = BitConverter.ToInt32(cmdInitiate.ReceivedData, i + 8) / 100F;
                    float fwdPower = BitConverter.ToInt32(cmdInitiate.ReceivedData, i + 12) / 100F;

                    entries.Add(new TuningLogEntry(timeInSeconds, frequency, frequencyDAC, fwdPower));
                }
            }

            // Reached only when all 64 blocks were full and no terminating zero entry was seen.
            return 0;
        }
    }
}
