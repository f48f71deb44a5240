using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;


namespace VFP.Devices
{
	/// <summary>
	/// Summary description for Device_7434688_A00.
	/// </summary>
	// Serial # 7434688 and A00 for RFPS

	internal partial class Device_7434688_A00 : AEDevice, VFP.Forms.Main.Input.IPowerOnOff, VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing, VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing, VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing, VFP.Forms.Main.Input.IRegulationMode, VFP.Forms.Main.Input.IControlMode, VFP.Forms.Main.Input.ISetpoint, VFP.Forms.Main.Input.ISetpointDualLevelPulsing, VFP.Forms.Main.Readout.IExternalReadbackBias, VFP.Forms.Main.Info.IUnitInfo, VFP.Forms.Main.Info.IGeneratorReadings, VFP.Forms.Main.Info.IFenneRo, VFP.Forms.Main.Info.IProcessStatus, VFP.Forms.Main.Info.IFaultsWarnings, VFP.Forms.Main.IBasicViewDualPulsing, VFP.Forms.Main.IBasicViewStandard, VFP.Forms.Configuration.SerialPort.ISerialPort, VFP.Forms.Configuration.Network.INetwork, VFP.Forms.Configuration.Watchdog.IWatchdog, VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff, VFP.Forms.Configuration.Limits.IPowerLimits, VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing, VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode, VFP.Forms.Configuration.RTC.IRealTimeClock, VFP.Forms.Configuration.Recipe.IRecipe, VFP.Forms.Configuration.IEditRecipeDualPulsing, VFP.Forms.Configuration.IEditRecipe, VFP.Forms.Configuration.PIN.IPINReadOnly, VFP.Forms.Configuration.ArcManagement.IArcConfiguration, VFP.Forms.Configuration.ArcManagement.IArcStatus, VFP.Forms.Configuration.CEX.ICexControl, VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig, VFP.Forms.Configuration.UserCard.IUserCardLowScale, VFP.Forms.Configuration.Pulsing.IPulsingMode, VFP.Forms.Configuration.Pulsing.IPulsingParameters, VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing, VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing, VFP.Forms.Configuration.Pulsing.IPulsingOutput, VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays, VFP.Forms.Configuration.Pulsing.IPulsingCapabilities, VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters, VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold, VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus, VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing, VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing, VFP.Forms.Configuration.Frequency.IFastIgnition, VFP.Forms.Configuration.Frequency.IFastIgnitionTuning, VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasic, VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing, VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IIgnitionMode, VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyStep, VFP.Forms.Configuration.Frequency.IFrequencyStepGain, VFP.Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo, VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated, VFP.Forms.SmithChart.ISmithChart, VFP.Forms.Logging.ILogging, VFP.Forms.Monitor.IMonitor, VFP.Forms.Statistics.IStatisticsDisplay, VFP.Forms.Statistics.IStatisticsParametersDualPulsingTimeWindow, VFP.Forms.FastDAQ.IFastDAQ, VFP.Forms.Technical.PIN.IPINEdit, VFP.Forms.Technical.ControlLoop.ILoopOperation, VFP.Forms.Technical.ControlLoop.IDACSlider, VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC, VFP.Forms.Technical.SPIBusADCData.IMainBoostADC, VFP.Forms.Technical.SPIBusADCData.IBuckADC, VFP.Forms.Technical.SPIBusADCData.IBuckADC25, VFP.Forms.Technical.Measurement.IMeasurementData, VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors, VFP.Forms.Technical.UserCard.IUserCardBase, VFP.Forms.Technical.UserCard.IInputLatchData, VFP.Forms.Technical.UserCard.IOutputLatchData, VFP.Forms.Technical.UserCard.IUserCardSetpointInput, VFP.Forms.Technical.UserCard.IUserCardDCBiasInput, VFP.Forms.Technical.UserCard.IForwardPowerDAC, VFP.Forms.Technical.UserCard.IReflectedPowerDAC, VFP.Forms.Technical.UserCard.IDeliveredPowerDAC, VFP.Forms.Technical.Thermistor.IColdplateWaterThermistor, VFP.Forms.Technical.Thermistor.IBoostThermistor, VFP.Forms.Technical.Thermistor.IBuckThermistor, VFP.Forms.Technical.DMA.IRegisterEditor, VFP.Forms.Technical.DMA.IDCSectionFPGA, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV, VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics, VFP.Forms.Technical.Fan.IFanOperation4, VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand, VFP.Forms.Technical.Fan.IFanAirFlow, VFP.Forms.Technical.LEDPanel.ILEDPanel, VFP.Forms.Technical.DCSection.IACLine3Phase, VFP.Forms.Technical.DCSection.IDCVoltageCurrent, VFP.Forms.Technical.DCSection.IBuckLEM, VFP.Forms.Technical.CEX.IPhaseOffsetCalibration, VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor, VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue, VFP.Forms.Technical.DCFaultLog.IDCFaultLog, VFP.Forms.EEPROM.IEEPROMDigitalSignature, VFP.Forms.EEPROM.IEEPROM, VFP.Forms.TuningLog.ITuningLogDualPulsing, VFP.Forms.TuningLog.ITuningLog, VFP.Forms.SweepLog.ISweepLog, VFP.Forms.ResetStatistics.IResetStatistics, VFP.Forms.DataLogging.IDataLogging, VFP.Forms.DataLogging.IInternalLogging, VFP.Forms.DataLogging.ILoggingEvent, VFP.Forms.DataLogging.ICommunicationLogging, VFP.Forms.AutoRun.IAutoRunDualPulsing, VFP.Forms.AutoRun.IAutoRun, VFP.Forms.EasyButton.IEasyButton
    {
        #region Device-specific functions
        #region Getters
        #region Get Ramping Parameters


        /// <summary>
        /// Gets the current ramp parameters.
        /// </summary>
        /// <param name="state">The state whose ramp parameters are queried.</param>
        /// <param name="mode">The ramp mode (0 = fast, 1 = smooth).</param>
        /// <param name="up">The time (in ms) for ramping to rise.</param>
        /// <param name="down">The time (in ms) for ramping to fall.</param>
        public virtual int GetRampParameters(int state, out ushort mode, out ushort up, out ushort down)
        {
            // Every getter in this group returns the status code from Comm.Execute, and only 0
            // counts as success. The out values are zeroed first so that a failed exchange hands
            // back 0 for mode, up and down instead of leaving them unassigned.
            mode = 0;
            up = 0;
            down = 0;
            AECommLibrary.AEBusCmdData mData = new AECommLibrary.AEBusCmdData(0x97);
            // State 0 is sent as selector 0x0004 and every other state as 0x0001. Each selector is
            // written as a two-byte value, so a state of 2 or above is read as if it were state 1.
            if (state == 0)
            {
                mData.WriteUShort(0x0004);
            }
            else
            {
                mData.WriteUShort(0x0001);
            }
            int retVal = Comm.Execute(mData, true);
            if (retVal == 0)
            {
                // The first two reply bytes are skipped; mode, up and down are the 16-bit values
                // at offsets 2, 4 and 6. A reply shorter than 8 bytes makes BitConverter throw
                // rather than return a status.
                mode = BitConverter.ToUInt16(mData.ReceivedData, 2);
                up = BitConverter.ToUInt16(mData.ReceivedData, 4);
                down = BitConverter.ToUInt16(mData.ReceivedData, 6);
            }
            return retVal;
        }


        /// <summary>
        /// Gets the ramp memory mode.
        /// </summary>
        /// <param name="mode">The ramp memory mode.</param>
        public virtual int GetRampMemoryMode(out ushort mode)
        {
            mode = 0;
            AECommLibrary.AEBusCmdData mData = new AECommLibrary.AEBusCmdData(0x97);
            // Selector 0x0002 on the same 0x97 command returns the memory mode, also at offset 2
            // past the two leading reply bytes.
            mData.WriteUShort(0x0002);
            int retVal = Comm.Execute(mData, true);
            if (retVal == 0)
            {
                mode = BitConverter.ToUInt16(mData.ReceivedData, 2);
								
            }
            return retVal;

        }

				#endregion Get Ramping Parameters

				#region Get Tuning Parameters

        /// <summary>
        /// Gets the specified tuning threshold.
        /// </summary>
        /// <param name="threshold">The tuning threshold.</param>
        public virtual int GetRetuningThreshold(ref uint threshold)
		{
			// No selector is written, so the unit answers with its default threshold. The ref
			// argument keeps whatever the caller passed in if the exchange fails.
			AECommLibrary.AEBusCmdData mData = new AECommLibrary.AEBusCmdData(0x9E);
			
			int retVal = Comm.Execute(mData, true);
			if (retVal == 0)
			{
				threshold = BitConverter.ToUInt32(mData.ReceivedData, 0);
			}
			return retVal;
		}

		/// <summary>
		/// Gets the specified tuning threshold.
		/// </summary>
		/// <param name="state">The state whose ramp parameters are queried.</param>
		/// <param name="threshold">The tuning threshold.</param>
		public virtual int GetRetuningThreshold(int state, ref uint threshold)
		{
            AECommLibrary.AEBusCmdData mData = new AECommLibrary.AEBusCmdData(0x9E);
			// State 0 maps to selector 2, state 1 to selector 1, and any other state to selector
			// 3. The selector is one byte here, while the ramp command above takes two.
			if (state == 0)
			{
				mData.WriteByte(0x02);
			}
			else if (state == 1)
			{
				mData.WriteByte(0x01);
			}
			else
			{
				mData.WriteByte(0x03);
			}

			int retVal = Comm.Execute(mData, true);
			if (retVal == 0)
			{
				threshold = BitConverter.ToUInt32(mData.ReceivedData, 0);
			}
			return retVal;
		}

		/// <summary>
		/// Gets the specified tuning time.
		/// </summary>
		/// <param name="time">The tuning time.</param>
		public virtual int GetTuneTime(ref uint time)
		{
            // This form sends no selector. The overload below sends the state byte itself.
            AECommLibrary.AEBusCmdData mData = new AECommLibrary.AEBusCmdData(0x9F);
			
			int retVal = Comm.Execute(mData, true);
			if (retVal == 0)
			{
				time = BitConverter.ToUInt32(mData.ReceivedData, 0);
			}
			return retVal;
		}

		/// <summary>
		/// Gets the specified tuning time.
		/// </summary>
		/// <param name="state">The state whose ramp parameters are queried.</param>
		/// <param name="time">The tuning time.</param>
		public virtual int GetTuneTime(int state, ref uint time)
		{
            AECommLibrary.AEBusCmdData mData = new AECommLibrary.AEBusCmdData(0x9F);
			// The state goes out unmapped, unlike the other tuning getters that translate 0 and 1
			// into selectors. The byte cast keeps only the low 8 bits, so a state of 256 is sent
			// as 0.
			mData.WriteByte((byte)state);

			int retVal = Comm.Execute(mData, true);
			if (retVal == 0)
			{
				time = BitConverter.ToUInt32(mData.ReceivedData, 0);
			}
			return retVal;
		}

		/// <summary>
		/// Gets the tune delay.
		/// </summary>
		/// <param name="state">Operating mode (0 = off / low, 1 = on / high)</param>
		/// <param name="delay">Tuning delay (milliseconds)</param>
		public virtual int GetTuneDelay(int state, ref uint delay)
		{
            AECommLibrary.AEBusCmdData mData = new AECommLibrary.AEBusCmdData(0xA0);
			// Only states 0 and 1 write a selector, as 2 and 1. Any other state sends a request
			// with no data, which is the same request the parameterless tuning getters send.
			if (state == 0)
			{
				mData.WriteByte(0x02);
			}
			else if (state == 1)
			{
				mData.WriteByte(0x01);
			}
			int retVal = Comm.Execute(mData, true);
			if (retVal == 0)
			{
				// The delay is a 32-bit value read from offset 0 of the reply.
				delay = BitConverter.ToUInt32(mData.ReceivedData, 0);
			}
			return retVal;
		}
				#endregion Get Tuning Parameters

				#region Get Frequencies

        /// <summary>
        /// Gets the fixed frequency.
        /// </summary>
        /// <param name="frequency">Frequency (Hertz)</param>
        public virtual int GetFixedFrequency(ref uint frequency)
        {
            // Command 0xA1 with no selector returns the default fixed frequency. Other selectors
            // on the same command return the per-state, maximum and minimum values.
            AECommLibrary.AEBusCmdData mData = new AECommLibrary.AEBusCmdData(0xA1);
            int retVal = Comm.Execute(mData, true);
            if (retVal == 0)
            {
                frequency = BitConverter.ToUInt32(mData.ReceivedData, 0);
            }
            return retVal;
        }


        /// <summary>
        /// Gets the fixed frequency.
        /// </summary>
        /// <param name="state">Regulation state.</param>
        /// <param name="frequency">Frequency (Hertz).</param>
        public virtual int GetFixedFrequency(int state, ref uint frequency)
        {
            AECommLibrary.AEBusCmdData mData = new AECommLibrary.AEBusCmdData(0xA1);
            // State 0 maps to selector 6, state 1 to selector 4, and any other state to selector
            // 0.
            if (state == 0)
            {
                mData.WriteByte(0x06);
            }
            else if (state == 1)
            {
                mData.WriteByte(0x04);
            }
            else
            {
                mData.WriteByte(0x00);
            }
            int retVal = Comm.Execute(mData, true);
            if (retVal == 0)
            {
                frequency = BitConverter.ToUInt32(mData.ReceivedData, 0);
            }
            return retVal;
        }

        /// <summary>
        /// Gets the maximum frequency.
        /// </summary>
        /// <param name="frequency">Frequency (Hertz).</param>
        public virtual int GetMaxFrequency(ref uint frequency)
		{
            AECommLibrary.AEBusCmdData mData = new AECommLibrary.AEBusCmdData(0xA1);
            // Selector 2 on 0xA1 returns the upper frequency bound.
            mData.WriteByte(0x02);

            int retVal = Comm.Execute(mData, true);
            if (retVal == 0)
            {
                frequency = BitConverter.ToUInt32(mData.ReceivedData, 0);
            }
            return retVal;
        }

        /// <summary>
        /// Gets the minimum frequency.
        /// </summary>
        /// <param name="frequency">Frequency (Hertz).</param>
        public virtual int GetMinFrequency(ref uint frequency)
		{
            AECommLibrary.AEBusCmdData mData = new AECommLibrary.AEBusCmdData(0xA1);
            // Selector 3 on 0xA1 returns the lower frequency bound.
            mData.WriteByte(0x03);

            int retVal = Comm.Execute(mData, true);
            if (retVal == 0)
            {
                frequency = BitConverter.ToUInt32(mData.ReceivedData, 0);
            }
            return retVal;
        }

				#endregion Get Frequencies

				#region Get Process Status

        /// <summary>
        /// Gets the process status.
        /// </summary>
        /// <param name="processStatus">The process status for each subsystem.</param>
        public virtual int GetProcessStatus(out byte[] processStatus)
		{
			// The array is allocated before the call, so on failure the caller still gets four
			// zero bytes rather than null.
			processStatus = new byte[4];
            AECommLibrary.AEBusCmdData mdata = new AECommLibrary.AEBusCmdData(0xA2);

            int retVal = Comm.Execute(mdata, true);
			if (retVal == 0)
			{
				// Exactly four status bytes are copied. A reply shorter than 4 bytes makes
				// Array.Copy throw, and any bytes past the fourth are ignored.
				Array.Copy(mdata.ReceivedData, processStatus, 4);
			}
			return retVal;
		}
				#endregion Get Process Status

				#region Get Fan Speeds

        /// <summary>
        /// Gets the fan speed tachometer counts.
        /// </summary>
        /// <param name="fan1">Tachometer count for fan 1.</param>
        /// <param name="fan2">Tachometer count for fan 2.</param>
        /// <param name="fan3">Tachometer count for fan 3.</param>
        /// <param name="fan4">Tachometer count for fan 4.</param>
        public virtual int GetFanSpeedsTachCounts(ref ushort fan1, ref ushort fan2, ref ushort fan3, ref ushort fan4)
        {
            AECommLibrary.AEBusCmdData mData = new AECommLibrary.AEBusCmdData(0xA3);
            // Selector 0 returns raw tachometer counts. Selector 2 on the same command returns RPM
            // in the same layout.
            mData.WriteByte(0);
            int retVal = Comm.Execute(mData, true);
            if (retVal == 0)
            {
                // There are four 16-bit values at offsets 0, 2, 4 and 6, one per fan. BitConverter
                // reads them in the machine's byte order.
                fan1 = BitConverter.ToUInt16(mData.ReceivedData, 0);
                fan2 = BitConverter.ToUInt16(mData.ReceivedData, 2);
                fan3 = BitConverter.ToUInt16(mData.ReceivedData, 4);
                fan4 = BitConverter.ToUInt16(mData.ReceivedData, 6);
            }
            return retVal;
        }


        /// <summary>
        /// Gets the fan speed RPMs.
        /// </summary>
        /// <param name="fan1">RPM for fan 1.</param>
        /// <param name="fan2">RPM for fan 2.</param>
        /// <param name="fan3">RPM for fan 3.</param>
        /// <param name="fan4">RPM for fan 4.</param>
        public virtual int GetFanSpeedsRPM(ref ushort fan1, ref ushort fan2, ref ushort fan3, ref ushort fan4)
        {
            AECommLibrary.AEBusCmdData mData = new AECommLibrary.AEBusCmdData(0xA3);
            // Selector 2 returns RPM in the same four-value layout as the tachometer counts.
            mData.WriteByte(0x02);
            int retVal = Comm.Execute(mData, true);
            if (retVal == 0)
            {
                fan1 = BitConverter.ToUInt16(mData.ReceivedData, 0);
                fan2 = BitConverter.ToUInt16(mData.ReceivedData, 2);
                fan3 = BitConverter.ToUInt16(mData.ReceivedData, 4);
                fan4 = BitConverter.ToUInt16(mData.ReceivedData, 6);
            }
            return retVal;
        }
				#endregion Get Fan Speeds

        /// <summary>
        /// Gets the external feedback.
        /// </summary>
        /// <param name="value">One of the following.<list type="BULLET"><item>External input value (0 - 1023)</item><item>  Generator input bus voltage (VDC)</item></list></param>
        public virtual int GetExternalFeedback(ref ushort value)
		{
            AECommLibrary.AEBusCmdData mData = new AECommLibrary.AEBusCmdData(0xA8);

			int retVal = Comm.Execute(mData, true);
			if (retVal == 0)
			{
				// The single 16-bit reply value is passed back unscaled, whichever of the two
				// meanings the unit is reporting.
				value = BitConverter.ToUInt16(mData.ReceivedData, 0);
			}
			return retVal;
		}

        /// <summary>
        /// Gets the user power limit.
        /// </summary>
        /// <param name="limit">Power limit (Watts)</param>
        public virtual int GetUserPowerLimit(ref ushort limit)
		{
            AECommLibrary.AEBusCmdData mData = new AECommLibrary.AEBusCmdData(0xA9);
			
			int retVal = Comm.Execute(mData, true);
			if (retVal == 0)
			{
				limit = BitConverter.ToUInt16(mData.ReceivedData, 0);
                // A successful read also updates the cached MaxPower. On failure both the ref
                // argument and the cache keep their previous values.
                this.MaxPower = limit;
			}
			return retVal;
		}

        /// <summary>
        /// Gets the user reflected power limit.
        /// </summary>
        /// <param name="limit">Reflected power limit (Watts)</param>
        public virtual int GetUserReflectedLimit(ref ushort limit)
		{
            AECommLibrary.AEBusCmdData mData = new AECommLibrary.AEBusCmdData(0xAA);
			
			int retVal = Comm.Execute(mData, true);
			if (retVal == 0)
			{
				limit = BitConverter.ToUInt16(mData.ReceivedData, 0);
                // A successful read also refreshes ReflectedPowerLimit. A failed read leaves it
                // stale.
                this.ReflectedPowerLimit = limit;
			}
			return retVal;
		}

        /// <summary>
        /// Gets the user external feedback limit.
        /// </summary>
        /// <param name="limit">External limit value (unitless)</param>
        public virtual int GetUserExternalFeedbackLimit(ref ushort limit)
		{
            AECommLibrary.AEBusCmdData mData = new AECommLibrary.AEBusCmdData(0xAB);
			// Selector 0 on 0xAB returns the user external feedback limit, and selector 1 returns
			// the maximum.
			mData.WriteByte(0x00);

			int retVal = Comm.Execute(mData, true);
			if (retVal == 0)
			{
				limit = BitConverter.ToUInt16(mData.ReceivedData, 0);
			}
			return retVal;
		}

        /// <summary>
        /// Gets the maximum input bus voltage.
        /// </summary>
        /// <param name="value">Generator input bus voltage (VDC).</param>
        public virtual int GetMaxExternalFeedbackValue(ref ushort value)
		{
            AECommLibrary.AEBusCmdData mData = new AECommLibrary.AEBusCmdData(0xAB);
			mData.WriteByte(0x01);

			int retVal = Comm.Execute(mData, true);
			if (retVal == 0)
			{
				value = BitConverter.ToUInt16(mData.ReceivedData, 0);
                // The maximum is cached in MaxExternalLimit, but only when the read succeeds.
                MaxExternalLimit = value;
			}
			return retVal;
		}

				#region Get Pulsing Parameters

        /// <summary>
        /// Get the pulse master/slave mode.
        /// </summary>
        /// <param name="mode">The pulse master/slave mode.</param>
        public virtual int GetPulseMasterSlaveMode(out ushort mode)
		{
			mode = 0;
            AECommLibrary.AEBusCmdData mData = new AECommLibrary.AEBusCmdData(0xAC);
            // On command 0xAC every subcommand is sent as a two-byte index. Index 1 is the
            // master/slave mode.
            mData.WriteShort((Int16)1);
			
			int retVal = Comm.Execute(mData, true);
			if (retVal == 0)
			{
				mode = BitConverter.ToUInt16(mData.ReceivedData, 0);
                // The mode is also cached in PulseMasterSlaveMode, and only on success.
                this.PulseMasterSlaveMode = mode;
			}
			return retVal;
		}

        /// <summary>
        /// Get the pulse sync output state.
        /// </summary>
        /// <param name="onOff">Sync output on/off state.</param>
        public virtual int GetPulseSyncOutput(out ushort onOff)
		{
			onOff = 0;
            AECommLibrary.AEBusCmdData mData = new AECommLibrary.AEBusCmdData(0xAC);
            // Index 2 returns the sync output state as a 16-bit value. It is not converted to a
            // bool.
            mData.WriteShort((Int16)2);
			
			int retVal = Comm.Execute(mData, true);
			if (retVal == 0)
			{
				onOff = BitConverter.ToUInt16(mData.ReceivedData, 0);
			}
			return retVal;
		}

        /// <summary>
        /// Get the pulse sync input delay.
        /// </summary>
        /// <param name="delay">The pulse sync input delay.</param>
        public virtual int GetPulseSyncInputDelay(ref uint delay)
		{
            AECommLibrary.AEBusCmdData mData = new AECommLibrary.AEBusCmdData(0xAC);
            // Index 4 returns a 32-bit delay. Index 3 is not used by any getter in this group.
            mData.WriteShort((Int16)4);
			
			int retVal = Comm.Execute(mData, true);
			if (retVal == 0)
			{
				delay = BitConverter.ToUInt32(mData.ReceivedData, 0);
			}
			return retVal;
		}
		
        /// <summary>
        /// Gets the pulse memory mode.
        /// </summary>
        /// <param name="mode">The pulse memory mode.</param>
        public virtual int GetPulseMemoryMode(out ushort mode)
		{
			mode = 0;
            AECommLibrary.AEBusCmdData mData = new AECommLibrary.AEBusCmdData(0xAC);
            mData.WriteShort((Int16)5);
			
			int retVal = Comm.Execute(mData, true);
			if (retVal == 0)
			{
				mode = BitConverter.ToUInt16(mData.ReceivedData, 0);
			}
			return retVal;
		}

        /// <summary>
        /// Gets the pulse explicit enable mode.
        /// </summary>
        /// <param name="mode">The pulse explicit enable mode.</param>
        public virtual int GetPulseExplicitEnableMode(out ushort mode)
		{
			mode = 0;
            AECommLibrary.AEBusCmdData mData = new AECommLibrary.AEBusCmdData(0xAC);
            mData.WriteShort((Int16)6);
			
			int retVal = Comm.Execute(mData, true);
			if (retVal == 0)
			{
				mode = BitConverter.ToUInt16(mData.ReceivedData, 0);
			}
			return retVal;
		}

        /// <summary>
        /// Gets whether pulsing is enabled.
        /// </summary>
        /// <param name="enabled">True if pulsing is enabled.</param>
        public virtual int GetPulseEnabled(out bool enabled)
		{
			enabled = false;
            AECommLibrary.AEBusCmdData mData = new AECommLibrary.AEBusCmdData(0xAC);
            // Index 7 returns the enable flag.
            mData.WriteShort((Int16)7);
			
			int retVal = Comm.Execute(mData, true);
			if (retVal == 0)
			{
				// BitConverter.ToBoolean looks only at the first byte, so any nonzero value there
				// reads as enabled.
				enabled = BitConverter.ToBoolean(mData.ReceivedData, 0);
			}
			return retVal;
		}

        /// <summary>
        /// Gets the pulse arc management mode
        /// </summary>
        /// <param name="mode">The pulse arc management mode.</param>
        public virtual int GetPulseArcManagementMode(out ushort mode)
		{
			mode = 0;
            AECommLibrary.AEBusCmdData mData = new AECommLibrary.AEBusCmdData(0xAC);
            mData.WriteShort((Int16)8);
			
			int retVal = Comm.Execute(mData, true);
			if (retVal == 0)
			{
				mode = BitConverter.ToUInt16(mData.ReceivedData, 0);
                // The arc mode is also cached in PulseArcMode on success.
                this.PulseArcMode = mode;
			}
			return retVal;
		}

        /// <summary>
        /// Gets the maximum slave on time.
        /// </summary>
        /// <param name="time">The maximum slave on time.</param>
        public virtual int GetSlaveMaxOnTime(ref uint time)
		{
            AECommLibrary.AEBusCmdData mData = new AECommLibrary.AEBusCmdData(0xAC);
            // Index 9 is the same subcommand the state overload uses for every state other than 0.
            mData.WriteShort((Int16)9);
			
			int retVal = Comm.Execute(mData, true);
			if (retVal == 0)
			{
				time = BitConverter.ToUInt32(mData.ReceivedData, 0);
			}
			return retVal;			
		}

        /// <summary>
        /// Gets the maximum slave on time.
        /// </summary>
        /// <param name="state">The state whose data is to be queried.</param>
        /// <param name="time">The maximum slave on time.</param>
        public virtual int GetSlaveMaxOnTime(int state, ref uint time)
		{
            AECommLibrary.AEBusCmdData mData = new AECommLibrary.AEBusCmdData(0xAC);


			// State 0 selects index 19 and every other state selects index 9. A call with state 1
			// therefore matches the parameterless overload.
			if (state == 0)
				mData.WriteShort((Int16)19);
			else
				mData.WriteShort((Int16)9);
		
			int retVal = Comm.Execute(mData, true);
			if (retVal == 0)
			{
				time = BitConverter.ToUInt32(mData.ReceivedData, 0);
			}
			return retVal;			
		}

        /// <summary>
        /// Gets the pulse sync output mode.
        /// </summary>
        /// <param name="mode">The pulse sync output mode.</param>
        public virtual int GetPulseSyncOutputMode(out ushort mode)
		{
			mode = 0;
            AECommLibrary.AEBusCmdData mData = new AECommLibrary.AEBusCmdData(0xAC);
            mData.WriteShort((Int16)10);
			
			int retVal = Comm.Execute(mData, true);
			if (retVal == 0)
			{
				mode = BitConverter.ToUInt16(mData.ReceivedData, 0);
			}
			return retVal;
		}

        /// <summary>
        /// Gets the pulse slave duty cycle.
        /// </summary>
        /// <param name="cycle">The pulse slave duty cycle.</param>
        public virtual int GetPulseSlaveDutyCycle(ref uint cycle)
		{
            AECommLibrary.AEBusCmdData mData = new AECommLibrary.AEBusCmdData(0xAC);
            mData.WriteShort((Int16)11);
			
			int retVal = Comm.Execute(mData, true);
			if (retVal == 0)
			{
				cycle  = BitConverter.ToUInt32(mData.ReceivedData, 0);
			}
			return retVal;			
		}

        /// <summary>
        /// Gets the pulse sync delay.
        /// </summary>
        /// <param name="state">Operating mode (0 = high (pulse on), 1 = low (pulse off)).</param>
        /// <param name="delay">The pulse sync rising delay.</param>
        public virtual int GetPulseSyncDelay(int state, ref uint delay)
		{
            AECommLibrary.AEBusCmdData mData = new AECommLibrary.AEBusCmdData(0xAC);
            
            
			// State 0 selects index 13 and any other state selects index 12. Both branches write
			// two bytes even though one uses WriteShort and the other WriteUShort.
			if (state == 0)
				mData.WriteShort((Int16)13);
			else
				mData.WriteUShort(12);
			
			int retVal = Comm.Execute(mData, true);
			if (retVal == 0)
			{
				delay = BitConverter.ToUInt32(mData.ReceivedData, 0);
			}
			return retVal;
		}

        /// <summary>
        /// Gets the minimum pulse frequency.
        /// </summary>
        /// <param name="frequency">Frequency (Hertz)</param>
        public virtual int GetMinimumPulsingFrequency(out uint frequency)
		{
			frequency = 0;
            AECommLibrary.AEBusCmdData mData = new AECommLibrary.AEBusCmdData(0xAC);
            // Indexes 14 and 15 return the pulse frequency bounds as 32-bit values.
            mData.WriteShort((Int16)14);
			
			int retVal = Comm.Execute(mData, true);
			if (retVal == 0)
			{
				frequency = BitConverter.ToUInt32(mData.ReceivedData, 0);
			}
			return retVal;
		}

        /// <summary>
        /// Gets the maximum pulse frequency.
        /// </summary>
        /// <param name="frequency">The maximum pulse frequency.</param>
        public virtual int GetMaximumPulsingFrequency(out uint frequency)
		{
			frequency = 0;
            AECommLibrary.AEBusCmdData mData = new AECommLibrary.AEBusCmdData(0xAC);
            mData.WriteShort((Int16)15);
			
			int retVal = Comm.Execute(mData, true);
			if (retVal == 0)
			{
				frequency = BitConverter.ToUInt32(mData.ReceivedData, 0);
			}
			return retVal;
		}

        /// <summary>
        /// Gets the minimum pulse duty cycle.
        /// </summary>
        /// <param name="dutyCycle">Duty cycle (permil)</param>
        public virtual int GetMinimumDutyCycle(out ushort dutyCycle)
		{
			dutyCycle = 0;
            AECommLibrary.AEBusCmdData mData = new AECommLibrary.AEBusCmdData(0xAC);
            // Indexes 16 and 17 return the duty-cycle bounds as 16-bit permil values; for example,
            // 500 means 50%.
            mData.WriteShort((Int16)16);
			
			int retVal = Comm.Execute(mData, true);
			if (retVal == 0)
			{
				dutyCycle = BitConverter.ToUInt16(mData.ReceivedData, 0);
			}
			return retVal;
		}

        /// <summary>
        /// Gets the maximum pulse duty cycle.
        /// </summary>
        /// <param name="dutyCycle">Duty cycle (permil)</param>
        public virtual int GetMaximumDutyCycle(out ushort dutyCycle)
		{
			dutyCycle = 0;
            AECommLibrary.AEBusCmdData mData = new AECommLibrary.AEBusCmdData(0xAC);
            mData.WriteShort((Int16)17);
			
			int retVal = Comm.Execute(mData, true);
			if (retVal == 0)
			{
				dutyCycle = BitConverter.ToUInt16(mData.ReceivedData, 0);
			}
			return retVal;
		}

        /// <summary>
        /// Gets the pulse sync input fault timeout.
        /// </summary>
        /// <param name="timeout">The timeout for a pulse sync input fault.</param>
        public virtual int GetPulseSyncInputFaultTimeout(ref ushort timeout)
		{
            AECommLibrary.AEBusCmdData mData = new AECommLibrary.AEBusCmdData(0xAC);
            // Index 18 returns a 16-bit timeout.
            mData.WriteShort((Int16)18);
			
			int retVal = Comm.Execute(mData, true);
			if (retVal == 0)
			{
				timeout = BitConverter.ToUInt16(mData.ReceivedData, 0);
			}
			return retVal;
		}
				#endregion Get Pulsing Parameters

        /// <summary>
        /// Gets the power dissipation.
        /// </summary>
        /// <param name="dissipation">Power dissipation (Watts)</param>
        public virtual int GetPowerDissipation(ref ushort dissipation)
		{
            AECommLibrary.AEBusCmdData mData = new AECommLibrary.AEBusCmdData(0xAD);
			
			int retVal = Comm.Execute(mData, true);
			if (retVal == 0)
			{
				dissipation = BitConverter.ToUInt16(mData.ReceivedData, 0);
			}
			return retVal;
		}

        /// <summary>
        /// Gets the state of a specified DAC.
        /// </summary>
        /// <param name="device">DAC device ID.</param>
        /// <param name="channel">DAC channel.</param>
        /// <param name="value">DAC state.</param>
        public virtual int GetDACState(byte device, byte channel, ref ushort value)
		{
            AECommLibrary.AEBusCmdData mData = new AECommLibrary.AEBusCmdData(0xAE);
			// The device ID is sent before the channel. Swapping the two writes would address a
			// different DAC.
			mData.WriteByte(device);
			mData.WriteByte(channel);

			int retVal = Comm.Execute(mData, true);
			if (retVal == 0)
			{
				value = BitConverter.ToUInt16(mData.ReceivedData, 0);
			}
			return retVal;
		}


        /// <summary>
        /// Gets the user card input latch data.
        /// </summary>
        /// <param name="data">User card input latch contents.</param>
        public virtual int GetUserCardInputLatchData(ref byte data)
		{
            AECommLibrary.AEBusCmdData mData = new AECommLibrary.AEBusCmdData(0xB4);
            // Selector 0 on 0xB4 reads the input latch. Only the first reply byte is used.
            mData.WriteByte(0x00);
			
			int retVal = Comm.Execute(mData, true);
			if (retVal == 0)
			{
				data = mData.ReceivedData[0];
			}
			return retVal;
		}

        /// <summary>
        /// Gets the SPI MOTHERBOARD ONBOARD ADC.
        /// </summary>
        /// <param name="data">ADC data string.</param>
        public virtual int GetSPIMotherboardOnboardADCData(ref byte[] data)
		{
            AECommLibrary.AEBusCmdData mData = new AECommLibrary.AEBusCmdData(0xB5);
            // Selectors on 0xB5 choose the ADC block: 0 motherboard onboard, 1 main boost, 3 buck
            // and 5 buck 25.
            mData.WriteByte(0x00);
			
			int retVal = Comm.Execute(mData, true);
			if (retVal == 0)
			{
				// The array is sized to the reply length, so callers must not assume a fixed size.
				// On failure the caller's array is left untouched, which may be null.
				data = new byte[mData.ReceivedDataLength];
				Array.Copy(mData.ReceivedData, data, data.Length);
			}
			return retVal;
		}

        /// <summary>
        /// Gets the SPI MAIN BOOST ADC.
        /// </summary>
        /// <param name="data">ADC data string.</param>
        public virtual int GetSPIMainBoostADCData(ref byte[] data)
		{
            AECommLibrary.AEBusCmdData mData = new AECommLibrary.AEBusCmdData(0xB5);
            mData.WriteByte(0x01);
			
			int retVal = Comm.Execute(mData, true);
			if (retVal == 0)
			{
				data = new byte[mData.ReceivedDataLength];
				Array.Copy(mData.ReceivedData, data, data.Length);
			}
			return retVal;
		}


        /// <summary>
        /// Gets the SPI BUCK ADC.
        /// </summary>
        /// <param name="data">ADC data string.</param>
        public virtual int GetSPIBuckADCData(ref byte[] data)
		{
            AECommLibrary.AEBusCmdData mData = new AECommLibrary.AEBusCmdData(0xB5);
            mData.WriteByte(0x03);
			
			int retVal = Comm.Execute(mData, true);
			if (retVal == 0)
			{
				data = new byte[mData.ReceivedDataLength];
				Array.Copy(mData.ReceivedData, data, data.Length);
			}
			return retVal;
		}

        /// <summary>
        /// Gets the SPI BUCK 25 ADC.
        /// </summary>
        /// <param name="data">ADC data string.</param>
        public virtual int GetSPIBuckADC25Data(ref byte[] data)
		{
            AECommLibrary.AEBusCmdData mData = new AECommLibrary.AEBusCmdData(0xB5);
            mData.WriteByte(0x05);
			
			int retVal = Comm.Execute(mData, true);
			if (retVal == 0)
			{
				data = new byte[mData.ReceivedDataLength];
				Array.Copy(mData.ReceivedData, data, data.Length);
			}
			return retVal;
		}

        /// <summary>
        /// Gets the uncorrected voltage measurement data.
        /// </summary>
        /// <param name="reflectedQ">Reflected voltage Q (In phase) correction data.</param>
        /// <param name="reflectedI">Reflected voltage I (Quadrature) correction data.</param>
        /// <param name="forwardQ">Forward voltage Q (In phase) correction data.</param>
        /// <param name="forwardI">Forward voltage I (Quadrature) correction data .</param>
        public virtual int GetUncorrectedVoltageMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
        {
            AECommLibrary.AEBusCmdData mData = new AECommLibrary.AEBusCmdData(0xB6);
            // Selector 0 on 0xB6 returns uncorrected voltage data, 1 corrected voltage data and 2
            // corrected power data.
            mData.WriteByte(0x00);

            int retVal = Comm.Execute(mData, true);
            if (retVal == 0)
            {
                // Each reply holds four signed 32-bit values at offsets 0, 4, 8 and 12, in the
                // order reflected Q, reflected I, forward Q, forward I. That needs at least 16
                // bytes.
                reflectedQ = BitConverter.ToInt32(mData.ReceivedData, 0);
                reflectedI = BitConverter.ToInt32(mData.ReceivedData, 4);
                forwardQ = BitConverter.ToInt32(mData.ReceivedData, 8);
                forwardI = BitConverter.ToInt32(mData.ReceivedData, 12);
            }
            return retVal;
        }

        /// <summary>
        /// Gets the corrected voltage measurement data.
        /// </summary>
        /// <param name="reflectedQ">Reflected voltage Q (In phase) correction data.</param>
        /// <param name="reflectedI">Reflected voltage I (Quadrature) correction data.</param>
        /// <param name="forwardQ">Forward voltage Q (In phase) correction data.</param>
        /// <param name="forwardI">Forward voltage I (Quadrature) correction data .</param>
        public virtual int GetCorrectedVoltageMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
        {
            AECommLibrary.AEBusCmdData mData = new AECommLibrary.AEBusCmdData(0xB6);
            mData.WriteByte(0x01);

            int retVal = Comm.Execute(mData, true);
            if (retVal == 0)
            {
                reflectedQ = BitConverter.ToInt32(mData.ReceivedData, 0);
                reflectedI = BitConverter.ToInt32(mData.ReceivedData, 4);
                forwardQ = BitConverter.ToInt32(mData.ReceivedData, 8);
                forwardI = BitConverter.ToInt32(mData.ReceivedData, 12);
            }
            return retVal;
        }

        /// <summary>
        /// Gets the corrected power measurement data.
        /// </summary>
        /// <param name="reflectedQ">Reflected voltage Q (In phase) correction data.</param>
        /// <param name="reflectedI">Reflected voltage I (Quadrature) correction data.</param>
        /// <param name="forwardQ">Forward voltage Q (In phase) correction data.</param>
        /// <param name="forwardI">Forward voltage I (Quadrature) correction data .</param>
        public virtual int GetCorrectedPowerMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
        {
            AECommLibrary.AEBusCmdData mData = new AECommLibrary.AEBusCmdData(0xB6);
            mData.WriteByte(0x02);

            int retVal = Comm.Execute(mData, true);
            if (retVal == 0)
            {
                reflectedQ = BitConverter.ToInt32(mData.ReceivedData, 0);
                reflectedI = BitConverter.ToInt32(mData.ReceivedData, 4);
                forwardQ = BitConverter.ToInt32(mData.ReceivedData, 8);
                forwardI = BitConverter.ToInt32(mData.ReceivedData, 12);
            }
            return retVal;
        }

        /// <summary>
        /// Gets the user card output latch data.
        /// </summary>
        /// <param name="data">User card output latch data.</param>
        public virtual int GetUserCardOutputLatchData(ref byte data)
		{
            AECommLibrary.AEBusCmdData mData = new AECommLibrary.AEBusCmdData(0xB7);
            // Selector 0 on 0xB7 reads the user card output latch, and selector 1 reads the LED
            // panel latch. Each returns one byte.
            mData.WriteByte(0x00);

			int retVal = Comm.Execute(mData, true);
			if (retVal == 0)
			{
				data = mData.ReceivedData[0];
			}
			return retVal;
		}
			
        /// <summary>
        /// Gets the LED panel output latch data.
        /// </summary>
        /// <param name="data">LED panel latch data.</param>
        public virtual int GetLEDPanelOutputLatchState(ref byte data)
		{
            AECommLibrary.AEBusCmdData mData = new AECommLibrary.AEBusCmdData(0xB7);
            mData.WriteByte(0x01);

			int retVal = Comm.Execute(mData, true);
			if (retVal == 0)
			{
				data = mData.ReceivedData[0];
			}
			return retVal;
		}

				#region Get Recipe Information

        /// <summary>
        /// Gets the number of recipe steps.
        /// </summary>
        /// <param name="recipe">Recipe index.</param>
        /// <param name="steps">Number of steps.</param>
        public virtual int GetRecipeNumSteps(byte recipe, ref int steps)
		{
            AECommLibrary.AEBusCmdData mData = new AECommLibrary.AEBusCmdData(0xBC);
			// A recipe request is always four bytes: recipe, group, step and field. The
			// recipe-wide values use group 0 with the step byte at 0, and field 0 here asks for
			// the step count.
			mData.WriteByte(recipe);
			mData.WriteByte((byte)0x00);
			mData.WriteByte((byte)0x00);
			mData.WriteByte((byte)0x00);

			int retVal = Comm.Execute(mData, true);
			if (retVal == 0)
			{
				steps = BitConverter.ToInt32(mData.ReceivedData, 0);
			}
			return retVal;
		}

        /// <summary>
        /// Gets the number of recipe iterations.
        /// </summary>
        /// <param name="recipe">Recipe index.</param>
        /// <param name="iterations">Number of iterations.</param>
        public virtual int GetRecipeNumIterations(byte recipe, ref int iterations)
		{
            AECommLibrary.AEBusCmdData mData = new AECommLibrary.AEBusCmdData(0xBC);
			mData.WriteByte(recipe);
			mData.WriteByte((byte)0x00);
			mData.WriteByte((byte)0x00);
			// Field 1 in group 0 asks for the iteration count.
			mData.WriteByte((byte)0x01);

			int retVal = Comm.Execute(mData, true);
			if (retVal == 0)
			{
				iterations = BitConverter.ToInt32(mData.ReceivedData, 0);
			}
			return retVal;
		}

        /// <summary>
        /// Gets the recipe step type.
        /// </summary>
        /// <param name="recipe">Recipe index.</param>
        /// <param name="step">Recipe step.</param>
        /// <param name="stepType">Step type (0=Forward, 1=Reflected Load, 2=Forward and Reflected Loads, 3=Frequency, 4=Tune)</param>
        public virtual int GetRecipeStepType(byte recipe, byte step, ref int stepType)
		{
            AECommLibrary.AEBusCmdData mData = new AECommLibrary.AEBusCmdData(0xBC);
			mData.WriteByte(recipe);
			// Group 1 addresses a single step. Field 0 is the step type, 1 the duration and 2 the
			// setpoint.
			mData.WriteByte((byte)0x01);
			mData.WriteByte(step);
			mData.WriteByte((byte)0x00);

			int retVal = Comm.Execute(mData, true);
			if (retVal == 0)
			{
				stepType = BitConverter.ToInt32(mData.ReceivedData, 0);
			}
			return retVal;
		}
			
        /// <summary>
        /// Gets the recipe step duration.
        /// </summary>
        /// <param name="recipe">Recipe index.</param>
        /// <param name="step">Recipe step.</param>
        /// <param name="duration">Step duration (milliseconds).</param>
        public virtual int GetRecipeStepDuration(byte recipe, byte step, ref int duration)
		{
            AECommLibrary.AEBusCmdData mData = new AECommLibrary.AEBusCmdData(0xBC);
			mData.WriteByte(recipe);
			mData.WriteByte((byte)0x01);
			mData.WriteByte(step);
			mData.WriteByte((byte)0x01);

			int retVal = Comm.Execute(mData, true);
			if (retVal == 0)
			{
				duration = BitConverter.ToInt32(mData.ReceivedData, 0);
			}
			return retVal;
		}


        /// <summary>
        /// Gets the recipe step setpoint.
        /// </summary>
        /// <param name="recipe">Recipe index.</param>
        /// <param name="step">Recipe step.</param>
        /// <param name="setpoint">Recipe setpoint (Watts)</param>
        public virtual int GetRecipeStepSetpoint(byte recipe, byte step, ref int setpoint)
		{
            AECommLibrary.AEBusCmdData mData = new AECommLibrary.AEBusCmdData(0xBC);
			mData.WriteByte(recipe);
			mData.WriteByte((byte)0x01);
			mData.WriteByte(step);
			mData.WriteByte((byte)0x02);

			int retVal = Comm.Execute(mData, true);
			if (retVal == 0)
			{
				setpoint = BitConverter.ToInt32(mData.ReceivedData, 0);
			}
			return retVal;
		}

        /// <summary>
        /// Gets the recipe step setpoint.
        /// </summary>
        /// <param name="recipe">Recipe index.</param>
        /// <param name="step">Recipe step.</param>
        /// <param name="state">The regulation state.</param>
        /// <param name="setpoint">Recipe setpoint (Watts)</param>
        public virtual int GetRecipeStepSetpoint(byte recipe, byte step, int state, ref int setpoint)
		{
            AECommLibrary.AEBusCmdData mData = new AECommLibrary.AEBusCmdData(0xBC);
			mData.WriteByte(recipe);

			// State 0 selects group 2 and any other state selects group 1. A call with a nonzero
			// state therefore reads the same value as the overload without a state.
			if (state==0)
				mData.WriteByte((byte)0x02);
			else
				mData.WriteByte((byte)0x01);

			mData.WriteByte(step);
			// Field 2 is the setpoint in either group.
			mData.WriteByte((byte)0x02);

			int retVal = Comm.Execute(mData, true);
			if (retVal == 0)
			{
				setpoint = BitConverter.ToInt32(mData.ReceivedData, 0);
			}
			return retVal;
		}
				#endregion Get Recipe Information

				#endregion Getters
        #endregion Device-specific functions

    }
}
