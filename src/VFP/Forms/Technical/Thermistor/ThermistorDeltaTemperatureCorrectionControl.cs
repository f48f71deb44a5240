/*
 * Shows and edits a thermistor delta temperature. Read loads it from the chosen source and stores
 * destination, source and value as a baseline. The change handlers bold any field that differs
 * from the baseline, and bold Send with it. Send writes only when something differs, and the sent
 * state becomes the new baseline.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Technical.Thermistor
{
    public partial class ThermistorDeltaTemperatureCorrectionControl : UserControl, ITechnicalPageControl
    {
        private IThermistorDeltaTemperature device;

        /// <summary>
        /// Last value read from or sent to the device. The text box is compared against it to
        /// decide bold styling and whether Send has anything to write.
        /// </summary>
        protected float CurrentThermistorDeltaTemperature;
        /// <summary>
        /// Combo box indexes as of the last successful Read or Send, or 0 after construction; with
        /// the value they make up the baseline.
        /// </summary>
        protected ushort CurrentDestination, CurrentSource;

        /// <summary>
        /// Setting SelectedIndex to 0 raises SelectedIndexChanged while the baseline fields still
        /// hold their default 0, so the handlers leave the fonts regular.
        /// </summary>
        public ThermistorDeltaTemperatureCorrectionControl() { InitializeComponent(); DestinationComboBox.SelectedIndex = 0; CurrentDestination = (ushort)DestinationComboBox.SelectedIndex; SourceComboBox.SelectedIndex = 0; CurrentSource = (ushort)SourceComboBox.SelectedIndex; }

        public ThermistorDeltaTemperatureCorrectionControl(IThermistorDeltaTemperature _device)
        {
            InitializeComponent();

            device = _device;

            DestinationComboBox.SelectedIndex = 0;
            CurrentDestination = (ushort)DestinationComboBox.SelectedIndex;
            SourceComboBox.SelectedIndex = 0;
            CurrentSource = (ushort)SourceComboBox.SelectedIndex;
        }

        public virtual void Read()
        {
            // A negative index means nothing is chosen, so no read is made. The index is sent as
            // is: 0 for RAM and 1 for EEPROM, in item order. On a non-zero return the text and
            // fonts stay unchanged.
            if (SourceComboBox.SelectedIndex >= 0)
            {
                if (device.GetThermistorDeltaTemperature(
                    (ushort)SourceComboBox.SelectedIndex,
                    ref CurrentThermistorDeltaTemperature)
                    == 0)
                {
                    // N3 gives three decimals, so 1.5 shows as "1.500". The TextChanged this
                    // raises matches the stored value and leaves the box regular.
                    InverterOneTextBox.Text = CurrentThermistorDeltaTemperature.ToString("N3");
                    CurrentDestination = (ushort)DestinationComboBox.SelectedIndex;
                    CurrentSource = (ushort)SourceComboBox.SelectedIndex;
                    InverterOneTextBox.Font = new Font(InverterOneTextBox.Font, FontStyle.Regular);
                    DestinationComboBox.Font = new Font(DestinationComboBox.Font, FontStyle.Regular);
                    SourceComboBox.Font = new Font(SourceComboBox.Font, FontStyle.Regular);
                    SendButton.Font = new Font(SendButton.Font, FontStyle.Regular);
                }
            }
        }

        public virtual void Send()
        {
            double parsedValue;
            if (DestinationComboBox.SelectedIndex >= 0 && double.TryParse(InverterOneTextBox.Text, out parsedValue))
            {
                // Skips the write when destination, source and value all match the baseline, so
                // pressing Send twice writes once.
                if (CurrentDestination != DestinationComboBox.SelectedIndex ||
                    CurrentSource != SourceComboBox.SelectedIndex ||
                    CurrentThermistorDeltaTemperature != Convert.ToDouble(InverterOneTextBox.Text))
                {
                    // The value is narrowed to float for the device. Only a zero return updates
                    // the baseline and clears the bold, so a failed write keeps the edited fields
                    // marked.
                    if (device.SetThermistorDeltaTemperature(
                        (ushort)DestinationComboBox.SelectedIndex,
                        (float)Convert.ToDouble(InverterOneTextBox.Text))
                        == 0)
                    {
                        CurrentThermistorDeltaTemperature = (float)Convert.ToDouble(InverterOneTextBox.Text);
                        InverterOneTextBox.Font = new Font(InverterOneTextBox.Font, FontStyle.Regular);
                        CurrentDestination = (ushort)DestinationComboBox.SelectedIndex;
                        DestinationComboBox.Font = new Font(DestinationComboBox.Font, FontStyle.Regular);
                        CurrentSource = (ushort)SourceComboBox.SelectedIndex;
                        SourceComboBox.Font = new Font(SourceComboBox.Font, FontStyle.Regular);
                        SendButton.Font = new Font(SendButton.Font, FontStyle.Regular);
                    }
                }
            }
        }
        /// <summary>
        /// Bold flags a destination that differs from the baseline; choosing the baseline index
        /// again restores regular fonts, and the source handler below follows the same rule.
        /// </summary>
        protected virtual void DestinationComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CurrentDestination != DestinationComboBox.SelectedIndex)
            {
                DestinationComboBox.Font = new Font(DestinationComboBox.Font, FontStyle.Bold);
                SendButton.Font = new Font(SendButton.Font, FontStyle.Bold);
            }
            else
            {
                DestinationComboBox.Font = new Font(DestinationComboBox.Font, FontStyle.Regular);
                SendButton.Font = new Font(SendButton.Font, FontStyle.Regular);
            }
        }

        protected virtual void SourceComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CurrentSource != SourceComboBox.SelectedIndex)
            {
                SourceComboBox.Font = new Font(SourceComboBox.Font, FontStyle.Bold);
                SendButton.Font = new Font(SendButton.Font, FontStyle.Bold);
            }
            else
            {
                SourceComboBox.Font = new Font(SourceComboBox.Font, FontStyle.Regular);
                SendButton.Font = new Font(SendButton.Font, FontStyle.Regular);
            }
        }

        protected virtual void SendButton_Click(object sender, EventArgs e)
        {
            Send();
        }

        protected virtual void ReadButton_Click(object sender, EventArgs e)
        {
            Read();
        }
        protected virtual void InverterOneTextBox_TextChanged(object sender, EventArgs e)
        {
            if (!(InverterOneTextBox.Text == "" || InverterOneTextBox.Text == "-" || InverterOneTextBox.Text == "." || InverterOneTextBox.Text == "-."))
            {
                // Values outside -8388608 to 8388607 are replaced by the nearer limit. Assigning
                // Text runs this handler again, which then sees an in-range value; typing 9000000
                // yields "8388607.000".
                if ((float)Convert.ToDouble(InverterOneTextBox.Text) > 8388607f)
                    InverterOneTextBox.Text = "8388607.000";
                else if ((float)Convert.ToDouble(InverterOneTextBox.Text) < -8388608f)
                    InverterOneTextBox.Text = "-8388608.000";

                if (CurrentThermistorDeltaTemperature != (float)Convert.ToDouble(InverterOneTextBox.Text))
                {
                    InverterOneTextBox.Font = new Font(InverterOneTextBox.Font, FontStyle.Bold);
                    SendButton.Font = new Font(SendButton.Font, FontStyle.Bold);
                }
                else
                {
                    InverterOneTextBox.Font = new Font(InverterOneTextBox.Font, FontStyle.Regular);
                    SendButton.Font = new Font(SendButton.Font, FontStyle.Regular);
                }
            }
            else if (InverterOneTextBox.Text == "")
                InverterOneTextBox.Text = "";
        }

        /// <summary>
        /// Lets through only digits, control keys, one decimal point and a minus sign. The minus is
        /// accepted only while the box is empty.
        /// </summary>
        protected virtual void ResistanceCorrectionTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '-' && e.KeyChar != '.')
                e.Handled = true;

            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
                e.Handled = true;

            if (e.KeyChar == '-' && (sender as TextBox).Text.Length > 0)
                e.Handled = true;
        }

        /// <summary>
        /// Replaces an empty box with zero on leaving. That raises TextChanged, which bolds the box
        /// if the baseline is not zero.
        /// </summary>
        protected virtual void InverterOneTextBox_Leave(object sender, EventArgs e)
        {
            if (InverterOneTextBox.Text == "")
                InverterOneTextBox.Text = "0.000";
        }
    }
}
