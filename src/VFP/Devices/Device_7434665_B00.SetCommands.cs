/*
 * Sends configuration writes to the generator over the AE bus. Each setter builds an AEBusCmdData
 * with a fixed command number, appends its fields in wire order, and passes it to Comm.Execute,
 * returning that call's integer result unchanged; 0 means success. Several command numbers are
 * shared by many setters and told apart by a leading sub-command or selector value: 0x15 for
 * recipe fields, 0x1A for pulsing settings, 31 for ramping and 36 for arc management. Overloads
 * that take a state argument turn it into a selector written ahead of the value, and the
 * state-to-selector mapping differs between commands. A few setters copy the written value into a
 * device property only after Execute returns 0, so those properties hold the last value the device
 * accepted.
 */
using System;
using System.Collections.Generic;
using System.Numerics;
using System.Threading;
using System.Windows.Forms;
using AECommLibrary;
using VFP.Forms;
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
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.TuningLog;
using VFP.Lib;

namespace VFP.Devices
{
    partial class Device_7434665_B00 : AEDevice,
                                IPowerOnOff, // rf control

                                IFrequencyReadoutSingleDualPulsing,
                                IPowerReadoutSingleDualPulsing, // readback
                            
                                IRegulationModeMultiLevelPulsing,
                                IRegulationMode,
                                IControlMode,
                                ISetpoint,
                                ISetpointDualLevelPulsing, // input and limits
                               
                                IExternalReadbackBias,
                            
                                IUnitInfo,
                                IGeneratorReadings,
                                IFenneRo,
                                IProcessStatus,
                                IFaultsWarnings, // information

                                IBasicViewDualPulsing,
                                IBasicViewStandard, // Main
                                ISerialPort, // RS 232 configuration
                                INetwork, // Network configuration
                                IWatchdog, // Watchdog configuration
                                IPowerLimitsCorrectionCoeff,
                                IPowerLimits, // Limits configuration
                                ISetPointRampingMultiLevelPulsing,
                                IRampingMemoryMode, // Setpoint Ramping Configuration
                                IRealTimeClock, // RTC Configuration
                                IRecipe, // Recipe Configuration
                                IEditRecipeDualPulsing,
                                IEditRecipe, // Recipe Editor
                            
                                IPINReadOnly, // PIN Configuration
                                IArcConfiguration, // Arc Management Configuration
                                IArcStatus,
                                ICexControl, // CEX Control Configuration
                                IUserReadbackFilterConfig,
                                IUserCardLowScale, // User Card Configuration
                                IPulsingMode,
                                IPulsingParameters,
                                ISyncDelayDualPulsing,
                                ISlaveDualPulsing,
                                IPulsingOutput,
                                IPulseMeasurementDelays,
                                IPulsingCapabilities,
                                IMeasuredPulsingParameters,
                                IPulseWarningErrorThreshold,
                                IPulseWarningFaultStatus,
                                IPowerEdgeRampingDualPulsing,
                                IFrequencyEdgeRampingDualPulsing, // Pulsing Configuration

                                IFastIgnition,
                                IFastIgnitionTuning,
                                IFrequencyBasicAndMemoryModeMultiLevelPulsing,
                                IFrequencyBasicMultiLevelPulsing,
                                IFrequencyBasic,
                                ITuningParametersDualLevelPulsing,
                                IGammaThresholdMultiLevelPulsing,
                                IIgnitionMode,
                                IFrequencyStepMultiLevelPulsing,
                                IFrequencyStep,
                                IFrequencyStepGain,
                                IFrequencyTuningModeVarToFixedSolo, // Frequency Configuration
                                IDualPulsingParamConsolidated, // Dual Pulsing Configuration

                                ISmithChart, // Smith Chart Configuration
                                ILogging, // Data Logging Configuration
                                IMonitor, // Monitor Configuration
                                IStatisticsDisplay,
                                IStatisticsParametersDualPulsingTimeWindow, // Statistics
                                IFastDAQ, // FastDAQ Configuration

                                IPINEdit, // PIN Edit
                                ILoopOperation,
                                IDACSlider, // ControlLoop
                                IMotherboardOnboardADC,
                                IMainBoostADC,
                                IBuckADC,
                                IBuckADC25, // SPIBUSADCData
                                IMeasurementData,
                                IMeasurementCorrectionFactors, // Measurement Data
                                IUserCardBase,
                                IInputLatchData,
                                IOutputLatchData,
                                IUserCardSetpointInput,
                                IUserCardDCBiasInput,
                                IForwardPowerDAC,
                                IReflectedPowerDAC,
                                IDeliveredPowerDAC, // User Card Testing
                                IColdplateWaterThermistor,
                                IBoostThermistor,
                                IBuckThermistor, // Thermistor
                                IRegisterEditor,  //DMA
                                IDCSectionFPGA, //DCSectionFPGA
                                IMaskedFaultsNV, // Masked Faults and NV
                                IPerformanceMonitorStatistics, // performance monitor stats
                                IFanOperation4,
                                IFanSpeed4SingleCommand,
                                IFanAirFlow, // Fan Measurements
                                ILEDPanel, // LED Panel
                                IACLine3Phase,
                                IDCVoltageCurrent,
                                IBuckLEM, // dc section - ACLine, DCVoltageCurrent, BuckLEM
                                IPhaseOffsetCalibration,
                                IOutputAmplitudeScaleFactor,
                                IOutputPhaseCalibrationValue,
                                IDCFaultLog, // dc fault log

                                IEEPROMDigitalSignature,
                                IEEPROM, // EEPROM stuff - EEPROM, EEPROMDigital Signature

                                ITuningLogDualPulsing,
                                ITuningLog,
                                ISweepLog, // DataLog stuff - Tuning log, Sweep Log

                                IResetStatistics, // ResetStatistics

                                IDataLogging,
                                IInternalLogging,
                                ILoggingEvent,
                                ICommunicationLogging, // Datalogging

                                IAutoRunDualPulsing,
                                IAutoRun, // auto run

                                IEasyButton // easy button
        {
            #region IFastDAQ Members
            public virtual int GetGammaImaginaryFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
            {
                // Delegates to GetFastDAQData with selector 0x05 and the requested page. data and
                // maxPage are passed by reference so the helper can replace the buffer and report
                // the page count, and its integer result is returned as is.
                return GetFastDAQData(0x05, page, ref data, ref maxPage);
            }

            public virtual int GetGammaMagnitudeFastDAQ(ushort page, ref List<object> dataList, ref ushort maxPage)
            {
                return 0;
            }

            #endregion

            #region IDataLogging Members

            public virtual System.Collections.Generic.List<System.Tuple<byte, string>> TimeBases
            {
                // Returns the timeBases field itself, not a copy, so any change a caller makes to
                // the list is seen by every later reader. Each tuple holds a byte first and a
                // string second.
                get { return timeBases; }
            }

            public virtual System.Collections.Generic.List<System.Tuple<string, byte>> LoggingEvents
            {
                // Returns the loggingEvents field itself, so callers share one list instance. The
                // tuple order is reversed from TimeBases: the string comes first and the byte
                // second, so code handling both lists must not read them with the same element
                // order.
                get { return loggingEvents; }
            }

            #endregion

            #region IPowerOnOff Members

            /// <summary>
            /// Method to set the device off
            /// </summary>
            /// <returns>Returns 0 on success, both communication and device errors should be handled</returns>
            public virtual int Off()
            {
                // Command 1 carries no payload; the command number alone requests RF off. The
                // Execute result is returned untouched, so a nonzero value reaches the caller
                // whether the link failed or the device refused.
                AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(1);
                return Comm.Execute(cmd, true);
            }



            /// <summary>
            /// Method to set the device on, both communication and device errors should be handled by the device
            /// </summary>
            /// <returns>Returns 0 on success</returns>
            public virtual int On()
            {
                // Command 2, also with no payload, is the counterpart of Off's command 1. No local
                // state is updated here on success.
                AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(2);
                return Comm.Execute(cmd, true);
            }

            #endregion

            #region IRegulationMode Members

            /// <summary>
            /// Sets the device to the given regulation mode, both communication and device errors should be handled by the device
            /// </summary>
            /// <param name="mode">Mode to set</param>
            /// <returns>Returns 0 on success</returns>
            public virtual int SetRegulationMode(byte mode)
            {
                // Single-level form of command 3: only the mode byte is sent. The multi-level
                // overload reuses command 3 but puts a state selector byte before the mode, so the
                // device tells the two forms apart by payload length.
                AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(3);
                cmd.WriteByte(mode);

                int ret = Comm.Execute(cmd, true);
                // RegulationMode is updated only after the device returns 0, so a failed write
                // leaves the cached mode at the last accepted value.
                if (ret == 0)
                {
                    this.RegulationMode = mode;
                }

                return ret;
            }

            #endregion

            #region IRegulationModeMultiLevelPulsing Members

            public virtual int SetRegulationMode(int state, byte mode)
            {
                AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(3);
                // State maps to a selector byte written before the mode: state 0 sends 2, state 1
                // sends 1, and any other state sends 0. For example, SetRegulationMode(0, 6) sends
                // bytes 2 and 6 under command 3, and SetRegulationMode(1, 6) sends 1 and 6.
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

                cmd.WriteByte(mode);
                int ret = Comm.Execute(cmd, true);
                if (ret == 0)
                {
                    // On success, state 0 updates State0RegulationMode, while state 1 and every
                    // other state update RegulationMode. A call with state 2 (selector 0)
                    // therefore still overwrites RegulationMode.
                    if (state == 0)
                    {
                        this.State0RegulationMode = mode;
                    }
                    else
                    {
                        this.RegulationMode = mode;
                    }
                }
                return ret;
            }
            #endregion

            #region IPowerLimits Members

            /// <summary>
            /// Sets the device to the given power limit, both communication and device errors should be handled by the device
            /// </summary>
            /// <param name="limit">Limit to set</param>
            /// <returns>Returns 0 on success</returns>
            public virtual int SetUserPowerLimit(ushort limit)
            {
                // Command 4 carries the limit as an unsigned 16-bit value. MaxPower follows it
                // only when Execute returns 0, so the property never moves ahead of what the
                // device accepted.
                AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(4);
                cmd.WriteUShort(limit);

                int ret = Comm.Execute(cmd, true);
                if (ret == 0)
                {
                    this.MaxPower = limit;
                }

                return ret;
            }

            /// <summary>
            /// Sets the device to the given reflected power limit, both communication and device errors should be handled by the device
            /// </summary>
            /// <param name="limit">Limit to set</param>
            /// <returns>Returns 0 on success</returns>
            public virtual int SetUserReflectedLimit(ushort limit)
            {
                // Command 5 mirrors command 4 for reflected power and keeps ReflectedPowerLimit in
                // step in the same way, only on a 0 result.
                AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(5);
                cmd.WriteUShort(limit);

                int ret = Comm.Execute(cmd, true);
                if (ret == 0)
                {
                    this.ReflectedPowerLimit = limit;
                }

                return ret;
            }

            /// <summary>
            /// Sets the device to the given external feedback limit, both communication and device errors should be handled by the device
            /// </summary>
            /// <param name="limit">Limit to set</param>
            /// <returns>Returns 0 on success</returns>
            public virtual int SetUserExternalFeedbackLimit(ushort limit)
            {
                // Command 6 sends the external feedback limit. Unlike the power and reflected
                // setters above, no property is updated after success, so nothing here reflects
                // the new value.
                AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(6);
                cmd.WriteUShort(limit);

                return Comm.Execute(cmd, true);
            }
            #endregion

            #region ISetpoint Members
            public virtual int RestoreFactoryDefaults()
			{
				// The command is sent only when the Yes/No dialog returns Yes. Because the prompt
				// is shown from inside this method, it must be called where a message box can be
				// displayed.
				if (AEMessageBox.Show("Restore Factory Defaults?", VFP.Forms.MessageButtons.YesNo, System.Windows.Forms.MessageBoxIcon.None) == DialogResult.Yes)
				{
                // Command 7 takes a single 16-bit zero as its whole payload.
                AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x7);
                cmd.WriteShort(0);
                int ret = Comm.Execute(cmd, true);

                if (ret == 0)
                {
                    // On success, OnResetting runs first and the success message is shown after
                    // it. On a nonzero result neither happens, no message appears, and the code
                    // goes back to the caller.
                    OnResetting();
                    AEMessageBox.Show(Lib.MessageStrings.RESTORE_FACTORY_SUCCESS, VFP.Forms.MessageButtons.OK, System.Windows.Forms.MessageBoxIcon.None);
                }

                return ret;
				}
				
				// Answering No also returns 0, the same value as a successful reset, even though
				// no command was sent.
				return 0;
			}

            /// <summary>
            /// Sets the device to the given setpoint, both communication and device errors should be handled by the device
            /// </summary>
            /// <param name="setpoint">Setpoint to set</param>
            /// <returns>Returns 0 on success</returns>
            public virtual int SetSetpoint(ushort setpoint)
            {
                // Command 8 with a 16-bit setpoint and no selector. Nothing is cached, so the
                // setpoint here is write-only from this class's point of view.
                AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x8);
                cmd.WriteUShort(setpoint);

                return Comm.Execute(cmd, true);
            }
            #endregion

            #region ISetpointDualLevelPulsing Members

            public virtual int SetSetpoint(int state, uint setpoint)
            {
                AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x8);
                // Command 8 is reused with a selector byte and a 32-bit value. State 0 sends 3,
                // state 1 sends 2, and any other state sends 1. For example, SetSetpoint(1, 500)
                // sends selector 2 followed by 500 as a uint. Each selector is one higher than the
                // one SetRegulationMode(int, byte) uses for the same state.
                if (state == 0)
                {
                    cmd.WriteByte(3);
                }
                else if (state == 1)
                {
                    cmd.WriteByte(2);
                }
                else
                {
                    cmd.WriteByte(1);
                }
                cmd.WriteUInt(setpoint);

                return Comm.Execute(cmd, true);
            }

            #endregion

            #region IExternalReadbackBias Members

            /// <summary>
            /// Sets the device to the given maximum external feedback value, both communication and device errors should be handled by the device
            /// </summary>
            /// <param name="value">Value to set</param>
            /// <returns>Returns 0 on success</returns>
            public virtual int SetMaxExternalFeedbackValue(ushort value)
            {
                // Command 9 sends the 16-bit value followed by a zero byte. MaxExternalLimit
                // changes only on a 0 result.
                AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(9);
                cmd.WriteUShort(value);
                cmd.WriteByte(0);

                int ret = Comm.Execute(cmd, true);
                if (ret == 0)
                {
                    MaxExternalLimit = value;
                }

                return ret;
            }

            #endregion

            #region IControlMode Members

            /// <summary>
            /// Sets the device to the given control mode, both communication and device errors should be handled by the device
            /// </summary>
            /// <param name="mode">Mode to set</param>
            /// <returns>Returns 0 on success</returns>
            public virtual int SetControlMode(byte mode)
            {
                // Command 0x0E with just the mode byte. The result is returned without updating
                // any property.
                AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x0E);
                cmd.WriteByte(mode);

                return Comm.Execute(cmd, true);
            }
            #endregion

            #region IRecipe Members

            #region IEditRecipe Members

            public virtual int SetRecipeNumSteps(byte recipe, int NumSteps)
            {
                // Every recipe write uses command 0x15 with the layout: recipe number, section
                // byte, step byte, field byte, then a 32-bit value. Header writes use section 0
                // with step 0, and header field 0 holds the step count.
                AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x15);
                cmd.WriteByte(recipe);
                cmd.WriteByte(0);   //recipe header
                cmd.WriteByte(0x00); // step0
                cmd.WriteByte(0x00);    // num steps
                cmd.WriteInt(NumSteps);

                return Comm.Execute(cmd, true);
            }

            public virtual int SetRecipeNumIterations(byte recipe, int iterations)
            {
                // Same header section and step 0 as SetRecipeNumSteps. Only the field byte
                // differs: 1 selects the iteration count.
                AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x15);
                cmd.WriteByte(recipe);
                cmd.WriteByte(0);   //recipe header
                cmd.WriteByte(0x00); // step0
                cmd.WriteByte(0x01);    // num iterations
                cmd.WriteInt(iterations);

                return Comm.Execute(cmd, true);
            }

            public virtual int SetRecipeStepType(byte recipe, byte step, int stepType)
            {
                // Step writes use section 1 with the real step number. Field bytes 0 through 6
                // select the step's type, duration, setpoint, ramp mode, ramp rate, frequency mode
                // and frequency, each followed by the 32-bit value.
                AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x15);
                cmd.WriteByte(recipe);
                cmd.WriteByte(1);   //recipe payload
                cmd.WriteByte(step);    	// step
                cmd.WriteByte(0x00);    // type
                cmd.WriteInt(stepType);

                return Comm.Execute(cmd, true);
            }

            public virtual int SetRecipeStepDuration(byte recipe, byte step, int duration)
            {
                // Field 1 of a step in section 1. The int is sent as given; no range check is made
                // before sending.
                AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x15);
                cmd.WriteByte(recipe);
                cmd.WriteByte(1);   //recipe payload
                cmd.WriteByte(step);    		// step
                cmd.WriteByte(0x01);    // duration
                cmd.WriteInt(duration);

                return Comm.Execute(cmd, true);
            }

            public virtual int SetRecipeStepSetpoint(byte recipe, byte step, int setpoint)
            {
                // Field 2 in section 1. This produces exactly the bytes the dual-pulsing overload
                // sends for any state other than 0, because both write section 1.
                AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x15);
                cmd.WriteByte(recipe);
                cmd.WriteByte(1);   //recipe payload
                cmd.WriteByte(step);    		// step
                cmd.WriteByte(0x02);    // setpoint
                cmd.WriteInt(setpoint);

                return Comm.Execute(cmd, true);
            }

            #endregion

            #region IEditRecipeDualPulsing Members

            public virtual int SetRecipeStepSetpoint(byte recipe, byte step, int state, int setpoint)
            {
                // The state picks the section byte: state 0 writes section 2, and every other
                // state writes section 1, the same section the single-level setters use. For
                // example, SetRecipeStepSetpoint(3, 2, 0, 400) sends 3, 2, 2, 0x02 and then 400.
                AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x15);
                cmd.WriteByte(recipe);
                if (state == 0)
                {
                    cmd.WriteByte(2);   //recipe payload
                }
                else
                {
                    cmd.WriteByte(1);   //recipe payload
                }

                cmd.WriteByte(step);    		// step
                cmd.WriteByte(0x02);    // setpoint
                cmd.WriteInt(setpoint);

                return Comm.Execute(cmd, true);
            }
            #endregion

            #region IEditRecipe Members
            public virtual int SetRecipeStepRampMode(byte recipe, byte step, int rampMode)
            {
                // Field 3 in section 1. The dual-pulsing overload below sends identical bytes for
                // any state other than 0.
                AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x15);
                cmd.WriteByte(recipe);
                cmd.WriteByte(1);   //recipe payload
                cmd.WriteByte(step);    	// step
                cmd.WriteByte(0x03);    // ramp mode
                cmd.WriteInt(rampMode);

                return Comm.Execute(cmd, true);
            }


            #endregion
            #region IEditRecipeDualPulsing Members
            public virtual int SetRecipeStepRampMode(byte recipe, byte step, int state, int rampMode)
            {
                // Same state-to-section mapping as the other dual-pulsing recipe setters: state 0
                // goes to section 2, anything else to section 1. Field 3 selects the ramp mode.
                AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x15);
                cmd.WriteByte(recipe);
                if (state == 0)
                {
                    cmd.WriteByte(2);   //recipe payload
                }
                else
                {
                    cmd.WriteByte(1);   //recipe payload
                }
                cmd.WriteByte(step);    		// step
                cmd.WriteByte(0x03);    // ramp mode
                cmd.WriteInt(rampMode);

                return Comm.Execute(cmd, true);
            }
            #endregion

            #region IEditRecipe Members

            public virtual int SetRecipeStepRampRate(byte recipe, byte step, int rampRate)
            {
                // Field 4 in section 1 carries the ramp rate as a 32-bit int.
                AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x15);
                cmd.WriteByte(recipe);
                cmd.WriteByte(1);   //recipe payload
                cmd.WriteByte(step);    		// step
                cmd.WriteByte(0x04);    // ramp rate
                cmd.WriteInt(rampRate);

                return Comm.Execute(cmd, true);
            }
            #endregion
            #region IEditRecipeDualPulsing Members

            public virtual int SetRecipeStepRampRate(byte recipe, byte step, int state, int rampRate)
            {
                // For example, SetRecipeStepRampRate(1, 4, 0, 50) sends recipe 1, section 2, step
                // 4, field 0x04 and 50. With state 1, only the section byte changes, to 1.
                AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x15);
                cmd.WriteByte(recipe);
                if (state == 0)
                {
                    cmd.WriteByte(2);   //recipe payload
                }
                else
                {
                    cmd.WriteByte(1);   //recipe payload
                }
                cmd.WriteByte(step);    		// step
                cmd.WriteByte(0x04);    // ramp rate
                cmd.WriteInt(rampRate);

                return Comm.Execute(cmd, true);
            }

            #endregion
            #region IEditRecipe Members

            public virtual int SetRecipeStepFreqMode(byte recipe, byte step, int freqMode)
            {
                // Field 5 in section 1 selects the frequency mode for the step.
                AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x15);
                cmd.WriteByte(recipe);
                cmd.WriteByte(1);   //recipe payload
                cmd.WriteByte(step);    	// step
                cmd.WriteByte(0x05);    // freq mode
                cmd.WriteInt(freqMode);

                return Comm.Execute(cmd, true);
            }

            #endregion

            #region IEditRecipeDualPulsing Members

            public virtual int SetRecipeStepFreqMode(byte recipe, byte step, int state, int freqMode)
            {
                // Field 5, using the same state-to-section mapping as the other dual-pulsing
                // recipe setters, so a state-0 value goes to section 2.
                AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x15);
                cmd.WriteByte(recipe);
                if (state == 0)
                {
                    cmd.WriteByte(2);   //recipe payload
                }
                else
                {
                    cmd.WriteByte(1);   //recipe payload
                }
                cmd.WriteByte(step);    		// step
                cmd.WriteByte(0x05);    // freq mode
                cmd.WriteInt(freqMode);

                return Comm.Execute(cmd, true);
            }
            #endregion
            #region IEditRecipe Members

            public virtual int SetRecipeStepFrequency(byte recipe, byte step, int frequency)
            {
                // Field 6 in section 1. The frequency travels as a signed 32-bit int, so values
                // above int.MaxValue cannot be passed through this parameter.
                AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x15);
                cmd.WriteByte(recipe);
                cmd.WriteByte(1);   //recipe payload
                cmd.WriteByte(step);    	// step
                cmd.WriteByte(0x06);    // frequency
                cmd.WriteInt(frequency);

                return Comm.Execute(cmd, true);
            }

            #endregion
            #region IEditRecipeDualPulsing Members

            public virtual int SetRecipeStepFrequency(byte recipe, byte step, int state, int frequency)
            {
                // Field 6 with the state-based section: state 0 writes section 2, every other
                // state writes section 1.
                AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x15);
                cmd.WriteByte(recipe);
                if (state == 0)
                {
                    cmd.WriteByte(2);   //recipe payload
                }
                else
                {
                    cmd.WriteByte(1);   //recipe payload
                }
                cmd.WriteByte(step);    		// step
                cmd.WriteByte(0x06);    // frequency
                cmd.WriteInt(frequency);

                return Comm.Execute(cmd, true);
            }
            #endregion
            #endregion

            #region IProcessConfiguration Members

            #region IDualPulsingParamConsolidated Members
            public virtual int SetPulseMasterSlaveMode(ushort mode)
            {
                // Pulsing settings share command 0x1A. A 16-bit sub-command comes first, then
                // either a 16-bit value followed by a 16-bit zero, or a single 32-bit value.
                // Sub-command 1 sets the master/slave mode, and PulseMasterSlaveMode is updated
                // only on a 0 result.
                AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x1A);
                cmd.WriteShort(0x1);
                cmd.WriteUShort(mode);
                cmd.WriteShort(0x0);

                int ret = Comm.Execute(cmd, true);
                if (ret == 0)
                {
                    this.PulseMasterSlaveMode = mode;
                }

                return ret;
            }
            #endregion
            #region IPulsingOutput Members

            public virtual int SetPulseSyncOutput(ushort onOff)
            {
                // Sub-command 2, with the on/off value followed by the zero pad. No property is
                // updated.
                AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x1A);
                cmd.WriteShort(0x2);
                cmd.WriteUShort(onOff);
                cmd.WriteShort(0x0);

                return Comm.Execute(cmd, true);
            }

            #endregion
            #region IPulseMeasurementDelays Members

            public virtual int SetPulseSyncInputDelay(uint delay)
            {
                // Sub-command 4 carries the 32-bit delay directly, so no zero pad follows.
                AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x1A);
                cmd.WriteShort(0x04);
                cmd.WriteUInt(delay);

                return Comm.Execute(cmd, true);
            }

            #endregion
            #region IRampingMemoryMode Members

            public virtual int SetPulseMemoryMode(ushort mode)
            {
                // Sub-command 5, with the memory mode followed by a zero short.
                AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x1A);
                cmd.WriteShort(5);
                cmd.WriteUShort(mode);
                cmd.WriteShort(0x0);

                return Comm.Execute(cmd, true);
            }
            #endregion
            #region IPulsingOutput Members

            public virtual int SetPulseExplicitEnableMode(ushort mode)
            {
                // Sub-command 6. The selector is written with WriteUShort rather than WriteShort;
                // for a small positive value like this, both carry the same 16-bit number.
                AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x1A);
                cmd.WriteUShort(0x06);
                cmd.WriteUShort(mode);
                cmd.WriteShort(0x0);

                return Comm.Execute(cmd, true);
            }

            public virtual int SetPulseEnabled(bool enabled)
            {
                // Convert.ToUInt16 turns true into 1 and false into 0, and that number is sent as
                // the value of sub-command 7, followed by the zero pad.
                AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x1A);
                cmd.WriteUShort(0x07);
                cmd.WriteUShort(Convert.ToUInt16(enabled));
                cmd.WriteShort(0x0);

                return Comm.Execute(cmd, true);
            }

            #endregion
            #region IArcConfiguration Members

            public virtual int SetPulseArcManagementMode(ushort mode)
            {
                // Sub-command 8. PulseArcMode mirrors the mode only after the device returns 0.
                AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x1A);
                cmd.WriteShort(0x08);
                cmd.WriteUShort(mode);
                cmd.WriteShort(0x0);

                int ret = Comm.Execute(cmd, true);
                if (ret == 0)
                {
                    this.PulseArcMode = mode;
                }

                return ret;
            }

            #endregion
            #region IPulsingParameters Members

            public virtual int SetSlaveMaxOnTime(uint time)
            {
                // Sub-command 9 with a 32-bit time and no pad. The state overload below sends
                // these same bytes for any state other than 0.
                AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x1A);
                cmd.WriteShort(0x09);
                cmd.WriteUInt(time);

                return Comm.Execute(cmd, true);
            }

            #endregion
            #region ISlaveDualPulsing Members

            public virtual int SetSlaveMaxOnTime(int state, uint time)
            {
                AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x1A);
                // State 0 selects sub-command 0x13, and every other state selects 0x09, the
                // single-level code. For example, SetSlaveMaxOnTime(0, 2000) sends 0x13 followed
                // by 2000 as a uint.
                if (state == 0)
                {
                    cmd.WriteShort(0x13);
                }
                else
                {
                    cmd.WriteShort(0x09);
                }
                cmd.WriteUInt(time);

                return Comm.Execute(cmd, true);
            }

            #endregion
            #region IPulsingOutput Members

            public virtual int SetPulseSyncOutputMode(ushort mode)
            {
                AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x1A);
                // Sub-command 0x0A. Here the trailing pad is also written with WriteUShort, and it
                // is still zero.
                cmd.WriteUShort(0x0A);
                cmd.WriteUShort(mode);
                cmd.WriteUShort(0x0);

                return Comm.Execute(cmd, true);
            }

            #endregion
            #region IPulsingParameters Members

            public virtual int SetPulseSlaveDutyCycle(uint cycle)
            {
                AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x1A);
                // Sub-command 0x0B carries the duty cycle as a 32-bit value with no pad.
                cmd.WriteUShort(0x0B);
                cmd.WriteUInt(cycle);

                return Comm.Execute(cmd, true);
            }

            #endregion
            #region IDualPulsingParamConsolidated Members

            public virtual int SetPulseSyncDelay(int state, uint delay)
            {
                AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x1A);
                // State 0 uses sub-command 0x0D and any other state uses 0x0C, followed by the
                // 32-bit delay. For example, SetPulseSyncDelay(1, 300) sends 0x0C and then 300.
                if (state == 0)
                {
                    cmd.WriteUShort(0x0D);
                }
                else
                {
                    cmd.WriteUShort(0x0C);
                }
                cmd.WriteUInt(delay);

                return Comm.Execute(cmd, true);
            }

            #endregion
            #region IPulseWarningFaultStatus Members

            public virtual int SetPulseSyncInputFaultTimeout(ushort timeout)
            {
                AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x1A);
                // Sub-command 18 is 0x12 in the hex form used by the other 0x1A sub-commands. The
                // 16-bit timeout is followed by a zero ushort pad.
                cmd.WriteUShort(18);
                cmd.WriteUShort(timeout);
                cmd.WriteUShort(0x0);

                return Comm.Execute(cmd, true);
            }
            #endregion
         #endregion

            #region IBasicView Members

            /// <summary>
            /// Request the device to change its recipe. Both communication and device errors should be handled by the device
            /// </summary>
            /// <param name="ActiveRecipe">Recipe to set</param>
            /// <returns>Returns 0 on success</returns>
            public virtual int SetActiveRecipe(ushort ActiveRecipe)
            {
                // Command 28 with the recipe number as 16 bits. The active recipe is not cached
                // here.
                AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(28);
                cmd.WriteUShort(ActiveRecipe);

                return Comm.Execute(cmd, true);
            }
            #endregion

            #region ISetpointRamping Members

            public virtual int SetRampParameters(ushort mode, ushort up, ushort down)
            {
                // Command 31 with mode, up and down as three ushorts and no selector word. This
                // form is three words long, while the state overload (for states 0 and 1) and
                // SetRampMemoryMode send four.
                AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(31);
                cmd.WriteUShort(mode);
                cmd.WriteUShort(up);
                cmd.WriteUShort(down);

                return Comm.Execute(cmd, true);
            }

            #endregion
            #region ISetPointRampingMultiLevelPulsing Members

            public virtual int SetRampParameters(int state, ushort mode, ushort up, ushort down)
            {
                AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(31);
                // A selector word precedes the ramp values: state 1 sends 1 and state 0 sends 4.
                // For any other state no selector is written, so the payload is the same three
                // words as the single-level overload. For example, SetRampParameters(0, 1, 10, 20)
                // sends 4, 1, 10, 20.
                if (state == 1)
                {
                    cmd.WriteUShort(1);
                }
                else if (state == 0)
                {
                    cmd.WriteUShort(4);
                }
                cmd.WriteUShort(mode);
                cmd.WriteUShort(up);
                cmd.WriteUShort(down);

                return Comm.Execute(cmd, true);
            }

            #endregion
            #region IRampingMemoryMode Members

            public virtual int SetRampMemoryMode(ushort mode)
            {
                AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(31);
                // Selector 2 under command 31 sets the memory mode. The two trailing zeros fill
                // the up and down slots, so the layout matches the four-word ramp writes.
                cmd.WriteUShort(2);
                cmd.WriteUShort(mode);
                cmd.WriteUShort(0);
                cmd.WriteUShort(0);

                return Comm.Execute(cmd, true);
            }
            #endregion

            #region ICexControl Members

            public virtual int SetCexPhaseOffset(ushort PhaseOffset)
            {
                // Command 32 with a leading zero byte, then the 16-bit phase offset.
                AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(32);
                cmd.WriteByte(0);
                cmd.WriteUShort(PhaseOffset);

                return Comm.Execute(cmd, true);
            }

            #endregion

            #region IArcConfiguration Members

            public virtual int SetArcSuppressionTime(ushort time)
            {
                // Arc settings share command 36: a sub-command byte followed by one 16-bit value,
                // with sub-command bytes 0 through 10 used in this file. Sub-command 0 sets the
                // suppression time.
                AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(36);
                cmd.WriteByte(0);
                cmd.WriteUShort(time);

                return Comm.Execute(cmd, true);
            }

            public virtual int SetArcInitialDelayTime(ushort time)
            {
                // Sub-command 1 of command 36 sets the initial delay time.
                AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(36);
                cmd.WriteByte(1);
                cmd.WriteUShort(time);

                return Comm.Execute(cmd, true);
            }

            public virtual int SetArcSetpointDelayTime(ushort time)
            {
                // Sub-command 2 of command 36 sets the setpoint delay time.
                AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(36);
                cmd.WriteByte(2);
                cmd.WriteUShort(time);

                return Comm.Execute(cmd, true);
            }

            public virtual int SetArcNumberOfAttempts(ushort attempts)
            {
                // Sub-command 3 carries the attempt count as given, without a range check here.
                AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(36);
                cmd.WriteByte(3);
                cmd.WriteUShort(attempts);

                return Comm.Execute(cmd, true);
            }

            public virtual int SetArcReflectedPowerDetectionMode(ushort mode)
            {
                // Sub-commands 4 through 8 each carry one mode, state or window value in the same
                // byte-then-ushort layout; only the sub-command byte differs.
                AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(36);
                cmd.WriteByte(4);
                cmd.WriteUShort(mode);

                return Comm.Execute(cmd, true);
            }

            public virtual int SetArcExternalInputMode(ushort mode)
            {
                AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(36);
                cmd.WriteByte(5);
                cmd.WriteUShort(mode);

                return Comm.Execute(cmd, true);
            }

            public virtual int SetArcRFPowerLatchState(ushort state)
            {
                AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(36);
                cmd.WriteByte(6);
                cmd.WriteUShort(state);

                return Comm.Execute(cmd, true);
            }

            public virtual int SetArcOutputSignalControl(ushort mode)
            {
                AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(36);
                cmd.WriteByte(7);
                cmd.WriteUShort(mode);

                return Comm.Execute(cmd, true);
            }

            public virtual int SetArcReflectionCoefficientWindow(ushort window)
            {
                AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(36);
                cmd.WriteByte(8);
                cmd.WriteUShort(window);

                return Comm.Execute(cmd, true);
            }

            public virtual int ResetCumulativeArcEvents()
            {
                // The cumulative-event reset reuses command 36 with sub-command 9 and a zero
                // value, so the method takes no argument.
                AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(36);
                cmd.WriteByte(9);
                cmd.WriteUShort(0);

                return Comm.Execute(cmd, true);
            }

            public virtual int SetArcGammaDetectionMode(ushort mode)
            {
                AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(36);
                // Sub-command 10 is the highest arc sub-command used in this file.
                cmd.WriteByte(10);
                cmd.WriteUShort(mode);

                return Comm.Execute(cmd, true);
            }

            #endregion

            #region ITuningTimeOut Members

            public virtual int SetTuningTimeoutValues(uint time, ushort mode, ushort state1Gamma, ushort state0Gamma)
            {
                // Command 38 sends a 32-bit time followed by mode, the state 1 gamma and the state
                // 0 gamma as 16-bit values. The state 1 value goes out before state 0, so swapping
                // the arguments swaps the two thresholds on the device.
                AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(38);
                cmd.WriteUInt(time);
                cmd.WriteUShort(mode);
                cmd.WriteUShort(state1Gamma);
                cmd.WriteUShort(state0Gamma);

                return Comm.Execute(cmd, true);
            }

            #endregion

            #region IWatchdog Members

            public virtual int SetWatchdogTimer(ushort timer)
            {
                // Command 39 with a zero byte ahead of the 16-bit timer value.
                AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(39);
                cmd.WriteByte(0);
                cmd.WriteUShort(timer);

                return Comm.Execute(cmd, true);
            }

            #endregion

            #region ISerialPort Members

            public virtual int SetAEBusTimeOut(ushort time)
            {
                // Command 40 takes the timeout as a bare 16-bit value with no selector.
                AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(40);
                cmd.WriteUShort(time);

                return Comm.Execute(cmd, true);
            }

            #endregion

            #region IFrequencyConfiguration Members
            public virtual int SetMinimumTuningFrequency(uint freq)
            {
                // Commands 44 and 45 set the lower and upper tuning bounds with one 32-bit
                // frequency each. Each goes out in its own transaction, so a failure in one leaves
                // the other bound as already written.
                AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(44);
                cmd.WriteUInt(freq);

                return Comm.Execute(cmd, true);
            }

            public virtual int SetMaximumTuningFrequency(uint freq)
            {
                AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(45);
                cmd.WriteUInt(freq);

                return Comm.Execute(cmd, true);
            }

            public virtual int SetTuningStartFrequency(uint frequency)
            {
                // Single-level form of command 46: the 32-bit frequency with no selector byte.
                AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)46);
                cmd.WriteUInt(frequency);

                return Comm.Execute(cmd, true);
            }

            #endregion

            #region IFrequencyBasicAndMemoryModeMultiLevelPulsing Members

            public virtual int SetTuningStartFrequency(int state, uint freq)
            {
                AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(46);

                // A selector byte goes before the frequency: state 0 sends 2, state 1 sends 1, and
                // any other state sends 0. For example, SetTuningStartFrequency(0, 1000000) sends
                // 2 and then 1000000 as a uint.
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
                    cmd.WriteByte(0x00);
                }
                cmd.WriteUInt(freq);

                return Comm.Execute(cmd, true);
            }
            #endregion
            #region IFrequencyBasic Members

            public virtual int SetFrequencyMode(byte mode)
            {
                // Command 48 with only the mode byte.
                AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(48);
                cmd.WriteByte(mode);

                return Comm.Execute(cmd, true);
            }
            #endregion
            #region IFrequencyTuningModeVarToFixedSolo Members

            public virtual int SetFrequencyMode(int state, byte mode)
            {
                AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(48);
                // State 0 writes selector 2 and state 1 writes 1. Any other state writes no
                // selector, so the device receives only the mode byte, the same bytes as
                // SetFrequencyMode(byte).
                if (state == 0)
                {
                    cmd.WriteByte(2);
                }
                else
                    if (state == 1)
                    {
                        cmd.WriteByte(1);
                    }

                cmd.WriteByte(mode);

                return Comm.Execute(cmd, true);
            }

            #endregion
            #region IFrequencyStep Members

            public virtual int SetRetuningThreshold(uint threshold)
            {
                // Command 58 with a 32-bit threshold and no selector.
                AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(58);
                cmd.WriteUInt(threshold);

                return Comm.Execute(cmd, true);
            }

            #endregion
            #region IFrequencyStepMultiLevelPulsing Members

            public virtual int SetRetuningThreshold(int state, uint threshold)
            {
                AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(58);

                // The mapping here differs from the other frequency commands: state 0 sends 2,
                // state 1 sends 1, and any other state sends 3 instead of 0. For example,
                // SetRetuningThreshold(5, 100) sends 3 and then 100.
                if (state == 0)
                {
                    cmd.WriteByte(2);
                }
                else
                    if (state == 1)
                    {
                        cmd.WriteByte(1);
                    }
                    else
                    {
                        cmd.WriteByte(3);
                    }

                cmd.WriteUInt(threshold);

                return Comm.Execute(cmd, true);
            }
            #endregion

            #region IFrequencyStepGain Members

            public virtual int SetTuneDelay(uint time)
            {
                // Command 60 with the 32-bit delay alone.
                AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(60);
                cmd.WriteUInt(time);

                return Comm.Execute(cmd, true);
            }

            #endregion
            #region ITuningParametersDualLevelPulsing Members

            public virtual int SetTuneDelay(int state, uint delay)
            {
                AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(60);
                // State 0 sends 2, state 1 sends 1, and other states send 0, then the 32-bit
                // delay. SetTuneDelay(2, d) therefore still sends a selector, unlike the
                // single-level form, which sends none.
                if (state == 0)
                {
                    cmd.WriteByte(0x02);
                }
                else
                    if (state == 1)
                    {
                        cmd.WriteByte(0x01);
                    }
                    else
                    {
                        cmd.WriteByte(0x00);
                    }

                cmd.WriteUInt(delay);

                return Comm.Execute(cmd, true);
            }

            #endregion
            #region IFixedVariableFrequency Members

            public virtual int SetFixedFrequency(uint frequency)
            {
                // Command 61 with a 32-bit fixed frequency and no selector.
                AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(61);
                cmd.WriteUInt(frequency);

                return Comm.Execute(cmd, true);
            }

            #endregion
            #region IGammaThresholdForVariableToFixedFrequency Members

            public virtual int SetFixedFrequency(int state, uint frequency)
            {
                AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(61);
                // As in SetFrequencyMode(int, byte), state 0 sends 2 and state 1 sends 1. Other
                // states send no selector, leaving only the 32-bit frequency, the same bytes as
                // SetFixedFrequency(uint).
                if (state == 0)
                {
                    cmd.WriteByte(2);
                }
                else
                    if (state == 1)
                    {
                        cmd.WriteByte(1);
                    }

                cmd.WriteUInt(frequency);

                return Comm.Execute(cmd, true);
            }
            #endregion
        }
}
