using System.ComponentModel;
using System.Windows.Forms;

using VFP.Forms.Common;
using VFP.Workspace;

namespace VFP.Forms.BaseControls
{
    /// <summary>
    /// User control whose settings are saved in the workspace file under its ControlName. Derived
    /// controls store their values in Settings and restore them in ParseWorkspaceDynamicSettings.
    /// </summary>
    public class AECustomSettingsBaseUserControl : UserControl, IWorkspaceDynamicSettingsControl
    {
        #region Properties
        /// <summary>
        /// The key the parent stores Settings under; derived controls set it in their constructor.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string ControlName { get; set; } = "";

        /// <summary>
        /// Settings node of this control, attached to the parent's node by the parent.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public WorkspaceDynamicSettings Settings { get; } = new WorkspaceDynamicSettings();
        #endregion

        public AECustomSettingsBaseUserControl() : base()
        {
        }

        #region IWorkspaceDynamicSettingsObject
        /// <summary>
        /// Applies saved settings. The base control has none of its own; derived controls read
        /// their keys from settings.
        /// </summary>
        public virtual void ParseWorkspaceDynamicSettings(WorkspaceDynamicSettings settings)
        {
        }
        #endregion
    }
}
