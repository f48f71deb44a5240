/*
 * Extends the CEX settings page with a third output-mode choice added after the two base entries.
 * Reading, sending and change tracking are all inherited.
 */
namespace VFP.Forms.Configuration.CEX
{
    public class CexSimpleOutputOffOptionControl : CexSimpleControl
    {
        private System.ComponentModel.IContainer components = null;

        public CexSimpleOutputOffOptionControl()
		{
			InitializeComponent();
        }

        public CexSimpleOutputOffOptionControl(ICexSimple _device)
			: base(_device)
		{
			InitializeComponent();

            // Added at index 2, after the base constructor has already selected index 0.
            CexOutputModeComboBox.Items.Add("Output Off");
        }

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
    }
}
