using System;
using System.Text;
using AECommLibrary;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.SmithChart;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.Statistics;
using VFP.Forms.FastDAQ;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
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
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.EEPROM;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.DataLogging;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.EasyButton;
using VFP.Forms.AutoRun;
using VFP.Forms.Main;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.PIN;



namespace VFP.Devices
{
    internal partial class Device_7434718_A00 : AEDevice, IPowerOnOff, IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing, IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpoint, ISetpointDualLevelPulsing, IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard, ISerialPort, INetwork, IWatchdog, IPowerLimitsCorrectionCoeffUserMemoryMode, IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode, IRealTimeClock, IRecipe, IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly, IArcConfiguration, IArcStatus, ICexControl, IIMDControl, IPulsingMode, IPulsingParametersSimultaneousSend, IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulsingRamp, IPulseMeasurementDelays, IPulsingCapabilities, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersFreqStepDirectionMultiLevelPulsing, IFrequencySkip, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing, IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration, IDualPulsingParamConsolidated, ISetpointChangeMaskTime, IUnlockedFaultLatchState, IDeviceConfig, ISyncTech, ISmithChart, ILogging, IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow, IStatisticsParametersDualPulsingAcquisitionPercentMode, IFastDAQ, IPINEdit, ILoopOperation, IDACSlider, IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IRFControlADC, IMeasurementData, IMeasurementCorrectionFactors, IUserCardBase, IInputLatchData, IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IRFControlThermistor, IRegisterEditor, IDCSectionFPGA, IMaskedFaultsNVSetState, IMaskedFaultsNV, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow, ILEDPanel, IACLine3Phase, IDCVoltageCurrent, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, IDCFaultLog, IEEPROMDigitalSignature, IEEPROM, ITuningLogDualPulsing, ITuningLog, ISweepLog, IResetStatistics, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, IConfigFile, IEasyButtonConfigFile, IEasyButton, IAutoRunDualPulsing, IAutoRun
    {
        #region Additional commands





        // Reads one DAC value, addressed by device and channel bytes. Returns the Comm.Execute
        // code, where 0 means success; value is left untouched on any nonzero code.
        public virtual int GetDACState(byte device, byte channel, ref ushort value)
        {
            // Command 0xAE takes a two-byte header, device first and then channel, and the order
            // must stay that way.
            AEBusCmdData current = new AEBusCmdData(0xae);
            // Header
            current.WriteByte(device);
            current.WriteByte(channel);

            // Send the command
            int returnCode = Comm.Execute(current, true);
            if (returnCode != 0)
                return returnCode;

            // Get the results of the current
            value = ((System.BitConverter.ToUInt16(current.ReceivedData, 0)));

            return returnCode;
        }

        // Reads the single user card input latch byte from command 0xB4, subindex 0. On failure
        // data is left unchanged.
        public virtual int GetUserCardInputLatchData(ref byte data)
        {
            // Only the first received byte is used. Any further bytes in the reply are ignored.
            AEBusCmdData current = new AEBusCmdData(0xB4);
            // Header
            current.WriteByte(0);							// Subindex 0x00

            // Send the command
            int returnCode = Comm.Execute(current, true);
            if (returnCode != 0)
                return returnCode;

            // Get the results of the current
            data = current.ReceivedData[0];

            return returnCode;
        }

        // All SPI ADC reads share command 0xB5 and differ only in the subindex byte: 0 is the
        // motherboard onboard ADC, 1 main boost, 3 buck and 4 RF control. No subindex 2 is sent
        // from here.
        public virtual int GetSPIMotherboardOnboardADCData(ref byte[] data)
        {
            AEBusCmdData current = new AEBusCmdData(0xB5);
            // Header
            current.WriteByte(0);							// Subindex 0x00

            // Send the command
            int returnCode = Comm.Execute(current, true);
            if (returnCode != 0)
                return returnCode;

            // Get the results of the current
            data = new byte[current.ReceivedDataLength];
            // The buffer is sized from ReceivedDataLength, so the caller gets exactly the reply
            // length. A zero-length reply gives an empty array, not null.
            System.Array.Copy(current.ReceivedData, data, data.Length);

            return returnCode;
        }

        // Subindex 1 of 0xB5. Copies the full reply, like the other SPI ADC reads.
        public virtual int GetSPIMainBoostADCData(ref byte[] data)
        {
            AEBusCmdData current = new AEBusCmdData(0xB5);
            // Header
            current.WriteByte(1);							// Subindex 0x01

            // Send the command
            int returnCode = Comm.Execute(current, true);
            if (returnCode != 0)
                return returnCode;

            // Get the results of the current
            data = new byte[current.ReceivedDataLength];
            System.Array.Copy(current.ReceivedData, data, data.Length);

            return returnCode;
        }

        // Subindex 3 of 0xB5.
        public virtual int GetSPIBuckADCData(ref byte[] data)
        {
            AEBusCmdData current = new AEBusCmdData(0xB5);
            // Header
            current.WriteByte(3);							// Subindex 0x03

            // Send the command
            int returnCode = Comm.Execute(current, true);
            if (returnCode != 0)
                return returnCode;

            // Get the results of the current
            data = new byte[current.ReceivedDataLength];
            System.Array.Copy(current.ReceivedData, data, data.Length);

            return returnCode;
        }

        // Subindex 4 of 0xB5.
        public virtual int GetSPIRFControlADCData(ref byte[] data)
        {
            AEBusCmdData current = new AEBusCmdData(0xB5);
            // Header
            current.WriteByte(4);							// Subindex 0x04

            // Send the command
            int returnCode = Comm.Execute(current, true);
            if (returnCode != 0)
                return returnCode;

            // Get the results of the current
            data = new byte[current.ReceivedDataLength];
            System.Array.Copy(current.ReceivedData, data, data.Length);

            return returnCode;
        }

        public virtual int GetUncorrectedVoltageMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
        {
            AEBusCmdData current = new AEBusCmdData(0xB6);
            // Header
            current.WriteByte(0);							// Subindex 0x00

            // Send the command
            int returnCode = Comm.Execute(current, true);
            if (returnCode != 0)
                return returnCode;

            // Get the results of the current
            reflectedQ = (System.BitConverter.ToInt32(current.ReceivedData, 0));
            // The fixed offsets 0, 4, 8 and 12 need at least 16 received bytes. A shorter reply
            // makes BitConverter throw.
            reflectedI = (System.BitConverter.ToInt32(current.ReceivedData, 4));
            forwardQ = (System.BitConverter.ToInt32(current.ReceivedData, 8));
            forwardI = (System.BitConverter.ToInt32(current.ReceivedData, 12));

            return returnCode;
        }

        // Same 16-byte layout as the uncorrected read, selected by subindex 1.
        public virtual int GetCorrectedVoltageMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
        {
            AEBusCmdData current = new AEBusCmdData(0xB6);
            // Header
            current.WriteByte(1);							// Subindex 0x01

            // Send the command
            int returnCode = Comm.Execute(current, true);
            if (returnCode != 0)
                return returnCode;

            // Get the results of the current
            reflectedQ = (System.BitConverter.ToInt32(current.ReceivedData, 0));
            reflectedI = (System.BitConverter.ToInt32(current.ReceivedData, 4));
            forwardQ = (System.BitConverter.ToInt32(current.ReceivedData, 8));
            forwardI = (System.BitConverter.ToInt32(current.ReceivedData, 12));

            return returnCode;
        }

        // Subindex 2 of 0xB6. The power data uses the same Q/I field order and offsets as the
        // voltage data.
        public virtual int GetCorrectedPowerMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
        {
            AEBusCmdData current = new AEBusCmdData(0xB6);
            // Header
            current.WriteByte(2);							// Subindex 0x02

            // Send the command
            int returnCode = Comm.Execute(current, true);
            if (returnCode != 0)
                return returnCode;

            // Get the results of the current
            reflectedQ = (System.BitConverter.ToInt32(current.ReceivedData, 0));
            reflectedI = (System.BitConverter.ToInt32(current.ReceivedData, 4));
            forwardQ = (System.BitConverter.ToInt32(current.ReceivedData, 8));
            forwardI = (System.BitConverter.ToInt32(current.ReceivedData, 12));

            return returnCode;
        }

        // Command 0xB7 subindex 0 reads the user card output latch. Subindex 1 of the same command
        // reads the LED panel latch.
        public virtual int GetUserCardOutputLatchData(ref byte data)
        {
            AEBusCmdData current = new AEBusCmdData(0xB7);
            // Header
            current.WriteByte(0);							// Subindex 0x00

            // Send the command
            int returnCode = Comm.Execute(current, true);
            if (returnCode != 0)
                return returnCode;

            // Get the results of the current
            data = current.ReceivedData[0];

            return returnCode;
        }

        // Reads the LED panel output latch byte through command 0xB7, subindex 1.
        public virtual int GetLEDPanelOutputLatchState(ref byte data)
        {
            AEBusCmdData current = new AEBusCmdData(0xB7);
            // Header
            current.WriteByte(1);							// Subindex 0x01

            // Send the command
            int returnCode = Comm.Execute(current, true);
            if (returnCode != 0)
                return returnCode;

            // Get the results of the current
            data = current.ReceivedData[0];

            return returnCode;
        }


        /// <summary>
        /// Gets the given recipe's number of steps.
        /// </summary>
        /// <param name="recipe">The recipe number.</param>
        /// <param name="steps">The number of steps in the given recipe.</param>
        public virtual int GetRecipeNumSteps(byte recipe, ref int steps)
        {
            // Create the steps command
            AEBusCmdData current = new AEBusCmdData(0xBC);

            // Header
            current.WriteByte(recipe);
            // Recipe queries use command 0xBC with the four-byte header recipe, list, step, field.
            // List 0 holds recipe-level values, and step is 0 there because it does not apply.
            // Field 0 selects the step count.
            current.WriteByte(0);
            current.WriteByte(0);
            current.WriteByte(0);

            // Write the command
            int returnCode = Comm.Execute(current, true);
            if (returnCode != 0)
                return returnCode;

            // Process the results
            steps = System.BitConverter.ToInt32(current.ReceivedData, 0);

            return returnCode;
        }

        /// <summary>
        /// Gets the given recipe's number of iterations.
        /// </summary>
        /// <param name="recipe">The recipe number.</param>
        /// <param name="iterations">The number of iterations for the given recipe.</param>
        public virtual int GetRecipeNumIterations(byte recipe, ref int iterations)
        {
            // Create the iterations command
            AEBusCmdData current = new AEBusCmdData(0xBC);

            // Header
            current.WriteByte(recipe);
            // Field 1 of the recipe-level list (list 0) is the iteration count.
            current.WriteByte(0);
            current.WriteByte(0);
            current.WriteByte(1);

            // Write the command
            int returnCode = Comm.Execute(current, true);
            if (returnCode != 0)
                return returnCode;

            // Process the results
            iterations = System.BitConverter.ToInt32(current.ReceivedData, 0);

            return returnCode;
        }

        /// <summary>
        /// Gets the given recipe step's type.
        /// </summary>
        /// <param name="recipe">The recipe number.</param>
        /// <param name="step">The step number.</param>
        /// <param name="stepType">The type for the given recipe step.</param>
        public virtual int GetRecipeStepType(byte recipe, byte step, ref int stepType)
        {
            // Format the command
            AEBusCmdData current = new AEBusCmdData(0xBC);

            // Header
            current.WriteByte(recipe);
            // List 1 holds the current step values. Field 0 of that list is the step type.
            current.WriteByte(1);
            current.WriteByte(step);
            current.WriteByte(0);

            // Write the command
            int returnCode = Comm.Execute(current, true);
            if (returnCode != 0)
                return returnCode;

            // Process the results
            stepType = System.BitConverter.ToInt32(current.ReceivedData, 0);

            return returnCode;
        }

        /// <summary>
        /// Gets the given recipe step's duration in ms.
        /// </summary>
        /// <param name="recipe">The recipe number.</param>
        /// <param name="step">The step number.</param>
        /// <param name="duration">The Duration for the given recipe (ms).</param>
        public virtual int GetRecipeStepDuration(byte recipe, byte step, ref int duration)
        {
            // Format the command
            AEBusCmdData current = new AEBusCmdData(0xBC);

            // Header
            current.WriteByte(recipe);
            // Field 1 of list 1 is the step duration, which the summary gives in ms.
            current.WriteByte(1);
            current.WriteByte(step);
            current.WriteByte(1);

            // Write the command
            int returnCode = Comm.Execute(current, true);
            if (returnCode != 0)
                return returnCode;

            // Process the results
            duration = System.BitConverter.ToInt32(current.ReceivedData, 0);

            return returnCode;
        }

        /// <summary>
        /// Gets the given recipe step's setpoint in W.
        /// </summary>
        /// <param name="recipe">The recipe number.</param>
        /// <param name="step">The step number.</param>
        /// <param name="setpoint">The setpoint for the given recipe (W).</param>
        public virtual int GetRecipeStepSetpoint(byte recipe, byte step, ref int setpoint)
        {
            // Format the command
            AEBusCmdData current = new AEBusCmdData(0xBC);

            // Header
            current.WriteByte(recipe);
            // Field 2 of list 1 is the step setpoint, read as a little-endian Int32.
            current.WriteByte(1);
            current.WriteByte(step);
            current.WriteByte(2);

            // Write the command
            int returnCode = Comm.Execute(current, true);
            if (returnCode != 0)
                return returnCode;

            // Process the results
            setpoint = System.BitConverter.ToInt32(current.ReceivedData, 0);

            return returnCode;
        }

        /// <summary>
        /// Gets the current or old watts setpoint 
        /// Old recipe version
        /// </summary>
        /// <param name="recipe">Recipe</param>
        /// <param name="step">Step</param>
        /// <param name="state">0 = old state, 1 = current state</param>
        /// <param name="setpoint">setpoint</param>
        public virtual int GetRecipeStepSetpoint(byte recipe, byte step, int state, ref int setpoint)
        {
            // Format the command
            AEBusCmdData current = new AEBusCmdData(0xBC);

            // Header
            current.WriteByte(recipe);

            // List 2 selects the old step values and list 1 the current ones. Any nonzero state
            // reads the current list, so only 0 picks the old values.
            if (state == 0)
                current.WriteByte(2);           // old watts list state
            else
                current.WriteByte(1);           // current watts list state

            current.WriteByte(step);
            // The field stays 2, the setpoint, whichever list was chosen.
            current.WriteByte(2);

            // Write the command
            int returnCode = Comm.Execute(current, true);
            if (returnCode != 0)
                return returnCode;

            // Process the results
            setpoint = System.BitConverter.ToInt32(current.ReceivedData, 0);

            return returnCode;
        }

        /// <summary>
        /// Gets the given recipe step's ramp mode.
        /// </summary>
        /// <param name="recipe">The recipe number.</param>
        /// <param name="step">The step number.</param>
        /// <param name="rampMode">The ramp mode for the given recipe step.</param>
        public virtual int GetRecipeStepRampMode(byte recipe, byte step, ref int rampMode)
        {
            // Format the command
            AEBusCmdData current = new AEBusCmdData(0xBC);

            // Header
            current.WriteByte(recipe);
            current.WriteByte(1);
            current.WriteByte(step);
            // Field 3 of list 1 is the step ramp mode.
            current.WriteByte(3);

            // Write the command
            int returnCode = Comm.Execute(current, true);
            if (returnCode != 0)
                return returnCode;

            // Process the results
            rampMode = System.BitConverter.ToInt32(current.ReceivedData, 0);

            return returnCode;
        }

        // Same as the three-argument ramp mode read, except that state picks the list: 0 reads old
        // (list 2), anything else reads current (list 1).
        public virtual int GetRecipeStepRampMode(byte recipe, byte step, int state, ref int rampMode)
        {
            // Format the command
            AEBusCmdData current = new AEBusCmdData(0xBC);

            // Header
            current.WriteByte(recipe);

            // Only state 0 picks the old list. Every other value reads the current list.
            if (state == 0)
                current.WriteByte(2);           // old ramp list state
            else
                current.WriteByte(1);           // current ramp list state

            current.WriteByte(step);
            current.WriteByte(3);

            // Write the command
            int returnCode = Comm.Execute(current, true);
            if (returnCode != 0)
                return returnCode;

            // Process the results
            rampMode = System.BitConverter.ToInt32(current.ReceivedData, 0);

            return returnCode;
        }

        /// <summary>
        /// Gets the given recipe step's ramp rate in W/ms.
        /// </summary>
        /// <param name="recipe">The recipe number.</param>
        /// <param name="step">The step number.</param>
        /// <param name="rampRate">The ramp rate for the given recipe (W/ms).</param>
        public virtual int GetRecipeStepRampRate(byte recipe, byte step, ref int rampRate)
        {
            // Format the command
            AEBusCmdData current = new AEBusCmdData(0xBC);

            // Header
            current.WriteByte(recipe);
            current.WriteByte(1);
            current.WriteByte(step);
            // Field 4 of list 1 is the step ramp rate, which the summary gives in W/ms.
            current.WriteByte(4);

            // Write the command
            int returnCode = Comm.Execute(current, true);
            if (returnCode != 0)
                return returnCode;

            // Process the results
            rampRate = System.BitConverter.ToInt32(current.ReceivedData, 0);

            return returnCode;
        }

        /// <summary>
        /// Gets the given recipe step's ramp rate in W/ms.
        /// Old version read (For verification after recipe write)
        /// </summary>
        /// <param name="recipe">The recipe number.</param>
        /// <param name="step">The step number.</param>
        /// <param name="state">Step State. 0 = Old, 1 = Current</param>
        /// <param name="rampRate">The ramp rate for the given recipe (W/ms).</param>
        public virtual int GetRecipeStepRampRate(byte recipe, byte step, int state, ref int rampRate)
        {
            // Format the command
            AEBusCmdData current = new AEBusCmdData(0xBC);

            // Header
            current.WriteByte(recipe);

            // Only state 0 reads the old list, per the summary used to check a step after a recipe
            // write. Every other value reads the current list.
            if (state == 0)
                current.WriteByte(2);           // old ramp list state
            else
                current.WriteByte(1);           // current ramp list state

            current.WriteByte(step);
            current.WriteByte(4);

            // Write the command
            int returnCode = Comm.Execute(current, true);
            if (returnCode != 0)
                return returnCode;

            // Process the results
            rampRate = System.BitConverter.ToInt32(current.ReceivedData, 0);

            return returnCode;
        }

        /// <summary>
        /// Gets the given recipe step's frequency mode.
        /// </summary>
        /// <param name="recipe">The recipe number.</param>
        /// <param name="step">The step number.</param>
        /// <param name="freqMode">The frequency mode for the given recipe step.</param>
        public virtual int GetRecipeStepFreqMode(byte recipe, byte step, ref int freqMode)
        {
            // Format the command
            AEBusCmdData current = new AEBusCmdData(0xBC);

            // Header
            current.WriteByte(recipe);
            current.WriteByte(1);
            current.WriteByte(step);
            // Field 5 of list 1 is the step frequency mode.
            current.WriteByte(5);

            // Write the command
            int returnCode = Comm.Execute(current, true);
            if (returnCode != 0)
                return returnCode;

            // Process the results
            freqMode = System.BitConverter.ToInt32(current.ReceivedData, 0);

            return returnCode;
        }

        // Frequency mode read with list selection: state 0 reads the old list (2), any other value
        // reads the current list (1).
        public virtual int GetRecipeStepFreqMode(byte recipe, byte step, int state, ref int freqMode)
        {
            // Format the command
            AEBusCmdData current = new AEBusCmdData(0xBC);

            // Header
            current.WriteByte(recipe);

            // The inline comment here says ramp list, but this only selects old or current. Field
            // 5 below is still the frequency mode.
            if (state == 0)
                current.WriteByte(2);           // old ramp list state
            else
                current.WriteByte(1);           // current ramp list state

            current.WriteByte(step);
            current.WriteByte(5);

            // Write the command
            int returnCode = Comm.Execute(current, true);
            if (returnCode != 0)
                return returnCode;

            // Process the results
            freqMode = System.BitConverter.ToInt32(current.ReceivedData, 0);

            return returnCode;
        }

        /// <summary>
        /// Gets the given recipe step's frequency.
        /// </summary>
        /// <param name="recipe">The recipe number.</param>
        /// <param name="step">The step number.</param>
        /// <param name="frequency">The frequency for the given recipe step.</param>
        public virtual int GetRecipeStepFrequency(byte recipe, byte step, ref int frequency)
        {
            // Format the command
            AEBusCmdData current = new AEBusCmdData(0xBC);

            // Header
            current.WriteByte(recipe);
            current.WriteByte(1);
            current.WriteByte(step);
            // Field 6 of list 1 is the step frequency.
            current.WriteByte(6);

            // Write the command
            int returnCode = Comm.Execute(current, true);
            if (returnCode != 0)
                return returnCode;

            // Process the results
            frequency = System.BitConverter.ToInt32(current.ReceivedData, 0);

            return returnCode;
        }

        /// <summary>
        /// Gets the given recipe frequency
        /// </summary>
        /// <param name="recipe">The recipe number.</param>
        /// <param name="step">The step number.</param>
        /// <param name="state">Step State. 0 = Old, 1 = Current</param>
        /// <param name="frequency">The frequency for the given recipe step.</param>
        public virtual int GetRecipeStepFrequency(byte recipe, byte step, int state, ref int frequency)
        {
            // Format the command
            AEBusCmdData current = new AEBusCmdData(0xBC);

            // Header
            current.WriteByte(recipe);

            // Only state 0 selects the old list. The field byte below stays 6, the frequency.
            if (state == 0)
                current.WriteByte(2);           // old ramp list state
            else
                current.WriteByte(1);           // current ramp list state

            current.WriteByte(step);
            current.WriteByte(6);

            // Write the command
            int returnCode = Comm.Execute(current, true);
            if (returnCode != 0)
                return returnCode;

            // Process the results
            frequency = System.BitConverter.ToInt32(current.ReceivedData, 0);

            return returnCode;
        }

        /// <summary>
        /// Gets the current active recipe
        /// </summary>
        public virtual int GetActiveRecipe(ref byte recipe)
        {
            // Format the command
            AEBusCmdData current = new AEBusCmdData(0xBD);

            // Header
            current.WriteByte(1);

            // Write the command
            int returnCode = Comm.Execute(current, true);
            // Command 0xBD with subindex 1 is the same request GetRecipeStatus sends. This method
            // only keeps byte 0, the active recipe number.
            if (returnCode != 0)
                return returnCode;

            // Process the results
            recipe = current.ReceivedData[0];

            return returnCode;
        }

        /// <summary>
        /// Gets the current active recipe, iteration, step, flags
        /// </summary>
        public virtual int GetRecipeStatus(out byte activeRecipe, out ushort recipeIteration, out byte recipeStep, out byte statusFlags)
        {
            // The out parameters are zeroed first, so on a communication error the caller gets
            // zeros rather than stale values.
            activeRecipe = 0;
            recipeIteration = 0;
            recipeStep = 0;
            statusFlags = 0;

            // Format the command
            AEBusCmdData current = new AEBusCmdData(0xBD);

            // Header
            current.WriteByte(1);

            // Write the command
            int returnCode = Comm.Execute(current, true);
            if (returnCode != 0)
                return returnCode;

            // Process the results
            activeRecipe = current.ReceivedData[0];
            // Reply layout: byte 0 is the recipe, bytes 1 and 2 a little-endian UInt16 iteration,
            // byte 3 the step and byte 4 the flags. The reply must be at least 5 bytes long.
            recipeIteration = System.BitConverter.ToUInt16(current.ReceivedData, 1);
            recipeStep = current.ReceivedData[3];
            statusFlags = current.ReceivedData[4];

            return returnCode;
        }

        /// <summary>
        /// Gets data stored in the EEPROM, based on the module header
        /// and the block requested.
        /// </summary>
        /// <param name="moduleID">Module ID</param>
        /// <param name="blockOffset">Block offset</param>
        /// <param name="data">Data buffer (248 bytes)</param>		
        /// <returns>Error value</returns>
        public virtual int GetEEPROM(byte moduleID, byte blockOffset, ref byte[] data)
        {
            // Command 0xBE header: module ID, block offset, then a constant 3.
            AEBusCmdData current = new AEBusCmdData(0xBE);
            // Header
            current.WriteByte(moduleID);
            current.WriteByte(blockOffset);
            current.WriteByte(3);

            int returnCode = Comm.Execute(current, true);
            if (returnCode != 0)
                return returnCode;

            // The copy always takes exactly 248 bytes. Array.Copy throws if the reply holds fewer
            // than that, and any extra bytes are dropped.
            data = new byte[248];
            System.Array.Copy(current.ReceivedData, data, 248);


            return returnCode;
        }

        public virtual int GetLoopControlMode(ref ushort mode)
        {
            // Command 0xC0 sends its own command byte as the single header byte.
            AEBusCmdData current = new AEBusCmdData(0xC0);
            current.WriteByte(0xC0);

            // Send the command
            int returnCode = Comm.Execute(current, true);
            if (returnCode != 0)
                return returnCode;

            // Get the results
            mode = (System.BitConverter.ToUInt16(current.ReceivedData, 0));

            return returnCode;
        }

        public virtual int GetPulseFrequency(out UInt32 freq)
        {
            // freq is zeroed before the send, so on a nonzero return code it reads 0. Command 0xC1
            // sends no header bytes.
            freq = 0;
            AEBusCmdData current = new AEBusCmdData(0xC1);
            // Send the command
            int returnCode = Comm.Execute(current, true);
            if (returnCode != 0)
                return returnCode;

            // Get the results
            freq = (System.BitConverter.ToUInt32(current.ReceivedData, 0));

            return returnCode;
        }

        public virtual int GetPulseDutyCycle(out UInt16 dutyCycle)
        {
            // dutyCycle is zeroed first, so a failed read yields 0. Command 0xC4 sends no header
            // bytes and returns a UInt16 in the first two bytes.
            dutyCycle = 0;
            AEBusCmdData current = new AEBusCmdData(0xC4);
            // Send the command
            int returnCode = Comm.Execute(current, true);
            if (returnCode != 0)
                return returnCode;

            // Get the results
            dutyCycle = (System.BitConverter.ToUInt16(current.ReceivedData, 0));

            return returnCode;
        }

        // Revision strings all come from command 0xC6 with one subindex byte: 1, 4 to 11, and 13
        // to 18 are used here. The whole reply is decoded with the system ANSI code page and then
        // trimmed.
        public virtual int GetMotherboardFPGAFirmwareRevisionNumber(ref string revisionNum)
        {
            AEBusCmdData current = new AEBusCmdData(0xC6);
            // Header
            current.WriteByte(1);					// Subindex 1

            // Write the command
            int returnCode = Comm.Execute(current, true);
            if (returnCode != 0)
                return returnCode;

            // Store the message in our return value
            revisionNum = System.Text.Encoding.Default.GetString(current.ReceivedData, 0, current.ReceivedDataLength).Trim();

            return returnCode;
        }

        public virtual int GetColdfireBootloaderRevisionNumber(ref string revisionNum)
        {
            AEBusCmdData current = new AEBusCmdData(0xC6);
            // Header
            current.WriteByte(4);					// Subindex 4

            // Write the command
            int returnCode = Comm.Execute(current, true);
            if (returnCode != 0)
                return returnCode;

            // Store the message in our return value
            revisionNum = System.Text.Encoding.Default.GetString(current.ReceivedData, 0, current.ReceivedDataLength).Trim();
            // This second Trim has no further effect, because the string was already trimmed on
            // the line above.
            revisionNum = revisionNum.Trim();

            return returnCode;
        }

        public virtual int GetColdfireFPGARevisionNumber(ref string revisionNum)
        {
            AEBusCmdData current = new AEBusCmdData(0xC6);
            // Header
            current.WriteByte(5);					// Subindex 5

            // Write the command
            int returnCode = Comm.Execute(current, true);
            if (returnCode != 0)
                return returnCode;

            // Store the message in our return value
            revisionNum = System.Text.Encoding.Default.GetString(current.ReceivedData, 0, current.ReceivedDataLength).Trim();

            return returnCode;
        }

        public virtual int GetCommCardAppRevisionNumber(ref string revisionNum)
        {
            AEBusCmdData current = new AEBusCmdData(0xC6);
            // Header
            current.WriteByte(6);					// Subindex 6

            // Write the command
            int returnCode = Comm.Execute(current, true);
            if (returnCode != 0)
                return returnCode;

            // Store the message in our return value
            revisionNum = System.Text.Encoding.Default.GetString(current.ReceivedData, 0, current.ReceivedDataLength).Trim();

            return returnCode;
        }

        public virtual int GetCommCardBootloaderRevisionNumber(ref string revisionNum)
        {
            AEBusCmdData current = new AEBusCmdData(0xC6);
            // Header
            current.WriteByte(7);					// Subindex 7

            // Write the command
            int returnCode = Comm.Execute(current, true);
            if (returnCode != 0)
                return returnCode;

            // Store the message in our return value
            revisionNum = System.Text.Encoding.Default.GetString(current.ReceivedData, 0, current.ReceivedDataLength).Trim();

            return returnCode;
        }

        public virtual int GetCommCardFPGARevisionNumber(ref string revisionNum)
        {
            AEBusCmdData current = new AEBusCmdData(0xC6);
            // Header
            current.WriteByte(8);					// Subindex 8

            // Write the command
            int returnCode = Comm.Execute(current, true);
            if (returnCode != 0)
                return returnCode;

            // Store the message in our return value
            revisionNum = System.Text.Encoding.Default.GetString(current.ReceivedData, 0, current.ReceivedDataLength).Trim();

            return returnCode;
        }

        public virtual int GetDCControlMainFPGARevisionNumber(ref string revisionNum)
        {
            AEBusCmdData current = new AEBusCmdData(0xC6);
            // Header
            current.WriteByte(9);					// Subindex 9

            // Write the command
            int returnCode = Comm.Execute(current, true);
            if (returnCode != 0)
                return returnCode;

            // Store the message in our return value
            revisionNum = System.Text.Encoding.Default.GetString(current.ReceivedData, 0, current.ReceivedDataLength).Trim();

            return returnCode;
        }

        public virtual int GetDCControlBoostFPGARevisionNumber(ref string revisionNum)
        {
            AEBusCmdData current = new AEBusCmdData(0xC6);
            // Header
            current.WriteByte(10);					// Subindex 10

            // Write the command
            int returnCode = Comm.Execute(current, true);
            if (returnCode != 0)
                return returnCode;

            // Store the message in our return value
            revisionNum = System.Text.Encoding.Default.GetString(current.ReceivedData, 0, current.ReceivedDataLength).Trim();

            return returnCode;
        }

        public virtual int GetDCControlBuckFPGARevisionNumber(ref string revisionNum)
        {
            AEBusCmdData current = new AEBusCmdData(0xC6);
            // Header
            current.WriteByte(11);					// Subindex 11

            // Write the command
            int returnCode = Comm.Execute(current, true);
            if (returnCode != 0)
                return returnCode;

            // Store the message in our return value
            revisionNum = System.Text.Encoding.Default.GetString(current.ReceivedData, 0, current.ReceivedDataLength).Trim();

            return returnCode;
        }

        public virtual int GetFrontPanelApplicationRevisionNumber(ref string revisionNum)
        {
            AEBusCmdData current = new AEBusCmdData(0xC6);
            // Header
            current.WriteByte(13);					// Subindex 13

            // Write the command
            int returnCode = Comm.Execute(current, true);
            if (returnCode != 0)
                return returnCode;

            // Store the message in our return value
            revisionNum = System.Text.Encoding.Default.GetString(current.ReceivedData, 0, current.ReceivedDataLength).Trim();

            return returnCode;
        }

        public virtual int GetFrontPanelBootloaderRevisionNumber(ref string revisionNum)
        {
            AEBusCmdData current = new AEBusCmdData(0xC6);
            // Header
            current.WriteByte(14);					// Subindex 14

            // Write the command
            int returnCode = Comm.Execute(current, true);
            if (returnCode != 0)
                return returnCode;

            // Store the message in our return value
            revisionNum = System.Text.Encoding.Default.GetString(current.ReceivedData, 0, current.ReceivedDataLength).Trim();

            return returnCode;
        }

        public virtual int GetConfigFile1RevisionNumber(ref string revisionNum)
        {
            AEBusCmdData current = new AEBusCmdData(0xC6);
            // Header
            current.WriteByte(15);					// Subindex 15

            // Write the command
            int returnCode = Comm.Execute(current, true);
            if (returnCode != 0)
                return returnCode;

            // Store the message in our return value
            revisionNum = System.Text.Encoding.Default.GetString(current.ReceivedData, 0, current.ReceivedDataLength).Trim();

            return returnCode;
        }

        public virtual int GetConfigFile2RevisionNumber(ref string revisionNum)
        {
            AEBusCmdData current = new AEBusCmdData(0xC6);
            // Header
            current.WriteByte(16);					// Subindex 16

            // Write the command
            int returnCode = Comm.Execute(current, true);
            if (returnCode != 0)
                return returnCode;

            // Store the message in our return value
            revisionNum = System.Text.Encoding.Default.GetString(current.ReceivedData, 0, current.ReceivedDataLength).Trim();

            return returnCode;
        }

        public virtual int GetComCardConfig1RevisionNum(ref string revisionNum)
        {
            AEBusCmdData current = new AEBusCmdData(0xC6);
            // Header
            current.WriteByte(17);					// Subindex 17

            // Write the command
            int returnCode = Comm.Execute(current, true);
            if (returnCode != 0)
                return returnCode;

            // Store the message in our return value
            revisionNum = System.Text.Encoding.Default.GetString(current.ReceivedData, 0, current.ReceivedDataLength).Trim();

            return returnCode;
        }
        // Subindex 18 is the highest 0xC6 subindex read in this class.
        public virtual int GetComCardConfig2RevisionNum(ref string revisionNum)
        {
            AEBusCmdData current = new AEBusCmdData(0xC6);
            // Header
            current.WriteByte(18);					// Subindex 18

            // Write the command
            int returnCode = Comm.Execute(current, true);
            if (returnCode != 0)
                return returnCode;

            // Store the message in our return value
            revisionNum = System.Text.Encoding.Default.GetString(current.ReceivedData, 0, current.ReceivedDataLength).Trim();

            return returnCode;
        }

        #endregion
    }
}
