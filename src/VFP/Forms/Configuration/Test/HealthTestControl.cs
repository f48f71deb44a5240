/*
 * Runs a device health test on a background worker and fills the grid with one row per step. The
 * closed-loop sweep steps the setpoint from 1000 to 3000 in steps of 100 at a fixed frequency,
 * reading frequency, DAC states, DC voltage and current, and forward power. A successful run
 * stores the DC rail DAC column and enables the open-loop sweep, which replays those values with
 * the RF bias DAC taken from EEPROM. The Start button either starts a run or cancels the running
 * one. Completion restores loop control mode 1, turns the device off, and enables saving the grid
 * as CSV.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;
using VFP.Lib;

namespace VFP.Forms.Configuration.Test
{
    public partial class HealthTestControl : UserControl
    {
        /// <summary>
        /// Set only by the constructor that takes a device; the parameterless constructor leaves it
        /// null.
        /// </summary>
        IHealthTest device;

        // Used to store values from the most recent setpoint sweep to be used for the DCRailDAC sweep.
        ushort[] lastDCRailValues;
        ushort maxRFBiasDAC;

        public HealthTestControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="_device">Connection to the device.</param>
        public HealthTestControl(IHealthTest _device)
        {
            InitializeComponent();
            this.device = _device;

            // Creates the Tests folder if needed so the save dialog opens there.
            string dir = AppConstants.DOCUMENTS_DIRECTORY + "Tests";
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            saveFileDialog1.InitialDirectory = dir;
        }

        private void TestBGWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // DoWork runs off the UI thread, so grid changes are posted with BeginInvoke; posted
            // calls run in order, so this clear runs before the rows added later.
            HealthTestDataGridView.BeginInvoke((MethodInvoker)(() => { HealthTestDataGridView.Rows.Clear(); }));

            if (this.SetpointSweepRadioButton.Checked)
            {
                RunSetpointEnumeratedTest(e);
            }
            else if (this.DCRailSweepRadioButton.Checked)
            {
                RunDCRailEnumeratedTest(e);
            }
        }

        private void RunSetpointEnumeratedTest(DoWorkEventArgs e)
        {
            byte[] dcSectionRawData = null;
            // Range(10, 21) yields 10..30, giving 21 setpoints: 1000, 1100, … 3000.
            uint[] setpoints = Enumerable.Range(10, 21).Select(i => (uint)(i * 100)).ToArray();

            device.On();
            device.SetFixedFrequency(14238);

            foreach (uint setpoint in setpoints)
            {
                uint actualFrequency, forwardPower;
                ushort rfBiasDAC = 0;
                ushort dcRailDAC = 0;

                // Cancellation is checked once per step. Returning early skips device.Off, which
                // RunWorkerCompleted still performs, and a false result keeps Save disabled.
                if (TestBGWorker.CancellationPending)
                {
                    e.Result = false;
                    return;
                }
                else
                {
                    // HALO devices take the setpoint scaled by ten; for example, 1500 is sent as
                    // 15000.
                    device.SetSetpoint((ushort)(device.Features.HALO ? setpoint * 10 : setpoint));
                    device.GetActualFrequency(out actualFrequency);
                    device.GetDACState(0, 1, ref rfBiasDAC);
                    device.GetDACState(1, 0, ref dcRailDAC);
                    device.GetForwardPower(out forwardPower);
                    device.GetSPIDCSectionADC1Data(ref dcSectionRawData);
                    // The raw signed 16-bit value at byte 0 is scaled to a 201.4 V full scale at
                    // 4095; a raw 2048 gives about 100.7 V. Current uses bytes 4–5 with a 40.8 A
                    // full scale.
                    var voltage = BitConverter.ToInt16(dcSectionRawData, 0) / 4095f * 201.4;
                    var current = BitConverter.ToInt16(dcSectionRawData, 0 + 4) / 4095f * 40.8;

                    // The values are loop-local, so each posted lambda adds its own step's values.
                    // HALO forward power is divided by ten, so 15000 shows as 1500.
                    HealthTestDataGridView.BeginInvoke((MethodInvoker)(() =>
                    {
                        HealthTestDataGridView.Rows.Add(
                            actualFrequency,
                            rfBiasDAC,
                            dcRailDAC,
                            voltage.ToString("0.##"),
                            current.ToString("0.##"),
                            device.Features.HALO ? forwardPower / 10f : forwardPower
                            );
                    }));
                }
            }

            device.Off();

            e.Result = true;
        }

        private void RunDCRailEnumeratedTest(DoWorkEventArgs e)
        {
            byte[] dcSectionRawData = null;
            // Filled by RunWorkerCompleted after a successful run, and this mode's radio button is
            // enabled only then.
            ushort[] dcRails = this.lastDCRailValues;

            device.Off();
            byte[] eepReadBuffer = new byte[0];
            this.device.GetEEPROM(0x22, 0, ref eepReadBuffer);
            // The two bytes are placed high-address first. On a little-endian machine, the value
            // is eep[0x56] * 256 + eep[0x57]; for example, 0x12 and 0x34 give 0x1234.
            ushort maxRFBiasDAC = BitConverter.ToUInt16(new byte[] { eepReadBuffer[0x57], eepReadBuffer[0x56] }, 0);

            // Loop control mode 0 is set while the output is off, and RunWorkerCompleted restores
            // mode 1.
            device.SetLoopControlMode(0);
            System.Threading.Thread.Sleep(100);
            device.On();
            device.SetFixedFrequency(14238);
            // The RF bias DAC stays fixed here, so each step below changes only the DC rail DAC.
            device.SetDACState(0, 1, maxRFBiasDAC);


            foreach (ushort dcRailDAC in dcRails)
            {
                uint actualFrequency, forwardPower;
                ushort rfBiasDAC = 0;

                if (TestBGWorker.CancellationPending)
                {
                    e.Result = false;
                    return;
                }
                else
                {
                    device.SetDACState(1, 0, dcRailDAC);
                    device.GetActualFrequency(out actualFrequency);
                    device.GetDACState(0, 1, ref rfBiasDAC);
                    device.GetForwardPower(out forwardPower);
                    device.GetSPIDCSectionADC1Data(ref dcSectionRawData);
                    var voltage = BitConverter.ToInt16(dcSectionRawData, 0) / 4095f * 201.4;
                    var current = BitConverter.ToInt16(dcSectionRawData, 0 + 4) / 4095f * 40.8;

                    HealthTestDataGridView.BeginInvoke((MethodInvoker)(() => {
                        HealthTestDataGridView.Rows.Add(
                            actualFrequency,
                            rfBiasDAC,
                            dcRailDAC,
                            voltage.ToString("0.##"),
                            current.ToString("0.##"),
                            device.Features.HALO ? forwardPower / 10f : forwardPower
                            );
                    }));
                }
            }

            e.Result = true;
        }

        private void StartTestButton_Click(object sender, EventArgs e)
        {
            if (TestBGWorker.IsBusy)
            {
                TestBGWorker.CancelAsync();
                // Start stays disabled until RunWorkerCompleted re-enables it after the worker
                // stops.
                StartTestButton.Enabled = false;
            }
            else
            {
                SaveTestButton.Enabled = false;
                TestBGWorker.RunWorkerAsync();
                StartTestButton.Text = "Stop Test";
            }
        }

        private void TestBGWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            device.SetLoopControlMode(1);
            device.Off();

            StartTestButton.Enabled = true;
            StartTestButton.Text = "Start Test";
            // Error is checked first because reading Result when the worker threw raises an
            // exception.
            SaveTestButton.Enabled = e.Error == null && (bool)e.Result;
            if (e.Error == null && (bool)e.Result)
            {
                // Cell 2 is the DC Rail DAC column. Both sweeps add a boxed ushort there, so the
                // unboxing cast matches.
                lastDCRailValues = HealthTestDataGridView.Rows.OfType<DataGridViewRow>().Select(r => (ushort)r.Cells[2].Value).ToArray();
                DCRailSweepRadioButton.Enabled = true;
            }
        }

        private void SaveTestButton_Click(object sender, EventArgs e)
        {
            if (saveFileDialog1.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            var lines = new List<string>();

            // Add header row
            lines.Add(string.Join(",", HealthTestDataGridView.Columns.OfType<DataGridViewColumn>().Select(r => r.HeaderCell.Value)));

            // Add data rows
            for (int i = 0; i < HealthTestDataGridView.RowCount; i++)
            {
                DataGridViewRow row = HealthTestDataGridView.Rows[i];
                lines.Add(string.Join(",", row.Cells.OfType<DataGridViewCell>().Select(c => c.Value)));
            }

            File.WriteAllLines(saveFileDialog1.FileName, lines);
        }
    }
}
