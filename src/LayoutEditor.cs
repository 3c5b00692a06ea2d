/*
 * Edits a layout held in CustomLayout, an ordered BindingList of CustomToolButton entries
 * (buttons, layout links, separators, line breaks) shown in the ButtonListing grid through a
 * BindingSource. Load deserializes the layout file named in the settings, upgrading format-1 data
 * in place, and then rebinds the grid. Menus, toolbar buttons, keys and dropped .exe/.lnk files
 * change the list, mostly via the add/edit dialogs and AddButtonEntry, and each change sets
 * LayoutModified together with its status label. Saving writes a temp file, rotates backups and
 * replaces the layout file; closing with unsaved changes offers to save. The static WindowVisible
 * flag, set through SetVisibilityState, affects Load styling and MoveButton offsets.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace CRAP
{
    using Extensions;

    public partial class LayoutEditor : Form
    {
        /// <summary>
        /// Static, so every LayoutEditor instance shares it; it stays White until LayoutEditor_Load
        /// copies the renderer's menu-item selection colour into it, and the grid's selected-row
        /// background is then taken from it.
        /// </summary>
        private static Color SelectedItemColor = Color.White;
        /// <summary>
        /// Also static and White until Load replaces it with the renderer's drop-down background
        /// colour; ButtonListing_CellPainting fills every column header cell with it.
        /// </summary>
        private static Color FourXLight = Color.White;
        // Boolean variable to determine availability of FileSave.
        public bool FileSaved = false;
        // Boolean variable to test for a modified layout.
        public bool LayoutModified = false;
        // Binding list used for interacting with the DataGridView control (to prevent it from locking up while doing so).
        public BindingList<CustomToolButton> CustomLayout = new BindingList<CustomToolButton>();
        // The temp variable used to backup the layout file.
        private string FileNameTemp = string.Empty;
        // Enum for determining which direction to move the button.
        private enum MoveDirection
        {
            /// <summary>
            /// Up moves an entry toward index 0 and Down toward the end of the list; the menu and
            /// toolbar label these as moving left and right.
            /// </summary>
            Up,
            Down
        }

        /// <summary>
        /// All controls, columns and event wiring come from InitializeComponent; the grid's runtime
        /// settings, data binding and theme colours are only applied later in LayoutEditor_Load.
        /// </summary>
        public LayoutEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only forwards to the base class; SetVisibilityState calls it directly to hide the form.
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            base.SetVisibleCore(value);
        }

        // The variable is set through the display method call in its parent form class, as it simplifies the proccess a lot.
        // Setting it here allows for a clearly defined procedure on what you are setting it for and why.
        private static bool WindowVisible = true;
        /// <summary>
        /// Passing true only records the flag and does not show the form; passing false hides the
        /// form through SetVisibleCore and then records it. The flag is static, so one value is
        /// shared by every instance and is read by LayoutEditor_Load, to decide whether to apply
        /// colours and images, and by MoveButton, to choose its starting offset.
        /// </summary>
        public void SetVisibilityState(bool value)
        {
            // Sets 'WindowVisible' to true if value is true.
            if (value == true)
            {
                WindowVisible = value;
            }
            // Or sets the window hidden state if value is false. Updates the variable afterwards.
            else if (value == false)
            {
                SetVisibleCore(value);
                WindowVisible = value;
            }
        }

        /// <summary>
        /// Applies the runtime grid settings on top of the designer ones; where they differ, such
        /// as EditMode, these later assignments win because Load calls this method before binding.
        /// </summary>
        private void InitialDataGridViewSetup(DataGridView DataGridViewControl)
        {
            Functions.SetDoubleBuffered(DataGridViewControl);
            // With automatic columns off, only the designer's columns appear, each bound to the
            // CustomToolButton property named in its DataPropertyName; otherwise binding would add
            // a column for every public property.
            DataGridViewControl.AutoGenerateColumns = false;
            DataGridViewControl.AllowUserToAddRows = false;
            DataGridViewControl.AllowUserToDeleteRows = false;
            DataGridViewControl.AllowUserToOrderColumns = false;
            // The grid as a whole is editable, but every designer column except the Visible check
            // box is marked ReadOnly, so that check box is the only cell the user can change
            // directly in the grid.
            DataGridViewControl.ReadOnly = false;
            DataGridViewControl.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // Single full-row selection is what the handlers rely on when they read
            // SelectedRows[0].Index as the position of the chosen entry in CustomLayout.
            DataGridViewControl.MultiSelect = false;
            DataGridViewControl.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
            DataGridViewControl.AllowUserToResizeColumns = true;
            DataGridViewControl.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            DataGridViewControl.AllowUserToResizeRows = false;
            DataGridViewControl.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            // Replaces the designer's EditProgrammatically; since only the check box column is
            // writable, keystroke editing can only affect that column.
            DataGridViewControl.EditMode = DataGridViewEditMode.EditOnKeystroke;
            DataGridViewControl.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
            DataGridViewControl.BorderStyle = BorderStyle.None;
            DataGridViewControl.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            DataGridViewControl.RowHeadersVisible = false;
            DataGridViewControl.ColumnHeadersVisible = true;
            DataGridViewControl.CellBorderStyle = DataGridViewCellBorderStyle.None;
            DataGridViewControl.BackgroundColor = SystemColors.Window;
            DataGridViewControl.ForeColor = SystemColors.WindowText;
            // The grid is left unbound here; LoadLayoutData binds it at its end, so this method
            // has to run before LoadLayoutData or it would clear that binding.
            DataGridViewControl.DataSource = null;
            // Needed for ButtonListing_DragEnter and ButtonListing_DragDrop to be raised at all.
            DataGridViewControl.AllowDrop = true;
            // The template only affects rows created afterwards; because binding happens after
            // this call, every bound row gets this height.
            DataGridViewControl.RowTemplate.Height = 32;
        }

        /// <summary>
        /// Ctrl+Insert and Alt+Insert are caught here at form level, before the focused control
        /// handles them, and run the Separator and Line break menu items; returning true marks the
        /// key as handled. Any other key follows normal processing.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Control | Keys.Insert:
                    MenuAddSeparator.PerformClick();
                    return true;
                case Keys.Alt | Keys.Insert:
                    MenuAddLinebreak.PerformClick();
                    return true;
                default:
                    return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        /// <summary>
        /// Order matters: directory information is fetched, the grid is configured (which unbinds
        /// it), and only then the layout file is loaded and bound. Everything after that depends on
        /// WindowVisible: when the window is shown, theme colours, menu icons and the copy/edit
        /// state are applied; when hidden, only the modified state is reset.
        /// </summary>
        private void LayoutEditor_Load(object sender, EventArgs e)
        {
            Functions.RetrieveDirectoryInfo();
            InitialDataGridViewSetup(ButtonListing);
            // The path comes from the saved settings; if that file does not exist, LoadLayoutData
            // keeps whatever CustomLayout already holds and still binds the grid to it.
            LoadLayoutData(Functions.SettingsData.ClosedState.LayoutFile);

            // Check if the LayoutEditor Form is visible.
            if (WindowVisible == true)
            {
                // Disable the rounded edges of the toolstrip.
                if (tsCustomEditor.Renderer is ToolStripProfessionalRenderer)
                {
                    ((ToolStripProfessionalRenderer)tsCustomEditor.Renderer).RoundedEdges = false;
                }

                // Set the appropriate colour for the selected item.
                SelectedItemColor = ((ToolStripProfessionalRenderer)ToolStripManager.Renderer).ColorTable.MenuItemSelected;

                // Set the 4x Light color for the column header area.
                FourXLight = ((ToolStripProfessionalRenderer)ToolStripManager.Renderer).ColorTable.ToolStripDropDownBackground;

                // Set the BackgroundColor Normal to match the appearance of explorer.
                ButtonListing.BackgroundColor = ((ToolStripProfessionalRenderer)ToolStripManager.Renderer).ColorTable.ToolStripDropDownBackground;

                // Set the DefaultCellStyle's BackColor and ForeColor to have greater control over the data grid view control.
                ButtonListing.DefaultCellStyle.BackColor = ButtonListing.BackgroundColor;
                // Text colour is derived from the background through Functions.ContrastColor so it
                // stays readable on whatever drop-down background the current renderer supplies.
                ButtonListing.DefaultCellStyle.ForeColor = Functions.ContrastColor(((ToolStripProfessionalRenderer)ToolStripManager.Renderer).ColorTable.ToolStripDropDownBackground);
                // The default cell background is also published on Functions.DefaultCellColor, a
                // shared value outside this form.
                Functions.DefaultCellColor = ButtonListing.DefaultCellStyle.BackColor;

                // Set the cell selection color for the rows, based off the menu item selection color.
                ButtonListing.DefaultCellStyle.SelectionBackColor = SelectedItemColor;
                // Selected-row text gets the contrast colour of the selection background, the same
                // way the normal text is derived from the normal background.
                ButtonListing.DefaultCellStyle.SelectionForeColor = Functions.ContrastColor(SelectedItemColor);

                // Set the column headers and match the color scheme/preference.
                ButtonListing.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
                // Header text uses the same contrast colour as the cells because
                // ButtonListing_CellPainting fills headers with FourXLight, which holds this same
                // drop-down background colour.
                ButtonListing.ColumnHeadersDefaultCellStyle.ForeColor = Functions.ContrastColor(((ToolStripProfessionalRenderer)ToolStripManager.Renderer).ColorTable.ToolStripDropDownBackground);
                // With header visual styles left on, the grid would draw headers in the system
                // theme and ignore ColumnHeadersDefaultCellStyle.
                ButtonListing.EnableHeadersVisualStyles = false;

                // Set the modified state label to not modified.
                if (LayoutModified == true)
                {
                    // The list was just reloaded from disk, so any earlier modified state no
                    // longer applies; the label and flag are reset together so they stay in step.
                    tsModified.Text = "Modified: No";
                    LayoutModified = false;
                }

                // Giving the grid focus lets keyboard handling such as ButtonListing_KeyDown work
                // right after the window opens.
                ButtonListing.Focus();

                // Set the button images
                MenuAddButton.Image = Functions.CreateIcon("Button", ((ToolStripProfessionalRenderer)tsCustomEditor.Renderer).ColorTable.ToolStripDropDownBackground);
                // Each menu icon is a new image from Functions.CreateIcon;
                // LayoutEditor_FormClosing disposes all four once the editor actually closes.
                MenuAddSeparator.Image = Functions.CreateIcon("Separator", ((ToolStripProfessionalRenderer)tsCustomEditor.Renderer).ColorTable.ToolStripDropDownBackground);
                MenuAddLinebreak.Image = Functions.CreateIcon("Linebreak", ((ToolStripProfessionalRenderer)tsCustomEditor.Renderer).ColorTable.ToolStripDropDownBackground);
                MenuAddLayoutLink.Image = Functions.CreateIcon("LayoutLink", ((ToolStripProfessionalRenderer)tsCustomEditor.Renderer).ColorTable.ToolStripDropDownBackground);

                // If there are buttons loaded, allow copying and editing on a button control.
                if (CustomLayout.Count > 0 && ButtonListing.SelectedRows.Count > 0)
                {
                    // With MultiSelect off there is at most one selected row, and its index is
                    // also the entry's index in CustomLayout because the grid is bound to that
                    // list in order.
                    string SelectionType = CustomLayout[ButtonListing.SelectedRows[0].Index].ControlType.ToLower();
                    // Copy and edit exist only for buttons and layout links;
                    // ButtonListing_SelectionChanged applies the same rule whenever the selection
                    // changes afterwards.
                    if (SelectionType == "button" || SelectionType == "layoutlink")
                    {
                        // Button Controls
                        MenuEditCopySelectedButton.Enabled = true;
                        MenuEditEditSelectedButton.Enabled = true;

                        // Toolstrip (Quick) Controls
                        CopyButton.Enabled = true;
                        EditButton.Enabled = true;
                    }
                    else
                    {
                        // Button Controls
                        MenuEditCopySelectedButton.Enabled = false;
                        MenuEditEditSelectedButton.Enabled = false;

                        // Toolstrip (Quick) Controls
                        CopyButton.Enabled = false;
                        EditButton.Enabled = false;
                    }
                }

                GC.Collect();
            }
            else // If WindowVisible is false run below.
            {
                // Set the modified state label to not modified.
                if (LayoutModified == true)
                {
                    // The hidden path skips all styling and icons but still clears the modified
                    // state, since the list was reloaded.
                    tsModified.Text = "Modified: No";
                    LayoutModified = false;
                }
            }
        }

        // There is code in place to also prevent the program from closing, should the user select that they want to cancel the close.
        private void LayoutEditor_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only an unsaved layout prompts; Yes saves first, No closes without saving, and
            // Cancel keeps the editor open.
            if (LayoutModified)
            {
                switch (MessageBox.Show($"The layout file has unsaved changes.{Environment.NewLine}{Environment.NewLine}Do you want to save them before closing the layout editor?{Environment.NewLine}{Environment.NewLine}More Information:{Environment.NewLine}Clicking \"Yes\" will save the layout file first.{Environment.NewLine}Clicking \"No\" will close the layout editor without saving.{Environment.NewLine}Clicking \"Cancel\" will not exit the layout editor.", "Notice: The layout file has unsaved changes.", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
                {
                    case DialogResult.Yes:
                        // SaveLayoutData catches its own errors and records the outcome in
                        // FileSaved, so that field, not the return value, decides whether the
                        // close goes ahead.
                        PrepareThenSaveLayoutData(Functions.SettingsData.ClosedState.LayoutFile);
                        if (FileSaved == true)
                        {
                            e.Cancel = false;
                        }
                        else
                        {
                            // Cancelling the close keeps the editor and its unsaved list in
                            // memory.
                            e.Cancel = true;
                        }
                        break;
                    case DialogResult.No:
                        e.Cancel = false;
                        break;
                    case DialogResult.Cancel:
                        e.Cancel = true;
                        break;
                }
            }
            else
            {
                e.Cancel = false;
            }

            // Clean up in-use Images, once the editor really closes.
            if (e.Cancel)
            {
                // A cancelled close keeps the images alive, because the grid goes on showing them.
                return;
            }
            // Each entry's DisplayImage is disposed only once closing is certain, which is why the
            // cancelled case returned above.
            for (int index = 0; index < CustomLayout.Count; index++)
            {
                CustomLayout[index].DisplayImage?.Dispose();
            }
            // These four icons were created in LayoutEditor_Load only when WindowVisible was true;
            // the null-conditional calls cover the case where they were never set.
            MenuAddButton.Image?.Dispose();
            MenuAddLayoutLink.Image?.Dispose();
            MenuAddLinebreak.Image?.Dispose();
            MenuAddSeparator.Image?.Dispose();
            GC.Collect();
        }

        private void SetDataGridViewBindings(DataGridView TargetDataGridView)
        {
            // A new BindingSource is created on every call, wrapping whatever list CustomLayout
            // refers to at that moment; this matters because LoadLayoutData replaces the
            // CustomLayout reference, and an older BindingSource would keep showing the previous
            // list.
            BindingSource CustomToolsLayoutButtonBindingSource = new BindingSource(CustomLayout, null);
            TargetDataGridView.DataSource = CustomToolsLayoutButtonBindingSource;
        }

        /// <summary>
        /// Replaces CustomLayout with the deserialized list. If the file does not exist, the
        /// current list is kept. Either way the grid is bound to CustomLayout at the end.
        /// </summary>
        public void LoadLayoutData(string FileName)
        {
            // Try to load the layout.
            try
            {
                // A missing file is not an error: CustomLayout is left as it is and the method
                // goes straight to rebinding.
                if (File.Exists(FileName))
                {
                    CustomLayout.Clear(); // Clear the custom layout if it exists (i.e. loading from backup).
                    CustomToolButtons CustomButtonsData;
                    // The root type is CustomToolButtons, which carries the format version, layout
                    // configuration and the Buttons list; SaveLayoutData writes the same type
                    // back.
                    XmlSerializer reader = new XmlSerializer(typeof(CustomToolButtons));
                    using (TextReader file = new StreamReader(FileName))
                    {
                        CustomButtonsData = (CustomToolButtons)reader.Deserialize(file);
                        file.Close();
                    }
                    // CustomLayout now points to a new BindingList instance, so the grid binding
                    // has to be rebuilt afterwards. That is why SetDataGridViewBindings is called
                    // at the end.
                    CustomLayout = CustomButtonsData.Buttons;

                    // Check if loaded version is from an older (incompatible) release.
                    if (CustomButtonsData.FileFormatVersion == 1)
                    {
                        // Loop through the list, and upgrade the damn thing because this is getting painful.
                        foreach (CustomToolButton Obj in CustomLayout)
                        {
                            // Only entries from format-1 files get FormHandle set to this form's
                            // handle here.
                            Obj.FormHandle = Handle; // Set FormHandle. Catches loads done from backup.
                            // Format-1 data had no control type, so the type is inferred from the
                            // caption: a caption of "separator" or "linebreak" in any case becomes
                            // that control type and the entry's text fields are cleared, and every
                            // other entry becomes a "button". For example, an entry captioned
                            // "Separator" ends with ControlType "separator" and an empty caption.
                            if (Obj.Caption.ToLower() == "separator" || Obj.Caption.ToLower() == "linebreak")
                            {
                                // Set Control Type
                                Obj.ControlType = Obj.Caption.ToLower();

                                // Clear Empty Strings
                                Obj.Caption = string.Empty;
                                Obj.CommandPrefix = string.Empty;
                                Obj.CommandSuffix = string.Empty;
                                Obj.ConfirmRun = string.Empty;
                                Obj.IgnoreVariable = string.Empty;
                                Obj.IgnoreVariableWhitespace = string.Empty;
                                Obj.KeepCommandWindowOpen = string.Empty;
                                Obj.SkipCommandWindow = string.Empty;
                                Obj.WorkingDirectory = string.Empty;
                                Obj.ImageFile = string.Empty;
                            }
                            else
                            {
                                // All non separator/linebreak controls are buttons (only types of buttons at this time), so set the Control Type as such.
                                Obj.ControlType = "button";
                            }
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                // Any failure while opening, deserializing or upgrading ends up here, shows the
                // message, and is followed by binding the grid to the now empty list.
                _ = MessageBox.Show($"Error while loading CRAP custom button data.{Environment.NewLine}{Environment.NewLine}{Ex.Message}", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // This clears whatever instance CustomLayout points to when the exception was
                // thrown. If deserialization succeeded but a later step failed, that is the new
                // list.
                CustomLayout.Clear();
            }

            // Runs after both success and failure, so the grid ends up bound to the current
            // CustomLayout instance, including one just created by deserialization.
            SetDataGridViewBindings(ButtonListing);
        }

        /// <summary>
        /// Builds a format-2 wrapper around CustomLayout and the shared
        /// Functions.LayoutConfiguration, then saves it. It returns false only if building the
        /// wrapper or calling SaveLayoutData throws; SaveLayoutData handles its own I/O errors and
        /// records the result in FileSaved instead.
        /// </summary>
        public bool PrepareThenSaveLayoutData(string FileName)
        {
            // Wraps the object before sending it to the SaveLayoutData method.
            // This has been done for easy of use, and consistency when saving.
            try
            {
                CustomToolButtons CustomButtonsData = new CustomToolButtons()
                {
                    FileFormatVersion = 2,
                    LayoutConfiguration = Functions.LayoutConfiguration,
                    Buttons = CustomLayout
                };
                SaveLayoutData(FileName, CustomButtonsData);
                return true;
            }
            catch (Exception SaveError)
            {
                MessageBox.Show(SaveError.Message);
                return false;
            }
        }

        /// <summary>
        /// Saves a caller-supplied CustomToolButtons instead of CustomLayout, forcing
        /// FileFormatVersion to 2 first. Because it goes through SaveLayoutData, a successful save
        /// also resets this editor's LayoutModified flag and status label, and a failed one sets
        /// them to modified.
        /// </summary>
        public bool PrepareThenSaveDragButtonLayoutData(string FileName, CustomToolButtons CustomButtonsData)
        {
            // Wraps the object before sending it to the SaveLayoutData method.
            // This has been done for easy of use, and consistency when saving.
            try
            {
                CustomButtonsData.FileFormatVersion = 2;
                CustomButtonsData.LayoutConfiguration = CustomButtonsData.LayoutConfiguration;
                CustomButtonsData.Buttons = CustomButtonsData.Buttons;
                SaveLayoutData(FileName, CustomButtonsData);
                return true;
            }
            catch (Exception SaveError)
            {
                MessageBox.Show(SaveError.Message);
                return false;
            }
        }

        /// <summary>
        /// New data never overwrites the layout file directly: it is serialized to a temp file, and
        /// only a non-empty temp file replaces the original. Before that, the previous rolling
        /// backup may be copied to a monthly file, then the current layout becomes the new rolling
        /// backup. Success sets FileSaved and clears the modified state; an exception deletes the
        /// temp file, clears FileSaved and marks the layout modified.
        /// </summary>
        private void SaveLayoutData(string FileName, CustomToolButtons CustomButtonsData)
        {
            // Save the layout
            try
            {
                // Determine what the FileNameTemp should be.
                FileNameTemp = FileName + ".tmp";

                // Create the backup path if it doesn't exist.
                if (Directory.Exists(Functions.BackupPath) == false)
                {
                    // Directory.CreateDirectory also creates any missing parent folders, so a
                    // nested backup path works on the first save.
                    _ = Directory.CreateDirectory(Functions.BackupPath);
                }

                // Set BackupPath for this specific layout.
                string LayoutBackupPath = Path.GetFileNameWithoutExtension(FileName) + "_backup.xml";
                // Each layout has one rolling backup named after it, e.g. "Default.xml" backs up
                // to "Default_backup.xml" inside Functions.BackupPath.
                string CurrentFileName = Path.Combine(Functions.BackupPath, LayoutBackupPath);

                // Set the monthly backup file name
                string LayoutMonthlyBackupPath = Path.GetFileNameWithoutExtension(FileName) + $"_backup_{File.GetLastWriteTime(CurrentFileName).Month}_{File.GetLastWriteTime(CurrentFileName).Year}.xml";
                // Year times twelve plus month gives a month count that grows by one each month,
                // even across a year end: December of year Y gives Y*12+12 and January of Y+1
                // gives Y*12+13. It is compared below against the same count for the current date.
                int LayoutMonthlyCheckCounter = File.GetLastWriteTime(CurrentFileName).Year * 12 + File.GetLastWriteTime(CurrentFileName).Month;
                string LayoutMonthlyFileName = Path.Combine(Functions.BackupPath, LayoutMonthlyBackupPath);

                // Setup the serializer namespaces.
                XmlSerializerNamespaces Namespaces = new XmlSerializerNamespaces();
                // Mapping the empty prefix to the empty namespace keeps XmlSerializer from adding
                // its default xsi and xsd namespace declarations to the root element.
                Namespaces.Add(string.Empty, string.Empty);

                // Serialize the new customtools list data.
                XmlSerializer writer = new XmlSerializer(typeof(CustomToolButtons));
                // The temp file sits next to the target, e.g. "Default.xml" is first written as
                // "Default.xml.tmp"; a StreamWriter creates or overwrites it, so a leftover temp
                // file from an earlier attempt does not block the save.
                using (TextWriter file = new StreamWriter(FileNameTemp))
                {
                    // Serialze the data into that file.
                    writer.Serialize(file, CustomButtonsData, Namespaces);

                    // Close the stream.
                    file.Close();
                }

                // Replace the original layout with the file that was saved if the filesize is greater than 0.
                if (File.Exists(FileNameTemp))
                {
                    FileInfo FI = new FileInfo(FileNameTemp);
                    // A zero-length temp file is treated as a failed write: the existing layout
                    // and backups are left untouched and the temp file is removed.
                    if (FI.Length > 0)
                    {
                        // Delete the old layout backup and save the current file as the backup
                        if (File.Exists(CurrentFileName))
                        {
                            // A monthly copy is made at most once per month-and-year name: only if
                            // that file does not exist yet and the rolling backup was last written
                            // in an earlier month than now. With the backup from month 3 and now
                            // in month 4 of the same year, the counts differ by one and the copy
                            // is made.
                            if (File.Exists(LayoutMonthlyFileName) == false)
                            {
                                if (LayoutMonthlyCheckCounter < (DateTime.Now.Year * 12 + DateTime.Now.Month))
                                {
                                    // The copy has to happen before the rolling backup is deleted
                                    // on the next line, since the monthly file is made from it.
                                    File.Copy(CurrentFileName, LayoutMonthlyFileName, true);
                                }
                            }
                            // The old rolling backup is removed so the current layout file can be
                            // copied into its place.
                            File.Delete(CurrentFileName);
                        }

                        // Back up the current layout file.
                        if (File.Exists(FileName))
                        {
                            // The file about to be replaced becomes the new rolling backup, so
                            // after a save the backup holds the previous version, not the one just
                            // written.
                            File.Copy(FileName, CurrentFileName, true);

                            // Delete the current layout so it can be overwritten.
                            File.Delete(FileName);
                        }

                        // Move the new file
                        File.Move(FileNameTemp, FileName);

                        // FileSaved is set only on this full replacement path;
                        // LayoutEditor_FormClosing reads it to decide whether closing may
                        // continue.
                        FileSaved = true;
                    }
                    else if (FI.Length == 0)
                    {
                        // Delete the temporary file if it exists.
                        if (File.Exists(FileNameTemp))
                        {
                            // Only the temp file is removed here; the original layout file was not
                            // touched on this path.
                            File.Delete(FileNameTemp);
                        }
                    }
                }

                // Set the modified state label to not modified.
                tsModified.Text = "Modified: No";
                // The modified state is cleared after every outcome of the temp-file check,
                // including the zero-length case.
                LayoutModified = false;
            }
            catch (Exception Ex)
            {
                _ = MessageBox.Show($"Error while saving CRAP custom button data.{Environment.NewLine}{Environment.NewLine}{Ex.Message}", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);

                // Removing the temp file keeps a half-written ".tmp" file from being left behind
                // next to the layout.
                if (File.Exists(FileNameTemp))
                {
                    File.Delete(FileNameTemp);
                }

                FileSaved = false;

                // Set the modified state label to modified.
                tsModified.Text = "Modified: Yes";
                // Marking the layout modified again means that closing the editor will still
                // prompt to save.
                LayoutModified = true;
            }
        }

        /// <summary>
        /// Enables or disables every edit, delete and move command from the current selection: copy
        /// and edit only for buttons and layout links, delete and move for any entry, with
        /// move-left off at index 0 and move-right off at the last index. For example, in a 3-entry
        /// list, selecting index 2 leaves move-left on and move-right off. With no usable
        /// selection, every command in both the menu and the toolbar is turned off.
        /// </summary>
        private void ButtonListing_SelectionChanged(object sender, EventArgs e)
        {
            // Disable buttons if there is no selection, or while a row that has already left the
            // list is still selected (the grid reports that while it drops the row).
            if (ButtonListing.SelectedRows.Count > 0 && ButtonListing.SelectedRows[0].Index < CustomLayout.Count)
            {
                int SelectedRowIndex = ButtonListing.SelectedRows[0].Index;
                // The row index is used directly as the CustomLayout position because the grid is
                // bound to that list in order.
                string SelectionType = CustomLayout[SelectedRowIndex].ControlType.ToLower();
                if (SelectionType == "button" || SelectionType == "layoutlink")
                {
                    // Button Controls
                    MenuEditCopySelectedButton.Enabled = true;
                    MenuEditEditSelectedButton.Enabled = true;

                    // Toolstrip (Quick) Controls
                    CopyButton.Enabled = true;
                    EditButton.Enabled = true;
                }
                else
                {
                    // Button Controls
                    MenuEditCopySelectedButton.Enabled = false;
                    MenuEditEditSelectedButton.Enabled = false;

                    // Toolstrip (Quick) Controls
                    CopyButton.Enabled = false;
                    EditButton.Enabled = false;
                }

                // General
                DeleteButton.Enabled = true;
                MenuEditDeleteSelectedButton.Enabled = true;

                // Menu Controls
                MenuEditMoveButtonDown.Enabled = true;
                MenuEditMoveButtonUp.Enabled = true;

                // Toolstrip (Quick) Controls
                MoveButtonDown.Enabled = true;
                MoveButtonUp.Enabled = true;
                // A single-entry list meets both checks, so both move commands end up disabled.
                if (SelectedRowIndex == 0)
                {
                    MenuEditMoveButtonUp.Enabled = false;
                    MoveButtonUp.Enabled = false;
                }
                if (SelectedRowIndex == (CustomLayout.Count - 1))
                {
                    MenuEditMoveButtonDown.Enabled = false;
                    MoveButtonDown.Enabled = false;
                }
            }
            else
            {
                // Button Controls
                MenuEditCopySelectedButton.Enabled = false;
                MenuEditEditSelectedButton.Enabled = false;
                MenuEditDeleteSelectedButton.Enabled = false;
                MenuEditMoveButtonDown.Enabled = false;
                MenuEditMoveButtonUp.Enabled = false;

                // Toolstrip (Quick) Controls
                CopyButton.Enabled = false;
                EditButton.Enabled = false;
                DeleteButton.Enabled = false;
                MoveButtonDown.Enabled = false;
                MoveButtonUp.Enabled = false;
            }
        }

        /// <summary>
        /// Clicking any cell of a data row selects that row's first cell; header clicks report row
        /// -1 and are skipped, and nothing is forced while no row is selected.
        /// </summary>
        private void ButtonListing_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex != -1 && ButtonListing.SelectedRows.Count > 0)
                {
                    // Because the selection mode is full-row, selecting this one cell selects the
                    // whole row.
                    ButtonListing.Rows[e.RowIndex].Cells[0].Selected = true;
                }
            }
            catch (ArgumentOutOfRangeException AOoREx)
            {
                _ = MessageBox.Show(AOoREx.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Double-click reuses the Edit Selected Button menu item, so editing goes through
        /// EditButton_Click and its own checks on the selection and control type.
        /// </summary>
        private void ButtonListing_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex != -1) // Make sure it doesn't happen on the header or data fields.
                {
                    // Call the edit method (EditButton_Click) for easier management later on.
                    MenuEditEditSelectedButton.PerformClick();
                }
            }
            catch (ArgumentOutOfRangeException AOoREx)
            {
                _ = MessageBox.Show(AOoREx.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ButtonListing_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (e.RowIndex != -1) // Make sure it doesn't happen on the header or data fields.
                {
                    // A right click does not move the grid's selection by itself, so here the row
                    // under the pointer becomes the current and selected row, which raises
                    // ButtonListing_SelectionChanged and updates the commands.
                    if (e.Button == MouseButtons.Right)
                    {
                        ButtonListing.CurrentCell = ButtonListing.Rows[e.RowIndex].Cells[0];
                        ButtonListing.Rows[e.RowIndex].Selected = true;
                        ButtonListing.Focus();
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// A check box cell's new value normally stays pending until the cell is left; committing
        /// on the content click writes it into the entry's Visible string right away and raises
        /// ButtonListing_CellValueChanged, which marks the layout modified.
        /// </summary>
        private void ButtonListing_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            ButtonListing.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// The flag and label are only written when the layout is not already marked modified, so
        /// repeated changes do not rewrite them.
        /// </summary>
        private void ButtonListing_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (LayoutModified == false)
            {
                // Set the modified state label to modified.
                tsModified.Text = "Modified: Yes";
                LayoutModified = true;
            }
        }

        private void ButtonListing_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Modify the look of the border when painting cells. CellPaint due to colors holding otherwise.
            try
            {
                // Only header cells (row index -1) are painted by hand; data cells fall through to
                // the grid's normal painting.
                if (e.RowIndex == -1)
                {
                    using (SolidBrush _4xLightBrush = new SolidBrush(FourXLight))
                    {
                        // The FourXLight fill stands in for the header background, which is why
                        // DataGridViewPaintParts.Background is left out of the Paint call below.
                        e.Graphics.FillRectangle(_4xLightBrush, e.CellBounds);
                    }

                    using (Pen BorderLine = new Pen(((ToolStripProfessionalRenderer)ToolStripManager.Renderer).ColorTable.MenuBorder))
                    {
                        e.Graphics.DrawLine(BorderLine, new Point(e.CellBounds.Left, e.CellBounds.Top), new Point(e.CellBounds.Right, e.CellBounds.Top));
                        // The bottom line is drawn at Bottom - 1 because CellBounds.Bottom lies
                        // just outside the cell.
                        e.Graphics.DrawLine(BorderLine, new Point(e.CellBounds.Left, e.CellBounds.Bottom - 1), new Point(e.CellBounds.Right, e.CellBounds.Bottom - 1));
                        // Draw the right border on all header cells except the first column and column 7.
                        if (e.ColumnIndex != 0 && e.ColumnIndex != 7)
                        {
                            // In the designer's column order, index 7 is colLinkTo (after visible,
                            // image, type, caption, prefix, suffix and start-in), so that header
                            // and the first one get no right-hand line.
                            e.Graphics.DrawLine(BorderLine, new Point(e.CellBounds.Right - 1, e.CellBounds.Top), new Point(e.CellBounds.Right - 1, e.CellBounds.Bottom));
                        }
                    }

                    // Paints the border, text and the other listed parts over the custom fill and
                    // lines, then Handled stops the grid from painting the cell again over them.
                    e.Paint(e.ClipBounds, DataGridViewPaintParts.Border | DataGridViewPaintParts.ContentBackground | DataGridViewPaintParts.ContentForeground | DataGridViewPaintParts.ErrorIcon | DataGridViewPaintParts.Focus | DataGridViewPaintParts.SelectionBackground);
                    e.Handled = true;
                }
            }
            catch { }
        }

        private void ButtonListing_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // Cancel the paint of the focus rectangle.
            e.PaintParts &= ~DataGridViewPaintParts.Focus;
        }

        /// <summary>
        /// Delete on the grid goes through the toolbar Delete button only when it is enabled, so
        /// the rules of ButtonListing_SelectionChanged apply. The key is marked handled either way
        /// so the grid does not act on it itself.
        /// </summary>
        private void ButtonListing_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                if (DeleteButton.Enabled == true)
                {
                    DeleteButton.PerformClick();
                }
                e.Handled = true;
            }
        }

        /// <summary>
        /// Builds a new CustomToolButton from dialog values; each bool is stored as its ToString
        /// text, "True" or "False", which matches the Visible column's TrueValue and FalseValue.
        /// With isEdit false the entry is appended; with isEdit true it replaces the selected
        /// entry, so a row has to be selected in that case.
        /// </summary>
        public void AddButtonEntry(string ControlType, bool ButtonVisible, string ButtonCaption, string ButtonToolTip, string CommandPrefix, string CommandSuffix, bool ConfirmRun, bool IgnoreVar, bool IgnoreVarWhitespace, bool KeepCMDWindowOpen, bool SkipCMDWindow, string WorkingDir, string ButtonImageFile, bool isEdit)
        {
            CustomToolButton NewButton = new CustomToolButton
            {
                ControlType = ControlType,
                Caption = ButtonCaption,
                CommandPrefix = CommandPrefix,
                CommandSuffix = CommandSuffix,
                WorkingDirectory = WorkingDir,
                Visible = ButtonVisible.ToString(),
                ImageFile = ButtonImageFile,
                ToolTip = ButtonToolTip,
                ConfirmRun = ConfirmRun.ToString(),
                IgnoreVariable = IgnoreVar.ToString(),
                KeepCommandWindowOpen = KeepCMDWindowOpen.ToString(),
                SkipCommandWindow = SkipCMDWindow.ToString(),
                IgnoreVariableWhitespace = IgnoreVarWhitespace.ToString()
            };

            // The control type is compared case-insensitively, so "LayoutLink" also gets its
            // LinkTo set.
            if (ControlType.ToLower() == "layoutlink")
            {
                // For layout links the dialogs pass the target layout as CommandPrefix, so that
                // value ends up in both CommandPrefix and LinkTo.
                NewButton.LinkTo = CommandPrefix;
            }

            if (isEdit == false)
            {
                CustomLayout.Add(NewButton);
            }
            else if (isEdit == true)
            {
                // Dispose of Image if in use.
                CustomLayout[ButtonListing.SelectedRows[0].Index].DisplayImage?.Dispose();

                // Add/Edit the button.
                CustomLayout[ButtonListing.SelectedRows[0].Index] = NewButton;
            }
        }

        /// <summary>
        /// Opens an empty button dialog, with Visible checked and every option off, and on OK
        /// appends a "button" entry built from its fields through AddButtonEntry. Cancel leaves the
        /// list and the modified state untouched.
        /// </summary>
        private void AddButton_Click(object sender, EventArgs e)
        {
            // Open the Button Editor window.
            using (CustomToolButtonAddEdit CustomButtonAddEditWindow = new CustomToolButtonAddEdit())
            {
                // Change the Text of the Add/Edit button to words that actually make sense.
                CustomButtonAddEditWindow.Text = $"{(Functions.SettingsData.ClosedState.UseAppAcronymAsTitle ? "CRAP" : "Customizable Remote Administration Panel")} - Adding New Button";
                CustomButtonAddEditWindow.ButtonAddEdit.Text = "&Add";
                CustomButtonAddEditWindow.ButtonAddEditCancel.Text = "&Cancel";
                CustomButtonAddEditWindow.ButtonImageFile.Focus();
                CustomButtonAddEditWindow.ButtonImageFile.Text = string.Empty;
                CustomButtonAddEditWindow.ButtonConfirmRun.Checked = false;
                CustomButtonAddEditWindow.ButtonIgnoreVariable.Checked = false;
                CustomButtonAddEditWindow.ButtonKeepCommandWindowOpen.Checked = false;
                CustomButtonAddEditWindow.ButtonSkipCommandWindow.Checked = false;
                CustomButtonAddEditWindow.ButtonIgnoreVariableWhitespace.Checked = false;
                CustomButtonAddEditWindow.ButtonCaption.Text = string.Empty;
                CustomButtonAddEditWindow.ButtonToolTip.Text = string.Empty;
                CustomButtonAddEditWindow.ButtonVisible.Checked = true;
                CustomButtonAddEditWindow.ButtonCommandPrefix.Text = string.Empty;
                CustomButtonAddEditWindow.ButtonCommandSuffix.Text = string.Empty;
                CustomButtonAddEditWindow.ButtonWorkingDir.Text = string.Empty;

                // The lower-cased name of the current ToolStrip renderer and this form's BackColor
                // are handed to Functions.SetFormStyle, the same way every dialog opened from this
                // form is styled.
                string ColorSchemeContext = ToolStripManager.Renderer.ToString().ToLower();
                Functions.SetFormStyle(CustomButtonAddEditWindow, ColorSchemeContext, this.BackColor);

                // ShowDialog blocks until the dialog closes, so the selection in this form cannot
                // change while it is open.
                _ = CustomButtonAddEditWindow.ShowDialog();

                if (CustomButtonAddEditWindow.DialogResult == DialogResult.OK)
                {
                    AddButtonEntry("button",
                                   CustomButtonAddEditWindow.ButtonVisible.Checked,
                                   CustomButtonAddEditWindow.ButtonCaption.Text,
                                   CustomButtonAddEditWindow.ButtonToolTip.Text,
                                   CustomButtonAddEditWindow.ButtonCommandPrefix.Text,
                                   CustomButtonAddEditWindow.ButtonCommandSuffix.Text,
                                   CustomButtonAddEditWindow.ButtonConfirmRun.Checked,
                                   CustomButtonAddEditWindow.ButtonIgnoreVariable.Checked,
                                   CustomButtonAddEditWindow.ButtonIgnoreVariableWhitespace.Checked,
                                   CustomButtonAddEditWindow.ButtonKeepCommandWindowOpen.Checked,
                                   CustomButtonAddEditWindow.ButtonSkipCommandWindow.Checked,
                                   CustomButtonAddEditWindow.ButtonWorkingDir.Text,
                                   CustomButtonAddEditWindow.ButtonImageFile.Text, false);

                    // Set the modified state label to modified.
                    if (LayoutModified == false)
                    {
                        tsModified.Text = "Modified: Yes";
                        LayoutModified = true;
                    }
                }
            }
        }

        /// <summary>
        /// Same flow as AddButton_Click but with the layout-link dialog; the link target goes in as
        /// the command prefix, and the command suffix, working directory and every option flag are
        /// fixed to empty or false.
        /// </summary>
        private void AddLayoutLink_Click(object sender, EventArgs e)
        {
            // Open the Layout Link Editor window.
            using (CustomToolLayoutLinkAddEdit CustomLayoutLinkAddEditWindow = new CustomToolLayoutLinkAddEdit())
            {
                // Change the Text of the Add/Edit button to words that actually make sense.
                CustomLayoutLinkAddEditWindow.Text = $"{(Functions.SettingsData.ClosedState.UseAppAcronymAsTitle ? "CRAP" : "Customizable Remote Administration Panel")} - Adding New Layout Link";
                CustomLayoutLinkAddEditWindow.ButtonAddEdit.Text = "&Add";
                CustomLayoutLinkAddEditWindow.ButtonAddEditCancel.Text = "&Cancel";
                CustomLayoutLinkAddEditWindow.ButtonImageFile.Focus();
                CustomLayoutLinkAddEditWindow.ButtonImageFile.Text = string.Empty;
                CustomLayoutLinkAddEditWindow.ButtonCaption.Text = string.Empty;
                CustomLayoutLinkAddEditWindow.ButtonToolTip.Text = string.Empty;
                CustomLayoutLinkAddEditWindow.ButtonVisible.Checked = true;
                CustomLayoutLinkAddEditWindow.ButtonLinkToLayout.Text = string.Empty;

                string ColorSchemeContext = ToolStripManager.Renderer.ToString().ToLower();
                Functions.SetFormStyle(CustomLayoutLinkAddEditWindow, ColorSchemeContext, this.BackColor);

                _ = CustomLayoutLinkAddEditWindow.ShowDialog();

                if (CustomLayoutLinkAddEditWindow.DialogResult == DialogResult.OK)
                {
                    AddButtonEntry("layoutlink",
                                   CustomLayoutLinkAddEditWindow.ButtonVisible.Checked,
                                   CustomLayoutLinkAddEditWindow.ButtonCaption.Text,
                                   CustomLayoutLinkAddEditWindow.ButtonToolTip.Text,
                                   CustomLayoutLinkAddEditWindow.ButtonLinkToLayout.Text,
                                   string.Empty,
                                   false,
                                   false,
                                   false,
                                   false,
                                   false,
                                   string.Empty,
                                   CustomLayoutLinkAddEditWindow.ButtonImageFile.Text, false);

                    // Set the modified state label to modified.
                    if (LayoutModified == false)
                    {
                        tsModified.Text = "Modified: Yes";
                        LayoutModified = true;
                    }
                }
            }
        }

        /// <summary>
        /// With Shift held and a row selected, the separator is inserted before the selected row.
        /// Otherwise it is appended at the end.
        /// </summary>
        private void AddSeparator_Click(object sender, EventArgs e)
        {
            // Check if the shift key was being pressed when the 'Add' -> 'Separator' option was clicked.
            if (Control.ModifierKeys == Keys.Shift && ButtonListing.SelectedRows.Count > 0)
            {
                // Shift has to be the only modifier held. Inserting at the selected index puts the
                // new entry before the selected one; for example, with index 2 selected the
                // separator becomes index 2 and the old entry moves to 3.
                CustomLayout.Insert(ButtonListing.SelectedRows[0].Index, new CustomToolButton { ControlType = "separator", Visible = "true" });
            }
            else
            {
                // A separator carries only a control type and a visible flag; every other field
                // keeps the CustomToolButton default.
                CustomLayout.Add(new CustomToolButton { ControlType = "separator", Visible = "true" });
            }

            // Update modification status.
            if (LayoutModified == false)
            {
                tsModified.Text = "Modified: Yes";
                LayoutModified = true;
            }
        }

        /// <summary>
        /// With Shift held and a row selected, the line break is inserted before the selected row.
        /// Otherwise it is appended at the end.
        /// </summary>
        private void AddLinebreak_Click(object sender, EventArgs e)
        {
            // Check if the shift key was being pressed when the 'Add' -> 'Line Break' option was clicked.
            if (Control.ModifierKeys == Keys.Shift && ButtonListing.SelectedRows.Count > 0)
            {
                // Same placement rule as AddSeparator_Click: with Shift alone held, the line break
                // goes before the selected row, otherwise at the end.
                CustomLayout.Insert(ButtonListing.SelectedRows[0].Index, new CustomToolButton { ControlType = "linebreak", Visible = "true" });
            }
            else
            {
                CustomLayout.Add(new CustomToolButton { ControlType = "linebreak", Visible = "true" });
            }

            // Update modification status.
            if (LayoutModified == false)
            {
                tsModified.Text = "Modified: Yes";
                LayoutModified = true;
            }
        }

        /// <summary>
        /// Copying opens the matching dialog prefilled from the selected entry and, on OK, appends
        /// a new entry at the end of the list; the original entry is left as it is.
        /// </summary>
        private void CopyButton_Click(object sender, EventArgs e)
        {
            // Check if there are controls and exactly one of them is selected.
            if (CustomLayout.Count < 1 || ButtonListing.SelectedRows.Count != 1)
            {
                // Returns silently, with no message, when the list is empty or the selection is
                // not exactly one row.
                return;
            }

            int SelectedIndex = ButtonListing.SelectedRows[0].Index;
            // From here on the entry's string flags are turned back into check box states through
            // the IsTrueFalse extension.
            if (ButtonListing.SelectedRows.Count == 1 && CustomLayout[SelectedIndex].ControlType.ToLower() == "button")
            {
                using (CustomToolButtonAddEdit CustomButtonAddEditWindow = new CustomToolButtonAddEdit())
                {
                    CustomButtonAddEditWindow.Text = $"{(Functions.SettingsData.ClosedState.UseAppAcronymAsTitle ? "CRAP" : "Customizable Remote Administration Panel")} - Copying Button";
                    CustomButtonAddEditWindow.ButtonAddEdit.Text = "&Add";
                    CustomButtonAddEditWindow.ButtonAddEditCancel.Text = "&Cancel";
                    CustomButtonAddEditWindow.ButtonImageFile.Focus();
                    CustomButtonAddEditWindow.ButtonImageFile.Text = CustomLayout[SelectedIndex].ImageFile;
                    CustomButtonAddEditWindow.ButtonConfirmRun.Checked = CustomLayout[SelectedIndex].ConfirmRun.IsTrueFalse();
                    CustomButtonAddEditWindow.ButtonIgnoreVariable.Checked = CustomLayout[SelectedIndex].IgnoreVariable.IsTrueFalse();
                    CustomButtonAddEditWindow.ButtonKeepCommandWindowOpen.Checked = CustomLayout[SelectedIndex].KeepCommandWindowOpen.IsTrueFalse();
                    CustomButtonAddEditWindow.ButtonSkipCommandWindow.Checked = CustomLayout[SelectedIndex].SkipCommandWindow.IsTrueFalse();
                    CustomButtonAddEditWindow.ButtonIgnoreVariableWhitespace.Checked = CustomLayout[SelectedIndex].IgnoreVariableWhitespace.IsTrueFalse();
                    CustomButtonAddEditWindow.ButtonCaption.Text = CustomLayout[SelectedIndex].Caption;
                    CustomButtonAddEditWindow.ButtonToolTip.Text = CustomLayout[SelectedIndex].ToolTip;
                    CustomButtonAddEditWindow.ButtonVisible.Checked = CustomLayout[SelectedIndex].Visible.IsTrueFalse();
                    CustomButtonAddEditWindow.ButtonCommandPrefix.Text = CustomLayout[SelectedIndex].CommandPrefix;
                    CustomButtonAddEditWindow.ButtonCommandSuffix.Text = CustomLayout[SelectedIndex].CommandSuffix;
                    CustomButtonAddEditWindow.ButtonWorkingDir.Text = CustomLayout[SelectedIndex].WorkingDirectory;

                    string ColorSchemeContext = ToolStripManager.Renderer.ToString().ToLower();
                    Functions.SetFormStyle(CustomButtonAddEditWindow, ColorSchemeContext, this.BackColor);

                    _ = CustomButtonAddEditWindow.ShowDialog();

                    if (CustomButtonAddEditWindow.DialogResult == DialogResult.OK)
                    {
                        AddButtonEntry("button",
                                       CustomButtonAddEditWindow.ButtonVisible.Checked,
                                       CustomButtonAddEditWindow.ButtonCaption.Text,
                                       CustomButtonAddEditWindow.ButtonToolTip.Text,
                                       CustomButtonAddEditWindow.ButtonCommandPrefix.Text,
                                       CustomButtonAddEditWindow.ButtonCommandSuffix.Text,
                                       CustomButtonAddEditWindow.ButtonConfirmRun.Checked,
                                       CustomButtonAddEditWindow.ButtonIgnoreVariable.Checked,
                                       CustomButtonAddEditWindow.ButtonIgnoreVariableWhitespace.Checked,
                                       CustomButtonAddEditWindow.ButtonKeepCommandWindowOpen.Checked,
                                       CustomButtonAddEditWindow.ButtonSkipCommandWindow.Checked,
                                       CustomButtonAddEditWindow.ButtonWorkingDir.Text,
                                       CustomButtonAddEditWindow.ButtonImageFile.Text, false);
                        // Set the modified state label to modified.
                        if (LayoutModified == false)
                        {
                            tsModified.Text = "Modified: Yes";
                            LayoutModified = true;
                        }
                    }
                }
            }
            else if (ButtonListing.SelectedRows.Count == 1 && CustomLayout[SelectedIndex].ControlType.ToLower() == "layoutlink")
            {
                // Open the Layout Link Add/Edit window.
                using (CustomToolLayoutLinkAddEdit CustomLayoutLinkAddEditWindow = new CustomToolLayoutLinkAddEdit())
                {
                    CustomLayoutLinkAddEditWindow.Text = $"{(Functions.SettingsData.ClosedState.UseAppAcronymAsTitle ? "CRAP" : "Customizable Remote Administration Panel")} - Copying Layout Link";
                    CustomLayoutLinkAddEditWindow.ButtonAddEdit.Text = "&Add";
                    CustomLayoutLinkAddEditWindow.ButtonAddEditCancel.Text = "&Cancel";
                    CustomLayoutLinkAddEditWindow.ButtonImageFile.Focus();
                    CustomLayoutLinkAddEditWindow.ButtonImageFile.Text = CustomLayout[SelectedIndex].ImageFile;
                    CustomLayoutLinkAddEditWindow.ButtonCaption.Text = CustomLayout[SelectedIndex].Caption;
                    CustomLayoutLinkAddEditWindow.ButtonToolTip.Text = CustomLayout[SelectedIndex].ToolTip;
                    CustomLayoutLinkAddEditWindow.ButtonVisible.Checked = CustomLayout[SelectedIndex].Visible.IsTrueFalse();
                    CustomLayoutLinkAddEditWindow.ButtonLinkToLayout.Text = CustomLayout[SelectedIndex].LinkTo;

                    string ColorSchemeContext = ToolStripManager.Renderer.ToString().ToLower();
                    Functions.SetFormStyle(CustomLayoutLinkAddEditWindow, ColorSchemeContext, this.BackColor);

                    _ = CustomLayoutLinkAddEditWindow.ShowDialog();

                    if (CustomLayoutLinkAddEditWindow.DialogResult == DialogResult.OK)
                    {
                        AddButtonEntry("layoutlink",
                                       CustomLayoutLinkAddEditWindow.ButtonVisible.Checked,
                                       CustomLayoutLinkAddEditWindow.ButtonCaption.Text,
                                       CustomLayoutLinkAddEditWindow.ButtonToolTip.Text,
                                       CustomLayoutLinkAddEditWindow.ButtonLinkToLayout.Text,
                                       string.Empty,
                                       false,
                                       false,
                                       false,
                                       false,
                                       false,
                                       string.Empty,
                                       CustomLayoutLinkAddEditWindow.ButtonImageFile.Text, false);
                        // Set the modified state label to modified.
                        if (LayoutModified == false)
                        {
                            tsModified.Text = "Modified: Yes";
                            LayoutModified = true;
                        }
                    }
                }
            }
            else // Do not run the copy code if anything but a button or layout link is selected.
            {
                if (ButtonListing.SelectedRows.Count == 1 && CustomLayout[SelectedIndex].ControlType.ToLower() != "button" || CustomLayout[SelectedIndex].ControlType.ToLower() != "layoutlink")
                {
                    _ = MessageBox.Show($"You cannot copy a {CustomLayout[SelectedIndex].ControlType.ToLower()}.", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    _ = MessageBox.Show("No control is selected to copy.", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Mirrors CopyButton_Click, but passes isEdit true to AddButtonEntry so the selected entry
        /// is replaced in place and keeps its position in the list.
        /// </summary>
        private void EditButton_Click(object sender, EventArgs e)
        {
            // Check if there are controls and exactly one of them is selected.
            if (CustomLayout.Count < 1 || ButtonListing.SelectedRows.Count != 1)
            {
                return;
            }

            int SelectedIndex = ButtonListing.SelectedRows[0].Index;
            if (ButtonListing.SelectedRows.Count == 1 && CustomLayout[SelectedIndex].ControlType.ToLower() == "button")
            {
                using (CustomToolButtonAddEdit CustomButtonAddEditWindow = new CustomToolButtonAddEdit())
                {
                    // Change the Text of the Add/Edit button to words that actually make sense.
                    CustomButtonAddEditWindow.Text = $"{(Functions.SettingsData.ClosedState.UseAppAcronymAsTitle ? "CRAP" : "Customizable Remote Administration Panel")} - Editing Button";
                    // The confirm button reads "Save Changes" here instead of "Add".
                    CustomButtonAddEditWindow.ButtonAddEdit.Text = "&Save Changes";
                    CustomButtonAddEditWindow.ButtonAddEditCancel.Text = "&Cancel";
                    CustomButtonAddEditWindow.ButtonImageFile.Focus();
                    CustomButtonAddEditWindow.ButtonImageFile.Text = CustomLayout[SelectedIndex].ImageFile;
                    CustomButtonAddEditWindow.ButtonConfirmRun.Checked = CustomLayout[SelectedIndex].ConfirmRun.IsTrueFalse();
                    CustomButtonAddEditWindow.ButtonIgnoreVariable.Checked = CustomLayout[SelectedIndex].IgnoreVariable.IsTrueFalse();
                    CustomButtonAddEditWindow.ButtonKeepCommandWindowOpen.Checked = CustomLayout[SelectedIndex].KeepCommandWindowOpen.IsTrueFalse();
                    CustomButtonAddEditWindow.ButtonSkipCommandWindow.Checked = CustomLayout[SelectedIndex].SkipCommandWindow.IsTrueFalse();
                    CustomButtonAddEditWindow.ButtonIgnoreVariableWhitespace.Checked = CustomLayout[SelectedIndex].IgnoreVariableWhitespace.IsTrueFalse();
                    CustomButtonAddEditWindow.ButtonCaption.Text = CustomLayout[SelectedIndex].Caption;
                    CustomButtonAddEditWindow.ButtonToolTip.Text = CustomLayout[SelectedIndex].ToolTip;
                    CustomButtonAddEditWindow.ButtonVisible.Checked = CustomLayout[SelectedIndex].Visible.IsTrueFalse();
                    CustomButtonAddEditWindow.ButtonCommandPrefix.Text = CustomLayout[SelectedIndex].CommandPrefix;
                    CustomButtonAddEditWindow.ButtonCommandSuffix.Text = CustomLayout[SelectedIndex].CommandSuffix;
                    CustomButtonAddEditWindow.ButtonWorkingDir.Text = CustomLayout[SelectedIndex].WorkingDirectory;

                    string ColorSchemeContext = ToolStripManager.Renderer.ToString().ToLower();
                    Functions.SetFormStyle(CustomButtonAddEditWindow, ColorSchemeContext, this.BackColor);

                    _ = CustomButtonAddEditWindow.ShowDialog();

                    if (CustomButtonAddEditWindow.DialogResult == DialogResult.OK)
                    {
                        // With isEdit true, AddButtonEntry disposes the old entry's DisplayImage
                        // and writes the new entry at the selected index, which is still the same
                        // row because the modal dialog kept the selection from changing.
                        AddButtonEntry("button",
                                       CustomButtonAddEditWindow.ButtonVisible.Checked,
                                       CustomButtonAddEditWindow.ButtonCaption.Text,
                                       CustomButtonAddEditWindow.ButtonToolTip.Text,
                                       CustomButtonAddEditWindow.ButtonCommandPrefix.Text,
                                       CustomButtonAddEditWindow.ButtonCommandSuffix.Text,
                                       CustomButtonAddEditWindow.ButtonConfirmRun.Checked,
                                       CustomButtonAddEditWindow.ButtonIgnoreVariable.Checked,
                                       CustomButtonAddEditWindow.ButtonIgnoreVariableWhitespace.Checked,
                                       CustomButtonAddEditWindow.ButtonKeepCommandWindowOpen.Checked,
                                       CustomButtonAddEditWindow.ButtonSkipCommandWindow.Checked,
                                       CustomButtonAddEditWindow.ButtonWorkingDir.Text,
                                       CustomButtonAddEditWindow.ButtonImageFile.Text, true);

                        // Set the modified state label to modified.
                        if (LayoutModified == false)
                        {
                            tsModified.Text = "Modified: Yes";
                            LayoutModified = true;
                        }
                    }
                }
            }
            else if (ButtonListing.SelectedRows.Count == 1 && CustomLayout[SelectedIndex].ControlType.ToLower() == "layoutlink")
            {
                // Open the Layout Link Add/Edit window.
                using (CustomToolLayoutLinkAddEdit CustomLayoutLinkAddEditWindow = new CustomToolLayoutLinkAddEdit())
                {
                    // Change the Text of the Add/Edit button to words that actually make sense.
                    CustomLayoutLinkAddEditWindow.Text = $"{(Functions.SettingsData.ClosedState.UseAppAcronymAsTitle ? "CRAP" : "Customizable Remote Administration Panel")} - Editing Layout Link";
                    CustomLayoutLinkAddEditWindow.ButtonAddEdit.Text = "&Save Changes";
                    CustomLayoutLinkAddEditWindow.ButtonAddEditCancel.Text = "&Cancel";
                    CustomLayoutLinkAddEditWindow.ButtonImageFile.Focus();
                    CustomLayoutLinkAddEditWindow.ButtonImageFile.Text = CustomLayout[SelectedIndex].ImageFile;
                    CustomLayoutLinkAddEditWindow.ButtonCaption.Text = CustomLayout[SelectedIndex].Caption;
                    CustomLayoutLinkAddEditWindow.ButtonToolTip.Text = CustomLayout[SelectedIndex].ToolTip;
                    CustomLayoutLinkAddEditWindow.ButtonVisible.Checked = CustomLayout[SelectedIndex].Visible.IsTrueFalse();
                    CustomLayoutLinkAddEditWindow.ButtonLinkToLayout.Text = CustomLayout[SelectedIndex].LinkTo;

                    string ColorSchemeContext = ToolStripManager.Renderer.ToString().ToLower();
                    Functions.SetFormStyle(CustomLayoutLinkAddEditWindow, ColorSchemeContext, this.BackColor);

                    _ = CustomLayoutLinkAddEditWindow.ShowDialog();

                    if (CustomLayoutLinkAddEditWindow.DialogResult == DialogResult.OK)
                    {
                        AddButtonEntry("layoutlink",
                                       CustomLayoutLinkAddEditWindow.ButtonVisible.Checked,
                                       CustomLayoutLinkAddEditWindow.ButtonCaption.Text,
                                       CustomLayoutLinkAddEditWindow.ButtonToolTip.Text,
                                       CustomLayoutLinkAddEditWindow.ButtonLinkToLayout.Text,
                                       string.Empty,
                                       false,
                                       false,
                                       false,
                                       false,
                                       false,
                                       string.Empty,
                                       CustomLayoutLinkAddEditWindow.ButtonImageFile.Text, true);

                        // Set the modified state label to modified.
                        if (LayoutModified == false)
                        {
                            tsModified.Text = "Modified: Yes";
                            LayoutModified = true;
                        }
                    }
                }
            }
            else // Do not run the edit code if anything but a button or layout link is selected.
            {
                if (ButtonListing.SelectedRows.Count == 1 && CustomLayout[SelectedIndex].ControlType.ToLower() != "button" || CustomLayout[SelectedIndex].ControlType.ToLower() != "layoutlink")
                {
                    _ = MessageBox.Show($"You cannot edit a {CustomLayout[SelectedIndex].ControlType.ToLower()}.", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    _ = MessageBox.Show("No control is selected to edit.", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Builds a button from a .lnk or .exe file. For a shortcut, the target path, arguments,
        /// icon index and working directory are read through the shell link interfaces, and a
        /// shortcut whose target is not an .exe ends without adding anything. With SkipDialog false
        /// the prefilled dialog is shown and OK adds the entry; with SkipDialog true the prefilled
        /// values are added directly.
        /// </summary>
        public void AddButtonFromLinkFile(string Filename, bool SkipDialog = false)
        {
            // Open the Button Editor window.
            using (CustomToolButtonAddEdit CustomButtonAddEditWindow = new CustomToolButtonAddEdit())
            {
                // Change the Text of the Add/Edit button to words that actually make sense.
                CustomButtonAddEditWindow.Text = $"{(Functions.SettingsData.ClosedState.UseAppAcronymAsTitle ? "CRAP" : "Customizable Remote Administration Panel")} - Adding New Button";

                // Set the lnk options to empty.
                string lnkFile = string.Empty;
                string lnkArguments = string.Empty;
                string lnkWorkingDir = string.Empty;
                string lnkDescription = string.Empty;
                string FormattedDescription = string.Empty;
                string lnkIconPath = string.Empty;
                // A shortcut overwrites this from GetIconLocation and a direct .exe sets it to 0.
                int lnkIconIndex = -1;
                if (Filename.ToLower().EndsWith(".lnk"))
                {
                    // Load the LNK file data into variables
                    NativeMethods.ShellLink Shortcut = new NativeMethods.ShellLink();
                    ((NativeMethods.IPersistFile)Shortcut).Load(Filename, 0);

                    // You can get the path & args even if file is missing
                    StringBuilder sb = new StringBuilder(260);

                    // Get the file referenced in the lnk file.
                    NativeMethods.WIN32_FIND_DATAW data = new NativeMethods.WIN32_FIND_DATAW();
                    ((NativeMethods.IShellLinkW)Shortcut).GetPath(sb, sb.Capacity, out data, 0);
                    // One StringBuilder is reused for every getter; its capacity is passed as the
                    // buffer size and it is cleared after each read so values do not run together.
                    lnkFile = sb.ToString();
                    _ = sb.Clear();

                    ((NativeMethods.IShellLinkW)Shortcut).GetArguments(sb, sb.Capacity);
                    lnkArguments = sb.ToString();
                    _ = sb.Clear();

                    // Get the icon index.
                    ((NativeMethods.IShellLinkW)Shortcut).GetIconLocation(sb, sb.Capacity, out lnkIconIndex);
                    // The icon file path written into the builder is discarded by this Clear; only
                    // the icon index is kept and later paired with the target executable's path.
                    _ = sb.Clear();

                    // Working Folder
                    ((NativeMethods.IShellLinkW)Shortcut).GetWorkingDirectory(sb, sb.Capacity);
                    lnkWorkingDir = sb.ToString();
                    _ = sb.Clear();

                    // Check if the lnk target is an executable file.
                    if (lnkFile.ToLower().EndsWith(".exe"))
                    {
                        // A shortcut whose .exe target no longer exists still yields a button,
                        // only without a caption or tooltip.
                        if (File.Exists(lnkFile))
                        {
                            // The caption source is the shortcut's own file name without
                            // extension, not the target's, e.g. "Editor.lnk" gives "Editor".
                            lnkDescription = Path.GetFileNameWithoutExtension(Filename);
                        }

                        // The image value has the form "<path>;<index>", with the path from
                        // Functions.GetVariableFromFilePath, e.g. icon index 2 yields a value
                        // ending in ";2".
                        lnkIconPath = $"{Functions.GetVariableFromFilePath(lnkFile)};{lnkIconIndex}";
                    }
                    else
                    {
                        // A shortcut to anything other than an .exe ends here and nothing is
                        // added.
                        CustomButtonAddEditWindow.Dispose();
                        return;
                    }
                }
                else if (Filename.ToLower().EndsWith(".exe"))
                {
                    // A dropped executable is its own target; it has no arguments or working
                    // directory, and icon index 0 is used.
                    lnkFile = Filename;
                    lnkIconIndex = 0;

                    // Check if the target is an executable file.
                    if (lnkFile.ToLower().EndsWith(".exe"))
                    {
                        if (File.Exists(lnkFile))
                        {
                            lnkDescription = Path.GetFileNameWithoutExtension(Filename);
                        }

                        lnkIconPath = $"{Functions.GetVariableFromFilePath(lnkFile)};{lnkIconIndex}";
                    }
                    else
                    {
                        CustomButtonAddEditWindow.Dispose();
                        return;
                    }
                }

                // Check if makeshift custom layout is being used and don't use the description data.
                if (Functions.SettingsData.ButtonProperties.ButtonUseCustomLayout == false)
                {
                    // When ButtonUseCustomLayout is off, the plain name becomes the tooltip and
                    // the caption gets the two characters backslash and n in front, since the
                    // verbatim string is not an escape: "Editor" becomes the caption "\nEditor"
                    // and the tooltip "Editor". With it on, the caption is the plain name and the
                    // tooltip stays empty.
                    FormattedDescription = lnkDescription;
                    lnkDescription = lnkDescription.Length > 0 ? $@"\n{lnkDescription}" : string.Empty;
                }

                // Change the Text of the Add/Edit button to words that actually make sense.
                CustomButtonAddEditWindow.ButtonAddEdit.Text = "&Add";
                CustomButtonAddEditWindow.ButtonAddEditCancel.Text = "&Cancel";
                CustomButtonAddEditWindow.ButtonImageFile.Focus();
                CustomButtonAddEditWindow.ButtonImageFile.Text = lnkIconPath ?? "";
                CustomButtonAddEditWindow.ButtonConfirmRun.Checked = false;
                // IgnoreVariable and SkipCommandWindow start checked and the other options
                // unchecked; the user can change them in the dialog unless SkipDialog is true.
                CustomButtonAddEditWindow.ButtonIgnoreVariable.Checked = true;
                CustomButtonAddEditWindow.ButtonKeepCommandWindowOpen.Checked = false;
                CustomButtonAddEditWindow.ButtonSkipCommandWindow.Checked = true;
                CustomButtonAddEditWindow.ButtonIgnoreVariableWhitespace.Checked = false;
                CustomButtonAddEditWindow.ButtonCaption.Text = lnkDescription.Length > 0 ? lnkDescription : string.Empty;
                CustomButtonAddEditWindow.ButtonToolTip.Text = FormattedDescription.Length > 0 ? FormattedDescription : string.Empty;
                CustomButtonAddEditWindow.ButtonVisible.Checked = true;
                // The converted target path is enclosed in double quotes before it becomes the
                // command prefix.
                CustomButtonAddEditWindow.ButtonCommandPrefix.Text = "\"" + Functions.GetVariableFromFilePath(lnkFile) + "\"";
                CustomButtonAddEditWindow.ButtonCommandSuffix.Text = lnkArguments.Length > 0 ? lnkArguments ?? "" : string.Empty;
                CustomButtonAddEditWindow.ButtonWorkingDir.Text = lnkWorkingDir.Length > 0 ? Functions.GetVariableFromFilePath(lnkWorkingDir) ?? "" : string.Empty;

                // Check if "skip dialog" is true or false.
                if (SkipDialog == false)
                {
                    string ColorSchemeContext = ToolStripManager.Renderer.ToString().ToLower();
                    Functions.SetFormStyle(CustomButtonAddEditWindow, ColorSchemeContext, this.BackColor);
                    _ = CustomButtonAddEditWindow.ShowDialog();
                    if (CustomButtonAddEditWindow.DialogResult == DialogResult.OK)
                    {
                        AddButtonEntry("button",
                                       CustomButtonAddEditWindow.ButtonVisible.Checked,
                                       CustomButtonAddEditWindow.ButtonCaption.Text,
                                       CustomButtonAddEditWindow.ButtonToolTip.Text,
                                       CustomButtonAddEditWindow.ButtonCommandPrefix.Text,
                                       CustomButtonAddEditWindow.ButtonCommandSuffix.Text,
                                       CustomButtonAddEditWindow.ButtonConfirmRun.Checked,
                                       CustomButtonAddEditWindow.ButtonIgnoreVariable.Checked,
                                       CustomButtonAddEditWindow.ButtonIgnoreVariableWhitespace.Checked,
                                       CustomButtonAddEditWindow.ButtonKeepCommandWindowOpen.Checked,
                                       CustomButtonAddEditWindow.ButtonSkipCommandWindow.Checked,
                                       CustomButtonAddEditWindow.ButtonWorkingDir.Text,
                                       CustomButtonAddEditWindow.ButtonImageFile.Text, false);

                        // Set the modified state label to modified.
                        if (LayoutModified == false)
                        {
                            tsModified.Text = "Modified: Yes";
                            LayoutModified = true;
                        }
                    }
                }
                else if (SkipDialog == true)
                {
                    // Without the dialog being shown, the values still come from its controls as
                    // prefilled above, which is why the dialog is created on both paths.
                    AddButtonEntry("button",
                                   CustomButtonAddEditWindow.ButtonVisible.Checked,
                                   CustomButtonAddEditWindow.ButtonCaption.Text,
                                   CustomButtonAddEditWindow.ButtonToolTip.Text,
                                   CustomButtonAddEditWindow.ButtonCommandPrefix.Text,
                                   CustomButtonAddEditWindow.ButtonCommandSuffix.Text,
                                   CustomButtonAddEditWindow.ButtonConfirmRun.Checked,
                                   CustomButtonAddEditWindow.ButtonIgnoreVariable.Checked,
                                   CustomButtonAddEditWindow.ButtonIgnoreVariableWhitespace.Checked,
                                   CustomButtonAddEditWindow.ButtonKeepCommandWindowOpen.Checked,
                                   CustomButtonAddEditWindow.ButtonSkipCommandWindow.Checked,
                                   CustomButtonAddEditWindow.ButtonWorkingDir.Text,
                                   CustomButtonAddEditWindow.ButtonImageFile.Text, false);

                    // Set the modified state label to modified.
                    if (LayoutModified == false)
                    {
                        tsModified.Text = "Modified: Yes";
                        LayoutModified = true;
                    }
                }
            }

            GC.Collect();
        }

        /// <summary>
        /// Asks for confirmation with No as the default button, then disposes the entry's image and
        /// removes it from the bound list; answering No leaves everything as it was.
        /// </summary>
        private void DeleteButton_Click(object sender, EventArgs e)
        {
            // Check if there are any controls.
            if (CustomLayout.Count < 1)
            {
                return;
            }

            if (ButtonListing.SelectedRows.Count == 1)
            {
                // The prompt names the entry by its caption with every literal "\n" pair replaced
                // by a space and trimmed, falling back to the control type when the caption is
                // empty: a caption "\nEditor" is shown as "Editor", and a separator as
                // "separator".
                DialogResult UserResponse = MessageBox.Show($"Are you sure you want to delete \"{(CustomLayout[ButtonListing.SelectedRows[0].Index].Caption.Length > 0 ? Functions.ReplaceString(CustomLayout[ButtonListing.SelectedRows[0].Index].Caption, @"\n", " ", StringComparison.OrdinalIgnoreCase).Trim() : CustomLayout[ButtonListing.SelectedRows[0].Index].ControlType)}\"?", "Notice: Delete selected control?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (UserResponse != DialogResult.Yes)
                {
                    return;
                }

                // Dispose of Image if in use.
                CustomLayout[ButtonListing.SelectedRows[0].Index].DisplayImage?.Dispose();

                // Remove it from the ButtonListing control and memory.
                CustomLayout.RemoveAt(ButtonListing.SelectedRows[0].Index);

                // Cleanup.
                GC.Collect();

                // Set the modified state label to modified.
                if (LayoutModified == false)
                {
                    tsModified.Text = "Modified: Yes";
                    LayoutModified = true;
                }
            }
            else
            {
                _ = MessageBox.Show("No control is selected to delete.", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void MoveButtonUp_Click(object sender, EventArgs e)
        {
            MoveButton(MoveDirection.Up);
        }

        private void MoveButtonDown_Click(object sender, EventArgs e)
        {
            MoveButton(MoveDirection.Down);
        }

        /// <summary>
        /// Moves the selected entry while treating hidden entries specially: it counts hidden
        /// entries between the selection and the next visible one in that direction and uses the
        /// count as the distance. The result is clamped so the insert index stays inside the list,
        /// and the current cell follows the moved entry.
        /// </summary>
        private void MoveButton(MoveDirection DirectionToMove)
        {
            // Move the selected control in the given direction.
            if (ButtonListing.SelectedRows.Count > 0)
            {
                int SelectedIndex = ButtonListing.SelectedRows[0].Index;
                ButtonListing.Rows[SelectedIndex].Cells[0].Selected = true;
                var SelectedButton = CustomLayout[SelectedIndex];
                int Offset = 0;
                switch (DirectionToMove)
                {
                    case MoveDirection.Up:
                        // Offset loop to position the move properly.
                        if (WindowVisible == false)
                        {
                            // When the editor window is hidden the count starts at 1, so the move
                            // also steps past the first visible neighbour; when shown it starts at
                            // 0.
                            Offset = 1;
                        }

                        int PreviousIndex = SelectedIndex;
                        // Walking upward, each hidden entry adds one to Offset and the first
                        // visible entry stops the walk without adding. Example with the window
                        // shown: selected index 3, index 2 hidden and index 1 visible give Offset
                        // 1, so the entry is reinserted at 2, just below the visible entry at 1.
                        while (PreviousIndex > 0)
                        {
                            PreviousIndex--;
                            if (CustomLayout[PreviousIndex].Visible.ToLower().IsTrueFalse())
                            {
                                break;
                            }
                            else
                            {
                                Offset++;
                            }
                        }

                        // Set the offset properly based off hidden items present in the target direction.
                        Offset = Offset == 0 ? 1 : Offset;
                        // An Offset of 0 (visible neighbour directly above) first becomes 1, a
                        // plain swap; then an offset reaching past index 0 is reduced by one.
                        // Example with the window hidden: selected index 1 and index 0 hidden give
                        // Offset 2, and 1 - 2 < 0 reduces it to 1, so the entry goes to index 0.
                        Offset = SelectedIndex - Offset < 0 ? Offset - 1 : Offset;

                        // At index 0 nothing is moved.
                        if (ButtonListing.SelectedRows[0].Index != 0)
                        {
                            // Removing first and then inserting at SelectedIndex - Offset places
                            // the entry at that final index; indexes below SelectedIndex are
                            // unaffected by the removal, so no correction is needed.
                            CustomLayout.RemoveAt(SelectedIndex);
                            CustomLayout.Insert(SelectedIndex - Offset, SelectedButton);
                            ButtonListing.CurrentCell = ButtonListing.Rows[SelectedIndex - Offset].Cells[0];
                        }
                        break;
                    case MoveDirection.Down:
                        // Offset loop to position the move properly.
                        if (WindowVisible == false)
                        {
                            Offset = 1;
                        }

                        int NextIndex = SelectedIndex;
                        while (NextIndex < CustomLayout.Count - 1)
                        {
                            NextIndex++;
                            if (CustomLayout[NextIndex].Visible.ToLower().IsTrueFalse())
                            {
                                break;
                            }
                            else
                            {
                                Offset++;
                            }
                        }

                        // Set the offset properly based off hidden items present in the target direction.
                        Offset = Offset == 0 ? 1 : Offset;
                        // Same rule mirrored: the target must not pass the last index. Example
                        // with the window shown: selected index 1 in a 3-entry list with index 2
                        // hidden gives Offset 1, and 1 + 1 is not above 2, so the entry goes to
                        // index 2.
                        Offset = SelectedIndex + Offset > CustomLayout.Count - 1 ? Offset - 1 : Offset;

                        if (ButtonListing.SelectedRows[0].Index < CustomLayout.Count - 1)
                        {
                            // After RemoveAt the list is one shorter, and inserting at
                            // SelectedIndex + Offset puts the entry at its final index; for the
                            // example above, [0, 1, 2] becomes [0, 2] and then [0, 2, 1].
                            CustomLayout.RemoveAt(SelectedIndex);
                            CustomLayout.Insert(SelectedIndex + Offset, SelectedButton);
                            // Moving the current cell to the new row makes the grid select it,
                            // which raises ButtonListing_SelectionChanged and refreshes the move
                            // commands for the new position.
                            ButtonListing.CurrentCell = ButtonListing.Rows[SelectedIndex + Offset].Cells[0];
                        }
                        break;
                }

                // Set the modified state label to modified.
                if (LayoutModified == false)
                {
                    tsModified.Text = "Modified: Yes";
                    LayoutModified = true;
                }
            }
            else
            {
                _ = MessageBox.Show($"No button is selected to move {(DirectionToMove == MoveDirection.Up ? "left" : "right")}.", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The path is the LayoutFile from settings, the same one LayoutEditor_Load read from.
        /// </summary>
        private void MenuFileSave_Click(object sender, EventArgs e)
        {
            // Save the layout.
            PrepareThenSaveLayoutData(Functions.SettingsData.ClosedState.LayoutFile);
        }

        private void MenuFileExit_Click(object sender, EventArgs e)
        {
            // Close raises LayoutEditor_FormClosing, so the unsaved-changes prompt applies here
            // too.
            Close();
        }

        private void SSCTEStrip_Paint(object sender, PaintEventArgs e)
        {
            // Paints a one-pixel line in the renderer's menu-item border colour along the top of
            // the status strip, separating it from the grid above.
            using (Pen BorderLine = new Pen(((ToolStripProfessionalRenderer)ToolStripManager.Renderer).ColorTable.MenuItemBorder, 1))
            {
                // Draw the top border line for the status strip.
                e.Graphics.DrawLine(BorderLine, 0, SSCTEStrip.ClientRectangle.Top, SSCTEStrip.ClientRectangle.Width, SSCTEStrip.ClientRectangle.Top);
            }
        }

        private void ButtonListing_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops are accepted, shown as a copy; the file type filter is applied later
            // in ButtonListing_DragDrop.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }

        private void ButtonListing_DragDrop(object sender, DragEventArgs e)
        {
            // Activating the editor brings it to the front before any per-file dialogs open.
            Activate();
            // Filter and sort the files alphabetically.
            string[] FilePaths = (string[])e.Data.GetData(DataFormats.FileDrop);
            // Only names ending in ".exe" or ".lnk", in any case, are kept, then sorted with the
            // default string comparer so buttons are added in name order; for example, dropping
            // "b.lnk", "a.exe" and "notes.txt" leaves "a.exe" then "b.lnk".
            FilePaths = FilePaths.Where(filedata => filedata.ToLower().EndsWith(".exe") || filedata.ToLower().EndsWith(".lnk")).OrderBy(filepath => filepath).ToArray();
            if (FilePaths.Length >= 1)
            {
                // Holding Ctrl alone adds each file without dialogs, through AddButtonFromLinkFile
                // with SkipDialog true, and paths that no longer exist are passed over silently.
                // Otherwise each file gets its own prefilled dialog.
                if (ModifierKeys == Keys.Control)
                {
                    foreach (string file in FilePaths)
                    {
                        if (File.Exists(file))
                        {
                            if (file.ToLower().EndsWith(".lnk") || file.ToLower().EndsWith(".exe"))
                            {
                                AddButtonFromLinkFile(file, true);
                            }
                        }
                        else if (Directory.Exists(file))
                        {
                            continue;
                        }
                    }
                }
                else
                {
                    // Perform the extraction for each file.
                    foreach (string file in FilePaths)
                    {
                        if (File.Exists(file))
                        {
                            if (file.ToLower().EndsWith(".lnk") || file.ToLower().EndsWith(".exe"))
                            {
                                AddButtonFromLinkFile(file);
                            }
                            else
                            {
                                _ = MessageBox.Show($"Skipping '{file}'{Environment.NewLine}{Environment.NewLine}Reason: It is not a lnk or exe file.", "Info: Only .lnk and .exe file.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                        else if (Directory.Exists(file))
                        {
                            continue;
                        }
                        else
                        {
                            // Without Ctrl, a dropped path that is neither an existing file nor a
                            // folder is reported instead of skipped.
                            _ = MessageBox.Show($"The file '{file}' does not exist.", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
            else
            {
                // Reached when nothing in the drop ends in ".exe" or ".lnk", which includes a drop
                // of only ordinary folders.
                _ = MessageBox.Show("No valid files detected in the dropped file list.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
