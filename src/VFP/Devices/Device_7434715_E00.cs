using System;
using System.Collections.Generic;
using System.Windows.Forms;

using VFP.Forms;
using VFP.Forms.Common;
using VFP.Forms.Configuration;

using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Statistics;

using VFP.Forms.Technical.ControlLoop;

using AECommLibrary;
using VFP.Communication;



namespace VFP.Devices
{
    /// <summary>
    /// Represents a VFP device with part number 7434715 and revision E00 and extends the functionality of <see cref="Device_7434715_D00"/>.
    /// </summary>
    internal class Device_7434715_E00 : Device_7434715_D00, IReflectedPowerTimer, IReflectedPowerOffset, ILoopOperationCalibration
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Device_7434715_E00"/> class.
        /// </summary>
        /// <param name="_comm">A reference to the communication object used to communicate with the VFP device.</param>
        /// <param name="_commParams">A reference to the communication <see cref="VFP.Communication.CommunicationParams"/> used to connect to the VFP device.</param>
        public Device_7434715_E00(AECommLibrary.AEBusComm _comm, VFP.Communication.CommunicationParams _commParams) : base(_comm, _commParams)
        {
            // This runs after the base constructor has completed, so PINEntries already exists
            // here and slot 30 is replaced or added last.
            SetupPINEntries();
        }


        #region setup member variables

        /// <summary>
        /// Setup additional <see cref="PINEntry"/> mask oprions.
        /// </summary>
        protected override void SetupPINEntries()
        {
            // For PIN position 30, only '0' and '2' have labels. GetEnabledFeatures treats any
            // character other than '0' as enabling the offset.
            PINEntries[30] = new PINEntry("Reflected Power Offset", false, new Dictionary<char, string>
            {
                ['0'] = "Disabled",
                ['2'] = "Type 2"
            });
        }

        #endregion //setup member variables

        #region device features

        /// <summary>
        /// Helper function. Gets the enabled device features starting with the root class and moving down with each subclass.
        /// </summary>
        protected override void GetEnabledFeatures()
        {
            // The base features are collected first, and then this subclass adds its own flag on
            // top of them.
            base.GetEnabledFeatures();

            //Reflected Power Offset
            if (PIN[30] != '0')
            {
                // This flag controls whether the Reflected Power tab also shows
                // ReflectedPowerOffsetControl.
                Features.ReflectedPowerOffset = true;
            }
        }

        #endregion //device features

        #region configuration

        /// <summary>
        /// Gets the configuration form.
        /// </summary>
        /// <returns>A reference to an instance of <see cref="ElvoZo"/>.</returns>
        protected override ElvoZo GetConfigurationForm()
        {
            // Tabs appear in the order they are added. Optional tabs are included only when their
            // feature flag or PIN value is set.
            ConfigurationForm configForm = new ConfigurationForm();

            configForm.AddTab("Serial Port", GetSerialPortTabControl());
            configForm.AddTab("Network", GetNetworkTabControl());
            configForm.AddTab("Watchdog", GetWatchDogTabControl());
            configForm.AddTab("Power Limits", GetPowerLimitsTabControl());
            configForm.AddTab("Setpoint Ramping", GetSetpointRampingTabControl());
            configForm.AddTab("RTC", GetRTCTabControl());
            if (Features.ArcManagement)
            {
                configForm.AddTab("Arc Management", GetArcManagementTabControl(), false);
            }
            if (Features.CEX)
            {
                configForm.AddTab("CEX", GetCexTabControl());
            }
            if (Features.Pulsing)
            {
                configForm.AddTab("Pulsing", GetPulsingTabControl(), false);
            }
            // The Dual Pulsing tab depends directly on PIN position 14 being '2', not on a
            // Features flag.
            if (PIN[14] == '2')
            {
                configForm.AddTab("Dual Pulsing", GetDualPulsingTabControl());
            }
            configForm.AddTab("Frequency", GetFrequencyTabControl(), false);
            configForm.AddTab("Recipe", GetRecipeTabControl());
            configForm.AddTab("User Card", GetUserCardTabControl());
            // The Reflected Power tab is always added. Its offset section inside depends on
            // Features.ReflectedPowerOffset.
            configForm.AddTab("Reflected Power", GetReflectedPowerTimerTabControl());
            if (Features.IMD)
            {
                configForm.AddTab("IMD", GetIMDTabControl());
            }
            configForm.AddTab("PIN", GetPINTabControl(), false);
            configForm.AddTab("General", GetGeneralTabControl());
            configForm.AddTab("Config File", GetConfigFileTabControl());
            if (Features.SyncTech)
            {
                configForm.AddTab("SyncTech", GetSyncTechTabControl());
            }

            return configForm;
        }

        /// <summary>
        /// Gets the Reflected Power Timer configuration tab control.
        /// </summary>
        /// <returns>A reference to an instance to an inherited class derived from <see cref="System.Windows.Forms.Control"/>.</returns>
        protected override System.Windows.Forms.Control GetReflectedPowerTimerTabControl()
        {
            ConfigurationPageFlowLayout configPanel = new ConfigurationPageFlowLayout();
            configPanel.Dock = DockStyle.None;
            configPanel.FlowDirection = FlowDirection.TopDown;
            configPanel.Alignment = PanelAlignment.Center;

            // The timer control receives this device, which implements IReflectedPowerTimer for
            // the threshold, timeout and count commands.
            ReflectedPowerTimerControl reflectedTimerControl = new ReflectedPowerTimerControl(this);
            configPanel.AddControl(reflectedTimerControl);

            if (Features.ReflectedPowerOffset)
            {
                // The offset control is created only when the feature is enabled, which keeps the
                // offset commands out of the page otherwise.
                ReflectedPowerOffsetControl reflectedOffsetControl = new ReflectedPowerOffsetControl(this);
                configPanel.AddControl(reflectedOffsetControl);
            }

            return configPanel;
        }

        #endregion //configuration

        #region measurement

        /// <summary>
        /// Gets the data form for pulse synchronized measurements.
        /// </summary>
        /// <returns>A reference to an instance to an inherited class derived from <see cref="VFP.Forms.ElvoZo"/></returns>
        protected override ElvoZo GetPulseSynchronizedDataForm()
        {
            // Pulse synchronized data is shown with an impedance display and an averaging-max-time
            // control. Both are bound to this device.
            return new StatisticsForm(new StatisticsDisplayPulseSyncImpedanceControl(this),
                                        new StatisticsPulseSyncAverageingMaxTimeControl(this))
            {
                Text = "Pulse Synchronized Data",
                FormName = "Pulse Synchronized Data"
            };
        }

        #endregion

        #region technical

        /// <summary>
        /// Gets the Control Loop technical control.
        /// </summary>
        /// <returns>A reference to an instance to an inherited class derived from <see cref="System.Windows.Forms.Control"/>.</returns>
        protected override Control GetControlLoopTechnicalControl()
        {
            // This control is bound to this device, which implements ILoopOperationCalibration for
            // the 0x57 and 0xCF DAC commands.
            LoopOperationDACCalibrationControl loopOperationControl = new LoopOperationDACCalibrationControl(this);

            DACSliderBaseControl slider1 = new DACSliderBaseControl(this);
            // Both sliders address DAC device 1. The first one is also set to channel 1.
            slider1.DACDevice = 1;
            slider1.Channel = 1;
            slider1.DACName = "Power Control DAC State 1";
            loopOperationControl.AddControl(slider1);

            DACSliderBaseControl slider2 = new DACSliderBaseControl(this);
            slider2.DACDevice = 1;
            // This slider's Channel is not assigned here, so it keeps whatever default
            // DACSliderBaseControl gives it.
            slider2.DACName = "Power Control DAC State 0";
            loopOperationControl.AddControl(slider2);

            return loopOperationControl;
        }

        #endregion

        #region commands

        //ILoopOperationCalibration

        /// <summary>
        /// Sets the initial minimum value on which to start the process of calibrating the DAC to get the minimum DAC value which results in minimum power.
        /// </summary>
        /// <param name="memory">A memory routing value.</param>
        /// <param name="value">The initial minimum value on which to start the DAC calibration process.</param>
        /// <returns>0 if SUCCESSFUL; otherwise a non-zero value.</returns>
        public virtual int SetDACMinimumValue(ushort memory, ushort value) 
        {
            // Write command 0x57 with subcommand 0x4D carries three ushorts. The first is memory,
            // the second is selector 0, which addresses the DAC minimum value, and the third is
            // the value.
            AEBusCmdData cmd = new AEBusCmdData((byte)0x57);
            cmd.SubCommand = 0x4D;
            cmd.WriteUShort(memory);
            cmd.WriteUShort(0);
            cmd.WriteUShort(value);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the DAC calibration power threshold on which to start the process of calibrating the DAC.
        /// </summary>
        /// <param name="value">The power threshold on which the DAC calibration process will get the minimum DAC value at a power lower than this threshold.</param>
        /// <returns>0 if SUCCESSFUL; otherwise a non-zero value.</returns>
        public virtual int SetDACCalibrationPowerThreshold(ushort value)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0x57);
            cmd.SubCommand = 0x4D;
            // In this command the memory slot is fixed at 0, while the selector value 1 addresses
            // the power threshold.
            cmd.WriteUShort(0);
            cmd.WriteUShort(1);
            cmd.WriteUShort(value);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Starts the process of calibrating the DAC.
        /// </summary>
        /// <returns>0 if SUCCESSFUL; otherwise a non-zero value.</returns>
        public virtual int StartDACMinimumCalibrationProcess() 
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0x57);
            cmd.SubCommand = 0x4D;
            // Selector 2 starts the calibration. The trailing zero only fills the value slot so
            // the payload length stays the same as the other 0x57/0x4D writes.
            cmd.WriteUShort(0);
            cmd.WriteUShort(2);
            cmd.WriteUShort(0);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the DAC calibration offset.
        /// </summary>
        /// <param name="value">The DAC offset value.</param>
        /// <returns>0 if SUCCESSFUL; otherwise a non-zero value.</returns>
        public virtual int SetDACCalibrationOffset(ushort value)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0x57);
            cmd.SubCommand = 0x4D;
            // Selector 3 addresses the DAC calibration offset. The memory slot is fixed at 0.
            cmd.WriteUShort(0);
            cmd.WriteUShort(3);
            cmd.WriteUShort(value);

            return Comm.Execute(cmd, true);
        }


        //IReflectedPowerTimer

        /// <summary>
        /// Sets the threshold in percent of forward power, on which to record a "reflected fault".
        /// </summary>
        /// <param name="FaultThreshold">The fault threshold in percent of forward power.</param>
        /// <returns>0 if SUCCESSFUL; otherwise a non-zero value.</returns>
        public virtual int SetReflectedFaultThreshold(ushort FaultThreshold)
        {
            // Write command 0x76 pairs with read command 0xF8. Both use subcommand 0x42 with the
            // same selector numbers. Selectors 2 and 5 are percentage thresholds, 3 and 4 are
            // timeouts, and 6 and 7 are counters.
            AEBusCmdData cmd = new AEBusCmdData((byte)0x76);
            cmd.SubCommand = 0x42;	//Configure
            cmd.WriteUShort(2);     //Selector
            cmd.WriteUShort(FaultThreshold);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the period of time in milliseconds, representing the rolling window during which measured data is averaged.
        /// If the reflected power remains above or below the given thresholds, a corresponding count for events and duration in the respective period will increment.
        /// Range: 1-86400000.
        /// </summary>
        /// <param name="FaultTimeout">The reflected fault timeout in milliseconds.</param>
        /// <returns>0 if SUCCESSFUL; otherwise a non-zero value.</returns>
        public virtual int SetReflectedFaultTimeout(uint FaultTimeout)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0x76);
            cmd.SubCommand = 0x42;	//Configure
            cmd.WriteUShort(3);     //Selector
            // Timeouts are sent as a 4-byte uint because their range, up to 86400000 ms (24 h),
            // does not fit in a ushort. Thresholds use 2 bytes.
            cmd.WriteUInt(FaultTimeout);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the period of time in milliseconds, representing the rolling window during which measured data is averaged.
        /// If the reflected power remains above or below the given thresholds, a corresponding count for events and duration in the respective period will increment.
        /// Range: 1-86400000.
        /// </summary>
        /// <param name="FaultTimeout">The reflected warning timeout in milliseconds.</param>
        /// <returns>0 if SUCCESSFUL; otherwise a non-zero value.</returns>
        public virtual int SetReflectedWarningTimeout(uint FaultTimeout)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0x76);
            cmd.SubCommand = 0x42;	//Configure
            cmd.WriteUShort(4);     //Selector
            cmd.WriteUInt(FaultTimeout);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the threshold in percent of forward power, on which to record a "reflected warning".
        /// </summary>
        /// <param name="WarningThreshold">The warning threshold in percent of forward power.</param>
        /// <returns>0 if SUCCESSFUL; otherwise a non-zero value.</returns>
        public virtual int SetReflectedWarningThreshold(ushort WarningThreshold)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0x76);
            cmd.SubCommand = 0x42;	//Configure
            cmd.WriteUShort(5);     //Selector
            cmd.WriteUShort(WarningThreshold);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Resets the number of times the reflected power has remained above the given warning threshold for longer than the warning timeout.
        /// </summary>
        /// <returns>0 if SUCCESSFUL; otherwise a non-zero value.</returns>
        public virtual int ResetReflectedWarningCount()
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0x76);
            cmd.SubCommand = 0x42;	//Configure
            cmd.WriteUShort(6);     //Selector
            // Writing 0 to selector 6 is what resets the warning count. When the count is read
            // back with the same selector, it comes as a uint.
            cmd.WriteUShort(0);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Resets the number of times the reflected power has remained above the given fault threshold for longer than the fault timeout.
        /// </summary>
        /// <returns>0 if SUCCESSFUL; otherwise a non-zero value.</returns>
        public virtual int ResetReflectedFaultCount()
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0x76);
            cmd.SubCommand = 0x42;	//Configure
            cmd.WriteUShort(7);     //Selector
            // Writing 0 to selector 7 resets the fault count.
            cmd.WriteUShort(0);

            return Comm.Execute(cmd, true);
        }


        //IReflectedPowerOffset

        /// <summary>
        /// Sets the reflected power offset mode
        /// </summary>
        /// <param name="mode">The reflected power offset mode.</param>
        /// <returns>0 if SUCCESSFUL; otherwise a non-zero value.</returns>
        public virtual int SetReflectedPowerOffsetMode(ushort mode)
        {
            // Subcommand 0x82 addresses the offset settings. Selector 0 is the mode, 1 is the
            // offset in watts, and 2 is the offset in percent. The 0xF8 reads use the same
            // selectors.
            AEBusCmdData cmd = new AEBusCmdData((byte)0x76);
            cmd.SubCommand = 0x82;	//Modify
            cmd.WriteUShort(0x0000);
            cmd.WriteUShort(mode);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the reflected power offset in Watts.
        /// </summary>
        /// <param name="offset">The reflected power offset in Watts.</param>
        /// <returns>0 if SUCCESSFUL; otherwise a non-zero value.</returns>
        public virtual int SetReflectedPowerOffset(ushort offset)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0x76);
            cmd.SubCommand = 0x82;	//Modify
            cmd.WriteUShort(0x0001);
            cmd.WriteUShort(offset);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the reflected power offset in percent.
        /// </summary>
        /// <param name="offset">The reflected power offset in percent.</param>
        /// <returns>0 if SUCCESSFUL; otherwise a non-zero value.</returns>
        public virtual int SetReflectedPowerOffsetPercent(ushort offset)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)0x76);
            cmd.SubCommand = 0x82;	//Modify
            cmd.WriteUShort(0x0002);
            cmd.WriteUShort(offset);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Gets the minimum DAC value.
        /// </summary>
        /// <param name="memory">A memory routing value.</param>
        /// <param name="value">The minimum DAC value.</param>
        /// <returns>0 if SUCCESSFUL; otherwise a non-zero value.</returns>
        public virtual int GetDACMinimumValue(ushort memory, out ushort value)
        {
            // The out value is cleared first, so a failed Execute leaves it at 0 rather than
            // unassigned.
            value = 0;

            // Read command 0xCF pairs with write command 0x57. Both use subcommand 0x4D and the
            // same three-ushort layout: memory, selector, then value. This read sends a zero in
            // the value slot.
            AEBusCmdData cmd = new AEBusCmdData((byte)0xCF);
            cmd.SubCommand = 0x4D;
            cmd.WriteUShort(memory);
            // Selector 0 reads the minimum DAC value. Selector 1 reads the threshold and offset,
            // and selector 2 reads the result and state.
            cmd.WriteUShort(0x0000);
            cmd.WriteUShort(0);

            int err = Comm.Execute(cmd, true);
            if (err != 0)
            {
                return err;
            }
            // Only the first two bytes of the reply are read, as a ushort in the host's byte order
            // as BitConverter applies it.
            value = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return err;
        }

        /// <summary>
        /// Gets the DAC calibration parameters.
        /// </summary>
        /// <param name="threshold">The power threshold.</param>
        /// <param name="offset">The DAC calibration offset.</param>
        /// <returns>0 if SUCCESSFUL; otherwise a non-zero value.</returns>
        public virtual int GetDACCalibrationParameters(out ushort threshold, out ushort offset)
        {
            threshold = 0;
            offset = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)0xCF);
            cmd.SubCommand = 0x4D;
            cmd.WriteUShort(0);
            cmd.WriteUShort(0x0001);
            cmd.WriteUShort(0);

            int err = Comm.Execute(cmd, true);
            if (err != 0)
            {
                return err;
            }

            // The reply carries the threshold at offset 0 and the offset at offset 2, which is
            // four bytes in all.
            threshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            offset = BitConverter.ToUInt16(cmd.ReceivedData, 2);

            return err;
        }

        /// <summary>
        /// Gets the DAC calibration result and the state it is leaving the DAC calibration process.
        /// </summary>
        /// <param name="value">The minimum DAC value at which the forward power reaches a power lower than the calibration threshold.</param>
        /// <param name="state">The DAC calibration state.</param>
        /// <returns>0 if SUCCESSFUL; otherwise a non-zero value.</returns>
        public virtual int GetDACCalibrationResult(out ushort value, out ushort state)
        {
            value = 0;
            state = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)0xCF);
            cmd.SubCommand = 0x4D;
            cmd.WriteUShort(0);
            cmd.WriteUShort(0x0002);
            cmd.WriteUShort(0);

            int err = Comm.Execute(cmd, true);
            if (err != 0)
            {
                return err;
            }

            // The reply carries the calibration value at offset 0 and the state at offset 2.
            value = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            state = BitConverter.ToUInt16(cmd.ReceivedData, 2);

            return err;
        }


        //IReflectedPowerTimer

        /// <summary>
        /// Gets the threshold (as a percentage of forward power) after which a reflected fault is recorded.
        /// </summary>
        /// <param name="FaultThreshold">The fault threshold as a percentage of forward power.</param>
        /// <returns>0 if SUCCESSFUL; otherwise a non-zero value.</returns>
        public virtual int GetReflectedFaultThreshold(out ushort FaultThreshold)
        {
            // The out value is cleared before the command, so callers see 0 on any error return.
            FaultThreshold = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)0xF8);
            cmd.SubCommand = 0x42; //Configure
            cmd.WriteUShort(2);     //Selector

            int err = Comm.Execute(cmd, true);
            if (err != 0)
            {
                return err;
            }

            FaultThreshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return err;
        }

        /// <summary>
        /// Gets the period of time in milliseconds, representing the rolling window during which measured data is averaged.
        /// If the reflected power remains above or below the given thresholds, a corresponding count for events and duration in the respective period will increment.
        /// Range: 1-86400000.
        /// </summary>
        /// <param name="FaultTimeout">The reflected fault timeout in milliseconds.</param>
        /// <returns>0 if SUCCESSFUL; otherwise a non-zero value.</returns>
        public virtual int GetReflectedFaultTimeout(out uint FaultTimeout)
        {
            FaultTimeout = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)0xF8);
            cmd.SubCommand = 0x42; //Configure
            cmd.WriteUShort(3);     //Selector

            int err = Comm.Execute(cmd, true);
            if (err != 0)
            {
                return err;
            }

            // Timeouts are read back as 4 bytes, which matches the uint written by
            // SetReflectedFaultTimeout.
            FaultTimeout = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return err;
        }

        /// <summary>
        /// Gets the period of time in milliseconds, representing the rolling window during which measured data is averaged.
        /// If the reflected power remains above or below the given thresholds, a corresponding count for events and duration in the respective period will increment.
        /// Range: 1-86400000.
        /// </summary>
        /// <param name="WarningTimeout">The reflected warning timeout in milliseconds.</param>
        /// <returns>0 if SUCCESSFUL; otherwise a non-zero value.</returns>
        public virtual int GetReflectedWarningTimeout(out uint WarningTimeout)
        {
            WarningTimeout = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)0xF8);
            cmd.SubCommand = 0x42; //Configure
            cmd.WriteUShort(4);     //Selector

            int err = Comm.Execute(cmd, true);
            if (err != 0)
            {
                return err;
            }

            WarningTimeout = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return err;
        }

        /// <summary>
        /// Gets the threshold (as a percentage of forward power) after which a reflected warning is recorded.
        /// </summary>
        /// <param name="WarningThreshold">The warning threshold as a percentage of forward power.</param>
        /// <returns>0 if SUCCESSFUL; otherwise a non-zero value.</returns>
        public virtual int GetReflectedWarningThreshold(out ushort WarningThreshold)
        {
            WarningThreshold = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)0xF8);
            cmd.SubCommand = 0x42; //Configure
            cmd.WriteUShort(5);     //Selector

            int err = Comm.Execute(cmd, true);
            if (err != 0)
            {
                return err;
            }

            WarningThreshold = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return err;
        }

        /// <summary>
        /// Gets the number of events that have caused reflected power to exceed the warning threshold for longer than the warning timeout.
        /// </summary>
        /// <param name="WarningCount">The number of events observed for reflected power exceeding the warning threshold for longer than the warning timeout.</param>
        /// <returns>0 if SUCCESSFUL; otherwise a non-zero value.</returns>
        public virtual int GetReflectedWarningCount(out uint WarningCount)
        {
            WarningCount = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)0xF8);
            cmd.SubCommand = 0x42; //Configure
            cmd.WriteUShort(6);     //Selector

            int err = Comm.Execute(cmd, true);
            if (err != 0)
            {
                return err;
            }

            // The count is 4 bytes wide, although the reset command writes a 2-byte zero.
            WarningCount = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return err;
        }

        /// <summary>
        /// Gets the number of events that have caused reflected power to exceed the fault threshold for longer than the fault timeout.
        /// </summary>
        /// <param name="FaultCount">The number of events observed for reflected power exceeding the fault threshold for longer than the fault timeout</param>
        /// <returns>0 if SUCCESSFUL; otherwise a non-zero value.</returns>
        public virtual int GetReflectedFaultCount(out uint FaultCount)
        {
            FaultCount = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)0xF8);
            cmd.SubCommand = 0x42; //Configure
            cmd.WriteUShort(7);     //Selector

            int err = Comm.Execute(cmd, true);
            if (err != 0)
            {
                return err;
            }

            FaultCount = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return err;
        }


        //IReflectedPowerOffset

        /// <summary>
        /// Gets the reflected power offset mode.
        /// </summary>
        /// <param name="mode">The reflected power offset mode.</param>
        /// <returns>0 if SUCCESSFUL; otherwise a non-zero value.</returns>
        public virtual int GetReflectedPowerOffsetMode(out ushort mode)
        {
            mode = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)0xF8);
            cmd.SubCommand = 0x82; //Modify
            cmd.WriteUShort(0x0000);

            int err = Comm.Execute(cmd, true);
            if (err != 0)
            {
                return err;
            }

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return err;
        }

        /// <summary>
        /// Gets the reflected power offset in Watts.
        /// </summary>
        /// <param name="offset">The reflected power offset in Watts.</param>
        /// <returns>0 if SUCCESSFUL; otherwise a non-zero value.</returns>
        public virtual int GetReflectedPowerOffset(out ushort offset)
        {
            offset = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)0xF8);
            cmd.SubCommand = 0x82; //Modify
            cmd.WriteUShort(0x0001);

            int err = Comm.Execute(cmd, true);
            if (err != 0)
            {
                return err;
            }

            offset = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return err;
        }

        /// <summary>
        /// Gets the reflected power offset in percent.
        /// </summary>
        /// <param name="offset">The reflected power offset in percent.</param>
        /// <returns>0 if SUCCESSFUL; otherwise a non-zero value.</returns>
        public virtual int GetReflectedPowerOffsetPercent(out ushort offset)
        {
            offset = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)0xF8);
            cmd.SubCommand = 0x82; //Modify
            cmd.WriteUShort(0x0002);

            int err = Comm.Execute(cmd, true);
            if (err != 0)
            {
                return err;
            }

            offset = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return err;
        }

        /// <summary>
        /// Gets the pulse synchronized statistics data.
        /// </summary>
        /// <param name="data">The pulse synchronized statistics data which will be interpreted by an instance of <see cref="MeasPulseSynchData"/>.</param>
        /// <returns>0 if SUCCESSFUL; otherwise a non-zero value.</returns>
        public override int GetPulseSynchronizedStatisticsData(ref byte[] data)
        {
            //Note: the callers should try-catch with an ArgumentException
            AEBusCmdData cmd = new AEBusCmdData((byte)0xF8);
            cmd.SubCommand = 0xAE;   //Pulse Synchronized Statistic Data
            // The selector 0x0002 goes with subcommand 0xAE. The reply is raw bytes, and it is up
            // to the caller to interpret them.
            cmd.WriteUShort(0x0002);

            int err = Comm.Execute(cmd, true);
            if (err != 0)
            {
                return err;
            }

            // The caller's buffer is replaced whenever its length differs from the reply. A
            // buffer of exactly the reply length is kept and reused.
            if (data.Length != cmd.ReceivedDataLength)
            {
                data = new byte[cmd.ReceivedDataLength];
            }
            // The number of bytes copied follows the reply length, which now equals the length
            // of data.
            Array.Copy(cmd.ReceivedData, data, cmd.ReceivedDataLength);

            return err;
        }

        #endregion //commands

    }
}
