/*
 * Shows four CEX settings from an ICexControl device in two combo boxes, two scroll bars and two
 * text boxes, and writes back only the settings that have changed. Read gets each value through a
 * ref parameter and stores it in a Current* field as the last known device value. It then copies
 * that value into the controls and raises ValuesUpdated. Send and ValuesAreDifferent compare the
 * controls with those Current* fields, so their results depend on a prior Read. Phase values are
 * handled in tenths of a degree: the scroll bars run from 0 to 3600, and the text boxes show the
 * value divided by 10.
 */
using System;
using System.Linq;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Configuration.CEX
{
    public class CexControl : System.Windows.Forms.UserControl, IConfigurationPageControl
    {
        /// <summary>
        /// Only the constructor that takes a device assigns this; with the parameterless
        /// constructor it stays null, and Read, Send and the scroll-bar handlers all call through
        /// it.
        /// </summary>
        private ICexControl device;
        protected AEGroupBox CexGroupBox;
        protected System.Windows.Forms.Label CexPhaseAngleLabel;
        protected System.Windows.Forms.Label CexOutputModeLabel;
        protected System.Windows.Forms.Label CexLockModeLabel;
        protected System.Windows.Forms.Label PhaseAngleAdjustLabel1;
        protected AEComboBox CexOutputModeComboBox;
        protected AEComboBox CexLockModeComboBox;
        protected AEScrollBar PhaseAdjustScrollBar2;
        protected System.Windows.Forms.Label PhaseAngleAdjustLabel2;
        protected System.Windows.Forms.Label CexOutputOffset;
        protected AEScrollBar PhaseAdjustScrollBar1;
        protected AETextBox PhaseOutputOffsetTextBox;
        protected AETextBox PhaseAngleAdjustTextBox;
        
        /// <summary>
        /// Backing delegate for ValuesUpdated; the add accessor skips a handler that is already in
        /// its invocation list, so each handler runs at most once per raise.
        /// </summary>
        protected System.EventHandler valuesUpdated;
        
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Last values read from the device or successfully sent to it. Send and ValuesAreDifferent
        /// compare the controls against these, and the phase fields are in tenths of a degree.
        /// </summary>
        protected ushort CurrentPhaseAngle;
        /// <summary>
        /// Read stores device codes 1, 2 and 3 as 1, but any other code is kept as read.
        /// </summary>
        protected ushort CurrentLockMode;
        /// <summary>
        /// Read stores codes 0 and 1 as 0 and keeps any other code, while Send stores 2 for the
        /// "Output off" choice.
        /// </summary>
        protected ushort CurrentOutputMode;
        protected ushort CurrentOutputPhaseOffset;

        public CexControl()
        {
            // Required for windows Form Designer support
            InitializeComponent();
        }//CexControl

        /// <summary>
        /// Wires the text boxes to the scroll bars and the scroll bars to the device; the combo-box
        /// handlers are wired in InitializeComponent instead.
        /// </summary>
        public CexControl(VFP.Forms.Configuration.CEX.ICexControl _device)
        {
            // Required for windows Form Designer support
            InitializeComponent();

            // With tenths of a degree as the unit, one small step of 10 moves the angle by 1.0
            // degree.
            PhaseAdjustScrollBar1.SmallChange = 10;
            PhaseAdjustScrollBar2.SmallChange = 10;
            PhaseAngleAdjustTextBox.Leave += new System.EventHandler(PhaseAngleAdjustTextBox1_Leave);
            PhaseOutputOffsetTextBox.Leave += new System.EventHandler(PhaseAngleAdjustTextBox2_Leave);
            PhaseAngleAdjustTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(PhaseAngleAdjustTextBox1_KeyPress);
            PhaseOutputOffsetTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(PhaseAngleAdjustTextBox2_KeyPress);
            PhaseAdjustScrollBar1.ValueChanged += new System.EventHandler(this.PhaseAdjustScrollBar1_ValueChanged);
            PhaseAdjustScrollBar2.ValueChanged += new System.EventHandler(this.PhaseAdjustScrollBar2_ValueChanged);
            
            // These assignments can fire the combo handlers wired in InitializeComponent, which
            // compare against the still-zero Current* fields and raise ValuesUpdated. Those
            // handlers do not touch the device, so assigning it afterwards is enough.
            CexLockModeComboBox.SelectedIndex = 0;
            CexOutputModeComboBox.SelectedIndex = 0;
            
            device = _device;
        }

        /// <summary>
        /// Flag to tell the device readback routine that it should not be 
        /// passing values back to us because we're right in the middle of reading them from the device.
        /// </summary>
        public bool ReadFlag { get; protected set; }

        /// <summary>
        /// The page always reports itself as editable.
        /// </summary>
        public bool ReadOnly { get { return false; } }

        public event System.EventHandler ValuesUpdated
        {
            add
            {
                // Prevents a handler from being added twice; removal uses normal delegate
                // subtraction.
                if (valuesUpdated == null || !valuesUpdated.GetInvocationList().Contains(value))
                    this.valuesUpdated += value;
            }
            remove
            {
                this.valuesUpdated -= value;
            }
        }
        
        /// <summary>
        /// Each getter returns 0 on success. On any other return, that Current* field and its
        /// controls keep their previous values. ValuesUpdated is raised once at the end, whether or
        /// not any read succeeded.
        /// </summary>
        public virtual void Read()
        {
            double CurrentPhaseOffsetInDegrees;
            double CurrentOutputPhaseOffsetInDegrees;

            ReadFlag = true;
            if (device.GetCexPhaseOffset(ref CurrentPhaseAngle) == 0)
            {
                CurrentPhaseOffsetInDegrees = Convert.ToDouble(CurrentPhaseAngle);
                // Setting the scroll bar can run PhaseAdjustScrollBar1_ValueChanged, which
                // refreshes the text box and calls SetCexPhaseOffset with the value just read.
                PhaseAdjustScrollBar1.Value = CurrentPhaseAngle;

                // A device value of 1234 is shown as 123.4.
                PhaseAngleAdjustTextBox.Text = (CurrentPhaseOffsetInDegrees/10).ToString("0.0");
            }

            if (device.GetCexLockMode(ref CurrentLockMode) == 0)
            {
                // All three lock codes map to "Lock to output" and are stored as 1, so later
                // comparisons only need to tell 0 from nonzero.
                if ((CurrentLockMode == 1) || (CurrentLockMode == 2) || (CurrentLockMode == 3))
                {
                    CurrentLockMode = 1;
                    CexLockModeComboBox.SelectedIndex = 1;

                }
                else
                {
                    // Any other code, including 0, selects the first entry, and CurrentLockMode
                    // keeps the raw code.
                    CexLockModeComboBox.SelectedIndex = 0;
                }
            }

            if (device.GetCexOutputMode(ref CurrentOutputMode) == 0)
            {
                
                // Codes 0 and 1 show as "Output on" and are stored as 0. Any other code shows
                // "Output off" and stays as read, so only a stored 2 matches that choice in Send
                // and ValuesAreDifferent.
                if ((CurrentOutputMode == 0) || (CurrentOutputMode == 1))
                {
                    CurrentOutputMode = 0;
                    CexOutputModeComboBox.SelectedIndex = 0;
                }
                else
                {
                    CexOutputModeComboBox.SelectedIndex = 1;
                }
                
            }

            if (device.GetCEXOutputPhaseOffset(ref CurrentOutputPhaseOffset) == 0)
            {
                CurrentOutputPhaseOffsetInDegrees = Convert.ToDouble(CurrentOutputPhaseOffset);
                // Like the first phase value, this assignment can run the scroll bar's
                // ValueChanged handler, which writes through SetOutputPhaseOffset.
                PhaseAdjustScrollBar2.Value = (int)CurrentOutputPhaseOffsetInDegrees;

                PhaseOutputOffsetTextBox.Text = (CurrentOutputPhaseOffsetInDegrees / 10).ToString("0.0");
            }
            ReadFlag = false;

            OnValuesUpdated();
        }//read

        /// <summary>
        /// Sends our values to the device
        /// </summary>
        public virtual void Send()
        {
            // Each setting is written only when its control differs from the stored value. The
            // stored value is updated only when the setter returns 0, so after a failed write
            // ValuesAreDifferent still reports the difference.
            int errCode;
            // Index 0 sends 0 unless the stored mode is already 0, and index 1 sends 1 unless the
            // stored mode is already nonzero, so a stored 2 or 3 counts as locked.
            if (CexLockModeComboBox.SelectedIndex == 0)
            {
                if (this.CurrentLockMode != 0)
                {
                    errCode = device.SetCexLockMode((ushort)CexLockModeComboBox.SelectedIndex);
                    if (errCode == 0)
                    {
                        this.CurrentLockMode = (ushort)CexLockModeComboBox.SelectedIndex;
                        // Returns the combo to the regular font that SelectedIndexChanged turns
                        // bold while the choice differs from the device.
                        CexLockModeComboBox.Font = new System.Drawing.Font(CexLockModeComboBox.Font, System.Drawing.FontStyle.Regular);
                    }
                }
            }
            else if (CexLockModeComboBox.SelectedIndex == 1)
            {
                if (this.CurrentLockMode == 0)
                {
                    errCode = device.SetCexLockMode((ushort)CexLockModeComboBox.SelectedIndex);
                    if (errCode == 0)
                    {
                        this.CurrentLockMode = (ushort)CexLockModeComboBox.SelectedIndex;
                        CexLockModeComboBox.Font = new System.Drawing.Font(CexLockModeComboBox.Font, System.Drawing.FontStyle.Regular);
                    }
                }
            }


            // "Output on" sends 0 only when the stored mode is 2, so a stored 0 or 1 already
            // counts as on.
            if (CexOutputModeComboBox.SelectedIndex == 0)
            {
                if (this.CurrentOutputMode == 2)
                {
                    errCode = device.SetCexOutputMode((ushort)CexOutputModeComboBox.SelectedIndex);
                    if (errCode == 0)
                    {
                        this.CurrentOutputMode = (ushort)CexOutputModeComboBox.SelectedIndex;
                        CexOutputModeComboBox.Font = new System.Drawing.Font(CexOutputModeComboBox.Font, System.Drawing.FontStyle.Regular);
                    }
                }
            }
            else if (CexOutputModeComboBox.SelectedIndex == 1)
            {
                if (this.CurrentOutputMode != 2)
                {
                    // "Output off" is sent as device code 2, not as the combo index.
                    errCode = device.SetCexOutputMode(2);
                    if (errCode == 0)
                    {
                        if (CexOutputModeComboBox.SelectedIndex == 1)
                            this.CurrentOutputMode = 2;
                        else
                            this.CurrentOutputMode = (ushort)CexOutputModeComboBox.SelectedIndex;

                        CexOutputModeComboBox.Font = new System.Drawing.Font(CexOutputModeComboBox.Font, System.Drawing.FontStyle.Regular);
                    }
                }
            }

            // The scroll bar already holds tenths of a degree, so its value is sent unchanged as a
            // ushort.
            if (PhaseAdjustScrollBar1.Value != this.CurrentPhaseAngle)
            {
                errCode = device.SetCexPhaseOffset((ushort)PhaseAdjustScrollBar1.Value);
                if (errCode == 0)
                    this.CurrentPhaseAngle = (ushort)PhaseAdjustScrollBar1.Value;
            }

            // This compares against the value last read or sent, not against the immediate write
            // that PhaseAdjustScrollBar2_ValueChanged makes.
            if(PhaseAdjustScrollBar2.Value != this.CurrentOutputPhaseOffset)
            {
                errCode = device.SetOutputPhaseOffset((ushort)PhaseAdjustScrollBar2.Value);
                if (errCode == 0)
                    this.CurrentOutputPhaseOffset = (ushort)PhaseAdjustScrollBar2.Value;
            }
        }//send

        /// <summary>
        /// Compares control values to saved values
        /// </summary>
        /// <returns>True if the values are different</returns>
        public virtual bool ValuesAreDifferent()
        {
            // Applies the same rules as Send and returns at the first difference, checking phase
            // angle, output offset, lock mode, then output mode. For example, scroll bar 1 at 455
            // against a stored 450 returns true at once.
            if (this.CurrentPhaseAngle != PhaseAdjustScrollBar1.Value)
                return true;
            else if (CurrentOutputPhaseOffset != PhaseAdjustScrollBar2.Value)
                return true;

            if (CexLockModeComboBox.SelectedIndex == 0)
            {
                if (this.CurrentLockMode != 0)
                    return true;
            }
            else if (CexLockModeComboBox.SelectedIndex == 1)
            {
                if (this.CurrentLockMode == 0)
                    return true;
            }

            if (CexOutputModeComboBox.SelectedIndex == 0)
            {
                if (this.CurrentOutputMode == 2)
                    return true;
            }
            else if (CexOutputModeComboBox.SelectedIndex == 1)
            {
                if (this.CurrentOutputMode != 2)
                    return true;
            }

            return false;
        }//ValuesAreDifferent

        /// <summary>
        /// Sends this page as the sender with empty arguments; Read and both combo handlers raise
        /// it, but the scroll and text handlers do not.
        /// </summary>
        protected virtual void OnValuesUpdated()
        {
            if (valuesUpdated != null)
                valuesUpdated(this, System.EventArgs.Empty);
        }

        #region Event Handlers

        protected virtual void CexLockModeComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The combo index is compared directly with the stored code, which works because Read
            // normalizes codes 1 to 3 to 1. Bold marks a choice that Send would write.
            if (CexLockModeComboBox.SelectedIndex != this.CurrentLockMode)
            {
                CexLockModeComboBox.Font = new System.Drawing.Font(this.CexLockModeComboBox.Font, System.Drawing.FontStyle.Bold);
            }
            else
            {
                CexLockModeComboBox.Font = new System.Drawing.Font(this.CexLockModeComboBox.Font, System.Drawing.FontStyle.Regular);
            }

            OnValuesUpdated();
        }//CexLockModeComboBox_SelectedIndexChanged

        protected virtual void CexOutputModeComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Uses the regular font when the choice matches the stored code under Read's mapping
            // ("Output on" for 0 or 1, "Output off" for 2) and bold otherwise.
            if ( ((CexOutputModeComboBox.SelectedIndex == 0) && ((this.CurrentOutputMode == 0)||(this.CurrentOutputMode == 1))) ||
                ((CexOutputModeComboBox.SelectedIndex == 1) && (this.CurrentOutputMode == 2)))
            {
                CexOutputModeComboBox.Font = new System.Drawing.Font(CexOutputModeComboBox.Font, System.Drawing.FontStyle.Regular);
            }
            else
            {
                CexOutputModeComboBox.Font = new System.Drawing.Font(CexOutputModeComboBox.Font, System.Drawing.FontStyle.Bold);
            }

            OnValuesUpdated();
        }//CexOutputModeComboBox_SelectedIndexChanged

        /// <summary>
        /// Converts tenths to degrees for display, so 2705 shows as 270.5. The value is written to
        /// the device at once, without checking the return code or updating CurrentPhaseAngle.
        /// </summary>
        protected virtual void PhaseAdjustScrollBar1_ValueChanged(object sender, System.EventArgs e)
        {
            double PhaseAngleDegrees = Convert.ToDouble(PhaseAdjustScrollBar1.Value);
            PhaseAngleDegrees = PhaseAngleDegrees / 10;

            PhaseAngleAdjustTextBox.Text = PhaseAngleDegrees.ToString("N1");

            device.SetCexPhaseOffset((ushort)(PhaseAdjustScrollBar1.Value));
        }//PhaseAdjustScrollBar1_ValueChanged

        /// <summary>
        /// Same display conversion for the output phase offset, with an immediate write through
        /// SetOutputPhaseOffset that leaves CurrentOutputPhaseOffset unchanged.
        /// </summary>
        protected virtual void PhaseAdjustScrollBar2_ValueChanged(object sender, System.EventArgs e)
        {
            double PhaseAngleDegrees = Convert.ToDouble(PhaseAdjustScrollBar2.Value);
            PhaseAngleDegrees = PhaseAngleDegrees / 10;

            PhaseOutputOffsetTextBox.Text = PhaseAngleDegrees.ToString("N1");

            device.SetOutputPhaseOffset((ushort)(PhaseAdjustScrollBar2.Value));
        }

        protected virtual void PhaseAngleAdjustTextBox1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            char ch = e.KeyChar;

            // Allow only digits, Control kestrokes (e.g. Backspace), and only one decimal point
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
                e.Handled = true;

            // Setting Handled drops the key. A second point is rejected by checking the text
            // already in the box.
            if (e.KeyChar == '.' && (sender as System.Windows.Forms.TextBox).Text.IndexOf('.') > -1)
                e.Handled = true;


            // Enter arrives as '\r', which is a control character, so it passes the filter and
            // commits the entry through the Leave handler.
            if (ch == '\r')
            {
                PhaseAngleAdjustTextBox1_Leave(sender, e);
            }
        }//PhaseAngleAdjustTextBox1_KeyPress

        /// <summary>
        /// Same key filter for the output offset box; Enter commits through
        /// PhaseAngleAdjustTextBox2_Leave.
        /// </summary>
        protected virtual void PhaseAngleAdjustTextBox2_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            char ch = e.KeyChar;

            // Allow only digits, Control kestrokes (e.g. Backspace), and only one decimal point
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
                e.Handled = true;

            if (e.KeyChar == '.' && (sender as System.Windows.Forms.TextBox).Text.IndexOf('.') > -1)
                e.Handled = true;


            if (ch == '\r')
            {
                PhaseAngleAdjustTextBox2_Leave(sender, e);
            }
        }//PhaseAngleAdjustTextBox2_KeyPress

        /// <summary>
        /// Parses the text as degrees, scales it to tenths and clamps it to 0 to 3600 before
        /// setting the scroll bar, whose handler reformats the text and writes the device. For
        /// example, "123.45" becomes 1234.5, is truncated to 1234 and shows as 123.4. Empty or
        /// unparsable text changes nothing.
        /// </summary>
        protected virtual void PhaseAngleAdjustTextBox1_Leave(object sender, System.EventArgs e)
        {
            if (PhaseAngleAdjustTextBox.Text != "")
            {
                double EntryVal;
                if (double.TryParse(PhaseAngleAdjustTextBox.Text, out EntryVal))
                {
                    EntryVal = EntryVal * 10;

                    if (EntryVal < 0) EntryVal = 0;

                    if (EntryVal > 3600) EntryVal = 3600;

                    PhaseAdjustScrollBar1.Value = (int)EntryVal;
                }
            }
        }//PhaseAngleAdjustTextBox1_Leave

        /// <summary>
        /// Same parse, scale and clamp for the output offset, so "400" gives 4000, which is clamped
        /// to 3600, or 360.0 degrees.
        /// </summary>
        protected virtual void PhaseAngleAdjustTextBox2_Leave(object sender, System.EventArgs e)
        {
            if (PhaseOutputOffsetTextBox.Text != "")
            {
                double EntryVal;
                if (double.TryParse(PhaseOutputOffsetTextBox.Text, out EntryVal))
                {
                    EntryVal = EntryVal * 10;

                    if (EntryVal < 0) EntryVal = 0;

                    if (EntryVal > 3600) EntryVal = 3600;

                    PhaseAdjustScrollBar2.Value = (int)EntryVal;
                }
            }
        }//PhaseAngleAdjustTextBox2_Leave
        #endregion


        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; base.Dispose releases the child
            // controls.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires both combo SelectedIndexChanged handlers. Both scroll bars
        /// get Maximum 3600 to match the 0 to 360.0 degree range in tenths.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.CexGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.PhaseOutputOffsetTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.PhaseAngleAdjustTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.PhaseAdjustScrollBar2 = new VFP.Forms.BaseControls.AEScrollBar();
            this.PhaseAngleAdjustLabel2 = new System.Windows.Forms.Label();
            this.CexOutputOffset = new System.Windows.Forms.Label();
            this.PhaseAdjustScrollBar1 = new VFP.Forms.BaseControls.AEScrollBar();
            this.PhaseAngleAdjustLabel1 = new System.Windows.Forms.Label();
            this.CexOutputModeComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.CexLockModeComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.CexPhaseAngleLabel = new System.Windows.Forms.Label();
            this.CexOutputModeLabel = new System.Windows.Forms.Label();
            this.CexLockModeLabel = new System.Windows.Forms.Label();
            this.CexGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // CexGroupBox
            // 
            this.CexGroupBox.BorderWidth = 1F;
            this.CexGroupBox.Controls.Add(this.PhaseOutputOffsetTextBox);
            this.CexGroupBox.Controls.Add(this.PhaseAngleAdjustTextBox);
            this.CexGroupBox.Controls.Add(this.PhaseAdjustScrollBar2);
            this.CexGroupBox.Controls.Add(this.PhaseAngleAdjustLabel2);
            this.CexGroupBox.Controls.Add(this.CexOutputOffset);
            this.CexGroupBox.Controls.Add(this.PhaseAdjustScrollBar1);
            this.CexGroupBox.Controls.Add(this.PhaseAngleAdjustLabel1);
            this.CexGroupBox.Controls.Add(this.CexOutputModeComboBox);
            this.CexGroupBox.Controls.Add(this.CexLockModeComboBox);
            this.CexGroupBox.Controls.Add(this.CexPhaseAngleLabel);
            this.CexGroupBox.Controls.Add(this.CexOutputModeLabel);
            this.CexGroupBox.Controls.Add(this.CexLockModeLabel);
            this.CexGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CexGroupBox.Location = new System.Drawing.Point(0, 0);
            this.CexGroupBox.Name = "CexGroupBox";
            this.CexGroupBox.Size = new System.Drawing.Size(295, 285);
            this.CexGroupBox.TabIndex = 0;
            this.CexGroupBox.TabStop = false;
            this.CexGroupBox.Text = "CEX";
            // 
            // PhaseOutputOffsetTextBox
            // 
            this.PhaseOutputOffsetTextBox.Location = new System.Drawing.Point(202, 193);
            this.PhaseOutputOffsetTextBox.MaxLength = 5;
            this.PhaseOutputOffsetTextBox.MonitorModeDependent = true;
            this.PhaseOutputOffsetTextBox.Name = "PhaseOutputOffsetTextBox";
            this.PhaseOutputOffsetTextBox.Size = new System.Drawing.Size(77, 20);
            this.PhaseOutputOffsetTextBox.TabIndex = 15;
            // 
            // PhaseAngleAdjustTextBox
            // 
            this.PhaseAngleAdjustTextBox.Location = new System.Drawing.Point(202, 83);
            this.PhaseAngleAdjustTextBox.MaxLength = 5;
            this.PhaseAngleAdjustTextBox.MonitorModeDependent = true;
            this.PhaseAngleAdjustTextBox.Name = "PhaseAngleAdjustTextBox";
            this.PhaseAngleAdjustTextBox.Size = new System.Drawing.Size(77, 20);
            this.PhaseAngleAdjustTextBox.TabIndex = 14;
            // 
            // PhaseAdjustScrollBar2
            // 
            this.PhaseAdjustScrollBar2.Location = new System.Drawing.Point(35, 250);
            this.PhaseAdjustScrollBar2.Maximum = 3600;
            this.PhaseAdjustScrollBar2.MonitorModeDependent = true;
            this.PhaseAdjustScrollBar2.Name = "PhaseAdjustScrollBar2";
            this.PhaseAdjustScrollBar2.Orientation = VFP.Forms.BaseControls.ScrollBarOrientation.Horizontal;
            this.PhaseAdjustScrollBar2.Size = new System.Drawing.Size(244, 19);
            this.PhaseAdjustScrollBar2.TabIndex = 13;
            // 
            // PhaseAngleAdjustLabel2
            // 
            this.PhaseAngleAdjustLabel2.AutoSize = true;
            this.PhaseAngleAdjustLabel2.Location = new System.Drawing.Point(32, 226);
            this.PhaseAngleAdjustLabel2.Name = "PhaseAngleAdjustLabel2";
            this.PhaseAngleAdjustLabel2.Size = new System.Drawing.Size(169, 13);
            this.PhaseAngleAdjustLabel2.TabIndex = 9;
            this.PhaseAngleAdjustLabel2.Text = "Phase angle adjustment (0-360.0°)";
            // 
            // CexOutputOffset
            // 
            this.CexOutputOffset.AutoSize = true;
            this.CexOutputOffset.Location = new System.Drawing.Point(32, 196);
            this.CexOutputOffset.Name = "CexOutputOffset";
            this.CexOutputOffset.Size = new System.Drawing.Size(122, 13);
            this.CexOutputOffset.TabIndex = 8;
            this.CexOutputOffset.Text = "CEX output phase offset";
            // 
            // PhaseAdjustScrollBar1
            // 
            this.PhaseAdjustScrollBar1.Location = new System.Drawing.Point(35, 143);
            this.PhaseAdjustScrollBar1.Maximum = 3600;
            this.PhaseAdjustScrollBar1.MonitorModeDependent = true;
            this.PhaseAdjustScrollBar1.Name = "PhaseAdjustScrollBar1";
            this.PhaseAdjustScrollBar1.Orientation = VFP.Forms.BaseControls.ScrollBarOrientation.Horizontal;
            this.PhaseAdjustScrollBar1.Size = new System.Drawing.Size(244, 19);
            this.PhaseAdjustScrollBar1.TabIndex = 6;
            // 
            // PhaseAngleAdjustLabel1
            // 
            this.PhaseAngleAdjustLabel1.AutoSize = true;
            this.PhaseAngleAdjustLabel1.Location = new System.Drawing.Point(32, 120);
            this.PhaseAngleAdjustLabel1.Name = "PhaseAngleAdjustLabel1";
            this.PhaseAngleAdjustLabel1.Size = new System.Drawing.Size(169, 13);
            this.PhaseAngleAdjustLabel1.TabIndex = 5;
            this.PhaseAngleAdjustLabel1.Text = "Phase angle adjustment (0-360.0°)";
            // 
            // CexOutputModeComboBox
            // 
            this.CexOutputModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CexOutputModeComboBox.FormattingEnabled = true;
            this.CexOutputModeComboBox.Items.AddRange(new object[] {
            "Output on",
            "Output off"});
            this.CexOutputModeComboBox.Location = new System.Drawing.Point(158, 46);
            this.CexOutputModeComboBox.MonitorModeDependent = true;
            this.CexOutputModeComboBox.Name = "CexOutputModeComboBox";
            this.CexOutputModeComboBox.Size = new System.Drawing.Size(121, 21);
            this.CexOutputModeComboBox.TabIndex = 4;
            this.CexOutputModeComboBox.SelectedIndexChanged += new System.EventHandler(this.CexOutputModeComboBox_SelectedIndexChanged);
            // 
            // CexLockModeComboBox
            // 
            this.CexLockModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CexLockModeComboBox.FormattingEnabled = true;
            this.CexLockModeComboBox.Items.AddRange(new object[] {
            "Disbled",
            "Lock to output"});
            this.CexLockModeComboBox.Location = new System.Drawing.Point(158, 19);
            this.CexLockModeComboBox.MonitorModeDependent = true;
            this.CexLockModeComboBox.Name = "CexLockModeComboBox";
            this.CexLockModeComboBox.Size = new System.Drawing.Size(121, 21);
            this.CexLockModeComboBox.TabIndex = 3;
            this.CexLockModeComboBox.SelectedIndexChanged += new System.EventHandler(this.CexLockModeComboBox_SelectedIndexChanged);
            // 
            // CexPhaseAngleLabel
            // 
            this.CexPhaseAngleLabel.AutoSize = true;
            this.CexPhaseAngleLabel.Location = new System.Drawing.Point(32, 86);
            this.CexPhaseAngleLabel.Name = "CexPhaseAngleLabel";
            this.CexPhaseAngleLabel.Size = new System.Drawing.Size(147, 13);
            this.CexPhaseAngleLabel.TabIndex = 2;
            this.CexPhaseAngleLabel.Text = "CEX phase angle (in degrees)";
            // 
            // CexOutputModeLabel
            // 
            this.CexOutputModeLabel.AutoSize = true;
            this.CexOutputModeLabel.Location = new System.Drawing.Point(32, 49);
            this.CexOutputModeLabel.Name = "CexOutputModeLabel";
            this.CexOutputModeLabel.Size = new System.Drawing.Size(90, 13);
            this.CexOutputModeLabel.TabIndex = 1;
            this.CexOutputModeLabel.Text = "CEX output mode";
            // 
            // CexLockModeLabel
            // 
            this.CexLockModeLabel.AutoSize = true;
            this.CexLockModeLabel.Location = new System.Drawing.Point(32, 22);
            this.CexLockModeLabel.Name = "CexLockModeLabel";
            this.CexLockModeLabel.Size = new System.Drawing.Size(80, 13);
            this.CexLockModeLabel.TabIndex = 0;
            this.CexLockModeLabel.Text = "CEX lock mode";
            // 
            // CexControl
            // 
            this.Controls.Add(this.CexGroupBox);
            this.Name = "CexControl";
            this.Size = new System.Drawing.Size(295, 285);
            this.CexGroupBox.ResumeLayout(false);
            this.CexGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
