/*
 * Builds a fixed-size dialog whose read-only rich text box lists each recipe parameter as a red,
 * bold, bulleted heading followed by a black, unbulleted, further indented description. The
 * constructor first calls InitializeComponent so the text box exists, then writes the text piece
 * by piece. For each piece it sets the selection formatting at the caret and assigns SelectedText,
 * which inserts the text at the caret in that formatting and leaves the caret after it. The order
 * of the assignments is therefore the order of the finished document. The OK button closes the
 * form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Configuration
{
    /// <summary>
    /// Derives from ElvoZo, whose CloseBox and Resizable properties are set in InitializeComponent
    /// alongside the standard Form properties.
    /// </summary>
    public class EditRecipeInfoForm : ElvoZo
    {
        /// <summary>
        /// Font for each heading. Property initializers run before the constructor body, so both
        /// fonts exist when the text is built. The text is built only once, in the constructor, so
        /// changing either property later does not restyle text already in the box.
        /// </summary>
        protected Font HeaderFont { get; set; } = new Font("Microsoft Sans Serif", 10, FontStyle.Bold);
        /// <summary>
        /// Same family and size as HeaderFont but regular weight, used for every description
        /// paragraph under a heading.
        /// </summary>
        protected Font ParagraphFont { get; set; } = new Font("Microsoft Sans Serif", 10, FontStyle.Regular);

        #region Constructor

        /// <summary>
        /// Public contructor for class
        /// </summary>
        public EditRecipeInfoForm()
        {
            // Must come first: it creates RecipeInfoRichBox, which every following line writes to,
            // and without it the first property access would throw a NullReferenceException.
            InitializeComponent();


            /* Formatting for Recipe Number */
            RecipeInfoRichBox.SelectionBullet = false;
            // Inserts an empty line with bullets off, so the first heading starts on its own
            // paragraph below a blank line rather than at the very top of the box.
            RecipeInfoRichBox.SelectedText = "\n";
            RecipeInfoRichBox.SelectionAlignment = HorizontalAlignment.Left;

            // Heading layout puts the paragraph 30 pixels from the left and 10 pixels between the
            // bullet and the heading text.
            RecipeInfoRichBox.SelectionIndent = 30;
            RecipeInfoRichBox.BulletIndent = 10;
            RecipeInfoRichBox.SelectionFont = HeaderFont;
            RecipeInfoRichBox.SelectionBullet = true;
            RecipeInfoRichBox.SelectionColor = Color.Red;
            // Font, bullet and color settings apply only to text inserted from here until they are
            // changed again. The trailing newline ends the heading paragraph so the description
            // starts a new one.
            RecipeInfoRichBox.SelectedText = "Recipe Number \n";

            RecipeInfoRichBox.SelectionFont = ParagraphFont;
            // Descriptions sit at 45 pixels, 15 pixels right of the heading indent of 30, so each
            // description reads as belonging to the heading above it.
            RecipeInfoRichBox.SelectionIndent = 45;
            // Bullets must be off before the description is inserted; otherwise every paragraph of
            // it, including the valid-values line and the blank separator line, would be bulleted.
            RecipeInfoRichBox.SelectionBullet = false;
            // Resets the red heading color; without this the description would inherit it from the
            // preceding selection settings.
            RecipeInfoRichBox.SelectionColor = Color.Black;
            // Each description ends with two newlines: the first ends the paragraph and the second
            // leaves a blank line before the next heading.
            RecipeInfoRichBox.SelectedText = "Specifies the recipe number to program.\nValid values are 1 - 15 \n\n";

            /* Formatting for Number of Recipe Steps */
            RecipeInfoRichBox.SelectionIndent = 30;
            // Each following block repeats the same heading-then-description sequence. The indent,
            // bullet, font and color must all be set again per block, because the previous
            // description left them at 45, off, regular and black.
            RecipeInfoRichBox.BulletIndent = 10;
            RecipeInfoRichBox.SelectionFont = HeaderFont;
            RecipeInfoRichBox.SelectionBullet = true;
            RecipeInfoRichBox.SelectionColor = Color.Red;
            RecipeInfoRichBox.SelectedText = "Number of Recipe Steps \n";

            RecipeInfoRichBox.SelectionFont = ParagraphFont;
            RecipeInfoRichBox.SelectionIndent = 45;
            RecipeInfoRichBox.SelectionBullet = false;
            RecipeInfoRichBox.SelectionColor = Color.Black;
            RecipeInfoRichBox.SelectedText = "The total number of Recipe Steps to execute in the currently selected recipe. \nValid values are 1 - 15. \n\n";

            /* Formatting for Number of Recipe Iterations */
            RecipeInfoRichBox.SelectionIndent = 30;
            RecipeInfoRichBox.BulletIndent = 10;
            RecipeInfoRichBox.SelectionFont = HeaderFont;

            // Bullet turns on only for this heading line and is turned off again before the
            // description below.
            RecipeInfoRichBox.SelectionBullet = true;
            RecipeInfoRichBox.SelectionColor = Color.Red;
            RecipeInfoRichBox.SelectedText = "Number of Recipe Iterations \n";

            RecipeInfoRichBox.SelectionFont = ParagraphFont;
            RecipeInfoRichBox.SelectionIndent = 45;
            RecipeInfoRichBox.SelectionBullet = false;
            RecipeInfoRichBox.SelectionColor = Color.Black;
            RecipeInfoRichBox.SelectedText = "The Number of Recipe Iterations specifies the total number of times the recipe will be executed before it is complete. \nValid values are 1 - 65535.\n\n";

            /* Formatting for Output State */
            RecipeInfoRichBox.SelectionIndent = 30;
            RecipeInfoRichBox.BulletIndent = 10;
            RecipeInfoRichBox.SelectionFont = HeaderFont;

            RecipeInfoRichBox.SelectionBullet = true;
            RecipeInfoRichBox.SelectionColor = Color.Red;
            RecipeInfoRichBox.SelectedText = "Final Output State \n";

            RecipeInfoRichBox.SelectionFont = ParagraphFont;
            RecipeInfoRichBox.SelectionIndent = 45;
            RecipeInfoRichBox.SelectionBullet = false;
            RecipeInfoRichBox.SelectionColor = Color.Black;
            // Unlike the other blocks, this description has no valid-values line, only prose; it
            // still ends with a blank line so spacing matches the rest.
            RecipeInfoRichBox.SelectedText = "When the Final Output State is set to Off, the unit will turn off when all recipe steps and iterations are complete. All recipe parameters will be restored to their previous state, as they were before the recipe was run. When its state is set to On, the unit will remain on when all recipe steps and iterations are complete, and control will be returned to the interface that is currently in control. The recipe parameters will not be restored to their previous state.\n\n";

            /* Formatting for Step */
            RecipeInfoRichBox.SelectionIndent = 30;
            RecipeInfoRichBox.BulletIndent = 10;
            RecipeInfoRichBox.SelectionFont = HeaderFont;
            RecipeInfoRichBox.SelectionBullet = true;
            RecipeInfoRichBox.SelectionColor = Color.Red;
            RecipeInfoRichBox.SelectedText = "Step \n";

            RecipeInfoRichBox.SelectionFont = ParagraphFont;
            RecipeInfoRichBox.SelectionIndent = 45;
            RecipeInfoRichBox.SelectionBullet = false;
            RecipeInfoRichBox.SelectionColor = Color.Black;
            RecipeInfoRichBox.SelectedText = "Selects the Recipe Step Number to be programmed.\nValid values are 1 - 15.\n\n";


            /* Formatting for Step Type */
            RecipeInfoRichBox.SelectionIndent = 30;
            RecipeInfoRichBox.BulletIndent = 10;
            RecipeInfoRichBox.SelectionFont = HeaderFont;

            RecipeInfoRichBox.SelectionBullet = true;
            RecipeInfoRichBox.SelectionColor = Color.Red;

            RecipeInfoRichBox.SelectedText = "Step Type\n";

            RecipeInfoRichBox.SelectionFont = ParagraphFont;
            RecipeInfoRichBox.SelectionIndent = 45;
            RecipeInfoRichBox.SelectionBullet = false;
            RecipeInfoRichBox.SelectionColor = Color.Black;
            // The numeric codes listed here are display text only; nothing in this form reads or
            // checks them against a device.
            RecipeInfoRichBox.SelectedText = "The Recipe Step Type determines the units of the Recipe Step Duration. A value of zero disables the specified recipe step. \nValid values are 0 = Disabled; 1 = Timed; 2 = Joules.\n\n";

            /* Formatting for Duration */
            RecipeInfoRichBox.SelectionIndent = 30;
            RecipeInfoRichBox.BulletIndent = 10;
            RecipeInfoRichBox.SelectionFont = HeaderFont;

            RecipeInfoRichBox.SelectionBullet = true;
            RecipeInfoRichBox.SelectionColor = Color.Red;
            RecipeInfoRichBox.SelectedText = "Duration\n";

            RecipeInfoRichBox.SelectionFont = ParagraphFont;
            RecipeInfoRichBox.SelectionIndent = 45;
            RecipeInfoRichBox.SelectionBullet = false;
            RecipeInfoRichBox.SelectionColor = Color.Black;
            RecipeInfoRichBox.SelectedText = "The Recipe Step Duration specifies the duration of the current recipe step.The duration can be specified as a time in units of 0.01 second(10ms) or in Joules in units of 1 Joule.\nValid values are 1 - 2,147,483,647.\n\n";

            /* Formatting for Setpoint */
            RecipeInfoRichBox.SelectionIndent = 30;
            RecipeInfoRichBox.BulletIndent = 10;
            RecipeInfoRichBox.SelectionFont = HeaderFont;

            RecipeInfoRichBox.SelectionBullet = true;
            RecipeInfoRichBox.SelectionColor = Color.Red;
            RecipeInfoRichBox.SelectedText = "Setpoint\n";

            RecipeInfoRichBox.SelectionFont = ParagraphFont;
            RecipeInfoRichBox.SelectionIndent = 45;
            RecipeInfoRichBox.SelectionBullet = false;
            RecipeInfoRichBox.SelectionColor = Color.Black;
            // Units and limits in this text are fixed strings, not queried from the unit, so the
            // displayed maximum is not tied to any real device value.
            RecipeInfoRichBox.SelectedText = "The Power Setpoint determines the power output of the unit for the duration of a recipe step. Setpoint values are represented in watts or 0.1 watts for HALO mode. The Power Setpoint cannot be greater than the maximum power output of the unit. The Power Setpoint is always set for each enabled recipe step. \nValid values are 0 to maximum power output.\n\n";

            /* Formatting for Ramp Mode */
            RecipeInfoRichBox.SelectionIndent = 30;
            RecipeInfoRichBox.BulletIndent = 10;
            RecipeInfoRichBox.SelectionFont = HeaderFont;

            RecipeInfoRichBox.SelectionBullet = true;
            RecipeInfoRichBox.SelectionColor = Color.Red;
            RecipeInfoRichBox.SelectedText = "Ramp Mode\n";

            RecipeInfoRichBox.SelectionFont = ParagraphFont;
            RecipeInfoRichBox.SelectionIndent = 45;
            RecipeInfoRichBox.SelectionBullet = false;
            RecipeInfoRichBox.SelectionColor = Color.Black;
            RecipeInfoRichBox.SelectedText = "The Setpoint Ramp Mode determines whether the Setpoint Ramp Rate is specified in terms of time or watts per second.A value of zero for Setpoint Ramp Mode disables setpoint ramping for the current recipe step. \nValid values are 0 = Disabled, 1 = W / Sec, 2 = Timed\n\n";

            /* Formatting for Ramp Rate */
            RecipeInfoRichBox.SelectionIndent = 30;
            RecipeInfoRichBox.BulletIndent = 10;
            RecipeInfoRichBox.SelectionFont = HeaderFont;

            RecipeInfoRichBox.SelectionBullet = true;
            RecipeInfoRichBox.SelectionColor = Color.Red;

            RecipeInfoRichBox.SelectedText = "Ramp Rate\n";

            RecipeInfoRichBox.SelectionFont = ParagraphFont;
            RecipeInfoRichBox.SelectionIndent = 45;
            RecipeInfoRichBox.SelectionBullet = false;
            RecipeInfoRichBox.SelectionColor = Color.Black;
            RecipeInfoRichBox.SelectedText = "The Setpoint Ramp Rate determines the amount of setpoint ramping that is applied to the leading edge of the step setpoint. The Setpoint Ramp Rate is in units of ms for timed mode or w / s for w / s mode.The Setpoint Ramp Rate parameter is ignored when the Setpoint Ramp Mode is set to disabled.A value of 0 for Setpoint Ramp Rate disables setpoint ramping for the current recipe step. \nValid values are 0 - 65535.\n\n";

            /* Formatting for Frequency Mode */
            RecipeInfoRichBox.SelectionIndent = 30;
            RecipeInfoRichBox.BulletIndent = 10;
            RecipeInfoRichBox.SelectionFont = HeaderFont;

            RecipeInfoRichBox.SelectionBullet = true;
            RecipeInfoRichBox.SelectionColor = Color.Red;
            RecipeInfoRichBox.SelectedText = "Freq Mode\n";

            RecipeInfoRichBox.SelectionFont = ParagraphFont;
            RecipeInfoRichBox.SelectionIndent = 45;
            RecipeInfoRichBox.SelectionBullet = false;
            RecipeInfoRichBox.SelectionColor = Color.Black;
            // Long paragraphs like this rely on the text box having WordWrap on, which wraps them
            // within its 398-pixel width instead of producing a horizontal scroll.
            RecipeInfoRichBox.SelectedText = "The Frequency Mode determines the output frequency of the generator for the duration of the specified recipe step. If the Frequency Mode is set to 0 and the Fixed Frequency Value is non - zero, or if the Frequency Mode is set to 1, then the frequency mode will be set to the specified Frequency Mode for the current recipe step.If the Frequency Mode is set to 0 and the Fixed Frequency Value is also set to 0, then the frequency mode is disabled for the current recipe step. \nValid values are 0 = fixed frequency mode, 1 = variable frequency mode\n\n";

            /* Formatting for Frequency */
            RecipeInfoRichBox.SelectionIndent = 30;
            RecipeInfoRichBox.BulletIndent = 10;
            RecipeInfoRichBox.SelectionFont = HeaderFont;

            RecipeInfoRichBox.SelectionBullet = true;
            RecipeInfoRichBox.SelectionColor = Color.Red;
            RecipeInfoRichBox.SelectedText = "Frequency\n";

            RecipeInfoRichBox.SelectionFont = ParagraphFont;
            RecipeInfoRichBox.SelectionIndent = 45;
            RecipeInfoRichBox.SelectionBullet = false;
            RecipeInfoRichBox.SelectionColor = Color.Black;
            // Last block. Nothing is inserted after it, so the box ends with the blank line
            // produced by this description's final two newlines.
            RecipeInfoRichBox.SelectedText = "The Fixed Frequency Value recipe parameter specifies the output frequency of the generator in kHz when operating in fixed frequency mode. The Fixed Frequency Value must be within the frequency range for the generator. If the Fixed Frequency Value is non - zero and the Frequency Mode is equal to 0, the generator output frequency will be set to the Fixed Frequency Value for the current recipe step. A value of 0 disables the Fixed Frequency Value for the current recipe step.\nValid values are generator frequency min to generator frequency max.\n\n";
        }

        #endregion

        /// <summary>
        /// Wired to the OK button's Click event in InitializeComponent. Closing is the form's only
        /// action, since the text box is read-only and nothing is collected or saved.
        /// </summary>
        private void OkButton_Click(object sender, EventArgs e)
        {
            // Close ends the form whether it was shown modally or modelessly; no DialogResult is
            // set here.
            this.Close();
        }

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The null check keeps Dispose from throwing when no designer components container was
            // created.
            if (disposing && (components != null))
                components.Dispose();
            // Chains to the base class so the form's child controls and window handle are released
            // as well.
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.OkButton = new VFP.Forms.BaseControls.AEButton();
            this.RecipeInfoRichBox = new VFP.Forms.BaseControls.AERichTextBox();
            this.SuspendLayout();
            // 
            // OkButton
            // 
            this.OkButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.OkButton.AutoSize = true;
            this.OkButton.Location = new System.Drawing.Point(170, 340);
            this.OkButton.Name = "OkButton";
            this.OkButton.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.OkButton.Size = new System.Drawing.Size(75, 25);
            this.OkButton.TabIndex = 1;
            this.OkButton.Text = "OK";
            this.OkButton.UseVisualStyleBackColor = false;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // RecipeInfoRichBox
            // 
            this.RecipeInfoRichBox.AutoWordSelection = false;
            this.RecipeInfoRichBox.BulletIndent = 0;
            this.RecipeInfoRichBox.HideSelection = true;
            this.RecipeInfoRichBox.Location = new System.Drawing.Point(7, 28);
            this.RecipeInfoRichBox.MaxLength = 2147483647;
            this.RecipeInfoRichBox.Multiline = true;
            this.RecipeInfoRichBox.Name = "RecipeInfoRichBox";
            this.RecipeInfoRichBox.ReadOnly = true;
            this.RecipeInfoRichBox.ScrollbarsVisible = true;
            this.RecipeInfoRichBox.SelectedRtf = "";
            this.RecipeInfoRichBox.Size = new System.Drawing.Size(398, 306);
            this.RecipeInfoRichBox.TabIndex = 2;
            this.RecipeInfoRichBox.WordWrap = true;
            // 
            // EditRecipeInfoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(411, 372);
            this.CloseBox = true;
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.RecipeInfoRichBox);
            this.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditRecipeInfoForm";
            this.Padding = new System.Windows.Forms.Padding(4, 25, 4, 4);
            this.Resizable = false;
            this.Text = "Recipe Info";
            this.Controls.SetChildIndex(this.RecipeInfoRichBox, 0);
            this.Controls.SetChildIndex(this.OkButton, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Anchored to the bottom, so it keeps its distance from the form's bottom edge if the
        /// layout scales.
        /// </summary>
        protected VFP.Forms.BaseControls.AEButton OkButton;
        /// <summary>
        /// Created in InitializeComponent as read-only, multiline and word-wrapping with
        /// scrollbars, so the user can scroll and read the text but not edit it.
        /// </summary>
        protected VFP.Forms.BaseControls.AERichTextBox RecipeInfoRichBox;
        private IContainer components;
        #endregion
    }
}
