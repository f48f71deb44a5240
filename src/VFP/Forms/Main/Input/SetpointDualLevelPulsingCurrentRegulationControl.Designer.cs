using VFP.Devices;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Main.Input
{
    public partial class SetpointDualLevelPulsingCurrentRegulationControl
    {
        #region Class GUI

        #region Vars

        #region Private vars

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion
        #endregion

        #region Methods

        #region Non-event methods

        #region Public methods

        #endregion
        #region Private methods

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        #endregion

        #endregion
        #endregion
        #region Event methods

        #region System event methods

        #endregion
        #region VFP event methods

        #endregion

        #endregion

        #region Protected methods

        #region Clean up any resources being used.
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #endregion

        #endregion

        #endregion
    }
}
