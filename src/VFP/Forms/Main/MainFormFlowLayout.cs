using System.Windows.Forms;
using VFP.Forms.BaseControls;
using VFP.Forms.Common;
using VFP.Workspace;

namespace VFP.Forms.Main
{
    public class MainFormFlowLayout : AEFlowLayoutPanel, ITimedUpdateControl, IWorkspaceDynamicSettingsControl, IWorkspaceDynamicSettingsObject
    {
        #region Public Properties
        /// <summary>
        /// The key a parent uses to find this panel's node in settings.Children.
        /// </summary>
        public string ControlName { get; set; } = "MainFlowLayout";
        #endregion

        #region Constructors

        public MainFormFlowLayout()
            : base()
        {
            WrapContents = true;
            Dock = DockStyle.Fill;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Forwards to every ITimedUpdateControl child, with no visibility check. This is unlike
        /// MainExpandableLayout, which stops while collapsed or hidden.
        /// </summary>
        public virtual void UpdateControl()
        {
            foreach (Control control in PanelControls)
            {
                if (control is ITimedUpdateControl)
                {
                    (control as ITimedUpdateControl).UpdateControl();
                }
            }
        }
        #endregion

        #region Implementation of IWorkspaceDynamicSettingsObject

        public WorkspaceDynamicSettings Settings { get; protected set; } = new WorkspaceDynamicSettings();

        /// <summary>
        /// Reads no value of its own. It only hands each matching child its node, and children
        /// without a key are left unchanged.
        /// </summary>
        public virtual void ParseWorkspaceDynamicSettings(WorkspaceDynamicSettings settings)
        {
            foreach (Control control in PanelControls)
            {
                if (control is IWorkspaceDynamicSettingsControl)
                {
                    IWorkspaceDynamicSettingsControl dynamicControl = (IWorkspaceDynamicSettingsControl)control;
                    if (settings.Children.ContainsKey(dynamicControl.ControlName))
                    {
                        dynamicControl.ParseWorkspaceDynamicSettings(settings.Children[dynamicControl.ControlName]);
                    }
                }
            }
        } 
        #endregion
    }
}
