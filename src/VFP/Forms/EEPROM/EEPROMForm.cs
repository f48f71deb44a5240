/*
 * The form lists the .tab files in a chosen folder and parses the selected one into a single
 * shared TabFile. It shows that file as text, can read the matching EEPROM block from the device
 * into it, and can write either the whole data image or one entry back. Typing in or browsing to a
 * folder fills the list, and picking a file fills the entry combo and enables reading and sending.
 * A read enables single-value edits, whose combo index maps one-to-one onto TabFile.Entries.
 * Search and print both run over the rich text box, with SearchStartIndex and CurrentPrintLine
 * carrying the position from one call to the next.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using VFP.Lib;
using VFP.Workspace;

namespace VFP.Forms.EEPROM
{
	public class EEPROMForm : DeviceBaseForm
	{
		/// <summary>
		/// Holds a full path for the list box. ToString supplies the file name shown in the list,
		/// while FilePath keeps the full path that ParseTabFile needs.
		/// </summary>
		protected class TabFileListItem
		{
			private string filePath;
			public string FilePath
			{
				get
				{
					return filePath;
				}
				set
				{
					filePath = value;
				}
			}

			public TabFileListItem(string _filePath)
			{
				filePath = _filePath;
			}

			public override string ToString()
			{
				return Path.GetFileName(filePath);
			}
		}

		/// <summary>
		/// One instance shared by every handler. Each list selection calls ParseTabFile on this
		/// same object, and reads and writes use its ModuleID, BlockOffset and signature settings.
		/// </summary>
		protected TabFile TabFile
		{
			get;
			set;
		} = new TabFile();

		/// <summary>
		/// Static, so it is shared by all instances. It sets both the line spacing and the drawing
		/// font when printing.
		/// </summary>
		protected static Font PrintFont = new Font("Arial", 9f);

		/// <summary>
		/// Index into TabFileRichTextBox.Lines of the next line to print.
		/// </summary>
		protected int CurrentPrintLine
		{
			get;
			set;
		}

		/// <summary>
		/// Character offset in the rich text box where the next search starts. It is reset to 0
		/// when a file is selected, the text changes or the search text changes.
		/// </summary>
		protected int SearchStartIndex
		{
			get;
			set;
		}

		/// <summary>
		/// Used for reads, writes and reset. At write time it is also tested for
		/// IEEPROMDigitalSignature.
		/// </summary>
		private IEEPROM device;

		private IContainer components;
		private FolderBrowserDialog TabFileFolderBrowserDialog;
		private VFP.Forms.BaseControls.AEGroupBox ChangeValueGroupBox;
		private SaveFileDialog SaveTabFileDialog;
		private PrintDialog PrintTabFileDialog;
		private PrintDocument PrintTabFileDocument;
		protected VFP.Forms.BaseControls.AEButton SaveButton;
		protected VFP.Forms.BaseControls.AEButton PrintButton;
		protected SplitContainer EEPROMSplitContainer;
		protected VFP.Forms.BaseControls.AEButton ResetButton;
		protected VFP.Forms.BaseControls.AEButton BrowseButton;
		protected VFP.Forms.BaseControls.AETextBox SearchTextBox;
		protected VFP.Forms.BaseControls.AEButton SearchButton;
		protected VFP.Forms.BaseControls.AEButton SendTabFileButton;
		protected VFP.Forms.BaseControls.AEButton ReadEEPROMButton;
		protected VFP.Forms.BaseControls.AELabel TabFileNameLabel;
		protected VFP.Forms.BaseControls.AELabel EEPROMStatusLabel;
		protected VFP.Forms.BaseControls.AEComboBox TabFileEntryComboBox;
		protected VFP.Forms.BaseControls.AETextBox ValueTextBox;
		protected VFP.Forms.BaseControls.AEButton SendNewValueButton;
		protected VFP.Forms.BaseControls.AECheckBox WriteCalibratedValuesCheckBox;
		protected VFP.Forms.BaseControls.AEListBox TabFileListBox;
		protected VFP.Forms.BaseControls.AEGroupBox TabFileListGroupBox;
		protected VFP.Forms.BaseControls.AEGroupBox TabFileTextGroupBox;
		private VFP.Forms.BaseControls.AERichTextBox TabFileRichTextBox;
		private VFP.Forms.BaseControls.AETextBox FolderTextBox;

		/// <summary>
		/// The endian setting is stored on TabFile before any file is parsed, so every later parse
		/// uses it. The EEPROM folder under the documents directory is created if it is missing, so
		/// the save dialog can open there.
		/// </summary>
		public EEPROMForm(IEEPROM _device, Endian _endian = Endian.Big)
		{
			InitializeComponent();
			device = _device;
			TabFile.Endian = _endian;
			string text = AppConstants.DOCUMENTS_DIRECTORY + "EEPROM";
			if (!Directory.Exists(text))
			{
				Directory.CreateDirectory(text);
			}
			SaveTabFileDialog.InitialDirectory = text;
		}

		/// <summary>
		/// Only top-level .tab files are listed. Any exception from the listing, such as a missing
		/// or unreadable folder, returns early and leaves the current list and saved folder
		/// unchanged.
		/// </summary>
		protected virtual void DisplayTabFiles(string folderPath)
		{
			string[] array;
			try
			{
				array = Directory.GetFiles(folderPath, "*.tab", SearchOption.TopDirectoryOnly);
			}
			catch
			{
				return;
			}
			// The folder is saved only after a successful listing.
			Settings.SetValue("Folder", folderPath, -1);
			// Files are sorted ordinally by full path. Since all share one folder, this orders
			// them by file name.
			Array.Sort(array);
			TabFileListBox.Items.Clear();
			string[] array2 = array;
			foreach (string filePath in array2)
			{
				TabFileListItem value = new TabFileListItem(filePath);
				TabFileListBox.Items.Add(value);
			}
		}

		/// <summary>
		/// Restores the tab folder, and copies SaveFolder into the form's Settings so that
		/// SaveButton_Click uses it as the dialog's starting folder.
		/// </summary>
		public override void ParseWorkspaceDynamicSettings(WorkspaceDynamicSettings settings)
		{
			base.ParseWorkspaceDynamicSettings(settings);
			if (settings.ValueKeys.Contains("Folder"))
			{
				string text = settings.Values["Folder"];
				// Setting FolderTextBox.Text raises TextChanged, which lists the folder's tab
				// files if it exists.
				TabFileFolderBrowserDialog.SelectedPath = text;
				FolderTextBox.Text = text;
			}
			if (settings.ValueKeys.Contains("SaveFolder"))
			{
				Settings.SetValue("SaveFolder", settings.Values["SaveFolder"], -1);
			}
		}

		/// <summary>
		/// Rebuilds the whole display from TabFile's entries and data. It is called after a parse
		/// and after a read, so the text shows whichever data TabFile holds at that moment.
		/// </summary>
		protected virtual void RefreshTabFileText()
		{
			List<string> lines = TabFile.ConstructTabFileText();
			TabFileRichTextBox.Lines = lines.ToArray();
		}

		protected virtual void TabFileListBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// SelectedIndex is -1 when the list has just been cleared or nothing is picked.
			if (TabFileListBox.SelectedIndex < 0)
			{
				return;
			}
			TabFileRichTextBox.Clear();
			// A nonzero return from ParseTabFile means failure. The text box was already cleared,
			// and the labels and combo keep the previous file's contents.
			if (TabFile.ParseTabFile(((TabFileListItem)TabFileListBox.SelectedItem).FilePath) != 0)
			{
				AEMessageBox.Show("Failed to parse tab file.", MessageButtons.OK);
				return;
			}
			TabFileNameLabel.Text = TabFile.FileName;
			RefreshTabFileText();
			EEPROMStatusLabel.Text = "";
			TabFileEntryComboBox.Items.Clear();
			foreach (TabFileEntry entry in TabFile.Entries)
			{
				// For example, an entry named Gain at address 10 with type System.Int16 shows as
				// "Gain [0x0A, Int16]". X2 pads to at least two hex digits, and wider addresses
				// print in full.
				TabFileEntryComboBox.Items.Add($"{entry.Name} [0x{entry.Address:X2}, {entry.ValueType.ToString().Replace("System.", "")}]");
			}
			SearchStartIndex = 0;
			// Value editing stays off until a read succeeds or SetControlsEnabled(true) turns the
			// group on.
			ChangeValueGroupBox.Enabled = false;
			SendTabFileButton.Enabled = true;
			ReadEEPROMButton.Enabled = true;
		}

		/// <summary>
		/// Setting the text box raises its TextChanged, which does the listing, so no direct
		/// DisplayTabFiles call is needed here.
		/// </summary>
		protected virtual void BrowseButton_Click(object sender, EventArgs e)
		{
			if (TabFileFolderBrowserDialog.ShowDialog() == DialogResult.OK)
			{
				FolderTextBox.Text = TabFileFolderBrowserDialog.SelectedPath;
			}
		}

		protected virtual void ReadEEPROMButton_Click(object sender, EventArgs e)
		{
			byte[] eepromData = new byte[0];
			// The read happens into an empty buffer that GetEEPROM replaces through ref. A nonzero
			// return means a bus error, and the displayed data is left unchanged.
			if (device.GetEEPROM(TabFile.ModuleID, TabFile.BlockOffset, ref eepromData) != 0)
			{
				EEPROMStatusLabel.Text = "AEBus Error - Can't read from EEPROM";
				return;
			}
			// The bytes go to TabFile before the refresh, so the rebuilt text shows the device's
			// values.
			TabFile.SetEEPROMData(eepromData);
			RefreshTabFileText();
			EEPROMStatusLabel.Text = "Read EEPROM OK";
			ChangeValueGroupBox.Enabled = true;
			// After a read, the whole-file send stays disabled until a file is selected again.
			// Single-value writes are enabled instead.
			SendTabFileButton.Enabled = false;
			if (TabFileEntryComboBox.Items.Count > 0)
			{
				// Selecting index 0 raises the combo's SelectedIndexChanged, which loads the first
				// entry's value into ValueTextBox and enables its send button.
				TabFileEntryComboBox.SelectedIndex = 0;
			}
		}

		protected virtual void TabFileEntryComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			int selectedIndex = TabFileEntryComboBox.SelectedIndex;
			if (selectedIndex >= 0)
			{
				// The combo items are built in the same order as TabFile.Entries, so the combo
				// index is also the entry index.
				ValueTextBox.Text = TabFile.Entries[selectedIndex].ValueString;
				SendNewValueButton.Enabled = true;
			}
			else
			{
				// An index of -1 occurs when the combo has no selection, for example after its
				// items are cleared.
				ValueTextBox.Text = "";
				SendNewValueButton.Enabled = false;
			}
		}

		/// <summary>
		/// Marks the text red and disables sending when it is invalid. For example, "40000" for an
		/// Int16 entry fails the converter and turns red.
		/// </summary>
		protected virtual void ValueTextBox_TextChanged(object sender, EventArgs e)
		{
			int selectedIndex = TabFileEntryComboBox.SelectedIndex;
			if (selectedIndex < 0)
			{
				return;
			}
			// This only checks that the text converts to the entry's type. The value is stored
			// only on send.
			TypeConverter converter = TypeDescriptor.GetConverter(TabFile.Entries[selectedIndex].ValueType);
			try
			{
				converter.ConvertFromString(ValueTextBox.Text);
				ValueTextBox.ForeColor = Color.Black;
				SendNewValueButton.Enabled = true;
				if (TabFile.Entries[selectedIndex].ValueType == typeof(string))
				{
					string text = ValueTextBox.Text;
					// Surrounding quotes are removed before the length check, so they do not count
					// against ByteSize. The check compares characters to ByteSize.
					if (text.StartsWith("\"") && text.EndsWith("\""))
					{
						text = text.Substring(1, text.Length - 2);
					}
					// For example, with a ByteSize of 8, "ABCDEFGH" (or the same text in quotes)
					// passes, while "ABCDEFGHI" at 9 characters turns red.
					if (text.Length > TabFile.Entries[selectedIndex].ByteSize)
					{
						ValueTextBox.ForeColor = Color.Red;
						SendNewValueButton.Enabled = false;
					}
				}
			}
			catch
			{
				ValueTextBox.ForeColor = Color.Red;
				SendNewValueButton.Enabled = false;
			}
		}

		/// <summary>
		/// Declining either prompt returns before the calibrated-values box is cleared, so it keeps
		/// its state. GetDataArray supplies the full data image for the block.
		/// </summary>
		protected virtual void SendTabFileButton_Click(object sender, EventArgs e)
		{
			if (AEMessageBox.Show("Are you sure you want to write entire tab file?", MessageButtons.YesNo) == DialogResult.No)
			{
				return;
			}
			if (WriteCalibratedValuesCheckBox.Checked && AEMessageBox.Show("Calibrated values may be overwritten.", MessageButtons.OKCancel) != DialogResult.OK)
			{
				return;
			}
			int num = 0;
			// A signed write is used only when the tab file asks for one and the device supports
			// it. Otherwise the plain write is used, even if a signature is required. Offset 0
			// writes the whole data array from the start of the block.
			num = ((TabFile.DigitalSignatureRequired && device is IEEPROMDigitalSignature) ? (device as IEEPROMDigitalSignature).WriteEEPROM(TabFile.ModuleID, TabFile.BlockOffset, 0, WriteCalibratedValuesCheckBox.Checked, TabFile.DigitalSignatureAddress, TabFile.GetDataArray()) : device.WriteEEPROM(TabFile.ModuleID, TabFile.BlockOffset, 0, WriteCalibratedValuesCheckBox.Checked, TabFile.GetDataArray()));
			// 0 is success and 4 is a module ID out of range. Every other code is shown as a
			// generic write error.
			switch (num)
			{
			case 0:
				EEPROMStatusLabel.Text = "Written to EEPROM. Reset unit for changes to take effect.";
				break;
			case 4:
				EEPROMStatusLabel.Text = "Module ID out of range.";
				break;
			default:
				EEPROMStatusLabel.Text = "EEPROM write error";
				break;
			}
			// The calibrated-values box is cleared after every write attempt, so each overwrite of
			// calibration needs a fresh tick and confirmation.
			WriteCalibratedValuesCheckBox.Checked = false;
		}

		/// <summary>
		/// The device's return value is not checked here. Only the status label is cleared.
		/// </summary>
		protected virtual void ResetButton_Click(object sender, EventArgs e)
		{
			device.Reset();
			EEPROMStatusLabel.Text = "";
		}

		protected virtual void SaveButton_Click(object sender, EventArgs e)
		{
			// A saved folder overrides the documents default set in the constructor.
			if (Settings.ValueKeys.Contains("SaveFolder"))
			{
				SaveTabFileDialog.InitialDirectory = Settings.Values["SaveFolder"];
			}
			// The dialog proposes the parsed file's name, in the folder chosen above.
			SaveTabFileDialog.FileName = TabFile.FileName;
			if (SaveTabFileDialog.ShowDialog() == DialogResult.OK)
			{
				// The text box lines are written as shown, including any values read from the
				// device, not the original file.
				File.WriteAllLines(SaveTabFileDialog.FileName, TabFileRichTextBox.Lines);
				// The folder of the chosen file is remembered, so the next save opens there.
				Settings.SetValue("SaveFolder", Path.GetDirectoryName(SaveTabFileDialog.FileName), -1);
			}
		}

		protected virtual void PrintButton_Click(object sender, EventArgs e)
		{
			if (PrintTabFileDialog.ShowDialog() == DialogResult.OK)
			{
				// PrintPage continues from CurrentPrintLine, so it must be zeroed here before
				// Print starts the job.
				CurrentPrintLine = 0;
				PrintTabFileDocument.Print();
			}
		}

		protected virtual void PrintTabFileDocument_PrintPage(object sender, PrintPageEventArgs e)
		{
			// How many lines fit inside the margins at this font height. For example, a 1000-unit
			// margin height and a 14.5-unit line give about 68.97 lines.
			float val = (float)e.MarginBounds.Height / PrintFont.GetHeight(e.Graphics);
			int num;
			int num2 = 0;
			do
			{
				// Each row's y position is the margin top plus the whole-number line height times
				// the row. For example, a 14.5-unit height is cut to 14, so row 3 sits at Top +
				// 42.
				num = e.MarginBounds.Top + (int)PrintFont.GetHeight(e.Graphics) * num2;
				// CurrentPrintLine carries across PrintPage calls, so each page starts where the
				// last one stopped. It must be reset before each Print, as PrintButton_Click does.
				// The body runs once before the loop test, so an empty Lines array would be
				// indexed at 0. PrintButton is enabled only while the text is not blank.
				e.Graphics.DrawString(TabFileRichTextBox.Lines[CurrentPrintLine], PrintFont, Brushes.Black, 35f, num);
				num2++;
				CurrentPrintLine++;
				// The page breaks once the count passes that fit, so a page holds floor(fit)+1
				// lines. In the example above that is 69 lines. HasMorePages is set only on a
				// break; on the last page it stays at its default, which ends the job.
				if ((float)num2 > val)
				{
					e.HasMorePages = CurrentPrintLine != TabFileRichTextBox.Lines.Length;
					break;
				}
			}
			while (CurrentPrintLine < TabFileRichTextBox.Lines.Length);
		}

		/// <summary>
		/// Writes the selected entry alone. It uses the same confirmations, signature choice and
		/// status codes as the whole-file send.
		/// </summary>
		protected virtual void SendNewValueButton_Click(object sender, EventArgs e)
		{
			if (TabFileEntryComboBox.SelectedIndex < 0)
			{
				return;
			}
			if (WriteCalibratedValuesCheckBox.Checked && AEMessageBox.Show("Calibrated values may be overwritten.", MessageButtons.OKCancel) != DialogResult.OK)
			{
				return;
			}
			TabFileEntry tabFileEntry = TabFile.Entries[TabFileEntryComboBox.SelectedIndex];
			// If SetValue rejects the text, nothing is written, but the calibrated box is still
			// cleared below.
			if (tabFileEntry.SetValue(ValueTextBox.Text))
			{
				int num = 0;
				// The same write as the whole-file send, but only this entry's bytes at its own
				// address.
				num = ((TabFile.DigitalSignatureRequired && device is IEEPROMDigitalSignature) ? (device as IEEPROMDigitalSignature).WriteEEPROM(TabFile.ModuleID, TabFile.BlockOffset, tabFileEntry.Address, WriteCalibratedValuesCheckBox.Checked, TabFile.DigitalSignatureAddress, tabFileEntry.ValueBytes) : device.WriteEEPROM(TabFile.ModuleID, TabFile.BlockOffset, tabFileEntry.Address, WriteCalibratedValuesCheckBox.Checked, tabFileEntry.ValueBytes));
				switch (num)
				{
				case 0:
					EEPROMStatusLabel.Text = "Written to EEPROM. Reset unit for changes to take effect.";
					break;
				case 4:
					EEPROMStatusLabel.Text = "Module ID out of range.";
					break;
				default:
					EEPROMStatusLabel.Text = "EEPROM write error";
					break;
				}
			}
			WriteCalibratedValuesCheckBox.Checked = false;
		}

		protected virtual void TabFileTextBox_TextChanged(object sender, EventArgs e)
		{
			// The search position is reset because offsets from the old text are no longer valid.
			SearchStartIndex = 0;
			// Printing is allowed only when the text contains something other than whitespace.
			if (string.IsNullOrWhiteSpace(TabFileRichTextBox.Text))
			{
				PrintButton.Enabled = false;
			}
			else
			{
				PrintButton.Enabled = true;
			}
		}

		protected virtual void SearchTextBox_TextChanged(object sender, EventArgs e)
		{
			// Each change of the search text restarts the search from the top of the text.
			SearchStartIndex = 0;
			SearchTabFile();
		}

		/// <summary>
		/// Searching for "ab" in "abab" finds 0 first, then 2 starting from 1. From 3 it misses, so
		/// it wraps to 0 and selects 0 again. An empty search text matches at the start offset
		/// itself, giving a zero-length selection.
		/// </summary>
		protected virtual void SearchTabFile()
		{
			// The search is case-insensitive and starts one past the last hit, so repeated
			// searches step through every match.
			int num = TabFileRichTextBox.Text.IndexOf(SearchTextBox.Text, SearchStartIndex, StringComparison.InvariantCultureIgnoreCase);
			if (num < 0)
			{
				// With no match after a nonzero start, the search wraps to the top once. A second
				// miss from 0 only clears the selection, so the recursion stops there.
				if (SearchStartIndex != 0)
				{
					SearchStartIndex = 0;
					SearchTabFile();
				}
				else
				{
					TabFileRichTextBox.SelectionLength = 0;
				}
			}
			else
			{
				TabFileRichTextBox.Select(num, SearchTextBox.Text.Length);
				// Starting the next search at num + 1, not at num plus the match length, lets
				// matches overlap.
				SearchStartIndex = num + 1;
				TabFileRichTextBox.ScrollToCaret();
			}
		}

		protected virtual void SearchButton_Click(object sender, EventArgs e)
		{
			// Continues from SearchStartIndex, so each click moves to the next match.
			SearchTabFile();
		}

		protected virtual void SearchTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			// Return acts like the Search button and continues from the last match.
			if (e.KeyCode == Keys.Return)
			{
				SearchTabFile();
				// The Return key is suppressed so it does not also trigger a default-button click
				// or a beep.
				e.Handled = true;
				e.SuppressKeyPress = true;
			}
		}

		/// <summary>
		/// Passing true also enables the Change Value group, whether or not a read has happened.
		/// </summary>
		public override void SetControlsEnabled(bool enabled)
		{
			base.SetControlsEnabled(enabled);
			TabFileListGroupBox.Enabled = enabled;
			ChangeValueGroupBox.Enabled = enabled;
			TabFileTextGroupBox.Enabled = enabled;
			ResetButton.Enabled = enabled;
		}

		private void FolderTextBox_TextChanged(object sender, EventArgs e)
		{
			// This runs on every keystroke. A path that does not exist turns the text red and
			// keeps the current list and saved folder.
			if (Directory.Exists(FolderTextBox.Text))
			{
				FolderTextBox.ForeColor = Color.Black;
				DisplayTabFiles(FolderTextBox.Text);
			}
			else
			{
				FolderTextBox.ForeColor = Color.Red;
			}
		}

		protected override void Dispose(bool disposing)
		{
			// Releases the designer-created components before the base form disposes itself.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds and wires the controls. Print, Read EEPROM, Send Tab File, Send New Value and the
		/// Change Value group all start disabled until the handlers above enable them. The print
		/// dialog is linked to PrintTabFileDocument, so the printer settings chosen there are used
		/// when PrintButton_Click calls Print.
		/// </summary>
		private void InitializeComponent()
		{
			SaveButton = new VFP.Forms.BaseControls.AEButton();
			PrintButton = new VFP.Forms.BaseControls.AEButton();
			EEPROMSplitContainer = new System.Windows.Forms.SplitContainer();
			TabFileListGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
			FolderTextBox = new VFP.Forms.BaseControls.AETextBox();
			BrowseButton = new VFP.Forms.BaseControls.AEButton();
			TabFileListBox = new VFP.Forms.BaseControls.AEListBox();
			TabFileTextGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
			TabFileRichTextBox = new VFP.Forms.BaseControls.AERichTextBox();
			SearchButton = new VFP.Forms.BaseControls.AEButton();
			EEPROMStatusLabel = new VFP.Forms.BaseControls.AELabel();
			SearchTextBox = new VFP.Forms.BaseControls.AETextBox();
			WriteCalibratedValuesCheckBox = new VFP.Forms.BaseControls.AECheckBox();
			TabFileNameLabel = new VFP.Forms.BaseControls.AELabel();
			ReadEEPROMButton = new VFP.Forms.BaseControls.AEButton();
			SendTabFileButton = new VFP.Forms.BaseControls.AEButton();
			ChangeValueGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
			TabFileEntryComboBox = new VFP.Forms.BaseControls.AEComboBox();
			ValueTextBox = new VFP.Forms.BaseControls.AETextBox();
			SendNewValueButton = new VFP.Forms.BaseControls.AEButton();
			ResetButton = new VFP.Forms.BaseControls.AEButton();
			TabFileFolderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			SaveTabFileDialog = new System.Windows.Forms.SaveFileDialog();
			PrintTabFileDialog = new System.Windows.Forms.PrintDialog();
			PrintTabFileDocument = new System.Drawing.Printing.PrintDocument();
			((System.ComponentModel.ISupportInitialize)EEPROMSplitContainer).BeginInit();
			EEPROMSplitContainer.Panel1.SuspendLayout();
			EEPROMSplitContainer.Panel2.SuspendLayout();
			EEPROMSplitContainer.SuspendLayout();
			TabFileListGroupBox.SuspendLayout();
			TabFileTextGroupBox.SuspendLayout();
			ChangeValueGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// SimpleMonitorUserControl
			// 
			SimpleMonitorUserControl.Location = new System.Drawing.Point(7, 581);
			SimpleMonitorUserControl.Margin = new System.Windows.Forms.Padding(5);
			SimpleMonitorUserControl.Size = new System.Drawing.Size(1003, 30);
			// 
			// SaveButton
			// 
			SaveButton.Location = new System.Drawing.Point(8, 7);
			SaveButton.Margin = new System.Windows.Forms.Padding(1);
			SaveButton.Name = "SaveButton";
			SaveButton.Size = new System.Drawing.Size(72, 28);
			SaveButton.TabIndex = 2;
			SaveButton.Text = "Save";
			SaveButton.UseVisualStyleBackColor = false;
			SaveButton.Click += new System.EventHandler(SaveButton_Click);
			// 
			// PrintButton
			// 
			PrintButton.Enabled = false;
			PrintButton.Location = new System.Drawing.Point(83, 7);
			PrintButton.Margin = new System.Windows.Forms.Padding(1);
			PrintButton.Name = "PrintButton";
			PrintButton.Size = new System.Drawing.Size(72, 28);
			PrintButton.TabIndex = 3;
			PrintButton.Text = "Print";
			PrintButton.UseVisualStyleBackColor = false;
			PrintButton.Click += new System.EventHandler(PrintButton_Click);
			// 
			// EEPROMSplitContainer
			// 
			EEPROMSplitContainer.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) |
			                               (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			EEPROMSplitContainer.Location = new System.Drawing.Point(8, 32);
			EEPROMSplitContainer.Margin = new System.Windows.Forms.Padding(4);
			EEPROMSplitContainer.Name = "EEPROMSplitContainer";
			// 
			// EEPROMSplitContainer.Panel1
			// 
			EEPROMSplitContainer.Panel1.Controls.Add(TabFileListGroupBox);
			EEPROMSplitContainer.Panel1MinSize = 125;
			// 
			// EEPROMSplitContainer.Panel2
			// 
			EEPROMSplitContainer.Panel2.Controls.Add(TabFileTextGroupBox);
			EEPROMSplitContainer.Panel2.Controls.Add(ChangeValueGroupBox);
			EEPROMSplitContainer.Panel2MinSize = 400;
			EEPROMSplitContainer.Size = new System.Drawing.Size(1001, 508);
			EEPROMSplitContainer.SplitterDistance = 218;
			EEPROMSplitContainer.SplitterWidth = 5;
			EEPROMSplitContainer.TabIndex = 4;
			// 
			// TabFileListGroupBox
			// 
			TabFileListGroupBox.BorderWidth = 1F;
			TabFileListGroupBox.Controls.Add(FolderTextBox);
			TabFileListGroupBox.Controls.Add(BrowseButton);
			TabFileListGroupBox.Controls.Add(TabFileListBox);
			TabFileListGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
			TabFileListGroupBox.Location = new System.Drawing.Point(0, 0);
			TabFileListGroupBox.Margin = new System.Windows.Forms.Padding(4);
			TabFileListGroupBox.Name = "TabFileListGroupBox";
			TabFileListGroupBox.Padding = new System.Windows.Forms.Padding(4);
			TabFileListGroupBox.Size = new System.Drawing.Size(218, 508);
			TabFileListGroupBox.TabIndex = 9;
			TabFileListGroupBox.TabStop = false;
			// 
			// FolderTextBox
			// 
			FolderTextBox.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			                        | System.Windows.Forms.AnchorStyles.Right);
			FolderTextBox.Location = new System.Drawing.Point(8, 39);
			FolderTextBox.MonitorModeDependent = false;
			FolderTextBox.Name = "FolderTextBox";
			FolderTextBox.Size = new System.Drawing.Size(200, 22);
			FolderTextBox.TabIndex = 6;
			FolderTextBox.TextChanged += new System.EventHandler(FolderTextBox_TextChanged);
			// 
			// BrowseButton
			// 
			BrowseButton.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			BrowseButton.Location = new System.Drawing.Point(110, 7);
			BrowseButton.Margin = new System.Windows.Forms.Padding(4);
			BrowseButton.Name = "BrowseButton";
			BrowseButton.Size = new System.Drawing.Size(100, 28);
			BrowseButton.TabIndex = 7;
			BrowseButton.Text = "Browse";
			BrowseButton.UseVisualStyleBackColor = false;
			BrowseButton.Click += new System.EventHandler(BrowseButton_Click);
			// 
			// TabFileListBox
			// 
			TabFileListBox.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			                         | (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			TabFileListBox.FormattingEnabled = true;
			TabFileListBox.ItemHeight = 16;
			TabFileListBox.Location = new System.Drawing.Point(8, 65);
			TabFileListBox.Margin = new System.Windows.Forms.Padding(4);
			TabFileListBox.Name = "TabFileListBox";
			TabFileListBox.Size = new System.Drawing.Size(200, 404);
			TabFileListBox.TabIndex = 5;
			TabFileListBox.SelectedIndexChanged += new System.EventHandler(TabFileListBox_SelectedIndexChanged);
			// 
			// TabFileTextGroupBox
			// 
			TabFileTextGroupBox.BorderWidth = 1F;
			TabFileTextGroupBox.Controls.Add(TabFileRichTextBox);
			TabFileTextGroupBox.Controls.Add(SearchButton);
			TabFileTextGroupBox.Controls.Add(EEPROMStatusLabel);
			TabFileTextGroupBox.Controls.Add(SaveButton);
			TabFileTextGroupBox.Controls.Add(SearchTextBox);
			TabFileTextGroupBox.Controls.Add(PrintButton);
			TabFileTextGroupBox.Controls.Add(WriteCalibratedValuesCheckBox);
			TabFileTextGroupBox.Controls.Add(TabFileNameLabel);
			TabFileTextGroupBox.Controls.Add(ReadEEPROMButton);
			TabFileTextGroupBox.Controls.Add(SendTabFileButton);
			TabFileTextGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
			TabFileTextGroupBox.Location = new System.Drawing.Point(0, 0);
			TabFileTextGroupBox.Margin = new System.Windows.Forms.Padding(4);
			TabFileTextGroupBox.Name = "TabFileTextGroupBox";
			TabFileTextGroupBox.Padding = new System.Windows.Forms.Padding(4);
			TabFileTextGroupBox.Size = new System.Drawing.Size(778, 408);
			TabFileTextGroupBox.TabIndex = 15;
			TabFileTextGroupBox.TabStop = false;
			// 
			// TabFileRichTextBox
			// 
			TabFileRichTextBox.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			                             | (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			TabFileRichTextBox.AutoWordSelection = false;
			TabFileRichTextBox.BulletIndent = 0;
			TabFileRichTextBox.HideSelection = false;
			TabFileRichTextBox.Location = new System.Drawing.Point(8, 86);
			TabFileRichTextBox.Margin = new System.Windows.Forms.Padding(4);
			TabFileRichTextBox.MaxLength = 2147483647;
			TabFileRichTextBox.Multiline = true;
			TabFileRichTextBox.Name = "TabFileRichTextBox";
			TabFileRichTextBox.ReadOnly = true;
			TabFileRichTextBox.ScrollbarsVisible = true;
			TabFileRichTextBox.SelectedRtf = "";
			TabFileRichTextBox.Size = new System.Drawing.Size(762, 273);
			TabFileRichTextBox.TabIndex = 15;
			TabFileRichTextBox.WordWrap = true;
			TabFileRichTextBox.TextChanged += new System.EventHandler(TabFileTextBox_TextChanged);
			// 
			// SearchButton
			// 
			SearchButton.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			SearchButton.Location = new System.Drawing.Point(670, 7);
			SearchButton.Margin = new System.Windows.Forms.Padding(4);
			SearchButton.Name = "SearchButton";
			SearchButton.Size = new System.Drawing.Size(100, 28);
			SearchButton.TabIndex = 8;
			SearchButton.Text = "Search";
			SearchButton.UseVisualStyleBackColor = false;
			SearchButton.Click += new System.EventHandler(SearchButton_Click);
			// 
			// EEPROMStatusLabel
			// 
			EEPROMStatusLabel.AutoSize = true;
			EEPROMStatusLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
			EEPROMStatusLabel.Location = new System.Drawing.Point(8, 39);
			EEPROMStatusLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			EEPROMStatusLabel.Name = "EEPROMStatusLabel";
			EEPROMStatusLabel.Size = new System.Drawing.Size(48, 17);
			EEPROMStatusLabel.TabIndex = 12;
			EEPROMStatusLabel.Text = "Status";
			// 
			// SearchTextBox
			// 
			SearchTextBox.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			SearchTextBox.Location = new System.Drawing.Point(432, 10);
			SearchTextBox.Margin = new System.Windows.Forms.Padding(4);
			SearchTextBox.MonitorModeDependent = false;
			SearchTextBox.Name = "SearchTextBox";
			SearchTextBox.Size = new System.Drawing.Size(229, 22);
			SearchTextBox.TabIndex = 6;
			SearchTextBox.TextChanged += new System.EventHandler(SearchTextBox_TextChanged);
			SearchTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(SearchTextBox_KeyDown);
			// 
			// WriteCalibratedValuesCheckBox
			// 
			WriteCalibratedValuesCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			WriteCalibratedValuesCheckBox.AutoSize = true;
			WriteCalibratedValuesCheckBox.Location = new System.Drawing.Point(291, 371);
			WriteCalibratedValuesCheckBox.Margin = new System.Windows.Forms.Padding(4);
			WriteCalibratedValuesCheckBox.Name = "WriteCalibratedValuesCheckBox";
			WriteCalibratedValuesCheckBox.Size = new System.Drawing.Size(174, 21);
			WriteCalibratedValuesCheckBox.TabIndex = 14;
			WriteCalibratedValuesCheckBox.Text = "Write Calibrated Values";
			WriteCalibratedValuesCheckBox.UseVisualStyleBackColor = true;
			// 
			// TabFileNameLabel
			// 
			TabFileNameLabel.AutoSize = true;
			TabFileNameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
			TabFileNameLabel.Location = new System.Drawing.Point(8, 66);
			TabFileNameLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			TabFileNameLabel.Name = "TabFileNameLabel";
			TabFileNameLabel.Size = new System.Drawing.Size(65, 17);
			TabFileNameLabel.TabIndex = 13;
			TabFileNameLabel.Text = "Filename";
			// 
			// ReadEEPROMButton
			// 
			ReadEEPROMButton.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			ReadEEPROMButton.Enabled = false;
			ReadEEPROMButton.Location = new System.Drawing.Point(8, 366);
			ReadEEPROMButton.Margin = new System.Windows.Forms.Padding(4);
			ReadEEPROMButton.Name = "ReadEEPROMButton";
			ReadEEPROMButton.Size = new System.Drawing.Size(133, 28);
			ReadEEPROMButton.TabIndex = 9;
			ReadEEPROMButton.Text = "Read EEPROM";
			ReadEEPROMButton.UseVisualStyleBackColor = false;
			ReadEEPROMButton.Click += new System.EventHandler(ReadEEPROMButton_Click);
			// 
			// SendTabFileButton
			// 
			SendTabFileButton.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			SendTabFileButton.Enabled = false;
			SendTabFileButton.Location = new System.Drawing.Point(149, 366);
			SendTabFileButton.Margin = new System.Windows.Forms.Padding(4);
			SendTabFileButton.Name = "SendTabFileButton";
			SendTabFileButton.Size = new System.Drawing.Size(133, 28);
			SendTabFileButton.TabIndex = 10;
			SendTabFileButton.Text = "Send Tab File";
			SendTabFileButton.UseVisualStyleBackColor = false;
			SendTabFileButton.Click += new System.EventHandler(SendTabFileButton_Click);
			// 
			// ChangeValueGroupBox
			// 
			ChangeValueGroupBox.BorderWidth = 1F;
			ChangeValueGroupBox.Controls.Add(TabFileEntryComboBox);
			ChangeValueGroupBox.Controls.Add(ValueTextBox);
			ChangeValueGroupBox.Controls.Add(SendNewValueButton);
			ChangeValueGroupBox.Dock = System.Windows.Forms.DockStyle.Bottom;
			ChangeValueGroupBox.Enabled = false;
			ChangeValueGroupBox.Location = new System.Drawing.Point(0, 408);
			ChangeValueGroupBox.Margin = new System.Windows.Forms.Padding(4);
			ChangeValueGroupBox.Name = "ChangeValueGroupBox";
			ChangeValueGroupBox.Padding = new System.Windows.Forms.Padding(4);
			ChangeValueGroupBox.Size = new System.Drawing.Size(778, 100);
			ChangeValueGroupBox.TabIndex = 11;
			ChangeValueGroupBox.TabStop = false;
			ChangeValueGroupBox.Text = "Change Value";
			// 
			// TabFileEntryComboBox
			// 
			TabFileEntryComboBox.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			                               | System.Windows.Forms.AnchorStyles.Right);
			TabFileEntryComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			TabFileEntryComboBox.FormattingEnabled = true;
			TabFileEntryComboBox.Location = new System.Drawing.Point(8, 58);
			TabFileEntryComboBox.Margin = new System.Windows.Forms.Padding(4);
			TabFileEntryComboBox.Name = "TabFileEntryComboBox";
			TabFileEntryComboBox.Size = new System.Drawing.Size(761, 23);
			TabFileEntryComboBox.TabIndex = 16;
			TabFileEntryComboBox.SelectedIndexChanged += new System.EventHandler(TabFileEntryComboBox_SelectedIndexChanged);
			// 
			// ValueTextBox
			// 
			ValueTextBox.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			                       | System.Windows.Forms.AnchorStyles.Right);
			ValueTextBox.Location = new System.Drawing.Point(149, 26);
			ValueTextBox.Margin = new System.Windows.Forms.Padding(4);
			ValueTextBox.MonitorModeDependent = false;
			ValueTextBox.Name = "ValueTextBox";
			ValueTextBox.Size = new System.Drawing.Size(620, 22);
			ValueTextBox.TabIndex = 15;
			ValueTextBox.TextChanged += new System.EventHandler(ValueTextBox_TextChanged);
			// 
			// SendNewValueButton
			// 
			SendNewValueButton.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			SendNewValueButton.Enabled = false;
			SendNewValueButton.Location = new System.Drawing.Point(8, 22);
			SendNewValueButton.Margin = new System.Windows.Forms.Padding(4);
			SendNewValueButton.Name = "SendNewValueButton";
			SendNewValueButton.Size = new System.Drawing.Size(133, 28);
			SendNewValueButton.TabIndex = 14;
			SendNewValueButton.Text = "Send New Value";
			SendNewValueButton.UseVisualStyleBackColor = false;
			SendNewValueButton.Click += new System.EventHandler(SendNewValueButton_Click);
			// 
			// ResetButton
			// 
			ResetButton.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			ResetButton.Location = new System.Drawing.Point(884, 548);
			ResetButton.Margin = new System.Windows.Forms.Padding(4);
			ResetButton.Name = "ResetButton";
			ResetButton.Size = new System.Drawing.Size(100, 28);
			ResetButton.TabIndex = 5;
			ResetButton.Text = "Reset";
			ResetButton.UseVisualStyleBackColor = false;
			ResetButton.Click += new System.EventHandler(ResetButton_Click);
			// 
			// SaveTabFileDialog
			// 
			SaveTabFileDialog.Filter = "Tab Files|*.tab";
			// 
			// PrintTabFileDialog
			// 
			PrintTabFileDialog.AllowSomePages = true;
			PrintTabFileDialog.Document = PrintTabFileDocument;
			PrintTabFileDialog.ShowHelp = true;
			PrintTabFileDialog.UseEXDialog = true;
			// 
			// PrintTabFileDocument
			// 
			PrintTabFileDocument.DocumentName = "TabFile";
			PrintTabFileDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(PrintTabFileDocument_PrintPage);
			// 
			// EEPROMForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.ClientSize = new System.Drawing.Size(1017, 617);
			this.CloseBox = true;
			this.Controls.Add(ResetButton);
			this.Controls.Add(EEPROMSplitContainer);
			DisabledIconImage = VFP.Properties.Resources.EEPROM_Disabled;
			this.FormName = "EEPROM";
			IconImage = VFP.Properties.Resources.EEPROM;
			this.Margin = new System.Windows.Forms.Padding(9, 7, 9, 7);
			this.MinimumSize = new System.Drawing.Size(800, 554);
			this.Name = "EEPROMForm";
			this.Padding = new System.Windows.Forms.Padding(7, 38, 7, 6);
			this.Resizable = true;
			this.Text = "EEPROMForm";
			this.Controls.SetChildIndex(this.SimpleMonitorUserControl, 0);
			this.Controls.SetChildIndex(this.EEPROMSplitContainer, 0);
			this.Controls.SetChildIndex(this.ResetButton, 0);
			EEPROMSplitContainer.Panel1.ResumeLayout(false);
			EEPROMSplitContainer.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)EEPROMSplitContainer).EndInit();
			EEPROMSplitContainer.ResumeLayout(false);
			TabFileListGroupBox.ResumeLayout(false);
			TabFileListGroupBox.PerformLayout();
			TabFileTextGroupBox.ResumeLayout(false);
			TabFileTextGroupBox.PerformLayout();
			ChangeValueGroupBox.ResumeLayout(false);
			ChangeValueGroupBox.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
