/*
 * Shows an LED picture next to a text label. The On, Color, Enabled and Flashing state chooses
 * which image SetImage shows. Flashing uses a one-shot System.Timers.Timer whose Elapsed event is
 * marshalled to the UI thread; each tick re-arms the timer and calls SetImage, which alternates
 * between lit and off by toggling flashOn.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.Common;
using System.Timers;
using VFP.Properties;

namespace VFP.Forms.BaseControls
{
    public class AELED : UserControl
    {
        #region Properties
        [Category("Appearance"), Description("Specifies the text of the LED Label")]
        [EditorBrowsable(EditorBrowsableState.Always), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Bindable(true)]
        public override string Text
        {
            get
            {
                return LEDLabel.Text;
            }
            set
            {
                LEDLabel.Text = value;
            }
        }
        [Category("Behavior"), Description("Indicates whether the LED light is on or off"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool On
        {
            get
            {
                // Off the UI thread this can return the old value until the queued update has run.
                return on;
            }
            set
            {
                // Off the UI thread the field and the image are both updated later via BeginInvoke.
                if (InvokeRequired)
                {
                    BeginInvoke((MethodInvoker)delegate () { on = value; SetImage(); });
                }
                else
                {
                    on = value;
                    SetImage();
                }
            }
        }
        [Category("Appearance"), Description("Sets the color for the LED in the ON state"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public LEDColor Color
        {
            get
            {
                return color;
            }
            set
            {
                // Applied at once. Only Green and Orange have lit images; any other value shows
                // the off image.
                color = value;
                SetImage();
            }
        }
        [Category("Behavior"), Description("Sets whether the LED will flash at a given interval")]
        public bool Flashing
        {
            get
            {
                return flashing;
            }
            set
            {
                flashing = value;

                // The timer is started or stopped only when its state differs, so setting the same
                // value twice does not restart it.
                if (flashing && LEDFlashTimer.Enabled == false)
                    LEDFlashTimer.Start();
                else if (!flashing && LEDFlashTimer.Enabled == true)
                    LEDFlashTimer.Stop();
            }
        }
        [Category("Behavior"), Description("Sets the interval for LED flashing when Flashing is set to true")]
        public double FlashInterval
        {
            get
            {
                return LEDFlashTimer.Interval;
            }
            set
            {
                // The interval is in milliseconds. A running timer is stopped and restarted around
                // the change, so the next tick comes a full new interval from now.
                if (LEDFlashTimer.Enabled)
                {
                    LEDFlashTimer.Stop();
                    LEDFlashTimer.Interval = value;
                    LEDFlashTimer.Start();
                }
                else
                {
                    LEDFlashTimer.Interval = value;
                }
            }
        }
        /// <summary>
        /// True while the lit image is showing. Each SetImage call while flashing inverts it to
        /// produce the blink.
        /// </summary>
        protected bool flashOn { get; set; }
        /// <summary>
        /// Default interval of 1000 ms.
        /// </summary>
        protected System.Timers.Timer LEDFlashTimer { get; set; } = new System.Timers.Timer(1000);
        #endregion
        //PROPERTY FIELDS
        private bool on = false;
        private LEDColor color = LEDColor.Green;
        private bool flashing = false;
        private IContainer components;
        private PictureBox LEDPictureBox;
        private AELabel LEDLabel;
        #region Constructor
        public AELED()
        {
            // AutoReset is off, so each Elapsed fires once and the handler re-arms the timer after
            // its work, which keeps ticks from piling up. The timer only runs after Start, so the
            // controls built later already exist by the first tick.
            LEDFlashTimer.AutoReset = false;
            LEDFlashTimer.SynchronizingObject = this;
            LEDFlashTimer.Elapsed += LEDFlashTimer_Elapsed;
            InitializeComponent();
        }
        #endregion
        #region Methods
        /// <summary>
        /// The Enabled check wins over everything and shows the off image without changing flashOn.
        /// Because a flashing LED flips its phase on every call, a call from the On or Color setter
        /// advances the blink as well. Example: with flashOn true, the next call shows the off
        /// image and sets it to false.
        /// </summary>
        protected virtual void SetImage()
        {
            if (!Enabled)
                LEDPictureBox.BackgroundImage = Resources.LED_OFF;
            else if (on && color == LEDColor.Green)
            {
                if (flashing)
                   if (flashOn)
                    {
                        LEDPictureBox.BackgroundImage = Resources.LED_OFF;
                        flashOn = false;
                    }
                    else
                    {
                        LEDPictureBox.BackgroundImage = Resources.LED_Green;
                        flashOn = true;
                    }
                else
                {
                    LEDPictureBox.BackgroundImage = Resources.LED_Green;
                    flashOn = true;
                }
            }
            else if (on && color == LEDColor.Orange)
            {
                if (flashing)
                    if (flashOn)
                    {
                        LEDPictureBox.BackgroundImage = Resources.LED_OFF;
                        flashOn = false;
                    }
                    else
                    {
                        LEDPictureBox.BackgroundImage = Resources.LED_Orange;
                        flashOn = true;
                    }
                else
                {
                    LEDPictureBox.BackgroundImage = Resources.LED_Orange;
                    flashOn = true;
                }
            }
            else
            {
                LEDPictureBox.BackgroundImage = Resources.LED_OFF;
                flashOn = false;
            }

        }
        #endregion
        #region Event Handlers
        /// <summary>
        /// Marshalled to the UI thread through the timer's SynchronizingObject, so SetImage
        /// touches the picture box on the UI thread here.
        /// </summary>
        protected virtual void LEDFlashTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // A tick already queued when the control is disposed still arrives here; the disposed
            // timer must not be re-armed.
            if (IsDisposed)
                return;

            // Disabling and then enabling the timer again restarts the one-shot countdown for one
            // more interval.
            LEDFlashTimer.Enabled = false;

            if (on && flashing)
                SetImage();

            LEDFlashTimer.Enabled = true;
        }
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);

            // Enabling a flashing LED restarts the timer; disabling it stops the timer and forces
            // the off image. SetImage then shows the image for the new state.
            if (Enabled && flashing)
                LEDFlashTimer.Start();
            else if (!Enabled && flashing)
            {
                LEDFlashTimer.Stop();
                LEDPictureBox.BackgroundImage = Resources.LED_OFF;
                flashOn = false;
            }

            SetImage();
        }
        protected virtual void LEDLabel_Layout(object sender, LayoutEventArgs e)
        {
            this.Width = LEDLabel.Width + LEDLabel.Location.X;
            this.Height = LEDLabel.Height;
        }
        #endregion
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The timer is disposed here because it is not held in components.
            if (disposing)
            {
                LEDFlashTimer.Stop();
                LEDFlashTimer.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// The label starts at x = 21, just right of the 16-pixel picture at x = 3, and the control
        /// grows and shrinks to fit both.
        /// </summary>
        private void InitializeComponent()
        {
            LEDLabel = new AELabel();
            LEDPictureBox = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)LEDPictureBox).BeginInit();
            SuspendLayout();
            //
            // LEDLabel
            //
            LEDLabel.AutoSize = true;
            LEDLabel.Font = new Font("Microsoft Sans Serif", 7.8F);
            LEDLabel.Location = new Point(21, 2);
            LEDLabel.Margin = new Padding(0);
            LEDLabel.Name = "LEDLabel";
            LEDLabel.Size = new Size(54, 13);
            LEDLabel.TabIndex = 1;
            LEDLabel.Text = "LEDLabel";
            //
            // LEDPictureBox
            //
            LEDPictureBox.Anchor = AnchorStyles.Left;
            LEDPictureBox.BackgroundImage = Properties.Resources.LED_OFF;
            LEDPictureBox.BackgroundImageLayout = ImageLayout.Zoom;
            LEDPictureBox.Location = new Point(3, 1);
            LEDPictureBox.Margin = new Padding(3, 1, 1, 1);
            LEDPictureBox.Name = "LEDPictureBox";
            LEDPictureBox.Size = new Size(16, 16);
            LEDPictureBox.TabIndex = 0;
            LEDPictureBox.TabStop = false;
            //
            // AELED
            //
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Controls.Add(LEDLabel);
            Controls.Add(LEDPictureBox);
            Name = "AELED";
            Size = new Size(75, 18);
            ((System.ComponentModel.ISupportInitialize)LEDPictureBox).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
