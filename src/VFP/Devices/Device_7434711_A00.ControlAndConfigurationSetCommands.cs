/*
 * Sends control and configuration commands to a generator over an AEBus link, and reads
 * fast-acquisition pages and impedance values for charts. Each setter builds an AEBusCmdData frame
 * from a command number, appends its arguments in a fixed byte order and returns the status from
 * Comm.Execute. A status of 0 is the success path: only then do some setters copy the written
 * value into a cached property, so the cache follows the last write the link accepted. Recipe,
 * pulsing, ramping and arc settings share commands 21, 26, 31 and 36 and use leading selector
 * values to pick the field. Dual-state overloads turn a state argument into one of those selectors
 * before the value.
 */
using AECommLibrary;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.EasyButton;
using VFP.Forms.FastDAQ;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Lib;

namespace VFP.Devices
{
    partial class Device_7434711_A00 : AEDevice, IPowerOnOff, IControlMode, IRegulationModeMultiLevelPulsing, IRegulationMode, ISetpointDualLevelPulsing, ISetpoint, IPowerReadoutSingleDualPulsing, IFrequencyReadoutSingleDualPulsing, IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFaultsWarnings, IFenneRo, IProcessStatus, IBasicViewDualPulsing, IBasicViewStandard, VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing, VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasic, VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampTime, VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryMode, VFP.Forms.Configuration.Frequency.IIgnitionMode, VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyStep, VFP.Forms.Configuration.Frequency.IFrequencyStepGain, VFP.Forms.Configuration.Frequency.IFrequencyTuningMode, VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.ISweepParametersMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencySkip, VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBoundsMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds, VFP.Forms.Configuration.Frequency.IFastIgnitionTuning, VFP.Forms.Configuration.Frequency.IFastIgnition, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE, VFP.Forms.Configuration.Pulsing.IPulsingMode, VFP.Forms.Configuration.Pulsing.IPulsingParametersTenthsSimultaneousSend, VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing, VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing, VFP.Forms.Configuration.Pulsing.IPulsingOutput, VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold, VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus, VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays, VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters, VFP.Forms.Configuration.Pulsing.IPulsingCapabilities, VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing, VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing, VFP.Forms.Configuration.Pulsing.IPulseModulation, VFP.Forms.Configuration.Pulsing.IPulseBoost, VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff, VFP.Forms.Configuration.Limits.IPowerLimits, VFP.Forms.Configuration.Network.INetwork, VFP.Forms.Configuration.Watchdog.IWatchdog, VFP.Forms.Configuration.IMD.IIMDControl, VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing, VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode, VFP.Forms.Configuration.SerialPort.ISerialPort, VFP.Forms.Configuration.Recipe.IRecipe, VFP.Forms.Configuration.IEditRecipeDualPulsingFinalOutput, VFP.Forms.Configuration.IEditRecipeDualPulsing, VFP.Forms.Configuration.IEditRecipe, VFP.Forms.Configuration.ArcManagement.IArcConfigurationReflectedPowerThreshold, VFP.Forms.Configuration.ArcManagement.IArcConfiguration, VFP.Forms.Configuration.ArcManagement.IArcStatus, VFP.Forms.Configuration.CEX.ICexControl, VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig, VFP.Forms.Configuration.UserCard.IUserCardLowScale, VFP.Forms.Configuration.UserCard.IUserCardConfiguration, VFP.Forms.Configuration.ReflectedPower.IReflectedPowerTimer, VFP.Forms.Configuration.RTC.IRealTimeClock, VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated, VFP.Forms.Configuration.PIN.IPINReadOnly, VFP.Forms.Configuration.General.ISetpointChangeMaskTime, VFP.Forms.Configuration.General.IUnlockedFaultLatchState, VFP.Forms.Configuration.SyncTech.ISyncTech, VFP.Forms.Configuration.ReflectionCoefficient.IReflectionCoefficient, VFP.Forms.Technical.PIN.IPINEdit, VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics, VFP.Forms.Technical.Fan.IFanOperation4, VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand, VFP.Forms.Technical.Fan.IFanSmokeDetector2, VFP.Forms.Technical.Fan.IFanAirFlow, VFP.Forms.Technical.LEDPanel.ILEDPanel, VFP.Forms.Technical.DCSection.IACLine3Phase, VFP.Forms.Technical.DCSection.IDCRailVoltage, VFP.Forms.Technical.CEX.IPhaseOffsetCalibration, VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor, VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue, VFP.Forms.Technical.ControlLoop.ILoopOperation, VFP.Forms.Technical.ControlLoop.IDACSlider, VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC, VFP.Forms.Technical.SPIBusADCData.IMainBoostADC, VFP.Forms.Technical.SPIBusADCData.IUserCardADC, VFP.Forms.Technical.SPIBusADCData.IBuckADC, VFP.Forms.Technical.SPIBusADCData.IBuckADC25, VFP.Forms.Technical.Measurement.IMeasurementData, VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV, VFP.Forms.Technical.DMA.IRegisterEditorDualPulsing, VFP.Forms.Technical.DMA.IDCSectionFPGA, VFP.Forms.Technical.Thermistor.IColdplateWaterThermistor, VFP.Forms.Technical.Thermistor.IBoostThermistor, VFP.Forms.Technical.Thermistor.IBuckThermistor, VFP.Forms.Technical.Pulsing.IMeasurementDelayTimeDualPulsing, VFP.Forms.Technical.DCFaultLog.IDCFaultLog, VFP.Forms.Technical.UserCard.IUserCardBase, VFP.Forms.Technical.UserCard.IOutputLatchData, VFP.Forms.Technical.UserCard.IInputLatchData, VFP.Forms.Technical.UserCard.IUserCardSetpointInput, VFP.Forms.Technical.UserCard.IUserCardDCBiasInput, VFP.Forms.Technical.UserCard.IForwardPowerDAC, VFP.Forms.Technical.UserCard.IReflectedPowerDAC, VFP.Forms.Technical.UserCard.IDeliveredPowerDAC, VFP.Forms.EEPROM.IEEPROMDigitalSignature, VFP.Forms.EEPROM.IEEPROM, VFP.Forms.ConfigFileEditor.IConfigFile, VFP.Forms.Logging.ILogging, VFP.Forms.Monitor.IMonitor, VFP.Forms.Statistics.IStatisticsDisplay, VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode, VFP.Forms.FastDAQ.IFastDAQ, VFP.Forms.ResetStatistics.IResetStatistics, VFP.Forms.SmithChart.ISmithChart, VFP.Forms.DataLogging.IDataLogging, VFP.Forms.DataLogging.IInternalLoggingWithStatus, VFP.Forms.DataLogging.ICommunicationLogging, VFP.Forms.DataLogging.ICustomerInternalDataLogging, VFP.Forms.DataLogging.IInternalLogging, VFP.Forms.DataLogging.ILoggingEvent, VFP.Forms.SweepLog.ISweepLog, VFP.Forms.TuningLog.ITuningLogDualPulsing, VFP.Forms.TuningLog.ITuningLog, VFP.Forms.Configuration.ConfigFile.IDeviceConfig, VFP.Forms.AutoRun.IAutoRunDualPulsing, VFP.Forms.AutoRun.IAutoRun, VFP.Forms.SweepLog.ISweepLogWithPSync, VFP.Forms.EasyButton.IEasyButtonConfigFile, VFP.Forms.EasyButton.IEasyButton
    {
        // Reads one page of fast-DAQ channel 2 through GetFastDAQData and passes its status back.
        // When the HALO feature is set and the read returns 0, the buffer is rewritten in place,
        // so the caller gets floats instead of raw integers. On a nonzero status the buffer is
        // returned untouched.
        public virtual int GetReflectedPowerFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            int ret;
            ret = GetFastDAQData(2, page, ref data, ref maxPage);
            if (ret == 0)
            {
                if (Features.HALO)
                {
                    // The loop steps over 4-byte groups and expects data.Length to be a multiple
                    // of 4. If a final group is shorter, BitConverter.ToUInt32 throws instead of
                    // reading past the end.
                    for (int i = 0; i < data.Length; i += 4)
                    {
                        // Each unsigned count is divided by 10 and stored back as a 4-byte float
                        // at the same offset. For example, the stored value 1234 becomes the float
                        // 123.4. Both the read and the write use BitConverter, so both follow the
                        // machine byte order.
                        Array.Copy(BitConverter.GetBytes(((float)BitConverter.ToUInt32(data, i)) / 10), 0, data, i, 4);
                    }
                }
            }
            return ret;
        }

        // Returns fast-DAQ channel 3 exactly as GetFastDAQData fills it, with no scaling.
        public virtual int GetFrequencyFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            int ret;

            ret = GetFastDAQData(3, page, ref data, ref maxPage);

            return ret;
        }

        // Returns fast-DAQ channel 4 as GetFastDAQData fills it, with no conversion.
        public virtual int GetGammaRealFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            int ret;

            ret = GetFastDAQData(4, page, ref data, ref maxPage);

            return ret;
        }

        // Returns fast-DAQ channel 5 as GetFastDAQData fills it, with no conversion.
        public virtual int GetGammaImaginaryFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            int ret;

            ret = GetFastDAQData(5, page, ref data, ref maxPage);

            return ret;
        }

        public virtual int GetGammaMagnitudeFastDAQ(ushort page, ref List<object> dataList, ref ushort maxPage)
        {
            return 0;
        }


        // Rebuilds the plot list from scratch, so calling this again after the feature set changes
        // does not stack duplicate plots. With DualPulsing on, two plots are added: a red "State
        // 1" plot and a blue "State 0" plot, each reading its own snapshot fields. Otherwise a
        // single unnamed red plot uses the state 1 reader.
        public virtual void SetupSmithChartPlots()
        {
            SmithChartPlots.Clear();
            if (Features.DualPulsing)
            {
                SmithChartPlots.Add(new SmithChartPlot("State 1", Color.Red, GetSmithChartValuesState1, 50, 0));
                SmithChartPlots.Add(new SmithChartPlot("State 0", Color.Blue, GetSmithChartValuesState0, 50, 0));
            }
            else
            {
                SmithChartPlots.Add(new SmithChartPlot("", Color.Red, GetSmithChartValuesState1, 50, 0));
            }
        }
        


        // Decodes the state 1 impedance from the latest Snapshot. Each field is read as a 4-byte
        // signed integer and divided by 100, so a stored 5025 gives 50.25 and -1210 gives -12.1.
        // Any exception, such as a missing key or a field shorter than 4 bytes, returns -1. If the
        // reactive read fails after the real read succeeded, real has already been updated and
        // imaginary keeps its previous value.
        public virtual int GetSmithChartValuesState1(ref float real, ref float imaginary)
        {
            try
            {
                real = BitConverter.ToInt32(Snapshot[SnapshotVars.RealImpedance], 0) / 100f;
                imaginary = BitConverter.ToInt32(Snapshot[SnapshotVars.ReactiveImpedance], 0) / 100f;
                return 0;
            }
            catch
            {
                return -1;
            }

        }

        // Reads the state 0 impedance the same way as the state 1 reader, using the State0
        // snapshot keys. It uses the same divide-by-100 scaling and returns -1 on any exception.
        public virtual int GetSmithChartValuesState0(ref float real, ref float imaginary)
        {
            try
            {
                real = BitConverter.ToInt32(Snapshot[SnapshotVars.State0RealImpedance], 0) / 100f;
                imaginary = BitConverter.ToInt32(Snapshot[SnapshotVars.State0ReactiveImpedance], 0) / 100f;
                return 0;
            }
            catch
            {
                return -1;
            }

        }

        // Fixed at 396,000,000. It is virtual, so a derived device can report a different value.
        virtual public int DDSClockFrequency { get => 396000000; }
        #region AEBus Commands

        #region IPowerOnOff

        // Command 1 carries no payload. The status is returned as is, and no cached state changes.
        virtual public int Off()
        {
            AEBusCmdData cmdData = new AEBusCmdData(1);

            return Comm.Execute(cmdData);
        }

        // Command 2 carries no payload. As with Off, the caller only learns the link status.
        virtual public int On()
        {
            AEBusCmdData cmdData = new AEBusCmdData(2);

            return Comm.Execute(cmdData);
        }

        #endregion

        #region IControlMode

        // Command 3 with a single mode byte. RegulationMode is updated only after a zero status,
        // so a failed send leaves the cached mode unchanged.
        virtual public int SetRegulationMode(byte mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(3);
            cmdData.WriteByte(mode);

            int ret = Comm.Execute(cmdData);

            if (ret == 0)
            {
                RegulationMode = mode;
            }

            return ret;
        }

        #endregion        

        // Dual-state form of command 3: a selector byte comes first, then the mode.
        virtual public int SetRegulationMode(int state, byte mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(3);
            // The state maps to the selector as follows: state 0 sends 2, state 1 sends 1, and any
            // other state sends 0. For example, state 1 with mode 6 gives the bytes 1, 6.
            if (state == 0)
            {
                cmdData.WriteByte(2);
            }
            else if (state == 1)
            {
                cmdData.WriteByte(1);
            }
            else
            {
                cmdData.WriteByte(0);
            }

            cmdData.WriteByte(mode);

            int ret = Comm.Execute(cmdData);

            if (ret == 0)
            {
                // Only state 0 updates State0RegulationMode. Every other state, including those
                // sent with selector 0, updates RegulationMode.
                if (state == 0)
                {
                    State0RegulationMode = mode;
                }
                else
                {
                    RegulationMode = mode;
                }
            }

            return ret;
        }

        #region IPowerLimits

        // Command 4 with a 2-byte limit. MaxPower is cached only when the device returns 0.
        virtual public int SetUserPowerLimit(ushort limit)
        {
            AEBusCmdData cmdData = new AEBusCmdData(4);
            cmdData.WriteUShort(limit);

            int ret = Comm.Execute(cmdData);

            if (ret == 0)
            {
                MaxPower = limit;
            }

            return ret;
        }

        // Command 5 with a 2-byte limit. ReflectedPowerLimit is cached on a zero status.
        virtual public int SetUserReflectedLimit(ushort limit)
        {
            AEBusCmdData cmdData = new AEBusCmdData(5);
            cmdData.WriteUShort(limit);

            int ret = Comm.Execute(cmdData);

            if (ret == 0)
            {
                ReflectedPowerLimit = limit;
            }

            return ret;
        }

        // Command 6 with a 2-byte limit. Nothing is cached, so no property reflects this write.
        virtual public int SetUserExternalFeedbackLimit(ushort limit)
        {
            AEBusCmdData cmdData = new AEBusCmdData(6);
            cmdData.WriteUShort(limit);

            return Comm.Execute(cmdData);
        }

        // Asks the user before sending command 7. The user's answer decides the first payload
        // byte.
        virtual public int RestoreFactoryDefaults()
        {
            AEBusCmdData cmdData = new AEBusCmdData(7);

            DialogResult res = AEMessageBox.Show(MessageStrings.RESTORE_FACTORY_NETWORK_SETTINGS,
                            MessageButtons.YesNoCancel, MessageBoxIcon.None);
            // Yes sends 1 and No sends 0. Any other result, such as Cancel, returns before
            // anything is sent.
            if (res == DialogResult.Yes)
            {
                cmdData.WriteByte(1);
            }
            else if (res == DialogResult.No)
            {
                cmdData.WriteByte(0);
            }
            else
            {
                // Cancel returns the same 0 that a successful reset returns, so a caller cannot
                // tell the two apart by status.
                return 0;
            }
            // The second payload byte is always 0, whatever the user chose.
            cmdData.WriteByte(0);

            int ret = Comm.Execute(cmdData);

            if (ret == 0)
            {
                // OnResetting runs before the success message is shown, and only after the device
                // accepted the command.
                OnResetting();
                AEMessageBox.Show(MessageStrings.RESTORE_FACTORY_SUCCESS, MessageButtons.OK,
                    MessageBoxIcon.None);
            }

            return ret;
        }

        #endregion

        #region ISetpoint

        // Command 8 with a 2-byte setpoint and no selector. Nothing is cached.
        virtual public int SetSetpoint(ushort setpoint)
        {
            AEBusCmdData cmdData = new AEBusCmdData(8);
            cmdData.WriteUShort(setpoint);

            return Comm.Execute(cmdData);
        }

        // Dual-state form of command 8. It sends a selector byte, then a 4-byte setpoint instead
        // of the 2-byte one.
        virtual public int SetSetpoint(int state, uint setpoint)
        {
            AEBusCmdData cmdData = new AEBusCmdData(8);
            // The selector is 3 for state 0, 2 for state 1 and 1 for any other state. For example,
            // state 0 with a setpoint of 500 sends byte 3 followed by 500 as a uint.
            if (state == 0)
            {
                cmdData.WriteByte(3);
            }
            else if (state == 1)
            {
                cmdData.WriteByte(2);
            }
            else
            {
                cmdData.WriteByte(1);
            }

            cmdData.WriteUInt(setpoint);
            return Comm.Execute(cmdData);
        }

        // Command 9 sends the 2-byte value followed by a zero byte. MaxExternalLimit is cached
        // only on a zero status.
        virtual public int SetMaxExternalFeedbackValue(ushort value)
        {
            AEBusCmdData cmdData = new AEBusCmdData(9);
            cmdData.WriteUShort(value);
            cmdData.WriteByte(0);

            int ret = Comm.Execute(cmdData);

            if (ret == 0)
            {
                MaxExternalLimit = value;
            }

            return ret;
        }

        #endregion

        // Command 14 with one mode byte. No cache is updated.
        virtual public int SetControlMode(byte mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(14);
            cmdData.WriteByte(mode);

            return Comm.Execute(cmdData);
        }

        // Every command 21 frame has the same layout: recipe number, a scope byte, a step index, a
        // field index, then a 4-byte int value. Recipe-level setters write scope 0 and step 0. In
        // that scope, field 0 sets the number of steps, field 1 the iterations and field 2 the
        // final output state.
        virtual public int SetRecipeNumSteps(byte recipe, int NumSteps)
        {
            AEBusCmdData cmdData = new AEBusCmdData(21);
            cmdData.WriteByte(recipe);
            cmdData.WriteByte(0);
            cmdData.WriteByte(0);
            cmdData.WriteByte(0);
            cmdData.WriteInt(NumSteps);

            return Comm.Execute(cmdData);
        }

        // Recipe-level field 1. For example, recipe 2 with 10 iterations sends 2, 0, 0, 1, then 10
        // as an int.
        virtual public int SetRecipeNumIterations(byte recipe, int iterations)
        {
            AEBusCmdData cmdData = new AEBusCmdData(21);
            cmdData.WriteByte(recipe);
            cmdData.WriteByte(0);
            cmdData.WriteByte(0);
            cmdData.WriteByte(1);
            cmdData.WriteInt(iterations);

            return Comm.Execute(cmdData);
        }

        // Recipe-level field 2, holding the final output state.
        virtual public int SetRecipeFinalOutputState(byte recipe, int outputState)
        {
            AEBusCmdData cmdData = new AEBusCmdData(21);
            cmdData.WriteByte(recipe);
            cmdData.WriteByte(0);
            cmdData.WriteByte(0);
            cmdData.WriteByte(2);
            cmdData.WriteInt(outputState);

            return Comm.Execute(cmdData);
        }

        // Step-level setters write scope 1 plus the step number. Field indices run from 0 to 6:
        // type, duration, setpoint, ramp mode, ramp rate, frequency mode and frequency.
        virtual public int SetRecipeStepType(byte recipe, byte step, int stepType)
        {
            AEBusCmdData cmdData = new AEBusCmdData(21);
            cmdData.WriteByte(recipe);
            cmdData.WriteByte(1);
            cmdData.WriteByte(step);
            cmdData.WriteByte(0);
            cmdData.WriteInt(stepType);

            return Comm.Execute(cmdData);
        }

        // Step field 1 holds the duration, sent as a 4-byte int.
        virtual public int SetRecipeStepDuration(byte recipe, byte step, int duration)
        {
            AEBusCmdData cmdData = new AEBusCmdData(21);
            cmdData.WriteByte(recipe);
            cmdData.WriteByte(1);
            cmdData.WriteByte(step);
            cmdData.WriteByte(1);
            cmdData.WriteInt(duration);

            return Comm.Execute(cmdData);
        }

        // Step field 2 holds the setpoint, for the single-state or state 1 case.
        virtual public int SetRecipeStepSetpoint(byte recipe, byte step, int setpoint)
        {
            AEBusCmdData cmdData = new AEBusCmdData(21);
            cmdData.WriteByte(recipe);
            cmdData.WriteByte(1);
            cmdData.WriteByte(step);
            cmdData.WriteByte(2);
            cmdData.WriteInt(setpoint);

            return Comm.Execute(cmdData);
        }

        // Dual-state form of step field 2. State 0 sends scope 2 and any other state sends scope
        // 1, so a state 1 frame matches the single-state overload byte for byte. For example,
        // recipe 3, step 4, state 0 and setpoint 250 give 3, 2, 4, 2, then 250.
        virtual public int SetRecipeStepSetpoint(byte recipe, byte step, int state, int setpoint)
        {
            AEBusCmdData cmdData = new AEBusCmdData(21);
            cmdData.WriteByte(recipe);
            if (state == 0)
            {
                cmdData.WriteByte(2);
            }
            else
            {
                cmdData.WriteByte(1);
            }
            cmdData.WriteByte(step);
            cmdData.WriteByte(2);
            cmdData.WriteInt(setpoint);

            return Comm.Execute(cmdData);
        }

        // Step field 3 holds the ramp mode, sent with scope 1.
        virtual public int SetRecipeStepRampMode(byte recipe, byte step, int rampMode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(21);
            cmdData.WriteByte(recipe);
            cmdData.WriteByte(1);
            cmdData.WriteByte(step);
            cmdData.WriteByte(3);
            cmdData.WriteInt(rampMode);

            return Comm.Execute(cmdData);
        }

        // Ramp mode per state: scope 2 for state 0, and 1 otherwise.
        virtual public int SetRecipeStepRampMode(byte recipe, byte step, int state, int rampMode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(21);
            cmdData.WriteByte(recipe);
            if (state == 0)
            {
                cmdData.WriteByte(2);
            }
            else
            {
                cmdData.WriteByte(1);
            }
            cmdData.WriteByte(step);
            cmdData.WriteByte(3);
            cmdData.WriteInt(rampMode);

            return Comm.Execute(cmdData);
        }

        // Step field 4 holds the ramp rate, sent with scope 1.
        virtual public int SetRecipeStepRampRate(byte recipe, byte step, int rampRate)
        {
            AEBusCmdData cmdData = new AEBusCmdData(21);
            cmdData.WriteByte(recipe);
            cmdData.WriteByte(1);
            cmdData.WriteByte(step);
            cmdData.WriteByte(4);
            cmdData.WriteInt(rampRate);

            return Comm.Execute(cmdData);
        }

        // Ramp rate per state: scope 2 for state 0, and 1 otherwise.
        virtual public int SetRecipeStepRampRate(byte recipe, byte step, int state, int rampRate)
        {
            AEBusCmdData cmdData = new AEBusCmdData(21);
            cmdData.WriteByte(recipe);
            if (state == 0)
            {
                cmdData.WriteByte(2);
            }
            else
            {
                cmdData.WriteByte(1);
            }
            cmdData.WriteByte(step);
            cmdData.WriteByte(4);
            cmdData.WriteInt(rampRate);

            return Comm.Execute(cmdData);
        }

        // Step field 5 holds the frequency mode, sent with scope 1.
        virtual public int SetRecipeStepFreqMode(byte recipe, byte step, int freqMode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(21);
            cmdData.WriteByte(recipe);
            cmdData.WriteByte(1);
            cmdData.WriteByte(step);
            cmdData.WriteByte(5);
            cmdData.WriteInt(freqMode);

            return Comm.Execute(cmdData);
        }

        // Frequency mode per state: scope 2 for state 0, and 1 otherwise.
        virtual public int SetRecipeStepFreqMode(byte recipe, byte step, int state, int freqMode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(21);
            cmdData.WriteByte(recipe);
            if (state == 0)
            {
                cmdData.WriteByte(2);
            }
            else
            {
                cmdData.WriteByte(1);
            }
            cmdData.WriteByte(step);
            cmdData.WriteByte(5);
            cmdData.WriteInt(freqMode);

            return Comm.Execute(cmdData);
        }

        // Step field 6 holds the frequency, sent with scope 1.
        virtual public int SetRecipeStepFrequency(byte recipe, byte step, int frequency)
        {
            AEBusCmdData cmdData = new AEBusCmdData(21);
            cmdData.WriteByte(recipe);
            cmdData.WriteByte(1);
            cmdData.WriteByte(step);
            cmdData.WriteByte(6);
            cmdData.WriteInt(frequency);

            return Comm.Execute(cmdData);
        }

        // Frequency per state: scope 2 for state 0, and 1 otherwise.
        virtual public int SetRecipeStepFrequency(byte recipe, byte step, int state, int frequency)
        {
            AEBusCmdData cmdData = new AEBusCmdData(21);
            cmdData.WriteByte(recipe);
            if (state == 0)
            {
                cmdData.WriteByte(2);
            }
            else
            {
                cmdData.WriteByte(1);
            }
            cmdData.WriteByte(step);
            cmdData.WriteByte(6);
            cmdData.WriteInt(frequency);

            return Comm.Execute(cmdData);
        }

        // Command 26 frames start with a 2-byte sub-command. A 2-byte value is followed by a
        // 2-byte zero, which gives it the same 4-byte width as the uint values other sub-commands
        // send. Sub-command 1 also caches PulseMasterSlaveMode, but only on a zero status.
        virtual public int SetPulseMasterSlaveMode(ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(26);
            cmdData.WriteShort(1);
            cmdData.WriteUShort(mode);
            cmdData.WriteShort(0);

            int result = Comm.Execute(cmdData);
            if (result == 0)
            {
                PulseMasterSlaveMode = mode;
            }

            return result;
        }

        // Sub-command 2 takes an on/off value, padded with a 2-byte zero.
        virtual public int SetPulseSyncOutput(ushort onOff)
        {
            AEBusCmdData cmdData = new AEBusCmdData(26);
            cmdData.WriteShort(2);
            cmdData.WriteUShort(onOff);
            cmdData.WriteShort(0);

            return Comm.Execute(cmdData);
        }

        // Sub-command 4 carries a 4-byte delay, so no padding follows.
        virtual public int SetPulseSyncInputDelay(uint delay)
        {
            AEBusCmdData cmdData = new AEBusCmdData(26);
            cmdData.WriteShort(4);
            cmdData.WriteUInt(delay);

            return Comm.Execute(cmdData);
        }

        // Sub-command 5 with the mode and a zero pad.
        virtual public int SetPulseMemoryMode(ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(26);
            cmdData.WriteShort(5);
            cmdData.WriteUShort(mode);
            cmdData.WriteShort(0);

            return Comm.Execute(cmdData);
        }

        // Sub-command 6 with the mode and a zero pad.
        virtual public int SetPulseExplicitEnableMode(ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(26);
            cmdData.WriteUShort(6);
            cmdData.WriteUShort(mode);
            cmdData.WriteShort(0);

            return Comm.Execute(cmdData);
        }

        // Sub-command 7: Convert.ToUInt16 turns true into 1 and false into 0.
        virtual public int SetPulseEnabled(bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData(26);
            cmdData.WriteUShort(7);
            cmdData.WriteUShort(Convert.ToUInt16(enabled));
            cmdData.WriteShort(0);

            return Comm.Execute(cmdData);
        }

        // Sub-command 8 with the mode and a zero pad. PulseArcMode is updated only on a zero
        // status.
        virtual public int SetPulseArcManagementMode(ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(26);
            cmdData.WriteShort(8);
            cmdData.WriteUShort(mode);
            cmdData.WriteShort(0);

            int result = Comm.Execute(cmdData);
            if (result == 0)
            {
                PulseArcMode = mode;
            }

            return result;
        }

        // Sub-command 9 with a 4-byte time and no padding.
        virtual public int SetSlaveMaxOnTime(uint time)
        {
            AEBusCmdData cmdData = new AEBusCmdData(26);
            cmdData.WriteShort(9);
            cmdData.WriteUInt(time);

            return Comm.Execute(cmdData);
        }

        // State 0 uses sub-command 19 and any other state uses 9. This makes the non-zero states
        // identical to the single-argument overload.
        virtual public int SetSlaveMaxOnTime(int state, uint time)
        {
            AEBusCmdData cmdData = new AEBusCmdData(26);
            if (state == 0)
            {
                cmdData.WriteShort(19);
            }
            else
            {
                cmdData.WriteShort(9);
            }
            cmdData.WriteUInt(time);

            return Comm.Execute(cmdData);
        }

        // Sub-command 10 with the mode and a zero pad.
        virtual public int SetPulseSyncOutputMode(ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(26);
            cmdData.WriteUShort(10);
            cmdData.WriteUShort(mode);
            cmdData.WriteUShort(0);

            return Comm.Execute(cmdData);
        }

        // Sub-command 11 carries a 4-byte duty cycle value.
        virtual public int SetPulseSlaveDutyCycle(uint cycle)
        {
            AEBusCmdData cmdData = new AEBusCmdData(26);
            cmdData.WriteUShort(11);
            cmdData.WriteUInt(cycle);

            return Comm.Execute(cmdData);
        }

        // The state picks the sub-command: 13 for state 0 and 12 for any other state. A 4-byte
        // delay follows.
        virtual public int SetPulseSyncDelay(int state, uint delay)
        {
            AEBusCmdData cmdData = new AEBusCmdData(26);
            if (state == 0)
            {
                cmdData.WriteUShort(13);
            }
            else
            {
                cmdData.WriteUShort(12);
            }
            cmdData.WriteUInt(delay);

            return Comm.Execute(cmdData);
        }

        // Sub-command 18 with a 2-byte timeout and a zero pad.
        virtual public int SetPulseSyncInputFaultTimeout(ushort timeout)
        {
            AEBusCmdData cmdData = new AEBusCmdData(26);
            cmdData.WriteUShort(18);
            cmdData.WriteUShort(timeout);
            cmdData.WriteUShort(0);

            return Comm.Execute(cmdData);
        }

        // Command 28 with a single 2-byte recipe number and no selector.
        virtual public int SetActiveRecipe(ushort ActiveRecipe)
        {
            AEBusCmdData cmdData = new AEBusCmdData(28);
            cmdData.WriteUShort(ActiveRecipe);

            return Comm.Execute(cmdData);
        }

        // Command 31 with three 2-byte values: mode, up and down, and no leading selector.
        virtual public int SetRampParameters(ushort mode, ushort up, ushort down)
        {
            AEBusCmdData cmdData = new AEBusCmdData(31);
            cmdData.WriteUShort(mode);
            cmdData.WriteUShort(up);
            cmdData.WriteUShort(down);

            return Comm.Execute(cmdData);
        }

        // The state selects a leading value: 1 for state 1 and 4 for state 0. For any other state
        // no selector is written, so the frame has the same three values as the three-argument
        // overload.
        virtual public int SetRampParameters(int state, ushort mode, ushort up, ushort down)
        {
            AEBusCmdData cmdData = new AEBusCmdData(31);
            if (state == 1)
            {
                cmdData.WriteUShort(1);
            }
            else if (state == 0)
            {
                cmdData.WriteUShort(4);
            }
            cmdData.WriteUShort(mode);
            cmdData.WriteUShort(up);
            cmdData.WriteUShort(down);

            return Comm.Execute(cmdData);
        }

        // Selector 2 on command 31, followed by the mode and two zero values. This keeps the
        // four-value length of the selector form.
        virtual public int SetRampMemoryMode(ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(31);
            cmdData.WriteUShort(2);
            cmdData.WriteUShort(mode);
            cmdData.WriteUShort(0);
            cmdData.WriteUShort(0);

            return Comm.Execute(cmdData);
        }

        // Command 32 sends index byte 0, then the 2-byte phase offset.
        virtual public int SetCexPhaseOffset(ushort PhaseOffset)
        {
            AEBusCmdData cmdData = new AEBusCmdData(32);
            cmdData.WriteByte(0);
            cmdData.WriteUShort(PhaseOffset);

            return Comm.Execute(cmdData);
        }

        // Command 36 sends an index byte, then a 2-byte value. Indices 0 to 7 select, in order:
        // suppression time, initial delay, setpoint delay, attempts, reflected detection mode,
        // external input mode, RF latch state and output signal control.
        virtual public int SetArcSuppressionTime(ushort time)
        {
            AEBusCmdData cmdData = new AEBusCmdData(36);
            cmdData.WriteByte(0);
            cmdData.WriteUShort(time);

            return Comm.Execute(cmdData);
        }

        // Index 1 holds the initial delay time.
        virtual public int SetArcInitialDelayTime(ushort time)
        {
            AEBusCmdData cmdData = new AEBusCmdData(36);
            cmdData.WriteByte(1);
            cmdData.WriteUShort(time);

            return Comm.Execute(cmdData);
        }

        // Index 2 holds the setpoint delay time.
        virtual public int SetArcSetpointDelayTime(ushort time)
        {
            AEBusCmdData cmdData = new AEBusCmdData(36);
            cmdData.WriteByte(2);
            cmdData.WriteUShort(time);

            return Comm.Execute(cmdData);
        }

        // Index 3 holds the number of attempts, as a 2-byte count.
        virtual public int SetArcNumberOfAttempts(ushort attempts)
        {
            AEBusCmdData cmdData = new AEBusCmdData(36);
            cmdData.WriteByte(3);
            cmdData.WriteUShort(attempts);

            return Comm.Execute(cmdData);
        }

        // Index 4 holds the reflected power detection mode.
        virtual public int SetArcReflectedPowerDetectionMode(ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(36);
            cmdData.WriteByte(4);
            cmdData.WriteUShort(mode);

            return Comm.Execute(cmdData);
        }

        // Index 5 holds the external input mode.
        virtual public int SetArcExternalInputMode(ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(36);
            cmdData.WriteByte(5);
            cmdData.WriteUShort(mode);

            return Comm.Execute(cmdData);
        }

        // Index 6 holds the RF power latch state.
        virtual public int SetArcRFPowerLatchState(ushort state)
        {
            AEBusCmdData cmdData = new AEBusCmdData(36);
            cmdData.WriteByte(6);
            cmdData.WriteUShort(state);

            return Comm.Execute(cmdData);
        }

        // Index 7 holds the output signal control mode.
        virtual public int SetArcOutputSignalControl(ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(36);
            cmdData.WriteByte(7);
            cmdData.WriteUShort(mode);

            return Comm.Execute(cmdData);
        }

        #endregion		
    }
}
