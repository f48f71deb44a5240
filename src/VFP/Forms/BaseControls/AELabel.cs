/*
 * Label with a 7.8-point generic sans-serif font and a Text setter that may be called from any
 * thread.
 */
using System.Drawing;
using System.Windows.Forms;

namespace VFP.Forms.BaseControls
{
    public class AELabel : Label
    {
        public new string Text {
            get { return base.Text; }
            set{
                // Off the UI thread the change is queued with BeginInvoke. A call made through a
                // plain Label reference bypasses this hidden property.
                if (InvokeRequired)
                {
                    this.BeginInvoke((MethodInvoker)delegate () { base.Text = value; });
                }
                else
                {
                    base.Text = value;
                }
            }
        }

        public AELabel() : base()
        {
            this.Font = new Font(FontFamily.GenericSansSerif, 7.8f, FontStyle.Regular);
        }
    }
}
