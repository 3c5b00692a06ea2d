/*
 * Edits one layout-link entry in a modal form. The entry is made of an image, given as a path or
 * as an icon file plus index written "file;index", a layout file path, a caption, a tooltip and a
 * visible flag, all exposed as public controls. The Load handler wires the two macro menus and the
 * quick system-icon list, builds the one-second typing timer and themes the tooltip. Edits to the
 * image box restart that timer, and its tick, the Leave handler and the browse and icon-pick
 * handlers all call Functions.UpdateImageFilePath with the same timer, box, preview and window
 * handle. The isLoading flag switches TextChanged from debounced to immediate updates, and
 * FormClosing stops the timer and disposes the preview bitmap.
 */
using Extensions;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CRAP
{
    /// <summary>
    /// ButtonAddEdit returns DialogResult.OK and ButtonAddEditCancel returns Cancel; the latter is
    /// also the form's CancelButton, so Esc cancels too.
    /// </summary>
    public class CustomToolLayoutLinkAddEdit : Form
    {
        /// <summary>
        /// InitializeComponent builds every control and wires the designer events; setup that
        /// depends on Functions and the current renderer waits for Load.
        /// </summary>
        public CustomToolLayoutLinkAddEdit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Debounce timer for the image box. Load replaces this instance with a new one whose Tick
        /// is wired and whose Interval is 1000 ms, so the handlers rely on it only after Load.
        /// </summary>
        private Timer ImageFileTyping = new Timer();

        /// <summary>
        /// While true, TextChanged on the image box applies the text at once instead of restarting
        /// the timer. Load sets it for its whole setup and clears it at the end; being public, it
        /// can also be set from outside the form.
        /// </summary>
        public bool isLoading = false;

        /// <summary>
        /// Intercepts Down and Shift+Enter before the focused control sees them. When the image
        /// browse button has focus, either key opens the browse menu just below the button (Y =
        /// Height + 1) with its first item selected, and returns true so the key is consumed. In
        /// every other case the key goes on to the base handler, so these keys behave normally
        /// elsewhere.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Down:
                    if (this.ButtonImageFileBrowse.Focused)
                    {
                        this.ButtonImageFileBrowseMenu.Show(this.ButtonImageFileBrowse, new Point(0, this.ButtonImageFileBrowse.Height + 1)); this.ButtonImageFileBrowseMenu.Items[0].Select(); return true;
                    }

                    break;
                case Keys.Shift | Keys.Enter:
                    if (this.ButtonImageFileBrowse.Focused)
                    {
                        this.ButtonImageFileBrowseMenu.Show(this.ButtonImageFileBrowse, new Point(0, this.ButtonImageFileBrowse.Height + 1)); this.ButtonImageFileBrowseMenu.Items[0].Select(); return true;
                    }

                    break;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Setup runs in this order: directory info, the two macro menus, the timer, a first
        /// UpdateImageFilePath call, the quick-icon list, tooltip theming, then isLoading is
        /// cleared and focus goes to the image box.
        /// </summary>
        private void CustomToolStripLayoutLinkAddEdit_Load(object sender, EventArgs e)
        {
            Functions.RetrieveDirectoryInfo();
            this.isLoading = true;
            // Each macro item gets a tooltip showing its live expansion, "Live Ex. " followed by
            // what GetFilePathFromVariable returns for it. Clicking an item inserts the macro at
            // the caret, replacing any selection, then moves the caret to the end and refocuses
            // the box. In C# 5 and later the foreach variable is fresh on each pass, so each
            // closure refers to its own item.
            foreach (ToolStripMenuItem ImageFileMacro in this.ImageFileMacrosMenu.Items)
            {
                ImageFileMacro.ToolTipText = "Live Ex. " + Functions.GetFilePathFromVariable(ImageFileMacro.Text, false);
                ImageFileMacro.Click += delegate (object ts, EventArgs te)
                {
                    this.ButtonImageFile.SelectedText = ImageFileMacro.Text;
                    this.ButtonImageFile.SelectionStart = this.ButtonImageFile.Text.Length;
                    this.ButtonImageFile.Focus();
                };
            }

            // Same scheme for the layout path: the clicked macro replaces the selection in
            // ButtonLinkToLayout.
            foreach (ToolStripMenuItem CommandLinkToMacro in this.CommandLinkToMacrosMenu.Items)
            {
                CommandLinkToMacro.ToolTipText = "Live Ex. " + Functions.GetFilePathFromVariable(CommandLinkToMacro.Text, false);
                CommandLinkToMacro.Click += delegate (object ts, EventArgs te)
                {
                    this.ButtonLinkToLayout.SelectedText = CommandLinkToMacro.Text;
                    this.ButtonLinkToLayout.SelectionStart = this.ButtonLinkToLayout.Text.Length;
                    this.ButtonLinkToLayout.Focus();
                };
            }

            // The timer is created and wired before the first UpdateImageFilePath call, since that
            // call receives it.
            this.ImageFileTyping = new Timer();
            this.ImageFileTyping.Tick += this.ImageFileTyping_Tick;
            this.ImageFileTyping.Interval = 1000;
            // First pass over whatever text the image box already holds when the form loads.
            Functions.UpdateImageFilePath(this.ImageFileTyping, this.ButtonImageFile, this.ButtonImageFilePreview, this.Handle);
            // Counter for the unique names given to the quick-icon items below.
            int i = 0;
            ((ToolStripDropDownMenu)this.CommonListEXEDLLCPL.DropDown).ShowCheckMargin = false;
            ((ToolStripDropDownMenu)this.CommonListEXEDLLCPL.DropDown).ShowImageMargin = false;

            // Turns the designer's quick-icon items into pickers. Tag and tooltip are computed
            // from the full text before Text is trimmed. For example, "system32\shell32.dll" is
            // stored as the expansion of "<sysroot>system32\shell32.dll", and the menu then shows
            // just "shell32.dll". "explorer.exe" has no such prefix and stays as is. Names come
            // out as IconFileItem_0, IconFileItem_1 and so on, in menu order.
            foreach (ToolStripMenuItem IconFile in this.CommonListEXEDLLCPL.DropDownItems)
            {
                IconFile.Name = string.Format("IconFileItem_{0}", i++);
                IconFile.Tag = Functions.GetFilePathFromVariable("<sysroot>" + IconFile.Text, false);
                IconFile.ToolTipText = Functions.GetFilePathFromVariable("<sysroot>" + IconFile.Text, false);
                IconFile.Text = IconFile.Text.Replace("system32\\", string.Empty, StringComparison.OrdinalIgnoreCase);
                IconFile.Click += delegate (object ts, EventArgs te)
                {
                    // Existence is checked on each click rather than at load, so a missing system
                    // file shows an error naming it only when it is picked.
                    if (System.IO.File.Exists(IconFile.Tag.ToString()))
                    {
                        using (ExternalIconDialog ExternalIcon = new ExternalIconDialog())
                        {
                            // The icon dialog opens on the chosen file at index "0", styled after
                            // the current renderer's name.
                            ExternalIcon.TextIconFilePath.Text = IconFile.Tag.ToString();
                            ExternalIcon.DefaultIndex = "0";
                            string CurrentTheme = ToolStripManager.Renderer.ToString().ToLower();
                            Functions.SetFormStyle(ExternalIcon, CurrentTheme, BackColor);
                            _ = ExternalIcon.ShowDialog();
                            if (ExternalIcon.DialogResult == DialogResult.OK)
                            {
                                // On OK the box is rewritten as variable-path, ";" and the chosen
                                // index; for example, icon 12 of shell32.dll gives whatever
                                // GetVariableFromFilePath returns for its path followed by ";12".
                                // The text is then applied at once rather than waiting for the
                                // timer, and focus moves on to the layout box.
                                this.ButtonImageFile.Text = Functions.GetVariableFromFilePath(ExternalIcon.TextIconFilePath.Text) + ";" + ExternalIcon.SelectedIndex;
                                Functions.UpdateImageFilePath(this.ImageFileTyping, this.ButtonImageFile, this.ButtonImageFilePreview, this.Handle);
                                this.ButtonLinkToLayout.Focus();
                            }
                        }
                    }
                    else
                    {
                        _ = MessageBox.Show(string.Format("The file \"{0}\" does not exist.", System.IO.Path.GetFileName(IconFile.Tag.ToString())), "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                };
            }

            // Renderer names containing "darkstyle" or "legacyblack" get the drop-down background
            // passed through ChangeColor with 0.75; other themes use it unchanged. Both branches
            // require ToolStripManager.Renderer to be a ToolStripProfessionalRenderer; any other
            // renderer type throws InvalidCastException on the cast.
            string selectedthemename = ToolStripManager.Renderer.ToString().ToLower();
            if (selectedthemename.Contains("darkstyle") || selectedthemename.Contains("legacyblack"))
                this.ToolTipCustomLayoutLink.BackColor = Functions.ChangeColor(((ToolStripProfessionalRenderer)ToolStripManager.Renderer).ColorTable.ToolStripDropDownBackground, 0.75d);
            else
                this.ToolTipCustomLayoutLink.BackColor = ((ToolStripProfessionalRenderer)ToolStripManager.Renderer).ColorTable.ToolStripDropDownBackground;

            // The format help is attached here with Environment.NewLine breaks. The
            // "filepath;imgnum" form it names is the one the browse handlers split on ";".
            this.ToolTipCustomLayoutLink.SetToolTip(this.LinkImageFileFormatsAccepted, "Image files may be one of the following formats:" + Environment.NewLine + Environment.NewLine + "Images: bmp; gif; jpg; png" + Environment.NewLine + "Additional: exe; dll; cpl" + Environment.NewLine + Environment.NewLine + "Additional Type Usage Format: filepath;imgnum");

            // Cleared before focus moves, so edits from now on go through the debounce timer.
            this.isLoading = false;
            this.ActiveControl = this.ButtonImageFile;
        }

        #region Image File Buttons

        /// <summary>
        /// Chooses a dialog by the shape of the image text, split on ";" with empty parts kept. Any
        /// count other than two opens the image-file dialog: "" and "C:\a.png" both give one part,
        /// and "a;b;c" gives three. With two parts, such as
        /// "&lt;sysroot&gt;system32\shell32.dll;4", the first part is expanded; if the lowercased
        /// path ends with one of ExternalIconHelper.ExternalIconSource, the icon dialog opens at
        /// index "4".
        /// </summary>
        private void ButtonImageFileBrowse_Click(object sender, EventArgs e)
        {
            string[] ControlText = this.ButtonImageFile.Text.Split(new[] { ";" }, StringSplitOptions.None);
            // The non-short-circuit | evaluates both comparisons; together they mean "not exactly
            // two parts".
            if (ControlText.Length < 2 | ControlText.Length > 2)
            {
                // An empty result is taken as a cancelled dialog and leaves the box unchanged.
                string imageFilePath = Functions.OpenButtonImageDialog(this.ButtonImageFile, this.BackColor);
                if (imageFilePath.Length > 0)
                {
                    this.ButtonImageFile.Text = Functions.CheckImageSize(imageFilePath);
                    Functions.UpdateImageFilePath(this.ImageFileTyping, this.ButtonImageFile, this.ButtonImageFilePreview, this.Handle);
                    this.ButtonLinkToLayout.Focus();
                }
            }
            else if (ControlText.Length == 2)
            {
                string TargetIconFile = Functions.GetFilePathFromVariable(ControlText[0], false);
                if (ExternalIconHelper.ExternalIconSource.Any(s => TargetIconFile.ToLower().EndsWith(s)))
                {
                    // A two-part entry whose icon file does not exist does nothing here: no
                    // message and no fallback dialog.
                    if (System.IO.File.Exists(TargetIconFile))
                    {
                        using (ExternalIconDialog ExternalIcon = new ExternalIconDialog())
                        {
                            ExternalIcon.TextIconFilePath.Text = TargetIconFile;
                            ExternalIcon.DefaultIndex = ControlText[1];
                            string CurrentTheme = ToolStripManager.Renderer.ToString().ToLower();
                            Functions.SetFormStyle(ExternalIcon, CurrentTheme, BackColor);
                            _ = ExternalIcon.ShowDialog();
                            if (ExternalIcon.DialogResult == DialogResult.OK)
                            {
                                this.ButtonImageFile.Text = Functions.GetVariableFromFilePath(ExternalIcon.TextIconFilePath.Text) + ";" + ExternalIcon.SelectedIndex;
                                Functions.UpdateImageFilePath(this.ImageFileTyping, this.ButtonImageFile, this.ButtonImageFilePreview, this.Handle);
                                this.ButtonLinkToLayout.Focus();
                            }
                        }
                    }
                }
                else
                {
                    // Two parts but an extension not in the icon list, such as "pic.png;3", falls
                    // back to the plain image dialog.
                    string imageFilePath = Functions.OpenButtonImageDialog(this.ButtonImageFile, this.BackColor);
                    if (imageFilePath.Length > 0)
                    {
                        this.ButtonImageFile.Text = Functions.CheckImageSize(imageFilePath);
                        Functions.UpdateImageFilePath(this.ImageFileTyping, this.ButtonImageFile, this.ButtonImageFilePreview, this.Handle);
                        this.ButtonLinkToLayout.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Lets the user pick a layout .xml, starting in Functions.LayoutsPath, and re-checks that
        /// the file exists after OK. A path containing Functions.ApplicationPath goes through
        /// ReplaceString to swap that part for "&lt;appdir&gt;"; other paths are stored as chosen.
        /// The Contains test is case-sensitive, while the replacement ignores case.
        /// </summary>
        private void ButtonLayoutFileBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog openLayoutFileDialog = new OpenFileDialog())
            {
                openLayoutFileDialog.Filter = "CRAP Files (*.xml)|*.xml";
                openLayoutFileDialog.Title = "Browsing for a Layout";
                openLayoutFileDialog.InitialDirectory = Functions.LayoutsPath;
                if (openLayoutFileDialog.ShowDialog() == DialogResult.OK)
                {
                    if (System.IO.File.Exists(openLayoutFileDialog.FileName))
                    {
                        this.ButtonLinkToLayout.Focus();
                        if (openLayoutFileDialog.FileName.Contains(Functions.ApplicationPath))
                        {
                            this.ButtonLinkToLayout.Text = Functions.ReplaceString(openLayoutFileDialog.FileName, Functions.ApplicationPath, "<appdir>", StringComparison.OrdinalIgnoreCase);
                        }
                        else
                        {
                            this.ButtonLinkToLayout.Text = openLayoutFileDialog.FileName;
                        }

                        this.ButtonLinkToLayout.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Leaving the box applies the text right away and stops the timer, so a pending tick does
        /// not repeat the same update.
        /// </summary>
        private void ButtonImageFile_Leave(object sender, EventArgs e)
        {
            Functions.UpdateImageFilePath(this.ImageFileTyping, this.ButtonImageFile, this.ButtonImageFilePreview, this.Handle);
            this.ImageFileTyping.Stop();
        }

        /// <summary>
        /// Stop followed by Start restarts the 1000 ms countdown on every change. Typing five
        /// characters 200 ms apart therefore yields one tick about a second after the last one, not
        /// five.
        /// </summary>
        private void ButtonImageFile_TextChanged(object sender, EventArgs e)
        {
            if (this.isLoading)
                Functions.UpdateImageFilePath(this.ImageFileTyping, this.ButtonImageFile, this.ButtonImageFilePreview, this.Handle);
            else
            {
                this.ImageFileTyping.Stop();
                this.ImageFileTyping.Start();
            }
        }

        /// <summary>
        /// The old bitmap is disposed first to release its resources before the update; the tick
        /// then stops the timer, so it fires once per pause in typing.
        /// </summary>
        private void ImageFileTyping_Tick(object sender, EventArgs e)
        {
            if (this.ButtonImageFilePreview.Image != null)
                this.ButtonImageFilePreview.Image.Dispose();

            Functions.UpdateImageFilePath(this.ImageFileTyping, this.ButtonImageFile, this.ButtonImageFilePreview, this.Handle);
            this.ImageFileTyping.Stop();
        }

        /// <summary>
        /// A right-click opens the same browse menu that Down and Shift+Enter open from the
        /// keyboard.
        /// </summary>
        private void ButtonImageFileBrowse_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                this.ButtonImageFileBrowseMenu.Show(this.ButtonImageFileBrowse, new Point(0, this.ButtonImageFileBrowse.Height + 1)); this.ButtonImageFileBrowseMenu.Items[0].Select();
            }
        }

        /// <summary>
        /// Opens the macro list to the right of the button (X = Width + 1) with the first item
        /// selected, so arrow keys work at once.
        /// </summary>
        private void ImageFileMacros_Click(object sender, EventArgs e)
        {
            this.ImageFileMacrosMenu.Show(this.ImageFileMacros, new Point(this.ImageFileMacros.Width + 1, 0)); this.ImageFileMacrosMenu.Items[0].Select();
        }

        #endregion

        /// <summary>
        /// Same placement for the layout box's macro list.
        /// </summary>
        private void CommandLinkToMacro_Click(object sender, EventArgs e)
        {
            this.CommandLinkToMacrosMenu.Show(this.CommandLinkToMacros, new Point(this.CommandLinkToMacros.Width + 1, 0)); this.CommandLinkToMacrosMenu.Items[0].Select();
        }

        /// <summary>
        /// Stops the timer so no tick runs against a closing form, and disposes the preview bitmap,
        /// since a PictureBox does not dispose the Image assigned to it.
        /// </summary>
        private void CustomToolLayoutLinkAddEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.ImageFileTyping.Enabled == true)
                this.ImageFileTyping.Stop();

            if (this.ButtonImageFilePreview.Image != null)
                this.ButtonImageFilePreview.Image.Dispose();
        }

        /// <summary>
        /// Offers to shrink the current image. The expanded path must exist, and IsLargeImage with
        /// 32 decides whether SaveImage is asked for a smaller copy; a path that does not exist
        /// does nothing.
        /// </summary>
        private void ButtonImageFilePreview_DoubleClick(object sender, EventArgs e)
        {
            string ControlImagePath = Functions.GetFilePathFromVariable(this.ButtonImageFile.Text, false);
            if (System.IO.File.Exists(ControlImagePath))
            {
                if (Functions.IsLargeImage(ControlImagePath, 32))
                {
                    string saveImageTo = Functions.SaveImage(ControlImagePath, 32); // Save an image that is 32x32 pixels, or less.
                    if (System.IO.File.Exists(saveImageTo))
                    {
                        // The Yes/No prompt defaults to No (Button2). On Yes the text becomes the
                        // variable form of the saved path, and TextChanged then applies it through
                        // the timer.
                        var ImageSaved = MessageBox.Show("Saved a small copy of the image successfully!" + Environment.NewLine + Environment.NewLine + "Switch the current image file to the new smaller image file?", "Notice: Switch to the new image file?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                        if (ImageSaved == DialogResult.Yes)
                        {
                            this.ButtonImageFile.Text = Functions.GetVariableFromFilePath(saveImageTo);
                        }
                    }
                }
                else
                {
                    MessageBox.Show("No need to save this image." + Environment.NewLine + Environment.NewLine + "It is already equal or less of the recommended 32x32 size.", "Info: No Save Needed!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// CheckFileExists makes the dialog reject names of files that do not exist. The return
        /// value of CheckImageSize becomes the box text and is applied at once.
        /// </summary>
        private void ChooseFromImageFile_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog OpenFile = new OpenFileDialog())
            {
                OpenFile.CheckFileExists = true;
                OpenFile.Filter = "Images (*.bmp;*.gif;*.jpg;*.png)|*.bmp;*.gif;*.jpg;*.png";
                OpenFile.Title = "Choose from an Image";
                if (OpenFile.ShowDialog() == DialogResult.OK)
                {
                    this.ButtonImageFile.Text = Functions.CheckImageSize(OpenFile.FileName);
                    Functions.UpdateImageFilePath(this.ImageFileTyping, this.ButtonImageFile, this.ButtonImageFilePreview, this.Handle);
                    this.ButtonLinkToLayout.Focus();
                }
            }
        }

        /// <summary>
        /// Opens the icon dialog on the current icon file only when the text is exactly
        /// "path;index", the path has a listed icon extension, and the file exists. In each other
        /// case it opens &lt;sysroot&gt;system32\shell32.dll at index "0": "", "a.png" and a
        /// missing "gone.dll;2" all start there, while an existing listed "x.dll;7" starts at index
        /// "7".
        /// </summary>
        private void ChooseFromEXEDLLCPL_Click(object sender, EventArgs e)
        {
            string[] ControlText = this.ButtonImageFile.Text.Split(new[] { ";" }, StringSplitOptions.None);
            using (ExternalIconDialog ExternalIcon = new ExternalIconDialog())
            {
                if (ControlText.Length == 2)
                {
                    string TargetIconFile = Functions.GetFilePathFromVariable(ControlText[0], false);
                    // Check if the file supports multiple icons, or just one.
                    if (ExternalIconHelper.ExternalIconSource.Any(s => TargetIconFile.ToLower().EndsWith(s)))
                    {
                        if (System.IO.File.Exists(TargetIconFile))
                        {
                            ExternalIcon.TextIconFilePath.Text = TargetIconFile;
                            ExternalIcon.DefaultIndex = ControlText[1];
                        }
                        else
                        {
                            ExternalIcon.TextIconFilePath.Text = Functions.GetFilePathFromVariable(@"<sysroot>system32\shell32.dll", false);
                            ExternalIcon.DefaultIndex = "0";
                        }
                    }
                    else
                    {
                        ExternalIcon.TextIconFilePath.Text = Functions.GetFilePathFromVariable(@"<sysroot>system32\shell32.dll", false);
                        ExternalIcon.DefaultIndex = "0";
                    }
                }
                else
                {
                    ExternalIcon.TextIconFilePath.Text = Functions.GetFilePathFromVariable(@"<sysroot>system32\shell32.dll", false);
                    ExternalIcon.DefaultIndex = "0";
                }

                // Styling happens after the file and index are set and before the modal
                // ShowDialog. On OK the text is rewritten as "variable-path;index" and applied at
                // once.
                string selectedthemename = ToolStripManager.Renderer.ToString().ToLower();
                Functions.SetFormStyle(ExternalIcon, selectedthemename, BackColor);
                _ = ExternalIcon.ShowDialog();
                if (ExternalIcon.DialogResult == DialogResult.OK)
                {
                    this.ButtonImageFile.Text = Functions.GetVariableFromFilePath(ExternalIcon.TextIconFilePath.Text) + ";" + ExternalIcon.SelectedIndex;
                    Functions.UpdateImageFilePath(this.ImageFileTyping, this.ButtonImageFile, this.ButtonImageFilePreview, this.Handle);
                    this.ButtonLinkToLayout.Focus();
                }
            }
        }

        /// <summary>
        /// Format help on click, alongside the hover tooltip set in Load.
        /// </summary>
        private void LinkImageFileFormatsAccepted_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Functions.ShowAcceptableFormats();
        }

        /// <summary>
        /// Paints the tooltip when OwnerDraw is on: a fill in the themed back color, a one-pixel
        /// frame in MenuBorder, then the text in black or light gray as chosen by ContrastColor
        /// against the back color. NoWrap keeps the text on one line, and EllipsisPath shortens
        /// long paths in the middle with an ellipsis.
        /// </summary>
        private void ToolTipCustomLayoutLink_Draw(object sender, DrawToolTipEventArgs e)
        {
            using (StringFormat tooltipStringFormat = new StringFormat())
            {
                tooltipStringFormat.Alignment = StringAlignment.Near;
                tooltipStringFormat.LineAlignment = StringAlignment.Center;
                tooltipStringFormat.FormatFlags = StringFormatFlags.NoWrap;
                tooltipStringFormat.Trimming = StringTrimming.EllipsisPath;
                using (SolidBrush fillBrush = new SolidBrush(this.ToolTipCustomLayoutLink.BackColor))
                {
                    e.Graphics.Clear(fillBrush.Color);
                    e.Graphics.FillRectangle(fillBrush, new Rectangle(0, 0, e.Bounds.Width, e.Bounds.Height));
                }

                using (Pen outlinePen = new Pen(((ToolStripProfessionalRenderer)ToolStripManager.Renderer).ColorTable.MenuBorder, 1.0f))
                {
                    // Width - 1 and Height - 1 keep the right and bottom edges inside the bounds,
                    // since a rectangle drawn with a 1-pixel pen covers one pixel beyond its size.
                    e.Graphics.DrawRectangle(outlinePen, new Rectangle(0, 0, e.Bounds.Width - 1, e.Bounds.Height - 1));
                }

                using (SolidBrush fontBrush = new SolidBrush(Functions.ContrastColor(this.ToolTipCustomLayoutLink.BackColor, System.Drawing.Color.Black, System.Drawing.Color.LightGray)))
                {
                    e.Graphics.DrawString(e.ToolTipText, this.Font, fontBrush, e.Bounds, tooltipStringFormat);
                }
            }
        }

        /// <summary>
        /// Balloon tips go back to system drawing. Other tips turn OwnerDraw on and take a size
        /// measured in the form's font, the same font Draw uses, so the drawn text fits the box.
        /// </summary>
        private void ToolTipCustomLayoutLink_Popup(object sender, PopupEventArgs e)
        {
            if (e.IsBalloon)
            {
                this.ToolTipCustomLayoutLink.OwnerDraw = false;
            }
            else
            {
                this.ToolTipCustomLayoutLink.OwnerDraw = true;
                // The sender is the ToolTip itself, so the tip is measured for the control it
                // belongs to.
                if (e.AssociatedControl != null)
                {
                    e.ToolTipSize = TextRenderer.MeasureText(this.ToolTipCustomLayoutLink.GetToolTip(e.AssociatedControl), this.Font);
                }
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        private Label LabelButtonToolTip;
        private Label LabelButtonText;
        public ButtonCustomFocusCues ButtonImageFileBrowse;
        /// <summary>
        /// Preview for the image box; its Image is disposed by each timer tick and on closing.
        /// </summary>
        private PictureBox ButtonImageFilePreview;
        private Label LabelImageFile;
        private Label LabelCommandPrefix;
        public ButtonCustomFocusCues ButtonAddEdit;
        public ButtonCustomFocusCues ButtonAddEditCancel;
        public HRTextBox ButtonToolTip;
        public HRTextBox ButtonCaption;
        public CheckBox ButtonVisible;
        /// <summary>
        /// Holds either an image path or "iconfile;index"; the browse handlers split it on ";" and
        /// treat exactly two parts as the icon form.
        /// </summary>
        public HRTextBox ButtonImageFile;
        /// <summary>
        /// Layout path, possibly starting with a macro such as "&lt;appdir&gt;", inserted by the
        /// macro menu or by the layout browse.
        /// </summary>
        public HRTextBox ButtonLinkToLayout;
        private ButtonCustomFocusCues ImageFileMacros;
        private ContextMenuStrip ImageFileMacrosMenu;
        private ToolStripMenuItem ImageFileMacroDesktop;
        private ToolStripMenuItem ImageFileMacroMyDocs;
        private ToolStripMenuItem ImageFileMacroMyMusic;
        private ToolStripMenuItem ImageFileMacroMyPics;
        private ToolStripMenuItem ImageFileMacroAppDir;
        private ToolStripMenuItem ImageFileMacroAppDrive;
        private ToolStripMenuItem ImageFileMacroProgramFiles;
        private ToolStripMenuItem ImageFileMacroProgramFilesX86;
        private ButtonCustomFocusCues CommandLinkToMacros;
        private ContextMenuStrip CommandLinkToMacrosMenu;
        private ToolStripMenuItem CommandPrefixAppDir;
        private ToolStripMenuItem CommandPrefixAppDrive;
        private ToolStripMenuItem CommandPrefixDesktop;
        private ToolStripMenuItem CommandPrefixMyDocs;
        private ToolStripMenuItem CommandPrefixMyMusic;
        private ToolStripMenuItem CommandPrefixMyPics;
        private ToolStripMenuItem CommandPrefixProgramFiles;
        private ToolStripMenuItem CommandPrefixProgramFilesX86;
        public ButtonCustomFocusCues ButtonLayoutFileBrowse;
        private ToolStripMenuItem ImageFileMacroSystemRoot;
        /// <summary>
        /// Owner-drawn except for balloon tips; Load sets its back color from the renderer's
        /// drop-down background.
        /// </summary>
        private ToolTip ToolTipCustomLayoutLink;
        /// <summary>
        /// Opened by Down, Shift+Enter or a right-click on ButtonImageFileBrowse, with Items[0],
        /// the image-file choice, selected.
        /// </summary>
        private ContextMenuStrip ButtonImageFileBrowseMenu;
        private ToolStripMenuItem ChooseFromImageFile;
        private ToolStripMenuItem ChooseFromEXEDLLCPL;
        private ToolStripSeparator toolStripSeparator1;
        /// <summary>
        /// Quick-icon submenu; Load renames its items, stores each expanded path in Tag and
        /// shortens the shown text.
        /// </summary>
        private ToolStripMenuItem CommonListEXEDLLCPL;
        private ToolStripMenuItem system32imageresdllToolStripMenuItem;
        private ToolStripMenuItem system32shell32dllToolStripMenuItem;
        private ToolStripMenuItem system32pifmgrdllToolStripMenuItem;
        private ToolStripMenuItem explorerexeToolStripMenuItem;
        private ToolStripMenuItem system32accessibilitycpldllToolStripMenuItem1;
        private ToolStripMenuItem system32ddoresdllToolStripMenuItem1;
        private ToolStripMenuItem system32moriconsdllToolStripMenuItem;
        private ToolStripMenuItem system32mmresdllToolStripMenuItem;
        private ToolStripMenuItem system32mmcndmgrdllToolStripMenuItem;
        private ToolStripMenuItem system32netcenterdllToolStripMenuItem;
        private ToolStripMenuItem system32netshelldllToolStripMenuItem;
        private ToolStripMenuItem system32networkexplorerdllToolStripMenuItem;
        private ToolStripMenuItem system32pniduidllToolStripMenuItem;
        private ToolStripMenuItem system32sensorscpldllToolStripMenuItem;
        private ToolStripMenuItem system32setupapidllToolStripMenuItem;
        private ToolStripMenuItem system32wmplocdllToolStripMenuItem;
        private ToolStripMenuItem system32wpdshextdllToolStripMenuItem;
        private ToolStripMenuItem system32compstuidllToolStripMenuItem;
        private ToolStripMenuItem system32ieframedllToolStripMenuItem;
        private ToolStripMenuItem system32dmdskresdllToolStripMenuItem;
        private ToolStripMenuItem system32dsuiextdllToolStripMenuItem;
        private ToolStripMenuItem system32mstscaxdllToolStripMenuItem;
        private ToolStripMenuItem system32wiashextdllToolStripMenuItem;
        private ToolStripMenuItem system32comresdllToolStripMenuItem;
        private ToolStripMenuItem system32mstscexeToolStripMenuItem;
        private ToolStripMenuItem system32actioncentercpldllToolStripMenuItem;
        private ToolStripMenuItem system32acluidllToolStripMenuItem;
        private ToolStripMenuItem system32autoplaydllToolStripMenuItem;
        private ToolStripMenuItem system32comctl32dllToolStripMenuItem;
        private ToolStripMenuItem system32xwizardsdllToolStripMenuItem;
        private ToolStripMenuItem system32urldllToolStripMenuItem;
        private ToolStripMenuItem system32ncpacplToolStripMenuItem;
        private LinkLabel LinkImageFileFormatsAccepted;
        private ToolStripMenuItem CommandPrefixSysRoot;

        /// <summary>
        /// Disposing the components container also disposes the three context menus and the tooltip
        /// created with it; the base call then disposes the form and its controls.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                if (this.components != null)
                    this.components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control, sets positions and tab order, and wires the handlers above. The
        /// macro and quick-icon item texts set here are what Load expands.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomToolLayoutLinkAddEdit));
            this.LabelButtonToolTip = new System.Windows.Forms.Label();
            this.ButtonToolTip = new CRAP.HRTextBox();
            this.LabelButtonText = new System.Windows.Forms.Label();
            this.ButtonCaption = new CRAP.HRTextBox();
            this.ButtonVisible = new System.Windows.Forms.CheckBox();
            this.ButtonImageFileBrowse = new CRAP.ButtonCustomFocusCues();
            this.ButtonImageFilePreview = new System.Windows.Forms.PictureBox();
            this.LabelImageFile = new System.Windows.Forms.Label();
            this.ButtonImageFile = new CRAP.HRTextBox();
            this.LabelCommandPrefix = new System.Windows.Forms.Label();
            this.ButtonLinkToLayout = new CRAP.HRTextBox();
            this.ButtonAddEdit = new CRAP.ButtonCustomFocusCues();
            this.ButtonAddEditCancel = new CRAP.ButtonCustomFocusCues();
            this.ImageFileMacros = new CRAP.ButtonCustomFocusCues();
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
            this.CommandLinkToMacros = new CRAP.ButtonCustomFocusCues();
            this.CommandLinkToMacrosMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.CommandPrefixAppDir = new System.Windows.Forms.ToolStripMenuItem();
            this.CommandPrefixAppDrive = new System.Windows.Forms.ToolStripMenuItem();
            this.CommandPrefixDesktop = new System.Windows.Forms.ToolStripMenuItem();
            this.CommandPrefixMyDocs = new System.Windows.Forms.ToolStripMenuItem();
            this.CommandPrefixMyMusic = new System.Windows.Forms.ToolStripMenuItem();
            this.CommandPrefixMyPics = new System.Windows.Forms.ToolStripMenuItem();
            this.CommandPrefixProgramFiles = new System.Windows.Forms.ToolStripMenuItem();
            this.CommandPrefixProgramFilesX86 = new System.Windows.Forms.ToolStripMenuItem();
            this.ButtonLayoutFileBrowse = new CRAP.ButtonCustomFocusCues();
            this.ToolTipCustomLayoutLink = new System.Windows.Forms.ToolTip(this.components);
            this.ButtonImageFileBrowseMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ChooseFromImageFile = new System.Windows.Forms.ToolStripMenuItem();
            this.ChooseFromEXEDLLCPL = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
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
            this.LinkImageFileFormatsAccepted = new System.Windows.Forms.LinkLabel();
            this.CommandPrefixSysRoot = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)this.ButtonImageFilePreview).BeginInit();
            this.ImageFileMacrosMenu.SuspendLayout();
            this.CommandLinkToMacrosMenu.SuspendLayout();
            this.ButtonImageFileBrowseMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // LabelButtonToolTip
            // 
            this.LabelButtonToolTip.AutoSize = true;
            this.LabelButtonToolTip.Location = new System.Drawing.Point(9, 130);
            this.LabelButtonToolTip.Name = "LabelButtonToolTip";
            this.LabelButtonToolTip.Size = new System.Drawing.Size(80, 13);
            this.LabelButtonToolTip.TabIndex = 11;
            this.LabelButtonToolTip.Text = "Button ToolTip:";
            // 
            // ButtonToolTip
            // 
            this.ButtonToolTip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonToolTip.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.ButtonToolTip.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.ButtonToolTip.Location = new System.Drawing.Point(12, 146);
            this.ButtonToolTip.Name = "ButtonToolTip";
            this.ButtonToolTip.Padding = new System.Windows.Forms.Padding(3);
            this.ButtonToolTip.Size = new System.Drawing.Size(560, 20);
            this.ButtonToolTip.TabIndex = 12;
            // 
            // LabelButtonText
            // 
            this.LabelButtonText.AutoSize = true;
            this.LabelButtonText.Location = new System.Drawing.Point(9, 91);
            this.LabelButtonText.Name = "LabelButtonText";
            this.LabelButtonText.Size = new System.Drawing.Size(80, 13);
            this.LabelButtonText.TabIndex = 9;
            this.LabelButtonText.Text = "Button Caption:";
            // 
            // ButtonCaption
            // 
            this.ButtonCaption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonCaption.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.ButtonCaption.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.ButtonCaption.Location = new System.Drawing.Point(12, 107);
            this.ButtonCaption.Name = "ButtonCaption";
            this.ButtonCaption.Padding = new System.Windows.Forms.Padding(3);
            this.ButtonCaption.Size = new System.Drawing.Size(560, 20);
            this.ButtonCaption.TabIndex = 10;
            // 
            // ButtonVisible
            // 
            this.ButtonVisible.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ButtonVisible.AutoSize = true;
            this.ButtonVisible.Location = new System.Drawing.Point(12, 180);
            this.ButtonVisible.Name = "ButtonVisible";
            this.ButtonVisible.Size = new System.Drawing.Size(100, 17);
            this.ButtonVisible.TabIndex = 13;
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
            this.ToolTipCustomLayoutLink.SetToolTip(this.ButtonImageFileBrowse, resources.GetString("ButtonImageFileBrowse.ToolTip"));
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
            // ButtonImageFile
            // 
            this.ButtonImageFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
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
            // LabelCommandPrefix
            // 
            this.LabelCommandPrefix.AutoSize = true;
            this.LabelCommandPrefix.Location = new System.Drawing.Point(9, 52);
            this.LabelCommandPrefix.Name = "LabelCommandPrefix";
            this.LabelCommandPrefix.Size = new System.Drawing.Size(100, 13);
            this.LabelCommandPrefix.TabIndex = 5;
            this.LabelCommandPrefix.Text = "Link To Layout File:";
            // 
            // ButtonLinkToLayout
            // 
            this.ButtonLinkToLayout.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonLinkToLayout.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.ButtonLinkToLayout.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.ButtonLinkToLayout.Location = new System.Drawing.Point(12, 68);
            this.ButtonLinkToLayout.Name = "ButtonLinkToLayout";
            this.ButtonLinkToLayout.Padding = new System.Windows.Forms.Padding(3);
            this.ButtonLinkToLayout.Size = new System.Drawing.Size(495, 20);
            this.ButtonLinkToLayout.TabIndex = 6;
            // 
            // ButtonAddEdit
            // 
            this.ButtonAddEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonAddEdit.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ButtonAddEdit.DisplayFocusCues = true;
            this.ButtonAddEdit.Location = new System.Drawing.Point(338, 174);
            this.ButtonAddEdit.Name = "ButtonAddEdit";
            this.ButtonAddEdit.Size = new System.Drawing.Size(114, 28);
            this.ButtonAddEdit.TabIndex = 14;
            this.ButtonAddEdit.Text = "&Add";
            this.ButtonAddEdit.UseVisualStyleBackColor = true;
            // 
            // ButtonAddEditCancel
            // 
            this.ButtonAddEditCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonAddEditCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonAddEditCancel.DisplayFocusCues = true;
            this.ButtonAddEditCancel.Location = new System.Drawing.Point(458, 174);
            this.ButtonAddEditCancel.Name = "ButtonAddEditCancel";
            this.ButtonAddEditCancel.Size = new System.Drawing.Size(114, 28);
            this.ButtonAddEditCancel.TabIndex = 15;
            this.ButtonAddEditCancel.Text = "&Cancel";
            this.ButtonAddEditCancel.UseVisualStyleBackColor = true;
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
            // CommandLinkToMacros
            // 
            this.CommandLinkToMacros.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CommandLinkToMacros.DisplayFocusCues = false;
            this.CommandLinkToMacros.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CommandLinkToMacros.Location = new System.Drawing.Point(549, 66);
            this.CommandLinkToMacros.Name = "CommandLinkToMacros";
            this.CommandLinkToMacros.Size = new System.Drawing.Size(23, 23);
            this.CommandLinkToMacros.TabIndex = 8;
            this.CommandLinkToMacros.Text = ">";
            this.CommandLinkToMacros.UseVisualStyleBackColor = true;
            this.CommandLinkToMacros.Click += new System.EventHandler(this.CommandLinkToMacro_Click);
            // 
            // CommandLinkToMacrosMenu
            // 
            this.CommandLinkToMacrosMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CommandPrefixAppDir,
            this.CommandPrefixAppDrive,
            this.CommandPrefixDesktop,
            this.CommandPrefixMyDocs,
            this.CommandPrefixMyMusic,
            this.CommandPrefixMyPics,
            this.CommandPrefixProgramFiles,
            this.CommandPrefixProgramFilesX86,
            this.CommandPrefixSysRoot});
            this.CommandLinkToMacrosMenu.Name = "AppFileMacrosMenu";
            this.CommandLinkToMacrosMenu.ShowImageMargin = false;
            this.CommandLinkToMacrosMenu.Size = new System.Drawing.Size(152, 202);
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
            // ButtonLayoutFileBrowse
            // 
            this.ButtonLayoutFileBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonLayoutFileBrowse.DisplayFocusCues = false;
            this.ButtonLayoutFileBrowse.Location = new System.Drawing.Point(513, 66);
            this.ButtonLayoutFileBrowse.Name = "ButtonLayoutFileBrowse";
            this.ButtonLayoutFileBrowse.Size = new System.Drawing.Size(30, 23);
            this.ButtonLayoutFileBrowse.TabIndex = 7;
            this.ButtonLayoutFileBrowse.Text = "...";
            this.ButtonLayoutFileBrowse.UseVisualStyleBackColor = true;
            this.ButtonLayoutFileBrowse.Click += new System.EventHandler(this.ButtonLayoutFileBrowse_Click);
            // 
            // ToolTipCustomLayoutLink
            // 
            this.ToolTipCustomLayoutLink.Draw += new System.Windows.Forms.DrawToolTipEventHandler(this.ToolTipCustomLayoutLink_Draw);
            this.ToolTipCustomLayoutLink.Popup += new System.Windows.Forms.PopupEventHandler(this.ToolTipCustomLayoutLink_Popup);
            // 
            // ButtonImageFileBrowseMenu
            // 
            this.ButtonImageFileBrowseMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ChooseFromImageFile,
            this.ChooseFromEXEDLLCPL,
            this.toolStripSeparator1,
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
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(188, 6);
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
            // CommandPrefixSysRoot
            // 
            this.CommandPrefixSysRoot.Name = "CommandPrefixSysRoot";
            this.CommandPrefixSysRoot.Size = new System.Drawing.Size(151, 22);
            this.CommandPrefixSysRoot.Text = "<sysroot>";
            // 
            // CustomToolLayoutLinkAddEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ButtonAddEditCancel;
            this.ClientSize = new System.Drawing.Size(584, 214);
            this.Controls.Add(this.LinkImageFileFormatsAccepted);
            this.Controls.Add(this.ButtonLayoutFileBrowse);
            this.Controls.Add(this.ButtonVisible);
            this.Controls.Add(this.CommandLinkToMacros);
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
            this.Controls.Add(this.ButtonLinkToLayout);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1000, 253);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(600, 253);
            this.Name = "CustomToolLayoutLinkAddEdit";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Adding New Layout Link";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CustomToolLayoutLinkAddEdit_FormClosing);
            this.Load += new System.EventHandler(this.CustomToolStripLayoutLinkAddEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ButtonImageFilePreview)).EndInit();
            this.ImageFileMacrosMenu.ResumeLayout(false);
            this.CommandLinkToMacrosMenu.ResumeLayout(false);
            this.ButtonImageFileBrowseMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
