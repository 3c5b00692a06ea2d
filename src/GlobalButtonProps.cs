/*
 * A fixed-size dialog that collects button layout settings: a custom-layout checkbox, a text-image
 * relation, a width and height, and a minimum image size. The caller shows the form, then reads
 * SizeOK and the public controls after it closes. SizeOK becomes true only when OK is pressed and
 * both width and height pass IsValidNumber. Pressing Cancel or Escape sets it to false.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace CRAP
{
    public class GlobalButtonProps : Form
    {
        // Variables
        public bool SizeOK = false;

        // Designer generated code
        private IContainer components;

        // Controls
        public ComboBox ComboMininumImageSize;
        private Label lblMinimumImageSize;
        public ComboBox ComboTextImageRelation;
        public Button ButtonOK;
        public Button ButtonCancel;
        public CheckBox chkUseCustom;
        public HRTextBox txtHeight;
        public HRTextBox txtWidth;
        private Label lblHeight;
        private Label lblWidth;

        // Constructor
        public GlobalButtonProps()
        {
            // Required for Windows Form Designer support
            InitializeComponent();
        }

        // Base CreateParams - used to enable composited (double-buffered) painting
        protected override CreateParams CreateParams
        {
            // The OR keeps the extended styles WinForms already set and only adds the composited
            // bit.
            get
            {
                // Get param
                var cp = base.CreateParams;

                // Turn on WS_EX_COMPOSITED
                cp.ExStyle |= 0x02000000;

                // Return modified parameters
                return cp;
            }
        }

        // Actions
        private void ButtonOK_Click(object sender, EventArgs e)
        {
            // Validate
            if (IsValidNumber(txtWidth.Text) && IsValidNumber(txtHeight.Text))
            {
                // This is set before Close so the caller sees success once the dialog returns.
                SizeOK = true;
                Close();
            }
            else
            {
                // Only the first failing field is reported, and width is checked first, so a bad
                // height shows up only after the width is fixed.
                if (!IsValidNumber(txtWidth.Text))
                    MessageBox.Show("The width is not a valid number between 1 and 999.", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                else if (!IsValidNumber(txtHeight.Text))
                    MessageBox.Show("The height is not a valid number between 1 and 999.", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// This also runs when Escape is pressed, because the form's CancelButton is this button.
        /// </summary>
        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            // Close the dialog
            SizeOK = false;
            Close();
        }

        // Other procedures
        public static bool IsValidNumber(string Expression)
        {
            // Numbers only, width 1-3 chars
            // I also want to make sure the value must be at least 1 and can't be 000.
            // Pattern: ^([1-9]|[1-9][0-9]|[1-9][0-9][0-9])$
            string ID_PATTERN = "^([1-9]|[1-9][0-9]|[1-9][0-9][0-9])$";

            // Worked cases: "7", "42" and "999" match, while "0", "07", "1000", "" and " 5" fail,
            // so leading zeros, blanks and spaces are rejected.
            if (Regex.IsMatch(Expression, ID_PATTERN, RegexOptions.IgnoreCase))
                return true;
            else
                return false;
        }

        // Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            // The components container is released only on explicit disposal.
            if (disposing)
            {
                if (!(components == null))
                    components.Dispose();
            }

            // The base form is disposed on both paths.
            base.Dispose(disposing);
        }

        // Required method for Designer support - do not modify using the code editor.
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(GlobalButtonProps));
            ComboMininumImageSize = new ComboBox();
            lblMinimumImageSize = new Label();
            ComboTextImageRelation = new ComboBox();
            ButtonOK = new Button();
            ButtonCancel = new Button();
            chkUseCustom = new CheckBox();
            lblHeight = new Label();
            lblWidth = new Label();
            txtHeight = new HRTextBox();
            txtWidth = new HRTextBox();
            SuspendLayout();
            // 
            // ComboMininumImageSize
            // 
            ComboMininumImageSize.DropDownStyle = ComboBoxStyle.DropDownList;
            ComboMininumImageSize.FormattingEnabled = true;
            ComboMininumImageSize.Items.AddRange(new object[] { "16x16", "24x24", "32x32" });
            ComboMininumImageSize.Location = new Point(12, 114);
            ComboMininumImageSize.Name = "ComboMininumImageSize";
            ComboMininumImageSize.Size = new Size(210, 21);
            ComboMininumImageSize.TabIndex = 7;
            // 
            // lblMinimumImageSize
            // 
            lblMinimumImageSize.AutoSize = true;
            lblMinimumImageSize.Location = new Point(9, 98);
            lblMinimumImageSize.Name = "lblMinimumImageSize";
            lblMinimumImageSize.Size = new Size(106, 13);
            lblMinimumImageSize.TabIndex = 6;
            lblMinimumImageSize.Text = "Minimum Image Size:";
            // 
            // ComboTextImageRelation
            // 
            ComboTextImageRelation.DropDownStyle = ComboBoxStyle.DropDownList;
            ComboTextImageRelation.FormattingEnabled = true;
            ComboTextImageRelation.Items.AddRange(new object[] { "ImageBeforeText", "ImageAboveText", "TextBeforeImage", "TextAboveImage" });
            ComboTextImageRelation.Location = new Point(12, 35);
            ComboTextImageRelation.Name = "ComboTextImageRelation";
            ComboTextImageRelation.Size = new Size(210, 21);
            ComboTextImageRelation.TabIndex = 1;
            // 
            // ButtonOK
            // 
            ButtonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            ButtonOK.Location = new Point(12, 146);
            ButtonOK.Name = "ButtonOK";
            ButtonOK.Size = new Size(102, 28);
            ButtonOK.TabIndex = 8;
            ButtonOK.Text = "&OK";
            ButtonOK.Click += ButtonOK_Click;
            // 
            // ButtonCancel
            // 
            ButtonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            ButtonCancel.DialogResult = DialogResult.Cancel;
            ButtonCancel.Location = new Point(120, 146);
            ButtonCancel.Name = "ButtonCancel";
            ButtonCancel.Size = new Size(102, 28);
            ButtonCancel.TabIndex = 9;
            ButtonCancel.Text = "&Cancel";
            ButtonCancel.Click += ButtonCancel_Click;
            // 
            // chkUseCustom
            // 
            chkUseCustom.AutoSize = true;
            chkUseCustom.Location = new Point(12, 12);
            chkUseCustom.Name = "chkUseCustom";
            chkUseCustom.Size = new Size(152, 17);
            chkUseCustom.TabIndex = 0;
            chkUseCustom.Text = "Use Custom Button Layout";
            // 
            // lblHeight
            // 
            lblHeight.AutoSize = true;
            lblHeight.Location = new Point(117, 59);
            lblHeight.Name = "lblHeight";
            lblHeight.Size = new Size(75, 13);
            lblHeight.TabIndex = 3;
            lblHeight.Text = "Button Height:";
            // 
            // lblWidth
            // 
            lblWidth.AutoSize = true;
            lblWidth.Location = new Point(9, 59);
            lblWidth.Name = "lblWidth";
            lblWidth.Size = new Size(72, 13);
            lblWidth.TabIndex = 2;
            lblWidth.Text = "Button Width:";
            // 
            // txtHeight
            // 
            txtHeight.AutoCompleteMode = AutoCompleteMode.None;
            txtHeight.AutoCompleteSource = AutoCompleteSource.None;
            txtHeight.Location = new Point(120, 75);
            txtHeight.MaxLength = 3;
            txtHeight.Name = "txtHeight";
            txtHeight.Padding = new Padding(3);
            txtHeight.Size = new Size(102, 20);
            txtHeight.TabIndex = 5;
            // 
            // txtWidth
            // 
            txtWidth.AutoCompleteMode = AutoCompleteMode.None;
            txtWidth.AutoCompleteSource = AutoCompleteSource.None;
            txtWidth.Location = new Point(12, 75);
            txtWidth.MaxLength = 3;
            txtWidth.Name = "txtWidth";
            txtWidth.Padding = new Padding(3);
            txtWidth.Size = new Size(102, 20);
            txtWidth.TabIndex = 4;
            // 
            // GlobalButtonProps
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = ButtonCancel;
            ClientSize = new Size(234, 186);
            Controls.Add(ComboMininumImageSize);
            Controls.Add(lblMinimumImageSize);
            Controls.Add(ComboTextImageRelation);
            Controls.Add(ButtonOK);
            Controls.Add(ButtonCancel);
            Controls.Add(chkUseCustom);
            Controls.Add(txtHeight);
            Controls.Add(txtWidth);
            Controls.Add(lblHeight);
            Controls.Add(lblWidth);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "GlobalButtonProps";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "CustomToolButtonProps";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
