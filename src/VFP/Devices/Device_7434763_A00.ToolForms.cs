/*
 * Supplies this device's tool forms. Each one is built around this device instance, with a few
 * choices made here: byte order, fixed editor values, and the tuning log variant.
 */
using System.Windows.Forms;

using VFP.Forms;
using VFP.Forms.Common;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.AutoRun;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.DataLogging;
using VFP.Forms.EEPROM;
using VFP.Forms.EasyButton;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;

namespace VFP.Devices
{
    internal partial class Device_7434763_A00 : AEDevice
    {
        protected override ElvoZo GetEEPROMForm()
        {
            // The EEPROM form is told to use big-endian byte order.
            return new EEPROMForm(this, Endian.Big);
        }

        protected override ElvoZo GetConfigFileEditorForm()
        {
            // The editor receives two fixed unsigned values, passed as given.
            return new ConfigFileEditorForm(this, 0x90080000U, 0x00020000U);
        }

        protected override ElvoZo GetTuningLogForm()
        {
            // The cast gives both branches of the conditional the common type ElvoZo. The
            // dual-pulsing log is used only when Features.DualPulsing is set.
            return Features.DualPulsing ? (ElvoZo)new TuningLogDualPulsingForm(this) : new TuningLogForm(this);
        }

        protected override ElvoZo GetSweepLogForm()
        {
            return new SweepLogForm(this);
        }

        protected override ElvoZo GetResetStatisticsForm()
        {
            return new ResetStatisticsForm(this);
        }

        protected override ElvoZo GetDataLoggingForm()
        {
            // Both logging controls are attached before the form is returned, so the caller
            // receives a fully assembled form.
            var loggingForm = new DataLoggingForm(this);
            var internalLogger = new InternalDataLoggingControl(this);
            var communicationLogger = new CommunicationDataLoggingControl(this);

            loggingForm.SetInternalLogControl(internalLogger);
            loggingForm.SetCommunicationLogControl(communicationLogger);

            return loggingForm;
        }

        protected override ElvoZo GetEasyButtonForm()
        {
            return new EasyButtonConfigFileForm(this);
        }

        protected override ElvoZo GetAutoRunForm()
        {
            // Unlike the tuning log, this form is chosen without checking Features.DualPulsing.
            return new AutoRunDualPulsingForm(this);
        }
    }
}
