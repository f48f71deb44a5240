/*
 * Extends the K00 device model with a health test. The configuration form gets an extra Test tab
 * that hosts a HealthTestControl bound to this device. Two polls report actual frequency and
 * forward power. Each poll returns the code from Comm.Execute and fills its out value only on
 * success, leaving 0 otherwise.
 */
using System;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Test;
using AECommLibrary;
using WinForms = System.Windows.Forms;

namespace VFP.Devices {
    public partial class Device_7434660_xJ03a : Device_7434660_K00, IHealthTest {
        public Device_7434660_xJ03a(AEBusComm comm, Communication.CommunicationParams param) : base(comm, param) {

        }

        protected override ConfigurationForm GetConfigurationForm() {
            // The base form is built first, so the Test tab is added after the inherited tabs.
            var confForm = base.GetConfigurationForm();
            confForm.AddTab("Test", GetTestTabControl(), true);
            return confForm;

        }

        public virtual WinForms.Control GetTestTabControl() {
            return new HealthTestControl(this) { Dock = WinForms.DockStyle.Fill };
        }

        public virtual int GetActualFrequency(out uint frequency) {
            frequency = 0;
            AEBusCmdData pollCmd = new AEBusCmdData((byte)CommandByte.POLL_ACT_FREQ);
            int retVal = Comm.Execute(pollCmd, true);
            // Four bytes are decoded from offset 0 only when the code is NONE; on any error the
            // frequency stays 0.
            if (retVal == (int)GeneralErrorCode.NONE) {
                frequency = BitConverter.ToUInt32(pollCmd.ReceivedData, 0);
            }
            return retVal;
        }

        public virtual int GetForwardPower(out uint power) {
            power = 0;
            AEBusCmdData pollCmd = new AEBusCmdData((byte)CommandByte.POLL_POWER_PFWD);
            int retVal = Comm.Execute(pollCmd, true);
            if (retVal == (int)GeneralErrorCode.NONE) {
                power = BitConverter.ToUInt32(pollCmd.ReceivedData, 0);
            }
            return retVal;
        }

    }
}
