/*
 * Shows a modal single-line text prompt built in code and hands the edited text back through a ref
 * parameter along with the dialog result. InputBox lays out a label, text box, OK and Cancel
 * buttons, and an optional help link, then shows the form and disposes it afterwards. The controls
 * and the raw message are kept in static fields because TextBox_TextChanged reads them to redraw a
 * "<preview>" placeholder in the label as the user types. An optional validation delegate can keep
 * the dialog open when OK is pressed.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using static CRAP.Functions;

namespace CRAP
{
    using Extensions;

    /// <summary>
    /// Holds one dialog's controls in static fields, so the text-changed handler always works on
    /// the most recently built dialog.
    /// </summary>
    internal class InputBoxForm
    {
        private static Form dlgForm;
        private static Label dlgLabel;
        private static HRTextBox dlgTextbox;
        private static Button dlgButtonOk;
        private static Button dlgButtonCancel;
        private static LinkLabel dlgLinkLabelHelp;
        /// <summary>
        /// Unmodified message, kept so each text change can redo the placeholder substitution from
        /// scratch.
        /// </summary>
        private static string MessageCopy;
        /// <summary>
        /// Plain prompt using the system control colour, with no validation and no help link.
        /// </summary>
        public static DialogResult Show(string title, string promptText, ref string value)
        {
            return InputBox(SystemColors.Control, title, promptText, ref value, null);
        }
        public static DialogResult InputBox(Color BaseColor, string Title, string Message, ref string value, InputBoxValidation validation, string HelpText = "", string HelpLink = "")
        {
            MessageCopy = Message;
            dlgForm = new Form();
            dlgLabel = new Label();
            dlgTextbox = new HRTextBox();
            dlgButtonOk = new Button();
            dlgButtonCancel = new Button();
            dlgLinkLabelHelp = new LinkLabel();
            dlgForm.Text = Title;
            dlgLabel.Text = Message;
            // Calls Trim on value, so the caller must pass a non-null string.
            dlgTextbox.Text = value.Trim();
            dlgTextbox.TextChanged += TextBox_TextChanged;
            dlgButtonOk.Text = "&OK";
            dlgButtonCancel.Text = "&Cancel";
            dlgButtonOk.DialogResult = DialogResult.OK;
            dlgButtonCancel.DialogResult = DialogResult.Cancel;
            dlgLabel.SetBounds(9, 9, 382, 13);
            dlgLabel.MinimumSize = new Size(382, 0);
            dlgLabel.MaximumSize = new Size(382, 300);
            dlgLabel.AutoSize = true;
            dlgForm.Controls.Add(dlgLabel);
            // Places the text box 9 pixels below the auto-sized label, so a taller message pushes
            // everything else down.
            dlgTextbox.SetBounds(12, dlgLabel.Bottom + 9, 376, 20);
            dlgTextbox.MaxLength = 48;
            // Right-aligns both buttons to the text box; with a 13-pixel label, Cancel sits at x
            // 289 and OK at x 181, both at y 60.
            dlgButtonCancel.SetBounds(dlgTextbox.Right - 99, dlgTextbox.Bottom + 9, 100, 28);
            dlgButtonOk.SetBounds(dlgButtonCancel.Left - 99 - 9, dlgTextbox.Bottom + 9, 100, 28);
            dlgLabel.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            dlgTextbox.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            dlgButtonCancel.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right);
            dlgButtonOk.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            dlgLinkLabelHelp.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            // Totals four 9-pixel gaps plus the control heights, measured from the raw message
            // before the preview substitution below.
            int h = 9 + dlgLabel.Height + 9 + dlgTextbox.Height + 9 + dlgButtonCancel.Height + 9;
            if (MessageCopy.Contains("<preview>"))
            {
                if (dlgTextbox.Text.Length > 0)
                {
                    dlgLabel.Text = dlgLabel.Text.Replace("<preview>", CreateTitleCase(dlgTextbox.Text), StringComparison.OrdinalIgnoreCase);
                }
                else
                {
                    dlgLabel.Text = dlgLabel.Text.Replace("<preview>", string.Empty, StringComparison.OrdinalIgnoreCase);
                }
            }
            dlgForm.ClientSize = new Size(400, h);
            dlgForm.Controls.AddRange(new Control[] { dlgTextbox, dlgButtonOk, dlgButtonCancel });
            // Widens the client area when needed to keep a 9-pixel margin to the right of the
            // label.
            dlgForm.ClientSize = new Size(Math.Max(400, dlgLabel.Right + 9), dlgForm.ClientSize.Height);
            if (!string.IsNullOrEmpty(HelpText))
            {
                // Fills the space left of OK: 376 - 100 - 9 - 100 - 9 gives a 158-pixel link.
                dlgLinkLabelHelp.SetBounds(9, dlgButtonOk.Top, dlgTextbox.Width - dlgButtonOk.Width - 9 - dlgButtonCancel.Width - 9, dlgButtonOk.Height);
                dlgLinkLabelHelp.LinkBehavior = LinkBehavior.HoverUnderline;
                dlgLinkLabelHelp.Text = "Display " + HelpText;
                dlgLinkLabelHelp.TextAlign = ContentAlignment.MiddleLeft;
                dlgLinkLabelHelp.LinkClicked += (ts, te) =>
                {
                    try
                    {
                        if (!string.IsNullOrEmpty(HelpLink))
                        {
                            // HelpLink is joined straight onto ApplicationPath with no separator
                            // added.
                            if (File.Exists(ApplicationPath + HelpLink))
                            {
                                Process.Start(ApplicationPath + HelpLink);
                            }
                            else
                            {
                                MessageBox.Show("The help file '" + HelpLink + "' was not found in the application directory.", "Help File Not Found", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                        }
                        else
                        {
                            // Without a HelpLink, falls back to a fixed help file in the
                            // application directory.
                            string help_filename = "crap_help.chm";
                            if (File.Exists(ApplicationPath + help_filename))
                            {
                                Process.Start(ApplicationPath + help_filename);
                            }
                            else
                            {
                                MessageBox.Show("The help file '" + help_filename + "' was not found in the application directory.", "Help File Not Found", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                };
                dlgForm.Controls.Add(dlgLinkLabelHelp);
            }
            dlgForm.FormBorderStyle = FormBorderStyle.FixedDialog;
            dlgForm.StartPosition = FormStartPosition.CenterParent;
            dlgForm.MinimizeBox = false;
            dlgForm.MaximizeBox = false;
            // Lets Escape close the dialog with Cancel.
            dlgForm.CancelButton = dlgButtonCancel;
            dlgForm.TopMost = true;
            // Preselects the prefilled text so typing replaces it.
            dlgTextbox.SelectAll();
            if (validation != null)
            {
                dlgForm.FormClosing += (sender, e) =>
                {
                    // Only an OK close is validated, so Cancel and the close box always close.
                    if (dlgForm.DialogResult == DialogResult.OK)
                    {
                        string result = validation(dlgTextbox.Text);
                        // Assigns and tests at once: any non-empty message from the validator
                        // cancels the close and keeps the dialog open.
                        if (e.Cancel = (result != ""))
                        {
                            MessageBox.Show(dlgForm, result, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            // Reselects the text so the user can retype it at once.
                            if (dlgTextbox.Text.Length > 0)
                            {
                                dlgTextbox.SelectAll();
                            }
                            dlgTextbox.Focus();
                        }
                    }
                };
            }
            // Passes the current tool-strip renderer's string form, in lower case, with the base
            // colour to SetFormStyle.
            string style = ToolStripManager.Renderer.ToString().ToLower();
            SetFormStyle(dlgForm, style, BaseColor);
            try
            {
                DialogResult result = dlgForm.ShowDialog();
                // Writes the text back even on Cancel, so callers must check the returned result
                // before using value.
                value = dlgTextbox.Text;
                return result;
            }
            finally
            {
                // Disposes the form however ShowDialog ends, including on an exception.
                dlgForm.Dispose();
            }
        }
        private static void TextBox_TextChanged(object sender, EventArgs e)
        {
            // Starts again from the raw message, since the previous substitution removed the
            // placeholder.
            dlgLabel.Text = MessageCopy;
            if (MessageCopy.Contains("<preview>"))
            {
                if (dlgTextbox.Text.Length > 0)
                {
                    // Puts the title-cased current text in place of the placeholder, matching it
                    // regardless of case.
                    dlgLabel.Text = dlgLabel.Text.Replace("<preview>", CreateTitleCase(dlgTextbox.Text), StringComparison.OrdinalIgnoreCase);
                    return;
                }
                // With the box emptied, the placeholder is simply removed.
                dlgLabel.Text = dlgLabel.Text.Replace("<preview>", string.Empty, StringComparison.OrdinalIgnoreCase);
            }
        }
    }
}
