/*
 * Two containers that pass a pulse state down to nested controls: a flow layout and a sub-tab
 * control. Each one stores the value and sets the same State on every child that implements
 * IPulseStateDependentControl, so a state chosen at the top, such as from the dual-pulse flow
 * layout's menu, reaches controls several levels down.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.Common;

namespace VFP.Forms.Configuration
{
    #region Flow Layout
    public class ConfigurationMLPFlowLayout : ConfigurationPageFlowLayout, IPulseStateDependentControl
    {
        /// <summary>
        /// Starts at 0, but children are not told anything until State is first set.
        /// </summary>
        private int state = 0;

        private IContainer components;

        public ConfigurationMLPFlowLayout()
        {
            InitializeComponent();
        }

        public int State
        {
            get
            {
                return state;
            }
            set
            {
                state = value;

                // Only direct panel children are set; deeper controls receive the state when those
                // children pass it on in turn.
                foreach (Control c in PanelControls)
                {
                    if (c is IPulseStateDependentControl)
                    {
                        (c as IPulseStateDependentControl).State = value;
                    }
                }
            }
        }    

        #region Designer code

         protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
       
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        #endregion
    }
    #endregion

    #region Tab Control
    public class ConfigurationMLPTabControl : ConfigurationSubTabControl, IPulseStateDependentControl
    {
        /// <summary>
        /// Starts at 0; the tab pages are updated only when State is assigned.
        /// </summary>
        private int state = 0;

        private IContainer components;

        public ConfigurationMLPTabControl()
        {
            InitializeComponent();
        }

        public int State
        {
            get
            {
                return state;
            }
            set
            {
                state = value;
                foreach (TabPage tab in TabPages)
                {
                    // Only the first control on each tab page receives the state.
                    Control con = tab.Controls[0];
                    if (con is IPulseStateDependentControl)
                    {
                        (con as IPulseStateDependentControl).State = value;
                    }
                }
            }
        }

        #region Designer code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
    #endregion
}
