/*
 * Dialog for choosing which firmware template folders on the shared template path to copy. The
 * tree has one node for each ValidDevices key, in sorted order, that has a folder on that path,
 * with one child per firmware subfolder; every node starts checked. Each child's Tag holds its
 * full folder path. OK gathers the checked children into SelectedTemplateFolders and returns OK,
 * while Cancel or the close box return Cancel.
 */
using System;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using VFP.Lib;
using System.Collections.Generic;

namespace VFP.Forms.EasyButton
{
    public partial class TemplateFirmwareSelectForm : ElvoZo
    {
        public List<string> SelectedTemplateFolders { get; set; } = new List<string>();

        public TemplateFirmwareSelectForm()
        {
            InitializeComponent();
            // Set as the default so that closing the window any other way reports Cancel to
            // StartUpdateThread.
            DialogResult = DialogResult.Cancel;
            PopulateTree();
        }

        protected virtual void PopulateTree()
        {
            // When the shared path is missing, OK is disabled. Each device folder check below then
            // fails, which leaves the tree empty.
            if (!Directory.Exists(AppConstants.TAB_FILE_TEMPLATES_PATH))
            {
                AEMessageBox.Show("Failed to find network drive");
                OKButton.Enabled = false;
            }
            string[] deviceNames = DeviceFirmwareClasses.ValidDevices.Keys.ToArray();
            Array.Sort(deviceNames);
            foreach (var deviceName in deviceNames)
            {
                string deviceFolderPath = AppConstants.TAB_FILE_TEMPLATES_PATH + "\\" + deviceName;
                if (!Directory.Exists(deviceFolderPath))
                {
                    continue;
                }
                TreeNode deviceNode = new TreeNode(deviceName);
                deviceNode.Checked = true;
                TemplateTreeView.Nodes.Add(deviceNode);
                string[] firmwareFolders = Directory.GetDirectories(deviceFolderPath, "*", SearchOption.TopDirectoryOnly);
                Array.Sort(firmwareFolders);
                foreach (string firmwareFolder in firmwareFolders)
                {
                    // The node text is the full path returned by GetDirectories. The same path
                    // goes into Tag for OKButton_Click to read.
                    TreeNode firmwareNode = new TreeNode(firmwareFolder);
                    firmwareNode.Checked = true;
                    firmwareNode.Tag = firmwareFolder;
                    deviceNode.Nodes.Add(firmwareNode);
                }
            }
        }

        protected virtual void SelectAllButton_Click(object sender, EventArgs e)
        {
            foreach (TreeNode deviceNode in TemplateTreeView.Nodes)
            {
                deviceNode.Checked = true;
                foreach (var firmwareNode in deviceNode.Nodes)
                {
                    (firmwareNode as TreeNode).Checked = true;
                }
            }
        }

        private void DeselectAllButton_Click(object sender, EventArgs e)
        {
            foreach (TreeNode deviceNode in TemplateTreeView.Nodes)
            {
                deviceNode.Checked = false;
                foreach (var firmwareNode in deviceNode.Nodes)
                {
                    (firmwareNode as TreeNode).Checked = false;
                }
            }
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            foreach (TreeNode deviceNode in TemplateTreeView.Nodes)
            {
                // Only firmware nodes are read, so a device node's own check state never adds a
                // path.
                foreach (TreeNode firmwareNode in deviceNode.Nodes)
                {
                    if (firmwareNode.Checked)
                    {
                        SelectedTemplateFolders.Add((string)firmwareNode.Tag);
                    }
                }
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void TemplateTreeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Acts only on clicks on the checkbox image, not on the node label.
            if (TemplateTreeView.HitTest(e.Location).Location != System.Windows.Forms.TreeViewHitTestLocations.StateImage)
            {
                return;
            }
            // Checking or unchecking a device node sets every firmware child to match.
            foreach (TreeNode childNode in e.Node.Nodes)
            {
                childNode.Checked = e.Node.Checked;
            }
            // A device node has no parent to update.
            if (e.Node.Parent == null)
            {
                // clicked device node
                return;
            }
            if (e.Node.Checked)
            {
                // clicked on firmware node that is checked
                // mark parent as checked
                e.Node.Parent.Checked = true;
            }
            else
            {
                // clicked on firmware node, but it was unchecked
                // check if parent should remain checked 
                e.Node.Parent.Checked = false;
                // The clicked node is already unchecked, so the parent ends up checked only if
                // some sibling is still checked.
                foreach (TreeNode siblingNode in e.Node.Parent.Nodes)
                {
                    e.Node.Parent.Checked |= siblingNode.Checked;
                }
            }
        }
    }
}
