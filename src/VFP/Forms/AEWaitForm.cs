/*
 * Fixed-size dialog that shows a caller-supplied message above a bottom-docked Cancel button. The
 * constructor builds the controls first and then overwrites the placeholder label text. The Cancel
 * button is also the form's CancelButton, so pressing Escape triggers it, and clicking it closes
 * the form.
 */
namespace VFP.Forms
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using VFP.Forms.BaseControls;

    public class AEWaitForm : ElvoZo
    {
        private IContainer components;
        protected AELabel MessageLabel;
        private AEButton CancelButton1;
        private Panel panel1;
        /// <summary>
        /// Reads and writes the Cancel button's Visible property directly; no separate flag is
        /// stored.
        /// </summary>
        private bool CanCancel
        {
            get { return CancelButton1.Visible; }
            set { CancelButton1.Visible = value; }
        }

        public AEWaitForm(string message)
        {
            InitializeComponent();
            MessageLabel.Text = message;
        }

        #region Event Handlers
        protected virtual void CancelButton1_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.MessageLabel = new VFP.Forms.BaseControls.AELabel();
            this.CancelButton1 = new VFP.Forms.BaseControls.AEButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // MessageLabel
            // 
            this.MessageLabel.AutoSize = true;
            this.MessageLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.MessageLabel.Location = new System.Drawing.Point(19, 39);
            this.MessageLabel.Name = "MessageLabel";
            this.MessageLabel.Size = new System.Drawing.Size(35, 13);
            this.MessageLabel.TabIndex = 1;
            this.MessageLabel.Text = "label1";
            // 
            // CancelButton1
            // 
            this.CancelButton1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.CancelButton1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelButton1.Location = new System.Drawing.Point(103, 4);
            this.CancelButton1.Name = "CancelButton1";
            this.CancelButton1.Size = new System.Drawing.Size(75, 23);
            this.CancelButton1.TabIndex = 2;
            this.CancelButton1.Text = "Cancel";
            this.CancelButton1.UseVisualStyleBackColor = false;
            this.CancelButton1.Click += new System.EventHandler(this.CancelButton1_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.CancelButton1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(3, 83);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(278, 30);
            this.panel1.TabIndex = 3;
            // 
            // AEWaitForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoSize = true;
            this.CancelButton = this.CancelButton1;
            this.ClientSize = new System.Drawing.Size(284, 116);
            this.CloseBox = true;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.MessageLabel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AEWaitForm";
            this.Resizable = false;
            this.Text = "";
            this.Controls.SetChildIndex(this.MessageLabel, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
