/*
 * Shows the device's external bias readback, and is visible only while the device's regulation
 * mode is the external bias fixed mode. The constructor subscribes to mode changes, and the
 * handler keeps Visible in step with them. UpdateControl reads the feedback only while the control
 * is visible.
 */
using System;
using System.Windows.Forms;
using VFP.Forms.Common;

namespace VFP.Forms.Main.Readout
{
    public partial class ExternalReadbackBiasControl : UserControl, ITimedUpdateControl
    {
        public int State { get; set; } = -1;

        IExternalReadbackBias device;

        public ExternalReadbackBiasControl()
        {
            InitializeComponent();
        }

        public ExternalReadbackBiasControl(IExternalReadbackBias _device)
        {
            InitializeComponent();
            device = _device;
            // Starts visible only if the device is already in the external bias fixed mode;
            // later regulation mode change events keep it in step.
            Visible = device.RegulationMode == (int)Devices.RegulationModes.VBiasExtFixed;
            device.RegulationModeChanged += Device_RegulationModeChanged;
            Disposed += (s, e) => device.RegulationModeChanged -= Device_RegulationModeChanged;
        }

        public virtual void UpdateControl()
        {
            if (!Visible)
            {
                return;
            }
            ushort vbiasExtVal = 0;
            // A nonzero return means failure, and the label then keeps its previous text.
            if (device.GetExternalFeedback(ref vbiasExtVal) != 0)
            {
                // Device communications error
                return;
            }
            // The raw reading is shown unscaled, so a reading of 512 displays as "512".
            ExternalReadbackValueLabel.Text = vbiasExtVal.ToString();
        }

        protected virtual void Device_RegulationModeChanged(object sender, EventArgs e)
        {
            // The event may arrive off the UI thread, so the visibility update is queued onto the
            // UI thread without blocking the caller.
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)(() =>
                {
                    Visible = device.RegulationMode == (int)Devices.RegulationModes.VBiasExtFixed;
                }));
                return;
            }
            Visible = device.RegulationMode == (int)Devices.RegulationModes.VBiasExtFixed;
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            // device is null after the parameterless constructor, hence the check.
            if (device != null)
            {
                device.RegulationModeChanged -= Device_RegulationModeChanged;
            }
            base.OnHandleDestroyed(e);
        }
    }
}
