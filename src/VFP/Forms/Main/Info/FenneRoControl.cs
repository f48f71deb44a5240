/*
 * Shows device statistics as text in a read-only box, gathered on a background thread from the
 * categories whose checkboxes are ticked, and lets the user save that text to a plain-text file.
 * BeginUpdate starts a worker running UpdateThreadRun unless one is still alive, and also prepares
 * a Stats folder under the documents directory as the save dialog's starting folder. CancelUpdate
 * sets a flag that the worker checks between categories. Each checkbox change starts a refresh and
 * stores its state in Settings, which ParseWorkspaceDynamicSettings restores from workspace
 * values. UpdateControl refreshes only while Auto Refresh is ticked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace VFP.Forms.Main.Info
{
	public class FenneRoControl : BaseControls.AECustomSettingsBaseUserControl, IInfoTab, Common.ITimedUpdateControl
	{
		/// <summary>
		/// Source of every statistics line; only the second constructor sets it, so it stays null
		/// when the parameterless constructor is used.
		/// </summary>
		IFenneRo device;

		IContainer components;
		SaveFileDialog SaveStatisticsFileDialog;
		BaseControls.AELabel LoadingLabel;
		
		protected BaseControls.AERichTextBox StatisticsRichTextBox;
		protected BaseControls.AEButton SaveStatisticsButton;
		protected BaseControls.AECheckBox ColdplateStatisticsCheckBox;
		protected BaseControls.AECheckBox SystemStatisticsCheckBox;
		protected BaseControls.AECheckBox FaultWarningStatisticsCheckBox;
		private Panel StatisticsParametersPanel;
		private BaseControls.AECheckBox AutoRefreshCheckBox;
		
		/// <summary>
		/// Kept so that a later BeginUpdate call can tell whether the previous run is still alive.
		/// </summary>
		protected Thread UpdateThread { get; set; }
		/// <summary>
		/// Set by CancelUpdate and read by UpdateThreadRun only after each category, so a cancel
		/// takes effect once the current device call returns.
		/// </summary>
		protected bool CancelFlag { get; set; } = false;
		
		public FenneRoControl()
		{
			InitializeComponent();
			Dock = DockStyle.Fill;
		}
		
		public FenneRoControl(IFenneRo _device)
		{
			InitializeComponent();
			this.device = _device;
			Dock = DockStyle.Fill;
		}

		public virtual void BeginUpdate()
		{
			Console.WriteLine("Starting Statistics Update Thread");

			// A run already in progress is left alone, so a setting changed after that run read
			// its checkboxes shows up only on a later refresh.
			if(UpdateThread == null || !UpdateThread.IsAlive)
			{
				// Cleared before a new worker starts so that a cancel aimed at an earlier run does
				// not stop this one.
				CancelFlag = false;
				
				UpdateThread = new Thread(UpdateThreadRun);
				// A background thread does not keep the process alive on exit.
				UpdateThread.IsBackground = true;
				UpdateThread.Start();
			}
			
			// The folder is created on each call if it is missing, so the dialog has a folder to
			// open even before any SaveDirectory setting exists.
			string saveDirectory = VFP.Lib.AppConstants.DOCUMENTS_DIRECTORY + "Stats";

			if(!Directory.Exists(saveDirectory))
			{
				Directory.CreateDirectory(saveDirectory);
			}

			SaveStatisticsFileDialog.InitialDirectory = saveDirectory;
			SaveStatisticsFileDialog.RestoreDirectory = false;
		}

		protected virtual void UpdateThreadRun()
		{
			Thread.CurrentThread.Name = "StatisticsUpdateThread";

			Console.WriteLine("Statistics Update Thread Running");

			// Each section is built as a heading, a dash rule, the device lines and a blank
			// separator.
			var statisticsStrings = new List<string>();
			
			// BeginInvoke posts the label change to the UI thread without waiting for it.
			if(InvokeRequired)
			{
				LoadingLabel.BeginInvoke((MethodInvoker)(() => LoadingLabel.Text = "Loading..."));
			}
			else
			{
				LoadingLabel.Text = "Loading...";
			}
            
			if(SystemStatisticsCheckBox.Checked)
			{
				statisticsStrings.Add("System Statistics");
                statisticsStrings.Add("------------------------------------------");
                statisticsStrings.AddRange(device.GetSystemStatisticsStrings());
                statisticsStrings.Add("");
			}

            // A cancelled run returns without touching the text box and leaves the Loading label
            // showing.
            if(CancelFlag)
            {
                Console.WriteLine("Statistics Update Thread Canceled");
                return;
            }
            
            if(ColdplateStatisticsCheckBox.Checked)
			{
				statisticsStrings.Add("Coldplate Statistics");
                statisticsStrings.Add("------------------------------------------");
                statisticsStrings.AddRange(device.GetColdplateStatisticsStrings());
                statisticsStrings.Add("");
			}

            if(CancelFlag)
            {
                Console.WriteLine("Statistics Update Thread Canceled");
                return;
            }
            
            // One checkbox controls both the fault section and the warning section.
            if(FaultWarningStatisticsCheckBox.Checked)
			{
				statisticsStrings.Add("Fault Statistics");
                statisticsStrings.Add("------------------------------------------");
				statisticsStrings.AddRange(device.GetFaultStatisticsStrings());
                statisticsStrings.Add("");
                
                statisticsStrings.Add("Warning Statistics");
                statisticsStrings.Add("------------------------------------------");
				statisticsStrings.AddRange(device.GetWarningStatisticsStrings());
                statisticsStrings.Add("");
			}

			if(CancelFlag)
            {
                Console.WriteLine("Statistics Update Thread Canceled");
                return;
            }
            
			// The whole text is replaced at once, so with every category unchecked the box is
			// emptied.
			if(InvokeRequired)
			{
				StatisticsRichTextBox.BeginInvoke((MethodInvoker)(() =>
				{
                    StatisticsRichTextBox.Lines = statisticsStrings.ToArray();
				}));
			}
			else
			{
				StatisticsRichTextBox.Lines = statisticsStrings.ToArray();
			}
			
			if(InvokeRequired)
			{
				LoadingLabel.BeginInvoke((MethodInvoker)(() => LoadingLabel.Text = ""));
			}
			else
			{
				LoadingLabel.Text = "";
			}

            Console.WriteLine("Statistics Update Thread Complete");
		}

		public virtual void CancelUpdate()
		{
			Console.WriteLine("Canceling Statistics Update Thread");

			// When no worker is alive the flag is not set; BeginUpdate clears it before each new
			// run anyway.
			if(UpdateThread != null && UpdateThread.IsAlive)
			{
				CancelFlag = true;
			}
		}
		
		public override void ParseWorkspaceDynamicSettings(VFP.Workspace.WorkspaceDynamicSettings settings)
		{
			base.ParseWorkspaceDynamicSettings(settings);

			bool tempBool = false;
			
			// Each key is applied only when present, and a value that bool.TryParse rejects, such
			// as "yes", leaves its checkbox unchanged. Changing a checkbox here raises its
			// CheckedChanged handler, which starts a refresh and writes the value back into
			// Settings.
			if(settings.ValueKeys.Contains("SaveDirectory"))
			{
				Settings.SetValue("SaveDirectory", settings.Values["SaveDirectory"]);
			}
			
			if(settings.ValueKeys.Contains("System") && bool.TryParse(settings.Values["System"], out tempBool))
			{
				SystemStatisticsCheckBox.Checked = tempBool;
			}
			
			if(settings.ValueKeys.Contains("Coldplate") && bool.TryParse(settings.Values["Coldplate"], out tempBool))
			{
				ColdplateStatisticsCheckBox.Checked = tempBool;
			}
			
			if(settings.ValueKeys.Contains("FaultWarning") && bool.TryParse(settings.Values["FaultWarning"], out tempBool))
			{
				FaultWarningStatisticsCheckBox.Checked = tempBool;
			}
		}
		
		protected virtual void SaveStatisticsButton_Click(object sender, EventArgs e)
		{
			//Prepare Save File Dialog Settings
			if(Settings.ValueKeys.Contains("SaveDirectory"))
			{
				// A stored folder overrides the Stats folder that BeginUpdate set.
				SaveStatisticsFileDialog.InitialDirectory = Settings.Values["SaveDirectory"];
			}

			//If We Pick A File To Save
			if(SaveStatisticsFileDialog.ShowDialog() == DialogResult.OK)
			{
				//Write File
				StatisticsRichTextBox.SaveFile(SaveStatisticsFileDialog.FileName, RichTextBoxStreamType.PlainText);

				//Save Dialog Defaults
				Settings.SetValue("SaveDirectory", Path.GetDirectoryName(SaveStatisticsFileDialog.FileName));
			}
		}
		
		/// <summary>
		/// Each checkbox handler refreshes first and then stores its state as "True" or "False",
		/// which ParseWorkspaceDynamicSettings reads back with bool.TryParse.
		/// </summary>
		protected virtual void SystemStatisticsCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			BeginUpdate();
			Settings.SetValue("System", SystemStatisticsCheckBox.Checked.ToString());
		}
		
		protected virtual void ColdplateStatisticsCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			BeginUpdate();
			Settings.SetValue("Coldplate", ColdplateStatisticsCheckBox.Checked.ToString());
		}
		
		protected virtual void FaultWarningStatisticsCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			BeginUpdate();
			Settings.SetValue("FaultWarning", FaultWarningStatisticsCheckBox.Checked.ToString());
		}
		
		/// <summary>
		/// BeginUpdate does not start a worker while one is alive, so repeated calls during a slow
		/// read do not pile up threads.
		/// </summary>
		public void UpdateControl()
		{
			if(AutoRefreshCheckBox.Checked)
			{
				BeginUpdate();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// All three category checkboxes start checked, so the first refresh includes every
		/// section.
		/// </summary>
		void InitializeComponent()
		{
			StatisticsRichTextBox = new BaseControls.AERichTextBox();
			SaveStatisticsButton = new BaseControls.AEButton();
			SaveStatisticsFileDialog = new SaveFileDialog();
			ColdplateStatisticsCheckBox = new BaseControls.AECheckBox();
			SystemStatisticsCheckBox = new BaseControls.AECheckBox();
			FaultWarningStatisticsCheckBox = new BaseControls.AECheckBox();
			LoadingLabel = new BaseControls.AELabel();
			StatisticsParametersPanel = new Panel();
			AutoRefreshCheckBox = new BaseControls.AECheckBox();
			StatisticsParametersPanel.SuspendLayout();
			SuspendLayout();
			//
			// StatisticsRichTextBox
			//
			StatisticsRichTextBox.AutoWordSelection = false;
			StatisticsRichTextBox.BulletIndent = 0;
			StatisticsRichTextBox.Dock = DockStyle.Fill;
			StatisticsRichTextBox.Font = new System.Drawing.Font("Courier New", 7.9F);
			StatisticsRichTextBox.HideSelection = true;
			StatisticsRichTextBox.Location = new System.Drawing.Point(0, 0);
			StatisticsRichTextBox.MaxLength = 2147483647;
			StatisticsRichTextBox.Multiline = true;
			StatisticsRichTextBox.Name = "StatisticsRichTextBox";
			StatisticsRichTextBox.ReadOnly = true;
			StatisticsRichTextBox.ScrollbarsVisible = true;
			StatisticsRichTextBox.SelectedRtf = "{\\rtf1\\ansi\\ansicpg1252\\deff0\\deflang1033\\uc1 }\r\n";
			StatisticsRichTextBox.Size = new System.Drawing.Size(350, 356);
			StatisticsRichTextBox.TabIndex = 0;
			StatisticsRichTextBox.WordWrap = false;
			//
			// SaveStatisticsButton
			//
			SaveStatisticsButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			SaveStatisticsButton.Location = new System.Drawing.Point(248, 54);
			SaveStatisticsButton.Name = "SaveStatisticsButton";
			SaveStatisticsButton.Size = new System.Drawing.Size(99, 23);
			SaveStatisticsButton.TabIndex = 1;
			SaveStatisticsButton.Text = "Save Statistics";
			SaveStatisticsButton.UseVisualStyleBackColor = false;
			SaveStatisticsButton.Click += SaveStatisticsButton_Click;
			//
			// ColdplateStatisticsCheckBox
			//
			ColdplateStatisticsCheckBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			ColdplateStatisticsCheckBox.AutoSize = true;
			ColdplateStatisticsCheckBox.Checked = true;
			ColdplateStatisticsCheckBox.CheckState = CheckState.Checked;
			ColdplateStatisticsCheckBox.Location = new System.Drawing.Point(3, 33);
			ColdplateStatisticsCheckBox.Name = "ColdplateStatisticsCheckBox";
			ColdplateStatisticsCheckBox.Size = new System.Drawing.Size(112, 17);
			ColdplateStatisticsCheckBox.TabIndex = 2;
			ColdplateStatisticsCheckBox.Text = "Coldplate Statistics";
			ColdplateStatisticsCheckBox.UseVisualStyleBackColor = true;
			ColdplateStatisticsCheckBox.CheckedChanged += ColdplateStatisticsCheckBox_CheckedChanged;
			//
			// SystemStatisticsCheckBox
			//
			SystemStatisticsCheckBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			SystemStatisticsCheckBox.AutoSize = true;
			SystemStatisticsCheckBox.Checked = true;
			SystemStatisticsCheckBox.CheckState = CheckState.Checked;
			SystemStatisticsCheckBox.Location = new System.Drawing.Point(3, 6);
			SystemStatisticsCheckBox.Name = "SystemStatisticsCheckBox";
			SystemStatisticsCheckBox.Size = new System.Drawing.Size(102, 17);
			SystemStatisticsCheckBox.TabIndex = 3;
			SystemStatisticsCheckBox.Text = "System Statistics";
			SystemStatisticsCheckBox.UseVisualStyleBackColor = true;
			SystemStatisticsCheckBox.CheckedChanged += SystemStatisticsCheckBox_CheckedChanged;
			//
			// FaultWarningStatisticsCheckBox
			//
			FaultWarningStatisticsCheckBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			FaultWarningStatisticsCheckBox.AutoSize = true;
			FaultWarningStatisticsCheckBox.Checked = true;
			FaultWarningStatisticsCheckBox.CheckState = CheckState.Checked;
			FaultWarningStatisticsCheckBox.Location = new System.Drawing.Point(3, 60);
			FaultWarningStatisticsCheckBox.Name = "FaultWarningStatisticsCheckBox";
			FaultWarningStatisticsCheckBox.Size = new System.Drawing.Size(156, 17);
			FaultWarningStatisticsCheckBox.TabIndex = 4;
			FaultWarningStatisticsCheckBox.Text = "Fault And Warning Statistics";
			FaultWarningStatisticsCheckBox.UseVisualStyleBackColor = true;
			FaultWarningStatisticsCheckBox.CheckedChanged += FaultWarningStatisticsCheckBox_CheckedChanged;
			//
			// LoadingLabel
			//
			LoadingLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			LoadingLabel.AutoSize = true;
			LoadingLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
			LoadingLabel.Location = new System.Drawing.Point(245, 6);
			LoadingLabel.Name = "LoadingLabel";
			LoadingLabel.Size = new System.Drawing.Size(0, 13);
			LoadingLabel.TabIndex = 5;
			//
			// StatisticsParametersPanel
			//
			StatisticsParametersPanel.Controls.Add(SaveStatisticsButton);
			StatisticsParametersPanel.Controls.Add(ColdplateStatisticsCheckBox);
			StatisticsParametersPanel.Controls.Add(FaultWarningStatisticsCheckBox);
			StatisticsParametersPanel.Controls.Add(LoadingLabel);
			StatisticsParametersPanel.Controls.Add(SystemStatisticsCheckBox);
			StatisticsParametersPanel.Dock = DockStyle.Bottom;
			StatisticsParametersPanel.Location = new System.Drawing.Point(0, 356);
			StatisticsParametersPanel.Name = "StatisticsParametersPanel";
			StatisticsParametersPanel.Size = new System.Drawing.Size(350, 83);
			StatisticsParametersPanel.TabIndex = 6;
			//
			// AutoRefreshCheckBox
			//
			AutoRefreshCheckBox.AutoSize = true;
			AutoRefreshCheckBox.Dock = DockStyle.Bottom;
			AutoRefreshCheckBox.Location = new System.Drawing.Point(0, 439);
			AutoRefreshCheckBox.Name = "AutoRefreshCheckBox";
			AutoRefreshCheckBox.Padding = new Padding(10, 1, 1, 1);
			AutoRefreshCheckBox.Size = new System.Drawing.Size(350, 19);
			AutoRefreshCheckBox.TabIndex = 7;
			AutoRefreshCheckBox.Text = "Auto Refresh";
			AutoRefreshCheckBox.UseVisualStyleBackColor = false;
			//
			// FenneRoControl
			//
			Controls.Add(StatisticsRichTextBox);
			Controls.Add(StatisticsParametersPanel);
			Controls.Add(AutoRefreshCheckBox);
			Name = "FenneRoControl";
			Size = new System.Drawing.Size(350, 458);
			StatisticsParametersPanel.ResumeLayout(false);
			StatisticsParametersPanel.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}
		#endregion
	}
}
