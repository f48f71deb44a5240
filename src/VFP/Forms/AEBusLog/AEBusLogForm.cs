/*
 * Shows a live text log of bus commands and their replies for one device. The device's
 * CommandExecuted event pushes each command's data onto a shared queue while logging is on. A
 * background parser thread drains that queue and formats write and read lines into a shared string
 * builder. A UI timer then moves the accumulated text into the rich text box. Logging starts when
 * the form becomes visible and stops, dropping unparsed commands, when it is paused, hidden or
 * closed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using VFP.Forms.BaseControls;
using VFP.Properties;
using VFP.Forms.Common;
using AECommLibrary;

namespace VFP.Forms.AEBusLog
{
    public class AEBusLogForm : ElvoZo
    {
        private IContainer components;

        /// <summary>
        /// Line cap for the text box; once it is exceeded, LogTextBox_TextChanged trims the oldest
        /// lines.
        /// </summary>
        protected static int MaxLines = 9000;

        protected IAEBusLog device { get; set; }
        protected Thread ParserThread { get; set; } = null;
        /// <summary>
        /// Filled on the event's thread and emptied by the parser thread, both under
        /// queueLockObject.
        /// </summary>
        protected Queue<AEBusCmdData> commandQueue { get; set; } = new Queue<AEBusCmdData>();
        /// <summary>
        /// Formatted text waiting for the next timer tick; the parser thread writes it and the UI
        /// thread flushes it, both under sbLockObject.
        /// </summary>
        protected StringBuilder newLogEntries { get; set; } = new StringBuilder();
        /// <summary>
        /// The parser loop tests this flag on each pass, so clearing it ends the thread after its
        /// current entry or sleep.
        /// </summary>
        protected bool LoggingEnabled { get; set; } = false;

        protected readonly object queueLockObject = new object();
        protected readonly object sbLockObject = new object();

        protected AEButton CopyButton;
        protected AEButton ClearButton;
        protected AEButton PauseResumeButton;
        protected System.Windows.Forms.Timer LogDisplayTimer;
        private AERichTextBox LogTextBox;

        /// <summary>
        /// Also subscribes to CommObjectChanged so that commands from a replacement comm object are
        /// still logged.
        /// </summary>
        public AEBusLogForm(IAEBusLog _device)
        {
            this.device = _device;

            this.InitializeComponent();

            this.device.Comm.CommandExecuted += Device_CommandExecuted;
            this.device.CommObjectChanged += Device_CommObjectChanged;
        }

        /// <summary>
        /// A parser thread is created only when none is alive, so repeated calls never run two
        /// parsers.
        /// </summary>
        protected virtual void StartLogging()
        {
            this.LoggingEnabled = true;
            this.LogDisplayTimer.Start();

            if (this.ParserThread == null || !this.ParserThread.IsAlive)
            {
                this.ParserThread = new Thread(this.ParserThreadRun);
                this.ParserThread.Start();
            }

            this.PauseResumeButton.Text = "Pause";
        }

        /// <summary>
        /// The flag is cleared before Join so the parser loop can exit; Join may wait out a 500 ms
        /// sleep. Commands still queued are then discarded.
        /// </summary>
        protected virtual void StopLogging()
        {
            this.LoggingEnabled = false;
            
            this.LogDisplayTimer.Stop();

            if ((this.ParserThread != null) && this.ParserThread.IsAlive)
            {
                this.ParserThread.Join();
            }

            lock (this.queueLockObject)
            {
                this.commandQueue.Clear();
            }

            this.PauseResumeButton.Text = "Resume";
        }

        /// <summary>
        /// Sleeps 500 ms while the queue is empty; otherwise it dequeues one command and appends
        /// one write line and one read line.
        /// </summary>
        protected virtual void ParserThreadRun()
        {
            Thread.CurrentThread.Name = "ParserThread";

            while (LoggingEnabled)
            {
                if (this.commandQueue.Count == 0)
                {
                    Thread.Sleep(500);
                    continue;
                }

                AEBusCmdData cmdData;

                lock (this.queueLockObject)
                {
                    cmdData = this.commandQueue.Dequeue();
                }

                lock (this.sbLockObject)
                {
                    // Bytes are printed in decimal, e.g. command 5 sending {1, 2} gives "Wr: Cmd =
                    // 5, Bytes = 2, Data = 1 2".
                    newLogEntries.Append($"Wr: Cmd = ");
                    newLogEntries.Append($"{cmdData.Command}");
                    newLogEntries.Append($", Bytes = ");
                    newLogEntries.Append($"{cmdData.SendData.Length}");
                    if (cmdData.SendData.Length > 0)
                    {
                        newLogEntries.Append($", Data =");
                        foreach (byte b in cmdData.SendData)
                        {
                            newLogEntries.Append($" ");
                            newLogEntries.Append($"{b}");
                        }
                    }
                    newLogEntries.Append($"\n");

                    newLogEntries.Append($"Rd: Cmd = ");
                    newLogEntries.Append($"{cmdData.Command}");
                    newLogEntries.Append($", ");
                    // A positive CSR logs that code, a negative one logs a comm error, and zero
                    // logs the received bytes. Only the first ReceivedDataLength bytes of
                    // ReceivedData are printed.
                    if (cmdData.CSR > 0)
                    {
                        newLogEntries.Append($"CSR: ");
                        newLogEntries.Append($"{cmdData.CSR}");
                    }
                    else if (cmdData.CSR < 0)
                    {
                        newLogEntries.Append($"Comm Error");
                    }
                    else
                    {
                        newLogEntries.Append($"Bytes = ");
                        newLogEntries.Append($"{cmdData.ReceivedDataLength}");
                        if (cmdData.ReceivedDataLength > 0)
                        {
                            newLogEntries.Append($", Data =");
                            for (int i = 0; i < cmdData.ReceivedDataLength; i++)
                            {
                                newLogEntries.Append($" ");
                                newLogEntries.Append($"{cmdData.ReceivedData[i]}");
                            }
                        }
                    }
                    newLogEntries.Append($"\n");
                }
            }
        }

        /// <summary>
        /// Moving the caret to the end before scrolling keeps the newest entries in view.
        /// </summary>
        protected virtual void AppendLogText(string text)
        {
            this.LogTextBox.SuspendLayout();
            this.LogTextBox.AppendText(text);
            this.LogTextBox.SelectionStart = this.LogTextBox.TextLength;
            this.LogTextBox.ScrollToCaret();
            this.LogTextBox.ResumeLayout();
        }

        /// <summary>
        /// Only enqueues, so the event's thread is not slowed by formatting; commands arriving
        /// while paused are dropped.
        /// </summary>
        protected virtual void Device_CommandExecuted(object sender, CommandEventArgs e)
        {
            if (this.LoggingEnabled)
            {
                lock (queueLockObject)
                {
                    this.commandQueue.Enqueue(e.CommandData);
                }
            }
        }

        /// <summary>
        /// Attaches the handler to the device's new comm object.
        /// </summary>
        protected virtual void Device_CommObjectChanged(object sender, EventArgs e)
        {
            this.device.Comm.CommandExecuted += Device_CommandExecuted;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Enables double-buffered painting after the base load has run.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);

            UpdateStyles();
        }

        /// <summary>
        /// Clipboard.SetText rejects an empty string, so an empty or whitespace-only log is not
        /// copied.
        /// </summary>
        protected void CopyButton_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrWhiteSpace(this.LogTextBox.Text))
            {
                return;
            }

            Clipboard.SetText(this.LogTextBox.Text);
        }

        /// <summary>
        /// While logging, the parser is stopped and the queue emptied before the box is cleared,
        /// then logging restarts.
        /// </summary>
        protected virtual void ClearButton_Click(object sender, EventArgs e)
        {
            if (this.LoggingEnabled)
            {
                this.StopLogging();
                this.LogTextBox.Clear();
                this.StartLogging();
            }
            else
            {
                this.LogTextBox.Clear();
            }
        }

        protected virtual void PauseResumeButton_Click(object sender, EventArgs e)
        {
            if (this.LoggingEnabled)
            {
                this.StopLogging();
                // The marker is written after the parser has been joined.
                this.LogTextBox.Text += $"Pause...\n";
            }
            else
            {
                this.StartLogging();
            }
        }

        /// <summary>
        /// The log only covers the time the form is shown: hiding it stops logging and clears the
        /// text.
        /// </summary>
        protected virtual void Form_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                this.StartLogging();
            }
            else
            {
                this.StopLogging();
                this.LogTextBox.Clear();
            }
        }

        /// <summary>
        /// Hides instead of closing, so VisibleChanged stops logging and the form can be shown
        /// again.
        /// </summary>
        protected override void CloseButton_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        protected virtual void AEBusLogForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.StopLogging();
        }

        /// <summary>
        /// Removes the excess plus 500 more lines, e.g. 9010 lines skip 510 and leave 8500, so
        /// trimming does not run on every append.
        /// </summary>
        protected virtual void LogTextBox_TextChanged(object sender, EventArgs e)
        {
            if (this.LogTextBox.Lines.Length > MaxLines)
            {
                this.LogTextBox.Lines = this.LogTextBox.Lines.Skip((this.LogTextBox.Lines.Length - MaxLines + 500)).ToArray();
                this.LogTextBox.SelectionStart = this.LogTextBox.TextLength;
            }
        }

        /// <summary>
        /// The quick length check skips the lock when there is nothing to show. ToString and Clear
        /// share one lock so that no text appended between them is lost.
        /// </summary>
        protected virtual void LogDisplayTimer_Tick(object sender, EventArgs e)
        {
            if (this.newLogEntries.Length == 0)
            {
                return;
            }

            lock (this.sbLockObject)
            {
                this.AppendLogText(this.newLogEntries.ToString());
                this.newLogEntries.Clear();
            }
        }

        /// <summary>
        /// Disposing components also disposes the display timer created with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// A timer interval of 200 ms sets how often parsed text reaches the box; PauseResumeButton
        /// starts as "Resume" until logging begins.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.CopyButton = new VFP.Forms.BaseControls.AEButton();
            this.ClearButton = new VFP.Forms.BaseControls.AEButton();
            this.PauseResumeButton = new VFP.Forms.BaseControls.AEButton();
            this.LogTextBox = new VFP.Forms.BaseControls.AERichTextBox();
            this.LogDisplayTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // CopyButton
            // 
            this.CopyButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.CopyButton.Location = new System.Drawing.Point(83, 33);
            this.CopyButton.Name = "CopyButton";
            this.CopyButton.Size = new System.Drawing.Size(75, 23);
            this.CopyButton.TabIndex = 2;
            this.CopyButton.Text = "Copy";
            this.CopyButton.UseVisualStyleBackColor = false;
            this.CopyButton.Click += new System.EventHandler(this.CopyButton_Click);
            // 
            // ClearButton
            // 
            this.ClearButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.ClearButton.Location = new System.Drawing.Point(164, 33);
            this.ClearButton.Name = "ClearButton";
            this.ClearButton.Size = new System.Drawing.Size(75, 23);
            this.ClearButton.TabIndex = 3;
            this.ClearButton.Text = "Clear";
            this.ClearButton.UseVisualStyleBackColor = false;
            this.ClearButton.Click += new System.EventHandler(this.ClearButton_Click);
            // 
            // PauseResumeButton
            // 
            this.PauseResumeButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.PauseResumeButton.Location = new System.Drawing.Point(245, 33);
            this.PauseResumeButton.Name = "PauseResumeButton";
            this.PauseResumeButton.Size = new System.Drawing.Size(75, 23);
            this.PauseResumeButton.TabIndex = 4;
            this.PauseResumeButton.Text = "Resume";
            this.PauseResumeButton.UseVisualStyleBackColor = false;
            this.PauseResumeButton.Click += new System.EventHandler(this.PauseResumeButton_Click);
            // 
            // LogTextBox
            // 
            this.LogTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LogTextBox.AutoWordSelection = false;
            this.LogTextBox.BulletIndent = 0;
            this.LogTextBox.HideSelection = true;
            this.LogTextBox.Location = new System.Drawing.Point(6, 74);
            this.LogTextBox.MaxLength = 2147483647;
            this.LogTextBox.Multiline = true;
            this.LogTextBox.Name = "LogTextBox";
            this.LogTextBox.ReadOnly = false;
            this.LogTextBox.ScrollbarsVisible = true;
            this.LogTextBox.SelectedRtf = "{\\rtf1\\ansi\\ansicpg1252\\deff0\\deflang1033\\uc1 }\r\n";
            this.LogTextBox.Size = new System.Drawing.Size(391, 356);
            this.LogTextBox.TabIndex = 5;
            this.LogTextBox.WordWrap = true;
            this.LogTextBox.TextChanged += new System.EventHandler(this.LogTextBox_TextChanged);
            // 
            // LogDisplayTimer
            // 
            this.LogDisplayTimer.Interval = 200;
            this.LogDisplayTimer.Tick += new System.EventHandler(this.LogDisplayTimer_Tick);
            // 
            // AEBusLogForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(403, 436);
            this.CloseBox = true;
            this.Controls.Add(this.LogTextBox);
            this.Controls.Add(this.PauseResumeButton);
            this.Controls.Add(this.ClearButton);
            this.Controls.Add(this.CopyButton);
            this.DisabledIconImage = global::VFP.Properties.Resources.AEBusLog_Disabled;
            this.FormName = "AEBus Log";
            this.IconImage = global::VFP.Properties.Resources.AEBusLog;
            this.MinimumSize = new System.Drawing.Size(300, 400);
            this.Name = "AEBusLogForm";
            this.ShowInTaskbar = false;
            this.Text = "AEBus Log";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AEBusLogForm_FormClosing);
            this.VisibleChanged += new System.EventHandler(this.Form_VisibleChanged);
            this.Controls.SetChildIndex(this.CopyButton, 0);
            this.Controls.SetChildIndex(this.ClearButton, 0);
            this.Controls.SetChildIndex(this.PauseResumeButton, 0);
            this.Controls.SetChildIndex(this.LogTextBox, 0);
            this.ResumeLayout(false);
        }
    }
}
