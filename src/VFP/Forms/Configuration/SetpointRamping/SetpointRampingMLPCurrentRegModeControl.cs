/*
 * Extends the multi-level pulsing ramp page so that the label of the second ramp-mode entry
 * follows the device's regulation mode. The constructor subscribes to the device's
 * RegulationModeChanged event and OnHandleDestroyed unsubscribes, so the device stops calling into
 * this control once its window is gone.
 */
using System;
using System.Windows.Forms;
using VFP.Forms.Common;

namespace VFP.Forms.Configuration.SetpointRamping
{
	public class SetpointRampingMLPCurrentRegModeControl : SetPointRampingMultiLevelPulsingControl
	{
        private ISetpointRampingDLPCurrentRegModeControl device;
        private System.ComponentModel.IContainer components = null;

		public SetpointRampingMLPCurrentRegModeControl(ISetpointRampingDLPCurrentRegModeControl _device)
            :base(_device)
		{
			InitializeComponent();

            device = _device;
            device.RegulationModeChanged += Device_RegulationModeChanged;
        }

        protected virtual void SetOption2()
        {
            // State 0 reads State0RegulationMode and every other state reads RegulationMode. A
            // value of 10 labels the entry in tenths of amps per second; any other value labels it
            // in watts per second.
            byte regMode = State == 0 ? device.State0RegulationMode : device.RegulationMode;

            // The event may arrive on another thread, so the update is posted to the UI thread
            // when needed.
            if (InvokeRequired)
            {
                BeginInvoke((Action)delegate
                {
                    RampModeComboBox.Items[1] = regMode == 10 ? "10ths Of A/Sec" : "W/Sec";
                });
            }
            else
            {
                RampModeComboBox.Items[1] = regMode == 10 ? "10ths Of A/Sec" : "W/Sec";
            }
        }

        protected void Device_RegulationModeChanged(object sender, EventArgs e)
        {
            SetOption2();
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);

            device.RegulationModeChanged -= Device_RegulationModeChanged;
        }

        protected override void Dispose(bool disposing)
		{
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
