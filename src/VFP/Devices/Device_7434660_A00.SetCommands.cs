/*
 * Builds and sends the generator's bus commands for output on/off, setpoints, limits, control and
 * regulation modes, recipes, pulsing, ramping, arc handling and timers. It also turns raw reply or
 * snapshot bytes into logging strings, Smith chart points and monitor-plot values. Most setters
 * pack a command code and fields into an AEBusCmdData, hand it to Comm.Execute and return that
 * status. Those that cache a property update it only when the status is OP_OK, so a cached value
 * changes only after the device accepts it. Readers share the Snapshot dictionary, decode fields
 * with BitConverter, scale them by 10 or 100, and report a negative UNSPECIFIED_ERROR when an
 * entry is missing. SetupSmithChartPlots and SetupMonitorVariables register getter delegates that
 * the chart and monitor call later.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using VFP.Forms.SmithChart;
using VFP.Forms.Monitor;
using VFP.Lib;
using VFP.Forms;
using System.Windows.Forms;
using VFP.Forms.DataLogging;
using AECommLibrary;

namespace VFP.Devices
{
	public partial class Device_7434660_A00 : AEDevice
		, Forms.ResetStatistics.IResetStatistics
		, Forms.Main.Input.IPowerOnOff
		, Forms.Main.Input.IControlMode
		, Forms.Main.Input.IRegulationMode
		, Forms.Main.Input.ISetpoint
		, Forms.Main.Readout.IPowerReadoutSingleDualPulsing
		, Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing
		, Forms.Main.Readout.IExternalReadbackBias
		, Forms.Main.Info.IUnitInfo
		, Forms.Main.Info.IFenneRo
		, Forms.Main.Info.IProcessStatus
		, Forms.Main.Info.IGeneratorReadings
		, Forms.Main.Info.IFaultsWarnings
		, Forms.Main.IBasicViewStandard
		, Forms.Configuration.Frequency.IFrequencyBasic
		, Forms.Configuration.Frequency.ITuningParameters
		, Forms.Configuration.Frequency.IGammaThreshold
		, Forms.Configuration.Frequency.IIgnitionMode
		, Forms.Configuration.Frequency.IFrequencyStep
		, Forms.Configuration.Frequency.IFrequencyStepGain
		, Forms.Configuration.Pulsing.IPulsingMode
		, Forms.Configuration.Pulsing.IPulsingParameters
		, Forms.Configuration.Pulsing.ISyncDelaySinglePulsing
		, Forms.Configuration.Pulsing.ISlaveSinglePulsing
		, Forms.Configuration.Pulsing.IPulsingOutput
		, Forms.Configuration.Pulsing.IPulsingCapabilities
		, Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff
		, Forms.Configuration.Limits.IPowerLimits
		, Forms.Configuration.SetpointRamping.ISetPointRamping
        , Forms.Configuration.ArcManagement.IArcConfigurationReflectedPowerThreshold
		, Forms.Configuration.ArcManagement.IArcConfiguration
		, Forms.Configuration.ArcManagement.IArcStatus
		, Forms.Configuration.Network.INetwork
		, Forms.Configuration.Watchdog.IWatchdog
		, Forms.Configuration.PIN.IPINReadOnly
		, Forms.AutoRun.IAutoRun
		, Forms.Technical.PIN.IPINEdit
		, Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics
		, Forms.Technical.Fan.IFanOperation4
		, Forms.Technical.Fan.IFanSpeed
		, Forms.Technical.Fan.IFanSmokeDetector2
		, Forms.Technical.LEDPanel.ILEDPanel
		, Forms.Technical.DCSection.IDCVoltageOffsetCalibration
		, Forms.Technical.DCSection.IDCCurrentOffsetCalibration
		, Forms.Technical.CEX.IPhaseOffsetCalibration
		, Forms.Technical.CEX.IOutputAmplitudeScaleFactor
		, Forms.Technical.CEX.IOutputPhaseCalibrationValue
		, Forms.Technical.ControlLoop.ILoopOperationRFBiasSecondary
		, Forms.Technical.ControlLoop.ILoopOperationRFBiasDrive
		, Forms.Technical.ControlLoop.IDACSlider
		, Forms.Technical.SPIBusADCData.IMotherboardOnboardADC
		, Forms.Technical.SPIBusADCData.IUserCardADC
		, Forms.Technical.SPIBusADCData.IDCSectionADC2
		, Forms.Technical.SPIBusADCData.IDCSectionADC1
		, Forms.Technical.SPIBusADCData.IRFCBoardADCControl
		, Forms.Technical.Measurement.IMeasurementData
		, Forms.Technical.Measurement.IMeasurementCorrectionFactors
		, Forms.Technical.MaskedFaults.IMaskedFaultsNV
		, Forms.Technical.DMA.IRegisterEditor
		, Forms.Technical.DMA.IDCSectionFPGA
		, Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientDualInverter
		, Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbient
		, Forms.Technical.Thermistor.IAirFlowCFM
		, Forms.Technical.Thermistor.IThermistorDeltaTemperature
		, Forms.Technical.Thermistor.IThermistorResistanceCorrection
		, Forms.Technical.UserCard.IUserCardBase
		, Forms.Technical.UserCard.IOutputLatchData
		, Forms.Technical.UserCard.IInputLatchData
		, Forms.Technical.UserCard.IUserCardSetpointInputUnsignedGain
		, Forms.Technical.UserCard.IUserCardDCBiasInputUnsignedGain
		, Forms.Technical.UserCard.IForwardPowerDAC
		, Forms.Technical.UserCard.IReflectedPowerDAC
		, Forms.Technical.UserCard.IDeliveredPowerDAC
		, Forms.Configuration.IMD.IIMDControl
		, Forms.Configuration.SetpointRamping.IRampingMemoryMode
		, Forms.Configuration.SerialPort.ISerialPort
		, Forms.Configuration.Recipe.IRecipe
		, Forms.Configuration.IEditRecipeFinalOutput
		, Forms.Configuration.IEditRecipe
		, Forms.Configuration.CEX.ICexControl
		, Forms.Configuration.UserCard.IUserReadbackFilterConfig
		, Forms.Configuration.RTC.IRealTimeClock
		, Forms.Configuration.AutoStability.IAutoStability
		, Forms.EEPROM.IEEPROMDigitalSignature
		, Forms.EEPROM.IEEPROM
		, Forms.Logging.ILogging
		, Forms.SmithChart.ISmithChart
		, Forms.Monitor.IMonitor
		, Forms.DataLogging.IDataLogging
		, Forms.DataLogging.IInternalLogging
		, Forms.DataLogging.ILoggingEvent
		, Forms.DataLogging.ICommunicationLogging
		, Forms.SweepLog.ISweepLog
		, Forms.TuningLog.ITuningLog
		, Forms.EasyButton.IEasyButton
	{
        /// <summary>
        /// For Logging Only
        /// Default False; If true, we will record timed Snapshot info from firmware
        /// rather than trying to retrieve specific values through commands.
        /// </summary>
        public bool UseTimedSnapshotForLogging 
        { 
            get; 
            set; 
        }

        // Fetches raw snapshot bytes for logging. When UseTimedSnapshotForLogging is set, it
        // returns the Snapshot entry for SnapshotVars.Full and sends nothing on the bus. Otherwise
        // it sends a snapshot request and returns a new array holding only the reply bytes. The
        // flag is read on every call, so changing it takes effect on the next fetch.
        protected virtual byte[] LoggingGetVarData_Snapshot()
        {
            if (UseTimedSnapshotForLogging)
            {
                return Snapshot[SnapshotVars.Full];
            }

            else
            {
                AEBusCmdData command;
                // Only VFPMode.AE gets the 0xde request; every other mode falls back to 0xdb.
                if (VFP.Lib.AppStatus.VFP_MODE == VFP.Lib.VFPMode.AE)
                {
                    command = new AEBusCmdData(0xde); //AE_REQ_SNAPSHOT
                }
                else
                {
                    command = new AEBusCmdData(0xdb); //AE_REQ_STD_SNAPSHOT
                }
                // On any status other than OP_OK the caller gets a one-byte array holding 0xFF
                // rather than an exception or null, so logging code always receives an array.
                if (Comm.Execute(command, true) != (int)ErrorCodes.OP_OK)
                {
                    return new byte[] { (byte)0xFF };
                }

                // Only the first ReceivedDataLength bytes of ReceivedData are copied, so the
                // returned length equals the reply length. A 6-byte reply yields a 6-element array
                // even if the receive buffer is larger.
                byte[] data = new byte[command.ReceivedDataLength];
                Array.Copy(command.ReceivedData, data, data.Length);
                return data;
            }
        }

        // Sends any command code with the given bytes appended as its payload and returns the
        // reply bytes. It uses the same failure convention as the snapshot fetch: a one-byte
        // {0xFF} array whenever the status is not OP_OK. When no params are passed, params is an
        // empty array.
        protected virtual byte[] LoggingGetVarData_CmdStandard(byte cmd, params byte[] param)
        {
            AEBusCmdData command = new AEBusCmdData(cmd);
            command.WriteByteArray(param);
            if (Comm.Execute(command, true) != (int)ErrorCodes.OP_OK)
            {
                return new byte[] { (byte)0xFF };
            }

            byte[] data = new byte[command.ReceivedDataLength];
            Array.Copy(command.ReceivedData, data, data.Length);
            return data;
        }

        // Decodes one value starting at startIndex and picks the width from the CLR type's short
        // name, so typeof(ushort) and typeof(UInt16) both match "UInt16". BitConverter reads in
        // host byte order; on a little-endian machine, bytes 0x34 0x12 give UInt16 4660. Types
        // other than the six listed, such as SByte, UInt64 or Double, throw. A startIndex too
        // close to the end of data makes BitConverter throw rather than return a partial value.
        protected virtual string LoggingParseVarData_Standard(byte[] data, int startIndex, Type type)
        {
            switch (type.Name)
            {
                case "Byte":
                    return data[startIndex].ToString();

                case "UInt16":
                    return BitConverter.ToUInt16(data, startIndex).ToString();

                case "UInt32":
                    return BitConverter.ToUInt32(data, startIndex).ToString();

                case "Int16":
                    return BitConverter.ToInt16(data, startIndex).ToString();

                case "Int32":
                    return BitConverter.ToInt32(data, startIndex).ToString();

                // The float is formatted with the current culture, so the decimal separator
                // follows the machine's regional settings.
                case "Single":
                    return BitConverter.ToSingle(data, startIndex).ToString();

                default:
                    throw new System.Exception("Invalid Type");
            }
        }

        // Reads an unsigned 16-bit power value. Because value is decimal, dividing by 10 keeps the
        // fraction. With Features.HALO, raw 2505 becomes "250.5"; without it, "2505" is returned
        // unscaled.
        protected virtual string LoggingParseVarData_PowerSnapshot(byte[] data, int startIndex)
        {
            decimal value = BitConverter.ToUInt16(data, startIndex);

            if (Features.HALO)
            {
                return (value / 10).ToString();
            }
            else
            {
                return value.ToString();
            }
        }

        // Impedance is a signed 32-bit count of hundredths, and decimal division keeps it exact:
        // raw -305 gives "-3.05" and raw 1234 gives "12.34".
        protected virtual string LoggingParseVarData_ImpedanceSnapshot(byte[] data, int startIndex)
        {
            decimal value = BitConverter.ToInt32(data, startIndex);

            return (value / 100).ToString();
        }

        // Splits the whole buffer into consecutive unsigned 16-bit codes and joins them with
        // single spaces. The bound data.Length - 1 keeps every read inside the array, so an odd
        // trailing byte is ignored: 5 bytes produce codes from offsets 0 and 2 only. An empty or
        // one-byte buffer, including the {0xFF} failure array from the fetch methods, yields the
        // text "None".
        protected virtual string LoggingParseVarData_CodeList(byte[] data)
        {
            List<UInt16> codeList = new List<ushort>();
            for (int i = 0; i < data.Length - 1; i += 2)
            {
                codeList.Add(BitConverter.ToUInt16(data, i));
            }

            if (codeList.Count > 0)
            {
                return String.Join(" ", codeList);
            }
            else
            {
                return "None";
            }
        }

        // A signed 16-bit value in tenths; decimal division keeps one decimal place, so raw -25
        // gives "-2.5" and raw 231 gives "23.1".
        protected virtual string LoggingParseVarData_Temperatures(byte[] data, int startIndex)
        {
            decimal temp = BitConverter.ToInt16(data, startIndex);

            return string.Format("{0}", (temp / 10));
        }

        // Takes the output state from bit 5 of the first process-status byte: 0x20 and 0x3F give
        // true, and 0x1F gives false. When GetProcessStatus fails, on is left untouched and the
        // error code is passed back. Callers must therefore check the return value before trusting
        // on.
        public override int GetOutputIsOn(ref bool on)
        {
            byte[] data;
            int ret = GetProcessStatus(out data);
            if (ret == (int)ErrorCodes.OP_OK)
            {
                on = ((data[0] >> 5) & 1) == 1;
            }

            return ret;
        }

        // Clearing first keeps repeated setup calls from stacking duplicate plots. Afterwards the
        // list holds exactly one red plot, whose points come from GetSmithChartValues.
        public virtual void SetupSmithChartPlots()
        {
            SmithChartPlots.Clear();
            SmithChartPlots.Add(new SmithChartPlot(
                "", Color.Red,
                GetSmithChartValues,
                50.0, 0.0
                ));
        }

        // Reads real and reactive impedance from the snapshot as signed 32-bit hundredths, so raw
        // 5000 and -1250 plot as 50.0 and -12.5. The cast to float comes before the division,
        // which keeps the fraction. A missing key or a short array throws inside the try and is
        // reported as a negative UNSPECIFIED_ERROR. If only the reactive read fails, real has
        // already been overwritten.
        public virtual int GetSmithChartValues(ref float real, ref float imaginary)
        {
            try
            {
                //grab real impedance and reactive impedance
                real = (float)BitConverter.ToInt32(Snapshot[SnapshotVars.RealImpedance], 0) / 100;
                imaginary = (float)BitConverter.ToInt32(Snapshot[SnapshotVars.ReactiveImpedance], 0) / 100;
                return (int)ErrorCodes.OP_OK;
            }
            catch
            {
                return -(int)ErrorCodes.UNSPECIFIED_ERROR;
            }
        }

        /// <summary>
        /// Setup monitor variables.
        /// </summary>
        protected virtual void SetupMonitorVariables()
        {
            // The right-axis frequency trace is centred on the midpoint of the tuning range, then
            // divided by 1000 to match its kHz label. With MinFrequency 12,000,000 and
            // MaxFrequency 14,000,000, the midpoint is 13,000,000 and the center becomes 13000;
            // the int division drops any remainder below 1000.
            int dfrequencyCenter = (int)(((MaxFrequency - MinFrequency) / 2) + MinFrequency);
            dfrequencyCenter /= 1000;
            // Clearing before adding means repeated calls rebuild the list instead of appending to
            // it. The order of the seven Add calls sets the order of the variables.
            MonitorVariables.Clear();
            // The four power traces go on the left axis with 0.0 and 1000.0 as their numeric
            // arguments, each fed by the matching MonitorGet method. Reflected power is the only
            // one of the four registered with false.
            MonitorVariables.Add(new MonitorVariable(
                MonitorAxis.Left, "Forward Power", "Watts", true, 0.0, 1000.0,
                MonitorGetForwardPower,
                Color.Red
                ));
            MonitorVariables.Add(new MonitorVariable(
                MonitorAxis.Left, "Reflected Power", "Watts", false, 0.0, 1000.0,
                MonitorGetReflectedPower,
                Color.Orange
                ));
            MonitorVariables.Add(new MonitorVariable(
                MonitorAxis.Left, "Delivered Power", "Watts", true, 0.0, 1000.0,
                MonitorGetDeliveredPower,
                Color.Green
                ));
            MonitorVariables.Add(new MonitorVariable(
                MonitorAxis.Left, "Setpoint", "Watts", true, 0.0, 1000.0,
                MonitorGetSetpoint,
                Color.Blue
                ));
            // The frequency trace uses the computed center and 150 where the power traces use 0.0
            // and 1000.0.
            MonitorVariables.Add(new MonitorVariable(
                MonitorAxis.Right, "Frequency", "Khz", true, dfrequencyCenter, 150,
                MonitorGetFrequency,
                Color.Orchid
                ));
            // Both impedance traces pass an extra 0.01 argument that the power and frequency
            // traces do not.
            MonitorVariables.Add(new MonitorVariable(
                MonitorAxis.Right, "Real Impedance", "Ohms", false, 0.0, 20.0,
                MonitorGetRealImpedance, 
                Color.Pink, 0.01
                ));
            MonitorVariables.Add(new MonitorVariable(
                MonitorAxis.Right, "Reactive Impedance", "Ohms", false, 0.0, 20.0,
                MonitorGetReactiveImpedance, 
                Color.SaddleBrown, 0.01
                ));
        }

        // Every power getter follows the same pattern. If the snapshot lacks the entry, it returns
        // a negative UNSPECIFIED_ERROR and leaves value unchanged. Otherwise it reads an unsigned
        // 16-bit count and, with Features.HALO, divides by 10 in float, so raw 2505 becomes 250.5.
        public virtual int MonitorGetForwardPower(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.ForwardPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.ForwardPower], 0);

                if (Features.HALO)
                {
                    value = value / 10;
                }
                return (int)ErrorCodes.OP_OK;
            }

            return -(int)ErrorCodes.UNSPECIFIED_ERROR;
        }

        // Same decoding as forward power, applied to the reflected-power entry.
        public virtual int MonitorGetReflectedPower(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.ReflectedPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.ReflectedPower], 0);

                if (Features.HALO)
                {
                    value = value / 10;
                }
                return (int)ErrorCodes.OP_OK;
            }

            return -(int)ErrorCodes.UNSPECIFIED_ERROR;
        }

        // Delivered power uses the same HALO tenths scaling as forward and reflected power.
        public virtual int MonitorGetDeliveredPower(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.DeliveredPower))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.DeliveredPower], 0);

                if (Features.HALO)
                {
                    value = value / 10;
                }

                return (int)ErrorCodes.OP_OK;
            }

            return -(int)ErrorCodes.UNSPECIFIED_ERROR;
        }

        // The setpoint readback shares the HALO tenths scaling, so it plots in the same units as
        // the measured powers on the left axis.
        public virtual int MonitorGetSetpoint(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.Setpoint))
            {
                value = BitConverter.ToUInt16(Snapshot[SnapshotVars.Setpoint], 0);

                if (Features.HALO)
                {
                    value = value / 10;
                }
                return (int)ErrorCodes.OP_OK;
            }

            return -(int)ErrorCodes.UNSPECIFIED_ERROR;
        }

        // Frequency is read as an unsigned 32-bit value and passed through without the tenths or
        // hundredths scaling used by the other getters.
        public virtual int MonitorGetFrequency(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.Frequency))
            {
                value = BitConverter.ToUInt32(Snapshot[SnapshotVars.Frequency], 0);
                return (int)ErrorCodes.OP_OK;
            }

            return -(int)ErrorCodes.UNSPECIFIED_ERROR;
        }

        public virtual int MonitorGetRealImpedance(ref float value)
        {
            // Missing entries are caught up front with ContainsKey rather than a catch, so only an
            // entry that is present but shorter than four bytes can throw here.
            if (Snapshot.ContainsKey(SnapshotVars.RealImpedance))
            {
                // Read as a signed 32-bit value in hundredths. For example, raw 2500 gives 25.0
                // and raw -300 gives -3.0.
                value = (float)BitConverter.ToInt32(Snapshot[SnapshotVars.RealImpedance], 0) / 100;
                return (int)ErrorCodes.OP_OK;
            }

            return -(int)ErrorCodes.UNSPECIFIED_ERROR;
        }

        public virtual int MonitorGetReactiveImpedance(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.ReactiveImpedance))
            {
                // Same signed hundredths decoding as real impedance; raw -1250 gives -12.5.
                value = (float)BitConverter.ToInt32(Snapshot[SnapshotVars.ReactiveImpedance], 0) / 100;
                return (int)ErrorCodes.OP_OK;
            }

            return -(int)ErrorCodes.UNSPECIFIED_ERROR;
        }

        public virtual int DDSClockFrequency
        {
            get
            {
                // A fixed value returned without querying the device; a subclass can override the
                // property.
                return 396000000;
            }
        }

		#region UserCardBase

        // Off and On send the bare command with no payload and return the status from Comm.Execute
        // unchanged; no local state is touched.
        public virtual int Off()
        {
            AEBusCmdData command = new AEBusCmdData((byte)Commands.GEN_TURN_OFF);
            return Comm.Execute(command, true);
        }

        public virtual int On()
        {
            AEBusCmdData command = new AEBusCmdData((byte)Commands.GEN_TURN_ON);
            return Comm.Execute(command, true);
        }

        // RegulationMode is updated only after the device accepts the command, so a failed send
        // leaves the cached mode at the last accepted value.
        public virtual int SetRegulationMode(byte mode)
        {
            AEBusCmdData command = new AEBusCmdData((byte)Commands.CON_SET_REG_MODE);
            command.WriteByte(mode);
            int ret = Comm.Execute(command, true);

            if (ret == (int)ErrorCodes.OP_OK)
            {
                RegulationMode = mode;
            }

            return ret;
        }

        // MaxPower follows the device only on OP_OK; a failed send keeps the previous limit
        // cached.
        public virtual int SetUserPowerLimit(ushort limit)
        {
            AEBusCmdData command = new AEBusCmdData((byte)Commands.LC_SET_POWER_LIMIT);
            command.WriteUShort(limit);

            int ret = Comm.Execute(command, true);

            if (ret == (int)ErrorCodes.OP_OK)
            {
                MaxPower = limit;
            }

            return ret;
        }

        // ReflectedPowerLimit is cached only after an OP_OK status, matching the forward power
        // limit.
        public virtual int SetUserReflectedLimit(ushort limit)
        {
            AEBusCmdData command = new AEBusCmdData((byte)Commands.LC_SET_REVERSE_POWER_LIMIT);
            command.WriteUShort(limit);

            int ret = Comm.Execute(command, true);

            if (ret == (int)ErrorCodes.OP_OK)
            {
                ReflectedPowerLimit = limit;
            }

            return ret;
        }

        // Unlike the forward and reflected limits, a successful send here does not update any
        // cached property.
        public virtual int SetUserExternalFeedbackLimit(ushort limit)
        {
            AEBusCmdData command = new AEBusCmdData((byte)Commands.CON_SET_EXT_LIMIT);
            command.WriteUShort(limit);
            return Comm.Execute(command, true);
        }

        // Asks whether network settings should also be restored. Yes sends flag 1 and No sends
        // flag 0; any other answer returns OP_OK without sending anything. The second payload byte
        // is always zero. After an OP_OK status, OnResetting runs before the success message is
        // shown.
        public virtual int RestoreFactoryDefaults()
        {
            AEBusCmdData command = new AEBusCmdData((byte)Commands.GEN_RESET_TO_DEFAULT);
            DialogResult yn = AEMessageBox.Show(MessageStrings.RESTORE_FACTORY_NETWORK_SETTINGS, MessageButtons.YesNoCancel);
            if (yn == DialogResult.Yes)
            {
                command.WriteByte(0x01);
            }
            else if (yn == DialogResult.No)
            {
                command.WriteByte(0x00);
            }
            else
            {
                return (int)ErrorCodes.OP_OK;
            }
            command.WriteByte(0x00); //delay, unused
            int ret = Comm.Execute(command, true);

            if (ret == (int)ErrorCodes.OP_OK)
            {
                OnResetting();
                AEMessageBox.Show(MessageStrings.RESTORE_FACTORY_SUCCESS, MessageButtons.OK);
            }

            return ret;
        }
        #endregion

        #region IMainViewStandard

        // The setpoint goes out as a raw 16-bit value; nothing is scaled here and no cached
        // setpoint is updated.
        public virtual int SetSetpoint(ushort setpoint)
        {
            AEBusCmdData command = new AEBusCmdData((byte)Commands.CON_SETPOINT);
            command.WriteUShort(setpoint);
            return Comm.Execute(command, true);
        }

        #endregion

        #region IControlMode

        // The payload is the 16-bit value followed by a zero byte. MaxExternalLimit is updated
        // only on OP_OK.
        public virtual int SetMaxExternalFeedbackValue(ushort value)
        {
            AEBusCmdData command = new AEBusCmdData((byte)Commands.CON_SET_MAX_EXTERNAL_FEEDBACK);
            command.WriteUShort(value);
            command.WriteByte(0x00); //unused really
            int ret = Comm.Execute(command, true);

            if (ret == (int)ErrorCodes.OP_OK)
            {
                MaxExternalLimit = value;
            }

            return ret;
        }

        // Control mode is sent as one byte and, unlike regulation mode, is not cached locally.
        public virtual int SetControlMode(byte mode)
        {
            AEBusCmdData command = new AEBusCmdData((byte)Commands.CON_ADJUST_CONTROL_MODE);
            command.WriteByte(mode);
            return Comm.Execute(command, true);
        }



        #endregion

        #region RecipeConfig

        // Every recipe setter sends SET_RECIPE_PARAM with four header bytes and then an int value.
        // The header bytes are the recipe number, a parameter group, an index and a sub-parameter.
        // The recipe-wide setters use group PARAM_SET_NUM_STEPS with index 0; sub-parameter 0, 1
        // or 2 picks step count, iteration count or final output state.
        public virtual int SetRecipeNumSteps(byte recipe, int NumSteps)
        {
            AEBusCmdData command = new AEBusCmdData((byte)Commands.SET_RECIPE_PARAM);
            command.WriteByte(recipe);
            command.WriteByte((byte)VFCommands.PARAM_SET_NUM_STEPS);
            command.WriteByte(0x00);
            command.WriteByte(0x00);
            command.WriteInt(NumSteps);
            return Comm.Execute(command, true);
        }

        // Shares the recipe-wide group byte with SetRecipeNumSteps; only the fourth byte, 0x01,
        // tells the two apart on the wire.
        public virtual int SetRecipeNumIterations(byte recipe, int NumIterations)
        {
            AEBusCmdData command = new AEBusCmdData((byte)Commands.SET_RECIPE_PARAM);
            command.WriteByte(recipe);
            command.WriteByte((byte)VFCommands.PARAM_SET_NUM_STEPS);
            command.WriteByte(0x00);
            command.WriteByte(0x01);
            command.WriteInt(NumIterations);
            return Comm.Execute(command, true);
        }

        // Final output state is sub-parameter 0x02 in the same recipe-wide group.
        public virtual int SetRecipeFinalOutputState(byte recipe, int outputState)
        {
            AEBusCmdData command = new AEBusCmdData((byte)Commands.SET_RECIPE_PARAM);
            command.WriteByte(recipe);
            command.WriteByte((byte)VFCommands.PARAM_SET_NUM_STEPS);
            command.WriteByte(0x00);
            command.WriteByte(0x02);
            command.WriteInt(outputState);
            return Comm.Execute(command, true);
        }

        // Step-level setters switch to group PARAM_SET_STEPS, put the step index in the third byte
        // and a STEP_PARAM code in the fourth. For example, recipe 1, step 3, type 2 sends 1,
        // PARAM_SET_STEPS, 3, STEP_PARAM_SET_STEP_TYPE, then 2 as an int.
        public virtual int SetRecipeStepType(byte recipe, byte step, int stepType)
        {
            AEBusCmdData command = new AEBusCmdData((byte)Commands.SET_RECIPE_PARAM);
            command.WriteByte(recipe);
            command.WriteByte((byte)VFCommands.PARAM_SET_STEPS);
            command.WriteByte(step);
            command.WriteByte((byte)VFCommands.STEP_PARAM_SET_STEP_TYPE);
            command.WriteInt(stepType);
            return Comm.Execute(command, true);
        }

        public virtual int SetRecipeStepDuration(byte recipe, byte step, int duration)
        {
            AEBusCmdData command = new AEBusCmdData((byte)Commands.SET_RECIPE_PARAM);
            command.WriteByte(recipe);
            command.WriteByte((byte)VFCommands.PARAM_SET_STEPS);
            command.WriteByte(step);
            command.WriteByte((byte)VFCommands.STEP_PARAM_SET_STEP_DURATION);
            command.WriteInt(duration);
            return Comm.Execute(command, true);
        }

        // The step setpoint travels as an int, wider than the ushort used by SetSetpoint, and no
        // range check is made before sending.
        public virtual int SetRecipeStepSetpoint(byte recipe, byte step, int setpoint)
        {
            AEBusCmdData command = new AEBusCmdData((byte)Commands.SET_RECIPE_PARAM);
            command.WriteByte(recipe);
            command.WriteByte((byte)VFCommands.PARAM_SET_STEPS);
            command.WriteByte(step);
            command.WriteByte((byte)VFCommands.STEP_PARAM_SET_STEP_SETPOINT);
            command.WriteInt(setpoint);
            return Comm.Execute(command, true);
        }

        public virtual int SetRecipeStepRampMode(byte recipe, byte step, int rampMode)
        {
            AEBusCmdData command = new AEBusCmdData((byte)Commands.SET_RECIPE_PARAM);
            command.WriteByte(recipe);
            command.WriteByte((byte)VFCommands.PARAM_SET_STEPS);
            command.WriteByte(step);
            command.WriteByte((byte)VFCommands.STEP_PARAM_SET_STEP_RAMP_MODE);
            command.WriteInt(rampMode);
            return Comm.Execute(command, true);
        }

        public virtual int SetRecipeStepRampRate(byte recipe, byte step, int rampRate)
        {
            AEBusCmdData command = new AEBusCmdData((byte)Commands.SET_RECIPE_PARAM);
            command.WriteByte(recipe);
            command.WriteByte((byte)VFCommands.PARAM_SET_STEPS);
            command.WriteByte(step);
            command.WriteByte((byte)VFCommands.STEP_PARAM_SET_STEP_RAMP_RATE);
            command.WriteInt(rampRate);
            return Comm.Execute(command, true);
        }

        public virtual int SetRecipeStepFreqMode(byte recipe, byte step, int freqMode)
        {
            AEBusCmdData command = new AEBusCmdData((byte)Commands.SET_RECIPE_PARAM);
            command.WriteByte(recipe);
            command.WriteByte((byte)VFCommands.PARAM_SET_STEPS);
            command.WriteByte(step);
            command.WriteByte((byte)VFCommands.STEP_PARAM_SET_STEP_FREQ_MODE);
            command.WriteInt(freqMode);
            return Comm.Execute(command, true);
        }

        // Frequency is also sent as an int with no conversion, in whatever units the caller
        // supplies.
        public virtual int SetRecipeStepFrequency(byte recipe, byte step, int frequency)
        {
            AEBusCmdData command = new AEBusCmdData((byte)Commands.SET_RECIPE_PARAM);
            command.WriteByte(recipe);
            command.WriteByte((byte)VFCommands.PARAM_SET_STEPS);
            command.WriteByte(step);
            command.WriteByte((byte)VFCommands.STEP_PARAM_SET_STEP_FREQ);
            command.WriteInt(frequency);
            return Comm.Execute(command, true);
        }

        #endregion

        #region IPulsingMode

        // Pulse setters send PLS_SET_PARAM with a 16-bit PulseCtrl selector first. A 16-bit value
        // is followed by a zero 16-bit word, which gives the same length as selectors followed by
        // a 32-bit value, such as the sync input delay. PulseMasterSlaveMode is cached only on
        // OP_OK.
        public virtual int SetPulseMasterSlaveMode(ushort mode)
        {
            AEBusCmdData command = new AEBusCmdData((byte)Commands.PLS_SET_PARAM);
            command.WriteShort((short)PulseCtrl.PLS_SET_PULSE_MODE);
            command.WriteUShort(mode);
            command.WriteShort(0); //dummy, unused
            int ret = Comm.Execute(command, true);

            if (ret == (int)ErrorCodes.OP_OK)
            {
                PulseMasterSlaveMode = mode;
            }

            return ret;
        }

        // The sync output flag is sent as a full 16-bit word and is not cached.
        public virtual int SetPulseSyncOutput(ushort onOff)
        {
            AEBusCmdData command = new AEBusCmdData((byte)Commands.PLS_SET_PARAM);
            command.WriteShort((short)PulseCtrl.PLS_SET_SYNC_OUTPUT);
            command.WriteUShort(onOff);
            command.WriteShort(0); //dummy, unused
            return Comm.Execute(command, true);
        }

        // The delay fills 32 bits after the selector, so no padding word follows.
        public virtual int SetPulseSyncInputDelay(uint delay)
        {
            AEBusCmdData command = new AEBusCmdData((byte)Commands.PLS_SET_PARAM);
            command.WriteShort((short)PulseCtrl.PLS_SET_SYNC_INPUT_DELAY);
            command.WriteUInt(delay);
            return Comm.Execute(command, true);
        }

        // Same padded layout as the master/slave mode, but no cached property is updated.
        public virtual int SetPulseMemoryMode(ushort mode)
        {
            AEBusCmdData command = new AEBusCmdData((byte)Commands.PLS_SET_PARAM);
            command.WriteShort((short)PulseCtrl.PLS_SET_MEMORY_MODE);
            command.WriteUShort(mode);
            command.WriteShort(0); //dummy, unused
            return Comm.Execute(command, true);
        }

        #endregion

        #region IPulsingParameters

        public virtual int SetPulseExplicitEnableMode(ushort mode)
        {
            AEBusCmdData command = new AEBusCmdData((byte)Commands.PLS_SET_PARAM);
            command.WriteUShort((ushort)PulseCtrl.PLS_SET_EXPLICIT_ENABLE_MODE);
            command.WriteUShort(mode);
            command.WriteShort(0); //dummy, unused
            return Comm.Execute(command, true);
        }

        // Convert.ToUInt16 maps true to 1 and false to 0, so the enable flag is sent as a 16-bit 0
        // or 1 with the usual zero padding.
        public virtual int SetPulseEnabled(bool enabled)
        {
            AEBusCmdData command = new AEBusCmdData((byte)Commands.PLS_SET_PARAM);
            command.WriteUShort((ushort)PulseCtrl.PLS_SET_EXPLICIT_ENABLE_SET);
            command.WriteUShort(Convert.ToUInt16(enabled));
            command.WriteShort(0); //dummy, unused
            return Comm.Execute(command, true);
        }
        // PulseArcMode is updated only after an OP_OK status.
        public virtual int SetPulseArcManagementMode(ushort mode)
        {
            AEBusCmdData command = new AEBusCmdData((byte)Commands.PLS_SET_PARAM);
            command.WriteShort((short)PulseCtrl.PLS_SET_ARC_MANAGEMENT_MODE);
            command.WriteUShort(mode);
            command.WriteShort(0); //dummy, unused

            int ret = Comm.Execute(command, true);

            if (ret == (int)ErrorCodes.OP_OK)
            {
                PulseArcMode = mode;
            }

            return ret;
        }
        #endregion

        #region ISlaveSinglePulsing

        // Max on time is a 32-bit value, so it follows the selector with no padding.
        public virtual int SetSlaveMaxOnTime(uint time)
        {
            AEBusCmdData command = new AEBusCmdData((byte)Commands.PLS_SET_PARAM);
            command.WriteShort((short)PulseCtrl.PLS_SET_SLAVE_MAX_ON_TIME);
            command.WriteUInt(time);
            return Comm.Execute(command, true);
        }

        #endregion

        #region IPulsingOutput

        // A 16-bit mode padded with a zero word; no cached property is updated.
        public virtual int SetPulseSyncOutputMode(ushort mode)
        {
            AEBusCmdData command = new AEBusCmdData((byte)Commands.PLS_SET_PARAM);
            command.WriteUShort((ushort)PulseCtrl.PLS_SET_SYNC_OUTPUT_MODE);
            command.WriteUShort(mode);
            command.WriteUShort(0); //dummy, unused
            return Comm.Execute(command, true);
        }

        #endregion

        #region IPulsingCapabilities

        // Duty cycle is sent as a 32-bit value with no padding.
        public virtual int SetPulseSlaveDutyCycle(uint cycle)
        {
            AEBusCmdData command = new AEBusCmdData((byte)Commands.PLS_SET_PARAM);
            command.WriteUShort((ushort)PulseCtrl.PLS_SET_SLAVE_DUTY_CYCLE);
            command.WriteUInt(cycle);
            return Comm.Execute(command, true);
        }

        // The timeout is 16-bit, so a zero word pads the payload like the other 16-bit pulse
        // settings.
        public virtual int SetPulseSyncInputFaultTimeout(ushort timeout)
        {
            AEBusCmdData command = new AEBusCmdData((byte)Commands.PLS_SET_PARAM);
            command.WriteUShort((ushort)PulseCtrl.PLS_SET_SYNC_INPUT_FAULT_TIMEOUT);
            command.WriteUShort(timeout);
            command.WriteUShort(0);
            return Comm.Execute(command, true);
        }

        #endregion

        #region ISetPointRamping

        // The active recipe number goes out as a 16-bit word; nothing is cached here.
        public virtual int SetActiveRecipe(ushort ActiveRecipe)
        {
            AEBusCmdData command = new AEBusCmdData((byte)Commands.LC_SET_ACTIVE_RECIPE);
            command.WriteUShort(ActiveRecipe);
            return Comm.Execute(command, true);
        }



        // The payload is three 16-bit words in the order mode, up, down.
        public virtual int SetRampParameters(ushort mode, ushort up, ushort down)
        {
            AEBusCmdData command = new AEBusCmdData((byte)Commands.LC_SET_RAMP_PARAM);
            command.WriteUShort(mode);
            command.WriteUShort(up);
            command.WriteUShort(down);
            return Comm.Execute(command, true);
        }
		// Reuses the ramp parameter command: the mode slot is fixed at 2 and the memory mode sits
		// in the second word, where SetRampParameters puts up. Zeros fill the last two words, so
		// this payload has four words against the three sent by SetRampParameters.
		public virtual int SetRampMemoryMode(ushort mode)
		{
			AEBusCmdData command = new AEBusCmdData((byte)Commands.LC_SET_RAMP_PARAM);
			command.WriteUShort(2);
			command.WriteUShort(mode);
			command.WriteUShort(0);
			command.WriteUShort(0);
			return Comm.Execute(command, true);
		}
        #endregion


        #region ICexControl

        // Selector byte 0x00 comes before the 16-bit phase offset within PM_SET_PARAMETER.
        public virtual int SetCexPhaseOffset(ushort PhaseOffset)
        {
            AEBusCmdData command = new AEBusCmdData((byte)Commands.PM_SET_PARAMETER);
            command.WriteByte((byte)0x00);
            command.WriteUShort(PhaseOffset);
            return Comm.Execute(command, true);
        }

        #endregion

        #region IArcConfiguration

        // Every arc setting shares ARC_SET_PARAM: a selector byte from 0x00 to 0x0B picks the
        // field and a 16-bit value follows. This one uses 0x00.
        public virtual int SetArcSuppressionTime(ushort time)
        {
            AEBusCmdData command = new AEBusCmdData((byte)Commands.ARC_SET_PARAM);
            command.WriteByte((byte)0x00);
            command.WriteUShort(time);
            return Comm.Execute(command, true);
        }

        public virtual int SetArcInitialDelayTime(ushort time)
        {
            AEBusCmdData command = new AEBusCmdData((byte)Commands.ARC_SET_PARAM);
            command.WriteByte((byte)0x01);
            command.WriteUShort(time);
            return Comm.Execute(command, true);
        }

        public virtual int SetArcSetpointDelayTime(ushort time)
        {
            AEBusCmdData command = new AEBusCmdData((byte)Commands.ARC_SET_PARAM);
            command.WriteByte((byte)0x02);
            command.WriteUShort(time);
            return Comm.Execute(command, true);
        }

        public virtual int SetArcNumberOfAttempts(ushort attempts)
        {
            AEBusCmdData command = new AEBusCmdData((byte)Commands.ARC_SET_PARAM);
            command.WriteByte((byte)0x03);
            command.WriteUShort(attempts);
            return Comm.Execute(command, true);
        }

        public virtual int SetArcReflectedPowerDetectionMode(ushort mode)
        {
            AEBusCmdData command = new AEBusCmdData((byte)Commands.ARC_SET_PARAM);
            command.WriteByte((byte)0x04);
            command.WriteUShort(mode);
            return Comm.Execute(command, true);
        }

        public virtual int SetArcExternalInputMode(ushort mode)
        {
            AEBusCmdData command = new AEBusCmdData((byte)Commands.ARC_SET_PARAM);
            command.WriteByte((byte)0x05);
            command.WriteUShort(mode);
            return Comm.Execute(command, true);
        }

        public virtual int SetArcRFPowerLatchState(ushort state)
        {
            AEBusCmdData command = new AEBusCmdData((byte)Commands.ARC_SET_PARAM);
            command.WriteByte((byte)0x06);
            command.WriteUShort(state);
            return Comm.Execute(command, true);
        }

        public virtual int SetArcOutputSignalControl(ushort mode)
        {
            AEBusCmdData command = new AEBusCmdData((byte)Commands.ARC_SET_PARAM);
            command.WriteByte((byte)0x07);
            command.WriteUShort(mode);
            return Comm.Execute(command, true);
        }
        public virtual int SetArcReflectionCoefficientWindow(ushort window)
        {
            AEBusCmdData command = new AEBusCmdData((byte)Commands.ARC_SET_PARAM);
            command.WriteByte((byte)0x08);
            command.WriteUShort(window);
            return Comm.Execute(command, true);
        }
        // Clearing the cumulative count uses selector 0x09 and takes no value from the caller,
        // only a zero word.
        public virtual int ResetCumulativeArcEvents()
        {
            AEBusCmdData command = new AEBusCmdData((byte)Commands.ARC_SET_PARAM);
            command.WriteByte((byte)0x09);
            command.WriteUShort(0x00);
            return Comm.Execute(command, true);
        }

        public virtual int SetArcGammaDetectionMode(ushort mode)
        {
            AEBusCmdData command = new AEBusCmdData((byte)Commands.ARC_SET_PARAM);
            command.WriteByte((byte)0x0A);
            command.WriteUShort(mode);
            return Comm.Execute(command, true);
        }

        // Selector 0x0B is the highest used in this group.
        public virtual int SetArcReflectedPowerThreshold(ushort threshold)
        {
            AEBusCmdData command = new AEBusCmdData((byte)Commands.ARC_SET_PARAM);
            command.WriteByte((byte)0x0B);
            command.WriteUShort(threshold);
            return Comm.Execute(command, true);
        }

        #endregion

        // The timeout goes out as a bare 32-bit value under PM_SET_PARAMETER, with no selector
        // byte in front of it as in SetCexPhaseOffset.
        public virtual int SetTuningTimeoutValue(uint timeout)
        {
            AEBusCmdData command = new AEBusCmdData((byte)Commands.PM_SET_PARAMETER);
            command.WriteUInt(timeout);
            return Comm.Execute(command, true);
        }

        // The watchdog configuration uses selector byte 0x00 followed by the 16-bit timer value.
        public virtual int SetWatchdogTimer(ushort timer)
        {
            AEBusCmdData command = new AEBusCmdData((byte)Commands.WTCH_SET_CONFIG);
            command.WriteByte((byte)0x00);
            command.WriteUShort(timer);
            return Comm.Execute(command, true);
        }

        /// <summary>
        /// Sets AEBus Timeout
        /// </summary>
        public virtual int SetAEBusTimeOut(ushort time)
        {
            // The command code is the literal 40 rather than a Commands member; the payload is one
            // 16-bit value.
            AEBusCmdData command = new AEBusCmdData((byte)40);
            command.WriteUShort(time);
            return Comm.Execute(command, true);
        }

        public virtual int SetMinimumTuningFrequency(uint freq)
        {
            // Also a literal code, 44, with the frequency sent as one 32-bit value.
            AEBusCmdData command = new AEBusCmdData((byte)44);
            command.WriteUInt(freq);
            return Comm.Execute(command, true);
        }


    }
}
