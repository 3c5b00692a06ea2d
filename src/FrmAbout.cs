/*
 * Shows a fixed-size box whose visible button, okButton, closes it with OK.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CRAP
{
    /// <summary>
    /// The program's name and purpose on a top panel, and an OK button below it.
    /// </summary>
    public class FrmAbout : Form
    {
        // Controls
        public Panel Background;
        public ButtonCustomFocusCues okButton;
        /// <summary>
        /// Off-screen 1x1 button set as both AcceptButton and CancelButton, so Enter and Escape
        /// also close the form with OK.
        /// </summary>
        public ButtonCustomFocusCues okButton2;
        private Label lblTitle;
        private Label lblDescription;

        // Constructor
        public FrmAbout()
        {
            InitializeComponent();
        }

        // Designer generated code
        private void InitializeComponent()
        {
            Background = new Panel();
            lblTitle = new Label();
            lblDescription = new Label();
            okButton = new ButtonCustomFocusCues();
            okButton2 = new ButtonCustomFocusCues();
            Background.SuspendLayout();
            SuspendLayout();
            // 
            // Background
            // 
            Background.Controls.Add(lblTitle);
            Background.Controls.Add(lblDescription);
            Background.Dock = DockStyle.Top;
            Background.Name = "Background";
            Background.Size = new Size(384, 110);
            Background.TabIndex = 0;
            // 
            // lblTitle
            // 
            lblTitle.BackColor = Color.Transparent;
            lblTitle.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
            lblTitle.Location = new Point(12, 20);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new Size(360, 24);
            lblTitle.Text = "Customizable Remote Administration Panel";
            lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblDescription
            // 
            lblDescription.BackColor = Color.Transparent;
            lblDescription.Location = new Point(12, 54);
            lblDescription.Name = "lblDescription";
            lblDescription.Size = new Size(360, 40);
            lblDescription.Text = "A panel of buttons that run your tools against the target typed in the variable box.";
            lblDescription.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // okButton
            // 
            okButton.DialogResult = DialogResult.OK;
            okButton.DisplayFocusCues = false;
            okButton.Location = new Point(141, 122);
            okButton.Name = "okButton";
            okButton.Size = new Size(102, 28);
            okButton.TabIndex = 1;
            okButton.Text = "&OK";
            // 
            // okButton2
            // 
            okButton2.DialogResult = DialogResult.OK;
            okButton2.Location = new Point(-200, -200);
            okButton2.Name = "okButton2";
            okButton2.Size = new Size(1, 1);
            okButton2.TabIndex = 2;
            // 
            // FrmAbout
            // 
            AcceptButton = okButton2;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = okButton2;
            ClientSize = new Size(384, 162);
            Controls.Add(Background);
            Controls.Add(okButton);
            Controls.Add(okButton2);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmAbout";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "About";
            Background.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
