/*
 * Reads tuning, gamma-threshold, ignition and CEX settings from the connected device, one value
 * per method, for the configuration and technical forms that this partial class implements. Each
 * getter builds an AEBusCmdData request for the GetAdvancedConfiguration command, picks the
 * setting with a SubCommand byte, and runs it synchronously through the shared Comm object. A
 * nonzero status from Comm.Execute is passed straight back to the caller, and the ref argument is
 * left as it was. On success, the first two bytes of the reply are decoded into the ref argument.
 * The getters share no state except Comm and can be called in any order.
 */
namespace VFP.Devices
{
    using VFP;
    using VFP.Forms.Main.Input;
    using VFP.Forms.Main.Readout;
    using VFP.Forms.Main.Info;
    using VFP.Forms.Main;

    using VFP.Forms.Configuration.Frequency;
    using VFP.Forms.Configuration.Pulsing;
    using VFP.Forms.Configuration.Limits;
    using VFP.Forms.Configuration.SetpointRamping;
    using VFP.Forms.Configuration.ArcManagement;
    using VFP.Forms.Configuration.PIN;
    using VFP.Forms.Configuration.CEX;
    using VFP.Forms.Configuration.Network;
    using VFP.Forms.Configuration.Recipe;
    using VFP.Forms.Configuration.Watchdog;
    using VFP.Forms.Configuration.SerialPort;
    using VFP.Forms.Configuration.RTC;
    using VFP.Forms.Configuration;
    using VFP.Forms.AutoRun;

    using VFP.Forms.Technical.DMA;
    using VFP.Forms.Technical.PIN;
    using VFP.Forms.Technical.PerformanceMonitor;
    using VFP.Forms.Technical.LEDPanel;
    using VFP.Forms.Technical.CEX;
    using VFP.Forms.Technical.ControlLoop;
    using VFP.Forms.Technical.SPIBusADCData;
    using VFP.Forms.Technical.Measurement;
    using VFP.Forms.Technical.Fan;
    using VFP.Forms.Technical.Thermistor;
    using VFP.Forms.Technical.UserCard;

    using VFP.Forms.EEPROM;
    using VFP.Forms.Logging;
    using VFP.Forms.SmithChart;
    using VFP.Forms.Monitor;
    using VFP.Forms.DataLogging;
    using VFP.Forms.SweepLog;
    using VFP.Forms.TuningLog;
    using VFP.Forms.ResetStatistics;
    using VFP.Forms.EasyButton;

    using AECommLibrary;

    using System;
    using System.Windows.Forms;

    internal partial class Device_7434652_B00 : AEDevice,

    // Supported main panel input presentation forms
    IPowerOnOff, IControlMode, IRegulationMode, ISetpoint,

    // Supported main panel readout presentation forms
    IPowerReadoutSingleDualPulsing, IFrequencyReadoutSingleDualPulsing, IExternalReadbackBias,

    // Supported main panel info presentation forms
    IUnitInfo, IFenneRo, IProcessStatus, IGeneratorReadings, IFaultsWarnings,

    // Supported general presentation forms
    IBasicViewStandard,

    // Supported configuration presentation forms
    IFrequencyBasic, ITuningParameters,
    IGammaThreshold, IIgnitionMode, IFrequencyStep, IFrequencyStepGain,
    IPulsingMode, IPulsingParameters, ISyncDelaySinglePulsing, ISlaveMaxOnTime, IPowerLimits,
    ISetPointRamping, IRampingMemoryMode, IArcConfiguration, IArcStatus, INetwork, IRecipe,
    IEditRecipe, IWatchdog, IPINReadOnly, ICexControl,
    IAutoRun,

    // Supported technical presentation forms
    IPINEdit, IPerformanceMonitorStatistics, ILEDPanel,
    IMotherboardOnboardADC, IUserCardADC, IDCSection12CHADCControl, IDCSectionADC1,
    IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue,
    ILoopOperation, IDACSlider,
    IMeasurementOnboardADC,
    IMeasurementData, IMeasurementCorrectionFactors,
    IRegisterEditor,
    IFanSpeed4SingleCommand,
    IColdplateWaterThermistor, IThermistorResistanceCorrection,
    IOutputLatchData, IInputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput,
    IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC,

    ISerialPort, IRealTimeClock,
    IEEPROMDigitalSignature, IEEPROM,
    ILogging,

    // Internal protocol debug forms
    ISmithChart,
    IMonitor,
    IDataLogging,
    IInternalLogging,
    ILoggingEvent,
    ICommunicationLogging,
    ISweepLog,
    ITuningLog,
    IResetStatistics,
    IEasyButton

    {
        #region Overrides
        // Reads the step-down gain into gain and returns the Comm.Execute status, where 0 means
        // the value was read; callers must check the return before trusting gain.
        public virtual int GetStepDownGain(ref System.UInt16 gain)
        {
            AEBusCmdData des = new AEBusCmdData((byte)AECommProtocol.CommandEx.GetAdvancedConfiguration);
            des.SubCommand = (byte)(AECommProtocol.SubCommand.StepDownGain);

            // Sends the request and waits for the reply, which is stored in des.ReceivedData; ret
            // is the only signal of transport or device failure.
            int ret = Comm.Execute(des, true);

            if(ret != 0)
            {
                // Returning here skips decoding, so on failure gain still holds whatever the
                // caller passed in.
                return ret;
            }

            // BitConverter reads bytes 0 and 1 in the machine's byte order, so on a little-endian
            // PC the reply bytes 0x10, 0x27 give 10000. Any bytes after the first two are ignored,
            // and a reply shorter than two bytes makes BitConverter throw instead of returning a
            // code.
            gain = BitConverter.ToUInt16(des.ReceivedData, 0);

            return ret;
        }

        // Reads the upper gamma threshold the same way, changing only the subcommand; the raw
        // 16-bit value is returned without scaling.
        public virtual int GetGammaThresholdHigh(ref System.UInt16 threshold)
        {
            AEBusCmdData des = new AEBusCmdData((byte)AECommProtocol.CommandEx.GetAdvancedConfiguration);
            des.SubCommand = (byte)(AECommProtocol.SubCommand.GammaThresholdHigh);

            int ret = Comm.Execute(des, true);

            if (ret != 0)
            {
                return ret;
            }

            threshold = BitConverter.ToUInt16(des.ReceivedData, 0);

            return ret;
        }

        // Reads the lower gamma threshold. It is a separate request from the upper one, so reading
        // both takes two round trips, and one can succeed while the other fails.
        public virtual int GetGammaThresholdLow(ref System.UInt16 threshold)
        {
            AEBusCmdData des = new AEBusCmdData((byte)AECommProtocol.CommandEx.GetAdvancedConfiguration);
            des.SubCommand = (byte)(AECommProtocol.SubCommand.GammaThresholdLow);

            int ret = Comm.Execute(des, true);

            if (ret != 0)
            {
                return ret;
            }

            threshold = BitConverter.ToUInt16(des.ReceivedData, 0);

            return ret;
        }

        // Reads the maximum number of tuning steps as an unsigned 16-bit count from 0 to 65535.
        public virtual int GetMaxTuningCount(ref System.UInt16 count)
        {
            AEBusCmdData des = new AEBusCmdData((byte)AECommProtocol.CommandEx.GetAdvancedConfiguration);
            des.SubCommand = (byte)(AECommProtocol.SubCommand.MaximumNumberOfTuningSteps);

            int ret = Comm.Execute(des, true);

            if (ret != 0)
            {
                return ret;
            }

            count = BitConverter.ToUInt16(des.ReceivedData, 0);

            return ret;
        }

        // Reads the ignition mode as a raw code. No mapping to named modes happens here, so the
        // caller has to interpret the number.
        public virtual int GetIgnitionMode(ref System.UInt16 mode)
        {
            AEBusCmdData des = new AEBusCmdData((byte)AECommProtocol.CommandEx.GetAdvancedConfiguration);
            des.SubCommand = (byte)(AECommProtocol.SubCommand.IgnitionMode);

            int ret = Comm.Execute(des, true);

            if (ret != 0)
            {
                return ret;
            }

            mode = BitConverter.ToUInt16(des.ReceivedData, 0);

            return ret;
        }

        // Reads the CEX lock mode as a raw 16-bit code; on a nonzero status LockMode keeps its
        // incoming value.
        public virtual int GetCexLockMode(ref System.UInt16 LockMode)
        {
            AEBusCmdData des = new AEBusCmdData((byte)AECommProtocol.CommandEx.GetAdvancedConfiguration);
            des.SubCommand = (byte)(AECommProtocol.SubCommand.CEXLockMode);

            int ret = Comm.Execute(des, true);

            if (ret != 0)
            {
                return ret;
            }

            LockMode = BitConverter.ToUInt16(des.ReceivedData, 0);

            return ret;
        }

        // Reads the scan step size into a 32-bit parameter, although the reply is decoded from
        // only two bytes.
        public virtual int GetScanStepSize(ref System.UInt32 stepSize)
        {
            AEBusCmdData des = new AEBusCmdData((byte)AECommProtocol.CommandEx.GetAdvancedConfiguration);
            des.SubCommand = (byte)(AECommProtocol.SubCommand.ScanStepSize);

            int ret = Comm.Execute(des, true);

            if (ret != 0)
            {
                return ret;
            }

            // The 16-bit result is widened into the UInt32, so stepSize always ends up between 0
            // and 65535 and its upper 16 bits are zero.
            stepSize = BitConverter.ToUInt16(des.ReceivedData, 0);

            return ret;
        }

        // Reads the CEX output mode as a raw code; like the other getters, it decodes only the
        // first two reply bytes.
        public virtual int GetCexOutputMode(ref System.UInt16 OutputMode)
        {
            AEBusCmdData des = new AEBusCmdData((byte)AECommProtocol.CommandEx.GetAdvancedConfiguration);
            des.SubCommand = (byte)(AECommProtocol.SubCommand.CEXOutputMode);

            int ret = Comm.Execute(des, true);

            if (ret != 0)
            {
                return ret;
            }

            OutputMode = BitConverter.ToUInt16(des.ReceivedData, 0);

            return ret;
        }

        // Reads the gamma threshold mode, a separate subcommand from the high and low threshold
        // values, so the mode and the thresholds are fetched independently.
        public virtual int GetGammaThresholdMode(ref System.UInt16 mode)
        {
            AEBusCmdData des = new AEBusCmdData((byte)AECommProtocol.CommandEx.GetAdvancedConfiguration);
            des.SubCommand = (byte)(AECommProtocol.SubCommand.GammaThresholdMode);

            int ret = Comm.Execute(des, true);

            if (ret != 0)
            {
                return ret;
            }

            mode = BitConverter.ToUInt16(des.ReceivedData, 0);

            return ret;
        }

        // Reads the tuning step time as an unscaled 16-bit number; no unit conversion is applied
        // here.
        public virtual int GetTuningStepTime(ref System.UInt16 time)
        {
            AEBusCmdData des = new AEBusCmdData((byte)AECommProtocol.CommandEx.GetAdvancedConfiguration);
            des.SubCommand = (byte)(AECommProtocol.SubCommand.TuningStepTime);

            int ret = Comm.Execute(des, true);

            if (ret != 0)
            {
                return ret;
            }

            time = BitConverter.ToUInt16(des.ReceivedData, 0);

            return ret;
        }

        // Reads the tuning gain delay as an unscaled 16-bit number and returns the Execute status
        // unchanged.
        public virtual int GetTuningGainDelay(ref System.UInt16 delay)
        {
            AEBusCmdData des = new AEBusCmdData((byte)AECommProtocol.CommandEx.GetAdvancedConfiguration);
            des.SubCommand = (byte)(AECommProtocol.SubCommand.TuningGainDelay);

            int ret = Comm.Execute(des, true);

            if (ret != 0)
            {
                return ret;
            }

            delay = BitConverter.ToUInt16(des.ReceivedData, 0);

            return ret;
        }


        // Reads the CEX output phase offset as an unsigned 16-bit value. No sign handling or
        // scaling to degrees is applied, so an offset the device means as negative arrives as a
        // large positive number.
        public virtual int GetCEXOutputPhaseOffset(ref UInt16 OutputPhaseOffset)
        {

            AEBusCmdData des = new AEBusCmdData((byte)AECommProtocol.CommandEx.GetAdvancedConfiguration);
            des.SubCommand = (byte)(AECommProtocol.SubCommand.CEXOutputPhaseOffset);

            int ret = Comm.Execute(des, true);

            if (ret != 0)
            {
                return ret;
            }

            OutputPhaseOffset = BitConverter.ToUInt16(des.ReceivedData, 0);

            return ret;
        }


        #endregion
    }
}
