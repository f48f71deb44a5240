/*
 * Runs an ADC log capture on a device in a background worker and shows the decoded voltage and
 * current pairs in a virtual-mode grid, with export to CSV. The Start button launches the worker,
 * which arms the capture, polls until the device reports it finished, then reads numbered packets
 * and appends decoded points to DataPoints. Progress goes to the progress bar, and the completion
 * handler resets the Start button and enables Save only if the run succeeded. The worker thread
 * fills DataPoints, while the UI thread reads it from the grid's CellValueNeeded and from the save
 * handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VFP.Forms.BaseControls;
using VFP.Lib;

namespace VFP.Forms.Technical.ADCLog
{
    public class ADCLogControl : UserControl
    {
        /// <summary>
        /// Only the constructor that takes a device sets this; the parameterless constructor leaves
        /// it null.
        /// </summary>
        private IADCLog device;
        private IContainer components;
        protected AEGroupBox FastIgnitionGroupBox;
        protected AEDataGridView ChamberTestDataGridView;
        private System.ComponentModel.BackgroundWorker TestBGWorker;
        private SaveFileDialog saveFileDialog1;
        protected AEButton StartTestButton;
        protected AEButton SaveTestButton;
        private AEProgressTextBar aeProgressTextBar1;
        private DataGridViewTextBoxColumn VoltageColumn;
        private DataGridViewTextBoxColumn CurrentColumn;
        /// <summary>
        /// The grid always shows this many rows; rows past the captured data stay blank because
        /// CellValueNeeded returns early for them.
        /// </summary>
        private int maxCount = 1080;

        /// <summary>
        /// One decoded record: raw signed 16-bit values copied from the device bytes with no
        /// scaling.
        /// </summary>
        private struct TestPoint
        {
            public short Voltage { get; set; }
            public short Current { get; set; }
        }

        /// <summary>
        /// A list index is both the grid row index and the Index column of the saved CSV.
        /// </summary>
        List<TestPoint> DataPoints = new List<TestPoint>();

        public ADCLogControl()
        {
	    InitializeComponent();
        }

        public ADCLogControl(IADCLog _device)
        {
            InitializeComponent();

            device = _device;

            string DataRepositoryTestPath = AppConstants.DOCUMENTS_DIRECTORY + "Tests";
	        if (!System.IO.Directory.Exists(DataRepositoryTestPath))
	        {
	            System.IO.Directory.CreateDirectory(DataRepositoryTestPath);
	        }
            saveFileDialog1.InitialDirectory = DataRepositoryTestPath;
            // The grid is in virtual mode, so setting RowCount only creates rows; their values
            // come from CellValueNeeded.
            ChamberTestDataGridView.RowCount = maxCount;
        }

        private void TestBGWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Any nonzero return code from the device counts as failure, and a false Result keeps
            // Save disabled.
            if (device.SetADCLogCaptureActive(1) != 0)
            {
                e.Result = false;
                return;
            }

            ushort captureStatus;
            // A nonzero status means the capture is still running; cancellation is checked on each
            // 100 ms poll.
            while (true)
            {
                if (TestBGWorker.CancellationPending)
                {
                    e.Result = false;
                    return;
                }
                if (device.GetADCLogCaptureStatus(out captureStatus) != 0)
                {
                    e.Result = false;
                    return;
                }
                if (captureStatus == 0)
                {
                    break;
                }
                System.Threading.Thread.Sleep(100);
            }

            ushort packetsAvailable;
            // A run with zero packets available also ends as a failure.
            if (device.GetADCLogDataAvailable(out packetsAvailable) != 0
                || packetsAvailable == 0)
            {
                e.Result = false;
                return;
            }

            TestBGWorker.ReportProgress(0);

            ushort lastPacket = 0, currentPacket = 0;

            DataPoints.Clear();
            // The worker is not on the UI thread, so the redraw after clearing the list is posted
            // to the grid with BeginInvoke.
            ChamberTestDataGridView.BeginInvoke(new MethodInvoker(()=>{
                ChamberTestDataGridView.Invalidate();  
            }));

            // lastPacket starts at 0, so packet 0 is always read, and each read updates
            // lastPacket; if the device reports 3, packets 0 through 3 are read.
            while (currentPacket <= lastPacket)
            {
                if (TestBGWorker.CancellationPending)
                {
                    e.Result = false;
                    return;
                }

                byte[] data;
                if (device.GetADCLogData(currentPacket, out lastPacket, out data) == 0)
                {
                    // Each 4-byte record holds voltage then current, read in the machine's byte
                    // order; leftover bytes are skipped, so 10 bytes give two points.
                    for (int i = 0; i + 4 <= data.Length; i += 4)
                    {
                        TestPoint point = new TestPoint();
                        point.Voltage = BitConverter.ToInt16(data, i);
                        point.Current = BitConverter.ToInt16(data, i + 2);
                        DataPoints.Add(point);
                    }
                }
                else
                {
                    e.Result = false;
                    return;
                }

                // For packet 1 with lastPacket 4 this reports 25; when lastPacket is 0 it reports
                // 100 instead of dividing by zero.
                TestBGWorker.ReportProgress(lastPacket == 0 ? 100 : currentPacket * 100 / lastPacket);

                currentPacket++;
            }

            // The final 100 makes the progress bar show "Done".
            TestBGWorker.ReportProgress(100);
            e.Result = true;
        }

	    private void StartTestButton_Click(object sender, EventArgs e)
	    {
	        // While a run is active the button requests cancellation and stays disabled until the
	        // completion handler enables it again.
	        if (TestBGWorker.IsBusy)
	        {
	            TestBGWorker.CancelAsync();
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
            StartTestButton.Enabled = true;
            StartTestButton.Text = "Start Test";
            ChamberTestDataGridView.Invalidate();

            // Save is enabled only when the worker set Result to true.
            SaveTestButton.Enabled = (bool)e.Result;
        }

        private void SaveTestButton_Click(object sender, EventArgs e)
        {
            if (saveFileDialog1.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            List<string> lines = new List<string>();
            // The CSV header takes the grid's column header text after an Index column.
            lines.Add("Index," + String.Join(",", ChamberTestDataGridView.Columns.OfType<DataGridViewColumn>().Select(c => (c.HeaderCell.Value))));

            for(int i = 0; i < DataPoints.Count; i++)
            {
                TestPoint point = DataPoints[i];
                lines.Add(String.Format("{0}, {1}, {2}", i, point.Voltage, point.Current));
            }

            System.IO.File.WriteAllLines(saveFileDialog1.FileName, lines);
                
        }

        private void ChamberTestDataGridView_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // Skips rows that have no captured point yet, including the blank rows up to maxCount.
            if (e.RowIndex >= DataPoints.Count || e.RowIndex < 0) return;

            TestPoint point = DataPoints[e.RowIndex];

            // Column 0 shows voltage and column 1 shows current; any other column gets no value.
            switch (e.ColumnIndex)
            {
                case 0: e.Value = point.Voltage.ToString();
                    break;
                case 1: e.Value = point.Current.ToString();
                    break;
            }
        }

        private void TestBGWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            aeProgressTextBar1.Value = e.ProgressPercentage;
            aeProgressTextBar1.Text = e.ProgressPercentage == 100 ? "Done" : "";
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.TestBGWorker = new System.ComponentModel.BackgroundWorker();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.FastIgnitionGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.aeProgressTextBar1 = new VFP.Forms.BaseControls.AEProgressTextBar();
            this.SaveTestButton = new VFP.Forms.BaseControls.AEButton();
            this.ChamberTestDataGridView = new VFP.Forms.BaseControls.AEDataGridView();
            this.StartTestButton = new VFP.Forms.BaseControls.AEButton();
            this.VoltageColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CurrentColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FastIgnitionGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChamberTestDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // TestBGWorker
            // 
            this.TestBGWorker.WorkerReportsProgress = true;
            this.TestBGWorker.WorkerSupportsCancellation = true;
            this.TestBGWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.TestBGWorker_DoWork);
            this.TestBGWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.TestBGWorker_ProgressChanged);
            this.TestBGWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.TestBGWorker_RunWorkerCompleted);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "Comma Seperated Values (*.csv)|*.csv";
            // 
            // FastIgnitionGroupBox
            // 
            this.FastIgnitionGroupBox.BorderWidth = 1F;
            this.FastIgnitionGroupBox.Controls.Add(this.aeProgressTextBar1);
            this.FastIgnitionGroupBox.Controls.Add(this.SaveTestButton);
            this.FastIgnitionGroupBox.Controls.Add(this.ChamberTestDataGridView);
            this.FastIgnitionGroupBox.Controls.Add(this.StartTestButton);
            this.FastIgnitionGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FastIgnitionGroupBox.Location = new System.Drawing.Point(0, 0);
            this.FastIgnitionGroupBox.Name = "FastIgnitionGroupBox";
            this.FastIgnitionGroupBox.Size = new System.Drawing.Size(790, 520);
            this.FastIgnitionGroupBox.TabIndex = 0;
            this.FastIgnitionGroupBox.TabStop = false;
            this.FastIgnitionGroupBox.Text = "Chamber Test";
            // 
            // aeProgressTextBar1
            // 
            this.aeProgressTextBar1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.aeProgressTextBar1.Location = new System.Drawing.Point(563, 19);
            this.aeProgressTextBar1.Name = "aeProgressTextBar1";
            this.aeProgressTextBar1.Size = new System.Drawing.Size(221, 23);
            this.aeProgressTextBar1.TabIndex = 9;
            // 
            // SaveTestButton
            // 
            this.SaveTestButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.SaveTestButton.Enabled = false;
            this.SaveTestButton.Location = new System.Drawing.Point(6, 491);
            this.SaveTestButton.Name = "SaveTestButton";
            this.SaveTestButton.Size = new System.Drawing.Size(75, 23);
            this.SaveTestButton.TabIndex = 5;
            this.SaveTestButton.Text = "Save Test";
            this.SaveTestButton.UseVisualStyleBackColor = false;
            this.SaveTestButton.Click += new System.EventHandler(this.SaveTestButton_Click);
            // 
            // ChamberTestDataGridView
            // 
            this.ChamberTestDataGridView.AllowUserToAddRows = false;
            this.ChamberTestDataGridView.AllowUserToDeleteRows = false;
            this.ChamberTestDataGridView.AllowUserToResizeColumns = false;
            this.ChamberTestDataGridView.AllowUserToResizeRows = false;
            this.ChamberTestDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ChamberTestDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.ChamberTestDataGridView.BackgroundColor = System.Drawing.Color.FromArgb(225, 200, 170);
            this.ChamberTestDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ChamberTestDataGridView.ColumnHeadersHeight = 25;
            this.ChamberTestDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.ChamberTestDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.VoltageColumn,
            this.CurrentColumn});
            this.ChamberTestDataGridView.Location = new System.Drawing.Point(6, 48);
            this.ChamberTestDataGridView.Name = "ChamberTestDataGridView";
            this.ChamberTestDataGridView.ReadOnly = true;
            this.ChamberTestDataGridView.RowHeadersWidth = 15;
            this.ChamberTestDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.ChamberTestDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.ChamberTestDataGridView.Size = new System.Drawing.Size(778, 437);
            this.ChamberTestDataGridView.TabIndex = 4;
            this.ChamberTestDataGridView.VirtualMode = true;
            this.ChamberTestDataGridView.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.ChamberTestDataGridView_CellValueNeeded);
            // 
            // StartTestButton
            // 
            this.StartTestButton.Location = new System.Drawing.Point(6, 19);
            this.StartTestButton.Name = "StartTestButton";
            this.StartTestButton.Size = new System.Drawing.Size(75, 23);
            this.StartTestButton.TabIndex = 3;
            this.StartTestButton.Text = "Start Test";
            this.StartTestButton.UseVisualStyleBackColor = false;
            this.StartTestButton.Click += new System.EventHandler(this.StartTestButton_Click);
            // 
            // VoltageColumn
            // 
            this.VoltageColumn.HeaderText = "Voltage (V)";
            this.VoltageColumn.MinimumWidth = 6;
            this.VoltageColumn.Name = "VoltageColumn";
            this.VoltageColumn.ReadOnly = true;
            // 
            // CurrentColumn
            // 
            this.CurrentColumn.HeaderText = "Current (A)";
            this.CurrentColumn.MinimumWidth = 6;
            this.CurrentColumn.Name = "CurrentColumn";
            this.CurrentColumn.ReadOnly = true;
            // 
            // ADCLogControl
            // 
            this.Controls.Add(this.FastIgnitionGroupBox);
            this.Name = "ADCLogControl";
            this.Size = new System.Drawing.Size(790, 520);
            this.FastIgnitionGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ChamberTestDataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        
    }
}
