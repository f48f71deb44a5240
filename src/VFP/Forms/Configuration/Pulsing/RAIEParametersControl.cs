/*
 * Edits five RAIE parameters (gamma, theta, proportional, integral and derivative) and writes them
 * to a device as one set. The current* fields cache the values last read from the device or
 * accepted by it. Each spin box's ValueChanged handler compares the box with its cache, bolds the
 * box when they differ and raises ValuesUpdated. Read fills the cache and all the boxes in one
 * device call. Send writes all five only when at least one differs. State is not passed to any
 * device call here; it only sets the group box title.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.BaseControls;
using VFP.Forms.Common;

namespace VFP.Forms.Configuration.Pulsing
{
    public class RAIEParametersControl : UserControl, IConfigurationPageControl, IPulseStateDependentControl
    {
        #region Private Member Variables
        private IContainer components;
        private int state;

        /// <summary>
        /// Cache of the device's values. These are floats while the boxes hold decimals, so every
        /// comparison first converts the float to decimal.
        /// </summary>
        public float currentGamma;
        public float currentTheta;
        public float currentProportional;
        public float currentIntegral;
        public float currentDerivative;
        #endregion

        #region Protected Member Variables
        protected AEGroupBox RAIEParametersGroupBox;
        protected AELabel GammaLabel;
        protected AENumericUpDown GammaNumUpDown;
        protected AENumericUpDown ProportionalNumUpDown;
        protected AELabel ProportionalLabel;
        protected AENumericUpDown ThetaNumUpDown;
        protected AELabel ThetaLabel;
        protected AENumericUpDown DerivativeNumUpDown;
        protected AELabel DerivativeLabel;
        protected AENumericUpDown IntegralNumUpDown;
        protected AELabel IntegralLabel;
        #endregion


        #region Properties
        /// <summary>
        /// Only the device-taking constructor assigns this. Read and Send dereference it.
        /// </summary>
        protected IRAIEParameters Device { get; set; }

        public virtual bool ReadOnly { get { return false; } }

        public int State
        {
            get
            {
                return this.state;
            }
            set
            {
                this.state = value;
                RAIEParametersGroupBox.Text = String.Format("Power Edge Ramping (State {0})", state);
            }
        }
        #endregion

        #region Constructors
        public RAIEParametersControl()
        {
            InitializeComponent();
        }

        public RAIEParametersControl(IRAIEParameters _device)
            : this()
        {
            this.Device = _device;
        }
        #endregion

        #region Public Methods
        public virtual void Send()
        {
            // A difference in any single box triggers a write of all five, because the device call
            // takes the whole set.
            if ((GammaNumUpDown.Value != (Decimal)currentGamma)
                || (ThetaNumUpDown.Value != (Decimal)currentTheta)
                || (ProportionalNumUpDown.Value != (Decimal)currentProportional)
                || (IntegralNumUpDown.Value != (Decimal)currentIntegral)
                || (DerivativeNumUpDown.Value != (Decimal)currentDerivative))
            {
                // Only a zero return counts as success. On failure the cache and the bold fonts
                // remain, so ValuesAreDifferent stays true and the same edits can be sent again.
                if (Device.SetRAIEParameters((float)GammaNumUpDown.Value, (float)ThetaNumUpDown.Value, (float)ProportionalNumUpDown.Value, (float)IntegralNumUpDown.Value, (float)DerivativeNumUpDown.Value) == 0)
                {
                    // Caches each box value and clears its bold mark. No box Value changes here,
                    // so no ValueChanged event fires.
                    currentGamma = (float)GammaNumUpDown.Value;
                    GammaNumUpDown.Font = new Font(GammaNumUpDown.Font, FontStyle.Regular);

                    currentTheta = (float)ThetaNumUpDown.Value;
                    ThetaNumUpDown.Font = new Font(ThetaNumUpDown.Font, FontStyle.Regular);

                    currentProportional = (float)ProportionalNumUpDown.Value;
                    ProportionalNumUpDown.Font = new Font(ProportionalNumUpDown.Font, FontStyle.Regular);

                    currentIntegral = (float)IntegralNumUpDown.Value;
                    IntegralNumUpDown.Font = new Font(IntegralNumUpDown.Font, FontStyle.Regular);

                    currentDerivative = (float)DerivativeNumUpDown.Value;
                    DerivativeNumUpDown.Font = new Font(DerivativeNumUpDown.Font, FontStyle.Regular);
                }
            }
        }
        

        public virtual void Read()
        {
            // The out arguments fill all five cache fields before any box Value is assigned. The
            // ValueChanged events raised by those assignments therefore find no difference and
            // leave the fonts regular. The boxes are updated only on a zero return.
            if (Device.GetRAIEParameters(out currentGamma, out currentTheta, out currentProportional, out currentIntegral, out currentDerivative) == 0)
            {
                // Each assignment that changes a box raises ValuesUpdated through its handler, so
                // one Read can produce up to five notifications. A NaN or infinite float makes the
                // decimal conversion throw.
                GammaNumUpDown.Value = (Decimal)currentGamma;
                ThetaNumUpDown.Value = (Decimal)currentTheta;
                ProportionalNumUpDown.Value = (Decimal)currentProportional;
                IntegralNumUpDown.Value = (Decimal)currentIntegral;
                DerivativeNumUpDown.Value = (Decimal)currentDerivative;
            }
        }

        /// <summary>
        /// Applies the same test that Send uses before writing. It is true while any box holds an
        /// unsent edit.
        /// </summary>
        public virtual bool ValuesAreDifferent()
        {
            return (GammaNumUpDown.Value != (Decimal)currentGamma)
                || (ThetaNumUpDown.Value != (Decimal)currentTheta)
                || (ProportionalNumUpDown.Value != (Decimal)currentProportional)
                || (IntegralNumUpDown.Value != (Decimal)currentIntegral)
                || (DerivativeNumUpDown.Value != (Decimal)currentDerivative);
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// All five handlers follow this pattern: compare the box with its cached value, bold the
        /// box when they differ, use regular when they are equal, then notify. For example, with a
        /// cache of 0.5 and a box of 0.75 the box turns bold; moving it back to 0.5 restores
        /// regular.
        /// </summary>
        protected virtual void GammaNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            bool valueWasChanged = (GammaNumUpDown.Value != (Decimal)currentGamma);
            GammaNumUpDown.Font = new Font(GammaNumUpDown.Font, valueWasChanged ? FontStyle.Bold : FontStyle.Regular);

            // Fires on every value change, including one that matches the cache.
            OnValuesUpdated();
        }

        private void ThetaNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            bool valueWasChanged = (ThetaNumUpDown.Value != (Decimal)currentTheta);
            ThetaNumUpDown.Font = new Font(ThetaNumUpDown.Font, valueWasChanged ? FontStyle.Bold : FontStyle.Regular);

            OnValuesUpdated();
        }

        private void ProportionalNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            bool valueWasChanged = (ProportionalNumUpDown.Value != (Decimal)currentProportional);
            ProportionalNumUpDown.Font = new Font(ProportionalNumUpDown.Font, valueWasChanged ? FontStyle.Bold : FontStyle.Regular);

            OnValuesUpdated();
        }

        private void IntegralNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            bool valueWasChanged = (IntegralNumUpDown.Value != (Decimal)currentIntegral);
            IntegralNumUpDown.Font = new Font(IntegralNumUpDown.Font, valueWasChanged ? FontStyle.Bold : FontStyle.Regular);

            OnValuesUpdated();
        }

        private void DerivativeNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            bool valueWasChanged = (DerivativeNumUpDown.Value != (Decimal)currentDerivative);
            DerivativeNumUpDown.Font = new Font(DerivativeNumUpDown.Font, valueWasChanged ? FontStyle.Bold : FontStyle.Regular);

            OnValuesUpdated();
        }

        /// <summary>
        /// Disposes the designer component container. Child controls are disposed through
        /// base.Dispose along with the Controls collection.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.RAIEParametersGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.DerivativeNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.DerivativeLabel = new VFP.Forms.BaseControls.AELabel();
            this.IntegralNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.IntegralLabel = new VFP.Forms.BaseControls.AELabel();
            this.ProportionalNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.ProportionalLabel = new VFP.Forms.BaseControls.AELabel();
            this.ThetaNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.ThetaLabel = new VFP.Forms.BaseControls.AELabel();
            this.GammaNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.GammaLabel = new VFP.Forms.BaseControls.AELabel();
            this.RAIEParametersGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DerivativeNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IntegralNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProportionalNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ThetaNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GammaNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // RAIEParametersGroupBox
            // 
            this.RAIEParametersGroupBox.BorderWidth = 1F;
            this.RAIEParametersGroupBox.Controls.Add(this.DerivativeNumUpDown);
            this.RAIEParametersGroupBox.Controls.Add(this.DerivativeLabel);
            this.RAIEParametersGroupBox.Controls.Add(this.IntegralNumUpDown);
            this.RAIEParametersGroupBox.Controls.Add(this.IntegralLabel);
            this.RAIEParametersGroupBox.Controls.Add(this.ProportionalNumUpDown);
            this.RAIEParametersGroupBox.Controls.Add(this.ProportionalLabel);
            this.RAIEParametersGroupBox.Controls.Add(this.ThetaNumUpDown);
            this.RAIEParametersGroupBox.Controls.Add(this.ThetaLabel);
            this.RAIEParametersGroupBox.Controls.Add(this.GammaNumUpDown);
            this.RAIEParametersGroupBox.Controls.Add(this.GammaLabel);
            this.RAIEParametersGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RAIEParametersGroupBox.Location = new System.Drawing.Point(0, 0);
            this.RAIEParametersGroupBox.Name = "RAIEParametersGroupBox";
            this.RAIEParametersGroupBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.RAIEParametersGroupBox.Size = new System.Drawing.Size(325, 159);
            this.RAIEParametersGroupBox.TabIndex = 0;
            this.RAIEParametersGroupBox.TabStop = false;
            this.RAIEParametersGroupBox.Text = "RAIE Parameters";
            // 
            // DerivativeNumUpDown
            // 
            this.DerivativeNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DerivativeNumUpDown.DecimalPlaces = 10;
            this.DerivativeNumUpDown.Location = new System.Drawing.Point(222, 130);
            this.DerivativeNumUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.DerivativeNumUpDown.MonitorModeDependent = true;
            this.DerivativeNumUpDown.Name = "DerivativeNumUpDown";
            this.DerivativeNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.DerivativeNumUpDown.Size = new System.Drawing.Size(97, 22);
            this.DerivativeNumUpDown.TabIndex = 10;
            this.DerivativeNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.DerivativeNumUpDown.ValueChanged += new System.EventHandler(this.DerivativeNumUpDown_ValueChanged);
            // 
            // DerivativeLabel
            // 
            this.DerivativeLabel.AutoSize = true;
            this.DerivativeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.DerivativeLabel.Location = new System.Drawing.Point(15, 132);
            this.DerivativeLabel.Name = "DerivativeLabel";
            this.DerivativeLabel.Size = new System.Drawing.Size(71, 17);
            this.DerivativeLabel.TabIndex = 11;
            this.DerivativeLabel.Text = "Derivative";
            // 
            // IntegralNumUpDown
            // 
            this.IntegralNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.IntegralNumUpDown.DecimalPlaces = 10;
            this.IntegralNumUpDown.Location = new System.Drawing.Point(222, 102);
            this.IntegralNumUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.IntegralNumUpDown.MonitorModeDependent = true;
            this.IntegralNumUpDown.Name = "IntegralNumUpDown";
            this.IntegralNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.IntegralNumUpDown.Size = new System.Drawing.Size(97, 22);
            this.IntegralNumUpDown.TabIndex = 8;
            this.IntegralNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.IntegralNumUpDown.ValueChanged += new System.EventHandler(this.IntegralNumUpDown_ValueChanged);
            // 
            // IntegralLabel
            // 
            this.IntegralLabel.AutoSize = true;
            this.IntegralLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.IntegralLabel.Location = new System.Drawing.Point(15, 104);
            this.IntegralLabel.Name = "IntegralLabel";
            this.IntegralLabel.Size = new System.Drawing.Size(55, 17);
            this.IntegralLabel.TabIndex = 9;
            this.IntegralLabel.Text = "Integral";
            // 
            // ProportionalNumUpDown
            // 
            this.ProportionalNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ProportionalNumUpDown.DecimalPlaces = 10;
            this.ProportionalNumUpDown.Location = new System.Drawing.Point(222, 74);
            this.ProportionalNumUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.ProportionalNumUpDown.MonitorModeDependent = true;
            this.ProportionalNumUpDown.Name = "ProportionalNumUpDown";
            this.ProportionalNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.ProportionalNumUpDown.Size = new System.Drawing.Size(97, 22);
            this.ProportionalNumUpDown.TabIndex = 6;
            this.ProportionalNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ProportionalNumUpDown.ValueChanged += new System.EventHandler(this.ProportionalNumUpDown_ValueChanged);
            // 
            // ProportionalLabel
            // 
            this.ProportionalLabel.AutoSize = true;
            this.ProportionalLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.ProportionalLabel.Location = new System.Drawing.Point(15, 76);
            this.ProportionalLabel.Name = "ProportionalLabel";
            this.ProportionalLabel.Size = new System.Drawing.Size(85, 17);
            this.ProportionalLabel.TabIndex = 7;
            this.ProportionalLabel.Text = "Proportional";
            // 
            // ThetaNumUpDown
            // 
            this.ThetaNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ThetaNumUpDown.DecimalPlaces = 10;
            this.ThetaNumUpDown.Location = new System.Drawing.Point(222, 46);
            this.ThetaNumUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.ThetaNumUpDown.MonitorModeDependent = true;
            this.ThetaNumUpDown.Name = "ThetaNumUpDown";
            this.ThetaNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.ThetaNumUpDown.Size = new System.Drawing.Size(97, 22);
            this.ThetaNumUpDown.TabIndex = 4;
            this.ThetaNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ThetaNumUpDown.ValueChanged += new System.EventHandler(this.ThetaNumUpDown_ValueChanged);
            // 
            // ThetaLabel
            // 
            this.ThetaLabel.AutoSize = true;
            this.ThetaLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.ThetaLabel.Location = new System.Drawing.Point(15, 48);
            this.ThetaLabel.Name = "ThetaLabel";
            this.ThetaLabel.Size = new System.Drawing.Size(45, 17);
            this.ThetaLabel.TabIndex = 5;
            this.ThetaLabel.Text = "Theta";
            // 
            // GammaNumUpDown
            // 
            this.GammaNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.GammaNumUpDown.DecimalPlaces = 10;
            this.GammaNumUpDown.Location = new System.Drawing.Point(222, 18);
            this.GammaNumUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.GammaNumUpDown.MonitorModeDependent = true;
            this.GammaNumUpDown.Name = "GammaNumUpDown";
            this.GammaNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.GammaNumUpDown.Size = new System.Drawing.Size(97, 22);
            this.GammaNumUpDown.TabIndex = 1;
            this.GammaNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.GammaNumUpDown.ValueChanged += new System.EventHandler(this.GammaNumUpDown_ValueChanged);
            // 
            // GammaLabel
            // 
            this.GammaLabel.AutoSize = true;
            this.GammaLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.GammaLabel.Location = new System.Drawing.Point(15, 20);
            this.GammaLabel.Name = "GammaLabel";
            this.GammaLabel.Size = new System.Drawing.Size(57, 17);
            this.GammaLabel.TabIndex = 1;
            this.GammaLabel.Text = "Gamma";
            // 
            // RAIEParametersControl
            // 
            this.Controls.Add(this.RAIEParametersGroupBox);
            this.Name = "RAIEParametersControl";
            this.Size = new System.Drawing.Size(325, 159);
            this.RAIEParametersGroupBox.ResumeLayout(false);
            this.RAIEParametersGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DerivativeNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IntegralNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProportionalNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ThetaNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GammaNumUpDown)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Events

        public event EventHandler ValuesUpdated;

        /// <summary>
        /// With no subscribers the event is null, and raising it is skipped.
        /// </summary>
        protected virtual void OnValuesUpdated()
        {
            if (ValuesUpdated != null)
            {
                ValuesUpdated(this, EventArgs.Empty);
            }
        }
        #endregion
    }
}
