using System;
using System.Linq;
using System.Windows.Forms;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Workspace
{
    /// <summary>
    /// Lists the supported firmware part numbers with their revisions. Opened for selection, it
    /// returns the picked part number and revision on OK.
    /// </summary>
    public class DeviceMapSelectionForm : ElvoZo
    {
        private AETreeView PartNumberTreeView;
        private AEButton OKButton;
        private AEButton CancelButton1;

        /// <summary>
        /// Firmware part number picked by the user.
        /// </summary>
        public string SelectedFirmwareNum { get; protected set; } = "";

        /// <summary>
        /// Firmware revision picked by the user.
        /// </summary>
        public string SelectedFirmwareRev { get; protected set; } = "";

        /// <summary>
        /// Fills the list from the device classes of this program.
        /// </summary>
        /// <param name="selectable">True to pick one revision with OK and Cancel; false only shows the list.</param>
        public DeviceMapSelectionForm(bool selectable)
        {
            InitializeComponent();
            DialogResult = DialogResult.Cancel;
            CancelButton1.Visible = selectable;
            OKButton.Enabled = !selectable;

            string[] partNumbers = DeviceFirmwareClasses.ValidDevices.Keys.ToArray();
            Array.Sort(partNumbers);
            foreach (string partNumber in partNumbers)
            {
                TreeNode partNode = PartNumberTreeView.Nodes.Add(partNumber);
                foreach (string revision in DeviceFirmwareClasses.ValidDevices[partNumber])
                {
                    partNode.Nodes.Add(revision);
                }
            }
        }

        /// <summary>
        /// Only a revision node is a choice; a part number node selects nothing.
        /// </summary>
        protected virtual void PartNumberTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Parent != null)
            {
                SelectedFirmwareNum = e.Node.Parent.Text;
                SelectedFirmwareRev = e.Node.Text;
            }
            OKButton.Enabled = !CancelButton1.Visible || e.Node.Parent != null;
        }

        protected virtual void OKButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        protected virtual void CancelButton1_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void InitializeComponent()
        {
            this.PartNumberTreeView = new AETreeView();
            this.OKButton = new AEButton();
            this.CancelButton1 = new AEButton();
            this.SuspendLayout();
            // 
            // PartNumberTreeView
            // 
            this.PartNumberTreeView.Location = new System.Drawing.Point(6, 30);
            this.PartNumberTreeView.Name = "PartNumberTreeView";
            this.PartNumberTreeView.Size = new System.Drawing.Size(268, 260);
            this.PartNumberTreeView.TabIndex = 0;
            this.PartNumberTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.PartNumberTreeView_AfterSelect);
            // 
            // OKButton
            // 
            this.OKButton.Location = new System.Drawing.Point(199, 296);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 23);
            this.OKButton.TabIndex = 1;
            this.OKButton.Text = "OK";
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // CancelButton1
            // 
            this.CancelButton1.Location = new System.Drawing.Point(118, 296);
            this.CancelButton1.Name = "CancelButton1";
            this.CancelButton1.Size = new System.Drawing.Size(75, 23);
            this.CancelButton1.TabIndex = 2;
            this.CancelButton1.Text = "Cancel";
            this.CancelButton1.Click += new System.EventHandler(this.CancelButton1_Click);
            // 
            // DeviceMapSelectionForm
            // 
            this.ClientSize = new System.Drawing.Size(280, 325);
            this.CloseBox = true;
            this.Controls.Add(this.PartNumberTreeView);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.CancelButton1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeviceMapSelectionForm";
            this.Resizable = false;
            this.Text = "Supported Part Numbers";
            this.ResumeLayout(false);
        }
    }
}
