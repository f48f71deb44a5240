/*
 * Runs a script of RF commands against a dual-pulsing device on a background thread, one grid row
 * per step. AutoRunThreadRun reads each row's command and numeric value, calls the device, then
 * sleeps for the step timer. The base form supplies the grid, the start-step and timer controls,
 * and the autoRunThreadFlag the loop polls to stop. When the loop ends, the stop handler is
 * marshalled back to the UI thread.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.ComponentModel;
using System.Drawing;

namespace VFP.Forms.AutoRun
{
    /// <summary>
    /// Inherits the main AutoRunForms class and extends it to define specific IAutoRunDualPulsing functionality
    /// </summary>
    public class AutoRunDualPulsingForm : AutoRunForm
    {
        private IAutoRunDualPulsing device;
        private IContainer components;

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="_device"></param>
        public AutoRunDualPulsingForm(IAutoRunDualPulsing _device) : base(_device)
        {
            InitializeComponent();
            this.device = _device;
        }

        /// <summary>
        /// Each of these command names has a matching branch in AutoRunThreadRun and an entry in
        /// CommandDescriptions.
        /// </summary>
        protected override List<string> ActionCommands { get; set; } = new List<string>()
        {
            "WT",
            "ON",
            "OFF",
            "SP",
            "SP1",
            "SP0",
            "GO"
        };

        /// <summary>
        /// Gets a defined list of command explanation and descriptions for IAutoRunDualPulsing
        /// </summary>
        protected override Dictionary<string, string> CommandDescriptions { get; set; } = new Dictionary<string, string>()
            {
                { "WT", "Wait <value * Step Timer>"},
                { "ON", "Turn RF on"},
                { "OFF", "Turn RF off"},
                { "SP", "Change setpoint for CW" },
                { "SP1", "Change setpoint for State 1" },
                { "SP0", "Change setpoint for State 0" },
                { "GO", "Go to step"}
            };



        /// <summary>
        /// Handles the AutoRun Form startup, iterates through the GridView and extracts the Command and value to execute
        /// </summary>
        protected override void AutoRunThreadRun()
        {
            Thread.CurrentThread.Name = "AutoRunThread";
            int step = (int)StartStepNumUpDown.Value;
            // The per-step delay is in milliseconds; WT and GO multiply their value by it.
            int timer = (int)StepTimerNumUpDown.Value;

            while (step < AutoRunScriptDataGridView.RowCount)
            {
                //flag to stop the Thread
                if (autoRunThreadFlag == false)
                    break;

                int tempStep = step;
                // The lambda runs later on the UI thread, after step has been incremented, so it
                // captures the copy in tempStep to highlight the correct row.
                AutoRunScriptDataGridView.BeginInvoke(new MethodInvoker(() => { AutoRunScriptDataGridView.Rows[tempStep].Selected = true; }));

                DataGridViewComboBoxCell cmd = AutoRunScriptDataGridView.Rows[step].Cells[1] as DataGridViewComboBoxCell;
                uint value = 0;
                string command = cmd.FormattedValue.ToString();
                // The casts below require this cell to hold a boxed decimal.
                object dataObject = AutoRunScriptDataGridView.Rows[step].Cells[2].Value;
                // Step advances before dispatch so that ordinary commands move on to the next row;
                // GO overwrites it.
                step++;
                
                // WT skips the trailing sleep, so value 5 with timer 200 waits exactly 1000 ms.
                if(command == "WT" && dataObject != null)
                {
                    value = (ushort)(decimal)dataObject;
                    Thread.Sleep((int)(value * timer));
                    continue;
                }
                else if (command == "ON")
                {
                    device.On();
                }
                else if (command == "OFF")
                {
                    device.Off();
                }
                else if (command == "SP" && dataObject != null)
                {
                    // With HALO the setpoint is scaled by ten and truncated, so 12.5 is sent as
                    // 125; otherwise 12.5 is sent as 12.
                    if (device.Features.HALO)
                    {
                        value = (ushort)((decimal)dataObject * 10);
                    }
                    else
                    {
                        value = (ushort)((decimal)dataObject);
                    }
                    device.SetSetpoint((ushort)value);
                }
                else if (command == "SP1" && dataObject != null)
                {
                    if (device.Features.HALO)
                    {
                        value = (ushort)((decimal)dataObject * 10);
                    }
                    else
                    {
                        value = (ushort)((decimal)dataObject);
                    }
                    // This sends the value for state 1 through the two-argument overload, using
                    // the same scaling as SP.
                    device.SetSetpoint(1, value);
                }
                else if (command == "SP0" && dataObject != null)
                {
                    if (device.Features.HALO)
                    {
                        value = (ushort)((decimal)dataObject * 10);
                    }
                    else
                    {
                        value = (ushort)((decimal)dataObject);
                    }
                    device.SetSetpoint(0, value);
                }
                else if (command == "GO" && dataObject != null)
                {
                    // GO 3 with timer 100 waits 300 ms and then resumes at zero-based row 3; a
                    // target at or past RowCount ends the loop.
                    value = (ushort)((decimal)dataObject);
                    Thread.Sleep((int)(value * timer));
                    step = (int)value;
                    continue;
                }
                // Every command except WT and GO, including one with an empty value, waits one
                // timer period.
                Thread.Sleep((int)timer);
            }
            // This runs whether the loop reached the last row or the flag was cleared.
            this.BeginInvoke(new MethodInvoker(() => { AutoRunThreadStopped(); }));
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // AutoRunDualPulsing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Name = "AutoRunDualPulsing";
            this.Text = "AutoRunDualPulsing";
            this.ResumeLayout(false);
        }
    }
}
