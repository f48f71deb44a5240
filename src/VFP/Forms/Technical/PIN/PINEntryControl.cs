/*
 * A user control that pairs a drop-down of single-character choices with a numbered caption,
 * letting the user pick one value for one position. SetupEntry must run first: it fills the list
 * in key order and records each key's list index in valueToIndex. SetValue then selects a key from
 * code and stores that index as the baseline. A user change away from the baseline turns the list
 * font bold, and every change updates SelectedValue, with '#' when nothing valid is chosen. When
 * hiddenFeature is set, a '0' or an empty choice changes the caption to "Reserved".
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace VFP.Forms.Technical.PIN
{
    public class PINEntryControl : UserControl
    {
        private System.ComponentModel.IContainer components;
        protected VFP.Forms.BaseControls.AEComboBox ValuesComboBox;
        protected VFP.Forms.BaseControls.AELabel EntryLabel;

        /// <summary>
        /// Maps each option key to its list index; the selection handler also looks it up by index
        /// to get the key back.
        /// </summary>
        protected Map<char, int> valueToIndex { get; set; } = new Map<char, int>();
        protected bool hiddenFeature { get; set; }
        protected string standardTitle { get; set; }
        /// <summary>
        /// The index that SetValue chose; the change handler compares the current selection with it
        /// to pick bold or regular font.
        /// </summary>
        protected int currentIndex { get; set; }
        protected int digitNum { get; set; }

        public char SelectedValue { get; protected set; }

        public PINEntryControl()
        {
            InitializeComponent();
        }

        public virtual void SetupEntry(int _digitNum, string title, bool _hiddenFeature, Dictionary<char, string> valueOptions)
        {
            valueToIndex.Clear();
            standardTitle = title;
            digitNum = _digitNum;
            EntryLabel.Text = String.Format("{0}. {1}", digitNum, title);
            // Sorted by key, so options 'B' and 'A' give "A: ..." at index 0 and "B: ..." at index
            // 1.
            foreach (var value in valueOptions.OrderBy(x => x.Key))
            {
                int ind = ValuesComboBox.Items.Add(String.Format("{0}: {1}", value.Key, value.Value));
                valueToIndex[value.Key] = ind;
            }
            hiddenFeature = _hiddenFeature;
        }

        public virtual void SetValue(char value)
        {
            if (valueToIndex.Keys.Contains(value))
            {
                ValuesComboBox.SelectedIndex = valueToIndex[value];
                if (value == '0' && hiddenFeature)
                    EntryLabel.Text = String.Format("{0}. Reserved", digitNum);
                else
                    EntryLabel.Text = String.Format("{0}. {1}", digitNum, standardTitle);
                SelectedValue = value;
            }
            else
            {
                // A key that is not in the list, such as '#', clears the selection and leaves '#'
                // as SelectedValue.
                ValuesComboBox.SelectedIndex = -1;
                if (hiddenFeature)
                    EntryLabel.Text = String.Format("{0}. Reserved", digitNum);
                else
                    EntryLabel.Text = String.Format("{0}. {1}", digitNum, standardTitle);
                SelectedValue = '#';
            }
            currentIndex = ValuesComboBox.SelectedIndex;
            // Reset to regular because setting SelectedIndex above raises SelectedIndexChanged
            // while currentIndex still holds the old index, which can make the font bold.
            ValuesComboBox.Font = new Font(ValuesComboBox.Font, FontStyle.Regular);
        }

        protected virtual void ValuesComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ValuesComboBox.SelectedIndex != currentIndex)
                ValuesComboBox.Font = new Font(ValuesComboBox.Font, FontStyle.Bold);
            else
                ValuesComboBox.Font = new Font(ValuesComboBox.Font, FontStyle.Regular);
            if (valueToIndex.ContainsValue(ValuesComboBox.SelectedIndex))
                SelectedValue = valueToIndex[ValuesComboBox.SelectedIndex];
            else
                SelectedValue = '#';
            // When hiddenFeature is set, both '0' and no choice show "Reserved"; any other key
            // restores the standard title.
            if (SelectedValue == '0' || SelectedValue == '#')
            {
                if (hiddenFeature)
                    EntryLabel.Text = String.Format("{0}. Reserved", digitNum);
                else
                    EntryLabel.Text = String.Format("{0}. {1}", digitNum, standardTitle);
            }
            else
                EntryLabel.Text = String.Format("{0}. {1}", digitNum, standardTitle);
        }

        private void ValuesComboBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Compares the typed character with each item's first character, which is its key from
            // the "key: text" format. If several items match, the last one stays selected.
            for (int i = 0; i < ValuesComboBox.Items.Count; i++)
            {
                if (ValuesComboBox.Items[i].ToString()[0] == e.KeyChar)
                    ValuesComboBox.SelectedIndex = i;
            }
        }

        #region Designer generated code.
        /// <summary>
        /// Disposes the designer components only when called through Dispose and not from a
        /// finalizer.
        /// </summary>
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
            this.ValuesComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.EntryLabel = new VFP.Forms.BaseControls.AELabel();
            this.SuspendLayout();
            // 
            // ValuesComboBox
            // 
            this.ValuesComboBox.FormattingEnabled = true;
            this.ValuesComboBox.Location = new System.Drawing.Point(0, 0);
            this.ValuesComboBox.Name = "ValuesComboBox";
            this.ValuesComboBox.Size = new System.Drawing.Size(175, 21);
            this.ValuesComboBox.TabIndex = 0;
            this.ValuesComboBox.SelectedIndexChanged += new System.EventHandler(this.ValuesComboBox_SelectedIndexChanged);
            this.ValuesComboBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ValuesComboBox_KeyPress);
            // 
            // EntryLabel
            // 
            this.EntryLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.EntryLabel.AutoEllipsis = true;
            this.EntryLabel.Location = new System.Drawing.Point(181, 3);
            this.EntryLabel.Name = "EntryLabel";
            this.EntryLabel.Size = new System.Drawing.Size(139, 23);
            this.EntryLabel.TabIndex = 1;
            this.EntryLabel.Text = "Label";
            // 
            // PINEntryControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.EntryLabel);
            this.Controls.Add(this.ValuesComboBox);
            this.Name = "PINEntryControl";
            this.Size = new System.Drawing.Size(320, 21);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
