/*
 * Builds and handles the layout menus of the main window: it scans the layouts directory for XML
 * files and fills the Open, Move To and Copy To drop-downs with one item per file, each holding
 * the file's full path in its Tag. Clicking an Open item switches to, edits or deletes a layout
 * depending on the modifier key held. Move and Copy items pass the button whose index sits in the
 * parent menu's Tag to AddButtonToLayoutFile. Several actions create a hidden LayoutEditor, load
 * the current layout file into it, change it and save it back, then refresh the main panel.
 * SettingsData.ClosedState.LayoutFile is the shared record of the current layout that these
 * handlers compare and update, and the variable bar's visibility follows
 * Functions.LayoutConfiguration.DisplayVariableBar.
 */
using Extensions;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using static CRAP.Functions;

namespace CRAP {
    public partial class MAIN : Form {
        /// <summary>
        /// Handles a click on an Open item, whose Tag holds the full path set by
        /// LoadLayoutsFileListing. ModifierKeys is compared for equality, so Ctrl alone offers
        /// deletion, Shift alone switches and then opens the editor, no key just switches, and a
        /// combination such as Ctrl+Shift matches neither modifier branch and only switches.
        /// </summary>
        private void LayoutsFileItem_Click(object sender, EventArgs e) {
            // Only menu items carry a path in Tag; clicks from any other sender are ignored.
            if (sender.GetType() == typeof(ToolStripMenuItem)) {
                String filePath = ((ToolStripMenuItem)sender).Tag.ToString();
                String fileName = Path.GetFileName(filePath);
                if ((Control.ModifierKeys == Keys.Control)) {
                    // The file that ClosedState.LayoutFile names cannot be deleted, so the
                    // displayed layout keeps its file on disk.
                    if (SettingsData.ClosedState.LayoutFile == filePath) {
                        MessageBox.Show($"The layout file '{fileName}' is currently the layout displayed, please change layouts and then try to delete '{fileName}'.", "Error: Cannot delete the currently displayed layout.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    // Button2 (No) is the default button, so pressing Enter keeps the file.
                    DialogResult dlgResult = MessageBox.Show($"Are you sure you want to delete '{fileName}'?{Environment.NewLine}{Environment.NewLine}Note: " +
                                                            $"The action cannot be undone.", "Notice: Delete layout forever?", MessageBoxButtons.YesNo,
                                                            MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    switch (dlgResult) {
                        case DialogResult.Yes:
                            try {
                                // If the delete throws, the error is shown and the menus are left
                                // untouched, so they still list the file that remains on disk.
                                File.Delete(filePath);
                            }
                            catch (Exception ex) {
                                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                            // Move and Copy items are separate objects with the same title-cased
                            // Text as the Open item, so they are matched by Text rather than by
                            // reference, and only the first match in each menu is removed.
                            foreach (ToolStripMenuItem tsMenu in MoveToLayout.DropDownItems.OfType<ToolStripMenuItem>()) {
                                if (tsMenu.Text == ((ToolStripMenuItem)sender).Text) {
                                    MoveToLayout.DropDownItems.Remove(tsMenu);
                                    break;
                                }
                            }
                            foreach (ToolStripMenuItem tsMenu in CopyToLayout.DropDownItems.OfType<ToolStripMenuItem>()) {
                                if (tsMenu.Text == ((ToolStripMenuItem)sender).Text) {
                                    CopyToLayout.DropDownItems.Remove(tsMenu);
                                    break;
                                }
                            }
                            // Returning here skips the switch code below, which would otherwise
                            // find the deleted file missing and report it as not found.
                            this.OpenLayoutMenuItem.DropDownItems.Remove((ToolStripMenuItem)sender);
                            return;
                        case DialogResult.No:
                            return;
                    }
                }

                // Clicking the layout that is already current does not reload it; with Shift held
                // the editor below still opens on it.
                if (filePath != SettingsData.ClosedState.LayoutFile) {
                    if (File.Exists(filePath)) {
                        // The setting is updated before loading, so every later comparison against
                        // ClosedState.LayoutFile sees the new path.
                        SettingsData.ClosedState.LayoutFile = filePath;
                        LoadCustomLayout(SettingsData.ClosedState.LayoutFile);
                    }
                    else {
                        MessageBox.Show($"The layout file ''{fileName}'' was not found.", "Error: Layout File Not Found", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // Each of the three menus goes through SetToolStripActiveLayoutItem after a
                    // successful switch, so their marked entry can follow the new current layout.
                    SetToolStripActiveLayoutItem(OpenLayoutMenuItem);
                    SetToolStripActiveLayoutItem(MoveToLayout);
                    SetToolStripActiveLayoutItem(CopyToLayout);
                }
                if (Control.ModifierKeys == Keys.Shift) {
                    // When the current file does not exist, a new name made from GetRandomFileName
                    // without its extension plus ".xml" under LayoutsPath becomes the current
                    // layout, so the editor works on a fresh file name; a random name such as
                    // "ab12cd34.efg" gives LayoutsPath + "ab12cd34.xml".
                    if (!File.Exists(SettingsData.ClosedState.LayoutFile)) {
                        SettingsData.ClosedState.LayoutFile = LayoutsPath + Path.GetFileNameWithoutExtension(Path.GetRandomFileName()) + ".xml";
                    }
                    LaunchLayoutEditor();
                }
            }
        }
        /// <summary>
        /// Shows the LayoutEditor modally for ClosedState.LayoutFile, styled like the main window,
        /// reloads the main panel only when the editor reports a save, and rebuilds the layout
        /// menus in every case.
        /// </summary>
        private void LaunchLayoutEditor() {
            // TopMost is dropped while the modal editor is open and set back afterwards from the
            // same WasTopMost setting, so the main window cannot stay above the editor.
            if (SettingsData.ClosedState.WasTopMost) {
                this.TopMost = false;
            }
            using (LayoutEditor Layout = new LayoutEditor()) {
                // The title ends with the layout file name, without its extension, passed through
                // CreateTitleCase; UseAppAcronymAsTitle picks the short or long application name
                // at its start.
                Layout.Text = $"{(SettingsData.ClosedState.UseAppAcronymAsTitle ? "CRAP" : "Customizable Remote Administration Panel")} - Layout Editor / {Path.GetFileNameWithoutExtension(Path.GetFileName(SettingsData.ClosedState.LayoutFile)).CreateTitleCase()}";
                // With at least one layout entry the first grid row is selected; with none, the
                // buttons that act on a selected row are disabled because there is no row for
                // them.
                if (Layout.CustomLayout.Count > 0) {
                    Layout.ButtonListing.Rows[0].Selected = true;
                }
                else {
                    Layout.CopyButton.Enabled = false;
                    Layout.EditButton.Enabled = false;
                    Layout.DeleteButton.Enabled = false;
                    Layout.MoveButtonDown.Enabled = false;
                    Layout.MoveButtonUp.Enabled = false;
                }
                // The renderer's type name, lower-cased, tells SetFormStyle which look to apply,
                // together with the main panel's back color.
                String whichRenderer = ToolStripManager.Renderer.ToString().ToLower();
                SetFormStyle(Layout, whichRenderer, pnlMainContent.BackColor);
                Layout.SetVisibilityState(true);
                Layout.ShowDialog();
                // The main panel is reloaded only if the editor saved, and from the saved file, so
                // edits made after the last save and then discarded are not shown. Cancelling
                // leaves the panel as it was.
                if (Layout.FileSaved) {
                    LoadCustomLayout(SettingsData.ClosedState.LayoutFile);
                }
            }
            if (SettingsData.ClosedState.WasTopMost) {
                this.TopMost = true;
            }
            // IsLoading is true only while the menus are rebuilt.
            this.IsLoading = true;
            // The menus are rebuilt even when the editor was cancelled, so any file the editor
            // saved, including a new random-named one, appears in all three lists.
            LoadLayoutsFileListing();
            this.IsLoading = false;
            System.GC.Collect();
        }
        /// <summary>
        /// Hands LayoutsPath to the shell through Process.Start when the folder exists; a missing
        /// folder or any exception from starting the process is reported in a message box instead.
        /// </summary>
        private void ExploreLayoutsDirectory(object sender, EventArgs e) {
            if (sender.GetType() == typeof(ToolStripMenuItem)) {
                try {
                    if (Directory.Exists(LayoutsPath)) {
                        Process.Start(LayoutsPath);
                    }
                    else {
                        MessageBox.Show("The directory \"layouts\" was not found in the application directory.", "Layouts Directory Not Found", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                catch (Exception ex) {
                    MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// Applies one variable bar choice: the clicked item becomes checked and bold and the
        /// others are cleared, DisplayVariableBar is set from the item's Name, the current layout
        /// is saved through a hidden LayoutEditor and, only if that save succeeds, tlpVariableBar
        /// is shown or hidden to match.
        /// </summary>
        private void VariableBarChoice_Click(object sender, EventArgs e) {
            ToolStripMenuItem whichSender = sender as ToolStripMenuItem;
            // OfType keeps only ToolStripMenuItem entries, so separators never reach the loop
            // body; the clicked item is found by reference.
            foreach (ToolStripMenuItem variableBarMenuItem in VariableBarConfiguration.DropDownItems.OfType<ToolStripMenuItem>()) {
                if (variableBarMenuItem.GetType() != typeof(ToolStripSeparator)) {
                    if (variableBarMenuItem == whichSender) {
                        whichSender.Checked = true;
                        whichSender.Font = new Font(whichSender.Font.Name, whichSender.Font.Size, FontStyle.Bold);
                    }
                    else {
                        variableBarMenuItem.Checked = false;
                        variableBarMenuItem.Font = new Font(variableBarMenuItem.Font.Name, variableBarMenuItem.Font.Size, FontStyle.Regular);
                    }
                }
            }
            using (LayoutEditor Layout = new LayoutEditor()) {
                Layout.SetVisibilityState(false);
                // The editor is never shown; it loads the current file so that
                // PrepareThenSaveLayoutData can write it back with the new setting.
                Layout.LoadLayoutData(SettingsData.ClosedState.LayoutFile);
                Layout.LayoutModified = false;
                Layout.BackColor = pnlMainContent.BackColor;
                if (Layout.LayoutModified) {
                    Layout.tsModified.Text = "Modified: No";
                    Layout.LayoutModified = false;
                }
                // The menu item's Name selects the setting and any unknown name falls back to On;
                // every branch marks the layout as modified, so a save is always attempted below.
                switch (whichSender.Name) {
                    case "VariableBarOn":
                        Functions.LayoutConfiguration.DisplayVariableBar = VariableBarDisplay.On;
                        Layout.tsModified.Text = "Modified: Yes";
                        Layout.LayoutModified = true;
                        break;
                    case "VariableBarOff":
                        Functions.LayoutConfiguration.DisplayVariableBar = VariableBarDisplay.Off;
                        Layout.tsModified.Text = "Modified: Yes";
                        Layout.LayoutModified = true;
                        break;
                    case "VariableBarAuto":
                        Functions.LayoutConfiguration.DisplayVariableBar = VariableBarDisplay.Auto;
                        Layout.tsModified.Text = "Modified: Yes";
                        Layout.LayoutModified = true;
                        break;
                    default:
                        Functions.LayoutConfiguration.DisplayVariableBar = VariableBarDisplay.On;
                        Layout.tsModified.Text = "Modified: Yes";
                        Layout.LayoutModified = true;
                        break;
                }
                // The bar is only changed when the save reports success; if it fails, the menu
                // marks set above stay moved while the bar keeps its previous state.
                if (Layout.LayoutModified) {
                    if (Layout.PrepareThenSaveLayoutData(SettingsData.ClosedState.LayoutFile)) {
                        switch (Functions.LayoutConfiguration.DisplayVariableBar) {
                            case VariableBarDisplay.On:
                                tlpVariableBar.Enabled = true;
                                tlpVariableBar.Visible = true;
                                break;
                            case VariableBarDisplay.Off:
                                tlpVariableBar.Enabled = false;
                                tlpVariableBar.Visible = false;
                                break;
                            case VariableBarDisplay.Auto:
                                // Auto shows the bar only if at least one entry of the main
                                // window's CustomLayout has a ControlType of "button" in any case,
                                // a Visible value that passes IsTrueFalse and an IgnoreVariable
                                // value that does not; two visible buttons whose IgnoreVariable
                                // both pass IsTrueFalse give a count of 0 and hide the bar.
                                if ((CustomLayout.Where(buttonObject => buttonObject.ControlType.ToLower() == "button").Where(buttonObject => buttonObject.Visible.IsTrueFalse()).Where(buttonObject => !buttonObject.IgnoreVariable.IsTrueFalse())).Count() > 0) {
                                    tlpVariableBar.Enabled = true;
                                    tlpVariableBar.Visible = true;
                                }
                                else {
                                    tlpVariableBar.Enabled = false;
                                    tlpVariableBar.Visible = false;
                                }
                                break;
                            default:
                                Functions.LayoutConfiguration.DisplayVariableBar = VariableBarDisplay.On;
                                tlpVariableBar.Enabled = true;
                                tlpVariableBar.Visible = true;
                                break;
                        }
                    }
                }
                Layout.Close();
            }
            System.GC.Collect();
        }
        /// <summary>
        /// Rebuilds the Open, Move To and Copy To drop-downs from the *.xml files in LayoutsPath,
        /// creating the directory when it is missing. Each file yields three items that share its
        /// title-cased name and full path; the Open menu always ends with an Explore Layouts
        /// Directory item, preceded by a separator only when files were found.
        /// </summary>
        public void LoadLayoutsFileListing() {
            // Open is cleared on every call, while Move To and Copy To are cleared only when at
            // least one file is found below.
            OpenLayoutMenuItem.DropDownItems.Clear();
            System.GC.Collect();
            if (Directory.Exists(LayoutsPath)) {
                DirectoryInfo directory = new DirectoryInfo(LayoutsPath);
                // The menus and the Alt shortcuts follow the order GetFiles returns; the list is
                // not sorted here.
                FileInfo[] files = directory.GetFiles("*.xml");
                Int32 iCount = 0;
                if (files.Length > 0) {
                    MoveToLayout.DropDownItems.Clear();
                    CopyToLayout.DropDownItems.Clear();
                    foreach (FileInfo file in files) {
                        String layoutName = file.Name;
                        ToolStripMenuItem tsMenu = new ToolStripMenuItem();
                        ToolStripMenuItem tsMoveItem = new ToolStripMenuItem();
                        ToolStripMenuItem tsCopyItem = new ToolStripMenuItem();
                        tsMenu.Text = $"{Path.GetFileNameWithoutExtension(layoutName).CreateTitleCase()}";
                        // Tag is LayoutsPath and the file name joined by plain concatenation, and
                        // the handlers compare it with ClosedState.LayoutFile as strings, so the
                        // two paths only match when built the same way.
                        tsMenu.Tag = LayoutsPath + layoutName;
                        tsMenu.ToolTipText = $"Layout File:{Environment.NewLine}{layoutName}{Environment.NewLine}{Environment.NewLine}" +
                                             $"Left Click: Open{Environment.NewLine}Shift + Left Click: Open/Edit{Environment.NewLine}Ctrl + Left Click: Delete Layout File - [Must not be the current layout.]";
                        // Move and Copy items copy the Open item's Text and Tag;
                        // LayoutsFileItem_Click relies on that equal Text to find and remove them
                        // when a file is deleted.
                        tsMoveItem.Text = tsMenu.Text;
                        tsMoveItem.Tag = tsMenu.Tag;
                        tsMoveItem.ToolTipText = $"Move to {layoutName}";
                        tsCopyItem.Text = tsMenu.Text;
                        tsCopyItem.Tag = tsMenu.Tag;
                        tsCopyItem.ToolTipText = $"Copy to {layoutName}";
                        // With AutoToolTip off, the item shows its own ToolTipText instead of
                        // repeating its Text.
                        tsMoveItem.AutoToolTip = false;
                        tsCopyItem.AutoToolTip = false;
                        // Moves the button whose index MoveToLayout.Tag holds from the current
                        // layout into the clicked file through AddButtonToLayoutFile, then saves
                        // the current layout and rebuilds the main panel only when both steps
                        // succeed.
                        tsMoveItem.Click += delegate (object sndr, EventArgs evnt) {
                            // Convert.ToInt32 turns a null Tag into 0, so without a stored index
                            // the first entry of CustomLayout is used.
                            Int32 whichTool = Convert.ToInt32(MoveToLayout.Tag);
                            Boolean hasReplaced = false;
                            ToolStripMenuItem whichSender = (ToolStripMenuItem)sndr;
                            // Moving into the file that is already current is refused before any
                            // editor is created.
                            if (whichSender.Tag.ToString() == SettingsData.ClosedState.LayoutFile) {
                                MessageBox.Show("No need to move to the current layout.", "Current Layout Selected", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                            using (LayoutEditor Layout = new LayoutEditor()) {
                                Layout.SetVisibilityState(false);
                                Layout.LoadLayoutData(SettingsData.ClosedState.LayoutFile);
                                Layout.BackColor = pnlMainContent.BackColor;
                                // A target file that no longer exists leaves LayoutModified false,
                                // so nothing is saved and the panel is not touched.
                                if (File.Exists(whichSender.Tag.ToString())) {
                                    if (AddButtonToLayoutFile(whichSender.Tag.ToString(), Layout, CustomLayout[whichTool], whichTool, DragType.MoveToAnotherLayout)) {
                                        Layout.LayoutModified = true;
                                    }
                                    else {
                                        Layout.LayoutModified = false;
                                    }
                                }
                                else {
                                    Layout.LayoutModified = false;
                                }
                                if (Layout.LayoutModified) {
                                    // hasReplaced records whether saving the current layout
                                    // succeeded, which decides the reload below.
                                    hasReplaced = Layout.PrepareThenSaveLayoutData(SettingsData.ClosedState.LayoutFile);
                                }
                                Layout.Close();
                                if (hasReplaced) {
                                    // The panel is rebuilt from the editor's in-memory
                                    // CustomLayout through the LoadCustomLayout overload that
                                    // takes the layout data rather than a path; this runs after
                                    // Close but before the using block disposes the editor.
                                    LoadCustomLayout(Layout.CustomLayout);
                                }
                            }
                        };
                        // Follows the move handler's steps with DragType.CopyToAnotherLayout and
                        // the index from CopyToLayout.Tag, but never reloads the main panel.
                        tsCopyItem.Click += delegate (object sndr, EventArgs evnt) {
                            Int32 whichTool = Convert.ToInt32(CopyToLayout.Tag);
                            ToolStripMenuItem whichSender = (ToolStripMenuItem)sndr;
                            if (whichSender.Tag.ToString() == SettingsData.ClosedState.LayoutFile) {
                                MessageBox.Show("No need to copy to the current layout.", "Current Layout Selected", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                            using (LayoutEditor Layout = new LayoutEditor()) {
                                Layout.SetVisibilityState(false);
                                Layout.LoadLayoutData(SettingsData.ClosedState.LayoutFile);
                                Layout.BackColor = pnlMainContent.BackColor;
                                if (File.Exists(whichSender.Tag.ToString())) {
                                    if (AddButtonToLayoutFile(whichSender.Tag.ToString(), Layout, CustomLayout[whichTool], whichTool, DragType.CopyToAnotherLayout)) {
                                        Layout.LayoutModified = false;
                                    }
                                    else {
                                        Layout.LayoutModified = false;
                                    }
                                }
                                else {
                                    Layout.LayoutModified = false;
                                }
                                if (Layout.LayoutModified) {
                                    Layout.PrepareThenSaveLayoutData(SettingsData.ClosedState.LayoutFile);
                                }
                                Layout.Close();
                            }
                        };
                        // Move and Copy items are added for every file, including the current one,
                        // whose click the handlers above refuse with a message.
                        MoveToLayout.DropDownItems.Add(tsMoveItem);
                        CopyToLayout.DropDownItems.Add(tsCopyItem);
                        tsMenu.Click += LayoutsFileItem_Click;
                        // The current layout is recognised by file name alone, and its entry is
                        // checked and bold in all three menus; every other entry is set to
                        // regular.
                        if (layoutName == Path.GetFileName(SettingsData.ClosedState.LayoutFile)) {
                            tsMenu.Checked = true;
                            tsMenu.Font = new Font(tsMenu.Font.Name, tsMenu.Font.Size, FontStyle.Bold);
                            tsMoveItem.Checked = true;
                            tsMoveItem.Font = new Font(tsMoveItem.Font.Name, tsMoveItem.Font.Size, FontStyle.Bold);
                            tsCopyItem.Checked = true;
                            tsCopyItem.Font = new Font(tsCopyItem.Font.Name, tsCopyItem.Font.Size, FontStyle.Bold);
                        }
                        else {
                            tsMenu.Font = new Font(tsMenu.Font.Name, tsMenu.Font.Size, FontStyle.Regular);
                            tsMoveItem.Font = new Font(tsMoveItem.Font.Name, tsMoveItem.Font.Size, FontStyle.Regular);
                            tsCopyItem.Font = new Font(tsCopyItem.Font.Name, tsCopyItem.Font.Size, FontStyle.Regular);
                        }
                        tsMenu.AutoToolTip = false;
                        // The first 36 files get Alt shortcuts in listing order: indexes 0 to 9
                        // map to Alt+0 through Alt+9 and 10 to 35 to Alt+A through Alt+Z, so the
                        // twelfth file (index 11) gets Alt+B and files from index 36 on get none.
                        if (iCount < 36) {
                            switch (iCount) {
                                case 0:
                                    tsMenu.ShortcutKeys = Keys.D0 | Keys.Alt;
                                    break;
                                case 1:
                                    tsMenu.ShortcutKeys = Keys.D1 | Keys.Alt;
                                    break;
                                case 2:
                                    tsMenu.ShortcutKeys = Keys.D2 | Keys.Alt;
                                    break;
                                case 3:
                                    tsMenu.ShortcutKeys = Keys.D3 | Keys.Alt;
                                    break;
                                case 4:
                                    tsMenu.ShortcutKeys = Keys.D4 | Keys.Alt;
                                    break;
                                case 5:
                                    tsMenu.ShortcutKeys = Keys.D5 | Keys.Alt;
                                    break;
                                case 6:
                                    tsMenu.ShortcutKeys = Keys.D6 | Keys.Alt;
                                    break;
                                case 7:
                                    tsMenu.ShortcutKeys = Keys.D7 | Keys.Alt;
                                    break;
                                case 8:
                                    tsMenu.ShortcutKeys = Keys.D8 | Keys.Alt;
                                    break;
                                case 9:
                                    tsMenu.ShortcutKeys = Keys.D9 | Keys.Alt;
                                    break;
                                case 10:
                                    tsMenu.ShortcutKeys = Keys.A | Keys.Alt;
                                    break;
                                case 11:
                                    tsMenu.ShortcutKeys = Keys.B | Keys.Alt;
                                    break;
                                case 12:
                                    tsMenu.ShortcutKeys = Keys.C | Keys.Alt;
                                    break;
                                case 13:
                                    tsMenu.ShortcutKeys = Keys.D | Keys.Alt;
                                    break;
                                case 14:
                                    tsMenu.ShortcutKeys = Keys.E | Keys.Alt;
                                    break;
                                case 15:
                                    tsMenu.ShortcutKeys = Keys.F | Keys.Alt;
                                    break;
                                case 16:
                                    tsMenu.ShortcutKeys = Keys.G | Keys.Alt;
                                    break;
                                case 17:
                                    tsMenu.ShortcutKeys = Keys.H | Keys.Alt;
                                    break;
                                case 18:
                                    tsMenu.ShortcutKeys = Keys.I | Keys.Alt;
                                    break;
                                case 19:
                                    tsMenu.ShortcutKeys = Keys.J | Keys.Alt;
                                    break;
                                case 20:
                                    tsMenu.ShortcutKeys = Keys.K | Keys.Alt;
                                    break;
                                case 21:
                                    tsMenu.ShortcutKeys = Keys.L | Keys.Alt;
                                    break;
                                case 22:
                                    tsMenu.ShortcutKeys = Keys.M | Keys.Alt;
                                    break;
                                case 23:
                                    tsMenu.ShortcutKeys = Keys.N | Keys.Alt;
                                    break;
                                case 24:
                                    tsMenu.ShortcutKeys = Keys.O | Keys.Alt;
                                    break;
                                case 25:
                                    tsMenu.ShortcutKeys = Keys.P | Keys.Alt;
                                    break;
                                case 26:
                                    tsMenu.ShortcutKeys = Keys.Q | Keys.Alt;
                                    break;
                                case 27:
                                    tsMenu.ShortcutKeys = Keys.R | Keys.Alt;
                                    break;
                                case 28:
                                    tsMenu.ShortcutKeys = Keys.S | Keys.Alt;
                                    break;
                                case 29:
                                    tsMenu.ShortcutKeys = Keys.T | Keys.Alt;
                                    break;
                                case 30:
                                    tsMenu.ShortcutKeys = Keys.U | Keys.Alt;
                                    break;
                                case 31:
                                    tsMenu.ShortcutKeys = Keys.V | Keys.Alt;
                                    break;
                                case 32:
                                    tsMenu.ShortcutKeys = Keys.W | Keys.Alt;
                                    break;
                                case 33:
                                    tsMenu.ShortcutKeys = Keys.X | Keys.Alt;
                                    break;
                                case 34:
                                    tsMenu.ShortcutKeys = Keys.Y | Keys.Alt;
                                    break;
                                case 35:
                                    tsMenu.ShortcutKeys = Keys.Z | Keys.Alt;
                                    break;
                                default:
                                    break;
                            }
                        }
                        OpenLayoutMenuItem.DropDownItems.Add(tsMenu);
                        // iCount counts every file, whether or not it received a shortcut.
                        ++iCount;
                    }
                    // The separator is added only here, where at least one file item sits above
                    // the Explore item.
                    ToolStripSeparator tsSeparator = new ToolStripSeparator();
                    OpenLayoutMenuItem.DropDownItems.Add(tsSeparator);
                    ToolStripMenuItem tsExploreDir = new ToolStripMenuItem() {
                        Name = "ExploreLayoutsDirectory",
                        ToolTipText = "Explore Layouts Directory",
                        Text = "Explore Layouts Directory",
                        Tag = "Explore Layouts Directory",
                        Enabled = true,
                        Image = Properties.Resources.layout_explore
                    };
                    tsExploreDir.Click += new EventHandler(ExploreLayoutsDirectory);
                    OpenLayoutMenuItem.DropDownItems.Add(tsExploreDir);
                }
                else {
                    // With an existing but empty directory, Move To and Copy To keep whatever
                    // items they held before this call.
                    ToolStripMenuItem tsExploreDir = new ToolStripMenuItem() {
                        Name = "ExploreLayoutsDirectory",
                        ToolTipText = "Explore Layouts Directory",
                        Text = "Explore Layouts Directory",
                        Tag = "Explore Layouts Directory",
                        Enabled = true,
                        Image = Properties.Resources.layout_explore
                    };
                    tsExploreDir.Click += new EventHandler(ExploreLayoutsDirectory);
                    OpenLayoutMenuItem.DropDownItems.Add(tsExploreDir);
                }
            }
            else {
                // When LayoutsPath is missing it is created and only the Explore item is offered;
                // Move To and Copy To are left as they were.
                Functions.CreateDirectory(LayoutsPath);
                ToolStripMenuItem tsExploreDir = new ToolStripMenuItem() {
                    Name = "ExploreLayoutsDirectory",
                    ToolTipText = "Explore Layouts Directory",
                    Text = "Explore Layouts Directory",
                    Tag = "Explore Layouts Directory",
                    Enabled = true,
                    Image = Properties.Resources.layout_explore
                };
                tsExploreDir.Click += new EventHandler(ExploreLayoutsDirectory);
                OpenLayoutMenuItem.DropDownItems.Add(tsExploreDir);
            }
            System.GC.Collect();
        }
        /// <summary>
        /// Empties flpMain, disposing each removed control and, for ButtonCustomFocusCues, its
        /// Image first; with ClearLayout true it also empties CustomLayout, disposing each entry's
        /// DisplayImage. Nothing at all happens when flpMain has no controls, even if CustomLayout
        /// still holds entries.
        /// </summary>
        private void ResetFlowLayoutPanel(Boolean ClearLayout = true) {
            if (flpMain.Controls.Count > 0) {
                if (ClearLayout) {
                    // Entries are taken from index 0 until none remain, disposing each image
                    // before its entry leaves the list.
                    while (CustomLayout.Count > 0) {
                        CustomLayout[0].DisplayImage?.Dispose();
                        CustomLayout.RemoveAt(0);
                    }
                }
                // Each Remove shifts the remaining controls down, so taking index 0 each time
                // visits every control until the collection is empty.
                while (flpMain.Controls.Count > 0) {
                    Control whichControl = flpMain.Controls[0];
                    flpMain.Controls.Remove(whichControl);
                    // A control already disposed is only removed; otherwise a button's image is
                    // disposed before the button itself.
                    if (!whichControl.IsDisposed) {
                        if (whichControl.GetType() == typeof(ButtonCustomFocusCues)) {
                            ((ButtonCustomFocusCues)whichControl).Image?.Dispose();
                        }
                        whichControl.Dispose();
                    }
                }
                System.GC.Collect();
            }
        }
        /// <summary>
        /// Brings the variable bar and its three menu items in line with DisplayVariableBar without
        /// saving anything: every item is first unchecked and set to regular, then the item
        /// matching the setting is checked and bold, the bar is shown or hidden, and whenever it is
        /// shown cboVariable gets focus if it can take it.
        /// </summary>
        private void SetLayoutConfiguration() {
            foreach (ToolStripMenuItem variableBarMenuItem in VariableBarConfiguration.DropDownItems.OfType<ToolStripMenuItem>()) {
                variableBarMenuItem.Checked = false;
                variableBarMenuItem.Font = new Font(variableBarMenuItem.Font.Name, variableBarMenuItem.Font.Size, FontStyle.Regular);
            }
            switch (Functions.LayoutConfiguration.DisplayVariableBar) {
                case VariableBarDisplay.On:
                    tlpVariableBar.Enabled = true;
                    tlpVariableBar.Visible = true;
                    if (cboVariable.CanFocus) {
                        cboVariable.Focus();
                    }
                    VariableBarOn.Checked = true;
                    VariableBarOn.Font = new Font(VariableBarOn.Font.Name, VariableBarOn.Font.Size, FontStyle.Bold);
                    break;
                case VariableBarDisplay.Off:
                    tlpVariableBar.Enabled = false;
                    tlpVariableBar.Visible = false;
                    VariableBarOff.Checked = true;
                    VariableBarOff.Font = new Font(VariableBarOn.Font.Name, VariableBarOn.Font.Size, FontStyle.Bold);
                    break;
                case VariableBarDisplay.Auto:
                    // Uses the same rule as VariableBarChoice_Click: the bar appears only when
                    // some visible button does not ignore the variable.
                    if ((CustomLayout.Where(buttonObject => buttonObject.ControlType.ToLower() == "button").Where(buttonObject => buttonObject.Visible.IsTrueFalse()).Where(buttonObject => !buttonObject.IgnoreVariable.IsTrueFalse())).Count() > 0) {
                        tlpVariableBar.Enabled = true;
                        tlpVariableBar.Visible = true;
                        if (cboVariable.CanFocus) {
                            cboVariable.Focus();
                        }
                    }
                    else {
                        tlpVariableBar.Enabled = false;
                        tlpVariableBar.Visible = false;
                    }
                    VariableBarAuto.Checked = true;
                    VariableBarAuto.Font = new Font(VariableBarOn.Font.Name, VariableBarOn.Font.Size, FontStyle.Bold);
                    break;
                default:
                    // An unrecognised value is reset to On in memory only and then handled exactly
                    // like On.
                    Functions.LayoutConfiguration.DisplayVariableBar = VariableBarDisplay.On;
                    tlpVariableBar.Enabled = true;
                    tlpVariableBar.Visible = true;
                    if (cboVariable.CanFocus) {
                        cboVariable.Focus();
                    }
                    VariableBarOn.Checked = true;
                    VariableBarOn.Font = new Font(VariableBarOn.Font.Name, VariableBarOn.Font.Size, FontStyle.Bold);
                    break;
            }
        }
    }
}
