using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.IO;
using AECommLibrary;
using VFP.Forms.Monitor;
using VFP.Forms.Logging;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.FastDAQ;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.EEPROM;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.AutoRun;
using VFP.Forms.DataLogging;
using VFP.Forms.ResetStatistics;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.EasyButton;
using VFP.Forms;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Main;

namespace VFP.Devices
{
    /// <summary>
    /// Device Class of Rev.A DC Supply; 7434718_A00
    /// 
    /// This class implements special functions for 
    /// Rev.2.00.xx of 7434718 ALTEVEL-PRO RF generator.
    /// </summary>
    internal partial class Device_7434718_A00 : AEDevice,
        IPowerOnOff,                                // Power On/Off
        IFrequencyReadoutSingleDualPulsing,         // Frequency readout
        IPowerReadoutSingleDualPulsing,             // Power readout
        IRegulationModeMultiLevelPulsing,           // Regulation mode
        IRegulationMode, // RegulationMode
        IControlMode,                               // Control Mode
        ISetpoint,                                  // Setpoint, legacy
        ISetpointDualLevelPulsing,                  // Setpoint, Pulsing dual level
        IExternalReadbackBias,                      // External Readback / Bias
        IUnitInfo,                                  // Unit Info
        IGeneratorReadings,                         // Generator Readings
        IFenneRo,                          // ALTEVEL-Mode Statistics
        IProcessStatus,                             // Process Status
        IFaultsWarnings,                            // Faults and warnings
        IBasicViewDualPulsing,                      // Basic View Pulsing Dual level
        IBasicViewStandard,
        ISerialPort,                                // Serial Port Configuration
        INetwork,                                   // Network Configuration
        IWatchdog,                                  // Watchdog timer configuration

        IPowerLimitsCorrectionCoeffUserMemoryMode,  // Limits: Forward power correction coefficient; ALTEVEL-Mode User Memory Setting
        IPowerLimitsCorrectionCoeff,                // Limits: Forward power correction coefficient
        IPowerLimits,                               // Configuration: Power limits
        ISetPointRampingMultiLevelPulsing,      // Configuration, Setpoint Ramp
        IRampingMemoryConfigurationMode,        // Configuration, Ramping Memory Configuration
        IRampingMemoryMode,                     // Configuration, Ramping Memory Bank

        IRealTimeClock,                         // Configuration, Real Time Clock
        IRecipe,                                // Configuration, Recipes
        IEditRecipeDualPulsing,              // Edit Recipe, includes alll of ALTEVEL/Memory Auto/Manual Recipe edit forms. No pulsing forms require a seperate edit recipe
        IEditRecipe,                            // Edit Recipe, Pulsing Dual Level, Button to make ”Copy of ” Recipe opening an editable Pulsing dual level recipe. As an example the Edit ALTEVEL-Mode Recipe.
        IPINReadOnly,                           // Configuration: PIN: Read Only
        IArcConfiguration,                      // Configuration: Arc Management: Arc Configuration
        IArcStatus,                             // Configuration: Arc Management: Arc Status
        ICexControl,                            // Configuration: CEX Control; Phase Offset
        IIMDControl,                            // Configuration: IMD Control

        IPulsingMode,                              // Configuration: Pulsing: Mode, RF ON//RF OFF
        IPulsingParametersSimultaneousSend,     // Configuration: Pulsing: Pulsing Parameters, simultaneous send, no limits checking 
        IPulsingParameters,                     // Configuration: Pulsing: Pulsing Parameters
        ISyncDelayDualPulsing,                  // Configuration: Pulsing: Sync Delay
        ISlaveDualPulsing,                      // Configuration: Pulsing: Slave
        IPulsingOutput,                         // Configuration: Pulsing: Output
        IPulsingRamp,                           // Configuration: Pulsing: Pulsing Ramp
        IPulseMeasurementDelays,                // Configuration: Pulsing: Pulse Measurement Delays 
        IPulsingCapabilities,                   // Configuration: Pulsing: Pulsing Capabilities
        IMeasuredPulsingParameters,             // Configuration: Pulsing: Measured Pulsing Parameters
        IPulseWarningErrorThreshold,            // Configuration: Pulsing: Pulse Warning/Error Threshold Settings
        IPulseWarningFaultStatus,               // Configuration: Pulsing: Pulse Warning/Fault Status
        IPowerEdgeRampingDualPulsing,           // Configuration: Pulsing, Power Edge Ramping
        IFrequencyEdgeRampingDualPulsing,      // Configuration: Pulsing, Frequency Edge Ramping


        IFastIgnitionTuningStepBounds,          // Frequency Tuning and Ignition: Fast Ignition/Tuning: Step Bounds: Maximum and Minimum Frequency
        IFastIgnitionTuning,                    // Frequency Tuning and Ignition: Fast Ignition/Tuning
        IFastIgnition,                          // Frequency Tuning and Ignition: Fast Ignition

        IModelBasedMultiLevelPulsing,           // Frequency: Frequency/Tuning & Ignition: Model Based
        IModelBasedMultiLevelPulsingAE,         // Frequency: Frequency/Tuning & Ignition: Model Based, only ALTEVEL-Mode Sections

        IFrequencyBasicMemoryAndRampingMultiLevelPulsing,    // Frequency: Frequency/Tuning & Ignition: Basic: Tuning Mode / Memory Mode/ Frequency Limits
        IFrequencyBasicAndMemoryModeMultiLevelPulsing,       // Frequency: Frequency/Tuning & Ignition: Basic: Tuning Mode / Memory Mode

        IFrequencyBasicMultiLevelPulsing,       // Frequency: Frequency/Tuning & Ignition: Basic: 
        IFrequencyBasic,                        // Frequency: Frequency/Tuning & Ignition: Basic: Single level no Memory mode

        ITuningParametersDualLevelPulsing,      // Frequency: Frequency/Tuning & Ignition: Tuning Parameters, pulsing, Dual Level combined all levels
        IGammaThresholdMultiLevelPulsing,       // Frequency: Gamma Threshold, pulsing, supports recipes
        IIgnitionMode,                          // Frequency: Ignition Mode
        IFrequencyStepMultiLevelPulsing,        // Frequency: Frequency Step, pulsing, supports recipes
        IFrequencyStep,                         // Frequency: Frequency Step, Legacy
        IFrequencyStepGain,                     // Frequency: Frequency Step / Frequency step gain
        IFrequencyTuningModeVarToFixedSolo,     // Frequency: Frequency Tuning Mode, Variable to Fixed Tuning Mode select
        IFrequencyTuningMode,                   // Frequency: Frequency Tuning Mode
        IFrequencyTuningMaskTimeMultiLevelPulsing,                            // Frequency: Frequency Tuning Mask Time, Pulsing
        ISweepParametersFreqStepDirectionMultiLevelPulsing,                   // Frequency: Sweep Parameters - frequency step direction and forward/reflected power thresholds
        IFrequencySkip,                                                       // Frequency: Frequency Skip
        IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,                  // Frequency: Configurable ignition and tune delay mode
        IConfigurableIgnitionMultiLevelPulsing,                               // Frequency: Configurable ignition, pulsing

        IUserReadbackFilterConfig,              // User Card I/O Configuration: Readback Filter Time Constant
        IUserCardLowScale,                      // User Card I/O Configuration: User Card Low Scale Configuration
        IUserCardConfiguration,                 // User Card I/O Configuration

        IDualPulsingParamConsolidated,          // Configuration Dual PUlsing Memory Level Paramters, all Dual Pulsing doorses
        
        ISetpointChangeMaskTime,                // Configuration: General: Setpoint Change Mask Time
        IUnlockedFaultLatchState,               // Configuration: General: Unlocked Fault Latch State
        IDeviceConfig,                          // Configuration: Configuration File: Configuration File in EEPROM
        ISyncTech,                              // Configuration: Syn Tech
        ISmithChart,                            // Smith Chart

        ILogging,                               // Logging
        IMonitor,                               // Monitor

        IStatisticsDisplay,                     // Statistics
        IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
        IStatisticsParametersDualPulsingAcquisitionPercentMode, // Statistics, Dual Pulsing Level, for both Active and Cumulative Statistics

        IFastDAQ,                               // Fast DAQ

        IPINEdit,                               // Technical:: PIN Edit

        ILoopOperation,                         // Technical :: Control Loop Info
        IDACSlider,                             // Technical :: Control Loop: DAC Sliders

        IMotherboardOnboardADC,                 // Technical: Motherboard 10-bit ADC Data
        IMainBoostADC,                          // Technical: Main Boost 10-bit ADC data
        IBuckADC,                               // Technical: Buck 10-bit ADC data
        IRFControlADC,                          // Technical: RF Control 10-bit ADC data

        IMeasurementData,                       // Technical: Measurement: Actual DAC Values; 12 bit ADC Readings
        IMeasurementCorrectionFactors,          // Technical: Measurement: Correction Factors

        IUserCardBase,                          // Technical: User Card Base classs
        IInputLatchData,       // Technical: User Card Input Latch Data
        IOutputLatchData,      // Technical: User Card Output Latch Data
        IUserCardSetpointInput,                 // Technical: User Card: Setpoint Input
        IUserCardDCBiasInput,                   // Technical: User Card: DC Bias Input
        IForwardPowerDAC,                       // Technical: User Card: Forward Power DAC Scaling
        IReflectedPowerDAC,                     // Technical: User Card: Reflected Power DAC Scaling
        IDeliveredPowerDAC,                     // Technical: User Card: Delivered Power DAC Scaling

        IColdplateWaterThermistor,              // Technical: Thermistor: Water ColdPlate
        IBoostThermistor,                       // Technical: Thermistor: Main Boost
        IBuckThermistor,                        // Technical: Thermistor: Buck
        IRFControlThermistor,                   // Technical: Thermistor: RF Control

        IRegisterEditor,                        // Technical: DMA
        IDCSectionFPGA,                         // Technical: DMA

        IMaskedFaultsNVSetState,                // Technical: Masked Faults NVS Set State command
        IMaskedFaultsNV,                        // Technical: Masked Faults NVS

        IPerformanceMonitorStatistics,          // Technical: Performance Monitor Statistics

        IFanOperation4,                         // Technical: Fan Operation (4 Fan System)
        IFanSpeed4SingleCommand,                   // Technical: Fan Speed 4
        IFanAirFlow,                            // Technical: Fan Air Flow

        ILEDPanel,                              // Technical: LED Panel
        IACLine3Phase,                          // Technical: DC Section: DC 10-bit ADC Data
        IDCVoltageCurrent,                      // Technical: DC Section: DC 12-bit ADC Data
        IPhaseOffsetCalibration,                // Technical: CEX: Phase Offset Calibration
        IOutputAmplitudeScaleFactor,            // Technical: CEX: IOutput Amplitude Scale Factor
        IOutputPhaseCalibrationValue,           // Technical: CEX: IOutput Phase Calibration Value
        IDCFaultLog,                            // Technical: DC Fault Log

        IEEPROMDigitalSignature,               // Technical: EEPROM: Digital Signature
        IEEPROM,                                // Technical: EEPROM

        ITuningLogDualPulsing,                       // Technical:Tuning Log, Dual Level Pulsing
        ITuningLog,                             // Technical: Tuning Log

        ISweepLog,                              // Technical: Sweep Log

        IResetStatistics,                       // Technical: Reset Statistics

        IDataLogging,                           // Data Logging
        IInternalLogging,                       // Internal Logging
        ILoggingEvent,                          // Logging Event
        ICommunicationLogging,                  // Communication Logging

        IConfigFile,                            // Config File Editor
        IEasyButtonConfigFile,                  // Config File for Easy Button configuration
        IEasyButton,                            // EasyButton

        IAutoRunDualPulsing,                    // AutoRun Dynamic Dual Pulsing
        IAutoRun                                // AutoRun
    {
        #region Configuration: Ramping Mode
        /// <summary>
        /// Sets the ramping configuration mode 
        /// </summary>
        /// <param name="mode">ramping configuration mode 0, 1, or 2</param>
        /// <returns>error code</returns>
        public virtual int SetRampingConfigurationMode(UInt16 mode)
        {
            // Build the command
            AEBusCmdData cmd = new AEBusCmdData(31);
            // The leading word 5 selects the ramping configuration entry of command 31. Two zero
            // words pad the payload after the mode.
            cmd.WriteUShort(5);
            // Mode is documented as 0, 1 or 2. It is sent as given, with no range check in this
            // method.
            cmd.WriteUShort(mode);
            // Trailing zero words keep the fixed payload length the device expects.
            cmd.WriteUShort(0);
            cmd.WriteUShort(0);

            // Return the command
            return Comm.Execute(cmd, true);
        }
        #endregion

        #region Configuration: General

        #region CEX
        /// <summary>
        /// Set CEX Phase Offset
        /// </summary>
        /// <returns>error code</returns>
        public virtual int SetCexPhaseOffset(UInt16 PhaseOffset)
        {
            // Build the command
            AEBusCmdData cmd = new AEBusCmdData(32);
            // Index 0 of command 32 is the phase offset entry. The value follows as an unsigned
            // 16-bit word.
            cmd.WriteByte(0);
            cmd.WriteUShort((UInt16)PhaseOffset);

            // Return the command
            return Comm.Execute(cmd, true);
        }
        #endregion
        #endregion

        #region Configuration: Arc Management
        /// <summary>
        /// Sets the arc suppression time.  The arc suppression time is defined as the length of time RF power
        /// is turned off during the NEG_POWER_KILL generation sequence.  The sequence consists of turning RF
        /// off, sleeping for this period of time, then setting the RF power back to its original value.
        /// </summary>
        /// <param name="time">the amount of time RF Power will be off entering uS (2-32767)</param>
        /// <returns>error code</returns>
        public virtual int SetArcSuppressionTime(UInt16 time)
        {
            // Build the command
            AEBusCmdData cmd = new AEBusCmdData(36);
            // Command 36 multiplexes every arc setting. The leading byte is the parameter index (0
            // through 10) and a 16-bit value follows. Sending the wrong index silently changes a
            // different arc parameter.
            cmd.WriteByte(0);
            // Documented range is 2 to 32767 µs. Larger values fit in the UInt16 but are outside
            // that range and are not checked here.
            cmd.WriteUShort(time);

            // Return the command
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the arc initial delay time.  The arc initial time is defined as the length of time
        /// RF power is turned off to initate arc handling.
        /// </summary>
        /// <param name="time">the amount of time RF Power will be off entering uS (2-32767)</param>
        /// <returns>error code</returns>
        public virtual int SetArcInitialDelayTime(UInt16 time)
        {
            // Build the command
            AEBusCmdData cmd = new AEBusCmdData(36);
            // Index 1 is the initial delay, with the same documented range as the suppression
            // time.
            cmd.WriteByte(1);
            cmd.WriteUShort(time);

            // Return the command
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the arc Setpoint delay time.  The Setpoint delay time is defined as the length of time
        /// after RF power return to definded Setpoints.
        /// </summary>
        /// <param name="time">the amount of time RF Power will be off entering uS (2-32767)</param>
        /// <returns>error code</returns>
        public virtual int SetArcSetpointDelayTime(UInt16 time)
        {
            // Build the command
            AEBusCmdData cmd = new AEBusCmdData(36);
            // Index 2 is the setpoint delay.
            cmd.WriteByte(2);
            cmd.WriteUShort(time);

            // Return the command
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the arc number of attempts,this is defined as number of time RF will start after RF is turned off by external arc(s).
        /// </summary>
        /// <param name="attempts">the arc number of attemps (1-20)</param>
        /// <returns>error code</returns>
        public virtual int SetArcNumberOfAttempts(UInt16 attempts)
        {
            // Build the command
            AEBusCmdData cmd = new AEBusCmdData(36);
            // Index 3 is the number of attempts, documented as 1 to 20.
            cmd.WriteByte(3);
            cmd.WriteUShort(attempts);

            // Return the command
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the arc reflected power threshold.  Any arc(s) with a reflected power greater than this threshold 
        /// is seen as an arc to consider in the arc count.  Reflected power arc(s) less than this power setting are
        /// passed to the tuner.
        /// </summary>
        /// <param name="mode">Reflected power arc detection mode (0=DISABLED, 1=ENABLED)</param>
        /// <returns>error code</returns>
        public virtual int SetArcReflectedPowerDetectionMode(UInt16 mode)
        {
            // Build the command
            AEBusCmdData cmd = new AEBusCmdData(36);
            // Index 4: 0 disables and 1 enables reflected power arc detection.
            cmd.WriteByte(4);
            cmd.WriteUShort(mode);

            // Return the command
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the arc external input mode.  This mode specifies the conditions of an external
        /// arc across the lifetime of the arc's input.
        /// </summary>
        /// <param name="mode">0=EDGE_ONLY, 2=ACTIVE_HIGH, 3=ACTIVE_LOW</param>
        /// <returns>error code</returns>
        public virtual int SetArcExternalInputMode(UInt16 mode)
        {
            // Build the command
            AEBusCmdData cmd = new AEBusCmdData(36);
            // Index 5. The documented values are 0, 2 and 3, so 1 is not among them.
            cmd.WriteByte(5);
            cmd.WriteUShort(mode);

            // Return the command
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the arc RF power latch state.  This setting determines between RF power remaining off 
        /// or returning to the set power level after RF has been turned off in response to an external arc.
        /// </summary>
        /// <param name="state">0=LATCH, 1=START</param>
        /// <returns>error code</returns>
        public virtual int SetArcRFPowerLatchState(UInt16 state)
        {
            // Build the command
            AEBusCmdData cmd = new AEBusCmdData(36);
            // Index 6: 0 latches RF off and 1 restarts RF after an external arc.
            cmd.WriteByte(6);
            cmd.WriteUShort(state);

            // Return the command
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the arc output signal under arcing events.
        /// </summary>
        /// <param name="mode">0=NEGATIVE POWER KILL, 1=RF KILL</param>
        /// <returns>error code</returns>
        public virtual int SetArcOutputSignalControl(UInt16 mode)
        {
            // Build the command
            AEBusCmdData cmd = new AEBusCmdData(36);
            // Index 7 selects the arc output signal behaviour.
            cmd.WriteByte(7);
            cmd.WriteUShort(mode);

            // Return the command
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the reflection coefficient window for which arcs are to be counted for the left side of the Smith Chart.
        /// </summary>
        /// <param name="window">window (0-127)</param>
        /// <returns>error code</returns>
        public virtual int SetArcReflectionCoefficientWindow(UInt16 window)
        {
            // Build the command
            AEBusCmdData cmd = new AEBusCmdData(36);
            // Index 8. The window is documented as 0 to 127.
            cmd.WriteByte(8);
            cmd.WriteUShort(window);

            // Return the command
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Resets the cumulative arc events count to zero
        /// </summary>
        /// <returns>error code</returns>
        public virtual int ResetCumulativeArcEvents()
        {
            // Build the command
            AEBusCmdData cmd = new AEBusCmdData(36);
            // Index 9 resets the count. The zero value is a placeholder to keep the payload the
            // same size as the other indices.
            cmd.WriteByte(9);
            cmd.WriteUShort(0);

            // Return the command
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Set the arc gamma detection mode
        /// </summary>
        /// <param name="mode">0=DISABLED, 1=ARC_ACVTIVE_LOW, 2=ARC_ACVTIVE_HIGH</param>
        /// <returns>error code</returns>
        public virtual int SetArcGammaDetectionMode(UInt16 mode)
        {
            // Build the command
            AEBusCmdData cmd = new AEBusCmdData(36);
            // Index 10 selects the gamma detection mode, 0 to 2.
            cmd.WriteByte(10);
            cmd.WriteUShort(mode);

            // Return the command
            return Comm.Execute(cmd, true);
        }
        #endregion

        #region Configuration: IMD Control
        /// <summary>
        /// Set tuning timeout values.
        /// </summary>
        /// <param name="time">default time period for tuning timeout function</param>
        /// <param name="mode">mode for controlling timeout function</param>
        /// <param name="state1Gamma">gamma amplitude threshold for state = 1</param>
        /// <param name="state0Gamma">gamma amplitude threshold for state = 0</param>
        /// <returns>error code</returns>
        public virtual int SetTuningTimeoutValues(UInt32 time, UInt16 mode, UInt16 state1Gamma, UInt16 state0Gamma)
        {
            // Build the command
            AEBusCmdData cmd = new AEBusCmdData(38);
            // The time is a 32-bit value followed by three 16-bit words, so the payload is 10
            // bytes in this order.
            cmd.WriteUInt(time);
            cmd.WriteUShort(mode);
            cmd.WriteUShort(state1Gamma);
            cmd.WriteUShort(state0Gamma);

            // Return the command
            return Comm.Execute(cmd, true);
        }

        #region Configuration: Watchdog Timer
        /// <summary>
        /// Set watchdog unpetted timer.
        /// </summary>
        /// <param name="timer">time interval to time out in seconds</param>
        /// <returns>error code</returns>
        public virtual int SetWatchdogTimer(UInt16 timer)
        {
            // Build the command
            AEBusCmdData cmd = new AEBusCmdData(39);
            // Index 0 of command 39 holds the watchdog timeout, in seconds.
            cmd.WriteByte(0);
            cmd.WriteUShort(timer);

            // Return the command
            return Comm.Execute(cmd, true);
        }
        #endregion

        /// <summary>
        /// Set ALTEVEL-Bus-Time-Out value.
        /// </summary>
        /// <param name="time">default time period for aebus time out function</param>
        /// <returns>error code</returns>
        public virtual int SetAEBusTimeOut(UInt16 time)
        {
            // Build the command
            AEBusCmdData cmd = new AEBusCmdData(40);
            // The timeout is the only payload word of command 40.
            cmd.WriteUShort(time);

            // Return the command
            return Comm.Execute(cmd, true);
        }
        #endregion

        #region Configuration: Pulsing
        #endregion

        #region Configuration: Frequency/Tuning and Ignition
        #region Fast Ignition/Tuning
        /// <summary>
        /// Set the minimum tuning frequency
        /// </summary>
        /// <param name="freq">minimum tuning frequency</param>
        /// <returns>error code</returns>
        public virtual int SetMinimumTuningFrequency(UInt32 freq)
        {
            // Build the command
            AEBusCmdData cmd = new AEBusCmdData(44);
            // Minimum (44) and maximum (45) tuning frequencies are separate commands. This method
            // does not check that the minimum is below the maximum.
            cmd.WriteUInt(freq);

            // Return the command
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Set the maximum tuning frequency.
        /// </summary>
        /// <param name="freq">maximum tuning frequency</param>
        /// <returns>error code</returns>
        public virtual int SetMaximumTuningFrequency(UInt32 freq)
        {
            // Build the command
            AEBusCmdData cmd = new AEBusCmdData(45);
            // Set the maximum through command 45 with a 32-bit value.
            cmd.WriteUInt(freq);

            // Return the command
            return Comm.Execute(cmd, true);
        }

        #endregion

        #region Fast Ignition
        /// <summary>
        /// Set tuning start frequency of Memory Mode
        /// </summary>
        /// <param name="frequency">the tuning frequency</param>
        /// <returns>error code</returns>
        public virtual int SetTuningStartFrequency(UInt32 frequency)
        {
            // Build the command
            AEBusCmdData cmd = new AEBusCmdData(46);
            // The legacy form sends no pulsing selector, just the 32-bit frequency.
            cmd.WriteUInt(frequency);

            // Return the command
            return Comm.Execute(cmd, true);
        }
        /// <summary>
        /// Set Tuning Start Frequency of Memory Mode for pulsing on or off
        /// </summary>
        /// <param name="state"></param>
        /// <param name="freq"></param>
        /// <returns></returns>
        public virtual int SetTuningStartFrequency(int state, UInt32 freq)
        {
            // This overload shares command 46 with the single-argument version, which sends no
            // selector byte. The device tells the two apart by payload length, so the extra byte
            // must stay first.
            AEBusCmdData cmd = new AEBusCmdData(46);

            // The pulsing-state argument maps to a leading selector byte: state 0 sends 2, state 1
            // sends 1, and any other value sends 0. For example, state 0 with 13560000 gives
            // selector 2 followed by the 32-bit frequency.
            if (state == 0)
            {
                cmd.WriteByte(2);
            }
            else if (state == 1)
            {
                cmd.WriteByte(1);
            }
            else
            {
                cmd.WriteByte(0);
            }
            cmd.WriteUInt(freq);

            // Return the command
            return Comm.Execute(cmd, true);
        }

        #endregion
        #endregion

        #region Configuration: Frequency
        #region Basic
        /// <summary>
        /// Set the frequency control mode to either Fixed 
        /// Frequency,Variable Frequency or Model-Based 
        /// </summary>
        /// <param name="mode">frequency control mode</param>
        /// <returns>error code</returns>
        public virtual int SetFrequencyMode(byte mode)
        {
            // Build the command
            AEBusCmdData cmd = new AEBusCmdData(48);
            // A single mode byte with no selector is the non-pulsing form.
            cmd.WriteByte(mode);

            // Return the command
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// sets frequency control mode for pulsing on or off
        /// </summary>
        /// <param name="state"></param>
        /// <param name="mode"></param>
        /// <returns></returns>
        public virtual int SetFrequencyMode(int state, byte mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(48);

            // Only states 0 and 1 write a selector byte. For any other state the payload is the
            // mode byte alone, which is identical to the single-argument overload.
            if (state == 0)
            {
                cmd.WriteByte(2);
            }
            else if (state == 1)
            {
                cmd.WriteByte(1);
            }

            // The mode byte always follows the optional selector, so the payload is one or two
            // bytes long.
            cmd.WriteByte(mode);

            // Return the command
            return Comm.Execute(cmd, true);
        }

        #endregion

        #region Frequency Tuning Mode
        /// <summary>
        /// Set the retuning threshold
        /// </summary>
        /// <param name="threshold">retuning power level</param>
        /// <returns>error code</returns>
        public virtual int SetRetuningThreshold(UInt32 threshold)
        {
            // Build the command
            AEBusCmdData cmd = new AEBusCmdData(58);
            // The 32-bit threshold is the only payload in the legacy form.
            cmd.WriteUInt(threshold);

            // Return the command
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// set Retuning threshold for Pulsing on or off
        /// </summary>
        /// <param name="state"></param>
        /// <param name="threshold"></param>
        /// <returns></returns>
        public virtual int SetRetuningThreshold(int state, UInt32 threshold)
        {
            // Command 58 without a selector is the legacy single-level form. This form prefixes
            // one byte before the 32-bit threshold.
            AEBusCmdData cmd = new AEBusCmdData(58);

            // This overload uses a different fallback than its siblings: any state other than 0 or
            // 1 sends selector 3, not 0. Mirror that here if the mapping is ever shared with the
            // other pulsing overloads.
            if (state == 0)
            {
                cmd.WriteByte(2);
            }
            else if (state == 1)
            {
                cmd.WriteByte(1);
            }
            else
            {
                cmd.WriteByte(3);
            }

            cmd.WriteUInt(threshold);

            // Return the command
            return Comm.Execute(cmd, true);
        }
        #endregion

        #region Frequency Tuning Mask Time
        /// <summary>
        /// Set the tune delay
        /// </summary>
        /// <param name="time">tune delay time</param>
        /// <returns>error code</returns>
        public virtual int SetTuneDelay(UInt32 time)
        {
            // Build the command 
            AEBusCmdData cmd = new AEBusCmdData(60);
            // The 32-bit delay is the only payload in the legacy form.
            cmd.WriteUInt(time);

            // Return the command
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Set tune delay when pulsing is on or off
        /// </summary>
        /// <param name="state"></param>
        /// <param name="delay"></param>
        /// <returns></returns>
        public virtual int SetTuneDelay(int state, UInt32 delay)
        {
            // Build the command 
            AEBusCmdData cmd = new AEBusCmdData(60);

            // Same mapping as the tuning start frequency: 0 goes to 2, 1 goes to 1, and anything
            // else goes to 0, followed by the 32-bit delay.
            if (state == 0)
            {
                cmd.WriteByte(2);
            }
            else if (state == 1)
            {
                cmd.WriteByte(1);
            }
            else
            {
                cmd.WriteByte(0);
            }
            cmd.WriteUInt(delay);

            // Return the command
            return Comm.Execute(cmd, true);
        }

        // Command 61 with the frequency as the only payload, a 32-bit value.
        public virtual int SetFixedFrequency(UInt32 frequency)
        {
            // Build the command
            AEBusCmdData cmd = new AEBusCmdData(61);
            cmd.WriteUInt(frequency);

            // Return the command
            return Comm.Execute(cmd, true);
        }

        // Pulsing-state overload of command 61. State 0 adds selector 2 and state 1 adds selector
        // 1 before the frequency.
        public virtual int SetFixedFrequency(int state, UInt32 frequency)
        {
            AEBusCmdData cmd = new AEBusCmdData(61);

            // As with SetFrequencyMode, a state outside 0 and 1 adds no selector. The payload then
            // matches the one-argument overload: a 32-bit frequency only.
            if (state == 0)
            {
                cmd.WriteByte(2);
            }
            else if (state == 1)
            {
                cmd.WriteByte(1);
            }
            cmd.WriteUInt(frequency);

            // Return the command
            return Comm.Execute(cmd, true);
        }
        #endregion
        #endregion

        #region Configuration: Recipe
        #endregion

        #region Device General Functions

        /// <summary>
        /// Executes a reset to the microprocessor.  Note that this command 
        /// does not require a the device to be locked
        /// </summary>
        /// <returns></returns>
        public virtual int Reset()
        {
            // Prompt the user if they want to reset the microprocesser, all unsaved changes may be lost
            if (AEMessageBox.Show("Reset Microprocesser?", MessageButtons.YesNo, MessageBoxIcon.None) != DialogResult.Yes)
            {
                // Returning 0 here means callers cannot tell a declined prompt from a completed
                // reset by the return value alone.
                return 0;
            }

            // Command 66 carries a single fixed byte. It is built only after the user confirms.
            AEBusCmdData cmd = new AEBusCmdData(66);
            // The confirmation is the only guard in this method: the dialog runs before any bus
            // traffic, so answering No sends nothing and returns 0, the same value the caller sees
            // after a successful reset.
            cmd.WriteByte(0xAA);
            int status = Comm.Execute(cmd, true);
            if (status == 0)
            {
                // OnResetting runs only after the device accepts the command (status 0). A failed
                // send leaves any listeners unaware, so they never tear down state for a reset
                // that did not happen.
                OnResetting();
            }
            return status;
        }

        /// <summary>
        /// Unlocks the device by entering a password
        /// </summary>
        /// <returns>error code</returns>
        public override int Unlock()
        {
            // The unlock level passed here is fixed for this device. OnUnlocked fires only on
            // status 0, so a rejected unlock raises no event.
            int status = UnlockAdvanced(4);
            if (status == 0)
            {
                OnUnlocked();
            }
            return status;
        }
        #endregion

        #region Configuration: Serial Port

        /// <summary>
        /// Sets the serial port configuration parameters.
        /// </summary>
        /// <param name="serialPort">serial port setting</param>
        /// <param name="address">serial address setting</param>
        /// <param name="rate">baud rate setting</param>
        /// <param name="serialInterface">serial interface setting</param>
        /// <returns>error code</returns>
        public virtual int SetSerialPortParameters(byte serialPort, byte address, byte rate, byte serialInterface)
        {
            // Build the command
            AEBusCmdData cmd = new AEBusCmdData(69);
            // The first byte is always 1, whatever serialPort holds. Address, rate and interface
            // follow as bytes.
            cmd.WriteByte(1);

            cmd.WriteByte(address);
            cmd.WriteByte(rate);
            cmd.WriteByte(serialInterface);

            // Return the command
            return Comm.Execute(cmd, true);
        }

        #endregion

        #region Configuration: Network

        /// <summary>
        /// Sets the time of the Real Time Clock.
        /// </summary>
        /// <param name="Time">real time clock value</param>
        /// <returns>error code</returns>
        public virtual int SetTime(RTC Time)
        {
            // Build the command
            AEBusCmdData cmd = new AEBusCmdData(70);
            // The clock fields go out as bytes from seconds up to year. Each value must fit in a
            // byte, so the year is sent as whatever Time.Year holds, truncated to that size.
            cmd.WriteByte(Time.Seconds);
            cmd.WriteByte(Time.Minutes);
            cmd.WriteByte(Time.Hours);
            cmd.WriteByte(Time.DayOfWeek);
            cmd.WriteByte(Time.Day);
            cmd.WriteByte(Time.Month);
            cmd.WriteByte(Time.Year);

            // Return the command
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the ip address of the network configuration.
        /// </summary>
        /// <param name="address">IP address</param>
        /// <returns>error code</returns>
        public virtual int SetIPAddress(byte[] address)
        {
            // Build the command
            AEBusCmdData cmd = new AEBusCmdData(71);
            // Command 71 sets network fields. The leading byte is the selector: 0 IP, 1 gateway, 2
            // mask, 5 DHCP, 200 name, 202 DNS IP, 203 DNS configuration.
            cmd.WriteByte(0);
            // The array is written as given, and its length is not checked here.
            cmd.WriteByteArray(address);

            // Return the command
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the gateway address of the network configuration.
        /// </summary>
        /// <param name="address">gateway address</param>
        /// <returns>error code</returns>
        public virtual int SetDefaultGateway(byte[] address)
        {
            // Build the command
            AEBusCmdData cmd = new AEBusCmdData(71);
            // Selector 1, gateway address.
            cmd.WriteByte(1);
            cmd.WriteByteArray(address);

            // Return the command
            return Comm.Execute(cmd, true);
        }
        /// <summary>
        /// Sets the subnet mask of the network configuration.
        /// </summary>
        /// <param name="address">subnet mask</param>
        /// <returns>error code</returns>
        public virtual int SetSubnetMask(byte[] address)
        {
            // Build the command
            AEBusCmdData cmd = new AEBusCmdData(71);
            // Selector 2, subnet mask.
            cmd.WriteByte(2);
            cmd.WriteByteArray(address);

            // Return the command
            return Comm.Execute(cmd, true);
        }
        /// <summary>
        /// Sets the dynamic host configuration protocol (DHCP) enable flag of the network configuration.
        /// </summary>
        /// <param name="enabled">DHCP enable flag</param>
        /// <returns>error code</returns>
        public virtual int SetDHCPEnable(bool enabled)
        {
            // Build the command
            AEBusCmdData cmd = new AEBusCmdData(71);
            // Selector 5, followed by a bool written as a flag.
            cmd.WriteByte(5);
            cmd.WriteBool(enabled);

            // Return the command
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the config mode for the front and rear panel. 
        /// </summary>
        /// <returns>error code</returns>
        public virtual int SetConfigMode()
        {
            // Build the command
            AEBusCmdData cmd = new AEBusCmdData(71);
            // This payload is fixed and takes no arguments. Its bytes are sent exactly as listed.
            cmd.WriteByte(0x38);
            cmd.WriteByte(0x05);
            cmd.WriteByte(0x01);
            cmd.WriteByte(0x00);

            // Return the command
            return Comm.Execute(cmd, true);
        }


        /// <summary>
        /// Sets the network server name
        /// </summary>
        /// <param name="name">network server name</param>
        /// <returns>error code</returns>
        public virtual int SetDomainName(string name)
        {
            // Build the command
            AEBusCmdData cmd = new AEBusCmdData(71);
            // Selector 200, followed by the name as a string in the encoding WriteString applies.
            cmd.WriteByte(200);
            cmd.WriteString(name);
            // Return the command
            return Comm.Execute(cmd, true);
        }


#region IP address
        /// <summary>
        /// Sets the dns ip address of the network configuration.
        /// </summary>
        /// <param name="address">dns ip address</param>
        /// <returns>error code</returns>
            public virtual int SetDNSIPAddress(byte[] address)
        {
            //Build the command
            AEBusCmdData cmd = new AEBusCmdData(71);
            // Selector 202, DNS server address bytes.
            cmd.WriteByte(202);
            cmd.WriteByteArray(address);

            // Return the command
            return Comm.Execute(cmd, true);
        }
#endregion

        /// <summary>
        /// Sets the dns configuration mode of the network configuration.
        /// </summary>
        /// <param name="config">mdns mode</param>
        /// <returns>error code</returns>
        public virtual int SetDNSConfiguration(UInt16 config)
        {
            // Build the command
            AEBusCmdData cmd = new AEBusCmdData(71);
            // Selector 203, a 16-bit configuration word.
            cmd.WriteByte(203);
            cmd.WriteUShort(config);

          // Return the command
            return Comm.Execute(cmd, true);
        }
#endregion

        #region Configuration: DAC
        /// <summary>
        /// Sets the DAC value of the specified device and channel.
        /// </summary>
        /// <param name="device">DAC device setting</param>
        /// <param name="channel">DAC channel setting</param>
        /// <param name="value">DAC value setting</param>
        /// <returns>error code</returns>
        public virtual int SetDACState(byte device, byte channel, UInt16 value)
        {
            // Build the command
            AEBusCmdData cmd = new AEBusCmdData(80);
            // The payload is device byte, channel byte, then a 16-bit DAC value.
            cmd.WriteByte(device);
            cmd.WriteByte(channel);
            cmd.WriteUShort(value);

            // Return the command
            return Comm.Execute(cmd, true);
        }
        #endregion

        #region Configuration: Maksed Faults
        /// <summary>
        /// Sets the faul to masked.
        /// </summary>
        /// <param name="code">status code of the fault</param>
        /// <param name="masked">masked or not</param>
        /// <returns>error code</returns>
        public virtual int SetFaultMasked(UInt16 code, bool masked)
        {
            // Build the command
            AEBusCmdData cmd = new AEBusCmdData(82);
            // The masked flag comes before the fault code, which reverses the parameter order.
            cmd.WriteBool(masked);
            cmd.WriteUShort(code);

            // Return the command
            return Comm.Execute(cmd, true);
        }
        #endregion

#region Configuration: User Cards
        #region I/O Configuration
        #region Define outputs
        /// <summary>
        /// writes an 8 bit binary word to the user card output latch data
        /// </summary>
        /// <param name="data">represents one byte of binary to be written to the output latch</param>
        /// <returns>error code</returns>
        public virtual int SetUserCardOutputLatchData(byte data)
        {
            // Build the command
            AEBusCmdData cmd = new AEBusCmdData(83);
            // Command 83 index 0 writes the user card output latch. Index 1 writes the LED panel
            // latch.
            cmd.WriteByte(0);
            cmd.WriteByte(data);

            // Return the command
            return Comm.Execute(cmd, true);
        }
        #endregion
        #endregion
#endregion

        #region Configuration: ARC Management

        #endregion

        #region Configuration: LED Panel
        /// <summary>
        /// Set output latch state of LED Panel
        /// </summary>
        /// <param name="data">byte data of input latch state</param>
        /// <returns>error code</returns>
        public virtual int SetLEDPanelOutputLatchState(byte data)
        {
            // Build the command
            AEBusCmdData cmd = new AEBusCmdData(83);
            // Index 1 of command 83 targets the LED panel latch.
            cmd.WriteByte(1);
            cmd.WriteByte(data);

            // Return the command
            return Comm.Execute(cmd, true);
        }
        #endregion

        #region ConfigFile Editor
        #endregion

        #region Technical: Performance Monitor Statistics
        /// <summary>
        /// Executes a reset of the performance monitor statistics
        /// </summary>
        /// <returns>error code</returns>
        public virtual int ResetPerformanceMonitorStatistics()
        {
            // Build the command
            AEBusCmdData cmd = new AEBusCmdData(87);
            // Sub-command 1 of command 87. Every technical setter in this class shares command 87
            // and differs only in SubCommand and payload layout.
            cmd.SubCommand = 1;
            // A zero half-word is the whole payload. The reset carries no parameters.
            cmd.WriteUShort(0);

            // Return the command
            return Comm.Execute(cmd, true);
        }
        #endregion

        #region Technical: DMA DC Section FPGA
        /// <summary>
        /// Write an unsigned integer to an FPGA memory location
        /// </summary>
        /// <param name="address">FPGA DMA Memory Address</param>
        /// <param name="value">Unsigned Integer to Write</param>
        /// <returns>error code</returns>
        public virtual int SetMemoryAddressValue(UInt32 address, UInt16 offset, UInt16 value)
        {
            // Build the command
            AEBusCmdData cmd = new AEBusCmdData(87);
            // Sub-command 2 writes one FPGA memory location.
            cmd.SubCommand = 2;
            cmd.WriteUShort(0);
            // Leading zero fields pad the header of sub-command 2. Only address, offset and value
            // carry data, and their positions after the padding must not move.
            cmd.WriteUInt(0);
            cmd.WriteUInt(address);
            cmd.WriteUShort(offset);
            // A zero half-word separates the offset from the value.
            cmd.WriteUShort(0);
            // The 16-bit value is widened to 32 bits on the wire, so the device always receives
            // the upper half as zero.
            cmd.WriteUInt(value);

            // Return the command
            return Comm.Execute(cmd, true);
        }
        #endregion

        #region Technical: DC Section ADC Data
        #endregion

        #region Technical: User Card: User Card Setpoint/Dc Bias Input DAC scale settings
        /// <summary>
        /// Set the gain and offset value of the user card setpoint input
        /// </summary>
        /// <param name="destination">scale destination</param>
        /// <param name="gain">gain</param>
        /// <param name="offset">offset</param>
        /// <returns>error code</returns>
        public virtual int SetUserCardSetpointInputGainOffset(UInt16 destination, Int16 gain, Int16 offset)
        {
            // Build the command
            AEBusCmdData cmd = new AEBusCmdData(87);
            // Each user card scaling target has its own sub-command: 5 setpoint, 6 forward, 7
            // reflected, 8 delivered, 10 DC bias. All five share the payload destination, gain,
            // offset.
            cmd.SubCommand = 5;
            cmd.WriteUShort(destination);
            // Gain and offset are signed 16-bit values, so negative corrections are allowed,
            // within -32768 to 32767.
            cmd.WriteShort(gain);
            cmd.WriteShort(offset);

            // Return the command
            return Comm.Execute(cmd, true);
        }
        #endregion

        #region Technical: User Card: User Card Input Latch Status

        #endregion

        #region Technical: User Card: User Card Forward Power Watts Reading
        /// <summary>
        /// Set the gain and offset value of the user card forward power 
        /// Watts reading
        /// </summary>
        /// <param name="destination">scale destination</param>
        /// <param name="gain">gain</param>
        /// <param name="offset">offset</param>
        /// <returns>error code</returns>
        public virtual int SetUserCardForwardPowerGainOffset(UInt16 destination, Int16 gain, Int16 offset)
        {
            // Build the command
            AEBusCmdData cmd = new AEBusCmdData(87);
            // Forward power scaling. The layout is identical to the setpoint input.
            cmd.SubCommand = 6;
            cmd.WriteUShort(destination);
            cmd.WriteShort(gain);
            cmd.WriteShort(offset);

            // Return the command
            return Comm.Execute(cmd, true);
        }
        #endregion

        #region Technical: User Card: User Card Reflected Power Watts Reading
        /// <summary>
        /// Set the gain and offset value of the user card reflected power 
        /// Watts reading
        /// </summary>
        /// <param name="destination">scale destination</param>
        /// <param name="gain">gain</param>
        /// <param name="offset">offset</param>
        /// <returns>error code</returns>
        public virtual int SetUserCardReflectedPowerGainOffset(UInt16 destination, Int16 gain, Int16 offset)
        {
            // Build the command
            AEBusCmdData cmd = new AEBusCmdData(87);
            // Reflected power scaling, sub-command 7.
            cmd.SubCommand = 7;
            cmd.WriteUShort(destination);
            cmd.WriteShort(gain);
            cmd.WriteShort(offset);

            // Return the command
            return Comm.Execute(cmd, true);
        }
        #endregion

        #region Technical: User Card: User Card Delivered Power Watts Reading
        /// <summary>
        /// Set the gain and offset value of the user card delivered power 
        /// Watts reading
        /// </summary>
        /// <param name="destination">scale destination</param>
        /// <param name="gain">gain</param>
        /// <param name="offset">offset</param>
        /// <returns>error code</returns>
        public virtual int SetUserCardDeliveredPowerGainOffset(UInt16 destination, Int16 gain, Int16 offset)
        {
            // Build the command
            AEBusCmdData cmd = new AEBusCmdData(87);
            // Delivered power scaling, sub-command 8.
            cmd.SubCommand = 8;
            cmd.WriteUShort(destination);
            cmd.WriteShort(gain);
            cmd.WriteShort(offset);

            // Return the command
            return Comm.Execute(cmd, true);
        }
        #endregion

        #region Technical: User Card: DC Bias Input Control
        /// <summary>
        /// Set the gain and offset value of the user card DC Bias input
        /// </summary>
        /// <param name="destination">scale destination</param>
        /// <param name="gain">gain</param>
        /// <param name="offset">offset</param>
        /// <returns>error code</returns>
        public virtual int SetUserCardDCBiasInputGainOffset(UInt16 destination, Int16 gain, Int16 offset)
        {
            // Build the command
            AEBusCmdData cmd = new AEBusCmdData(87);
            // DC bias input scaling uses sub-command 10.
            cmd.SubCommand = 10;
            cmd.WriteUShort(destination);
            cmd.WriteShort(gain);
            cmd.WriteShort(offset);

            // Return the command
            return Comm.Execute(cmd, true);
        }

        #endregion

        #region Technical: Tuning Log
        /// <summary>
        /// Sets the tuning log mode
        /// </summary>
        /// <param name="mode">tuning log mode setting</param>
        /// <returns>error code</returns>
        public virtual int SetTuningLogMode(UInt16 mode)
        {
            // Build the command
            AEBusCmdData cmd = new AEBusCmdData(87);
            // Mode update within the tuning log sub-command.
            cmd.SubCommand = 11;
            // Sub-command 11 starts with an operation word: 1 sets the mode, 2 starts logging, 3
            // stops. The mode and a zero word follow.
            cmd.WriteUShort(1);
            cmd.WriteUShort(mode);
            cmd.WriteUShort(0);

            // Return the command
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Request the change state to TUNING LOGING.
        /// </summary>
        /// <param name="mode">tuning log mode setting</param>
        /// <returns>error code</returns>
        public virtual int StartTuneLogging(UInt16 mode)
        {
            // Build the command
            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = 11;
            // Operation 2 requests the logging state and passes the same mode word as
            // SetTuningLogMode.
            cmd.WriteUShort(2);
            cmd.WriteUShort(mode);
            cmd.WriteUShort(0);

            // Return the command
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Request the change state to IDLE.
        /// </summary>
        /// <returns>error code</returns>
        public virtual int StopTuneLogging()
        {
            // Build the command
            AEBusCmdData cmd = new AEBusCmdData(87);
            cmd.SubCommand = 11;
            cmd.WriteUShort(3);
            // Stop needs no mode. A 32-bit zero keeps the payload the same length as the other two
            // operations, which send two 16-bit words.
            cmd.WriteUInt(0);

            // Return the command
            return Comm.Execute(cmd, true);
        }
        #endregion

        #region Technical: Fan: Enable/Disable
        /// <summary>
        /// Enables or disables any combination of the four fans.
        /// </summary>
        /// <param name="fanSelection">specifies which fan(s) to enable or disable (FAN_SELECTION_LIST)</param>
        /// <param name="enabled">FALSE checked checkboxes are enabled; TRUE checked checkboxes are disabled</param>
        /// <returns>error code</returns>
        public virtual int SetFansEnabled(UInt16 fanSelection, bool enabled)
        {
            // Build the command
            AEBusCmdData cmd = new AEBusCmdData(87);
            // Sub-command 14: fan selection followed by the inverted enable word.
            cmd.SubCommand = 14;
            // fanSelection is passed through unchanged as a combination of fans, so one command
            // can switch several fans at once.
            cmd.WriteUShort(fanSelection);
            // The flag is sent inverted: enabled == true goes on the wire as 0 and false as 1.
            // This matches the parameter note, where a checked box with FALSE means enabled. Keep
            // this mapping if the UI binding changes.
            if (enabled)
            {
                cmd.WriteUShort(0);
            }
            else
            {
                cmd.WriteUShort(1);
            }

            // Return the command
            return Comm.Execute(cmd, true);
        }
        #endregion

        #region Technical: Internal Logging
        /// <summary>
        /// Sets the internal logging enabled.
        /// </summary>
        /// <param name="enabled">internal loggin enabled on or off</param>
        /// <returns>error code</returns>
        public virtual int SetInternalLoggingEnabled(bool enabled)
        {
            // Build the command
            AEBusCmdData cmd = new AEBusCmdData(87);
            // Internal log enable/disable. The first byte 0 selects the internal log.
            cmd.SubCommand = 21;
            // For sub-command 21 the first byte selects the log (0 = internal, 1 = communication)
            // and the second selects the action. The 32-bit value that follows is the argument.
            cmd.WriteByte(0);
            // Action 0 is enable/disable. The bool is widened to a 32-bit 1 or 0.
            cmd.WriteByte(0);
            if (enabled)
            {
                cmd.WriteUInt(1);
            }
            else
            {
                cmd.WriteUInt(0);
            }

            // Return the command
            return Comm.Execute(cmd, true);
        }
        #endregion

        #region Technical: Communication Logging 
        /// <summary>
        /// Sets the communication logging enabled.
        /// </summary>
        /// <param name="enabled">communication logging enabled on or off</param>
        /// <returns>error code</returns>
        public virtual int SetCommunicationLoggingEnabled(bool enabled)
        {
            // Build the command
            AEBusCmdData cmd = new AEBusCmdData(87);
            // Communication log enable/disable.
            cmd.SubCommand = 21;
            // Same layout as internal logging, but the first byte is 1, so this targets the
            // communication log.
            cmd.WriteByte(1);
            cmd.WriteByte(0);
            if (enabled)
            {
                cmd.WriteUInt(1);
            }
            else
            {
                cmd.WriteUInt(0);
            }

            // Return the command
            return Comm.Execute(cmd, true);
        }
        #endregion

        #region Technical: Internal Logging and Communication Logging
        /// <summary>
        /// Resets the internal logging data memory.
        /// </summary>
        /// <returns>error code</returns>
        public virtual int ResetInternalLogDataRAM()
        {
            // Build the command
            AEBusCmdData cmd = new AEBusCmdData(87);
            // Internal log, reset action, RAM.
            cmd.SubCommand = 21;
            cmd.WriteByte(0);
            // Action 1 is reset. The trailing value picks the memory: 0 clears RAM and 1 clears
            // NVSRAM, as in ResetInternalLogDataNVSRAM.
            cmd.WriteByte(1);
            cmd.WriteUInt(0);

            // Return the command
            return Comm.Execute(cmd, true);
        }
        /// <summary>
        /// Resets the communication logging data.
        /// </summary>
        /// <returns>error code</returns>
        public virtual int ResetCommunicationLogDataRAM()
        {
            // Build the command
            AEBusCmdData cmd = new AEBusCmdData(87);
            // Communication log, reset action, RAM.
            cmd.SubCommand = 21;
            cmd.WriteByte(1);
            cmd.WriteByte(1);
            // Same reset action as the RAM variants. The argument 0 selects RAM here.
            cmd.WriteUInt(0);

            // Return the command
            return Comm.Execute(cmd, true);
        }
        /// <summary>
        /// Resets the internal logging NVSRAM memory.
        /// </summary>
        /// <returns>error code</returns>
        public virtual int ResetInternalLogDataNVSRAM()
        {
            // Build the command
            AEBusCmdData cmd = new AEBusCmdData(87);
            // Internal log, reset action, NVSRAM.
            cmd.SubCommand = 21;
            cmd.WriteByte(0);
            cmd.WriteByte(1);
            // Argument 1 in the reset action selects NVSRAM rather than RAM.
            cmd.WriteUInt(1);

            // Return the command
            return Comm.Execute(cmd, true);
        }
        /// <summary>
        /// Resets the communication logging NVSRAM memory.
        /// </summary>
        /// <returns>error code</returns>
        public virtual int ResetCommunicationLogDataNVSRAM()
        {
            // Build the command
            AEBusCmdData cmd = new AEBusCmdData(87);
            // Communication log, reset action, NVSRAM.
            cmd.SubCommand = 21;
            cmd.WriteByte(1);
            cmd.WriteByte(1);
            // Communication log, reset action, NVSRAM target.
            cmd.WriteUInt(1);

            // Return the command
            return Comm.Execute(cmd, true);
        }
        /// <summary>
        /// Restores default logging configuration setting in NVSRAM.
        /// </summary>
        /// <returns>error code</returns>
        public virtual int RestoreInternalLoggingDefaultConfiguration()
        {
            // Build the command
            AEBusCmdData cmd = new AEBusCmdData(87);
            // Internal log, restore defaults.
            cmd.SubCommand = 21;
            cmd.WriteByte(0);
            // Action 2 restores defaults. The argument is always sent as 1.
            cmd.WriteByte(2);
            cmd.WriteUInt(1);

            // Return the command
            return Comm.Execute(cmd, true);
        }
        /// <summary>
        /// Restores default communication logging configuration setting in NVSRAM.
        /// </summary>
        /// <returns>error code</returns>
        public virtual int RestoreCommunicationLoggingDefaultConfiguration()
        {
            // Build the command
            AEBusCmdData cmd = new AEBusCmdData(87);
            // Communication log, restore defaults.
            cmd.SubCommand = 21;
            cmd.WriteByte(1);
            // Restore-defaults action for the communication log.
            cmd.WriteByte(2);
            cmd.WriteUInt(1);

            // Return the command
            return Comm.Execute(cmd, true);
        }
        #endregion

        #region Internal Logging Configuration
        /// <summary>
        /// Set the internal logging memory mode
        /// </summary>
        /// <returns>error code</returns>
        public virtual int SetInternalLoggingMemoryMode(UInt32 mode)
        {
            // Build the command
            AEBusCmdData cmd = new AEBusCmdData(87);
            // Internal log memory mode.
            cmd.SubCommand = 21;
            cmd.WriteByte(0);
            // Action 3 sets memory mode. The caller's 32-bit mode is passed unchanged.
            cmd.WriteByte(3);
            cmd.WriteUInt(mode);

            // Return the command
            return Comm.Execute(cmd, true);
        }
        /// <summary>
        /// Set the communication logging memory mode
        /// </summary>
        /// <returns>error code</returns>
        public virtual int SetCommunicationLoggingMemoryMode(UInt32 mode)
        {
            // Build the command
            AEBusCmdData cmd = new AEBusCmdData(87);
            // Communication log memory mode.
            cmd.SubCommand = 21;
            cmd.WriteByte(1);
            // Memory mode action applied to the communication log.
            cmd.WriteByte(3);
            cmd.WriteUInt(mode);

            // Return the command
            return Comm.Execute(cmd, true);
        }
        /// <summary>
        /// Set the internal logging memory buffer mode
        /// </summary>
        /// <returns>error code</returns>
        public virtual int SetInternalLoggingMemoryBufferMode(UInt32 mode)
        {
            // Build the command
            AEBusCmdData cmd = new AEBusCmdData(87);
            // Internal log buffer mode.
            cmd.SubCommand = 21;
            cmd.WriteByte(0);
            // Action 4 sets buffer mode. It has internal and communication variants with the same
            // layout.
            cmd.WriteByte(4);
            cmd.WriteUInt(mode);

            // Return the command
            return Comm.Execute(cmd, true);
        }
        /// <summary>
        /// Set the communication logging memory buffer mode
        /// </summary>
        /// <returns>error code</returns>
        public virtual int SetCommunicationLoggingMemoryBufferMode(UInt32 mode)
        {
            // Build the command
            AEBusCmdData cmd = new AEBusCmdData(87);
            // Communication log buffer mode.
            cmd.SubCommand = 21;
            cmd.WriteByte(1);
            // Buffer mode action for the communication log.
            cmd.WriteByte(4);
            cmd.WriteUInt(mode);

            // Return the command
            return Comm.Execute(cmd, true);
        }
        /// <summary>
        /// Set the internal logging process status mask
        /// </summary>
        /// <returns>error code</returns>
        public virtual int SetInternalLoggingProcessStatusMask(UInt32 mask)
        {
            // Build the command
            AEBusCmdData cmd = new AEBusCmdData(87);
            // Internal log status mask.
            cmd.SubCommand = 21;
            cmd.WriteByte(0);
            // Action 5 sets the process status mask. Only the internal-log variant is exposed
            // here.
            cmd.WriteByte(5);
            cmd.WriteUInt(mask);

            // Return the command
            return Comm.Execute(cmd, true);
        }
        #endregion
    }
}
