/*
 * Adds a "Statistics" node to the logging tree when the device reports that feature. While it is
 * checked, the column header swaps that word for the device's statistic names, and each sample
 * appends GetLoggingStatisticsValues after the checked variables' values. Sampling can be limited
 * to times when the output is on, and logging stops once comm errors reach the set limit. Only the
 * device constructor sets device, which SetupNodes and sampling read.
 */
using AECommLibrary;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace VFP.Forms.Logging
{
    public partial class LoggingStatisticsForm : LoggingForm
    {
        private ILoggingStatistics device;
        private IContainer components;

        /// <summary>
        /// Stays null when the device lacks statistics, so every use checks for null first.
        /// </summary>
        protected TreeNode StatisticsNode { get; set; }

        public LoggingStatisticsForm() : base()
        {
            InitializeComponent();
        }

        public LoggingStatisticsForm(ILoggingStatistics _device) : base(_device)
        {
            InitializeComponent();
            device = _device;
        }

        protected override void SetupNodes()
        {
            base.SetupNodes();

            if (device.Features.Statistics)
            {
                StatisticsNode = new TreeNode("Statistics");
                // Starts checked so statistics are logged by default.
                StatisticsNode.Checked = true;
                LoggingEntriesTreeView.Nodes.Add(StatisticsNode);
            }
        }

        /// <summary>
        /// Builds one comma-separated header per checked node, with a trailing comma. A checked
        /// parent adds the name of each of its checked children.
        /// </summary>
        protected override string GetColumnHeaders()
        {
            StringBuilder sb = new StringBuilder();

            foreach (TreeNode node in LoggingEntriesTreeView.Nodes)
            {
                if (node.Nodes.Count > 0)
                {
                    foreach (var child in node.Nodes)
                    {
                        TreeNode childNode = (TreeNode)child;

                        if (childNode.Checked)
                        {
                            sb.Append(childNode.Text);
                            sb.Append(',');
                        }
                    }
                }
                else
                {
                    if (node.Checked)
                    {
                        sb.Append(node.Text);
                        sb.Append(',');
                    }
                }

                // Replace swaps every "Statistics" in the text so far: with names {"Min","Max"},
                // "Volt,Statistics," becomes "Volt,Min,Max,".
                if ((StatisticsNode != null) && (StatisticsNode.Checked))
                {
                    sb = sb.Replace("Statistics", String.Join(",", device.LoggingStatisticsVariables));
                }
            }

            return sb.ToString();
        }

        protected override void GetLoggingSample()
        {
            // With output gating, an on-to-off change queues one "OUTPUT OFF" marker and a blank
            // line, and no samples are taken while it stays off.
            if (LogWhenOutputOnCheckBox.Checked)
            {
                bool isOn = false;

                if (device.GetOutputIsOn(ref isOn) == 0)
                {
                    if (!isOn)
                    {
                        if (isOn != CurrentOutputOn)
                        {
                            this.newLines.Enqueue("OUTPUT OFF");
                            this.newLines.Enqueue("");
                            CurrentOutputOn = isOn;
                        }

                        return;
                    }
                    else
                    {
                        CurrentOutputOn = isOn;
                    }
                }
                else
                {
                    // When the output query fails, the last known state decides: skip if it was
                    // off, otherwise sample.
                    if (!CurrentOutputOn)
                    {
                        return;
                    }
                }
            }

            CommandData.Clear();
            List<string> newLineText = new List<string>();

            // Each checked variable's getter runs in the list's order and adds one field.
            foreach (Tuple<string, Func<string>> checkedVariable in CheckedVariables)
            {
                newLineText.Add(checkedVariable.Item2.Invoke());
            }

            if ((StatisticsNode != null) && (StatisticsNode.Checked))
            {
                newLineText.AddRange(device.GetLoggingStatisticsValues());
            }

            // Queues one comma-joined line per sample, without the trailing comma that the header
            // has.
            newLines.Enqueue(String.Join(",", newLineText));

            if ((decimal)device.Comm.CommErrors >= StopAfterCommErrorsNumUpDown.Value && StopAfterCommErrorsCheckBox.Checked)
            {
                if (this.InvokeRequired)
                {
                    // BeginInvoke runs StopLogging on the form's thread when sampling runs on
                    // another.
                    this.BeginInvoke(new MethodInvoker(() => { StopLogging(); }));
                }
                else
                {
                    StopLogging();
                }
            }

            // Counts only samples that got this far; samples skipped while the output is off
            // return earlier and are not counted.
            CurrentSampleNumber++;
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
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Text = "LoggingStatisticsForm";
        }     
    }
}
