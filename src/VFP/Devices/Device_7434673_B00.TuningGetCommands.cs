/*
 * Provides read-only getters for tuning, gamma-threshold, ignition and CEX parameters, each built
 * the same way. Each getter sends bus command 248, with SubCommand choosing the parameter, and
 * runs it through Comm.Execute. Any non-zero status is returned at once and the ref argument is
 * left untouched. On success the first two bytes of ReceivedData are decoded as a UInt16 into the
 * ref argument. Callers should check for a return of 0 before trusting the ref value, since a
 * failure leaves whatever the caller passed in.
 */
using System;
using System.CodeDom.Compiler;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.Logging;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Monitor;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SmithChart;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.TuningLog;

namespace VFP.Devices
{
    internal partial class Device_7434673_B00 : AEDevice, IPowerOnOff, IControlMode, IRegulationMode, ISetpoint, IPowerReadoutSingleDualPulsing, IFrequencyReadoutSingleDualPulsing, IExternalReadbackBias, IUnitInfo, IFenneRo, IProcessStatus, IGeneratorReadings, IFaultsWarnings, IBasicViewStandard, IFrequencyBasic, ITuningParameters, IGammaThreshold, IIgnitionMode, IFrequencyStep, IFrequencyStepGain, IPulsingMode, IPulsingParameters, ISyncDelaySinglePulsing, ISlaveMaxOnTime, IPowerLimits, ISetPointRamping, IRampingMemoryMode, IArcConfiguration, IArcStatus, INetwork, IRecipe, IEditRecipe, IWatchdog, IPINReadOnly, ICexControl, IAutoRun, IPINEdit, IPerformanceMonitorStatistics, ILEDPanel, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, ILoopOperation, IDACSlider, IMotherboardOnboardADC, IUserCardADC, IDCSection12CHADCControl, IDCSectionADC1, IMeasurementOnboardADC, IMeasurementData, IMeasurementCorrectionFactors, IRegisterEditor, IFanSpeed4SingleCommand, IColdplateWaterThermistor, IThermistorResistanceCorrection, IOutputLatchData, IInputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, ISerialPort, IRealTimeClock, IEEPROMDigitalSignature, IEEPROM, ILogging, ISmithChart, IMonitor, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, ISweepLog, ITuningLog, IResetStatistics, IEasyButton
    {
        /// <summary>
        /// SubCommand 4 reads the step-down gain. A failed call keeps the caller's previous gain
        /// value.
        /// </summary>
        public virtual int GetStepDownGain(ref ushort gain)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(248)
            {
                SubCommand = 4
            };
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }
            // BitConverter reads two bytes at offset 0 in machine byte order. If ReceivedData is
            // shorter than two bytes it throws an exception rather than giving a status code; the
            // same holds for every getter here.
            gain = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }
        /// <summary>
        /// SubCommand 6 reads the high gamma threshold and pairs with SubCommand 7 below for the
        /// low one. Both are separate bus round trips, so reading the pair takes two commands.
        /// </summary>
        public virtual int GetGammaThresholdHigh(ref ushort threshold)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(248)
            {
                SubCommand = 6
            };
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }
            threshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }

        /// <summary>
        /// SubCommand 7 reads the low gamma threshold. It decodes its reply the same way as the
        /// high threshold.
        /// </summary>
        public virtual int GetGammaThresholdLow(ref ushort threshold)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(248)
            {
                SubCommand = 7
            };
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }
            threshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }

        /// <summary>
        /// SubCommand 8 reads the maximum tuning count as an unsigned 16-bit value in the range 0
        /// to 65535.
        /// </summary>
        public virtual int GetMaxTuningCount(ref ushort count)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(248)
            {
                SubCommand = 8
            };
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }
            count = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }

        /// <summary>
        /// SubCommand 15 reads the ignition mode as a raw ushort. No mapping to named modes is done
        /// here, so callers interpret the number.
        /// </summary>
        public virtual int GetIgnitionMode(ref ushort mode)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(248)
            {
                SubCommand = 15
            };
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }

        /// <summary>
        /// SubCommand 16 reads the CEX lock mode, again returned as the raw 16-bit value.
        /// </summary>
        public virtual int GetCexLockMode(ref ushort LockMode)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(248)
            {
                SubCommand = 16
            };
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }
            LockMode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }

        /// <summary>
        /// SubCommand 17 reads the scan step size. The parameter is a uint, but only two bytes are
        /// decoded.
        /// </summary>
        public virtual int GetScanStepSize(ref uint stepSize)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(248)
            {
                SubCommand = 17
            };
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }
            // The ushort widens into the uint, so the result is always between 0 and 65535. On a
            // little-endian machine, reply bytes 0x10 0x27 give 10000.
            stepSize = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }

        /// <summary>
        /// SubCommand 20 reads the CEX output mode as the raw value.
        /// </summary>
        public virtual int GetCexOutputMode(ref ushort OutputMode)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(248)
            {
                SubCommand = 20
            };
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }
            OutputMode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }

        /// <summary>
        /// SubCommand 21 reads the gamma threshold mode, which sits apart from the high and low
        /// threshold values read by SubCommands 6 and 7.
        /// </summary>
        public virtual int GetGammaThresholdMode(ref ushort mode)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(248)
            {
                SubCommand = 21
            };
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }

        /// <summary>
        /// SubCommand 22 reads the tuning step time as an unscaled 16-bit count. Any unit
        /// conversion is left to the caller.
        /// </summary>
        public virtual int GetTuningStepTime(ref ushort time)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(248)
            {
                SubCommand = 22
            };
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }
            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }

        /// <summary>
        /// SubCommand 23 reads the tuning gain delay, decoded like the other getters from the first
        /// two reply bytes.
        /// </summary>
        public virtual int GetTuningGainDelay(ref ushort delay)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(248)
            {
                SubCommand = 23
            };
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }
            delay = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }

        /// <summary>
        /// SubCommand 44 reads the CEX output phase offset. It is decoded as unsigned, so no
        /// negative offset can come back through this getter.
        /// </summary>
        public virtual int GetCEXOutputPhaseOffset(ref ushort OutputPhaseOffset)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(248)
            {
                SubCommand = 44
            };
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }
            OutputPhaseOffset = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }
    }
}
