/*
 * Extends the B00 device with an LED panel control, its own thermistor list and control-mode set,
 * calibration-mode access, and its own reads of frequency mode and the DHCP flag.
 * SetupConfigurationVariables runs the base setup first and then rebuilds ControlModes, so the
 * base's entries are replaced. Each command method builds an AEBusCmdData, sends it through
 * Comm.Execute and decodes ReceivedData only when the status is 0.
 */
using AECommLibrary;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VFP.Communication;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Pulsing;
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
using VFP.Forms.SmithChart;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical;
using VFP.Forms.Technical.CEX;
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
using VFP.Forms.TuningLog;
using VFP.Tools;

namespace VFP.Devices
{
    internal class Device_7432011_C00 : Device_7432011_B00, ILEDPanel
    {
        /// <summary>
        /// Thermistor ids 0-3 paired with the display names used for this model.
        /// </summary>
        public override List<Tuple<ushort, string>> Thermistors { get; protected set; } = new List<Tuple<ushort, string>>
        {
            { new Tuple<ushort, string>(0, "Ambient") },
            { new Tuple<ushort, string>(1, "Heated") },
            { new Tuple<ushort, string>(2, "DC Coldplate") },
            { new Tuple<ushort, string>(3, "RF Coldplate") }
        };

        public Device_7432011_C00(AEBusComm _comm, CommunicationParams _commParams)
            : base(_comm, _commParams)
        {
        }

        protected override Control GetLEDPanelTechnicalControl()
        {
            return new LEDPanelControl(this);
        }

        protected override void SetupConfigurationVariables()
        {
            // Base setup must run first so that SetupControlModes can overwrite whatever control
            // modes it produced.
            base.SetupConfigurationVariables();
            SetupControlModes();
        }

        protected virtual void SetupControlModes()
        {
            // Clearing first drops any entries from the base setup. DeviceNet, key 16, is offered
            // only when Features.DeviceNet is set.
            ControlModes.Clear();
            ControlModes.Add(2, "Host");
            ControlModes.Add(4, "User");
            if (Features.DeviceNet)
            {
                ControlModes.Add(16, "DeviceNet");
            }
        }

        /// <summary>
        /// Writes the mode with command 87 and SubCommand 249. GetCalibrationMode reads it back
        /// through command 207 with the same SubCommand.
        /// </summary>
        public virtual int SetCalibrationMode(ushort mode)
        {
            AEBusCmdData aEBusCmdData = new AEBusCmdData(87);
            aEBusCmdData.SubCommand = 249;
            aEBusCmdData.WriteUShort(mode);
            return Comm.Execute(aEBusCmdData, true);
        }

        /// <summary>
        /// Command 148 with selector byte 0; the mode is the first 16 bits of the reply.
        /// </summary>
        public override int GetFrequencyMode(ref ushort mode)
        {
            int num = 0;
            AEBusCmdData aEBusCmdData = new AEBusCmdData(148);
            aEBusCmdData.WriteByte(0);
            num = Comm.Execute(aEBusCmdData, true);
            if (num != 0)
            {
                return num;
            }
            mode = BitConverter.ToUInt16(aEBusCmdData.ReceivedData, 0);
            return num;
        }

        public override int GetDHCPEnabled(ref bool enabled)
        {
            int num = 0;
            AEBusCmdData aEBusCmdData = new AEBusCmdData(204);
            aEBusCmdData.WriteByte(8);
            // Preset to false so that a failed request reports disabled rather than the caller's
            // prior value.
            enabled = false;
            num = Comm.Execute(aEBusCmdData, true);
            if (num != 0)
            {
                return num;
            }
            // ToBoolean reads only the first byte and treats any non-zero value as true.
            enabled = BitConverter.ToBoolean(aEBusCmdData.ReceivedData, 0);
            return num;
        }

        public virtual int GetCalibrationMode(ref ushort mode)
        {
            int num = 0;
            AEBusCmdData aEBusCmdData = new AEBusCmdData(207);
            aEBusCmdData.SubCommand = 249;
            // A zero word goes out as payload ahead of the read.
            aEBusCmdData.WriteUShort(0);
            num = Comm.Execute(aEBusCmdData, true);
            if (num != 0)
            {
                return num;
            }
            mode = BitConverter.ToUInt16(aEBusCmdData.ReceivedData, 0);
            return num;
        }
    }
}
