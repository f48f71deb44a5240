/*
 * Hosts a loop-mode group box with Open Loop and Closed Loop buttons above a flow panel of added
 * controls. Read fetches the device mode and checks the matching button under ReadFlag so that
 * button's handler does not write back. It then passes the mode to every panel control that
 * implements ILoopModeDependentControl. Choosing a button sends mode 0 or 1 to the device and, on
 * failure, rereads to restore the true state.
 */
using System;
using System.Windows.Forms;
using VFP.Forms.Common;

namespace VFP.Forms.Technical.ControlLoop
{
    public partial class LoopOperationControl : UserControl, ITechnicalPageControl
    {
        #region Member variables
        
        private ILoopOperation device = null;
        #endregion
        #region Properties

        #region Protected

        protected bool ReadFlag { get; set; } = false;
        #endregion
        #endregion

        #region Constructor
        public LoopOperationControl()
        {
            this.InitializeComponent();
        }

        public LoopOperationControl(ILoopOperation _device)
        {
            this.InitializeComponent();
            this.device = _device;
        }
        #endregion

        #region Methods

        #region Loop Mode
        public virtual void AddControl(Control control)
        {
            // Controls added here go into the panel that SetLoopMode walks.
            this.ControlLoopFlowLayoutPanel.AddControl(control, WidthAdjust.HalfWidth);            
        }

        public virtual void Read()
        {
            this.ReadFlag = true;
            ushort modeCode = 0;
            if (this.device.GetLoopControlMode(ref modeCode) == 0)
            {
                // Any nonzero code counts as closed loop, e.g. 2 selects the Closed Loop button.
                if (modeCode == 0)
                {
                    this.OpenLoopRadioButton.Checked = true;
                }
                else
                {
                    this.ClosedLoopRadioButton.Checked = true;
                }

                this.SetLoopMode(modeCode);
            }

            this.ReadFlag = false;
        }

        protected virtual void SetLoopMode(ushort mode)
        {
            foreach (Control control in this.ControlLoopFlowLayoutPanel.PanelControls)
            {
                if (control is ILoopModeDependentControl)
                {
                    (control as ILoopModeDependentControl).AdjustLoopControlMode(mode);
                }
            }
        }
        #endregion

        #region Controls Event
        protected virtual void OpenLoopRadioButton_CheckChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires on the button being unchecked, so only the newly checked
            // button acts; ReadFlag skips changes made by Read.
            if (this.OpenLoopRadioButton.Checked && !this.ReadFlag)
            {
                if (this.device.SetLoopControlMode(0) == 0)
                {
                    this.SetLoopMode(0);
                }
                else
                {
                    // A nonzero return is treated as failure, so Read resets the buttons and panel
                    // controls to the mode the device reports.
                    this.Read();
                }
            }
        }

        protected virtual void ClosedLoopRadioButton_CheckChanged(object sender, EventArgs e)
        {
            if (this.ClosedLoopRadioButton.Checked && !this.ReadFlag)
            {
                if (this.device.SetLoopControlMode(1) == 0)
                {
                    this.SetLoopMode(1);
                }
                else
                {
                    this.Read();
                }
            }
        }

        protected virtual void ReadButton_Click(object sender, EventArgs e)
        {
            this.Read();
        }
        #endregion

        #endregion
    }
}
