/*
 * Lets the user read and write a signed 16-bit resistance correction for one thermistor through an
 * IThermistorResistanceCorrection device. The device constructor fills the thermistor list, and
 * choosing a thermistor triggers Read. Read fetches the value from the chosen source and stores it
 * as a baseline together with the current destination and source choices. The edit handlers bold a
 * changed control and the Send button whenever it differs from that baseline. Send writes only
 * when something differs, and on success it makes the new values the baseline and clears the bold
 * styling.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Technical.Thermistor
{
    public partial class ThermistorResistanceCorrectionControl : UserControl, ITechnicalPageControl
    {
        private IThermistorResistanceCorrection device;
        /// <summary>
        /// Baseline value from the last successful Read or Send; the TextChanged handler and Send
        /// compare the text box against it.
        /// </summary>
        protected Int16 CurrentResistanceCorrection;
        /// <summary>
        /// Baseline destination and source indices; they start at 0, so the initial selection of
        /// index 0 shows as unchanged.
        /// </summary>
        protected UInt16 CurrentDestination = 0;
        protected UInt16 CurrentSource = 0;

        /// <summary>
        /// Maps a thermistor combo row to the thermistor's identifier (Item1), while the row itself
        /// shows Item2.
        /// </summary>
        protected Dictionary<int, UInt16> indexToThermistor { get; set; } = new Dictionary<int, UInt16>();

        public ThermistorResistanceCorrectionControl()
        {
            InitializeComponent();

            DestinationComboBox.SelectedIndex = 0;
            SourceComboBox.SelectedIndex = 0;
            ThermistorComboBox.SelectedIndex = 0;
        }

        public ThermistorResistanceCorrectionControl(IThermistorResistanceCorrection _device)
        {
            InitializeComponent();

            device = _device;

            foreach (var thermistor in device.Thermistors)
            {
                // Items.Add returns the new row's index, so each row is keyed to its own
                // identifier even if display names repeat.
                var index = ThermistorComboBox.Items.Add(thermistor.Item2);
                indexToThermistor.Add(index, thermistor.Item1);
            }

            // Setting SelectedIndex fires the change handlers. The thermistor is selected last, so
            // the Read it triggers finds a valid source index instead of -1 and does not return
            // early.
            DestinationComboBox.SelectedIndex = 0;
            SourceComboBox.SelectedIndex = 0;
            ThermistorComboBox.SelectedIndex = 0;
        }

        public virtual void Read()
        {
            // Read does nothing until both a source and a thermistor are selected.
            if (SourceComboBox.SelectedIndex < 0 || ThermistorComboBox.SelectedIndex < 0)
                return;

            var thermistor = indexToThermistor[ThermistorComboBox.SelectedIndex];

            // The source combo index is passed as the device code, for example 0 for "RAM" and 1
            // for "EEPROM". A return of 0 is treated as success, and the value arrives through the
            // ref field, so the baseline updates before the text box does.
            if (device.GetThermistorResistanceCorrection((UInt16)SourceComboBox.SelectedIndex, thermistor, ref CurrentResistanceCorrection) == 0) {
                // Because the baseline is already updated, the TextChanged this raises sees equal
                // values and keeps the regular font.
                ResistanceCorrectionTextBox.Text = CurrentResistanceCorrection.ToString();

                // The destination is also taken as a baseline, so after a read nothing shows as
                // pending.
                CurrentDestination = (UInt16)DestinationComboBox.SelectedIndex;
                CurrentSource = (UInt16)SourceComboBox.SelectedIndex;

                DestinationComboBox.Font = new System.Drawing.Font(DestinationComboBox.Font, System.Drawing.FontStyle.Regular);
                SourceComboBox.Font = new System.Drawing.Font(SourceComboBox.Font, System.Drawing.FontStyle.Regular);
                ThermistorComboBox.Font = new System.Drawing.Font(ThermistorComboBox.Font, System.Drawing.FontStyle.Regular);
                ResistanceCorrectionTextBox.Font = new System.Drawing.Font(ResistanceCorrectionTextBox.Font, System.Drawing.FontStyle.Regular);
                SendButton.Font = new System.Drawing.Font(SendButton.Font, System.Drawing.FontStyle.Regular);
            }
        }

        public virtual void Send()
        {
            var thermistor = indexToThermistor[ThermistorComboBox.SelectedIndex];

            if (DestinationComboBox.SelectedIndex >= 0 && ThermistorComboBox.SelectedIndex >= 0)
            {
                // A write happens if any of the three values differs from the baseline. Changing
                // only the source from RAM to EEPROM still writes the unchanged correction to the
                // destination.
                if (CurrentDestination != DestinationComboBox.SelectedIndex || CurrentSource != SourceComboBox.SelectedIndex || CurrentResistanceCorrection != Convert.ToInt16(ResistanceCorrectionTextBox.Text))
                {
                    // The destination index is the device code: 0 for "RAM", 1 for "RAM & EEPROM".
                    // The baseline and fonts change only when the call returns 0.
                    if (device.SetThermistorResistanceCorrection((UInt16)DestinationComboBox.SelectedIndex, thermistor, Convert.ToInt16(ResistanceCorrectionTextBox.Text)) == 0)
                    {
                        CurrentDestination = (UInt16)DestinationComboBox.SelectedIndex;
                        DestinationComboBox.Font = new System.Drawing.Font(DestinationComboBox.Font, System.Drawing.FontStyle.Regular);
                        CurrentSource = (UInt16)SourceComboBox.SelectedIndex;
                        SourceComboBox.Font = new System.Drawing.Font(SourceComboBox.Font, System.Drawing.FontStyle.Regular);
                        CurrentResistanceCorrection = Convert.ToInt16(ResistanceCorrectionTextBox.Text);
                        ResistanceCorrectionTextBox.Font = new System.Drawing.Font(ResistanceCorrectionTextBox.Font, System.Drawing.FontStyle.Regular);
                        SendButton.Font = new System.Drawing.Font(SendButton.Font, System.Drawing.FontStyle.Regular);
                    }
                }
            }
        }

        #region Events
        protected virtual void SendButton_Click(object sender, EventArgs e)
        {
            Send();
        }

        protected virtual void ReadButton_Click(object sender, EventArgs e)
        {
            Read();
        }

        protected virtual void DestinationComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {

            // SelectedIndex is an int and CurrentDestination widens to it, so the comparison is
            // numeric. The Send button is bolded to show a pending change.
            if (CurrentDestination != DestinationComboBox.SelectedIndex)
            {
                DestinationComboBox.Font = new System.Drawing.Font(DestinationComboBox.Font, System.Drawing.FontStyle.Bold);
                SendButton.Font = new System.Drawing.Font(SendButton.Font, System.Drawing.FontStyle.Bold);
            }
            else
            {
                DestinationComboBox.Font = new System.Drawing.Font(DestinationComboBox.Font, System.Drawing.FontStyle.Regular);
                SendButton.Font = new System.Drawing.Font(SendButton.Font, System.Drawing.FontStyle.Regular);
            }
        }

        protected virtual void SourceComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same pending-change marking as for the destination, but against the source baseline.
            if (CurrentSource != SourceComboBox.SelectedIndex)
            {
                SourceComboBox.Font = new System.Drawing.Font(SourceComboBox.Font, System.Drawing.FontStyle.Bold);
                SendButton.Font = new System.Drawing.Font(SendButton.Font, System.Drawing.FontStyle.Bold);
            }
            else
            {
                SourceComboBox.Font = new System.Drawing.Font(SourceComboBox.Font, System.Drawing.FontStyle.Regular);
                SendButton.Font = new System.Drawing.Font(SendButton.Font, System.Drawing.FontStyle.Regular);
            }
        }

        protected virtual void ThermistorComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each thermistor change reloads its value from the device, which replaces any unsent
            // edit.
            Read();
        }

        protected virtual void ResistanceCorrectionTextBox_TextChanged(object sender, EventArgs e)
        {
            // Empty text and a lone "-" are partial entries, so they are left alone without
            // parsing or styling.
            if (ResistanceCorrectionTextBox.Text != "" && ResistanceCorrectionTextBox.Text != "-")
            {
                Int16 v;
                var parsed = Int16.TryParse(ResistanceCorrectionTextBox.Text, out v);

                // Out-of-range input is clamped by sign. "40000" becomes "32767" and "-40000"
                // becomes "-32768". Assigning Text re-enters this handler with parsable text.
                if (!parsed && !ResistanceCorrectionTextBox.Text.Contains("-"))
                    ResistanceCorrectionTextBox.Text = "32767";
                else if (!parsed && ResistanceCorrectionTextBox.Text.Contains("-"))
                    ResistanceCorrectionTextBox.Text = "-32768";

                if (CurrentResistanceCorrection != Convert.ToInt16(ResistanceCorrectionTextBox.Text))
                {
                    ResistanceCorrectionTextBox.Font = new System.Drawing.Font(ResistanceCorrectionTextBox.Font, System.Drawing.FontStyle.Bold);
                    SendButton.Font = new System.Drawing.Font(SendButton.Font, System.Drawing.FontStyle.Bold);
                }
                else
                {
                    ResistanceCorrectionTextBox.Font = new System.Drawing.Font(ResistanceCorrectionTextBox.Font, System.Drawing.FontStyle.Regular);
                    SendButton.Font = new System.Drawing.Font(SendButton.Font, System.Drawing.FontStyle.Regular);
                }
            }
            else
            {
                if (ResistanceCorrectionTextBox.Text == "")
                    ResistanceCorrectionTextBox.Text = "";
            }
        }

        protected virtual void ResistanceCorrectionTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits, control keys such as backspace, and '-' get through.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '-')
                e.Handled = true;
            // A '-' is accepted only while the box is empty, so it can only start the number.
            // Typing '-' after "12" is rejected.
            if (e.KeyChar == '-' && (sender as TextBox).Text.Length > 0)
                e.Handled = true;
        }

        protected virtual void ResistanceCorrectionTextBox_Leave(object sender, EventArgs e)
        {
            // Leaving an empty box writes "0". A lone "-" fails the parse below and becomes
            // "32767".
            if (ResistanceCorrectionTextBox.Text == "")
                ResistanceCorrectionTextBox.Text = "0";
            Int16 v;
            if (!Int16.TryParse(ResistanceCorrectionTextBox.Text, out v))
                ResistanceCorrectionTextBox.Text = "32767";
        }
        #endregion
    }
}
