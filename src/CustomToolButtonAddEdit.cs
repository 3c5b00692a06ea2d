/*
 * Provides a dialog for adding or editing a custom tool button: an image reference, a command
 * prefix and suffix, a start-in folder, a caption, a tooltip and several run options. Load fills
 * the tooltips of the four macro menus, whose items insert placeholder text at the caret of their
 * text box, and rewrites the quick system-file icon list. It then themes the owner-drawn tooltip.
 * The isLoading flag is raised for that span so that the image preview refreshes at once instead
 * of waiting. After load, edits to the image box go through a one-second timer that restarts on
 * each keystroke, and the routes that change the image refresh the preview through
 * Functions.UpdateImageFilePath, either directly or through that timer. The Add button settles the
 * dialog result, and in direct-launch mode it first checks the arguments against the Ignore
 * Variable Text option.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Timers;
using System.Windows.Forms;
using Extensions;

namespace CRAP
{
    public class CustomToolButtonAddEdit : Form
    {
        /// <summary>
        /// True only while Load runs: it is set at the start and cleared near the end. While it is
        /// set, ButtonImageFile_TextChanged refreshes the preview at once instead of restarting the
        /// one-second typing timer. It is public, so code that holds the form can also read or set
        /// it.
        /// </summary>
        public bool isLoading = false;

        /// <summary>
        /// Only builds the controls. The menu tooltips, the wired typing timer and the theme colors
        /// are prepared later, in the Load handler, so none of them are ready until Load has run.
        /// </summary>
        public CustomToolButtonAddEdit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gives keyboard users the same drop-down that a right-click on the browse button opens.
        /// Down or Shift+Enter, while that button has focus, shows ButtonImageFileBrowseMenu one
        /// pixel below the button's bottom edge, highlights its first entry and returns true so
        /// that the key is consumed. Any other key, or these keys with focus elsewhere, falls
        /// through to the base handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Down:
                    if (ButtonImageFileBrowse.Focused)
                    {
                        ButtonImageFileBrowseMenu.Show(ButtonImageFileBrowse, new Point(0, (ButtonImageFileBrowse.Height + 1)));
                        ButtonImageFileBrowseMenu.Items[0].Select();
                        return true;
                    }
                    break;
                    
                // Keys.Shift | Keys.Enter matches only that exact combination, so Ctrl+Shift+Enter
                // produces a different keyData and is not caught here.
                case Keys.Shift | Keys.Enter:
                    if (ButtonImageFileBrowse.Focused)
                    {
                        ButtonImageFileBrowseMenu.Show(ButtonImageFileBrowse, new Point(0, (ButtonImageFileBrowse.Height + 1)));
                        ButtonImageFileBrowseMenu.Items[0].Select();
                        return true;
                    }
                    break;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Prepares the macro menus, the quick icon list and the tooltip colors, in that order,
        /// with isLoading raised so that preview updates run immediately instead of through the
        /// timer.
        /// </summary>
        private void CustomToolButtonAddEdit_Load(object sender, EventArgs e)
        {
            /* Start with retrieving the values of specially named directories. */
            Functions.RetrieveDirectoryInfo();

            // While this is raised, any TextChanged on ButtonImageFile during load refreshes the
            // preview at once instead of arming the timer.
            isLoading = true;

            // Each image macro item gets a tooltip reading 'Live Ex. ' followed by what its
            // placeholder resolves to on this machine right now.
            foreach (ToolStripMenuItem ImageFileMacro in this.ImageFileMacrosMenu.Items)
            {
                ImageFileMacro.ToolTipText = "Live Ex. " + Functions.GetFilePathFromVariable(ImageFileMacro.Text);
                // The foreach variable is a fresh variable on each iteration, so each lambda
                // inserts its own item's text. Assigning SelectedText replaces the selection or
                // inserts at the caret. With 'abc' and the caret after 'a', choosing '<appdir>'
                // gives 'a<appdir>bc'; the caret then moves to the end, index 11, and focus
                // returns to the box the menu serves.
                ImageFileMacro.Click += (ts, te) =>
                {
                    ButtonImageFile.SelectedText = ImageFileMacro.Text;
                    ButtonImageFile.SelectionStart = ButtonImageFile.Text.Length;
                    ButtonImageFile.Focus();
                };
            }

            foreach (ToolStripMenuItem CommandPrefixMacro in this.CommandPrefixMacrosMenu.Items)
            {
                // The comparisons lower-case the item text, so '<VAR>' would also match. As their
                // tooltip texts state, these three placeholders stand for the variable and the
                // login dialog's username and password rather than for folders, so they get a
                // fixed explanation instead of a resolved-path example.
                if (CommandPrefixMacro.Text.ToLower() == "<var>")
                {
                    CommandPrefixMacro.ToolTipText = "This will put your variable at the specified location(s) instead of the default action of in the middle of the prefix and suffix.";
                }
                else if (CommandPrefixMacro.Text.ToLower() == "<login:user>")
                {
                    CommandPrefixMacro.ToolTipText = "This will put your login dialog username where you put this macro.";
                }
                else if (CommandPrefixMacro.Text.ToLower() == "<login:pass>")
                {
                    CommandPrefixMacro.ToolTipText = "This will put your login dialog password where you put this macro.";
                }
                else
                {
                    // Folder macros fall through to here and show their resolved path, as in the
                    // image-file menu.
                    CommandPrefixMacro.ToolTipText = "Live Ex. " + Functions.GetFilePathFromVariable(CommandPrefixMacro.Text);
                }
                
                CommandPrefixMacro.Click += (ts, te) =>
                {
                    ButtonCommandPrefix.SelectedText = CommandPrefixMacro.Text;
                    ButtonCommandPrefix.SelectionStart = ButtonCommandPrefix.Text.Length;
                    ButtonCommandPrefix.Focus();
                };
            }

            // Applies the same tooltip rules and insertion behavior as the prefix menu, but to the
            // suffix box.
            foreach (ToolStripMenuItem CommandSuffixMacro in this.CommandSuffixMacrosMenu.Items)
            {
                if (CommandSuffixMacro.Text.ToLower() == "<var>")
                {
                    CommandSuffixMacro.ToolTipText = "This will put your variable at the specified location(s) instead of the default action of in the middle of the prefix and suffix.";
                }
                else if (CommandSuffixMacro.Text.ToLower() == "<login:user>")
                {
                    CommandSuffixMacro.ToolTipText = "This will put your login dialog username where you put this macro.";
                }
                else if (CommandSuffixMacro.Text.ToLower() == "<login:pass>")
                {
                    CommandSuffixMacro.ToolTipText = "This will put your login dialog password where you put this macro.";
                }
                else
                {
                    CommandSuffixMacro.ToolTipText = "Live Ex. " + Functions.GetFilePathFromVariable(CommandSuffixMacro.Text);
                }
                
                CommandSuffixMacro.Click += (ts, te) =>
                {
                    ButtonCommandSuffix.SelectedText = CommandSuffixMacro.Text;
                    ButtonCommandSuffix.SelectionStart = ButtonCommandSuffix.Text.Length;
                    ButtonCommandSuffix.Focus();
                };
            }

            // The designer gives the start-in menu no <var> or login items, so each of its entries
            // shows a resolved-path example.
            foreach (ToolStripMenuItem CommandWorkingDirMacro in this.WorkingDirectoryMacrosMenu.Items)
            {
                CommandWorkingDirMacro.ToolTipText = "Live Ex. " + Functions.GetFilePathFromVariable(CommandWorkingDirMacro.Text);
                CommandWorkingDirMacro.Click += (ts, te) =>
                {
                    ButtonWorkingDir.SelectedText = CommandWorkingDirMacro.Text;
                    ButtonWorkingDir.SelectionStart = ButtonWorkingDir.Text.Length;
                    ButtonWorkingDir.Focus();
                };
            }

            // This new timer replaces the one created by the field initializer, and Tick is wired
            // only here, so the debounce works only once Load has reached this point. The 1000 ms
            // interval means the preview refreshes one second after the last keystroke.
            ImageFileTyping = new System.Windows.Forms.Timer();
            ImageFileTyping.Tick += new EventHandler(ImageFileTyping_Tick);
            ImageFileTyping.Interval = 1000;

            // Draws the initial preview from the box's current text, before the user has made any
            // edit.
            Functions.UpdateImageFilePath(ImageFileTyping, ButtonImageFile, ButtonImageFilePreview, this.Handle);

            int ind = 0; // here for making the name of the control mainly.

            ((ToolStripDropDownMenu) CommonListEXEDLLCPL.DropDown).ShowCheckMargin = false;
            ((ToolStripDropDownMenu) CommonListEXEDLLCPL.DropDown).ShowImageMargin = false;

            // Each quick-list entry is rewritten once here. Its Tag and tooltip hold the path
            // resolved from '<sysroot>' plus the designer caption, and the caption drops the
            // 'system32\' folder. The Tag is computed before the caption is shortened; reversing
            // those steps would lose the folder from the path. For example, 'system32\shell32.dll'
            // gets the resolved '<sysroot>system32\shell32.dll' as its Tag and is shown as
            // 'shell32.dll', while 'explorer.exe' keeps its caption and resolves directly under
            // the system root.
            foreach (ToolStripMenuItem IconFile in CommonListEXEDLLCPL.DropDownItems)
            {
                // Lets pending window messages run between items, so the form stays responsive
                // while paths are resolved for the long list.
                Application.DoEvents();
                // Names run IconFileItem_0, IconFileItem_1 and so on, in menu order, because ind
                // is incremented after each use.
                IconFile.Name = string.Format("IconFileItem_{0}", ind++);
                IconFile.Tag = Functions.GetFilePathFromVariable("<sysroot>" + IconFile.Text);
                IconFile.ToolTipText = Functions.GetFilePathFromVariable("<sysroot>" + IconFile.Text);
                // The removal ignores case, so the folder prefix is stripped however it is
                // capitalized.
                IconFile.Text = IconFile.Text.Replace("system32\\", string.Empty, StringComparison.OrdinalIgnoreCase);
                IconFile.Click += (ts, te) =>
                {
                    // The file is checked on each click rather than at load. An entry whose file
                    // is absent on this system therefore stays in the list and reports the error
                    // only when it is chosen.
                    if (File.Exists(IconFile.Tag.ToString()))
                    {
                        using (ExternalIconDialog ExternalIcon = new ExternalIconDialog())
                        {
                            ExternalIcon.TextIconFilePath.Text = IconFile.Tag.ToString();
                            // Quick-list picks always start the icon dialog at index 0, unlike the
                            // browse route, which reuses the index after ';'.
                            ExternalIcon.DefaultIndex = "0";

                            // The renderer's type name, lower-cased, is passed as the theme name,
                            // and SetFormStyle uses it with this form's BackColor to style the
                            // child dialog.
                            string CurrentTheme = ToolStripManager.Renderer.ToString().ToLower();
                            Functions.SetFormStyle(ExternalIcon, CurrentTheme, this.BackColor);

                            ExternalIcon.ShowDialog();
                            if (ExternalIcon.DialogResult == DialogResult.OK)
                            {
                                // Stores the result as the dialog's path passed through
                                // GetVariableFromFilePath, then ';', then the chosen index, for
                                // example 'P;4', where P is that converted path and 4 is the
                                // selected icon.
                                ButtonImageFile.Text = Functions.GetVariableFromFilePath(ExternalIcon.TextIconFilePath.Text) + ";" + ExternalIcon.SelectedIndex;
                                // Setting Text also fires TextChanged, which arms the timer
                                // because isLoading is false by now. This direct call shows the
                                // new icon without waiting that second.
                                Functions.UpdateImageFilePath(ImageFileTyping, ButtonImageFile, ButtonImageFilePreview, this.Handle);
                                ButtonCommandPrefix.Focus();
                            }
                        }
                    }
                    else
                    {
                        // Only the file name is shown, not the full resolved path kept in the Tag.
                        MessageBox.Show("The file \"" + Path.GetFileName(IconFile.Tag.ToString()) + "\" does not exist.", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                };
            }

            string CurrentStyleName = ToolStripManager.Renderer.ToString().ToLower();
            // Dark themes are recognized by the fragments 'darkstyle' and 'legacyblack' in the
            // renderer's type name. Both branches cast the renderer to
            // ToolStripProfessionalRenderer to read its color table, so the current renderer must
            // derive from that class or the cast throws InvalidCastException.
            if (CurrentStyleName.Contains("darkstyle") || CurrentStyleName.Contains("legacyblack"))
            {
                // For dark themes, the drop-down background goes through ChangeColor with a factor
                // of 0.75 before it becomes the tooltip background. The Draw handler then picks
                // the text color by contrast against whichever background was chosen.
                ToolTipCustomToolButtonAddEdit.BackColor = Functions.ChangeColor(((ToolStripProfessionalRenderer) ToolStripManager.Renderer).ColorTable.ToolStripDropDownBackground, 0.75);
            }
            else
            {
                ToolTipCustomToolButtonAddEdit.BackColor = ((ToolStripProfessionalRenderer) ToolStripManager.Renderer).ColorTable.ToolStripDropDownBackground;
            }

            // From here on, typing in the image box goes through the one-second timer.
            isLoading = false;

            /* NOTE: Needed to do this because the form was selecting the textbox after the load rather than before causing the text
             * not to show on first open. */
            this.ActiveControl = ButtonImageFile;
        }

        /// <summary>
        /// Chooses which picker to open by splitting the current text on ';'. Exactly two parts,
        /// such as 'file.dll;3', marks an icon reference. Any other count, such as a plain image
        /// path (one part) or 'a;b;c' (three parts), opens the image-file picker. For a two-part
        /// value, an existing file with an icon-source extension reopens the icon dialog at that
        /// index. If such a file is missing, the text stays as it is. Any other extension falls
        /// back to the image picker.
        /// </summary>
        private void ButtonImageFileBrowse_Click(object sender, EventArgs e)
        {
            string[] IconSplit = ButtonImageFile.Text.Split(new string[] { ";" }, StringSplitOptions.None);

            if (IconSplit.Length < 2 || IconSplit.Length > 2)
            {
                string ReceivedImagePath = Functions.OpenButtonImageDialog(ButtonImageFile, this.BackColor);
                // An empty result means the picker returned nothing, so the text and the preview
                // stay as they were.
                if (ReceivedImagePath.Length > 0)
                {
                    /* Because it was giving "A generic error occurred in GDI+" due to the image being too large,
                     * decided to just resize it immediately upon loading then going to the button image preview
                     * updater. */
                    ButtonImageFile.Text = Functions.CheckImageSize(ReceivedImagePath);
                    Functions.UpdateImageFilePath(ImageFileTyping, ButtonImageFile, ButtonImageFilePreview, this.Handle);
                    // SetAddEditButtonWindowData receives this form and the final stored text,
                    // which is the path after any resize by CheckImageSize.
                    Functions.SetAddEditButtonWindowData(this, ButtonImageFile.Text);
                }
            }
            else if (IconSplit.Length == 2)
            {
                // Only the file part goes through macro resolution. The index in IconSplit[1] is
                // passed on to DefaultIndex as text, without being parsed.
                string TargetIconFile = Functions.GetFilePathFromVariable(IconSplit[0]);

                // The extension test lower-cases the path but not the ExternalIconSource entries,
                // so an entry can match only if it is written in lower case.
                if (ExternalIconHelper.ExternalIconSource.Any(s => TargetIconFile.ToLower().EndsWith(s)))
                {
                    if (File.Exists(TargetIconFile))
                    {
                        using (ExternalIconDialog ExternalIcon = new ExternalIconDialog())
                        {
                            ExternalIcon.TextIconFilePath.Text = TargetIconFile;
                            ExternalIcon.DefaultIndex = IconSplit[1];

                            string CurrentTheme = ToolStripManager.Renderer.ToString().ToLower();
                            Functions.SetFormStyle(ExternalIcon, CurrentTheme, this.BackColor);

                            ExternalIcon.ShowDialog();
                            if (ExternalIcon.DialogResult == DialogResult.OK)
                            {
                                ButtonImageFile.Text = Functions.GetVariableFromFilePath(ExternalIcon.TextIconFilePath.Text) + ";" + ExternalIcon.SelectedIndex;
                                Functions.UpdateImageFilePath(ImageFileTyping, ButtonImageFile, ButtonImageFilePreview, this.Handle);
                                Functions.SetAddEditButtonWindowData(this, ButtonImageFile.Text);
                            }
                        }
                    }
                }
                else
                {
                    string ReceivedImagePath = Functions.OpenButtonImageDialog(ButtonImageFile, this.BackColor);
                    if (ReceivedImagePath.Length > 0)
                    {
                        /* Because it was giving "A generic error occurred in GDI+" due to the image being too large,
                         * decided to just resize it immediately upon loading then going to the button image preview
                         * updater. */
                        ButtonImageFile.Text = Functions.CheckImageSize(ReceivedImagePath);
                        Functions.UpdateImageFilePath(ImageFileTyping, ButtonImageFile, ButtonImageFilePreview, this.Handle);
                        Functions.SetAddEditButtonWindowData(this, ButtonImageFile.Text);
                    }
                }
            }
        }

        /// <summary>
        /// Leaving the box refreshes the preview at once and cancels any pending tick. The preview
        /// is then current before focus lands elsewhere, and it is not redrawn again a moment
        /// later.
        /// </summary>
        private void ButtonImageFile_Leave(object sender, EventArgs e)
        {
            Functions.UpdateImageFilePath(ImageFileTyping, ButtonImageFile, ButtonImageFilePreview, this.Handle);

            ImageFileTyping.Stop();
        }

        /// <summary>
        /// Debounces typing. Stop followed by Start resets the countdown, so keystrokes 300 ms
        /// apart keep pushing the refresh back, and the refresh happens 1000 ms after the last one.
        /// During Load the refresh is done at once instead.
        /// </summary>
        private void ButtonImageFile_TextChanged(object sender, EventArgs e)
        {
            if (isLoading)
            {
                Functions.UpdateImageFilePath(ImageFileTyping, ButtonImageFile, ButtonImageFilePreview, this.Handle);
            }
            else
            {
                ImageFileTyping.Stop();
                ImageFileTyping.Start();
            }
        }

        /// <summary>
        /// Makes the timer one-shot: after its single refresh it stays stopped until the next
        /// TextChanged starts it again.
        /// </summary>
        private void ImageFileTyping_Tick(object sender, EventArgs e)
        {
            Functions.UpdateImageFilePath(ImageFileTyping, ButtonImageFile, ButtonImageFilePreview, this.Handle);

            ImageFileTyping.Stop();
        }

        /// <summary>
        /// A right-click opens the same browse menu as the keyboard shortcuts in ProcessCmdKey,
        /// while a left click goes to ButtonImageFileBrowse_Click instead.
        /// </summary>
        private void ButtonImageFileBrowse_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                ButtonImageFileBrowseMenu.Show(ButtonImageFileBrowse, new Point(0, (ButtonImageFileBrowse.Height + 1)));
                ButtonImageFileBrowseMenu.Items[0].Select();
            }
        }

        /// <summary>
        /// Each '&gt;' button opens its macro menu just to the right of itself, at x = width + 1
        /// and y = 0, and highlights the first item so that arrow keys and Enter work at once.
        /// Items[0] needs a non-empty menu, and the designer fills each of the four menus.
        /// </summary>
        private void ImageFileMacros_Click(object sender, EventArgs e)
        {
            ImageFileMacrosMenu.Show(ImageFileMacros, new Point((ImageFileMacros.Width + 1), 0));
            ImageFileMacrosMenu.Items[0].Select();
        }

        private void CommandPrefixMacros_Click(object sender, EventArgs e)
        {
            CommandPrefixMacrosMenu.Show(CommandPrefixMacros, new Point((CommandPrefixMacros.Width + 1), 0));
            CommandPrefixMacrosMenu.Items[0].Select();
        }

        private void CommandSuffixMacro_Click(object sender, EventArgs e)
        {
            CommandSuffixMacrosMenu.Show(CommandSuffixMacros, new Point((CommandSuffixMacros.Width + 1), 0));
            CommandSuffixMacrosMenu.Items[0].Select();
        }

        private void CommandWorkingDirectoryMacros_Click(object sender, EventArgs e)
        {
            WorkingDirectoryMacrosMenu.Show(CommandWorkingDirectoryMacros, new Point((CommandWorkingDirectoryMacros.Width + 1), 0));
            WorkingDirectoryMacrosMenu.Items[0].Select();
        }

        /// <summary>
        /// Stops the timer so that no Tick fires during closing, and disposes the preview image to
        /// release its GDI+ resources.
        /// </summary>
        private void CustomToolButtonAddEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (ImageFileTyping.Enabled) { ImageFileTyping.Stop(); }
            if (ButtonImageFilePreview.Image != null) { ButtonImageFilePreview.Image.Dispose(); }
        }

        /// <summary>
        /// Paints each tooltip that Popup set to owner drawing. The background uses the tooltip
        /// BackColor set in Load, the border is one pixel in the theme's MenuBorder color, and the
        /// text is black or light gray, whichever ContrastColor picks for that background.
        /// </summary>
        private void ToolTipCustomToolButtonAddEdit_Draw(object sender, DrawToolTipEventArgs e)
        {
            using (StringFormat sf = new StringFormat())
            {
                sf.Alignment = StringAlignment.Near;
                sf.LineAlignment = StringAlignment.Center;
                sf.FormatFlags = StringFormatFlags.NoWrap;
                // NoWrap with EllipsisPath keeps each tip on one line. When the text is too wide,
                // the middle of a path is replaced with an ellipsis, so the file name at the end
                // stays visible.
                sf.Trimming = StringTrimming.EllipsisPath;

                using (SolidBrush backgroundcolor = new SolidBrush(this.ToolTipCustomToolButtonAddEdit.BackColor))
                {
                    e.Graphics.Clear(backgroundcolor.Color);
                    e.Graphics.FillRectangle(backgroundcolor, new Rectangle(0, 0, e.Bounds.Width, e.Bounds.Height));
                }

                using (Pen borderpen = new Pen(((ToolStripProfessionalRenderer) ToolStripManager.Renderer).ColorTable.MenuBorder, 1))
                {
                    // The border rectangle is one pixel smaller than the bounds because
                    // DrawRectangle covers width + 1 pixels. With bounds of 200x20, it draws over
                    // x 0..199 and y 0..19.
                    e.Graphics.DrawRectangle(borderpen, new Rectangle(0, 0, (e.Bounds.Width - 1), (e.Bounds.Height - 1)));
                }

                using (SolidBrush foregroundcolor = new SolidBrush(Functions.ContrastColor(this.ToolTipCustomToolButtonAddEdit.BackColor, Color.Black, Color.LightGray)))
                {
                    e.Graphics.DrawString(e.ToolTipText, this.Font, foregroundcolor, e.Bounds, sf);
                }
            }
        }

        private void ToolTipCustomToolButtonAddEdit_Popup(object sender, PopupEventArgs e)
        {
            // Balloon tips turn owner drawing off so that the system draws their shape. Other tips
            // turn it on and get a size measured for the Draw handler.
            if (e.IsBalloon)
            {
                ToolTipCustomToolButtonAddEdit.OwnerDraw = false;
            }
            else
            {
                /* https://social.msdn.microsoft.com/Forums/en-US/40bf33db-8482-4298-8018-ecec7c404338/owner-drawn-tooltip-flashing-on-first-display?forum=winforms */

                ToolTipCustomToolButtonAddEdit.OwnerDraw = true;

                // The size is measured from the tip text of the control it belongs to, in the
                // form font, so the drawn text fits.
                if (e.AssociatedControl != null)
                {
                    e.ToolTipSize = TextRenderer.MeasureText(ToolTipCustomToolButtonAddEdit.GetToolTip(e.AssociatedControl), this.Font);
                }
            }
        }

        private void LinkCommandWorkingDirectoryAdditionalInfo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Shows static help text only, explaining what an empty Start In field falls back to
            // in each launch mode.
            MessageBox.Show("This is the equivalent of the 'Start in' listed in shortcut files with the following when left empty."
                + Environment.NewLine + Environment.NewLine
                + "Direct Launch: Uses the directory of the application filename." + Environment.NewLine + Environment.NewLine
                + "Command Window: Uses the application path of CRAP.",
                "Additional Info - Start In", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void LinkImageFileFormatsAccepted_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Functions.ShowAcceptableFormats();
        }

        /// <summary>
        /// Offers a 32-pixel copy of an oversized image. The text is resolved to a path,
        /// IsLargeImage tests that path against 32, and SaveImage writes the copy and returns its
        /// path. Nothing happens if the resolved path does not exist, or if the saved copy cannot
        /// be found afterward.
        /// </summary>
        private void ButtonImageFilePreview_DoubleClick(object sender, EventArgs e)
        {
            string CurrentFilePath = Functions.GetFilePathFromVariable(ButtonImageFile.Text);
            if (File.Exists(CurrentFilePath))
            {
                if (Functions.IsLargeImage(CurrentFilePath, 32))
                {
                    string NewFilePath = Functions.SaveImage(CurrentFilePath, 32);
                    if (File.Exists(NewFilePath))
                    {
                        // No is the default button, so pressing Enter keeps the original image.
                        DialogResult SwitchImageFile = MessageBox.Show("Saved a small copy of the image successfully!" + Environment.NewLine + Environment.NewLine +
                            "Switch the current image file to the new smaller image file?", "Notice: Switch to the new image file?",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                        if (SwitchImageFile == DialogResult.Yes)
                        {
                            // The new path is stored after GetVariableFromFilePath converts it.
                            // The text change arms the typing timer, which refreshes the preview a
                            // second later.
                            ButtonImageFile.Text = Functions.GetVariableFromFilePath(NewFilePath);
                        }
                    }
                }
                else
                {
                    MessageBox.Show("No need to save this image." + Environment.NewLine + Environment.NewLine +
                        "It is already equal or less of the recommended 32x32 size.", "Info: No Save Needed!",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        private void ChooseFromImageFile_Click(object sender, EventArgs e)
        {
            // CheckFileExists makes the dialog refuse names of files that do not exist, and the
            // filter lists only BMP, GIF, JPG and PNG files.
            using (OpenFileDialog ofd = new OpenFileDialog
            {
                CheckFileExists = true,
                Filter = "Images (*.bmp;*.gif;*.jpg;*.png)|*.bmp;*.gif;*.jpg;*.png",
                Title = "Choose from an Image"
            })
            {
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    // The result of CheckImageSize, not ofd.FileName, is stored, because
                    // CheckImageSize may hand back a resized copy at another path.
                    ButtonImageFile.Text = Functions.CheckImageSize(ofd.FileName);
                    Functions.UpdateImageFilePath(ImageFileTyping, ButtonImageFile, ButtonImageFilePreview, this.Handle);
                    ButtonCommandPrefix.Focus();
                }
            }
        }

        /// <summary>
        /// Opens the icon picker seeded from the current text when that text is a 'file;index' pair
        /// whose file exists and has an extension listed in ExternalIconSource. Otherwise the
        /// picker starts at shell32.dll under the system root, at index 0. A plain image path, a
        /// missing file or an unlisted extension all take that fallback.
        /// </summary>
        private void ChooseFromEXEDLLCPL_Click(object sender, EventArgs e)
        {
            string[] IconSplit = ButtonImageFile.Text.Split(new string[] { ";" }, StringSplitOptions.None);

            using (ExternalIconDialog ExternalIcon = new ExternalIconDialog())
            {
                if (IconSplit.Length == 2)
                {
                    string TargetIconFile = Functions.GetFilePathFromVariable(IconSplit[0]);

                    if (ExternalIconHelper.ExternalIconSource.Any(s => TargetIconFile.ToLower().EndsWith(s)))
                    {
                        if (File.Exists(TargetIconFile))
                        {
                            ExternalIcon.TextIconFilePath.Text = TargetIconFile;
                            ExternalIcon.DefaultIndex = IconSplit[1];
                        }
                        else
                        {
                            // Fallback when the referenced icon file is missing.
                            ExternalIcon.TextIconFilePath.Text = Functions.GetFilePathFromVariable("<sysroot>system32\\shell32.dll");
                            ExternalIcon.DefaultIndex = "0";
                        }
                    }
                    else
                    {
                        // Fallback when the file's extension is not one of the icon sources.
                        ExternalIcon.TextIconFilePath.Text = Functions.GetFilePathFromVariable("<sysroot>system32\\shell32.dll");
                        ExternalIcon.DefaultIndex = "0";
                    }
                }
                else
                {
                    // Fallback when the text is not exactly one ';'-separated pair.
                    ExternalIcon.TextIconFilePath.Text = Functions.GetFilePathFromVariable("<sysroot>system32\\shell32.dll");
                    ExternalIcon.DefaultIndex = "0";
                }

                string CurrentTheme = ToolStripManager.Renderer.ToString().ToLower();
                Functions.SetFormStyle(ExternalIcon, CurrentTheme, this.BackColor);

                ExternalIcon.ShowDialog();
                if (ExternalIcon.DialogResult == DialogResult.OK)
                {
                    // Uses the same 'path;index' format as the other icon routes, so
                    // ButtonImageFileBrowse_Click can later reopen this choice at its index.
                    ButtonImageFile.Text = Functions.GetVariableFromFilePath(ExternalIcon.TextIconFilePath.Text) + ";" + ExternalIcon.SelectedIndex;
                    Functions.UpdateImageFilePath(ImageFileTyping, ButtonImageFile, ButtonImageFilePreview, this.Handle);
                    ButtonCommandPrefix.Focus();
                }
            }
        }

        /// <summary>
        /// Keep Open and Skip are mutually exclusive: checking one unchecks the other. Unchecking
        /// fires the other box's CheckedChanged, which finds its own box unchecked and stops there,
        /// so the pair cannot loop.
        /// </summary>
        private void ButtonKeepCommandWindowOpen_CheckedChanged(object sender, EventArgs e)
        {
            if (ButtonKeepCommandWindowOpen.Checked && ButtonSkipCommandWindow.Checked)
            {
                ButtonSkipCommandWindow.Checked = false;
            }
        }

        /// <summary>
        /// Switches the labels to direct-launch wording, in which the prefix box names the
        /// application and the suffix box holds its arguments, and switches them back when the box
        /// is unchecked.
        /// </summary>
        private void ButtonSkipCommandWindow_CheckedChanged(object sender, EventArgs e)
        {
            LabelCommandPrefix.Text = ButtonSkipCommandWindow.Checked ? "Application:" : "Command Prefix:";
            LabelCommandSuffix.Text = ButtonSkipCommandWindow.Checked ? "Application Arguments (optional):" : "Command Suffix (optional):";
            if (ButtonSkipCommandWindow.Checked && ButtonKeepCommandWindowOpen.Checked)
            {
                ButtonKeepCommandWindowOpen.Checked = false;
            }
        }

        /// <summary>
        /// The Add button sets no DialogResult in the designer; each accepting path here sets OK,
        /// and None keeps the dialog open so the user can edit. Only direct launch checks
        /// "&lt;var&gt;", and only in the suffix, ignoring case. The prefix is not checked.
        /// </summary>
        private void ButtonAddEdit_Click(object sender, EventArgs e)
        {
            // In command-window mode no <var> check is made and the dialog accepts at once.
            // Setting DialogResult to any value other than None on a modally shown form closes
            // that form.
            if (!ButtonSkipCommandWindow.Checked)
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                if (ButtonSkipCommandWindow.Checked && !ButtonIgnoreVariable.Checked)
                {
                    // IndexOf on the lower-cased suffix finds '<var>' in any casing, so 'file
                    // <VAR>' counts as containing it; a result of -1 means it is absent.
                    if (ButtonCommandSuffix.Text.ToLower().IndexOf("<var>") == -1)
                    {
                        // The prompt defaults to No, so pressing Enter returns the user to editing
                        // instead of accepting.
                        DialogResult AskUserStatement = MessageBox.Show(
                            "Application arguments does not contain '<var>' and the checkbox 'Ignore Variable Text' is set to false." + Environment.NewLine + Environment.NewLine +
                            "Did you want to ignore the variable text?" + Environment.NewLine + Environment.NewLine +
                            "Clicking 'Yes' sets button 'Ignore Variable Text' to true." + Environment.NewLine +
                            "Clicking 'No' allows you to make necessary changes.",
                            "Notice: <var> was not found.", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                        
                        switch (AskUserStatement)
                        {
                            case DialogResult.Yes:
                                // Yes makes the checkbox agree with the arguments and then accepts
                                // the dialog.
                                ButtonIgnoreVariable.Checked = true;
                                DialogResult = DialogResult.OK;
                                break;

                            // No, or any other result, keeps the form open with the caret at the
                            // end of the suffix box, ready for '<var>' to be typed. The CanFocus
                            // check covers a box that cannot currently take focus.
                            case DialogResult.No:
                                if (ButtonCommandSuffix.CanFocus)
                                {
                                    ButtonCommandSuffix.Focus();
                                    ButtonCommandSuffix.SelectionStart = ButtonCommandSuffix.Text.Length;
                                }
                                DialogResult = DialogResult.None;
                                break;

                            default:
                                if (ButtonCommandSuffix.CanFocus)
                                {
                                    ButtonCommandSuffix.Focus();
                                    ButtonCommandSuffix.SelectionStart = ButtonCommandSuffix.Text.Length;
                                }
                                DialogResult = DialogResult.None;
                                break;
                        }
                    }
                    else
                    {
                        DialogResult = DialogResult.OK;
                    }                
                }
                else if (ButtonSkipCommandWindow.Checked && ButtonIgnoreVariable.Checked)
                {
                    // This is the opposite case: the variable is set to be ignored, but the
                    // arguments still contain '<var>'.
                    if (ButtonCommandSuffix.Text.ToLower().IndexOf("<var>") > -1)
                    {
                        DialogResult AskUserStatement = MessageBox.Show(
                            "Application arguments contains '<var>' and the checkbox 'Ignore Variable Text' is set to true." + Environment.NewLine + Environment.NewLine +
                            "Did you want to use the variable text?" + Environment.NewLine + Environment.NewLine +
                            "Clicking 'Yes' sets button 'Ignore Variable Text' to false." + Environment.NewLine +
                            "Clicking 'No' allows you to make necessary changes.",
                            "Notice: <var> was found.", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

                        switch (AskUserStatement)
                        {
                            case DialogResult.Yes:
                                // Yes unchecks Ignore Variable Text, so the '<var>' in the
                                // arguments is used.
                                ButtonIgnoreVariable.Checked = false;
                                DialogResult = DialogResult.OK;
                                break;

                            case DialogResult.No:
                                if (ButtonCommandSuffix.CanFocus)
                                {
                                    ButtonCommandSuffix.Focus();
                                    ButtonCommandSuffix.SelectionStart = ButtonCommandSuffix.Text.Length;
                                }
                                DialogResult = DialogResult.None;
                                break;

                            default:
                                if (ButtonCommandSuffix.CanFocus)
                                {
                                    ButtonCommandSuffix.Focus();
                                    ButtonCommandSuffix.SelectionStart = ButtonCommandSuffix.Text.Length;
                                }
                                DialogResult = DialogResult.None;
                                break;
                        }
                    }
                    else
                    {
                        DialogResult = DialogResult.OK;
                    }
                }
                else
                {
                    DialogResult = DialogResult.OK;
                }
            }
        }

        /// <summary>
        /// Sets Cancel explicitly. The designer also gives this button DialogResult.Cancel and
        /// makes it the form's CancelButton, so Escape closes the dialog the same way.
        /// </summary>
        private void ButtonAddEditCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Disposes the container, which holds the context menus and the tooltip that were created
        /// with it, before the base form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It creates the controls, fills the macro menus and the browse menu with
        /// fixed items, wires the handlers above, and makes the form 365 pixels high, resizable
        /// from 600 to 1600 pixels wide and centered on its parent. The quick-list captions set
        /// here are rewritten in Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomToolButtonAddEdit));
            this.LabelButtonToolTip = new System.Windows.Forms.Label();
            this.LabelButtonText = new System.Windows.Forms.Label();
            this.ButtonVisible = new System.Windows.Forms.CheckBox();
            this.ButtonImageFileBrowse = new ButtonCustomFocusCues();
            this.ButtonImageFilePreview = new System.Windows.Forms.PictureBox();
            this.LabelImageFile = new System.Windows.Forms.Label();
            this.LabelCommandSuffix = new System.Windows.Forms.Label();
            this.LabelCommandPrefix = new System.Windows.Forms.Label();
            this.ButtonAddEdit = new ButtonCustomFocusCues();
            this.ButtonAddEditCancel = new ButtonCustomFocusCues();
            this.ImageFileMacros = new ButtonCustomFocusCues();
            this.ImageFileMacrosMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ImageFileMacroAppDir = new System.Windows.Forms.ToolStripMenuItem();
            this.ImageFileMacroAppDrive = new System.Windows.Forms.ToolStripMenuItem();
            this.ImageFileMacroDesktop = new System.Windows.Forms.ToolStripMenuItem();
            this.ImageFileMacroMyDocs = new System.Windows.Forms.ToolStripMenuItem();
            this.ImageFileMacroMyMusic = new System.Windows.Forms.ToolStripMenuItem();
            this.ImageFileMacroMyPics = new System.Windows.Forms.ToolStripMenuItem();
            this.ImageFileMacroProgramFiles = new System.Windows.Forms.ToolStripMenuItem();
            this.ImageFileMacroProgramFilesX86 = new System.Windows.Forms.ToolStripMenuItem();
            this.ImageFileMacroSystemRoot = new System.Windows.Forms.ToolStripMenuItem();
            this.ButtonConfirmRun = new System.Windows.Forms.CheckBox();
            this.CommandPrefixMacros = new ButtonCustomFocusCues();
            this.CommandSuffixMacros = new ButtonCustomFocusCues();
            this.CommandPrefixMacrosMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.CommandPrefixAppDir = new System.Windows.Forms.ToolStripMenuItem();
            this.CommandPrefixAppDrive = new System.Windows.Forms.ToolStripMenuItem();
            this.CommandPrefixDesktop = new System.Windows.Forms.ToolStripMenuItem();
            this.CommandPrefixMyDocs = new System.Windows.Forms.ToolStripMenuItem();
            this.CommandPrefixMyMusic = new System.Windows.Forms.ToolStripMenuItem();
            this.CommandPrefixMyPics = new System.Windows.Forms.ToolStripMenuItem();
            this.CommandPrefixProgramFiles = new System.Windows.Forms.ToolStripMenuItem();
            this.CommandPrefixProgramFilesX86 = new System.Windows.Forms.ToolStripMenuItem();
            this.CommandPrefixSysRoot = new System.Windows.Forms.ToolStripMenuItem();
            this.CommandPrefixVar = new System.Windows.Forms.ToolStripMenuItem();
            this.CommandPrefixLoginUser = new System.Windows.Forms.ToolStripMenuItem();
            this.CommandPrefixLoginPass = new System.Windows.Forms.ToolStripMenuItem();
            this.CommandSuffixMacrosMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.CommandSuffixAppDir = new System.Windows.Forms.ToolStripMenuItem();
            this.CommandSuffixAppDrive = new System.Windows.Forms.ToolStripMenuItem();
            this.CommandSuffixDesktop = new System.Windows.Forms.ToolStripMenuItem();
            this.CommandSuffixMyDocs = new System.Windows.Forms.ToolStripMenuItem();
            this.CommandSuffixMyMusic = new System.Windows.Forms.ToolStripMenuItem();
            this.CommandSuffixMyPics = new System.Windows.Forms.ToolStripMenuItem();
            this.CommandSuffixProgramFiles = new System.Windows.Forms.ToolStripMenuItem();
            this.CommandSuffixProgramFilesX86 = new System.Windows.Forms.ToolStripMenuItem();
            this.CommandSuffixSysRoot = new System.Windows.Forms.ToolStripMenuItem();
            this.CommandSuffixVar = new System.Windows.Forms.ToolStripMenuItem();
            this.CommandSuffixLoginUser = new System.Windows.Forms.ToolStripMenuItem();
            this.CommandSuffixLoginPass = new System.Windows.Forms.ToolStripMenuItem();
            this.ButtonIgnoreVariable = new System.Windows.Forms.CheckBox();
            this.ButtonKeepCommandWindowOpen = new System.Windows.Forms.CheckBox();
            this.ButtonIgnoreVariableWhitespace = new System.Windows.Forms.CheckBox();
            this.flpButtonConfiguration = new System.Windows.Forms.FlowLayoutPanel();
            this.lblDisplay = new System.Windows.Forms.Label();
            this.PnlSep1 = new System.Windows.Forms.Panel();
            this.lblCommandWindow = new System.Windows.Forms.Label();
            this.ButtonSkipCommandWindow = new System.Windows.Forms.CheckBox();
            this.PanelSep2 = new System.Windows.Forms.Panel();
            this.lblIgnore = new System.Windows.Forms.Label();
            this.ButtonImageFileBrowseMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ChooseFromImageFile = new System.Windows.Forms.ToolStripMenuItem();
            this.ChooseFromEXEDLLCPL = new System.Windows.Forms.ToolStripMenuItem();
            this.ButtonImageFileBrowseMenuSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.CommonListEXEDLLCPL = new System.Windows.Forms.ToolStripMenuItem();
            this.system32imageresdllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.system32shell32dllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.system32pifmgrdllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.explorerexeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.system32accessibilitycpldllToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.system32ddoresdllToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.system32moriconsdllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.system32mmresdllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.system32mmcndmgrdllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.system32netcenterdllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.system32netshelldllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.system32networkexplorerdllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.system32pniduidllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.system32sensorscpldllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.system32setupapidllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.system32wmplocdllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.system32wpdshextdllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.system32compstuidllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.system32ieframedllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.system32dmdskresdllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.system32dsuiextdllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.system32mstscaxdllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.system32wiashextdllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.system32comresdllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.system32mstscexeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.system32actioncentercpldllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.system32acluidllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.system32autoplaydllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.system32comctl32dllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.system32xwizardsdllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.system32urldllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.system32ncpacplToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sysrtootsystem32dsuiextdllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sysrootsystem32dmdskresdllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sysrootsystem32ieframedllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sysrootsystem32compstuidllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sysrootsystem32wpdshextdllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sysrootsystem32wmplocdllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sysrootsystem32setupapidllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sysrootsystem32sensorscpldllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sysrootsystem32pniduidllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sysrootsystem32networkexplorerdllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sysrootsystem32netshelldllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sysrootsystem32netcenterdllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sysrootsystem32mmresdllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sysrootsystem32mmcndmgrdllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sysrootsystem32moriconsdllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.system32ddoresdllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.system32accessibilitycpldllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolTipCustomToolButtonAddEdit = new System.Windows.Forms.ToolTip(this.components);
            this.LinkImageFileFormatsAccepted = new System.Windows.Forms.LinkLabel();
            this.ButtonToolTip = new HRTextBox();
            this.ButtonCaption = new HRTextBox();
            this.ButtonImageFile = new HRTextBox();
            this.ButtonCommandPrefix = new HRTextBox();
            this.ButtonCommandSuffix = new HRTextBox();
            this.LabelCommandWorkingDirectory = new System.Windows.Forms.Label();
            this.ButtonWorkingDir = new HRTextBox();
            this.CommandWorkingDirectoryMacros = new ButtonCustomFocusCues();
            this.WorkingDirectoryMacrosMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.WorkingDirMacroAppDir = new System.Windows.Forms.ToolStripMenuItem();
            this.WorkingDirMacroAppDrive = new System.Windows.Forms.ToolStripMenuItem();
            this.WorkingDirMacroAppDesktop = new System.Windows.Forms.ToolStripMenuItem();
            this.WorkingDirMacroAppMyDocs = new System.Windows.Forms.ToolStripMenuItem();
            this.WorkingDirMacroMyMusic = new System.Windows.Forms.ToolStripMenuItem();
            this.WorkingDirMacroMyPics = new System.Windows.Forms.ToolStripMenuItem();
            this.WorkingDirMacroProgramFiles = new System.Windows.Forms.ToolStripMenuItem();
            this.WorkingDirMacroProgramFilesX86 = new System.Windows.Forms.ToolStripMenuItem();
            this.LinkCommandWorkingDirectoryAdditionalInfo = new System.Windows.Forms.LinkLabel();
            this.WorkingDirMacroSysRoot = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.ButtonImageFilePreview)).BeginInit();
            this.ImageFileMacrosMenu.SuspendLayout();
            this.CommandPrefixMacrosMenu.SuspendLayout();
            this.CommandSuffixMacrosMenu.SuspendLayout();
            this.flpButtonConfiguration.SuspendLayout();
            this.ButtonImageFileBrowseMenu.SuspendLayout();
            this.WorkingDirectoryMacrosMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // LabelButtonToolTip
            // 
            this.LabelButtonToolTip.AutoSize = true;
            this.LabelButtonToolTip.Location = new System.Drawing.Point(9, 208);
            this.LabelButtonToolTip.Name = "LabelButtonToolTip";
            this.LabelButtonToolTip.Size = new System.Drawing.Size(80, 13);
            this.LabelButtonToolTip.TabIndex = 17;
            this.LabelButtonToolTip.Text = "Button ToolTip:";
            // 
            // LabelButtonText
            // 
            this.LabelButtonText.AutoSize = true;
            this.LabelButtonText.Location = new System.Drawing.Point(9, 169);
            this.LabelButtonText.Name = "LabelButtonText";
            this.LabelButtonText.Size = new System.Drawing.Size(80, 13);
            this.LabelButtonText.TabIndex = 15;
            this.LabelButtonText.Text = "Button Caption:";
            // 
            // ButtonVisible
            // 
            this.ButtonVisible.AutoSize = true;
            this.ButtonVisible.Location = new System.Drawing.Point(3, 19);
            this.ButtonVisible.Name = "ButtonVisible";
            this.ButtonVisible.Size = new System.Drawing.Size(100, 17);
            this.ButtonVisible.TabIndex = 1;
            this.ButtonVisible.Text = "Enabled/Visible";
            this.ButtonVisible.UseVisualStyleBackColor = true;
            // 
            // ButtonImageFileBrowse
            // 
            this.ButtonImageFileBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonImageFileBrowse.DisplayFocusCues = false;
            this.ButtonImageFileBrowse.Location = new System.Drawing.Point(513, 26);
            this.ButtonImageFileBrowse.Name = "ButtonImageFileBrowse";
            this.ButtonImageFileBrowse.Size = new System.Drawing.Size(30, 23);
            this.ButtonImageFileBrowse.TabIndex = 3;
            this.ButtonImageFileBrowse.Text = "...";
            this.ToolTipCustomToolButtonAddEdit.SetToolTip(this.ButtonImageFileBrowse, resources.GetString("ButtonImageFileBrowse.ToolTip"));
            this.ButtonImageFileBrowse.UseVisualStyleBackColor = true;
            this.ButtonImageFileBrowse.Click += new System.EventHandler(this.ButtonImageFileBrowse_Click);
            this.ButtonImageFileBrowse.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ButtonImageFileBrowse_MouseUp);
            // 
            // ButtonImageFilePreview
            // 
            this.ButtonImageFilePreview.ErrorImage = null;
            this.ButtonImageFilePreview.InitialImage = null;
            this.ButtonImageFilePreview.Location = new System.Drawing.Point(12, 12);
            this.ButtonImageFilePreview.Name = "ButtonImageFilePreview";
            this.ButtonImageFilePreview.Size = new System.Drawing.Size(36, 36);
            this.ButtonImageFilePreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.ButtonImageFilePreview.TabIndex = 31;
            this.ButtonImageFilePreview.TabStop = false;
            this.ButtonImageFilePreview.DoubleClick += new System.EventHandler(this.ButtonImageFilePreview_DoubleClick);
            // 
            // LabelImageFile
            // 
            this.LabelImageFile.AutoSize = true;
            this.LabelImageFile.Location = new System.Drawing.Point(51, 12);
            this.LabelImageFile.Name = "LabelImageFile";
            this.LabelImageFile.Size = new System.Drawing.Size(58, 13);
            this.LabelImageFile.TabIndex = 0;
            this.LabelImageFile.Text = "Image File:";
            // 
            // LabelCommandSuffix
            // 
            this.LabelCommandSuffix.AutoSize = true;
            this.LabelCommandSuffix.Location = new System.Drawing.Point(9, 91);
            this.LabelCommandSuffix.Name = "LabelCommandSuffix";
            this.LabelCommandSuffix.Size = new System.Drawing.Size(132, 13);
            this.LabelCommandSuffix.TabIndex = 8;
            this.LabelCommandSuffix.Text = "Command Suffix (optional):";
            // 
            // LabelCommandPrefix
            // 
            this.LabelCommandPrefix.AutoSize = true;
            this.LabelCommandPrefix.Location = new System.Drawing.Point(9, 52);
            this.LabelCommandPrefix.Name = "LabelCommandPrefix";
            this.LabelCommandPrefix.Size = new System.Drawing.Size(86, 13);
            this.LabelCommandPrefix.TabIndex = 5;
            this.LabelCommandPrefix.Text = "Command Prefix:";
            // 
            // ButtonAddEdit
            // 
            this.ButtonAddEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonAddEdit.DisplayFocusCues = true;
            this.ButtonAddEdit.Location = new System.Drawing.Point(458, 250);
            this.ButtonAddEdit.Name = "ButtonAddEdit";
            this.ButtonAddEdit.Size = new System.Drawing.Size(114, 28);
            this.ButtonAddEdit.TabIndex = 20;
            this.ButtonAddEdit.Text = "&Add";
            this.ButtonAddEdit.UseVisualStyleBackColor = true;
            this.ButtonAddEdit.Click += new System.EventHandler(this.ButtonAddEdit_Click);
            // 
            // ButtonAddEditCancel
            // 
            this.ButtonAddEditCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonAddEditCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonAddEditCancel.DisplayFocusCues = true;
            this.ButtonAddEditCancel.Location = new System.Drawing.Point(458, 288);
            this.ButtonAddEditCancel.Name = "ButtonAddEditCancel";
            this.ButtonAddEditCancel.Size = new System.Drawing.Size(114, 28);
            this.ButtonAddEditCancel.TabIndex = 21;
            this.ButtonAddEditCancel.Text = "&Cancel";
            this.ButtonAddEditCancel.UseVisualStyleBackColor = true;
            this.ButtonAddEditCancel.Click += new System.EventHandler(this.ButtonAddEditCancel_Click);
            // 
            // ImageFileMacros
            // 
            this.ImageFileMacros.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ImageFileMacros.DisplayFocusCues = false;
            this.ImageFileMacros.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ImageFileMacros.Location = new System.Drawing.Point(549, 26);
            this.ImageFileMacros.Name = "ImageFileMacros";
            this.ImageFileMacros.Size = new System.Drawing.Size(23, 23);
            this.ImageFileMacros.TabIndex = 4;
            this.ImageFileMacros.Text = ">";
            this.ImageFileMacros.UseVisualStyleBackColor = true;
            this.ImageFileMacros.Click += new System.EventHandler(this.ImageFileMacros_Click);
            // 
            // ImageFileMacrosMenu
            // 
            this.ImageFileMacrosMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ImageFileMacroAppDir,
            this.ImageFileMacroAppDrive,
            this.ImageFileMacroDesktop,
            this.ImageFileMacroMyDocs,
            this.ImageFileMacroMyMusic,
            this.ImageFileMacroMyPics,
            this.ImageFileMacroProgramFiles,
            this.ImageFileMacroProgramFilesX86,
            this.ImageFileMacroSystemRoot});
            this.ImageFileMacrosMenu.Name = "AppFileMacrosMenu";
            this.ImageFileMacrosMenu.ShowImageMargin = false;
            this.ImageFileMacrosMenu.Size = new System.Drawing.Size(152, 202);
            // 
            // ImageFileMacroAppDir
            // 
            this.ImageFileMacroAppDir.Name = "ImageFileMacroAppDir";
            this.ImageFileMacroAppDir.Size = new System.Drawing.Size(151, 22);
            this.ImageFileMacroAppDir.Text = "<appdir>";
            // 
            // ImageFileMacroAppDrive
            // 
            this.ImageFileMacroAppDrive.Name = "ImageFileMacroAppDrive";
            this.ImageFileMacroAppDrive.Size = new System.Drawing.Size(151, 22);
            this.ImageFileMacroAppDrive.Text = "<appdrive>";
            // 
            // ImageFileMacroDesktop
            // 
            this.ImageFileMacroDesktop.Name = "ImageFileMacroDesktop";
            this.ImageFileMacroDesktop.Size = new System.Drawing.Size(151, 22);
            this.ImageFileMacroDesktop.Text = "<desktop>";
            // 
            // ImageFileMacroMyDocs
            // 
            this.ImageFileMacroMyDocs.Name = "ImageFileMacroMyDocs";
            this.ImageFileMacroMyDocs.Size = new System.Drawing.Size(151, 22);
            this.ImageFileMacroMyDocs.Text = "<mydocuments>";
            // 
            // ImageFileMacroMyMusic
            // 
            this.ImageFileMacroMyMusic.Name = "ImageFileMacroMyMusic";
            this.ImageFileMacroMyMusic.Size = new System.Drawing.Size(151, 22);
            this.ImageFileMacroMyMusic.Text = "<mymusic>";
            // 
            // ImageFileMacroMyPics
            // 
            this.ImageFileMacroMyPics.Name = "ImageFileMacroMyPics";
            this.ImageFileMacroMyPics.Size = new System.Drawing.Size(151, 22);
            this.ImageFileMacroMyPics.Text = "<mypictures>";
            // 
            // ImageFileMacroProgramFiles
            // 
            this.ImageFileMacroProgramFiles.Name = "ImageFileMacroProgramFiles";
            this.ImageFileMacroProgramFiles.Size = new System.Drawing.Size(151, 22);
            this.ImageFileMacroProgramFiles.Text = "<programfiles>";
            // 
            // ImageFileMacroProgramFilesX86
            // 
            this.ImageFileMacroProgramFilesX86.Name = "ImageFileMacroProgramFilesX86";
            this.ImageFileMacroProgramFilesX86.Size = new System.Drawing.Size(151, 22);
            this.ImageFileMacroProgramFilesX86.Text = "<programfilesX86>";
            // 
            // ImageFileMacroSystemRoot
            // 
            this.ImageFileMacroSystemRoot.Name = "ImageFileMacroSystemRoot";
            this.ImageFileMacroSystemRoot.Size = new System.Drawing.Size(151, 22);
            this.ImageFileMacroSystemRoot.Text = "<sysroot>";
            // 
            // ButtonConfirmRun
            // 
            this.ButtonConfirmRun.AutoSize = true;
            this.flpButtonConfiguration.SetFlowBreak(this.ButtonConfirmRun, true);
            this.ButtonConfirmRun.Location = new System.Drawing.Point(3, 42);
            this.ButtonConfirmRun.Name = "ButtonConfirmRun";
            this.ButtonConfirmRun.Size = new System.Drawing.Size(84, 17);
            this.ButtonConfirmRun.TabIndex = 2;
            this.ButtonConfirmRun.Text = "Confirm Run";
            this.ButtonConfirmRun.UseVisualStyleBackColor = true;
            // 
            // CommandPrefixMacros
            // 
            this.CommandPrefixMacros.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CommandPrefixMacros.DisplayFocusCues = false;
            this.CommandPrefixMacros.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CommandPrefixMacros.Location = new System.Drawing.Point(549, 66);
            this.CommandPrefixMacros.Name = "CommandPrefixMacros";
            this.CommandPrefixMacros.Size = new System.Drawing.Size(23, 23);
            this.CommandPrefixMacros.TabIndex = 7;
            this.CommandPrefixMacros.Text = ">";
            this.CommandPrefixMacros.UseVisualStyleBackColor = true;
            this.CommandPrefixMacros.Click += new System.EventHandler(this.CommandPrefixMacros_Click);
            // 
            // CommandSuffixMacros
            // 
            this.CommandSuffixMacros.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CommandSuffixMacros.DisplayFocusCues = false;
            this.CommandSuffixMacros.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CommandSuffixMacros.Location = new System.Drawing.Point(549, 105);
            this.CommandSuffixMacros.Name = "CommandSuffixMacros";
            this.CommandSuffixMacros.Size = new System.Drawing.Size(23, 23);
            this.CommandSuffixMacros.TabIndex = 10;
            this.CommandSuffixMacros.Text = ">";
            this.CommandSuffixMacros.UseVisualStyleBackColor = true;
            this.CommandSuffixMacros.Click += new System.EventHandler(this.CommandSuffixMacro_Click);
            // 
            // CommandPrefixMacrosMenu
            // 
            this.CommandPrefixMacrosMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CommandPrefixAppDir,
            this.CommandPrefixAppDrive,
            this.CommandPrefixDesktop,
            this.CommandPrefixMyDocs,
            this.CommandPrefixMyMusic,
            this.CommandPrefixMyPics,
            this.CommandPrefixProgramFiles,
            this.CommandPrefixProgramFilesX86,
            this.CommandPrefixSysRoot,
            this.CommandPrefixVar,
            this.CommandPrefixLoginUser,
            this.CommandPrefixLoginPass});
            this.CommandPrefixMacrosMenu.Name = "AppFileMacrosMenu";
            this.CommandPrefixMacrosMenu.ShowImageMargin = false;
            this.CommandPrefixMacrosMenu.Size = new System.Drawing.Size(152, 268);
            // 
            // CommandPrefixAppDir
            // 
            this.CommandPrefixAppDir.Name = "CommandPrefixAppDir";
            this.CommandPrefixAppDir.Size = new System.Drawing.Size(151, 22);
            this.CommandPrefixAppDir.Text = "<appdir>";
            // 
            // CommandPrefixAppDrive
            // 
            this.CommandPrefixAppDrive.Name = "CommandPrefixAppDrive";
            this.CommandPrefixAppDrive.Size = new System.Drawing.Size(151, 22);
            this.CommandPrefixAppDrive.Text = "<appdrive>";
            // 
            // CommandPrefixDesktop
            // 
            this.CommandPrefixDesktop.Name = "CommandPrefixDesktop";
            this.CommandPrefixDesktop.Size = new System.Drawing.Size(151, 22);
            this.CommandPrefixDesktop.Text = "<desktop>";
            // 
            // CommandPrefixMyDocs
            // 
            this.CommandPrefixMyDocs.Name = "CommandPrefixMyDocs";
            this.CommandPrefixMyDocs.Size = new System.Drawing.Size(151, 22);
            this.CommandPrefixMyDocs.Text = "<mydocuments>";
            // 
            // CommandPrefixMyMusic
            // 
            this.CommandPrefixMyMusic.Name = "CommandPrefixMyMusic";
            this.CommandPrefixMyMusic.Size = new System.Drawing.Size(151, 22);
            this.CommandPrefixMyMusic.Text = "<mymusic>";
            // 
            // CommandPrefixMyPics
            // 
            this.CommandPrefixMyPics.Name = "CommandPrefixMyPics";
            this.CommandPrefixMyPics.Size = new System.Drawing.Size(151, 22);
            this.CommandPrefixMyPics.Text = "<mypictures>";
            // 
            // CommandPrefixProgramFiles
            // 
            this.CommandPrefixProgramFiles.Name = "CommandPrefixProgramFiles";
            this.CommandPrefixProgramFiles.Size = new System.Drawing.Size(151, 22);
            this.CommandPrefixProgramFiles.Text = "<programfiles>";
            // 
            // CommandPrefixProgramFilesX86
            // 
            this.CommandPrefixProgramFilesX86.Name = "CommandPrefixProgramFilesX86";
            this.CommandPrefixProgramFilesX86.Size = new System.Drawing.Size(151, 22);
            this.CommandPrefixProgramFilesX86.Text = "<programfilesX86>";
            // 
            // CommandPrefixSysRoot
            // 
            this.CommandPrefixSysRoot.Name = "CommandPrefixSysRoot";
            this.CommandPrefixSysRoot.Size = new System.Drawing.Size(151, 22);
            this.CommandPrefixSysRoot.Text = "<sysroot>";
            // 
            // CommandPrefixVar
            // 
            this.CommandPrefixVar.Name = "CommandPrefixVar";
            this.CommandPrefixVar.Size = new System.Drawing.Size(151, 22);
            this.CommandPrefixVar.Text = "<var>";
            // 
            // CommandPrefixLoginUser
            // 
            this.CommandPrefixLoginUser.Name = "CommandPrefixLoginUser";
            this.CommandPrefixLoginUser.Size = new System.Drawing.Size(151, 22);
            this.CommandPrefixLoginUser.Text = "<login:user>";
            // 
            // CommandPrefixLoginPass
            // 
            this.CommandPrefixLoginPass.Name = "CommandPrefixLoginPass";
            this.CommandPrefixLoginPass.Size = new System.Drawing.Size(151, 22);
            this.CommandPrefixLoginPass.Text = "<login:pass>";
            // 
            // CommandSuffixMacrosMenu
            // 
            this.CommandSuffixMacrosMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CommandSuffixAppDir,
            this.CommandSuffixAppDrive,
            this.CommandSuffixDesktop,
            this.CommandSuffixMyDocs,
            this.CommandSuffixMyMusic,
            this.CommandSuffixMyPics,
            this.CommandSuffixProgramFiles,
            this.CommandSuffixProgramFilesX86,
            this.CommandSuffixSysRoot,
            this.CommandSuffixVar,
            this.CommandSuffixLoginUser,
            this.CommandSuffixLoginPass});
            this.CommandSuffixMacrosMenu.Name = "AppFileMacrosMenu";
            this.CommandSuffixMacrosMenu.ShowImageMargin = false;
            this.CommandSuffixMacrosMenu.Size = new System.Drawing.Size(152, 268);
            // 
            // CommandSuffixAppDir
            // 
            this.CommandSuffixAppDir.Name = "CommandSuffixAppDir";
            this.CommandSuffixAppDir.Size = new System.Drawing.Size(151, 22);
            this.CommandSuffixAppDir.Text = "<appdir>";
            // 
            // CommandSuffixAppDrive
            // 
            this.CommandSuffixAppDrive.Name = "CommandSuffixAppDrive";
            this.CommandSuffixAppDrive.Size = new System.Drawing.Size(151, 22);
            this.CommandSuffixAppDrive.Text = "<appdrive>";
            // 
            // CommandSuffixDesktop
            // 
            this.CommandSuffixDesktop.Name = "CommandSuffixDesktop";
            this.CommandSuffixDesktop.Size = new System.Drawing.Size(151, 22);
            this.CommandSuffixDesktop.Text = "<desktop>";
            // 
            // CommandSuffixMyDocs
            // 
            this.CommandSuffixMyDocs.Name = "CommandSuffixMyDocs";
            this.CommandSuffixMyDocs.Size = new System.Drawing.Size(151, 22);
            this.CommandSuffixMyDocs.Text = "<mydocuments>";
            // 
            // CommandSuffixMyMusic
            // 
            this.CommandSuffixMyMusic.Name = "CommandSuffixMyMusic";
            this.CommandSuffixMyMusic.Size = new System.Drawing.Size(151, 22);
            this.CommandSuffixMyMusic.Text = "<mymusic>";
            // 
            // CommandSuffixMyPics
            // 
            this.CommandSuffixMyPics.Name = "CommandSuffixMyPics";
            this.CommandSuffixMyPics.Size = new System.Drawing.Size(151, 22);
            this.CommandSuffixMyPics.Text = "<mypictures>";
            // 
            // CommandSuffixProgramFiles
            // 
            this.CommandSuffixProgramFiles.Name = "CommandSuffixProgramFiles";
            this.CommandSuffixProgramFiles.Size = new System.Drawing.Size(151, 22);
            this.CommandSuffixProgramFiles.Text = "<programfiles>";
            // 
            // CommandSuffixProgramFilesX86
            // 
            this.CommandSuffixProgramFilesX86.Name = "CommandSuffixProgramFilesX86";
            this.CommandSuffixProgramFilesX86.Size = new System.Drawing.Size(151, 22);
            this.CommandSuffixProgramFilesX86.Text = "<programfilesX86>";
            // 
            // CommandSuffixSysRoot
            // 
            this.CommandSuffixSysRoot.Name = "CommandSuffixSysRoot";
            this.CommandSuffixSysRoot.Size = new System.Drawing.Size(151, 22);
            this.CommandSuffixSysRoot.Text = "<sysroot>";
            // 
            // CommandSuffixVar
            // 
            this.CommandSuffixVar.Name = "CommandSuffixVar";
            this.CommandSuffixVar.Size = new System.Drawing.Size(151, 22);
            this.CommandSuffixVar.Text = "<var>";
            // 
            // CommandSuffixLoginUser
            // 
            this.CommandSuffixLoginUser.Name = "CommandSuffixLoginUser";
            this.CommandSuffixLoginUser.Size = new System.Drawing.Size(151, 22);
            this.CommandSuffixLoginUser.Text = "<login:user>";
            // 
            // CommandSuffixLoginPass
            // 
            this.CommandSuffixLoginPass.Name = "CommandSuffixLoginPass";
            this.CommandSuffixLoginPass.Size = new System.Drawing.Size(151, 22);
            this.CommandSuffixLoginPass.Text = "<login:pass>";
            // 
            // ButtonIgnoreVariable
            // 
            this.ButtonIgnoreVariable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ButtonIgnoreVariable.AutoSize = true;
            this.ButtonIgnoreVariable.Location = new System.Drawing.Point(262, 19);
            this.ButtonIgnoreVariable.Name = "ButtonIgnoreVariable";
            this.ButtonIgnoreVariable.Size = new System.Drawing.Size(88, 17);
            this.ButtonIgnoreVariable.TabIndex = 9;
            this.ButtonIgnoreVariable.Text = "Variable Text";
            this.ButtonIgnoreVariable.UseVisualStyleBackColor = true;
            // 
            // ButtonKeepCommandWindowOpen
            // 
            this.ButtonKeepCommandWindowOpen.AutoSize = true;
            this.ButtonKeepCommandWindowOpen.Location = new System.Drawing.Point(117, 19);
            this.ButtonKeepCommandWindowOpen.Name = "ButtonKeepCommandWindowOpen";
            this.ButtonKeepCommandWindowOpen.Size = new System.Drawing.Size(80, 17);
            this.ButtonKeepCommandWindowOpen.TabIndex = 5;
            this.ButtonKeepCommandWindowOpen.Text = "Keep Open";
            this.ButtonKeepCommandWindowOpen.UseVisualStyleBackColor = true;
            this.ButtonKeepCommandWindowOpen.CheckedChanged += new System.EventHandler(this.ButtonKeepCommandWindowOpen_CheckedChanged);
            // 
            // ButtonIgnoreVariableWhitespace
            // 
            this.ButtonIgnoreVariableWhitespace.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ButtonIgnoreVariableWhitespace.AutoSize = true;
            this.flpButtonConfiguration.SetFlowBreak(this.ButtonIgnoreVariableWhitespace, true);
            this.ButtonIgnoreVariableWhitespace.Location = new System.Drawing.Point(262, 42);
            this.ButtonIgnoreVariableWhitespace.Name = "ButtonIgnoreVariableWhitespace";
            this.ButtonIgnoreVariableWhitespace.Size = new System.Drawing.Size(124, 17);
            this.ButtonIgnoreVariableWhitespace.TabIndex = 10;
            this.ButtonIgnoreVariableWhitespace.Text = "Variable Whitespace";
            this.ButtonIgnoreVariableWhitespace.UseVisualStyleBackColor = true;
            // 
            // flpButtonConfiguration
            // 
            this.flpButtonConfiguration.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flpButtonConfiguration.Controls.Add(this.lblDisplay);
            this.flpButtonConfiguration.Controls.Add(this.ButtonVisible);
            this.flpButtonConfiguration.Controls.Add(this.ButtonConfirmRun);
            this.flpButtonConfiguration.Controls.Add(this.PnlSep1);
            this.flpButtonConfiguration.Controls.Add(this.lblCommandWindow);
            this.flpButtonConfiguration.Controls.Add(this.ButtonKeepCommandWindowOpen);
            this.flpButtonConfiguration.Controls.Add(this.ButtonSkipCommandWindow);
            this.flpButtonConfiguration.Controls.Add(this.PanelSep2);
            this.flpButtonConfiguration.Controls.Add(this.lblIgnore);
            this.flpButtonConfiguration.Controls.Add(this.ButtonIgnoreVariable);
            this.flpButtonConfiguration.Controls.Add(this.ButtonIgnoreVariableWhitespace);
            this.flpButtonConfiguration.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpButtonConfiguration.Location = new System.Drawing.Point(12, 250);
            this.flpButtonConfiguration.Name = "flpButtonConfiguration";
            this.flpButtonConfiguration.Size = new System.Drawing.Size(440, 66);
            this.flpButtonConfiguration.TabIndex = 19;
            // 
            // lblDisplay
            // 
            this.lblDisplay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDisplay.Location = new System.Drawing.Point(0, 0);
            this.lblDisplay.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lblDisplay.Name = "lblDisplay";
            this.lblDisplay.Size = new System.Drawing.Size(103, 16);
            this.lblDisplay.TabIndex = 0;
            this.lblDisplay.Text = "Display";
            // 
            // PnlSep1
            // 
            this.flpButtonConfiguration.SetFlowBreak(this.PnlSep1, true);
            this.PnlSep1.Location = new System.Drawing.Point(109, 3);
            this.PnlSep1.Name = "PnlSep1";
            this.PnlSep1.Size = new System.Drawing.Size(2, 60);
            this.PnlSep1.TabIndex = 3;
            // 
            // lblCommandWindow
            // 
            this.lblCommandWindow.AutoSize = true;
            this.lblCommandWindow.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCommandWindow.Location = new System.Drawing.Point(114, 0);
            this.lblCommandWindow.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lblCommandWindow.Name = "lblCommandWindow";
            this.lblCommandWindow.Size = new System.Drawing.Size(134, 16);
            this.lblCommandWindow.TabIndex = 4;
            this.lblCommandWindow.Text = "Command Window";
            // 
            // ButtonSkipCommandWindow
            // 
            this.ButtonSkipCommandWindow.AutoSize = true;
            this.flpButtonConfiguration.SetFlowBreak(this.ButtonSkipCommandWindow, true);
            this.ButtonSkipCommandWindow.Location = new System.Drawing.Point(117, 42);
            this.ButtonSkipCommandWindow.Name = "ButtonSkipCommandWindow";
            this.ButtonSkipCommandWindow.Size = new System.Drawing.Size(123, 17);
            this.ButtonSkipCommandWindow.TabIndex = 6;
            this.ButtonSkipCommandWindow.Text = "Skip (Direct Launch)";
            this.ButtonSkipCommandWindow.UseVisualStyleBackColor = true;
            this.ButtonSkipCommandWindow.CheckedChanged += new System.EventHandler(this.ButtonSkipCommandWindow_CheckedChanged);
            // 
            // PanelSep2
            // 
            this.flpButtonConfiguration.SetFlowBreak(this.PanelSep2, true);
            this.PanelSep2.Location = new System.Drawing.Point(254, 3);
            this.PanelSep2.Name = "PanelSep2";
            this.PanelSep2.Size = new System.Drawing.Size(2, 60);
            this.PanelSep2.TabIndex = 7;
            // 
            // lblIgnore
            // 
            this.lblIgnore.AutoSize = true;
            this.lblIgnore.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIgnore.Location = new System.Drawing.Point(259, 0);
            this.lblIgnore.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lblIgnore.Name = "lblIgnore";
            this.lblIgnore.Size = new System.Drawing.Size(63, 16);
            this.lblIgnore.TabIndex = 8;
            this.lblIgnore.Text = "Ignore...";
            // 
            // ButtonImageFileBrowseMenu
            // 
            this.ButtonImageFileBrowseMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ChooseFromImageFile,
            this.ChooseFromEXEDLLCPL,
            this.ButtonImageFileBrowseMenuSeparator,
            this.CommonListEXEDLLCPL});
            this.ButtonImageFileBrowseMenu.Name = "CommonDLLs";
            this.ButtonImageFileBrowseMenu.ShowImageMargin = false;
            this.ButtonImageFileBrowseMenu.Size = new System.Drawing.Size(192, 76);
            // 
            // ChooseFromImageFile
            // 
            this.ChooseFromImageFile.Name = "ChooseFromImageFile";
            this.ChooseFromImageFile.Size = new System.Drawing.Size(191, 22);
            this.ChooseFromImageFile.Text = "Choose from Image File";
            this.ChooseFromImageFile.Click += new System.EventHandler(this.ChooseFromImageFile_Click);
            // 
            // ChooseFromEXEDLLCPL
            // 
            this.ChooseFromEXEDLLCPL.Name = "ChooseFromEXEDLLCPL";
            this.ChooseFromEXEDLLCPL.Size = new System.Drawing.Size(191, 22);
            this.ChooseFromEXEDLLCPL.Text = "Choose from EXE/DLL/CPL";
            this.ChooseFromEXEDLLCPL.Click += new System.EventHandler(this.ChooseFromEXEDLLCPL_Click);
            // 
            // ButtonImageFileBrowseMenuSeparator
            // 
            this.ButtonImageFileBrowseMenuSeparator.Name = "ButtonImageFileBrowseMenuSeparator";
            this.ButtonImageFileBrowseMenuSeparator.Size = new System.Drawing.Size(188, 6);
            // 
            // CommonListEXEDLLCPL
            // 
            this.CommonListEXEDLLCPL.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.system32imageresdllToolStripMenuItem,
            this.system32shell32dllToolStripMenuItem,
            this.system32pifmgrdllToolStripMenuItem,
            this.explorerexeToolStripMenuItem,
            this.system32accessibilitycpldllToolStripMenuItem1,
            this.system32ddoresdllToolStripMenuItem1,
            this.system32moriconsdllToolStripMenuItem,
            this.system32mmresdllToolStripMenuItem,
            this.system32mmcndmgrdllToolStripMenuItem,
            this.system32netcenterdllToolStripMenuItem,
            this.system32netshelldllToolStripMenuItem,
            this.system32networkexplorerdllToolStripMenuItem,
            this.system32pniduidllToolStripMenuItem,
            this.system32sensorscpldllToolStripMenuItem,
            this.system32setupapidllToolStripMenuItem,
            this.system32wmplocdllToolStripMenuItem,
            this.system32wpdshextdllToolStripMenuItem,
            this.system32compstuidllToolStripMenuItem,
            this.system32ieframedllToolStripMenuItem,
            this.system32dmdskresdllToolStripMenuItem,
            this.system32dsuiextdllToolStripMenuItem,
            this.system32mstscaxdllToolStripMenuItem,
            this.system32wiashextdllToolStripMenuItem,
            this.system32comresdllToolStripMenuItem,
            this.system32mstscexeToolStripMenuItem,
            this.system32actioncentercpldllToolStripMenuItem,
            this.system32acluidllToolStripMenuItem,
            this.system32autoplaydllToolStripMenuItem,
            this.system32comctl32dllToolStripMenuItem,
            this.system32xwizardsdllToolStripMenuItem,
            this.system32urldllToolStripMenuItem,
            this.system32ncpacplToolStripMenuItem});
            this.CommonListEXEDLLCPL.Name = "CommonListEXEDLLCPL";
            this.CommonListEXEDLLCPL.Size = new System.Drawing.Size(191, 22);
            this.CommonListEXEDLLCPL.Text = "Quick System File Icons";
            // 
            // system32imageresdllToolStripMenuItem
            // 
            this.system32imageresdllToolStripMenuItem.Name = "system32imageresdllToolStripMenuItem";
            this.system32imageresdllToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.system32imageresdllToolStripMenuItem.Text = "system32\\imageres.dll";
            // 
            // system32shell32dllToolStripMenuItem
            // 
            this.system32shell32dllToolStripMenuItem.Name = "system32shell32dllToolStripMenuItem";
            this.system32shell32dllToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.system32shell32dllToolStripMenuItem.Text = "system32\\shell32.dll";
            // 
            // system32pifmgrdllToolStripMenuItem
            // 
            this.system32pifmgrdllToolStripMenuItem.Name = "system32pifmgrdllToolStripMenuItem";
            this.system32pifmgrdllToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.system32pifmgrdllToolStripMenuItem.Text = "system32\\pifmgr.dll";
            // 
            // explorerexeToolStripMenuItem
            // 
            this.explorerexeToolStripMenuItem.Name = "explorerexeToolStripMenuItem";
            this.explorerexeToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.explorerexeToolStripMenuItem.Text = "explorer.exe";
            // 
            // system32accessibilitycpldllToolStripMenuItem1
            // 
            this.system32accessibilitycpldllToolStripMenuItem1.Name = "system32accessibilitycpldllToolStripMenuItem1";
            this.system32accessibilitycpldllToolStripMenuItem1.Size = new System.Drawing.Size(230, 22);
            this.system32accessibilitycpldllToolStripMenuItem1.Text = "system32\\accessibilitycpl.dll";
            // 
            // system32ddoresdllToolStripMenuItem1
            // 
            this.system32ddoresdllToolStripMenuItem1.Name = "system32ddoresdllToolStripMenuItem1";
            this.system32ddoresdllToolStripMenuItem1.Size = new System.Drawing.Size(230, 22);
            this.system32ddoresdllToolStripMenuItem1.Text = "system32\\ddores.dll";
            // 
            // system32moriconsdllToolStripMenuItem
            // 
            this.system32moriconsdllToolStripMenuItem.Name = "system32moriconsdllToolStripMenuItem";
            this.system32moriconsdllToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.system32moriconsdllToolStripMenuItem.Text = "system32\\moricons.dll";
            // 
            // system32mmresdllToolStripMenuItem
            // 
            this.system32mmresdllToolStripMenuItem.Name = "system32mmresdllToolStripMenuItem";
            this.system32mmresdllToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.system32mmresdllToolStripMenuItem.Text = "system32\\mmres.dll";
            // 
            // system32mmcndmgrdllToolStripMenuItem
            // 
            this.system32mmcndmgrdllToolStripMenuItem.Name = "system32mmcndmgrdllToolStripMenuItem";
            this.system32mmcndmgrdllToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.system32mmcndmgrdllToolStripMenuItem.Text = "system32\\mmcndmgr.dll";
            // 
            // system32netcenterdllToolStripMenuItem
            // 
            this.system32netcenterdllToolStripMenuItem.Name = "system32netcenterdllToolStripMenuItem";
            this.system32netcenterdllToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.system32netcenterdllToolStripMenuItem.Text = "system32\\netcenter.dll";
            // 
            // system32netshelldllToolStripMenuItem
            // 
            this.system32netshelldllToolStripMenuItem.Name = "system32netshelldllToolStripMenuItem";
            this.system32netshelldllToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.system32netshelldllToolStripMenuItem.Text = "system32\\netshell.dll";
            // 
            // system32networkexplorerdllToolStripMenuItem
            // 
            this.system32networkexplorerdllToolStripMenuItem.Name = "system32networkexplorerdllToolStripMenuItem";
            this.system32networkexplorerdllToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.system32networkexplorerdllToolStripMenuItem.Text = "system32\\networkexplorer.dll";
            // 
            // system32pniduidllToolStripMenuItem
            // 
            this.system32pniduidllToolStripMenuItem.Name = "system32pniduidllToolStripMenuItem";
            this.system32pniduidllToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.system32pniduidllToolStripMenuItem.Text = "system32\\pnidui.dll";
            // 
            // system32sensorscpldllToolStripMenuItem
            // 
            this.system32sensorscpldllToolStripMenuItem.Name = "system32sensorscpldllToolStripMenuItem";
            this.system32sensorscpldllToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.system32sensorscpldllToolStripMenuItem.Text = "system32\\sensorscpl.dll";
            // 
            // system32setupapidllToolStripMenuItem
            // 
            this.system32setupapidllToolStripMenuItem.Name = "system32setupapidllToolStripMenuItem";
            this.system32setupapidllToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.system32setupapidllToolStripMenuItem.Text = "system32\\setupapi.dll";
            // 
            // system32wmplocdllToolStripMenuItem
            // 
            this.system32wmplocdllToolStripMenuItem.Name = "system32wmplocdllToolStripMenuItem";
            this.system32wmplocdllToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.system32wmplocdllToolStripMenuItem.Text = "system32\\wmploc.dll";
            // 
            // system32wpdshextdllToolStripMenuItem
            // 
            this.system32wpdshextdllToolStripMenuItem.Name = "system32wpdshextdllToolStripMenuItem";
            this.system32wpdshextdllToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.system32wpdshextdllToolStripMenuItem.Text = "system32\\wpdshext.dll";
            // 
            // system32compstuidllToolStripMenuItem
            // 
            this.system32compstuidllToolStripMenuItem.Name = "system32compstuidllToolStripMenuItem";
            this.system32compstuidllToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.system32compstuidllToolStripMenuItem.Text = "system32\\compstui.dll";
            // 
            // system32ieframedllToolStripMenuItem
            // 
            this.system32ieframedllToolStripMenuItem.Name = "system32ieframedllToolStripMenuItem";
            this.system32ieframedllToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.system32ieframedllToolStripMenuItem.Text = "system32\\ieframe.dll";
            // 
            // system32dmdskresdllToolStripMenuItem
            // 
            this.system32dmdskresdllToolStripMenuItem.Name = "system32dmdskresdllToolStripMenuItem";
            this.system32dmdskresdllToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.system32dmdskresdllToolStripMenuItem.Text = "system32\\dmdskres.dll";
            // 
            // system32dsuiextdllToolStripMenuItem
            // 
            this.system32dsuiextdllToolStripMenuItem.Name = "system32dsuiextdllToolStripMenuItem";
            this.system32dsuiextdllToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.system32dsuiextdllToolStripMenuItem.Text = "system32\\dsuiext.dll";
            // 
            // system32mstscaxdllToolStripMenuItem
            // 
            this.system32mstscaxdllToolStripMenuItem.Name = "system32mstscaxdllToolStripMenuItem";
            this.system32mstscaxdllToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.system32mstscaxdllToolStripMenuItem.Text = "system32\\mstscax.dll";
            // 
            // system32wiashextdllToolStripMenuItem
            // 
            this.system32wiashextdllToolStripMenuItem.Name = "system32wiashextdllToolStripMenuItem";
            this.system32wiashextdllToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.system32wiashextdllToolStripMenuItem.Text = "system32\\wiashext.dll";
            // 
            // system32comresdllToolStripMenuItem
            // 
            this.system32comresdllToolStripMenuItem.Name = "system32comresdllToolStripMenuItem";
            this.system32comresdllToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.system32comresdllToolStripMenuItem.Text = "system32\\comres.dll";
            // 
            // system32mstscexeToolStripMenuItem
            // 
            this.system32mstscexeToolStripMenuItem.Name = "system32mstscexeToolStripMenuItem";
            this.system32mstscexeToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.system32mstscexeToolStripMenuItem.Text = "system32\\mstsc.exe";
            // 
            // system32actioncentercpldllToolStripMenuItem
            // 
            this.system32actioncentercpldllToolStripMenuItem.Name = "system32actioncentercpldllToolStripMenuItem";
            this.system32actioncentercpldllToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.system32actioncentercpldllToolStripMenuItem.Text = "system32\\actioncentercpl.dll";
            // 
            // system32acluidllToolStripMenuItem
            // 
            this.system32acluidllToolStripMenuItem.Name = "system32acluidllToolStripMenuItem";
            this.system32acluidllToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.system32acluidllToolStripMenuItem.Text = "system32\\aclui.dll";
            // 
            // system32autoplaydllToolStripMenuItem
            // 
            this.system32autoplaydllToolStripMenuItem.Name = "system32autoplaydllToolStripMenuItem";
            this.system32autoplaydllToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.system32autoplaydllToolStripMenuItem.Text = "system32\\autoplay.dll";
            // 
            // system32comctl32dllToolStripMenuItem
            // 
            this.system32comctl32dllToolStripMenuItem.Name = "system32comctl32dllToolStripMenuItem";
            this.system32comctl32dllToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.system32comctl32dllToolStripMenuItem.Text = "system32\\comctl32.dll";
            // 
            // system32xwizardsdllToolStripMenuItem
            // 
            this.system32xwizardsdllToolStripMenuItem.Name = "system32xwizardsdllToolStripMenuItem";
            this.system32xwizardsdllToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.system32xwizardsdllToolStripMenuItem.Text = "system32\\xwizards.dll";
            // 
            // system32urldllToolStripMenuItem
            // 
            this.system32urldllToolStripMenuItem.Name = "system32urldllToolStripMenuItem";
            this.system32urldllToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.system32urldllToolStripMenuItem.Text = "system32\\url.dll";
            // 
            // system32ncpacplToolStripMenuItem
            // 
            this.system32ncpacplToolStripMenuItem.Name = "system32ncpacplToolStripMenuItem";
            this.system32ncpacplToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.system32ncpacplToolStripMenuItem.Text = "system32\\ncpa.cpl";
            // 
            // sysrtootsystem32dsuiextdllToolStripMenuItem
            // 
            this.sysrtootsystem32dsuiextdllToolStripMenuItem.Name = "sysrtootsystem32dsuiextdllToolStripMenuItem";
            this.sysrtootsystem32dsuiextdllToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            this.sysrtootsystem32dsuiextdllToolStripMenuItem.Text = "<sysroot>system32\\dsuiext.dll";
            // 
            // sysrootsystem32dmdskresdllToolStripMenuItem
            // 
            this.sysrootsystem32dmdskresdllToolStripMenuItem.Name = "sysrootsystem32dmdskresdllToolStripMenuItem";
            this.sysrootsystem32dmdskresdllToolStripMenuItem.Size = new System.Drawing.Size(249, 22);
            this.sysrootsystem32dmdskresdllToolStripMenuItem.Text = "<sysroot>system32\\dmdskres.dll";
            // 
            // sysrootsystem32ieframedllToolStripMenuItem
            // 
            this.sysrootsystem32ieframedllToolStripMenuItem.Name = "sysrootsystem32ieframedllToolStripMenuItem";
            this.sysrootsystem32ieframedllToolStripMenuItem.Size = new System.Drawing.Size(249, 22);
            this.sysrootsystem32ieframedllToolStripMenuItem.Text = "<sysroot>system32\\ieframe.dll";
            // 
            // sysrootsystem32compstuidllToolStripMenuItem
            // 
            this.sysrootsystem32compstuidllToolStripMenuItem.Name = "sysrootsystem32compstuidllToolStripMenuItem";
            this.sysrootsystem32compstuidllToolStripMenuItem.Size = new System.Drawing.Size(249, 22);
            this.sysrootsystem32compstuidllToolStripMenuItem.Text = "<sysroot>system32\\compstui.dll";
            // 
            // sysrootsystem32wpdshextdllToolStripMenuItem
            // 
            this.sysrootsystem32wpdshextdllToolStripMenuItem.Name = "sysrootsystem32wpdshextdllToolStripMenuItem";
            this.sysrootsystem32wpdshextdllToolStripMenuItem.Size = new System.Drawing.Size(249, 22);
            this.sysrootsystem32wpdshextdllToolStripMenuItem.Text = "<sysroot>system32\\wpdshext.dll";
            // 
            // sysrootsystem32wmplocdllToolStripMenuItem
            // 
            this.sysrootsystem32wmplocdllToolStripMenuItem.Name = "sysrootsystem32wmplocdllToolStripMenuItem";
            this.sysrootsystem32wmplocdllToolStripMenuItem.Size = new System.Drawing.Size(249, 22);
            this.sysrootsystem32wmplocdllToolStripMenuItem.Text = "<sysroot>system32\\wmploc.dll";
            // 
            // sysrootsystem32setupapidllToolStripMenuItem
            // 
            this.sysrootsystem32setupapidllToolStripMenuItem.Name = "sysrootsystem32setupapidllToolStripMenuItem";
            this.sysrootsystem32setupapidllToolStripMenuItem.Size = new System.Drawing.Size(249, 22);
            this.sysrootsystem32setupapidllToolStripMenuItem.Text = "<sysroot>system32\\setupapi.dll";
            // 
            // sysrootsystem32sensorscpldllToolStripMenuItem
            // 
            this.sysrootsystem32sensorscpldllToolStripMenuItem.Name = "sysrootsystem32sensorscpldllToolStripMenuItem";
            this.sysrootsystem32sensorscpldllToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
            this.sysrootsystem32sensorscpldllToolStripMenuItem.Text = "<sysroot>system32\\sensorscpl.dll";
            // 
            // sysrootsystem32pniduidllToolStripMenuItem
            // 
            this.sysrootsystem32pniduidllToolStripMenuItem.Name = "sysrootsystem32pniduidllToolStripMenuItem";
            this.sysrootsystem32pniduidllToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
            this.sysrootsystem32pniduidllToolStripMenuItem.Text = "<sysroot>system32\\pnidui.dll";
            // 
            // sysrootsystem32networkexplorerdllToolStripMenuItem
            // 
            this.sysrootsystem32networkexplorerdllToolStripMenuItem.Name = "sysrootsystem32networkexplorerdllToolStripMenuItem";
            this.sysrootsystem32networkexplorerdllToolStripMenuItem.Size = new System.Drawing.Size(284, 22);
            this.sysrootsystem32networkexplorerdllToolStripMenuItem.Text = "<sysroot>system32\\networkexplorer.dll";
            // 
            // sysrootsystem32netshelldllToolStripMenuItem
            // 
            this.sysrootsystem32netshelldllToolStripMenuItem.Name = "sysrootsystem32netshelldllToolStripMenuItem";
            this.sysrootsystem32netshelldllToolStripMenuItem.Size = new System.Drawing.Size(284, 22);
            this.sysrootsystem32netshelldllToolStripMenuItem.Text = "<sysroot>system32\\netshell.dll";
            // 
            // sysrootsystem32netcenterdllToolStripMenuItem
            // 
            this.sysrootsystem32netcenterdllToolStripMenuItem.Name = "sysrootsystem32netcenterdllToolStripMenuItem";
            this.sysrootsystem32netcenterdllToolStripMenuItem.Size = new System.Drawing.Size(284, 22);
            this.sysrootsystem32netcenterdllToolStripMenuItem.Text = "<sysroot>system32\\netcenter.dll";
            // 
            // sysrootsystem32mmresdllToolStripMenuItem
            // 
            this.sysrootsystem32mmresdllToolStripMenuItem.Name = "sysrootsystem32mmresdllToolStripMenuItem";
            this.sysrootsystem32mmresdllToolStripMenuItem.Size = new System.Drawing.Size(284, 22);
            this.sysrootsystem32mmresdllToolStripMenuItem.Text = "<sysroot>system32\\mmres.dll";
            // 
            // sysrootsystem32mmcndmgrdllToolStripMenuItem
            // 
            this.sysrootsystem32mmcndmgrdllToolStripMenuItem.Name = "sysrootsystem32mmcndmgrdllToolStripMenuItem";
            this.sysrootsystem32mmcndmgrdllToolStripMenuItem.Size = new System.Drawing.Size(284, 22);
            this.sysrootsystem32mmcndmgrdllToolStripMenuItem.Text = "<sysroot>system32\\mmcndmgr.dll";
            // 
            // sysrootsystem32moriconsdllToolStripMenuItem
            // 
            this.sysrootsystem32moriconsdllToolStripMenuItem.Name = "sysrootsystem32moriconsdllToolStripMenuItem";
            this.sysrootsystem32moriconsdllToolStripMenuItem.Size = new System.Drawing.Size(284, 22);
            this.sysrootsystem32moriconsdllToolStripMenuItem.Text = "<sysroot>system32\\moricons.dll";
            // 
            // system32ddoresdllToolStripMenuItem
            // 
            this.system32ddoresdllToolStripMenuItem.Name = "system32ddoresdllToolStripMenuItem";
            this.system32ddoresdllToolStripMenuItem.Size = new System.Drawing.Size(284, 22);
            this.system32ddoresdllToolStripMenuItem.Text = "<sysroot>system32\\ddores.dll";
            // 
            // system32accessibilitycpldllToolStripMenuItem
            // 
            this.system32accessibilitycpldllToolStripMenuItem.Name = "system32accessibilitycpldllToolStripMenuItem";
            this.system32accessibilitycpldllToolStripMenuItem.Size = new System.Drawing.Size(284, 22);
            this.system32accessibilitycpldllToolStripMenuItem.Text = "<sysroot>system32\\accessibilitycpl.dll";
            // 
            // ToolTipCustomToolButtonAddEdit
            // 
            this.ToolTipCustomToolButtonAddEdit.AutomaticDelay = 100;
            this.ToolTipCustomToolButtonAddEdit.AutoPopDelay = 2000;
            this.ToolTipCustomToolButtonAddEdit.InitialDelay = 100;
            this.ToolTipCustomToolButtonAddEdit.OwnerDraw = true;
            this.ToolTipCustomToolButtonAddEdit.ReshowDelay = 20;
            this.ToolTipCustomToolButtonAddEdit.Draw += new System.Windows.Forms.DrawToolTipEventHandler(this.ToolTipCustomToolButtonAddEdit_Draw);
            this.ToolTipCustomToolButtonAddEdit.Popup += new System.Windows.Forms.PopupEventHandler(this.ToolTipCustomToolButtonAddEdit_Popup);
            // 
            // LinkImageFileFormatsAccepted
            // 
            this.LinkImageFileFormatsAccepted.AutoSize = true;
            this.LinkImageFileFormatsAccepted.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.LinkImageFileFormatsAccepted.Location = new System.Drawing.Point(115, 12);
            this.LinkImageFileFormatsAccepted.Name = "LinkImageFileFormatsAccepted";
            this.LinkImageFileFormatsAccepted.Size = new System.Drawing.Size(52, 13);
            this.LinkImageFileFormatsAccepted.TabIndex = 1;
            this.LinkImageFileFormatsAccepted.TabStop = true;
            this.LinkImageFileFormatsAccepted.Text = "More Info";
            this.LinkImageFileFormatsAccepted.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LinkImageFileFormatsAccepted.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkImageFileFormatsAccepted_LinkClicked);
            // 
            // ButtonToolTip
            // 
            this.ButtonToolTip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonToolTip.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.ButtonToolTip.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.ButtonToolTip.Location = new System.Drawing.Point(12, 224);
            this.ButtonToolTip.Name = "ButtonToolTip";
            this.ButtonToolTip.Padding = new System.Windows.Forms.Padding(3);
            this.ButtonToolTip.Size = new System.Drawing.Size(560, 20);
            this.ButtonToolTip.TabIndex = 18;
            // 
            // ButtonCaption
            // 
            this.ButtonCaption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonCaption.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.ButtonCaption.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.ButtonCaption.Location = new System.Drawing.Point(12, 185);
            this.ButtonCaption.Name = "ButtonCaption";
            this.ButtonCaption.Padding = new System.Windows.Forms.Padding(3);
            this.ButtonCaption.Size = new System.Drawing.Size(560, 20);
            this.ButtonCaption.TabIndex = 16;
            // 
            // ButtonImageFile
            // 
            this.ButtonImageFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonImageFile.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.ButtonImageFile.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.ButtonImageFile.Location = new System.Drawing.Point(54, 28);
            this.ButtonImageFile.Name = "ButtonImageFile";
            this.ButtonImageFile.Padding = new System.Windows.Forms.Padding(3);
            this.ButtonImageFile.Size = new System.Drawing.Size(453, 20);
            this.ButtonImageFile.TabIndex = 2;
            this.ButtonImageFile.TextChanged += new System.EventHandler(this.ButtonImageFile_TextChanged);
            this.ButtonImageFile.Leave += new System.EventHandler(this.ButtonImageFile_Leave);
            // 
            // ButtonCommandPrefix
            // 
            this.ButtonCommandPrefix.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonCommandPrefix.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.ButtonCommandPrefix.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.ButtonCommandPrefix.Location = new System.Drawing.Point(12, 68);
            this.ButtonCommandPrefix.Name = "ButtonCommandPrefix";
            this.ButtonCommandPrefix.Padding = new System.Windows.Forms.Padding(3);
            this.ButtonCommandPrefix.Size = new System.Drawing.Size(531, 20);
            this.ButtonCommandPrefix.TabIndex = 6;
            // 
            // ButtonCommandSuffix
            // 
            this.ButtonCommandSuffix.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonCommandSuffix.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.ButtonCommandSuffix.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.ButtonCommandSuffix.Location = new System.Drawing.Point(12, 107);
            this.ButtonCommandSuffix.Name = "ButtonCommandSuffix";
            this.ButtonCommandSuffix.Padding = new System.Windows.Forms.Padding(3);
            this.ButtonCommandSuffix.Size = new System.Drawing.Size(531, 20);
            this.ButtonCommandSuffix.TabIndex = 9;
            // 
            // LabelCommandWorkingDirectory
            // 
            this.LabelCommandWorkingDirectory.AutoSize = true;
            this.LabelCommandWorkingDirectory.Location = new System.Drawing.Point(9, 130);
            this.LabelCommandWorkingDirectory.Name = "LabelCommandWorkingDirectory";
            this.LabelCommandWorkingDirectory.Size = new System.Drawing.Size(44, 13);
            this.LabelCommandWorkingDirectory.TabIndex = 11;
            this.LabelCommandWorkingDirectory.Text = "Start In:";
            // 
            // ButtonWorkingDir
            // 
            this.ButtonWorkingDir.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonWorkingDir.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.ButtonWorkingDir.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.ButtonWorkingDir.Location = new System.Drawing.Point(12, 146);
            this.ButtonWorkingDir.Name = "ButtonWorkingDir";
            this.ButtonWorkingDir.Padding = new System.Windows.Forms.Padding(3);
            this.ButtonWorkingDir.Size = new System.Drawing.Size(531, 20);
            this.ButtonWorkingDir.TabIndex = 14;
            // 
            // CommandWorkingDirectoryMacros
            // 
            this.CommandWorkingDirectoryMacros.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CommandWorkingDirectoryMacros.DisplayFocusCues = false;
            this.CommandWorkingDirectoryMacros.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CommandWorkingDirectoryMacros.Location = new System.Drawing.Point(549, 143);
            this.CommandWorkingDirectoryMacros.Name = "CommandWorkingDirectoryMacros";
            this.CommandWorkingDirectoryMacros.Size = new System.Drawing.Size(23, 23);
            this.CommandWorkingDirectoryMacros.TabIndex = 13;
            this.CommandWorkingDirectoryMacros.Text = ">";
            this.CommandWorkingDirectoryMacros.UseVisualStyleBackColor = true;
            this.CommandWorkingDirectoryMacros.Click += new System.EventHandler(this.CommandWorkingDirectoryMacros_Click);
            // 
            // WorkingDirectoryMacrosMenu
            // 
            this.WorkingDirectoryMacrosMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.WorkingDirMacroAppDir,
            this.WorkingDirMacroAppDrive,
            this.WorkingDirMacroAppDesktop,
            this.WorkingDirMacroAppMyDocs,
            this.WorkingDirMacroMyMusic,
            this.WorkingDirMacroMyPics,
            this.WorkingDirMacroProgramFiles,
            this.WorkingDirMacroProgramFilesX86,
            this.WorkingDirMacroSysRoot});
            this.WorkingDirectoryMacrosMenu.Name = "AppFileMacrosMenu";
            this.WorkingDirectoryMacrosMenu.ShowImageMargin = false;
            this.WorkingDirectoryMacrosMenu.Size = new System.Drawing.Size(152, 202);
            // 
            // WorkingDirMacroAppDir
            // 
            this.WorkingDirMacroAppDir.Name = "WorkingDirMacroAppDir";
            this.WorkingDirMacroAppDir.Size = new System.Drawing.Size(151, 22);
            this.WorkingDirMacroAppDir.Text = "<appdir>";
            // 
            // WorkingDirMacroAppDrive
            // 
            this.WorkingDirMacroAppDrive.Name = "WorkingDirMacroAppDrive";
            this.WorkingDirMacroAppDrive.Size = new System.Drawing.Size(151, 22);
            this.WorkingDirMacroAppDrive.Text = "<appdrive>";
            // 
            // WorkingDirMacroAppDesktop
            // 
            this.WorkingDirMacroAppDesktop.Name = "WorkingDirMacroAppDesktop";
            this.WorkingDirMacroAppDesktop.Size = new System.Drawing.Size(151, 22);
            this.WorkingDirMacroAppDesktop.Text = "<desktop>";
            // 
            // WorkingDirMacroAppMyDocs
            // 
            this.WorkingDirMacroAppMyDocs.Name = "WorkingDirMacroAppMyDocs";
            this.WorkingDirMacroAppMyDocs.Size = new System.Drawing.Size(151, 22);
            this.WorkingDirMacroAppMyDocs.Text = "<mydocuments>";
            // 
            // WorkingDirMacroMyMusic
            // 
            this.WorkingDirMacroMyMusic.Name = "WorkingDirMacroMyMusic";
            this.WorkingDirMacroMyMusic.Size = new System.Drawing.Size(151, 22);
            this.WorkingDirMacroMyMusic.Text = "<mymusic>";
            // 
            // WorkingDirMacroMyPics
            // 
            this.WorkingDirMacroMyPics.Name = "WorkingDirMacroMyPics";
            this.WorkingDirMacroMyPics.Size = new System.Drawing.Size(151, 22);
            this.WorkingDirMacroMyPics.Text = "<mypictures>";
            // 
            // WorkingDirMacroProgramFiles
            // 
            this.WorkingDirMacroProgramFiles.Name = "WorkingDirMacroProgramFiles";
            this.WorkingDirMacroProgramFiles.Size = new System.Drawing.Size(151, 22);
            this.WorkingDirMacroProgramFiles.Text = "<programfiles>";
            // 
            // WorkingDirMacroProgramFilesX86
            // 
            this.WorkingDirMacroProgramFilesX86.Name = "WorkingDirMacroProgramFilesX86";
            this.WorkingDirMacroProgramFilesX86.Size = new System.Drawing.Size(151, 22);
            this.WorkingDirMacroProgramFilesX86.Text = "<programfilesX86>";
            // 
            // LinkCommandWorkingDirectoryAdditionalInfo
            // 
            this.LinkCommandWorkingDirectoryAdditionalInfo.AutoSize = true;
            this.LinkCommandWorkingDirectoryAdditionalInfo.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.LinkCommandWorkingDirectoryAdditionalInfo.Location = new System.Drawing.Point(59, 130);
            this.LinkCommandWorkingDirectoryAdditionalInfo.Name = "LinkCommandWorkingDirectoryAdditionalInfo";
            this.LinkCommandWorkingDirectoryAdditionalInfo.Size = new System.Drawing.Size(52, 13);
            this.LinkCommandWorkingDirectoryAdditionalInfo.TabIndex = 12;
            this.LinkCommandWorkingDirectoryAdditionalInfo.TabStop = true;
            this.LinkCommandWorkingDirectoryAdditionalInfo.Text = "More Info";
            this.LinkCommandWorkingDirectoryAdditionalInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LinkCommandWorkingDirectoryAdditionalInfo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkCommandWorkingDirectoryAdditionalInfo_LinkClicked);
            // 
            // WorkingDirMacroSysRoot
            // 
            this.WorkingDirMacroSysRoot.Name = "WorkingDirMacroSysRoot";
            this.WorkingDirMacroSysRoot.Size = new System.Drawing.Size(151, 22);
            this.WorkingDirMacroSysRoot.Text = "<sysroot>";
            // 
            // CustomToolButtonAddEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ButtonAddEditCancel;
            this.ClientSize = new System.Drawing.Size(584, 326);
            this.Controls.Add(this.LinkImageFileFormatsAccepted);
            this.Controls.Add(this.LinkCommandWorkingDirectoryAdditionalInfo);
            this.Controls.Add(this.CommandWorkingDirectoryMacros);
            this.Controls.Add(this.LabelCommandWorkingDirectory);
            this.Controls.Add(this.ButtonWorkingDir);
            this.Controls.Add(this.flpButtonConfiguration);
            this.Controls.Add(this.CommandSuffixMacros);
            this.Controls.Add(this.CommandPrefixMacros);
            this.Controls.Add(this.ImageFileMacros);
            this.Controls.Add(this.LabelButtonToolTip);
            this.Controls.Add(this.ButtonToolTip);
            this.Controls.Add(this.ButtonAddEdit);
            this.Controls.Add(this.ButtonAddEditCancel);
            this.Controls.Add(this.LabelButtonText);
            this.Controls.Add(this.ButtonCaption);
            this.Controls.Add(this.ButtonImageFilePreview);
            this.Controls.Add(this.ButtonImageFile);
            this.Controls.Add(this.ButtonImageFileBrowse);
            this.Controls.Add(this.LabelImageFile);
            this.Controls.Add(this.LabelCommandPrefix);
            this.Controls.Add(this.ButtonCommandPrefix);
            this.Controls.Add(this.LabelCommandSuffix);
            this.Controls.Add(this.ButtonCommandSuffix);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1600, 365);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(600, 365);
            this.Name = "CustomToolButtonAddEdit";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Adding New Button";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CustomToolButtonAddEdit_FormClosing);
            this.Load += new System.EventHandler(this.CustomToolButtonAddEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ButtonImageFilePreview)).EndInit();
            this.ImageFileMacrosMenu.ResumeLayout(false);
            this.CommandPrefixMacrosMenu.ResumeLayout(false);
            this.CommandSuffixMacrosMenu.ResumeLayout(false);
            this.flpButtonConfiguration.ResumeLayout(false);
            this.flpButtonConfiguration.PerformLayout();
            this.ButtonImageFileBrowseMenu.ResumeLayout(false);
            this.WorkingDirectoryMacrosMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Holds the context menus and the tooltip created in InitializeComponent; Dispose releases
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label LabelButtonToolTip;
        private System.Windows.Forms.Label LabelButtonText;
        /// <summary>
        /// ProcessCmdKey checks focus on this button before it opens the browse menu from the
        /// keyboard.
        /// </summary>
        public ButtonCustomFocusCues ButtonImageFileBrowse;
        /// <summary>
        /// A 36x36 box that centers the preview image without scaling it; its image is disposed
        /// when the form closes.
        /// </summary>
        private System.Windows.Forms.PictureBox ButtonImageFilePreview;
        private System.Windows.Forms.Label LabelImageFile;
        private System.Windows.Forms.Label LabelCommandSuffix;
        private System.Windows.Forms.Label LabelCommandPrefix;
        /// <summary>
        /// Its Click handler decides the DialogResult, because the button itself sets none.
        /// </summary>
        public ButtonCustomFocusCues ButtonAddEdit;
        public ButtonCustomFocusCues ButtonAddEditCancel;
        public HRTextBox ButtonToolTip;
        public HRTextBox ButtonCaption;
        public System.Windows.Forms.CheckBox ButtonVisible;
        /// <summary>
        /// Holds the image reference: a path, possibly containing a folder macro, or 'path;index'
        /// for an icon inside a file. TextChanged and Leave drive the preview from this text.
        /// </summary>
        public HRTextBox ButtonImageFile;
        /// <summary>
        /// Holds the command suffix, or the application arguments in direct-launch mode, where
        /// ButtonAddEdit_Click checks it for '&lt;var&gt;'.
        /// </summary>
        public HRTextBox ButtonCommandSuffix;
        public HRTextBox ButtonCommandPrefix;
        private ButtonCustomFocusCues ImageFileMacros;
        private System.Windows.Forms.ContextMenuStrip ImageFileMacrosMenu;
        private System.Windows.Forms.ToolStripMenuItem ImageFileMacroDesktop;
        private System.Windows.Forms.ToolStripMenuItem ImageFileMacroMyDocs;
        private System.Windows.Forms.ToolStripMenuItem ImageFileMacroMyMusic;
        private System.Windows.Forms.ToolStripMenuItem ImageFileMacroMyPics;
        private System.Windows.Forms.ToolStripMenuItem ImageFileMacroAppDir;
        private System.Windows.Forms.ToolStripMenuItem ImageFileMacroAppDrive;
        private System.Windows.Forms.ToolStripMenuItem ImageFileMacroProgramFiles;
        private System.Windows.Forms.ToolStripMenuItem ImageFileMacroProgramFilesX86;
        public System.Windows.Forms.CheckBox ButtonConfirmRun;
        private ButtonCustomFocusCues CommandPrefixMacros;
        private ButtonCustomFocusCues CommandSuffixMacros;
        private System.Windows.Forms.ContextMenuStrip CommandPrefixMacrosMenu;
        private System.Windows.Forms.ToolStripMenuItem CommandPrefixAppDir;
        private System.Windows.Forms.ToolStripMenuItem CommandPrefixAppDrive;
        private System.Windows.Forms.ToolStripMenuItem CommandPrefixDesktop;
        private System.Windows.Forms.ToolStripMenuItem CommandPrefixMyDocs;
        private System.Windows.Forms.ToolStripMenuItem CommandPrefixMyMusic;
        private System.Windows.Forms.ToolStripMenuItem CommandPrefixMyPics;
        private System.Windows.Forms.ToolStripMenuItem CommandPrefixProgramFiles;
        private System.Windows.Forms.ToolStripMenuItem CommandPrefixProgramFilesX86;
        private System.Windows.Forms.ContextMenuStrip CommandSuffixMacrosMenu;
        private System.Windows.Forms.ToolStripMenuItem CommandSuffixAppDir;
        private System.Windows.Forms.ToolStripMenuItem CommandSuffixAppDrive;
        private System.Windows.Forms.ToolStripMenuItem CommandSuffixDesktop;
        private System.Windows.Forms.ToolStripMenuItem CommandSuffixMyDocs;
        private System.Windows.Forms.ToolStripMenuItem CommandSuffixMyMusic;
        private System.Windows.Forms.ToolStripMenuItem CommandSuffixMyPics;
        private System.Windows.Forms.ToolStripMenuItem CommandSuffixProgramFiles;
        private System.Windows.Forms.ToolStripMenuItem CommandSuffixProgramFilesX86;
        /// <summary>
        /// ButtonAddEdit_Click offers to flip this box when it disagrees with whether '&lt;var&gt;'
        /// appears in the direct-launch arguments.
        /// </summary>
        public System.Windows.Forms.CheckBox ButtonIgnoreVariable;
        /// <summary>
        /// Kept mutually exclusive with ButtonSkipCommandWindow by the two CheckedChanged handlers.
        /// </summary>
        public System.Windows.Forms.CheckBox ButtonKeepCommandWindowOpen;
        private System.Windows.Forms.ToolStripMenuItem CommandPrefixVar;
        private System.Windows.Forms.ToolStripMenuItem CommandSuffixVar;
        public System.Windows.Forms.CheckBox ButtonIgnoreVariableWhitespace;
        private System.Windows.Forms.ToolStripMenuItem ImageFileMacroSystemRoot;
        /// <summary>
        /// Opened by a right-click, Down or Shift+Enter on the browse button. It holds the image
        /// picker, the icon picker and the quick system-file list.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip ButtonImageFileBrowseMenu;
        private System.Windows.Forms.ToolStripMenuItem sysrtootsystem32dsuiextdllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sysrootsystem32dmdskresdllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sysrootsystem32ieframedllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sysrootsystem32compstuidllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sysrootsystem32wpdshextdllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sysrootsystem32wmplocdllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sysrootsystem32setupapidllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sysrootsystem32sensorscpldllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sysrootsystem32pniduidllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sysrootsystem32networkexplorerdllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sysrootsystem32netshelldllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sysrootsystem32netcenterdllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sysrootsystem32mmresdllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sysrootsystem32mmcndmgrdllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sysrootsystem32moriconsdllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem system32ddoresdllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem system32accessibilitycpldllToolStripMenuItem;
        /// <summary>
        /// An owner-drawn tooltip. Load sets its BackColor from the theme, and the Popup and Draw
        /// handlers size and paint it.
        /// </summary>
        private System.Windows.Forms.ToolTip ToolTipCustomToolButtonAddEdit;
        /// <summary>
        /// Load renames the entries of its drop-down, tags each with a resolved path and shortens
        /// its caption.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem CommonListEXEDLLCPL;
        private System.Windows.Forms.ToolStripMenuItem system32imageresdllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem system32shell32dllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem system32pifmgrdllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem explorerexeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem system32accessibilitycpldllToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem system32ddoresdllToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem system32moriconsdllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem system32mmresdllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem system32mmcndmgrdllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem system32netcenterdllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem system32netshelldllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem system32networkexplorerdllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem system32pniduidllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem system32sensorscpldllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem system32setupapidllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem system32wmplocdllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem system32wpdshextdllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem system32compstuidllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem system32ieframedllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem system32dmdskresdllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem system32dsuiextdllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem system32mstscaxdllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem system32wiashextdllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem system32comresdllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem system32mstscexeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem system32actioncentercpldllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem system32acluidllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem system32autoplaydllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem system32comctl32dllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem system32xwizardsdllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem system32urldllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem system32ncpacplToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ChooseFromImageFile;
        private System.Windows.Forms.ToolStripMenuItem ChooseFromEXEDLLCPL;
        private System.Windows.Forms.ToolStripSeparator ButtonImageFileBrowseMenuSeparator;
        /// <summary>
        /// The direct-launch switch. It also relabels the prefix and suffix fields and turns on the
        /// '&lt;var&gt;' check when Add is clicked.
        /// </summary>
        public System.Windows.Forms.CheckBox ButtonSkipCommandWindow;
        public System.Windows.Forms.FlowLayoutPanel flpButtonConfiguration;
        private System.Windows.Forms.Label lblDisplay;
        private System.Windows.Forms.Label lblCommandWindow;
        private System.Windows.Forms.Label lblIgnore;
        private System.Windows.Forms.Panel PanelSep2;
        private System.Windows.Forms.Panel PnlSep1;
        private System.Windows.Forms.Label LabelCommandWorkingDirectory;
        /// <summary>
        /// The start-in folder. Its macro menu inserts folder placeholders at the caret.
        /// </summary>
        public HRTextBox ButtonWorkingDir;
        private ButtonCustomFocusCues CommandWorkingDirectoryMacros;
        private System.Windows.Forms.ContextMenuStrip WorkingDirectoryMacrosMenu;
        private System.Windows.Forms.ToolStripMenuItem WorkingDirMacroAppDir;
        private System.Windows.Forms.ToolStripMenuItem WorkingDirMacroAppDrive;
        private System.Windows.Forms.ToolStripMenuItem WorkingDirMacroAppDesktop;
        private System.Windows.Forms.ToolStripMenuItem WorkingDirMacroAppMyDocs;
        private System.Windows.Forms.ToolStripMenuItem WorkingDirMacroMyMusic;
        private System.Windows.Forms.ToolStripMenuItem WorkingDirMacroMyPics;
        private System.Windows.Forms.ToolStripMenuItem WorkingDirMacroProgramFiles;
        private System.Windows.Forms.ToolStripMenuItem WorkingDirMacroProgramFilesX86;
        private System.Windows.Forms.LinkLabel LinkCommandWorkingDirectoryAdditionalInfo;
        private System.Windows.Forms.LinkLabel LinkImageFileFormatsAccepted;
        private System.Windows.Forms.ToolStripMenuItem CommandPrefixLoginUser;
        private System.Windows.Forms.ToolStripMenuItem CommandPrefixLoginPass;
        private System.Windows.Forms.ToolStripMenuItem CommandSuffixLoginUser;
        private System.Windows.Forms.ToolStripMenuItem CommandSuffixLoginPass;
        private System.Windows.Forms.ToolStripMenuItem CommandPrefixSysRoot;
        private System.Windows.Forms.ToolStripMenuItem CommandSuffixSysRoot;
        private System.Windows.Forms.ToolStripMenuItem WorkingDirMacroSysRoot;
        /// <summary>
        /// The debounce timer for the image box. Load replaces this initial instance with one that
        /// has the Tick handler and a 1000 ms interval.
        /// </summary>
        private System.Windows.Forms.Timer ImageFileTyping = new System.Windows.Forms.Timer();
    }
}
