using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.BaseControls;
using VFP.Workspace;

namespace VFP.Forms.DataLogging
{
    partial class CommunicationLogViewerForm
    {
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.LogEntryGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LogViewerSplitContainer)).BeginInit();
            this.LogViewerSplitContainer.Panel2.SuspendLayout();
            this.LogViewerSplitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // LogEntryGroupBox
            // 
            this.LogEntryGroupBox.Size = new System.Drawing.Size(638, 200);
            // 
            // CommunicationLogViewerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(650, 470);
            this.CloseBox = true;
            this.Name = "CommunicationLogViewerForm";
            this.Text = "Log Viewer";
            this.LogEntryGroupBox.ResumeLayout(false);
            this.LogEntryGroupBox.PerformLayout();
            this.LogViewerSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.LogViewerSplitContainer)).EndInit();
            this.LogViewerSplitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
