using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VFP.Devices;
using VFP.Forms.Common;

namespace VFP.Forms.Main.Readout
{
    partial class PowerReadoutDev2Control
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here. Child controls are disposed through
            // the base class as members of the Controls collection.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.MainGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.DeliveredPowerTextBox = new VFP.Forms.BaseControls.AELabel();
            this.ReflectedPowerTextBox = new VFP.Forms.BaseControls.AELabel();
            this.ForwardPowerTextBox = new VFP.Forms.BaseControls.AELabel();
            this.ForwardPowerProgressBar = new VFP.Forms.BaseControls.AEProgressBar();
            this.ForwardPowerLabel = new VFP.Forms.BaseControls.AELabel();
            this.ForwardPowerUnitLabel = new VFP.Forms.BaseControls.AELabel();
            this.ReflectedPowerLabel = new VFP.Forms.BaseControls.AELabel();
            this.ReflectedPowerProgressBar = new VFP.Forms.BaseControls.AEProgressBar();
            this.ReflectedPowerUnitLabel = new VFP.Forms.BaseControls.AELabel();
            this.DeliveredPowerLabel = new VFP.Forms.BaseControls.AELabel();
            this.DeliveredPowerProgressBar = new VFP.Forms.BaseControls.AEProgressBar();
            this.DeliveredPowerUnitLabel = new VFP.Forms.BaseControls.AELabel();
            this.MainGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainGroupBox
            // 
            this.MainGroupBox.BorderWidth = 1F;
            this.MainGroupBox.Controls.Add(this.DeliveredPowerTextBox);
            this.MainGroupBox.Controls.Add(this.ReflectedPowerTextBox);
            this.MainGroupBox.Controls.Add(this.ForwardPowerTextBox);
            this.MainGroupBox.Controls.Add(this.ForwardPowerProgressBar);
            this.MainGroupBox.Controls.Add(this.ForwardPowerLabel);
            this.MainGroupBox.Controls.Add(this.ForwardPowerUnitLabel);
            this.MainGroupBox.Controls.Add(this.ReflectedPowerLabel);
            this.MainGroupBox.Controls.Add(this.ReflectedPowerProgressBar);
            this.MainGroupBox.Controls.Add(this.ReflectedPowerUnitLabel);
            this.MainGroupBox.Controls.Add(this.DeliveredPowerLabel);
            this.MainGroupBox.Controls.Add(this.DeliveredPowerProgressBar);
            this.MainGroupBox.Controls.Add(this.DeliveredPowerUnitLabel);
            this.MainGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.MainGroupBox.Location = new System.Drawing.Point(0, 0);
            this.MainGroupBox.Name = "MainGroupBox";
            this.MainGroupBox.Padding = new System.Windows.Forms.Padding(3, 16, 3, 3);
            this.MainGroupBox.Size = new System.Drawing.Size(370, 171);
            this.MainGroupBox.TabIndex = 0;
            this.MainGroupBox.TabStop = false;
            // 
            // DeliveredPowerTextBox
            // 
            this.DeliveredPowerTextBox.Anchor = ((AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DeliveredPowerTextBox.BackColor = System.Drawing.Color.White;
            this.DeliveredPowerTextBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DeliveredPowerTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.DeliveredPowerTextBox.Location = new System.Drawing.Point(237, 133);
            this.DeliveredPowerTextBox.Name = "DeliveredPowerTextBox";
            this.DeliveredPowerTextBox.Size = new System.Drawing.Size(72, 23);
            this.DeliveredPowerTextBox.TabIndex = 59;
            this.DeliveredPowerTextBox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ReflectedPowerTextBox
            // 
            this.ReflectedPowerTextBox.Anchor = ((AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ReflectedPowerTextBox.BackColor = System.Drawing.Color.White;
            this.ReflectedPowerTextBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ReflectedPowerTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.ReflectedPowerTextBox.Location = new System.Drawing.Point(237, 78);
            this.ReflectedPowerTextBox.Name = "ReflectedPowerTextBox";
            this.ReflectedPowerTextBox.Size = new System.Drawing.Size(72, 23);
            this.ReflectedPowerTextBox.TabIndex = 58;
            this.ReflectedPowerTextBox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ForwardPowerTextBox
            // 
            this.ForwardPowerTextBox.Anchor = ((AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ForwardPowerTextBox.BackColor = System.Drawing.Color.White;
            this.ForwardPowerTextBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ForwardPowerTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.ForwardPowerTextBox.Location = new System.Drawing.Point(237, 23);
            this.ForwardPowerTextBox.Name = "ForwardPowerTextBox";
            this.ForwardPowerTextBox.Size = new System.Drawing.Size(72, 23);
            this.ForwardPowerTextBox.TabIndex = 57;
            this.ForwardPowerTextBox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ForwardPowerProgressBar
            // 
            this.ForwardPowerProgressBar.Anchor = ((AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ForwardPowerProgressBar.Location = new System.Drawing.Point(4, 23);
            this.ForwardPowerProgressBar.MarqueeAnimationSpeed = 0;
            this.ForwardPowerProgressBar.Name = "ForwardPowerProgressBar";
            this.ForwardPowerProgressBar.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ForwardPowerProgressBar.Size = new System.Drawing.Size(227, 23);
            this.ForwardPowerProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.ForwardPowerProgressBar.TabIndex = 46;
            // 
            // ForwardPowerLabel
            // 
            this.ForwardPowerLabel.AutoSize = true;
            this.ForwardPowerLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForwardPowerLabel.Location = new System.Drawing.Point(3, 3);
            this.ForwardPowerLabel.Name = "ForwardPowerLabel";
            this.ForwardPowerLabel.Size = new System.Drawing.Size(110, 18);
            this.ForwardPowerLabel.TabIndex = 45;
            this.ForwardPowerLabel.Text = "Forward Power";
            // 
            // ForwardPowerUnitLabel
            // 
            this.ForwardPowerUnitLabel.Anchor = ((AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ForwardPowerUnitLabel.AutoSize = true;
            this.ForwardPowerUnitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForwardPowerUnitLabel.Location = new System.Drawing.Point(315, 26);
            this.ForwardPowerUnitLabel.Name = "ForwardPowerUnitLabel";
            this.ForwardPowerUnitLabel.Size = new System.Drawing.Size(47, 18);
            this.ForwardPowerUnitLabel.TabIndex = 47;
            this.ForwardPowerUnitLabel.Text = "Watts";
            // 
            // ReflectedPowerLabel
            // 
            this.ReflectedPowerLabel.AutoSize = true;
            this.ReflectedPowerLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ReflectedPowerLabel.Location = new System.Drawing.Point(3, 58);
            this.ReflectedPowerLabel.Name = "ReflectedPowerLabel";
            this.ReflectedPowerLabel.Size = new System.Drawing.Size(117, 18);
            this.ReflectedPowerLabel.TabIndex = 48;
            this.ReflectedPowerLabel.Text = "Reflected Power";
            // 
            // ReflectedPowerProgressBar
            // 
            this.ReflectedPowerProgressBar.Anchor = ((AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ReflectedPowerProgressBar.Location = new System.Drawing.Point(4, 78);
            this.ReflectedPowerProgressBar.MarqueeAnimationSpeed = 0;
            this.ReflectedPowerProgressBar.Name = "ReflectedPowerProgressBar";
            this.ReflectedPowerProgressBar.Size = new System.Drawing.Size(227, 23);
            this.ReflectedPowerProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.ReflectedPowerProgressBar.TabIndex = 49;
            // 
            // ReflectedPowerUnitLabel
            // 
            this.ReflectedPowerUnitLabel.Anchor = ((AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ReflectedPowerUnitLabel.AutoSize = true;
            this.ReflectedPowerUnitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ReflectedPowerUnitLabel.Location = new System.Drawing.Point(315, 81);
            this.ReflectedPowerUnitLabel.Name = "ReflectedPowerUnitLabel";
            this.ReflectedPowerUnitLabel.Size = new System.Drawing.Size(47, 18);
            this.ReflectedPowerUnitLabel.TabIndex = 50;
            this.ReflectedPowerUnitLabel.Text = "Watts";
            // 
            // DeliveredPowerLabel
            // 
            this.DeliveredPowerLabel.AutoSize = true;
            this.DeliveredPowerLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DeliveredPowerLabel.Location = new System.Drawing.Point(3, 113);
            this.DeliveredPowerLabel.Name = "DeliveredPowerLabel";
            this.DeliveredPowerLabel.Size = new System.Drawing.Size(116, 18);
            this.DeliveredPowerLabel.TabIndex = 51;
            this.DeliveredPowerLabel.Text = "Delivered Power";
            // 
            // DeliveredPowerProgressBar
            // 
            this.DeliveredPowerProgressBar.Anchor = ((AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.DeliveredPowerProgressBar.Location = new System.Drawing.Point(4, 133);
            this.DeliveredPowerProgressBar.MarqueeAnimationSpeed = 0;
            this.DeliveredPowerProgressBar.Name = "DeliveredPowerProgressBar";
            this.DeliveredPowerProgressBar.Size = new System.Drawing.Size(227, 23);
            this.DeliveredPowerProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.DeliveredPowerProgressBar.TabIndex = 52;
            // 
            // DeliveredPowerUnitLabel
            // 
            this.DeliveredPowerUnitLabel.Anchor = ((AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DeliveredPowerUnitLabel.AutoSize = true;
            this.DeliveredPowerUnitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DeliveredPowerUnitLabel.Location = new System.Drawing.Point(315, 136);
            this.DeliveredPowerUnitLabel.Name = "DeliveredPowerUnitLabel";
            this.DeliveredPowerUnitLabel.Size = new System.Drawing.Size(47, 18);
            this.DeliveredPowerUnitLabel.TabIndex = 53;
            this.DeliveredPowerUnitLabel.Text = "Watts";
            // 
            // PowerReadoutDev2Control
            // 
            this.Controls.Add(this.MainGroupBox);
            this.Name = "PowerReadoutDev2Control";
            this.Size = new System.Drawing.Size(370, 171);
            this.MainGroupBox.ResumeLayout(false);
            this.MainGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// These fields are protected so derived readouts can use the same bars and labels. The
        /// names ending in TextBox are labels, so the user can't edit them.
        /// </summary>
        protected BaseControls.AEGroupBox MainGroupBox;
        protected BaseControls.AELabel DeliveredPowerTextBox;
        protected BaseControls.AELabel ReflectedPowerTextBox;
        protected BaseControls.AELabel ForwardPowerTextBox;
        protected BaseControls.AEProgressBar ForwardPowerProgressBar;
        protected BaseControls.AELabel ForwardPowerLabel;
        protected BaseControls.AELabel ForwardPowerUnitLabel;
        protected BaseControls.AELabel ReflectedPowerLabel;
        protected BaseControls.AEProgressBar ReflectedPowerProgressBar;
        protected BaseControls.AELabel ReflectedPowerUnitLabel;
        protected BaseControls.AELabel DeliveredPowerLabel;
        protected BaseControls.AEProgressBar DeliveredPowerProgressBar;
        protected BaseControls.AELabel DeliveredPowerUnitLabel;
    }
}
