using System;
using System.Threading;
using System.Windows.Forms;
using VFP.Forms.BaseControls;

namespace VFP.Forms
{
    /// <summary>
    /// Styled progress message box.
    /// </summary>
    public class AEProgressMessageBox : ElvoZo
    {
        /// <summary>
        /// Gets or sets the maximum value for the progress bar.
        /// </summary>
        public int Maximum
        {
            get
            {
                return this.progressBar1.Maximum;
            }

            set
            {
                this.progressBar1.Maximum = value;
            }
        }

        /// <summary>
        /// Gets or sets the value for the progress bar.
        /// </summary>
        public int Value
        {
            get
            {
                return this.progressBar1.Value;
            }

            set
            {
                // Values outside 0 to Maximum - 1 are silently ignored, and that includes Maximum
                // itself. While Maximum is 0, every assignment is dropped.
                if (value >= 0 && this.progressBar1.Maximum > value)
                {
                    this.progressBar1.Value = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the message string.
        /// </summary>
        public string MessageString
        {
            get
            {
                return this.MessageLabel.Text;
            }

            set
            {
                this.MessageLabel.Text = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AEProgressMessageBox"/> class.
        /// </summary>
        public AEProgressMessageBox()
        {
            this.InitializeComponent();
            // Maximum starts at 0 so the cycling loop leaves the bar alone until a caller sets a
            // positive Maximum.
            this.Maximum = 0;
            this.StartPosition = FormStartPosition.CenterParent;
        }

        private Thread progressUpdateThread;
        private bool closingFlag;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Progress bar.
        /// </summary>
        protected AEProgressBar progressBar1;

        /// <summary>
        /// Label to display message.
        /// </summary>
        protected AELabel MessageLabel;

        /// <summary>
        /// Progress update thread runner.
        /// </summary>
        protected virtual void ProgressUpdateThreadRun()
        {
            Thread.CurrentThread.Name = "ProgressUpdateThread";
            // The flag is checked once per pass, so closing waits for at most one pass of the
            // loop.
            while (!this.closingFlag)
            {
                // This guard avoids a modulo by zero while Maximum is 0.
                if (this.progressBar1.Maximum > 0)
                {
                    // The value steps by one and wraps to 0 at Maximum. For example, with Maximum
                    // 100, a value of 99 becomes 0. The bar then cycles about every 100 passes,
                    // which is at least half a second given the 5 ms sleep.
                    this.progressBar1.Value = (this.progressBar1.Value + 1) % this.progressBar1.Maximum;
                }

                Application.DoEvents();
                // The sleep sets the pace of the animation and keeps the loop from spinning flat
                // out.
                Thread.Sleep(5);
            }
        }

        /// <summary>
        /// Event handler for OnLoad event.
        /// </summary>
        /// <param name="sender">Object that sent method call.</param>
        /// <param name="e">Contains event data.</param>
        protected virtual void AEProgressMessageBox_Load(object sender, EventArgs e)
        {
            // The flag is reset on every load so a box that is shown again starts a fresh loop.
            this.closingFlag = false;
            // The loop runs on a separate foreground thread, so it has to be stopped through
            // closingFlag.
            this.progressUpdateThread = new Thread(this.ProgressUpdateThreadRun);
            this.progressUpdateThread.Start();
        }

        /// <summary>
        /// Event handler for OnFormClosing event.
        /// </summary>
        /// <param name="sender">Object that sent method call.</param>
        /// <param name="e">Contains event data.</param>
        protected virtual void AEProgressMessageBox_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.closingFlag = true;
            // Closing blocks here until the loop notices the flag and returns, so the thread has
            // finished before the form goes away.
            this.progressUpdateThread.Join();
        }

        /// <summary>
        /// Dispose of the form.
        /// </summary>
        /// <param name="disposing">true if disposing managed resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify the contents of this method.
        /// </summary>
        private void InitializeComponent()
        {
            this.progressBar1 = new VFP.Forms.BaseControls.AEProgressBar();
            this.MessageLabel = new VFP.Forms.BaseControls.AELabel();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(23, 57);
            this.progressBar1.Margin = new System.Windows.Forms.Padding(20, 3, 20, 3);
            this.progressBar1.MarqueeAnimationSpeed = 0;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(238, 16);
            this.progressBar1.TabIndex = 1;
            // 
            // MessageLabel
            // 
            this.MessageLabel.AutoSize = true;
            this.MessageLabel.Location = new System.Drawing.Point(20, 32);
            this.MessageLabel.Name = "MessageLabel";
            this.MessageLabel.Size = new System.Drawing.Size(0, 13);
            this.MessageLabel.TabIndex = 2;
            // 
            // AEProgressMessageBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(284, 89);
            this.CloseBox = true;
            this.Controls.Add(this.MessageLabel);
            this.Controls.Add(this.progressBar1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AEProgressMessageBox";
            this.Resizable = false;
            this.ShowInTaskbar = false;
            this.Text = "";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AEProgressMessageBox_FormClosing);
            this.Load += new System.EventHandler(this.AEProgressMessageBox_Load);
            this.Controls.SetChildIndex(this.progressBar1, 0);
            this.Controls.SetChildIndex(this.MessageLabel, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
