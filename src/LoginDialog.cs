/*
 * Modal prompt for a user name and a masked password; Confirm and Enter close it with OK, Cancel
 * and Escape with Cancel. Both text boxes are public so the caller can read them after ShowDialog
 * returns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CRAP
{
    /// <summary>
    /// Asks for the values of a button command's &lt;login:user&gt; and &lt;login:pass&gt;
    /// placeholders. OK fills them in; Cancel stops the launch.
    /// </summary>
    public class LoginDialog : Form
    {
        // Controls
        public HRTextBox UsernameTextBox;
        public HRTextBox PasswordTextBox;
        /// <summary>
        /// Set as AcceptButton, so Enter in either text box confirms without reaching the button.
        /// </summary>
        public ButtonCustomFocusCues BtnConfirm;
        public ButtonCustomFocusCues BtnCancel;
        private Label lblUsername;
        private Label lblPassword;

        // Constructor
        public LoginDialog()
        {
            InitializeComponent();
        }

        // HRTextBox fits its height on load by switching its inner box to multiline and back,
        // which drops the password mask under Mono; the mask is set again once the dialog shows.
        protected override void OnShown(EventArgs e)
        {
            // The false-then-true pair runs before base.OnShown, so handlers of the Shown event
            // already see the field masked.
            PasswordTextBox.PasswordChar = false;
            PasswordTextBox.PasswordChar = true;
            base.OnShown(e);
        }

        // Designer generated code
        private void InitializeComponent()
        {
            UsernameTextBox = new HRTextBox();
            PasswordTextBox = new HRTextBox();
            BtnConfirm = new ButtonCustomFocusCues();
            BtnCancel = new ButtonCustomFocusCues();
            lblUsername = new Label();
            lblPassword = new Label();
            SuspendLayout();
            // 
            // lblUsername
            // 
            lblUsername.AutoSize = true;
            lblUsername.Location = new Point(9, 9);
            lblUsername.Name = "lblUsername";
            lblUsername.TabIndex = 0;
            lblUsername.Text = "User Name:";
            // 
            // UsernameTextBox
            // 
            UsernameTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            UsernameTextBox.Location = new Point(12, 25);
            UsernameTextBox.Name = "UsernameTextBox";
            UsernameTextBox.Padding = new Padding(3);
            UsernameTextBox.Size = new Size(260, 20);
            UsernameTextBox.TabIndex = 1;
            // 
            // lblPassword
            // 
            lblPassword.AutoSize = true;
            lblPassword.Location = new Point(9, 53);
            lblPassword.Name = "lblPassword";
            lblPassword.TabIndex = 2;
            lblPassword.Text = "Password:";
            // 
            // PasswordTextBox
            // 
            PasswordTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            PasswordTextBox.Location = new Point(12, 69);
            PasswordTextBox.Name = "PasswordTextBox";
            PasswordTextBox.Padding = new Padding(3);
            PasswordTextBox.PasswordChar = true;
            PasswordTextBox.Size = new Size(260, 20);
            PasswordTextBox.TabIndex = 3;
            // 
            // BtnConfirm
            // 
            BtnConfirm.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            BtnConfirm.DialogResult = DialogResult.OK;
            BtnConfirm.DisplayFocusCues = true;
            BtnConfirm.Location = new Point(12, 101);
            BtnConfirm.Name = "BtnConfirm";
            BtnConfirm.Size = new Size(102, 28);
            BtnConfirm.TabIndex = 4;
            BtnConfirm.Text = "C&onfirm";
            // 
            // BtnCancel
            // 
            BtnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            BtnCancel.DialogResult = DialogResult.Cancel;
            BtnCancel.DisplayFocusCues = true;
            BtnCancel.Location = new Point(170, 101);
            BtnCancel.Name = "BtnCancel";
            BtnCancel.Size = new Size(102, 28);
            BtnCancel.TabIndex = 5;
            BtnCancel.Text = "&Cancel";
            // 
            // LoginDialog
            // 
            AcceptButton = BtnConfirm;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = BtnCancel;
            ClientSize = new Size(284, 141);
            Controls.Add(lblUsername);
            Controls.Add(UsernameTextBox);
            Controls.Add(lblPassword);
            Controls.Add(PasswordTextBox);
            Controls.Add(BtnConfirm);
            Controls.Add(BtnCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "LoginDialog";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Login Credentials";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
