using System;
using System.Linq;
using VFP.Forms;
using AECommLibrary;
using VFP.Properties;
using System.Timers;

using System.Threading;
using System.Diagnostics;
using VFP.Forms.AutoRun;
using VFP.Forms.Main.Info;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.EEPROM;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Statistics;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.FastDAQ;
using VFP.Forms.DataLogging;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.ResetStatistics;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Logging;
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Monitor;
using VFP.Forms.EasyButton;

namespace VFP.Devices
{
    partial class Device_7434711_A00 : AEDevice, IPowerOnOff, IControlMode, IRegulationModeMultiLevelPulsing, IRegulationMode, ISetpointDualLevelPulsing, ISetpoint, IPowerReadoutSingleDualPulsing, IFrequencyReadoutSingleDualPulsing, IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFaultsWarnings, IFenneRo, IProcessStatus, IBasicViewDualPulsing, IBasicViewStandard, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, IFrequencyBasicMemoryAndRampTime, IFrequencyBasicAndMemoryMode, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersMultiLevelPulsing, IFrequencySkip, IConfigurableIgnitionMultiLevelPulsing, IFastIgnitionTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE, IPulsingMode, IPulsingParametersTenthsSimultaneousSend, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPulseMeasurementDelays, IMeasuredPulsingParameters, IPulsingCapabilities, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, IPulseModulation, IPulseBoost, IPowerLimitsCorrectionCoeff, IPowerLimits, VFP.Forms.Configuration.Network.INetwork,  VFP.Forms.Configuration.Watchdog.IWatchdog, VFP.Forms.Configuration.IMD.IIMDControl,  ISetPointRampingMultiLevelPulsing, IRampingMemoryMode, ISerialPort, VFP.Forms.Configuration.Recipe.IRecipe, IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing, IEditRecipe, IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus, ICexControl, IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration, IReflectedPowerTimer, IRealTimeClock, IDualPulsingParamConsolidated, IPINReadOnly, ISetpointChangeMaskTime, IUnlockedFaultLatchState, ISyncTech, VFP.Forms.Configuration.ReflectionCoefficient.IReflectionCoefficient, VFP.Forms.Technical.PIN.IPINEdit, VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics, VFP.Forms.Technical.Fan.IFanOperation4, VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand, VFP.Forms.Technical.Fan.IFanSmokeDetector2, VFP.Forms.Technical.Fan.IFanAirFlow, VFP.Forms.Technical.LEDPanel.ILEDPanel, VFP.Forms.Technical.DCSection.IACLine3Phase, VFP.Forms.Technical.DCSection.IDCRailVoltage, VFP.Forms.Technical.CEX.IPhaseOffsetCalibration, VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor, VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue, VFP.Forms.Technical.ControlLoop.ILoopOperation, VFP.Forms.Technical.ControlLoop.IDACSlider, VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC, VFP.Forms.Technical.SPIBusADCData.IMainBoostADC, VFP.Forms.Technical.SPIBusADCData.IUserCardADC, VFP.Forms.Technical.SPIBusADCData.IBuckADC, VFP.Forms.Technical.SPIBusADCData.IBuckADC25, VFP.Forms.Technical.Measurement.IMeasurementData, VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV, VFP.Forms.Technical.DMA.IRegisterEditorDualPulsing, VFP.Forms.Technical.DMA.IDCSectionFPGA, VFP.Forms.Technical.Thermistor.IColdplateWaterThermistor, VFP.Forms.Technical.Thermistor.IBoostThermistor, VFP.Forms.Technical.Thermistor.IBuckThermistor, IMeasurementDelayTimeDualPulsing, IDCFaultLog, IUserCardBase, IOutputLatchData, IInputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IEEPROMDigitalSignature, IEEPROM, VFP.Forms.ConfigFileEditor.IConfigFile, ILogging, IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode, IFastDAQ, IResetStatistics, VFP.Forms.SmithChart.ISmithChart, IDataLogging, IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent, ICommunicationLogging, ICustomerInternalDataLogging, ISweepLogWithPSync, ISweepLog, ITuningLogDualPulsing, ITuningLog, VFP.Forms.Configuration.ConfigFile.IDeviceConfig, IAutoRunDualPulsing, IAutoRun, IEasyButtonConfigFile, IEasyButton
    {
        // Reads the pulse frequency and duty cycle as measured at the PSync input. The out values
        // are zeroed first, so a caller that ignores a nonzero status sees 0 and 0, not stale
        // data.
        public virtual int GetMeasuredPulsingParametersPSyncIn(out UInt32 frequency, out UInt16 dutyCycle)
        {
            // Frequency and Duty Cycle
            frequency = 0;
            dutyCycle = 0;
            // Every read in this file is command 0xF8 with a subcommand and, for most, an index
            // word written into the request; the index picks which value the unit sends back, so
            // changing it reads a different value without any error.
            AEBusCmdData IOcmd = new AEBusCmdData((byte)0xF8);                        // Read
            IOcmd.SubCommand = 0x41;                         // 65 Pulsing Related
            IOcmd.WriteUShort(0x00);                        // Freq and Dutcycle type measured at PSync Input
            int status = Comm.Execute(IOcmd, true);
            if (status != 0)
            {
                return status;
            }

            // Frequency PSyncIn
            frequency = BitConverter.ToUInt32(IOcmd.ReceivedData, 0);

            // Duty Cycle PSyncIn
            dutyCycle = BitConverter.ToUInt16(IOcmd.ReceivedData, 4);

            return status;
        }

        // Same request as the PSync-input read, but index 1 selects the values measured at the RF
        // output; the reply layout is the same 4-byte frequency and 2-byte duty cycle.
        public virtual int GetMeasuredPulsingParametersRFOutput(out UInt32 frequency, out UInt16 dutyCycle)
        {
            // Frequency and Duty Cycle
            frequency = 0;
            dutyCycle = 0;
            AEBusCmdData IOcmd = new AEBusCmdData((byte)0xF8);            // Read
            IOcmd.SubCommand = 0x41;                     // 65 Pulsing Related
            IOcmd.WriteUShort(0x01);                        // Freq and Dutcycle type measured at RF Output
            int status = Comm.Execute(IOcmd, true);
            if (status != 0)
            {
                return status;
            }

            // Frequency RFOutput
            frequency = BitConverter.ToUInt32(IOcmd.ReceivedData, 0);

            // Duty Cycle RFOutput
            dutyCycle = BitConverter.ToUInt16(IOcmd.ReceivedData, 4);

            return status;
        }

        // The methods from here to the fault count all use subcommand 0x42 and differ only in the
        // index (2 to 7) and in the reply width. Thresholds are read as 2 bytes and timeouts and
        // counts as 4, so a new index needs the width that matches its value.
        public virtual int GetReflectedFaultThreshold(out UInt16 FaultThreshold)
        {
            FaultThreshold = 0;
            AEBusCmdData IOcmd = new AEBusCmdData(0xF8);    // Bus command
            IOcmd.SubCommand = 0x42;                        // 66 - Pulse Power/Freq Measurement Error Return Parameters by Type
            IOcmd.WriteUShort(0x02);                        // Fault Threshold (0x0002)
            int status = Comm.Execute(IOcmd, true);         // Execute the bus command
            if (status != 0)                                // If the operation was unsuccessful...
            {
                return status;                              // ...return 
            }
            else                                            // Otherwise, everything was a success...
            {
                // Only the first two bytes of the reply are used, so any extra bytes are ignored.
                FaultThreshold = BitConverter.ToUInt16(IOcmd.ReceivedData, 0); // Return Fault threshold
            }
            return status;                                  // Return the status from Comm
        }

        // A timeout is 32 bits wide, unlike the 16-bit threshold read with the neighbouring index.
        public virtual int GetReflectedFaultTimeout(out UInt32 FaultTimeout)
        {
            FaultTimeout = 0;
            AEBusCmdData IOcmd = new AEBusCmdData(0xF8);    // Bus command
            IOcmd.SubCommand = 0x42;                        // 66 - Pulse Power/Freq Measurement Error Return Parameters by Type
            IOcmd.WriteUShort(0x03);                        // Fault Timeout (0x0003)
            int status = Comm.Execute(IOcmd, true);         // Execute the bus command
            if (status != 0)                                // If the operation was unsuccessful...
            {
                return status;                              // ...return 
            }
            else                                            // Otherwise, everything was a success...
            {
                FaultTimeout = BitConverter.ToUInt32(IOcmd.ReceivedData, 0); // Return Fault timeout
            }
            return status;                                  // Return the status from Comm
        }

        public virtual int GetReflectedWarningTimeout(out UInt32 WarningTimeout)
        {
            WarningTimeout = 0;
            AEBusCmdData IOcmd = new AEBusCmdData(0xF8);    // Bus command
            IOcmd.SubCommand = 0x42;                        // 66 - Pulse Power/Freq Measurement Error Return Parameters by Type
            IOcmd.WriteUShort(0x04);                        // Warning Timeout (0x0004)
            int status = Comm.Execute(IOcmd, true);         // Execute the bus command
            if (status != 0)                                // If the operation was unsuccessful...
            {
                return status;                              // ...return 
            }
            else                                            // Otherwise, everything was a success...
            {
                WarningTimeout = BitConverter.ToUInt32(IOcmd.ReceivedData, 0); // Return Warning Timeout
            }
            return status;                                  // Return the status from Comm
        }

        public virtual int GetReflectedWarningThreshold(out UInt16 WarningThreshold)
        {
            WarningThreshold = 0;
            AEBusCmdData IOcmd = new AEBusCmdData(0xF8);    // Bus command
            IOcmd.SubCommand = 0x42;                        // 66 - Pulse Power/Freq Measurement Error Return Parameters by Type
            IOcmd.WriteUShort(0x05);                        // Warning Threshold (0x0005)
            int status = Comm.Execute(IOcmd, true);         // Execute the bus command
            if (status != 0)                                // If the operation was unsuccessful...
            {
                return status;
            }
            else                                            // Otherwise, everything was a success...
            {
                WarningThreshold = BitConverter.ToUInt16(IOcmd.ReceivedData, 0); // Return Warning threshold
            }
            return status;                                  // Return the status from Comm
        }

        // Counts are read as 32-bit unsigned values, so a count past 65535 still fits.
        public virtual int GetReflectedWarningCount(out UInt32 WarningCount)
        {
            WarningCount = 0;
            AEBusCmdData IOcmd = new AEBusCmdData(0xF8);    // Bus command
            IOcmd.SubCommand = 0x42;                        // 66 - Pulse Power/Freq Measurement Error Return Parameters by Type
            IOcmd.WriteUShort(0x06);                        // Warning Count (0x0006)
            int status = Comm.Execute(IOcmd, true);         // Execute the bus command
            if (status != 0)                                // If the operation was unsuccessful...
            {
                return status;
            }
            else                                            // Otherwise, everything was a success...
            {
                WarningCount = BitConverter.ToUInt32(IOcmd.ReceivedData, 0); // Return Warning count
            }
            return status;                                  // Return the status from Comm
        }


        public virtual int GetReflectedFaultCount(out UInt32 FaultCount)
        {
            FaultCount = 0;
            AEBusCmdData IOcmd = new AEBusCmdData(0xF8);    // Bus command
            IOcmd.SubCommand = 0x42;                        // 66 - Pulse Power/Freq Measurement Error Return Parameters by Type
            IOcmd.WriteUShort(0x07);                        // Fault Count (0x0007)
            int status = Comm.Execute(IOcmd, true);         // Execute the bus command
            if (status != 0)                                // If the operation was unsuccessful...
            {
                return status;
            }
            else                                            // Otherwise, everything was a success...
            {
                FaultCount = BitConverter.ToUInt32(IOcmd.ReceivedData, 0); // Return Fault count
            }
            return status;                                  // Return the status from Comm
        }

        // Uses ref rather than out, so when the command fails the caller's value is left unchanged
        // instead of being set to 0. The methods below that take ref follow the same rule.
        public virtual int GetSweepAutoFrequencyMode(ref UInt16 mode)
        {
            AEBusCmdData IOcmd = new AEBusCmdData(0xF8);    //!< Bus command
            IOcmd.SubCommand = 0x43;                        // 67 - Sweep setup command.
            // Subcommand 0x43 is sent with no index word; the reply's first word is taken as the
            // mode.
            int status = Comm.Execute(IOcmd, true);         //!< Execute the bus command.
            if (status != 0)                                //!< If the operation was unsuccessful...
            {
                return status;
            }
            else                                            //!< Otherwise, everything was a success...
            {
                mode = BitConverter.ToUInt16(IOcmd.ReceivedData, 0); //!< Return Sweep auto frequency mode
            }
            return status;                                  //!< Return the status from Comm
        }

        public virtual int GetPulseFrequencyWarningThreshold(out UInt16 threshold)
        {
            threshold = 0;
            AEBusCmdData IOcmd = new AEBusCmdData(0xF8);        //!< Bus command
            IOcmd.SubCommand = 0x45;                            // 69 - Pulse Power/Freq Measurment Warning Block Related
            IOcmd.WriteUShort(0x01);                            // Pulse Freq Warning Threshold (0x0001)
            int status = Comm.Execute(IOcmd, true);             //!< Execute the bus command
            if (status != 0)                                    //!< If the operation was unsuccessful...
            {
                return status;
            }
            else                                                //!< Otherwise, everything was a success...
            {
                threshold = BitConverter.ToUInt16(IOcmd.ReceivedData, 0);   //!< Return Pulse frequency warning threshold
            }
            return status;                                      //!< Return the status from Comm
        }

        public virtual int GetPulseDutyCycleWarningThreshold(out UInt16 threshold)
        {
            threshold = 0;
            AEBusCmdData IOcmd = new AEBusCmdData(0xF8);        //!< Bus command
            IOcmd.SubCommand = 0x45;                            // 69 - Pulse Power/Freq Measurment Warning Block Related 
            IOcmd.WriteUShort(0x02);                            // Pulse Duty Cycle Warning Threshold (0x0002)
            int status = Comm.Execute(IOcmd, true);             //!< Execute the bus command
            if (status != 0)                                    //!< If the operation was unsuccessful...
            {
                return status;
            }
            else                                                //!< Otherwise, everything was a success...
            {
                threshold = BitConverter.ToUInt16(IOcmd.ReceivedData, 0);   //!< Return Pulse duty cycle warning threshold
            }
            return status;                                      //!< Return the status from Comm
        }

        // Index 1 asks for every pulse measurement status value in one reply, so all seven fields
        // come from the same sample and cannot change between separate reads.
        public virtual int GetPulsingMeasurementErrorsAndWarnings(out UInt16 freqError, out UInt16 dutyError, out byte freqWarning, out byte dutyWarning, out byte freqFault, out byte dutyFault, out byte hiPowerFault)
        {
            freqError = 0;
            dutyError = 0;
            freqWarning = 0;
            dutyWarning = 0;
            freqFault = 0;
            dutyFault = 0;
            hiPowerFault = 0;

            AEBusCmdData IOcmd = new AEBusCmdData(0xF8);        //!< Bus command
            IOcmd.SubCommand = 0x46;                            // 70 - Pulse Power/Freq Status Error Return All
            IOcmd.WriteUShort(0x01);                            // Return All Parameters in following order:
                                                                //      Freq Error
                                                                //      Duty Error
                                                                //      Freq Warning
                                                                //      Duty Warning
                                                                //      Freq Fault
                                                                //      Duty Fault
                                                                //      Hi Powr Fault
            int status = Comm.Execute(IOcmd, true);             //!< Execute the bus command
            if (status != 0)                                    //!< If the operation was unsuccessful...
            {
                return status;
            }
            else                                                //!< Otherwise, everything was a success...
            {
                // The layout is two 2-byte error values at offsets 0 and 2, then five single-byte
                // flags at offsets 4 to 8, for a 9-byte reply. Reading byte 8 throws if the reply
                // is shorter than that.
                freqError = BitConverter.ToUInt16(IOcmd.ReceivedData, 0);   //!< Frequency Error
                dutyError = BitConverter.ToUInt16(IOcmd.ReceivedData, 2);   //!< Duty Error
                // The byte casts repeat the element type already in the array and do not change
                // the value.
                freqWarning = (byte)IOcmd.ReceivedData[4];                  //!< Freq Warning
                dutyWarning = (byte)IOcmd.ReceivedData[5];                  //!< Duty Warning
                freqFault = (byte)IOcmd.ReceivedData[6];                    //!< Freq Fault
                dutyFault = (byte)IOcmd.ReceivedData[7];                    //!< Duty Fault
                hiPowerFault = (byte)IOcmd.ReceivedData[8];                 //!< Hi Powr Fault
            }
            return status;                                      //!< Return the status from Comm
        }

        // Subcommand 0x47 takes no index; the count is returned as 16 bits, so it reads as at most
        // 65535.
        public virtual int GetStatisticsPulseFreqDutySampleCount(ref UInt16 count)
        {
            AEBusCmdData IOcmd = new AEBusCmdData(0xF8);        //!< Bus command
            IOcmd.SubCommand = 0x47;                            // 71 - Pulse Power/Freq Statistics Sample Count
            int status = Comm.Execute(IOcmd, true);             //!< Execute the bus command
            if (status != 0)                                    //!< If the operation was unsuccessful...
            {
                return status;
            }
            else                                                //!< Otherwise, everything was a success...
            {
                count = BitConverter.ToUInt16(IOcmd.ReceivedData, 0);   //!< Return Pulse frequency/Duty Sample Count
            }
            return status;                                      //!< Return the status from Comm
        }

        // The low scaling comes back as a raw 16-bit value and is not converted to any unit here.
        public virtual int GetUserCardLowScale(out UInt16 lowScale)
        {
            lowScale = 0;
            AEBusCmdData IOcmd = new AEBusCmdData(0xF8);        //!< Bus command
            IOcmd.SubCommand = 0x48;                            // 72 - User Card Low Scaling
            int status = Comm.Execute(IOcmd, true);             //!< Execute the bus command
            if (status != 0)                                    //!< If the operation was unsuccessful...
            {
                return status;
            }
            else                                                //!< Otherwise, everything was a success...
            {
                lowScale = BitConverter.ToUInt16(IOcmd.ReceivedData, 0); //!< Return User Card Low Scaling
            }
            return status;                                      //!< Return the status from Comm

        }

        // Index 0 of subcommand 0x49 is the masking mode. Indexes 1 to 8 of the same subcommand
        // hold the masking times read by the two methods below.
        public virtual int GetStatisticsPulseMaskMode(ref UInt16 mode)
        {
            AEBusCmdData IOcmd = new AEBusCmdData(0xF8);    //!< Bus command
            IOcmd.SubCommand = 0x49;                        // 73 - Statistics Masking Control
            IOcmd.WriteUShort(0x00);                        // Statistics masking mode 
            int status = Comm.Execute(IOcmd, true);         //!< Execute the bus command
            if (status != 0)                                //!< If the operation was unsuccessful...
            {
                return status;
            }
            else                                            //!< Otherwise, everything was a success...
            {
                mode = BitConverter.ToUInt16(IOcmd.ReceivedData, 0); //!< Return Pulse Statistics Masking mode
            }
            return status;                                  //!< Return the status from Comm
        }

        // Picks one of four requested masking times from state and mode. State 1 is treated as QT
        // and any other state as PT. Mode 0 is post-process and any other mode is on-process.
        // Requested times use indexes 1, 3, 5 and 7.
        public virtual int GetRequestedStatisticsPulseMaskTime(ref UInt16 time, Int32 state, Int32 mode)
        {
            AEBusCmdData IOcmd = new AEBusCmdData(0xF8);    //!< Bus command
            IOcmd.SubCommand = 0x49;                        // 73 - Statistics Masking Control

            // Retrieve the correct register based on the QT and mode
            if (state == 1) // QT
            {
                // Requested Mode 0 is the Post-Process Masking Time, GUI Mode 1 is the On-Process Masking Time
                if (mode == 0)
                {
                    IOcmd.WriteUShort(0x0001);                // Post-Process Masking Time - 0x0001 for QT
                }
                else
                {
                    IOcmd.WriteUShort(0x0005);                // On-Process Masking Time - 0x0005 for QT
                }
            }
            else // PT
            {
                // Requested Mode 0 is the Post-Process Masking Time, GUI Mode 1 is the On-Process Masking Time
                if (mode == 0)
                {
                    IOcmd.WriteUShort(0x0003);                // Post-Process Masking Time - 0x0003 for PT
                }
                else
                {
                    IOcmd.WriteUShort(0x0007);                // On-Process Masking Time - 0x0007 for PT
                }
            }

            int status = Comm.Execute(IOcmd, true);         //!< Execute the bus command
            if (status != 0)                                //!< If the operation was unsuccessful...
            {
                return status;
            }
            else                                            //!< Otherwise, everything was a success...
            {
                time = BitConverter.ToUInt16(IOcmd.ReceivedData, 0); //!< Return Pulse Statistics Masking time
            }
            return status;                                  //!< Return the status from Comm
        }

        // Reads the actual (applied) masking time. The actual time is at the index one above the
        // matching requested time: QT post-process uses 2 and on-process uses 6, PT uses 4 and 8.
        // For example, state 1 with mode 0 reads index 2, while the requested read uses index 1.
        public virtual int GetActualStatisticsPulseMaskTime(ref UInt16 time, Int32 state, Int32 mode)
        {
            AEBusCmdData IOcmd = new AEBusCmdData(0xF8);    //!< Bus command
            IOcmd.SubCommand = 0x49;                        // 73 - Statistics Masking Control

            // Retrieve the correct register based on the QT and mode
            if (state == 1) // QT
            {
                // Actual Mode 0 is the Post-Process Masking Time, GUI Mode 1 is the On-Process Masking Time
                if (mode == 0)
                {
                    IOcmd.WriteUShort(0x0002);                  // Post-Process Masking Time - 0x0002 for QT
                }
                else
                {
                    IOcmd.WriteUShort(0x0006);                  // On-Process Masking Time - 0x0006 for QT
                }
            }
            else // PT
            {
                // Actual Mode 0 is the Post-Process Masking Time, GUI Mode 1 is the On-Process Masking Time
                if (mode == 0)
                {
                    IOcmd.WriteUShort(0x0004);                  // Post-Process Masking Time - 0x0004 for PT
                }
                else
                {
                    IOcmd.WriteUShort(0x0008);                  // On-Process Masking Time - 0x0008 for PT
                }
            }

            int status = Comm.Execute(IOcmd, true);         //!< Execute the bus command
            if (status != 0)                                //!< If the operation was unsuccessful...
            {
                return status;
            }
            else                                            //!< Otherwise, everything was a success...
            {
                time = BitConverter.ToUInt16(IOcmd.ReceivedData, 0); //!< Return Pulse Statistics Masking time
            }
            return status;                                  //!< Return the status from Comm
        }

        // Subcommand 0x4A, index 1, gives the statistics sample rate as a 16-bit raw value.
        public virtual int GetStatisticsSampleRate(ref UInt16 rate)
        {
            AEBusCmdData IOcmd = new AEBusCmdData(0xF8);    //!< Bus command
            IOcmd.SubCommand = 0x4A;                        // 74 - High Level Statistics Block Information
            IOcmd.WriteUShort(0x01);                        // Statistics sample rate
            int status = Comm.Execute(IOcmd, true);         //!< Execute the bus command
            if (status != 0)                                //!< If the operation was unsuccessful...
            {
                return status;
            }
            else                                            //!< Otherwise, everything was a success...
            {
                rate = BitConverter.ToUInt16(IOcmd.ReceivedData, 0); //!< Return High Level Statistics Sample Rate
            }
            return status;                                  //!< Return the status from Comm
        }

        // Subcommand 0x4B returns different counts depending on the index: 1 is the general
        // statistics count and 2 is the pulsing count read in the next method.
        public virtual int GetStatisticsSampleCount(ref UInt16 count)
        {
            AEBusCmdData IOcmd = new AEBusCmdData(0xF8);    //!< Bus command
            IOcmd.SubCommand = 0x4B;                        // 75 - High Level Statistics Sample Count Query
            IOcmd.WriteUShort(0x01);                        // Statistics sample count
            int status = Comm.Execute(IOcmd, true);         //!< Execute the bus command
            if (status != 0)                                //!< If the operation was unsuccessful...
            {
                return status;
            }
            else                                            //!< Otherwise, everything was a success...
            {
                count = BitConverter.ToUInt16(IOcmd.ReceivedData, 0); //!< Return the Number of samples collected
            }
            return status;                                  //!< Return the status from Comm
        }

        public virtual int GetStatisticsPulsingSampleCount(ref UInt16 count)
        {
            AEBusCmdData IOcmd = new AEBusCmdData(0xF8);    //!< Bus command
            IOcmd.SubCommand = 0x4B;                        // 75 - High Level Statistics Sample Count Query
            IOcmd.WriteUShort(0x02);                        // Pulsing Statistics sample count
            int status = Comm.Execute(IOcmd, true);         //!< Execute the bus command
            if (status != 0)                                //!< If the operation was unsuccessful...
            {
                return status;
            }
            else                                            //!< Otherwise, everything was a success...
            {
                count = BitConverter.ToUInt16(IOcmd.ReceivedData, 0); //!< Return the Number of pulsing sample collected
            }
            return status;                                  //!< Return the status from Comm
        }

        // The fast-ignition settings share subcommand 0x4C with indexes 1 to 5: start delay,
        // maximum tuning count, step time, step minimum and step maximum. All five are 32-bit
        // values.
        public virtual int GetFastIgnitionStartDelay(ref UInt32 delay)
        {
            AEBusCmdData IOcmd = new AEBusCmdData(0xF8);    //!< Bus command
            IOcmd.SubCommand = 0x4C;                        // 76 - Gen TRL
            IOcmd.WriteUShort(0x01);                        // Fast ignition start delay
            int status = Comm.Execute(IOcmd, true);         //!< Execute the bus command
            if (status != 0)                                //!< If the operation was unsuccessful...
            {
                return status;
            }
            else                                            //!< Otherwise, everything was a success...
            {
                delay = BitConverter.ToUInt32(IOcmd.ReceivedData, 0); //!< Return the fast ignition start delay
            }
            return status;                                  //!< Return the status from Comm
        }

        // The index comment calls this a duration, but the value is stored as a count of tuning
        // steps.
        public virtual int GetFastIgnitionMaxTuningCount(ref UInt32 count)
        {
            AEBusCmdData IOcmd = new AEBusCmdData(0xF8);    //!< Bus command
            IOcmd.SubCommand = 0x4C;                        // 76 - Gen TRL
            IOcmd.WriteUShort(0x02);                        // Fast ignition maximum tuning duration
            int status = Comm.Execute(IOcmd, true);         //!< Execute the bus command
            if (status != 0)                                //!< If the operation was unsuccessful...
            {
                return status;
            }
            else                                            //!< Otherwise, everything was a success...
            {
                count = BitConverter.ToUInt32(IOcmd.ReceivedData, 0); //!< Return Returns the maximum number of fast tuning steps (counts)
            }
            return status;                                  //!< Return the status from Comm
        }

        public virtual int GetFastIgnitionTuningStepTime(ref UInt32 time)
        {
            AEBusCmdData IOcmd = new AEBusCmdData(0xF8);    //!< Bus command
            IOcmd.SubCommand = 0x4C;                        // 76 - Gen TRL
            IOcmd.WriteUShort(0x03);                        // Fast ignition tuning step time
            int status = Comm.Execute(IOcmd, true);         //!< Execute the bus command
            if (status != 0)                                //!< If the operation was unsuccessful...
            {
                return status;
            }
            else                                            //!< Otherwise, everything was a success...
            {
                time = BitConverter.ToUInt32(IOcmd.ReceivedData, 0); //!< Return the fast ignition tuning step time
            }
            return status;                                  //!< Return the status from Comm
        }

        // The bus comments call indexes 4 and 5 the start minimum and start maximum, while the
        // method names call them step bounds. The value is returned unchanged either way.
        public virtual int GetFastIgnitionStepMinimum(ref UInt32 minimum)
        {
            AEBusCmdData IOcmd = new AEBusCmdData(0xF8);    //!< Bus command
            IOcmd.SubCommand = 0x4C;                        // 76 - Gen TRL
            IOcmd.WriteUShort(0x04);                        // Fast ignition start minimum
            int status = Comm.Execute(IOcmd, true);         //!< Execute the bus command
            if (status != 0)                                //!< If the operation was unsuccessful...
            {
                return status;
            }
            else                                            //!< Otherwise, everything was a success...
            {
                minimum = BitConverter.ToUInt32(IOcmd.ReceivedData, 0); //!< Return the fast ignition start minimum
            }
            return status;                                  //!< Return the status from Comm
        }

        public virtual int GetFastIgnitionStepMaximum(ref UInt32 maximum)
        {
            AEBusCmdData IOcmd = new AEBusCmdData(0xF8);    //!< Bus command
            IOcmd.SubCommand = 0x4C;                        // 76 - Gen TRL
            IOcmd.WriteUShort(0x05);                        // Fast ignition start maximum
            int status = Comm.Execute(IOcmd, true);         //!< Execute the bus command
            if (status != 0)                                //!< If the operation was unsuccessful...
            {
                return status;
            }
            else                                            //!< Otherwise, everything was a success...
            {
                maximum = BitConverter.ToUInt32(IOcmd.ReceivedData, 0); //!< Return the fast ignition start maximum
            }
            return status;                                  //!< Return the status from Comm
        }

        // Subcommand 0x4D has no index. It returns three 16-bit delays back to back, minimum at
        // offset 0, maximum at offset 2 and inflection at offset 4, so the reply must be at least
        // 6 bytes long.
        public virtual int GetPulsingMeasurementDelays(out UInt16 minimum, out UInt16 maximum, out UInt16 inflection)
        {
            // Delay times
            minimum = 0;
            maximum = 0;
            inflection = 0;
            AEBusCmdData IOcmd = new AEBusCmdData((byte)0xF8);                        // Read
            IOcmd.SubCommand = 0x4D;                                       // 77 Pulsing Related
            int status = Comm.Execute(IOcmd, true);
            if (status != 0)
            {
                return status;
            }
            minimum = BitConverter.ToUInt16(IOcmd.ReceivedData, 0);
            maximum = BitConverter.ToUInt16(IOcmd.ReceivedData, 2);
            inflection = BitConverter.ToUInt16(IOcmd.ReceivedData, 4);

            return status;
        }

        // Maps state to an index: 1 (QT) reads the reverse step, 0 (PT) reads the load step, and
        // any other value reads the hardware limit at index 0. Unlike the other state-based reads
        // here, an unknown state gets its own index and is not folded into PT.
        public virtual int GetFrequencyStepDirection(Int32 state, ref UInt16 dir)
        {
            AEBusCmdData IOcmd = new AEBusCmdData(0xF8);    //!< Bus command
            IOcmd.SubCommand = 0x4E;                        // 78 - Freq Tuning Hardware Limit, Reverse Step, and Load Step Query
            if (state == 1) // QT
            {
                IOcmd.WriteUShort(0x01);                    // Reverse Step
            }
            else if (state == 0) // PT
            {
                IOcmd.WriteUShort(0x02);                    // Load Step
            } 
            else
            {
                IOcmd.WriteUShort(0x00);                    // Hardware Limit
            }

            int status = Comm.Execute(IOcmd, true);         //!< Execute the bus command
            if (status != 0)                                //!< If the operation was unsuccessful...
            {
                return status;
            }
            else                                            //!< Otherwise, everything was a success...
            {
                dir = BitConverter.ToUInt16(IOcmd.ReceivedData, 0); //!< Return the direction of the freq step
            }
            return status;                                  //!< Return the status from Comm
        }

        // Subcommand 0x51 is sent with no index, and only the first word of the reply is used.
        public virtual int GetGammaAverageMaskMode(ref UInt16 mode)
        {
            AEBusCmdData IOcmd = new AEBusCmdData(0xF8);    //!< Bus command
            IOcmd.SubCommand = 0x51;                        // 81 Gamma Average Query
            int status = Comm.Execute(IOcmd, true);         //!< Execute the bus command
            if (status != 0)                                //!< If the operation was unsuccessful...
            {
                return status;
            }
            else                                            //!< Otherwise, everything was a success...
            {
                mode = BitConverter.ToUInt16(IOcmd.ReceivedData, 0); //!< Return Gamma Average Mask Returns the Current mode of the gamma average mask
            }
            return status;                                  //!< Return the status from Comm
        }

        // One reply holds both ends of the skipped frequency band, minimum at offset 0 and maximum
        // at offset 4. Both ref values are written only when the command succeeds, so on failure
        // the caller keeps its old pair.
        public virtual int GetSweepSkipFrequencyRange(ref UInt32 minimum, ref UInt32 maximum)
        {
            AEBusCmdData IOcmd = new AEBusCmdData(0xF8);            //!< Bus command
            IOcmd.SubCommand = 0x53;                                // 83 - frequency skip setup query
            IOcmd.WriteUShort(0x01);                                // Get the the skipped frequency settings
            int status = Comm.Execute(IOcmd, true);                 //!< Execute the bus command
            if (status != 0)                                        //!< If the operation was unsuccessful...
            {
                return status;
            }
            else                                                    //!< Otherwise, everything was a success...
            {
                minimum = BitConverter.ToUInt32(IOcmd.ReceivedData, 0); //!< Return Skipped Frequency Minimum
                maximum = BitConverter.ToUInt32(IOcmd.ReceivedData, 4); //!< Return Skipped Frequency Maximum
             }
            return status;                                          //!< Return the status from Comm
        }

        // Returns the raw post-processing mode word from subcommand 0x56 with no index.
        public virtual int GetStatisticsAcquisitionMode(ref UInt16 mode)
        {
            AEBusCmdData IOcmd = new AEBusCmdData(0xF8);    //!< Bus command
            IOcmd.SubCommand = 0x56;                        // 86 - Statistics Acquisition Post-Processing Mode Query
            int status = Comm.Execute(IOcmd, true);         //!< Execute the bus command
            if (status != 0)                                //!< If the operation was unsuccessful...
            {
                return status;
            }
            else                                            //!< Otherwise, everything was a success...
            {
                mode = BitConverter.ToUInt16(IOcmd.ReceivedData, 0); //!< Returns the current post-processing mode
            }
            return status;                                  //!< Return the status from Comm
        }

        // Subcommand 0x57 index 0 is the boost time and index 1 is the boost voltage; both are
        // 16-bit values. The out value is set to 0 before the call, so it reads 0 on failure.
        public virtual int GetPulseBoostTime(out UInt16 time)
        {
            time = 0;
            AEBusCmdData IOcmd = new AEBusCmdData((byte)0xF8);        //!< Bus command
            IOcmd.SubCommand = 0x57;                        // 87 - Power Edge Ramping Boost - used for pulsing
            IOcmd.WriteUShort(0x00);                        // Boost Time - 0x00

            int status = Comm.Execute(IOcmd, true);
            if (status != 0)
            {
                return status;
            }
            time = BitConverter.ToUInt16(IOcmd.ReceivedData, 0);

            return status;
        }

        public virtual int GetPulseBoostVoltage(out UInt16 voltage)
        {
            voltage = 0;
            AEBusCmdData IOcmd = new AEBusCmdData((byte)0xF8);        //!< Bus command
            IOcmd.SubCommand = 0x57;                        // 87 - Power Edge Ramping Boost - used for pulsing
            IOcmd.WriteUShort(0x01);                        // Boost Voltage - 0x01

            int status = Comm.Execute(IOcmd, true);
            if (status != 0)
            {
                return status;
            }
            voltage = BitConverter.ToUInt16(IOcmd.ReceivedData, 0);

            return status;
        }

        // The caller passes the index word through unchanged, so the value read depends entirely
        // on externalReg; this method does not check it.
        public virtual int GetUserCardNumberExternalFeedbackInputs(UInt16 externalReg, out UInt32 num)
        {
            num = 0;
            AEBusCmdData IOcmd = new AEBusCmdData(0xF8);    //!< Bus command
            IOcmd.SubCommand = 0x58;                        // 88 - User Card Number of Connected External Feedback Inputs
            IOcmd.WriteUShort(externalReg);                 // Write external register 
            int status = Comm.Execute(IOcmd, true);         //!< Execute the bus command
            if (status != 0)                                //!< If the operation was unsuccessful...
            {
                return status;
            }
            else                                            //!< Otherwise, everything was a success...
            {
                num = BitConverter.ToUInt32(IOcmd.ReceivedData, 0); //!< Returns the number of connected feedback inputs
            }
            return status;                                  //!< Return the status from Comm
        }

        // The model-based reads send two single bytes instead of one 16-bit index: first the
        // register number, then the mode selector. Swapping the order of the two writes would read
        // a different register.
        public virtual int GetModelBasedTuningMode(Int32 state, ref UInt32 mode)
        {
            AEBusCmdData IOcmd = new AEBusCmdData(0xF8);    //!< Bus command
            IOcmd.SubCommand = 0x59;                        // 89 - PD/PF Model Parameters
            IOcmd.WriteByte(0x00);                          // Tuning Mode register

            // Only state 0 selects the AE selector byte 2; every other state, not just 1, sends 0
            // for QT mode.
            if (state == 0) // PT
            {
                IOcmd.WriteByte(0x02);                      // AE mode
            }
            else
            {
                IOcmd.WriteByte(0x00);                      // QT mode
            }

            int status = Comm.Execute(IOcmd, true);         //!< Execute the bus command
            if (status != 0)                                //!< If the operation was unsuccessful...
            {
                return status;
            }
            else                                            //!< Otherwise, everything was a success...
            {
                mode = BitConverter.ToUInt32(IOcmd.ReceivedData, 0); //!< Return the PT/QT Switching Algorithm mode
            }
            return status;                                  //!< Return the status from Comm
        }

        // Register 1 is the reference angle. It is read as unsigned, while the detune angle in
        // register 3 is read as signed.
        public virtual int GetModelBasedReferenceAngle(Int32 state, ref UInt32 angle)
        {
            AEBusCmdData IOcmd = new AEBusCmdData(0xF8);    //!< Bus command
            IOcmd.SubCommand = 0x59;                        // 89 - PD/PF Model Parameters
            IOcmd.WriteByte(0x01);                          // Reference Angle register

            if (state == 0) // PT
            {
                IOcmd.WriteByte(0x02);                      // AE mode
            }
            else
            {
                IOcmd.WriteByte(0x00);                      // QT mode
            }

            int status = Comm.Execute(IOcmd, true);         //!< Execute the bus command
            if (status != 0)                                //!< If the operation was unsuccessful...
            {
                return status;
            }
            else                                            //!< Otherwise, everything was a success...
            {
                angle = BitConverter.ToUInt32(IOcmd.ReceivedData, 0); //!< Return the PT/QT Switching Algorithm reference angle
            }
            return status;                                  //!< Return the status from Comm
        }

        public virtual int GetModelBasedLoopCoefficient(Int32 state, ref UInt32 coefficient)
        {
            AEBusCmdData IOcmd = new AEBusCmdData(0xF8);    //!< Bus command
            IOcmd.SubCommand = 0x59;                        // 89 - PD/PF Model Parameters
            IOcmd.WriteByte(0x02);                          // Control Loop Coefficient register

            if (state == 0) // PT
            {
                IOcmd.WriteByte(0x02);                      // AE Mode
            }
            else
            {
                IOcmd.WriteByte(0x00);                      // QT Mode
            }

            int status = Comm.Execute(IOcmd, true);         //!< Execute the bus command
            if (status != 0)                                //!< If the operation was unsuccessful...
            {
                return status;
            }
            else                                            //!< Otherwise, everything was a success...
            {
                // The value is returned exactly as received. The remark that the algorithm uses
                // the complement of this coefficient is not applied anywhere here.
                coefficient = BitConverter.ToUInt32(IOcmd.ReceivedData, 0); //!< Return the PT/QT Switching Algorithm control coefficient (Algorithm Uses Complement of Control Loop Coefficient)
            }
            return status;                                  //!< Return the status from Comm
        }

        public virtual int GetModelBasedDetuneAngle(Int32 state, ref Int32 angle)
        {
            AEBusCmdData IOcmd = new AEBusCmdData(0xF8);    //!< Bus command
            IOcmd.SubCommand = 0x59;                        // 89 - PD/PF Model Parameters
            IOcmd.WriteByte(0x03);                          // De-Tune Angle register

            if (state == 0) // PT
            {
                IOcmd.WriteByte(0x02);                      // AE Mode
            }
            else
            {
                IOcmd.WriteByte(0x00);                      // QT Mode
            }

            int status = Comm.Execute(IOcmd, true);         //!< Execute the bus command
            if (status != 0)                                //!< If the operation was unsuccessful...
            {
                return status;
            }
            else                                            //!< Otherwise, everything was a success...
            {
                // Read as a signed 32-bit value so that negative detune angles come back
                // correctly. Reading it as UInt32 would turn -1 into 4294967295.
                angle = BitConverter.ToInt32(IOcmd.ReceivedData, 0); //!< Return the PT/QT Switching Algorithm de-tune angle
            }
            return status;                                  //!< Return the status from Comm
        }

        public virtual int GetModelBasedInitialGammaThreshold(Int32 state, ref UInt32 threshold)
        {
            AEBusCmdData IOcmd = new AEBusCmdData(0xF8);    //!< Bus command
            IOcmd.SubCommand = 0x59;                        // 89 - PD/PF Model Parameters
            IOcmd.WriteByte(0x04);                          // Magnitude Threshold register

            if (state == 0) // PT
            {
                IOcmd.WriteByte(0x02);                      // AE Mode
            }
            else
            {
                IOcmd.WriteByte(0x00);                      // QT Mode
            }

            int status = Comm.Execute(IOcmd, true);         //!< Execute the bus command
            if (status != 0)                                //!< If the operation was unsuccessful...
            {
                return status;
            }
            else                                            //!< Otherwise, everything was a success...
            {
                threshold = BitConverter.ToUInt32(IOcmd.ReceivedData, 0); //!< Return the PT/QT Switching Algorithm reference point photodiode reading threshold
            }
            return status;                                  //!< Return the status from Comm
        }

        // The photodiode reference point is register 0x0A. Registers 5 to 9 are skipped, and the
        // next two reads use 0x0B and 0x0C.
        public virtual int GetGammaReferencePoint(Int32 state, ref UInt32 point)
        {
            AEBusCmdData IOcmd = new AEBusCmdData(0xF8);    //!< Bus command
            IOcmd.SubCommand = 0x59;                        // 89 - PD/PF Model Parameters
            IOcmd.WriteByte(0x0A);                          // Photodiode Reference Point register

            if (state == 0) // PT
            {
                IOcmd.WriteByte(0x02);                      // AE Mode
            }
            else
            {
                IOcmd.WriteByte(0x00);                      // QT Mode
            }

            int status = Comm.Execute(IOcmd, true);         //!< Execute the bus command
            if (status != 0)                                //!< If the operation was unsuccessful...
            {
                return status;
            }
            else                                            //!< Otherwise, everything was a success...
            {
                point = BitConverter.ToUInt32(IOcmd.ReceivedData, 0); //!< Return the PT/QT Switching Algorithm reference magnitude indicativ of process (photodiode measurement)
            }
            return status;                                  //!< Return the status from Comm
        }

        // The real and imaginary parts of the reference gamma are read as signed values in two
        // separate commands, so they can come from different moments if the unit changes them
        // between the reads.
        public virtual int GetGammaReferenceReal(Int32 state, ref Int32 reference)
        {
            AEBusCmdData IOcmd = new AEBusCmdData(0xF8);    //!< Bus command
            IOcmd.SubCommand = 0x59;                        // 89 - PD/PF Model Parameters
            IOcmd.WriteByte(0x0B);                          // Gamma Real Part Reference Point register

            if (state == 0) // PT
            {
                IOcmd.WriteByte(0x02);                      // AE Mode
            }
            else
            {
                IOcmd.WriteByte(0x00);                      // QT Mode
            }

            int status = Comm.Execute(IOcmd, true);         //!< Execute the bus command
            if (status != 0)                                //!< If the operation was unsuccessful...
            {
                return status;
            }
            else                                            //!< Otherwise, everything was a success...
            {
                reference = BitConverter.ToInt32(IOcmd.ReceivedData, 0); //!< Return the PT/QT Switching Algorithm reference gamma (real part)
            }
            return status;                                  //!< Return the status from Comm
        }

        public virtual int GetGammaReferenceImaginary(Int32 state, ref Int32 reference)
        {
            AEBusCmdData IOcmd = new AEBusCmdData(0xF8);    //!< Bus command
            IOcmd.SubCommand = 0x59;                        // 89 - PD/PF Model Parameters
            IOcmd.WriteByte(0x0C);                          // Gamma Imaginary Part Reference Point register

            if (state == 0) // PT
            {
                IOcmd.WriteByte(0x02);                      // AE Mode
            }
            else
            {
                IOcmd.WriteByte(0x00);                      // QT Mode
            }

            int status = Comm.Execute(IOcmd, true);         //!< Execute the bus command
            if (status != 0)                                //!< If the operation was unsuccessful...
            {
                return status;
            }
            else                                            //!< Otherwise, everything was a success...
            {
                reference = BitConverter.ToInt32(IOcmd.ReceivedData, 0); //!< Return the PT/QT Switching Algorithm reference gamma (imaginary part)
            }
            return status;                                  //!< Return the status from Comm
        }

        // This overload always reads index 1, which the state-based overload below uses for any
        // nonzero state. Index 0 cannot be reached through this overload.
        public virtual int GetFixedFrequencyRampTime(ref UInt16 time)
        {
            AEBusCmdData IOcmd = new AEBusCmdData(0xF8);    //!< Bus command
            IOcmd.SubCommand = 0x5D;                        // 93 - Set point ramping fixed frequency fundamentals
            // WriteShort is used here where other methods use WriteUShort; for an index of 0 or 1
            // both produce the same two bytes.
            IOcmd.WriteShort(0x01);                         // Time is under index 0x01
            int status = Comm.Execute(IOcmd, true);         //!< Execute the bus command
            if (status != 0)                                //!< If the operation was unsuccessful...
            {
                return status;
            }
            else                                            //!< Otherwise, everything was a success...
            {
                time = BitConverter.ToUInt16(IOcmd.ReceivedData, 0); //!< Return the fixed frequency ramp time
            }
            return status;                                  //!< Return the status from Comm
        }

        // State 0 (PT) reads index 0 and any other state reads index 1.
        public virtual int GetFixedFrequencyRampTime(Int32 state, ref UInt16 time)
        {
            AEBusCmdData IOcmd = new AEBusCmdData(0xF8);    //!< Bus command
            IOcmd.SubCommand = 0x5D;                        // 93 - Request set point ramping related
            if (state == 0) // PT
            {
                IOcmd.WriteShort(0x00);                     // Index 0x00
            }
            else
            {
                IOcmd.WriteShort(0x01);                     // Index 0x01
            }
            int status = Comm.Execute(IOcmd, true);         //!< Execute the bus command
            if (status != 0)                                //!< If the operation was unsuccessful...
            {
                return status;
            }
            else                                            //!< Otherwise, everything was a success...
            {
                time = BitConverter.ToUInt16(IOcmd.ReceivedData, 0); //!< Return the fixed frequency ramp time
            }
            return status;                                  //!< Return the status from Comm
        }

        // Requested (configured) tuning mask times are at indexes 0 for PT and 2 for any other
        // state. The odd indexes are not read in this file.
        public virtual int GetRequestedTuningMaskTime(Int32 state, ref UInt16 maskTime)
        {
            AEBusCmdData IOcmd = new AEBusCmdData(0xF8);    //!< Bus command
            IOcmd.SubCommand = 0x5E;                        // 94 - Tuning Mask Context Time Return Configured time
            if (state == 0) // PT
            {
                IOcmd.WriteShort(0x00);                     // Index 0x00
            }
            else
            {
                IOcmd.WriteShort(0x02);                     // Index 0x02
            }
            int status = Comm.Execute(IOcmd, true);         //!< Execute the bus command
            if (status != 0)                                //!< If the operation was unsuccessful...
            {
                return status;
            }
            else                                            //!< Otherwise, everything was a success...
            {
                maskTime = BitConverter.ToUInt16(IOcmd.ReceivedData, 0); //!< Return the Requested Mask Tuning Time
            }
            return status;                                  //!< Return the status from Comm
        }

    }
}
