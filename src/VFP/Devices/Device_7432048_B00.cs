/*
 * Builds on the A00 model to give a variant with its own arc-management and frequency
 * configuration pages, plus readers and writers for the arc parameters and the fixed-frequency
 * memory mode. The two overridden page builders lay out configuration controls that are handed
 * this device, and those controls then call the Get and Set methods below. Writes go out on opcode
 * 0x24 with a selector byte and a 16-bit value, and reads come back on opcode 0xC7 with a
 * different set of selector bytes. The memory mode is written on opcode 0x76 and read on opcode
 * 0xF8, both with subcommand 0x33. Each call returns the Comm.Execute code, where 0 means success.
 */
using AECommLibrary;
using System;
using System.Windows.Forms;
using VFP.Communication;
using VFP.Forms.AutoRun;
using VFP.Forms.Common;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.Logging;
using VFP.Forms.SmithChart;
using VFP.Forms.TuningLog;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Monitor;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;

namespace VFP.Devices
{
    /// <summary>
    /// Keeps all of the A00 behaviour and adds the interfaces for the reduced arc configuration
    /// page and the memory-mode frequency page.
    /// </summary>
    internal class Device_7432048_B00 : Device_7432048_A00, 
        IArcConfigurationMinusGammaMinimal,
        IFrequencyBasicAndMemoryMode,
        IFrequencyBasic 
    {
        /// <summary>
        /// Passes the bus connection and its parameters straight to the A00 base and adds no state
        /// of its own.
        /// </summary>
        public Device_7432048_B00(AEBusComm _comm, CommunicationParams _commParams) : base(_comm, _commParams) { }

        /// <summary>
        /// Replaces the base arc page with two half-width controls, so configuration and status sit
        /// next to each other on one centred row.
        /// </summary>
        protected override Control GetArcManagementTabControl()
        {
            ConfigurationPageFlowLayout arcManagementFlowLayoutPanel = new ConfigurationPageFlowLayout();

            arcManagementFlowLayoutPanel.FlowDirection = FlowDirection.LeftToRight;
            arcManagementFlowLayoutPanel.Alignment = PanelAlignment.Center;

            // The control receives this device and reads and writes arc settings through the Get
            // and Set methods of this class.
            ArcConfigurationMinusGammaMinimalControl arcConfigurationControl = new ArcConfigurationMinusGammaMinimalControl(this);
            arcManagementFlowLayoutPanel.AddControl(arcConfigurationControl, WidthAdjust.HalfWidth);

            ArcStatusMinusCumulativeControl arcStatusControl = new ArcStatusMinusCumulativeControl(this);
            arcManagementFlowLayoutPanel.AddControl(arcStatusControl, WidthAdjust.HalfWidth);

            return arcManagementFlowLayoutPanel;
        }

        /// <summary>
        /// Builds the frequency page with the memory-mode control on its own first row and, when
        /// tuning is enabled, a second row of tuning controls.
        /// </summary>
        protected override Control GetBasicFrequencySubTab()
        {
            // subtab
            ConfigurationPageFlowLayout frequencyFlowLayoutPanel = new ConfigurationPageFlowLayout();
            frequencyFlowLayoutPanel.FlowDirection = FlowDirection.LeftToRight;

            FrequencyBasicAndMemoryModeControl frequencyBasicMemoryModeControl = new FrequencyBasicAndMemoryModeControl(this);
            frequencyFlowLayoutPanel.AddControl(frequencyBasicMemoryModeControl, WidthAdjust.HalfWidth);
            // The break ends the first row, so the tuning and gamma controls start on a new line
            // even though the memory-mode control fills only half the width.
            frequencyFlowLayoutPanel.AddFlowBreakDummy();

            // When Features.Tuning is off, the page contains only the memory-mode control.
            if(Features.Tuning)
            {
                TuningParametersControl tuningParametersControl = new TuningParametersControl(this);
                frequencyFlowLayoutPanel.AddControl(tuningParametersControl, WidthAdjust.HalfWidth);

                GammaThresholdControl gammaThresholdControl = new GammaThresholdControl(this);
                frequencyFlowLayoutPanel.AddControl(gammaThresholdControl, WidthAdjust.HalfWidth);
            }

            return frequencyFlowLayoutPanel;
        }

        // arc management
        public virtual int SetArcSuppressionTime(UInt16 time)
        {
            // Every arc write is opcode 0x24 followed by a selector byte and the 16-bit value.
            // Selectors run from 0x00 (suppression time) through 0x08 (reflection coefficient
            // window).
            AEBusCmdData data = new AEBusCmdData((byte)0x24);
            data.WriteByte(0x00);
            data.WriteUShort(time);

            return Comm.Execute(data, true);
        }
        public virtual int SetArcInitialDelayTime(UInt16 time)
        {
            AEBusCmdData data = new AEBusCmdData((byte)0x24);
            data.WriteByte(0x01);
            data.WriteUShort(time);

            return Comm.Execute(data, true);
        }
        public virtual int SetArcSetpointDelayTime(UInt16 time)
        {
            AEBusCmdData data = new AEBusCmdData((byte)0x24);
            data.WriteByte(0x02);
            data.WriteUShort(time);

            return Comm.Execute(data, true);
        }
        /// <summary>
        /// Selector 0x03 on write; the matching read uses 0x0A, so the two numbers do not line up.
        /// </summary>
        public virtual int SetArcNumberOfAttempts(UInt16 attempts)
        {
            AEBusCmdData data = new AEBusCmdData((byte)0x24);
            data.WriteByte(0x03);
            data.WriteUShort(attempts);

            return Comm.Execute(data, true);
        }
        /// <summary>
        /// Selectors 0x04 to 0x07 are the only arc settings that use the same number for writing
        /// and reading.
        /// </summary>
        public virtual int SetArcReflectedPowerDetectionMode(UInt16 mode)
        {
            AEBusCmdData data = new AEBusCmdData((byte)0x24);
            data.WriteByte(0x04);
            data.WriteUShort(mode);

            return Comm.Execute(data, true);
        }
        public virtual int SetArcExternalInputMode(UInt16 mode)
        {
            AEBusCmdData data = new AEBusCmdData((byte)0x24);
            data.WriteByte(0x05);
            data.WriteUShort(mode);

            return Comm.Execute(data, true);
        }
        public virtual int SetArcRFPowerLatchState(UInt16 state)
        {
            AEBusCmdData data = new AEBusCmdData((byte)0x24);
            data.WriteByte(0x06);
            data.WriteUShort(state);

            return Comm.Execute(data, true);
        }
        public virtual int SetArcOutputSignalControl(UInt16 mode)
        {
            AEBusCmdData data = new AEBusCmdData((byte)0x24);
            data.WriteByte(0x07);
            data.WriteUShort(mode);

            return Comm.Execute(data, true);
        }
        /// <summary>
        /// Written with selector 0x08, but read back with 0x0B.
        /// </summary>
        public virtual int SetArcReflectionCoefficientWindow(UInt16 window)
        {
            AEBusCmdData data = new AEBusCmdData((byte)0x24);
            data.WriteByte(0x08);
            data.WriteUShort(window);

            return Comm.Execute(data, true);
        }

        // frequency sub tab
        public virtual int SetFixedFrequencyMemoryMode(UInt16 mode)
        {
            // The mode is written on opcode 0x76 and read back on opcode 0xF8, with both using
            // subcommand 0x33.
            AEBusCmdData data = new AEBusCmdData((byte)0x76);
            data.SubCommand = 0x33; // write to mode
            data.WriteUShort(mode);

            return Comm.Execute(data, true);
        }
        
        // arc management

        public virtual int GetArcSuppressionTime(out ushort time)
        {
            // An out argument must be set on every path, so a failed request hands the caller 0
            // rather than an unchanged value.
            time = 0;

            // Reads use opcode 0xC7 with their own selectors: 0x03 suppression time, 0x04 to 0x07
            // the mode and state values, 0x08 initial delay, 0x09 setpoint delay, 0x0A attempts
            // and 0x0B window.
            AEBusCmdData cmdData = new AEBusCmdData((byte)0xC7);
            cmdData.WriteByte(0x03);

            int returnCode = Comm.Execute(cmdData, true);
            if (returnCode != 0)
            {
                return returnCode;
            }

            time = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return returnCode;
        }
        public virtual int GetArcReflectedPowerDetectionMode(out ushort mode)
        {
            mode = 0;

            AEBusCmdData cmdData = new AEBusCmdData((byte)0xC7);
            cmdData.WriteByte(0x04);

            int returnCode = Comm.Execute(cmdData, true);
            if (returnCode != 0)
            {
                return returnCode;
            }

            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return returnCode;
        }
        public virtual int GetArcExternalInputMode(out ushort mode)
        {
            mode = 0;

            AEBusCmdData cmdData = new AEBusCmdData((byte)0xC7);
            cmdData.WriteByte(0x05);

            int returnCode = Comm.Execute(cmdData, true);
            if (returnCode != 0)
            {
                return returnCode;
            }

            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return returnCode;
        }
        public virtual int GetArcRFPowerLatchState(out ushort state)
        {
            state = 0;

            AEBusCmdData cmdData = new AEBusCmdData((byte)0xC7);
            cmdData.WriteByte(0x06);

            int returnCode = Comm.Execute(cmdData, true);
            if (returnCode != 0)
            {
                return returnCode;
            }

            state = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return returnCode;
        }
        public virtual int GetArcOutputSignalControl(out ushort mode)
        {
            mode = 0;

            AEBusCmdData cmdData = new AEBusCmdData((byte)0xC7);
            cmdData.WriteByte(0x07);

            int returnCode = Comm.Execute(cmdData, true);
            if (returnCode != 0)
            {
                return returnCode;
            }

            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return returnCode;
        }
        /// <summary>
        /// Read selector 0x08 goes with write selector 0x01 for the initial delay.
        /// </summary>
        public virtual int GetArcInitialDelayTime(out ushort time)
        {
            time = 0;

            AEBusCmdData cmdData = new AEBusCmdData((byte)0xC7);
            cmdData.WriteByte(0x08);

            int returnCode = Comm.Execute(cmdData, true);
            if (returnCode != 0)
            {
                return returnCode;
            }

            time = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return returnCode;
        }
        /// <summary>
        /// Read selector 0x09 goes with write selector 0x02 for the setpoint delay.
        /// </summary>
        public virtual int GetArcSetpointDelayTime(out ushort time)
        {
            time = 0;

            AEBusCmdData cmdData = new AEBusCmdData((byte)0xC7);
            cmdData.WriteByte(0x09);

            int returnCode = Comm.Execute(cmdData, true);
            if (returnCode != 0)
            {
                return returnCode;
            }

            time = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return returnCode;
        }
        public virtual int GetArcNumberOfAttempts(out ushort attempts)
        {
            attempts = 0;

            AEBusCmdData cmdData = new AEBusCmdData((byte)0xC7);
            cmdData.WriteByte(0x0A);

            int returnCode = Comm.Execute(cmdData, true);
            if (returnCode != 0)
            {
                return returnCode;
            }

            attempts = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return returnCode;
        }
        /// <summary>
        /// On write, 0x08 means this window, but on this read 0x08 returns the initial delay time,
        /// so selectors must not be copied between the two opcodes.
        /// </summary>
        public virtual int GetArcReflectionCoefficientWindow(out ushort window)
        {
            window = 0;

            AEBusCmdData cmdData = new AEBusCmdData((byte)0xC7);
            cmdData.WriteByte(0x0B);

            int returnCode = Comm.Execute(cmdData, true);
            if (returnCode != 0)
            {
                return returnCode;
            }

            window = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return returnCode;
        }
        // frequency sub tab
        public virtual int GetFixedFrequencyMemoryMode(ref ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0xF8);

            cmdData.SubCommand = 0x33; // read memory mode register

            int returnCode = Comm.Execute(cmdData, true);
            if (returnCode != 0)
            {
                return returnCode;
            }

            // Decoded as a 16-bit unsigned value, the same width SetFixedFrequencyMemoryMode
            // writes.
            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return returnCode;
        }
    }
}
