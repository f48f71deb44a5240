/*
 * Displays one PIN position: a label with its index and title, and a text box with the current
 * character and its meaning. SetupEntry must run before SetValue, because SetValue looks the
 * character up in the options SetupEntry stores.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace VFP.Forms.Configuration.PIN
{
    public partial class PINEntryReadOnlyControl : UserControl
    {
        protected bool HiddenFeature { get; set; }
        private string StandardTitle { get; set; }
        private int DigitNum { get; set; }
        private Dictionary<char, string> ValueOptions { get; set; }

        public PINEntryReadOnlyControl()
        {
            InitializeComponent();
        }
        internal void SetupEntry(int _digitNum, string title, bool _hiddenFeature, Dictionary<char, string> _valueOptions)
        {
            DigitNum = _digitNum;
            ValueOptions = _valueOptions;

            StandardTitle = title;
            EntryLabel.Text = $"{DigitNum}. {title}";
            HiddenFeature = _hiddenFeature;
        }
        /// <summary>
        /// A known character shows in black as "c: meaning" and an unknown one in red as "c:
        /// Undefined". A hidden entry's label reads "Reserved" for the known value '0' and for any
        /// unknown value. For example, hidden digit 3 showing a known '2' keeps "3. Title".
        /// </summary>
        internal void SetValue(char value)
        {
            if (ValueOptions.Keys.Contains(value))
            {
                ValueTextBox.ForeColor = Color.Black;
                ValueTextBox.Text = $"{value}: {ValueOptions[value]}";

                if (value == '0' && HiddenFeature)
                    EntryLabel.Text = DigitNum.ToString() + ". Reserved";
                else
                    EntryLabel.Text = $"{DigitNum}. {StandardTitle}";
            }
            else
            {
                ValueTextBox.ForeColor = Color.Red;
                ValueTextBox.Text = $"{value}: Undefined";

                if (HiddenFeature)
                    EntryLabel.Text = $"{DigitNum}. Reserved";
                else
                    EntryLabel.Text = $"{DigitNum}. {StandardTitle}";
            }
        }
    }
}
