using System;
using System.ComponentModel;
using System.Drawing;
using System.Timers;
using System.Windows.Forms;
using VFP.Forms.Common;
using VFP.Properties;

namespace VFP.Forms.BaseControls
{
    /// <summary>
    /// Two status lights side by side with one label, for a value with two pulse states: On1 drives
    /// the left light and On2 the right one. Both use the same colour and can blink on a
    /// System.Timers.Timer.
    /// </summary>
    public class AEDualLED : UserControl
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
        [Category("Behavior"), Description("Indicates whether the first LED light is on or off"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool On1
        {
            get
            {
                return on1;
            }
            set
            {
                on1 = value;
                SetImages();
            }
        }
        [Category("Behavior"), Description("Indicates whether the second LED light is on or off"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool On2
        {
            get
            {
                return on2;
            }
            set
            {
                on2 = value;
                SetImages();
            }
        }
        [Category("Appearance"), Description("Sets the color for the LEDs in the ON state"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public LEDColor Color
        {
            get
            {
                return color;
            }
            set
            {
                color = value;
                SetImages();
            }
        }
        [Category("Behavior"), Description("Sets whether the LEDs will flash at a given interval")]
        public bool Flashing
        {
            get
            {
                return flashing;
            }
            set
            {
                flashing = value;

                // The timer is started or stopped only when its state must change. flashOn is not
                // reset here, so the first phase after starting may be the dark one.
                if (flashing && LEDFlashTimer.Enabled == false)
                    LEDFlashTimer.Start();
                else if (!flashing && LEDFlashTimer.Enabled == true)
                    LEDFlashTimer.Stop();
                // Redraws at once so that stopping a flash never leaves a lit light dark.
                SetImages();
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
                // Milliseconds. System.Timers.Timer rejects values of zero or less.
                LEDFlashTimer.Interval = value;
            }
        }
        /// <summary>
        /// While flashing, lit lights show their colour only when this is true.
        /// </summary>
        protected bool flashOn { get; set; } = true;
        protected System.Timers.Timer LEDFlashTimer { get; set; } = new System.Timers.Timer(1000);
        #endregion
        //PROPERTY FIELDS
        private bool on1 = false;
        private bool on2 = false;
        private LEDColor color = LEDColor.Green;
        private bool flashing = false;
        private IContainer components;
        private PictureBox LED1PictureBox;
        private PictureBox LED2PictureBox;
        private AELabel LEDLabel;
        #region Constructor
        public AEDualLED()
        {
            // Keeps ticking until Flashing is cleared, with one phase per interval: 1000 ms gives
            // one full blink every 2 s.
            LEDFlashTimer.AutoReset = true;
            LEDFlashTimer.Elapsed += LEDFlashTimer_Elapsed;
            InitializeComponent();
        }
        #endregion
        #region Methods
        /// <summary>
        /// Shows each light's image from its state; may be called from any thread.
        /// </summary>
        protected virtual void SetImages()
        {
            // System.Timers.Timer raises Elapsed on a thread-pool thread, so the call is queued to
            // the UI thread with BeginInvoke, which does not wait for it to run.
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)SetImages);
                return;
            }
            LED1PictureBox.BackgroundImage = GetImage(on1);
            LED2PictureBox.BackgroundImage = GetImage(on2);
        }

        protected virtual Image GetImage(bool on)
        {
            // A disabled control, an unlit light and the dark phase of a flash all show the off
            // image. Any colour other than Orange shows green.
            if (!Enabled || !on || (flashing && !flashOn))
                return Resources.LED_OFF;
            return color == LEDColor.Orange ? Resources.LED_Orange : Resources.LED_Green;
        }
        #endregion
        #region Event Handlers
        protected virtual void LEDFlashTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            flashOn = !flashOn;
            // A tick that arrives before the handle exists would touch the picture boxes from the
            // timer thread, so it only flips the phase. When both lights are off they already show
            // the off image, so no redraw is needed.
            if (IsHandleCreated && (on1 || on2))
                SetImages();
        }
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            // Disabling the control shows both lights off, whatever On1 and On2 hold.
            SetImages();
        }
        #endregion
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Stopped before disposal so the timer starts no new ticks against a disposed
                // control.
                LEDFlashTimer.Stop();
                LEDFlashTimer.Dispose();
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            LEDLabel = new AELabel();
            LED1PictureBox = new PictureBox();
            LED2PictureBox = new PictureBox();
            ((ISupportInitialize)LED1PictureBox).BeginInit();
            ((ISupportInitialize)LED2PictureBox).BeginInit();
            SuspendLayout();
            //
            // LEDLabel
            //
            LEDLabel.AutoSize = true;
            LEDLabel.Font = new Font("Microsoft Sans Serif", 7.8F);
            LEDLabel.Location = new Point(39, 2);
            LEDLabel.Margin = new Padding(0);
            LEDLabel.Name = "LEDLabel";
            LEDLabel.Size = new Size(54, 13);
            LEDLabel.TabIndex = 2;
            LEDLabel.Text = "LEDLabel";
            //
            // LED1PictureBox
            //
            LED1PictureBox.Anchor = AnchorStyles.Left;
            LED1PictureBox.BackgroundImage = Resources.LED_OFF;
            LED1PictureBox.BackgroundImageLayout = ImageLayout.Zoom;
            LED1PictureBox.Location = new Point(3, 1);
            LED1PictureBox.Margin = new Padding(3, 1, 1, 1);
            LED1PictureBox.Name = "LED1PictureBox";
            LED1PictureBox.Size = new Size(16, 16);
            LED1PictureBox.TabIndex = 0;
            LED1PictureBox.TabStop = false;
            //
            // LED2PictureBox
            //
            LED2PictureBox.Anchor = AnchorStyles.Left;
            LED2PictureBox.BackgroundImage = Resources.LED_OFF;
            LED2PictureBox.BackgroundImageLayout = ImageLayout.Zoom;
            LED2PictureBox.Location = new Point(21, 1);
            LED2PictureBox.Margin = new Padding(1);
            LED2PictureBox.Name = "LED2PictureBox";
            LED2PictureBox.Size = new Size(16, 16);
            LED2PictureBox.TabIndex = 1;
            LED2PictureBox.TabStop = false;
            //
            // AEDualLED
            //
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Controls.Add(LEDLabel);
            Controls.Add(LED1PictureBox);
            Controls.Add(LED2PictureBox);
            Name = "AEDualLED";
            Size = new Size(93, 18);
            ((ISupportInitialize)LED1PictureBox).EndInit();
            ((ISupportInitialize)LED2PictureBox).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
