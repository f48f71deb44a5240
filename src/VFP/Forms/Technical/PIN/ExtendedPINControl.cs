/*
 * Shows a device's PIN as one selector per character beside a masked text box that holds the whole
 * PIN. The constructor that takes a device builds the selectors and sizes the mask from the
 * device's entries. Read fills both from the device, Populate copies the selectors into the box,
 * and Write sends the box text for PINRegion. TextChanged and oldText keep the box complete once
 * it has been complete, and enable Write only then.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using VFP.Forms.Common;

namespace VFP.Forms.Technical.PIN
{
	public class ExtendedPINControl : UserControl, ITechnicalPageControl
	{
		/// <summary>
		/// Supplies the entry list and receives every get, set and reset; only the second
		/// constructor assigns it.
		/// </summary>
		private IExtendedPINEdit device;

		private IContainer components;

		protected BaseControls.AEFlowLayoutPanel PINEntriesFlowLayoutPanel;

		protected BaseControls.AEButton PopulateButton;

		protected BaseControls.AEButton ReadButton;

		protected BaseControls.AEButton ResetUnitButton;

		protected BaseControls.AEButton WriteButton;

		protected MaskedTextBox PINMaskedTextBox;

		private Panel PINEditPanel;

		/// <summary>
		/// Last text that filled the mask; while it is still empty, incomplete text is left as
		/// typed.
		/// </summary>
		protected string oldText { get; set; } = "";


		public ushort PINRegion { get; set; } = 1;


		/// <summary>
		/// Index i pairs device entry i with character i of the PIN.
		/// </summary>
		protected List<PINEntryControl> EntryControls { get; set; } = new List<PINEntryControl>();


		/// <summary>
		/// Builds the layout only: device stays null and no entries or mask are created.
		/// </summary>
		public ExtendedPINControl()
		{
			InitializeComponent();
			base.Dock = DockStyle.Fill;
		}

		public ExtendedPINControl(IExtendedPINEdit _device)
		{
			InitializeComponent();
			base.Dock = DockStyle.Fill;
			device = _device;
			// Must follow the device assignment; the entries and the mask length come from the
			// device's entry list.
			SetEntries();
		}

		protected virtual void SetEntries()
		{
			// With 9 entries num is 4: the break follows the fifth entry, five on the left, four
			// on the right.
			int num = device.ExtendedPINEntries.Count / 2;
			for (int i = 0; i < device.ExtendedPINEntries.Count; i++)
			{
				PINEntryControl pINEntryControl = new PINEntryControl();
				pINEntryControl.SetupEntry(i, device.ExtendedPINEntries[i].Name, device.ExtendedPINEntries[i].Hidden, device.ExtendedPINEntries[i].Options);
				PINEntriesFlowLayoutPanel.AddControl(pINEntryControl, WidthAdjust.HalfWidth);
				EntryControls.Add(pINEntryControl);
				if (i == num)
				{
					PINEntriesFlowLayoutPanel.AddFlowBreakDummy();
				}
			}
			// One alphanumeric position per entry; MaskFull then means every entry has a
			// character.
			PINMaskedTextBox.Mask = new string('a', device.ExtendedPINEntries.Count);
		}

		public virtual void Read()
		{
			string pinNumber = "";
			// A return of 0 is treated as success; any other code leaves the selectors and box
			// unchanged.
			if (device.GetPINNumber(PINRegion, ref pinNumber) == 0)
			{
				for (int i = 0; i < EntryControls.Count; i++)
				{
					// The returned PIN needs at least one character per entry.
					EntryControls[i].SetValue(pinNumber[i]);
				}
				// If this changes the text it raises TextChanged, which records a full PIN in
				// oldText and enables Write.
				PINMaskedTextBox.Text = pinNumber;
			}
		}

		protected virtual void PopulateButton_Click(object sender, EventArgs e)
		{
			for (int i = 0; i < EntryControls.Count; i++)
			{
				char selectedValue = EntryControls[i].SelectedValue;
				// Overwrites position i in place, keeping entry i on character i.
				PINMaskedTextBox.Select(i, 1);
				PINMaskedTextBox.SelectedText = selectedValue.ToString();
			}
		}

		protected virtual void ReadButton_Click(object sender, EventArgs e)
		{
			Read();
		}

		protected virtual void ResetUnitButton_Click(object sender, EventArgs e)
		{
			device.Reset();
		}

		protected virtual void WriteButton_Click(object sender, EventArgs e)
		{
			device.SetPINNumber(PINRegion, PINMaskedTextBox.Text);
		}

		/// <summary>
		/// An edit that leaves a position empty reverts to the last complete PIN, if any; Write
		/// stays enabled only for a full one.
		/// </summary>
		protected virtual void PINMaskedTextBox_TextChanged(object sender, EventArgs e)
		{
			if (PINMaskedTextBox.MaskFull)
			{
				WriteButton.Enabled = true;
				oldText = PINMaskedTextBox.Text;
			}
			else
			{
				WriteButton.Enabled = false;
				if (oldText.Length > 0)
				{
					// This assignment raises TextChanged again; the restored text fills the mask,
					// so the nested call re-enables Write and the box ends back on the last full
					// PIN.
					PINMaskedTextBox.Text = oldText;
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			PINMaskedTextBox = new System.Windows.Forms.MaskedTextBox();
			PINEditPanel = new System.Windows.Forms.Panel();
			PopulateButton = new VFP.Forms.BaseControls.AEButton();
			WriteButton = new VFP.Forms.BaseControls.AEButton();
			ReadButton = new VFP.Forms.BaseControls.AEButton();
			ResetUnitButton = new VFP.Forms.BaseControls.AEButton();
			PINEntriesFlowLayoutPanel = new VFP.Forms.BaseControls.AEFlowLayoutPanel();
			PINEditPanel.SuspendLayout();
			base.SuspendLayout();
			PINMaskedTextBox.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			PINMaskedTextBox.AsciiOnly = true;
			PINMaskedTextBox.HideSelection = false;
			PINMaskedTextBox.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
			PINMaskedTextBox.Location = new System.Drawing.Point(11, 7);
			PINMaskedTextBox.Name = "PINMaskedTextBox";
			PINMaskedTextBox.PromptChar = '#';
			PINMaskedTextBox.Size = new System.Drawing.Size(257, 20);
			PINMaskedTextBox.TabIndex = 6;
			PINMaskedTextBox.TextChanged += new System.EventHandler(PINMaskedTextBox_TextChanged);
			PINEditPanel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			PINEditPanel.Controls.Add(PINMaskedTextBox);
			PINEditPanel.Controls.Add(PopulateButton);
			PINEditPanel.Controls.Add(WriteButton);
			PINEditPanel.Controls.Add(ReadButton);
			PINEditPanel.Controls.Add(ResetUnitButton);
			PINEditPanel.Location = new System.Drawing.Point(319, 466);
			PINEditPanel.Name = "PINEditPanel";
			PINEditPanel.Size = new System.Drawing.Size(278, 100);
			PINEditPanel.TabIndex = 7;
			PopulateButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			PopulateButton.Location = new System.Drawing.Point(11, 31);
			PopulateButton.Name = "PopulateButton";
			PopulateButton.Size = new System.Drawing.Size(257, 23);
			PopulateButton.TabIndex = 1;
			PopulateButton.Text = "Populate From PIN Boxes";
			PopulateButton.UseVisualStyleBackColor = false;
			PopulateButton.Click += new System.EventHandler(PopulateButton_Click);
			WriteButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			WriteButton.Location = new System.Drawing.Point(11, 60);
			WriteButton.Name = "WriteButton";
			WriteButton.Size = new System.Drawing.Size(79, 23);
			WriteButton.TabIndex = 4;
			WriteButton.Enabled = false;
			WriteButton.Text = "Write PIN";
			WriteButton.UseVisualStyleBackColor = false;
			WriteButton.Click += new System.EventHandler(WriteButton_Click);
			ReadButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			ReadButton.Location = new System.Drawing.Point(96, 60);
			ReadButton.Name = "ReadButton";
			ReadButton.Size = new System.Drawing.Size(80, 23);
			ReadButton.TabIndex = 2;
			ReadButton.Text = "Read PIN";
			ReadButton.UseVisualStyleBackColor = false;
			ReadButton.Click += new System.EventHandler(ReadButton_Click);
			ResetUnitButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			ResetUnitButton.Location = new System.Drawing.Point(182, 60);
			ResetUnitButton.Name = "ResetUnitButton";
			ResetUnitButton.Size = new System.Drawing.Size(86, 23);
			ResetUnitButton.TabIndex = 3;
			ResetUnitButton.Text = "Reset Unit";
			ResetUnitButton.UseVisualStyleBackColor = false;
			ResetUnitButton.Click += new System.EventHandler(ResetUnitButton_Click);
			PINEntriesFlowLayoutPanel.Alignment = VFP.Forms.Common.PanelAlignment.None;
			PINEntriesFlowLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			PINEntriesFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			PINEntriesFlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			PINEntriesFlowLayoutPanel.Location = new System.Drawing.Point(0, 30);
			PINEntriesFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(2);
			PINEntriesFlowLayoutPanel.Name = "PINEntriesFlowLayoutPanel";
			PINEntriesFlowLayoutPanel.Size = new System.Drawing.Size(597, 536);
			PINEntriesFlowLayoutPanel.TabIndex = 0;
			PINEntriesFlowLayoutPanel.WrapContents = true;
			base.Controls.Add(PINEditPanel);
			base.Controls.Add(PINEntriesFlowLayoutPanel);
			base.Name = "ExtendedPINControl";
			base.Padding = new System.Windows.Forms.Padding(0, 30, 0, 0);
			base.Size = new System.Drawing.Size(597, 566);
			PINEditPanel.ResumeLayout(false);
			PINEditPanel.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}
