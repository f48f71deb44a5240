/*
 * A modal dialog that shows a message, one row of buttons and an optional system icon, and returns
 * the button the user pressed as a DialogResult. Show builds a new instance and runs it modally.
 * The constructor fills the label, then SetButtons reveals one of the button panels, which all
 * start hidden, and SetIcon picks or hides the icon. Every button's Click event goes to a handler
 * that sets DialogResult and closes the form, which ends ShowDialog with that value. Several
 * button panels share the same handler for the same answer, so any panel's OK button yields
 * DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using VFP.Lib;

namespace VFP.Forms
{
    /// <summary>
    /// Styled message box.
    /// </summary>
    public class AEMessageBox : ElvoZo
    {
        /// <summary>
        /// Shows a message box with the specified arguments.
        /// </summary>
        /// <param name="message">Message to display.</param>
        /// <param name="buttons">Buttons to display.</param>
        /// <param name="icon">Icon to display.</param>
        /// <returns>DialogResult from the button clicked.</returns>
        public static DialogResult Show(string message, MessageButtons buttons = MessageButtons.OK, MessageBoxIcon icon = MessageBoxIcon.None)
        {
            // A fresh form is built on every call, so the text, panel and icon chosen for one
            // message never carry over to the next.
            AEMessageBox aeMessageBox = new AEMessageBox(message, buttons, icon);

            // ShowDialog blocks until the form closes and returns the DialogResult it holds at
            // that moment, which the click handlers set just before closing.
            return aeMessageBox.ShowDialog();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AEMessageBox"/> class.
        /// </summary>
        /// <param name="message">Message to display.</param>
        /// <param name="buttons">Buttons to display.</param>
        /// <param name="icon">Icon to display.</param>
        public AEMessageBox(string message, MessageButtons buttons, MessageBoxIcon icon)
        {
            // Must run first: every control field is null until InitializeComponent creates it,
            // and the following lines would throw a NullReferenceException without it.
            this.InitializeComponent();
            this.BorderColor = AppConstants.VFP_TRIM_COLOR;
            // The label auto-sizes with a maximum width of 290 and no height limit, so long text
            // wraps at 290 pixels and grows downward; the auto-sizing flow panel and form grow
            // with it.
            this.MessageLabel.Text = message;
            // CenterParent places the dialog over its owner when shown modally.
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = true;
            // SetButtons and SetIcon are virtual, so a subclass override runs here before that
            // subclass's own constructor body, and it cannot rely on fields the subclass sets
            // there.
            this.SetButtons(buttons);
            this.SetIcon(icon);
        }

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Label to display message.
        /// </summary>
        private BaseControls.AELabel MessageLabel;
        /// <summary>
        /// Main flow layout panel.
        /// </summary>
        protected FlowLayoutPanel MainFlowLayoutPanel;
        /// <summary>
        /// OK and cancel button panel.
        /// </summary>
        protected Panel OKCancelButtonPanel;
        /// <summary>
        /// OK button 2.
        /// </summary>
        protected BaseControls.AEButton OkButton2;
        /// <summary>
        /// OK button panel.
        /// </summary>
        protected Panel OKButtonPanel;
        /// <summary>
        /// OK button 1.
        /// </summary>
        protected BaseControls.AEButton OkButton1;
        /// <summary>
        /// Yes, no, and cancel button panel.
        /// </summary>
        protected Panel YesNoCancelButtonPanel;
        /// <summary>
        /// Cancel button 2.
        /// </summary>
        protected BaseControls.AEButton CancelButton2;
        /// <summary>
        /// Yes button 1.
        /// </summary>
        protected BaseControls.AEButton YesButton1;
        /// <summary>
        /// Cancel button 1.
        /// </summary>
        protected BaseControls.AEButton CancelButton1;
        /// <summary>
        /// Yes ad no button panel.
        /// </summary>
        protected Panel YesNoButtonPanel;
        /// <summary>
        /// No Button 2.
        /// </summary>
        protected BaseControls.AEButton NoButton2;
        /// <summary>
        /// Yes button 2.
        /// </summary>
        protected BaseControls.AEButton YesButton2;
        /// <summary>
        /// No button 1.
        /// </summary>
        protected BaseControls.AEButton NoButton1;
        /// <summary>
        /// Retry and Cancel button panel.
        /// </summary>
        protected Panel RetryCancelButtonPanel;
        /// <summary>
        /// Cancel button 3.
        /// </summary>
        protected BaseControls.AEButton CancelButton3;
        /// <summary>
        /// Retry button 1.
        /// </summary>
        protected BaseControls.AEButton RetryButton1;
        /// <summary>
        /// Abort, retry, and ignore button panel.
        /// </summary>
        protected Panel AbortRetryIgnoreButtonPanel;
        /// <summary>
        /// Retry button 2.
        /// </summary>
        protected BaseControls.AEButton RetryButton2;
        /// <summary>
        /// Ignore button 2.
        /// </summary>
        protected BaseControls.AEButton IgnoreButton2;
        /// <summary>
        /// Abort button 1.
        /// </summary>
        protected BaseControls.AEButton AbortButton1;
        /// <summary>
        /// Icon to display.
        /// </summary>
        protected PictureBox IconPictureBox;
        /// <summary>
        /// Cancel button panel.
        /// </summary>
        protected Panel CancelButtonPanel;
        /// <summary>
        /// Cancel button 4.
        /// </summary>
        protected BaseControls.AEButton CancelButton4;

        /// <summary>
        /// Sets the message button types.
        /// </summary>
        /// <param name="buttons">Buttons to show.</param>
        protected virtual void SetButtons(MessageButtons buttons)
        {
            // Only the chosen panel becomes visible. Because the flow panel skips hidden controls
            // when laying out, that panel sits directly below the label as the only button row.
            switch (buttons)
            {
                case MessageButtons.OK:
                    this.OKButtonPanel.Show();

                    break;
                case MessageButtons.OKCancel:
                    this.OKCancelButtonPanel.Show();

                    break;
                case MessageButtons.Cancel:
                    this.CancelButtonPanel.Show();

                    break;
                case MessageButtons.AbortRetryIgnore:
                    this.AbortRetryIgnoreButtonPanel.Show();

                    break;
                case MessageButtons.RetryCancel:
                    this.RetryCancelButtonPanel.Show();

                    break;
                case MessageButtons.YesNo:
                    this.YesNoButtonPanel.Show();

                    break;
                case MessageButtons.YesNoCancel:
                    this.YesNoCancelButtonPanel.Show();

                    break;
                // Any value not listed above, such as an integer cast to MessageButtons, falls
                // back to the single OK button, so the dialog always has a way to close with a
                // result.
                default:
                    this.OKButtonPanel.Show();

                    break;
            }
        }

        /// <summary>
        /// Sets the message icon type.
        /// </summary>
        /// <param name="icon">Icon to show.</param>
        protected virtual void SetIcon(MessageBoxIcon icon)
        {
            // MessageBoxIcon has aliases with equal values, so Error and Stop match the Hand case,
            // Information matches Asterisk, and Warning matches Exclamation. For example, passing
            // MessageBoxIcon.Error shows the system error icon.
            switch (icon)
            {
                case MessageBoxIcon.Hand:
                    // The bitmap is set as a background image with Zoom layout, so it scales to
                    // fit the 30 by 30 picture box.
                    this.IconPictureBox.BackgroundImage = SystemIcons.Error.ToBitmap();

                    break;
                case MessageBoxIcon.Asterisk:
                    this.IconPictureBox.BackgroundImage = SystemIcons.Information.ToBitmap();

                    break;
                case MessageBoxIcon.Question:
                    this.IconPictureBox.BackgroundImage = SystemIcons.Question.ToBitmap();

                    break;
                case MessageBoxIcon.Exclamation:
                    this.IconPictureBox.BackgroundImage = SystemIcons.Warning.ToBitmap();

                    break;
                // None and any unmatched value hide the picture box. The message panel keeps its
                // fixed position either way.
                case MessageBoxIcon.None:
                default:
                    this.IconPictureBox.Hide();

                    break;
            }
        }

        /// <summary>
        /// Event handler for OK button OnClick event.
        /// </summary>
        /// <param name="sender">Object that sent method call.</param>
        /// <param name="e">Contains event data.</param>
        protected virtual void OKButton_Click(object sender, EventArgs e)
        {
            // DialogResult is set before Close so ShowDialog returns OK. Both OkButton1 and
            // OkButton2 are wired to this handler.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Event handler for Cancel button OnClick event.
        /// </summary>
        /// <param name="sender">Object that sent method call.</param>
        /// <param name="e">Contains event data.</param>
        protected virtual void CancelButton_Click(object sender, EventArgs e)
        {
            // Shared by CancelButton1 through CancelButton4. Each of them makes ShowDialog return
            // Cancel.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Event handler for Yes button OnClick event.
        /// </summary>
        /// <param name="sender">Object that sent method call.</param>
        /// <param name="e">Contains event data.</param>
        protected virtual void YesButton_Click(object sender, EventArgs e)
        {
            // Shared by YesButton1 and YesButton2.
            this.DialogResult = DialogResult.Yes;
            this.Close();
        }

        /// <summary>
        /// Event handler for No button OnClick event.
        /// </summary>
        /// <param name="sender">Object that sent method call.</param>
        /// <param name="e">Contains event data.</param>
        protected virtual void NoButton_Click(object sender, EventArgs e)
        {
            // Shared by NoButton1 and NoButton2.
            this.DialogResult = DialogResult.No;
            this.Close();
        }

        /// <summary>
        /// Event handler for Retry button OnClick event.
        /// </summary>
        /// <param name="sender">Object that sent method call.</param>
        /// <param name="e">Contains event data.</param>
        protected virtual void RetryButton_Click(object sender, EventArgs e)
        {
            // Shared by RetryButton1 and RetryButton2, in the retry-cancel and abort-retry-ignore
            // panels.
            this.DialogResult = DialogResult.Retry;
            this.Close();
        }

        /// <summary>
        /// Event handler for Ignore button OnClick event.
        /// </summary>
        /// <param name="sender">Object that sent method call.</param>
        /// <param name="e">Contains event data.</param>
        protected virtual void IgnoreButton_Click(object sender, EventArgs e)
        {
            // Only IgnoreButton2 is wired to this handler.
            this.DialogResult = DialogResult.Ignore;
            this.Close();
        }

        /// <summary>
        /// Event handler for Abort button OnClick event.
        /// </summary>
        /// <param name="sender">Object that sent method call.</param>
        /// <param name="e">Contains event data.</param>
        protected virtual void AbortButton_Click(object sender, EventArgs e)
        {
            // Only AbortButton1 is wired to this handler.
            this.DialogResult = DialogResult.Abort;
            this.Close();
        }

        /// <summary>
        /// Dispose of the form.
        /// </summary>
        /// <param name="disposing">true if disposing managed resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose, where disposing is
            // true, and only when a container exists.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            // The base form's dispose also disposes the child controls in its Controls collection,
            // including every button panel and the buttons inside them.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify the contents of this method.
        /// </summary>
        private void InitializeComponent()
        {
            this.MainFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.MessageLabel = new VFP.Forms.BaseControls.AELabel();
            this.OKButtonPanel = new System.Windows.Forms.Panel();
            this.OkButton1 = new VFP.Forms.BaseControls.AEButton();
            this.OKCancelButtonPanel = new System.Windows.Forms.Panel();
            this.CancelButton1 = new VFP.Forms.BaseControls.AEButton();
            this.OkButton2 = new VFP.Forms.BaseControls.AEButton();
            this.CancelButtonPanel = new System.Windows.Forms.Panel();
            this.CancelButton4 = new VFP.Forms.BaseControls.AEButton();
            this.YesNoButtonPanel = new System.Windows.Forms.Panel();
            this.NoButton2 = new VFP.Forms.BaseControls.AEButton();
            this.YesButton2 = new VFP.Forms.BaseControls.AEButton();
            this.YesNoCancelButtonPanel = new System.Windows.Forms.Panel();
            this.NoButton1 = new VFP.Forms.BaseControls.AEButton();
            this.CancelButton2 = new VFP.Forms.BaseControls.AEButton();
            this.YesButton1 = new VFP.Forms.BaseControls.AEButton();
            this.RetryCancelButtonPanel = new System.Windows.Forms.Panel();
            this.CancelButton3 = new VFP.Forms.BaseControls.AEButton();
            this.RetryButton1 = new VFP.Forms.BaseControls.AEButton();
            this.AbortRetryIgnoreButtonPanel = new System.Windows.Forms.Panel();
            this.RetryButton2 = new VFP.Forms.BaseControls.AEButton();
            this.IgnoreButton2 = new VFP.Forms.BaseControls.AEButton();
            this.AbortButton1 = new VFP.Forms.BaseControls.AEButton();
            this.IconPictureBox = new System.Windows.Forms.PictureBox();
            this.MainFlowLayoutPanel.SuspendLayout();
            this.OKButtonPanel.SuspendLayout();
            this.OKCancelButtonPanel.SuspendLayout();
            this.CancelButtonPanel.SuspendLayout();
            this.YesNoButtonPanel.SuspendLayout();
            this.YesNoCancelButtonPanel.SuspendLayout();
            this.RetryCancelButtonPanel.SuspendLayout();
            this.AbortRetryIgnoreButtonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IconPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // MainFlowLayoutPanel
            // 
            this.MainFlowLayoutPanel.AutoSize = true;
            this.MainFlowLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.MainFlowLayoutPanel.Controls.Add(this.MessageLabel);
            this.MainFlowLayoutPanel.Controls.Add(this.OKButtonPanel);
            this.MainFlowLayoutPanel.Controls.Add(this.OKCancelButtonPanel);
            this.MainFlowLayoutPanel.Controls.Add(this.CancelButtonPanel);
            this.MainFlowLayoutPanel.Controls.Add(this.YesNoButtonPanel);
            this.MainFlowLayoutPanel.Controls.Add(this.YesNoCancelButtonPanel);
            this.MainFlowLayoutPanel.Controls.Add(this.RetryCancelButtonPanel);
            this.MainFlowLayoutPanel.Controls.Add(this.AbortRetryIgnoreButtonPanel);
            this.MainFlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.MainFlowLayoutPanel.Location = new System.Drawing.Point(41, 38);
            this.MainFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(15, 15, 15, 3);
            this.MainFlowLayoutPanel.Name = "MainFlowLayoutPanel";
            this.MainFlowLayoutPanel.Size = new System.Drawing.Size(306, 295);
            this.MainFlowLayoutPanel.TabIndex = 0;
            this.MainFlowLayoutPanel.WrapContents = false;
            // 
            // MessageLabel
            // 
            this.MessageLabel.AutoSize = true;
            this.MessageLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.MessageLabel.Location = new System.Drawing.Point(3, 0);
            this.MessageLabel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 30);
            this.MessageLabel.MaximumSize = new System.Drawing.Size(290, 0);
            this.MessageLabel.Name = "MessageLabel";
            this.MessageLabel.Size = new System.Drawing.Size(0, 13);
            this.MessageLabel.TabIndex = 0;
            // 
            // OKButtonPanel
            // 
            this.OKButtonPanel.Controls.Add(this.OkButton1);
            this.OKButtonPanel.Location = new System.Drawing.Point(3, 46);
            this.OKButtonPanel.MinimumSize = new System.Drawing.Size(300, 30);
            this.OKButtonPanel.Name = "OKButtonPanel";
            this.OKButtonPanel.Size = new System.Drawing.Size(300, 30);
            this.OKButtonPanel.TabIndex = 2;
            this.OKButtonPanel.Visible = false;
            // 
            // OkButton1
            // 
            this.OkButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.OkButton1.Location = new System.Drawing.Point(222, 3);
            this.OkButton1.MaximumSize = new System.Drawing.Size(75, 23);
            this.OkButton1.MinimumSize = new System.Drawing.Size(75, 23);
            this.OkButton1.Name = "OkButton1";
            this.OkButton1.Size = new System.Drawing.Size(75, 23);
            this.OkButton1.TabIndex = 0;
            this.OkButton1.Text = "OK";
            this.OkButton1.UseVisualStyleBackColor = false;
            this.OkButton1.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // OKCancelButtonPanel
            // 
            this.OKCancelButtonPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.OKCancelButtonPanel.Controls.Add(this.CancelButton1);
            this.OKCancelButtonPanel.Controls.Add(this.OkButton2);
            this.OKCancelButtonPanel.Location = new System.Drawing.Point(3, 82);
            this.OKCancelButtonPanel.MinimumSize = new System.Drawing.Size(300, 30);
            this.OKCancelButtonPanel.Name = "OKCancelButtonPanel";
            this.OKCancelButtonPanel.Size = new System.Drawing.Size(300, 30);
            this.OKCancelButtonPanel.TabIndex = 1;
            this.OKCancelButtonPanel.Visible = false;
            // 
            // CancelButton1
            // 
            this.CancelButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CancelButton1.Location = new System.Drawing.Point(222, 3);
            this.CancelButton1.MaximumSize = new System.Drawing.Size(75, 23);
            this.CancelButton1.MinimumSize = new System.Drawing.Size(75, 23);
            this.CancelButton1.Name = "CancelButton1";
            this.CancelButton1.Size = new System.Drawing.Size(75, 23);
            this.CancelButton1.TabIndex = 1;
            this.CancelButton1.Text = "Cancel";
            this.CancelButton1.UseVisualStyleBackColor = false;
            this.CancelButton1.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // OkButton2
            // 
            this.OkButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.OkButton2.Location = new System.Drawing.Point(141, 3);
            this.OkButton2.MaximumSize = new System.Drawing.Size(75, 23);
            this.OkButton2.MinimumSize = new System.Drawing.Size(75, 23);
            this.OkButton2.Name = "OkButton2";
            this.OkButton2.Size = new System.Drawing.Size(75, 23);
            this.OkButton2.TabIndex = 0;
            this.OkButton2.Text = "OK";
            this.OkButton2.UseVisualStyleBackColor = false;
            this.OkButton2.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // CancelButtonPanel
            // 
            this.CancelButtonPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CancelButtonPanel.Controls.Add(this.CancelButton4);
            this.CancelButtonPanel.Location = new System.Drawing.Point(3, 118);
            this.CancelButtonPanel.MinimumSize = new System.Drawing.Size(300, 30);
            this.CancelButtonPanel.Name = "CancelButtonPanel";
            this.CancelButtonPanel.Size = new System.Drawing.Size(300, 30);
            this.CancelButtonPanel.TabIndex = 2;
            this.CancelButtonPanel.Visible = false;
            // 
            // CancelButton4
            // 
            this.CancelButton4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CancelButton4.Location = new System.Drawing.Point(222, 3);
            this.CancelButton4.MaximumSize = new System.Drawing.Size(75, 23);
            this.CancelButton4.MinimumSize = new System.Drawing.Size(75, 23);
            this.CancelButton4.Name = "CancelButton4";
            this.CancelButton4.Size = new System.Drawing.Size(75, 23);
            this.CancelButton4.TabIndex = 1;
            this.CancelButton4.Text = "Cancel";
            this.CancelButton4.UseVisualStyleBackColor = false;
            this.CancelButton4.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // YesNoButtonPanel
            // 
            this.YesNoButtonPanel.Controls.Add(this.NoButton2);
            this.YesNoButtonPanel.Controls.Add(this.YesButton2);
            this.YesNoButtonPanel.Location = new System.Drawing.Point(3, 154);
            this.YesNoButtonPanel.MinimumSize = new System.Drawing.Size(300, 30);
            this.YesNoButtonPanel.Name = "YesNoButtonPanel";
            this.YesNoButtonPanel.Size = new System.Drawing.Size(300, 30);
            this.YesNoButtonPanel.TabIndex = 2;
            this.YesNoButtonPanel.Visible = false;
            // 
            // NoButton2
            // 
            this.NoButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.NoButton2.Location = new System.Drawing.Point(222, 3);
            this.NoButton2.MaximumSize = new System.Drawing.Size(75, 23);
            this.NoButton2.MinimumSize = new System.Drawing.Size(75, 23);
            this.NoButton2.Name = "NoButton2";
            this.NoButton2.Size = new System.Drawing.Size(75, 23);
            this.NoButton2.TabIndex = 1;
            this.NoButton2.Text = "No";
            this.NoButton2.UseVisualStyleBackColor = false;
            this.NoButton2.Click += new System.EventHandler(this.NoButton_Click);
            // 
            // YesButton2
            // 
            this.YesButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.YesButton2.Location = new System.Drawing.Point(141, 3);
            this.YesButton2.MaximumSize = new System.Drawing.Size(75, 23);
            this.YesButton2.MinimumSize = new System.Drawing.Size(75, 23);
            this.YesButton2.Name = "YesButton2";
            this.YesButton2.Size = new System.Drawing.Size(75, 23);
            this.YesButton2.TabIndex = 0;
            this.YesButton2.Text = "Yes";
            this.YesButton2.UseVisualStyleBackColor = false;
            this.YesButton2.Click += new System.EventHandler(this.YesButton_Click);
            // 
            // YesNoCancelButtonPanel
            // 
            this.YesNoCancelButtonPanel.Controls.Add(this.NoButton1);
            this.YesNoCancelButtonPanel.Controls.Add(this.CancelButton2);
            this.YesNoCancelButtonPanel.Controls.Add(this.YesButton1);
            this.YesNoCancelButtonPanel.Location = new System.Drawing.Point(3, 190);
            this.YesNoCancelButtonPanel.MinimumSize = new System.Drawing.Size(300, 30);
            this.YesNoCancelButtonPanel.Name = "YesNoCancelButtonPanel";
            this.YesNoCancelButtonPanel.Size = new System.Drawing.Size(300, 30);
            this.YesNoCancelButtonPanel.TabIndex = 2;
            this.YesNoCancelButtonPanel.Visible = false;
            // 
            // NoButton1
            // 
            this.NoButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.NoButton1.Location = new System.Drawing.Point(141, 3);
            this.NoButton1.MaximumSize = new System.Drawing.Size(75, 23);
            this.NoButton1.MinimumSize = new System.Drawing.Size(75, 23);
            this.NoButton1.Name = "NoButton1";
            this.NoButton1.Size = new System.Drawing.Size(75, 23);
            this.NoButton1.TabIndex = 2;
            this.NoButton1.Text = "No";
            this.NoButton1.UseVisualStyleBackColor = false;
            this.NoButton1.Click += new System.EventHandler(this.NoButton_Click);
            // 
            // CancelButton2
            // 
            this.CancelButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CancelButton2.Location = new System.Drawing.Point(222, 3);
            this.CancelButton2.MaximumSize = new System.Drawing.Size(75, 23);
            this.CancelButton2.MinimumSize = new System.Drawing.Size(75, 23);
            this.CancelButton2.Name = "CancelButton2";
            this.CancelButton2.Size = new System.Drawing.Size(75, 23);
            this.CancelButton2.TabIndex = 1;
            this.CancelButton2.Text = "Cancel";
            this.CancelButton2.UseVisualStyleBackColor = false;
            this.CancelButton2.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // YesButton1
            // 
            this.YesButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.YesButton1.Location = new System.Drawing.Point(60, 3);
            this.YesButton1.MaximumSize = new System.Drawing.Size(75, 23);
            this.YesButton1.MinimumSize = new System.Drawing.Size(75, 23);
            this.YesButton1.Name = "YesButton1";
            this.YesButton1.Size = new System.Drawing.Size(75, 23);
            this.YesButton1.TabIndex = 0;
            this.YesButton1.Text = "Yes";
            this.YesButton1.UseVisualStyleBackColor = false;
            this.YesButton1.Click += new System.EventHandler(this.YesButton_Click);
            // 
            // RetryCancelButtonPanel
            // 
            this.RetryCancelButtonPanel.Controls.Add(this.CancelButton3);
            this.RetryCancelButtonPanel.Controls.Add(this.RetryButton1);
            this.RetryCancelButtonPanel.Location = new System.Drawing.Point(3, 226);
            this.RetryCancelButtonPanel.MinimumSize = new System.Drawing.Size(300, 30);
            this.RetryCancelButtonPanel.Name = "RetryCancelButtonPanel";
            this.RetryCancelButtonPanel.Size = new System.Drawing.Size(300, 30);
            this.RetryCancelButtonPanel.TabIndex = 3;
            this.RetryCancelButtonPanel.Visible = false;
            // 
            // CancelButton3
            // 
            this.CancelButton3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CancelButton3.Location = new System.Drawing.Point(222, 3);
            this.CancelButton3.MaximumSize = new System.Drawing.Size(75, 23);
            this.CancelButton3.MinimumSize = new System.Drawing.Size(75, 23);
            this.CancelButton3.Name = "CancelButton3";
            this.CancelButton3.Size = new System.Drawing.Size(75, 23);
            this.CancelButton3.TabIndex = 1;
            this.CancelButton3.Text = "Cancel";
            this.CancelButton3.UseVisualStyleBackColor = false;
            this.CancelButton3.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // RetryButton1
            // 
            this.RetryButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RetryButton1.Location = new System.Drawing.Point(141, 3);
            this.RetryButton1.MaximumSize = new System.Drawing.Size(75, 23);
            this.RetryButton1.MinimumSize = new System.Drawing.Size(75, 23);
            this.RetryButton1.Name = "RetryButton1";
            this.RetryButton1.Size = new System.Drawing.Size(75, 23);
            this.RetryButton1.TabIndex = 0;
            this.RetryButton1.Text = "Retry";
            this.RetryButton1.UseVisualStyleBackColor = false;
            this.RetryButton1.Click += new System.EventHandler(this.RetryButton_Click);
            // 
            // AbortRetryIgnoreButtonPanel
            // 
            this.AbortRetryIgnoreButtonPanel.Controls.Add(this.RetryButton2);
            this.AbortRetryIgnoreButtonPanel.Controls.Add(this.IgnoreButton2);
            this.AbortRetryIgnoreButtonPanel.Controls.Add(this.AbortButton1);
            this.AbortRetryIgnoreButtonPanel.Location = new System.Drawing.Point(3, 262);
            this.AbortRetryIgnoreButtonPanel.MinimumSize = new System.Drawing.Size(300, 30);
            this.AbortRetryIgnoreButtonPanel.Name = "AbortRetryIgnoreButtonPanel";
            this.AbortRetryIgnoreButtonPanel.Size = new System.Drawing.Size(300, 30);
            this.AbortRetryIgnoreButtonPanel.TabIndex = 3;
            this.AbortRetryIgnoreButtonPanel.Visible = false;
            // 
            // RetryButton2
            // 
            this.RetryButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RetryButton2.Location = new System.Drawing.Point(141, 3);
            this.RetryButton2.MaximumSize = new System.Drawing.Size(75, 23);
            this.RetryButton2.MinimumSize = new System.Drawing.Size(75, 23);
            this.RetryButton2.Name = "RetryButton2";
            this.RetryButton2.Size = new System.Drawing.Size(75, 23);
            this.RetryButton2.TabIndex = 2;
            this.RetryButton2.Text = "Retry";
            this.RetryButton2.UseVisualStyleBackColor = false;
            this.RetryButton2.Click += new System.EventHandler(this.RetryButton_Click);
            // 
            // IgnoreButton2
            // 
            this.IgnoreButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.IgnoreButton2.Location = new System.Drawing.Point(222, 3);
            this.IgnoreButton2.MaximumSize = new System.Drawing.Size(75, 23);
            this.IgnoreButton2.MinimumSize = new System.Drawing.Size(75, 23);
            this.IgnoreButton2.Name = "IgnoreButton2";
            this.IgnoreButton2.Size = new System.Drawing.Size(75, 23);
            this.IgnoreButton2.TabIndex = 1;
            this.IgnoreButton2.Text = "Ignore";
            this.IgnoreButton2.UseVisualStyleBackColor = false;
            this.IgnoreButton2.Click += new System.EventHandler(this.IgnoreButton_Click);
            // 
            // AbortButton1
            // 
            this.AbortButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.AbortButton1.Location = new System.Drawing.Point(60, 3);
            this.AbortButton1.MaximumSize = new System.Drawing.Size(75, 23);
            this.AbortButton1.MinimumSize = new System.Drawing.Size(75, 23);
            this.AbortButton1.Name = "AbortButton1";
            this.AbortButton1.Size = new System.Drawing.Size(75, 23);
            this.AbortButton1.TabIndex = 0;
            this.AbortButton1.Text = "Abort";
            this.AbortButton1.UseVisualStyleBackColor = false;
            this.AbortButton1.Click += new System.EventHandler(this.AbortButton_Click);
            // 
            // IconPictureBox
            // 
            this.IconPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.IconPictureBox.Location = new System.Drawing.Point(9, 30);
            this.IconPictureBox.Name = "IconPictureBox";
            this.IconPictureBox.Size = new System.Drawing.Size(30, 30);
            this.IconPictureBox.TabIndex = 4;
            this.IconPictureBox.TabStop = false;
            // 
            // AEMessageBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(433, 409);
            this.CloseBox = true;
            this.Controls.Add(this.MainFlowLayoutPanel);
            this.Controls.Add(this.IconPictureBox);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AEMessageBox";
            this.Resizable = false;
            this.ShowIcon = false;
            this.Text = "";
            this.Controls.SetChildIndex(this.IconPictureBox, 0);
            this.Controls.SetChildIndex(this.MainFlowLayoutPanel, 0);
            this.MainFlowLayoutPanel.ResumeLayout(false);
            this.MainFlowLayoutPanel.PerformLayout();
            this.OKButtonPanel.ResumeLayout(false);
            this.OKCancelButtonPanel.ResumeLayout(false);
            this.CancelButtonPanel.ResumeLayout(false);
            this.YesNoButtonPanel.ResumeLayout(false);
            this.YesNoCancelButtonPanel.ResumeLayout(false);
            this.RetryCancelButtonPanel.ResumeLayout(false);
            this.AbortRetryIgnoreButtonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.IconPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
