/*
 * Builds the favorites menu and keeps it in step with the shared favorites list in
 * Functions.FavoriteVariables, and saves that list to disk. It also loads and saves the variable
 * history shown in cboVariable, loads and saves window settings, and creates new layout files.
 * Each favorite menu item and separator holds its favorite's ID in Tag, and its click handler uses
 * that ID to find the live record through Functions.RetrieveFavorite before editing or removing
 * both the record and the menu entry. Settings read from XML are checked field by field,
 * out-of-range values are reset to defaults, and then they are applied to the form. New layouts
 * and favorites are first written to a ".tmp" file and then passed to
 * Functions.InitiateBackupAndRenameTempFile.
 */
using Extensions;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace CRAP
{
    public partial class MAIN : Form
    {
        /// <summary>
        /// Creates one menu entry for a favorite and places it at the top level of
        /// FavoritesDropDownButton when its category is empty. Otherwise it goes under a category
        /// item whose Name is the category text, and that category item is created on first use and
        /// reused after that. A null favorite adds nothing.
        /// </summary>
        private void AddFavoriteToMenu(FavoritesItem FavoriteItemData)
        {
            if (FavoriteItemData == null) return;
            // The lower-cased type name of the active ToolStrip renderer. It picks the dark or
            // light category icon and is passed to Functions.SetFormStyle for the edit dialog.
            var Renderer = ToolStripManager.Renderer.ToString().ToLower();

            // A favorite whose title and variable are both "-" is shown as a separator rather than
            // a clickable item.
            if (FavoriteItemData.DisplayTitle == "-" && FavoriteItemData.DisplayVariable == "-")
            {
                // Favorite: Separator
                ToolStripSeparator NewFavoritesMenuSeparator = new ToolStripSeparator()
                {
                    Tag = FavoriteItemData.GetID()
                };
                // Ctrl+Click on a separator asks before removing it, while Ctrl+Shift+Click
                // removes it without asking. A click with no modifier, or with any other
                // combination, does nothing.
                NewFavoritesMenuSeparator.Click += delegate(object sndr, EventArgs evnt)
                {
                    DialogResult dialogResult;
                    ToolStripSeparator clickedFavoritesMenuItem = ((sndr as ToolStripSeparator));
                    ToolStripDropDown ownerFavoritesDropDown = (clickedFavoritesMenuItem.GetCurrentParent() as ToolStripDropDown);
                    FavoritesItem FavoriteToDelete = null;
                    // The favorite is looked up again by the ID kept in Tag, so the handler acts
                    // on the current record. If no record matches, the handler ends without
                    // touching the menu.
                    FavoriteToDelete = Functions.RetrieveFavorite(NewFavoritesMenuSeparator.Tag.ToString());
                    if (FavoriteToDelete == null)
                    {
                        return;
                    }
                    // Right click is hardcoded to Ctrl + Click
                    if (ModifierKeys == Keys.Control)
                    {
                        dialogResult = MessageBox.Show("Remove the clicked favorite separator?",
                            "Notice: Remove separator?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                        switch (dialogResult)
                        {
                            case DialogResult.No:
                                break;
                            case DialogResult.Yes:
                                ssButtonInfo.Text = "Removed separator.";
                                Functions.FavoriteVariables.Remove(FavoriteToDelete);
                                // When the separator is the only entry in a category drop-down,
                                // the whole category item is removed from the top level instead,
                                // so no empty category is left behind. For example, a category
                                // with one entry has Items.Count == 1, so its OwnerItem is
                                // removed. At the top level only the separator is removed.
                                if (ownerFavoritesDropDown.Items.Count == 1 && clickedFavoritesMenuItem.OwnerItem != FavoritesDropDownButton)
                                {
                                    FavoritesDropDownButton.DropDownItems.Remove(clickedFavoritesMenuItem.OwnerItem);
                                }
                                else
                                {
                                    ownerFavoritesDropDown.Items.Remove(clickedFavoritesMenuItem);
                                }
                                break;
                            default:
                                break;
                        }
                    }
                    else if (ModifierKeys == (Keys.Control | Keys.Shift))
                    {
                        ssButtonInfo.Text = "Removed separator.";
                        Functions.FavoriteVariables.Remove(FavoriteToDelete);
                        if (ownerFavoritesDropDown.Items.Count == 1 && clickedFavoritesMenuItem.OwnerItem != FavoritesDropDownButton)
                        {
                            FavoritesDropDownButton.DropDownItems.Remove(clickedFavoritesMenuItem.OwnerItem);
                        }
                        else
                        {
                            ownerFavoritesDropDown.Items.Remove(clickedFavoritesMenuItem);
                        }
                    }
                    if (FavoriteToDelete != null)
                    {
                        FavoriteToDelete = null;
                    }
                };
                // An empty category places the separator directly in the favorites drop-down. A
                // non-empty one looks up the category item by its Name through ContainsKey.
                if (FavoriteItemData.DisplayCategory.Length == 0) {
                    FavoritesDropDownButton.DropDownItems.Add(NewFavoritesMenuSeparator);
                } else {
                    if (!FavoritesDropDownButton.DropDownItems.ContainsKey(FavoriteItemData.DisplayCategory)) {
                        ToolStripMenuItem NewFavoritesCategory = new ToolStripMenuItem()
                        {
                            Text = FavoriteItemData.DisplayCategory,
                            Name = FavoriteItemData.DisplayCategory,
                        };
                        
                        // Dark or legacy-black renderers get the dark category icon, and every
                        // other renderer gets the light one.
                        if (Renderer.Contains("darkstyle") || Renderer.Contains("legacyblack")) {
                            NewFavoritesCategory.Image = Properties.Resources.favoritecategory_dark;
                        } else {
                            NewFavoritesCategory.Image = Properties.Resources.favoritecategory_light;
                        }

                        ((ToolStripDropDownMenu)NewFavoritesCategory.DropDown).ShowCheckMargin = false;
                        ((ToolStripDropDownMenu)NewFavoritesCategory.DropDown).ShowImageMargin = false;

                        // The category is added to the top level before it receives its first
                        // entry, so later favorites with the same category find it through
                        // ContainsKey.
                        FavoritesDropDownButton.DropDownItems.Add(NewFavoritesCategory);
                        NewFavoritesCategory.DropDownItems.Add(NewFavoritesMenuSeparator);
                    } else {
                        ((FavoritesDropDownButton.DropDownItems[FavoritesDropDownButton.DropDownItems.IndexOfKey(FavoriteItemData.DisplayCategory)] as ToolStripMenuItem)).DropDownItems.Add(NewFavoritesMenuSeparator);
                    }
                }
                return;
            }
            // Favorite: Button
            ToolStripMenuItem NewFavoriteMenuItem = new ToolStripMenuItem()
            {
                Tag = FavoriteItemData.GetID(),
                Text = (FavoriteItemData.DisplayTitle.Length == 0 ? FavoriteItemData.DisplayVariable : FavoriteItemData.DisplayTitle),
            };
            // The tooltip includes a Title line only when a title exists, and it always lists the
            // three click actions that the handler below carries out.
            if (FavoriteItemData.DisplayTitle.Length > 0) {
                NewFavoriteMenuItem.ToolTipText = "Title: " + FavoriteItemData.DisplayTitle + "\nVariable: " + FavoriteItemData.DisplayVariable + "\n\n"+
                    "Left Click: Replaces Current Variable\nShift + Left Click: Edit Favorite\nCtrl + Left Click: Delete Favorite";
            } else {
                NewFavoriteMenuItem.ToolTipText = "Variable: " + FavoriteItemData.DisplayVariable + "\n\n"+
                    "Left Click: Replaces Current Variable\nShift + Left Click: Edit Favorite\nCtrl + Left Click: Delete Favorite";
            }

            FavoritesDropDownButton.DropDownClosed += delegate (object sndr, EventArgs evnt)
            {
            };

            // Shift+Click opens the edit dialog. Ctrl+Click asks before deleting, and
            // Ctrl+Shift+Click deletes without asking. A click with no modifier copies the
            // variable into cboVariable.
            NewFavoriteMenuItem.Click += delegate (object sndr, EventArgs evnt) 
            {
                FavoritesItem FavoriteToEdit = null;
                // The record is fetched by the ID in Tag. If it is missing, the status bar reports
                // it and nothing else happens.
                FavoriteToEdit = Functions.RetrieveFavorite(NewFavoriteMenuItem.Tag.ToString());
                if (FavoriteToEdit == null)
                {
                    ssButtonInfo.Text = "The favorite was not found to remove.";
                    return;
                }

                DialogResult dialogResult;
                ToolStripMenuItem clickedFavoriteMenuItem = ((sndr as ToolStripMenuItem));
                // The drop-down that currently holds the item, either the top-level list or a
                // category list. It is used for removal and for the empty-category check.
                ToolStripDropDown ownerDropDown = (clickedFavoriteMenuItem.GetCurrentParent() as ToolStripDropDown);

                if (ModifierKeys == (Keys.Shift))
                {
                    // While the main window is top-most, TopMost is turned off for the life of the
                    // dialog. It is turned back on after the dialog closes when the saved
                    // WasTopMost setting is true.
                    if (Functions.SettingsData.ClosedState.WasTopMost)
                    {
                        TopMost = false;
                    }
                    using (FavoriteAddEditDialog FavoriteAddEditForm = new FavoriteAddEditDialog())
                    {
                        // The minimum size is the dialog's designed size, and the maximum height
                        // equals that height, so the dialog can only grow wider.
                        FavoriteAddEditForm.MinimumSize = new Size(FavoriteAddEditForm.Width, FavoriteAddEditForm.Height);
                        FavoriteAddEditForm.MaximumSize = new Size(int.MaxValue, FavoriteAddEditForm.Height);
                        FavoriteAddEditForm.Text = $"Edit Favorite - [{FavoriteToEdit.DisplayTitle}]";
                        FavoriteAddEditForm.TxtFavoriteName.Text = FavoriteToEdit.DisplayTitle;
                        FavoriteAddEditForm.TxtFavoriteValue.Text = FavoriteToEdit.DisplayVariable;
                        FavoriteAddEditForm.TxtFavoriteCategory.Text = FavoriteToEdit.DisplayCategory;
                        FavoriteAddEditForm.BtnAddEdit.Text = "&Edit";

                        Functions.SetFormStyle(FavoriteAddEditForm, Renderer, pnlMainContent.BackColor);
                        // The category from before the edit is kept so it can be compared once the
                        // dialog returns. A change means the item must move to another drop-down.
                        var OldFavoriteCategory = FavoriteToEdit.DisplayCategory;

                        // Offers every distinct category already in use as append-style
                        // autocomplete in the category box. Duplicates are skipped through
                        // IndexOf.
                        AutoCompleteStringCollection autoCompleteDataSource = new AutoCompleteStringCollection();
                        foreach (FavoritesItem favoritesItem in Functions.FavoriteVariables) {
                            if (autoCompleteDataSource.IndexOf(favoritesItem.DisplayCategory) == -1) {
                                autoCompleteDataSource.Add(favoritesItem.DisplayCategory);
                            }
                        }
                        FavoriteAddEditForm.TxtFavoriteCategory.AutoCompleteCustomSource = autoCompleteDataSource;
                        FavoriteAddEditForm.TxtFavoriteCategory.AutoCompleteMode = AutoCompleteMode.Append;
                        FavoriteAddEditForm.TxtFavoriteCategory.AutoCompleteSource = AutoCompleteSource.CustomSource;

                        FavoriteAddEditForm.ShowDialog();
                        // Changes are applied only on OK. Any other result leaves the record and
                        // the menu item as they were.
                        if (FavoriteAddEditForm.DialogResult == DialogResult.OK)
                        {
                            FavoriteToEdit.DisplayTitle = FavoriteAddEditForm.TxtFavoriteName.Text;
                            FavoriteToEdit.DisplayVariable = FavoriteAddEditForm.TxtFavoriteValue.Text;
                            FavoriteToEdit.DisplayCategory = FavoriteAddEditForm.TxtFavoriteCategory.Text;

                            // Refreshes the label and tooltip with the same title-or-variable
                            // rules used when the item was first created.
                            clickedFavoriteMenuItem.Text = (FavoriteToEdit.DisplayTitle.Length == 0 ? FavoriteToEdit.DisplayVariable : FavoriteToEdit.DisplayTitle);
                            if (FavoriteToEdit.DisplayTitle.Length > 0) {
                                clickedFavoriteMenuItem.ToolTipText = "Title: " + FavoriteToEdit.DisplayTitle + "\nVariable: " + FavoriteToEdit.DisplayVariable + "\n\n" +
                                    "Left Click: Replaces Current Variable\nShift + Left Click: Edit Favorite\nCtrl + Left Click: Delete Favorite";
                            } else {
                                clickedFavoriteMenuItem.ToolTipText = "Variable: " + FavoriteToEdit.DisplayVariable + "\n\n" +
                                    "Left Click: Replaces Current Variable\nShift + Left Click: Edit Favorite\nCtrl + Left Click: Delete Favorite";
                            }
                            
                            // A menu item cannot sit in two drop-downs, so a changed category
                            // needs a move. The item is taken out of its old parent, with the
                            // parent itself removed if it becomes empty, then added under the new
                            // category, or at the top level when the category is empty.
                            if (FavoriteToEdit.DisplayCategory != OldFavoriteCategory)
                            {
                                // If category has changed it has to be moved
                                Functions.FavoriteVariables.Remove(FavoriteToEdit);
                                // The item is detached from its current drop-down first. If that
                                // leaves a category drop-down with no items, the category entry
                                // itself is removed from the top level.
                                ownerDropDown.Items.Remove(clickedFavoriteMenuItem);
                                if (OldFavoriteCategory.Length > 0 && ownerDropDown.Items.Count == 0)
                                {
                                    FavoritesDropDownButton.DropDownItems.Remove(ownerDropDown.OwnerItem);
                                }
                                if (FavoriteToEdit.DisplayCategory.Length == 0)
                                {
                                    // With an empty new category, the item goes directly into the
                                    // top-level favorites list.
                                    FavoritesDropDownButton.DropDownItems.Add(clickedFavoriteMenuItem);
                                    Functions.FavoriteVariables.Add(FavoriteToEdit);
                                }
                                else if (!FavoritesDropDownButton.DropDownItems.ContainsKey(FavoriteToEdit.DisplayCategory))
                                {
                                    ToolStripMenuItem NewFavoritesCategory = new ToolStripMenuItem()
                                    {
                                        AutoToolTip = true,
                                        Name = FavoriteItemData.DisplayCategory,
                                        Text = FavoriteItemData.DisplayCategory,
                                        ToolTipText = FavoriteItemData.DisplayCategory
                                    };
                                    FavoritesDropDownButton.DropDownItems.Add(NewFavoritesCategory);
                                    NewFavoritesCategory.DropDownItems.Add(clickedFavoriteMenuItem);
                                    Functions.FavoriteVariables.Add(FavoriteToEdit);
                                }
                                else
                                {
                                    ((FavoritesDropDownButton.DropDownItems[FavoritesDropDownButton.DropDownItems.IndexOfKey(FavoriteItemData.DisplayCategory)] as ToolStripMenuItem)).DropDownItems.Add(clickedFavoriteMenuItem);
                                    Functions.FavoriteVariables.Add(FavoriteToEdit);
                                }
                            }
                            // The status text reports the title after the edit, whether or not the
                            // category changed.
                            ssButtonInfo.Text = "Modified favorite: " + FavoriteToEdit.DisplayTitle;
                        }
                        if (Functions.SettingsData.ClosedState.WasTopMost)
                        {
                            TopMost = true;
                        }
                    }
                }
                else
                {
                    // Right click is hardcoded to Ctrl + Click
                    if (ModifierKeys == Keys.Control)
                    {
                        dialogResult = MessageBox.Show("Remove the following favorite?" + Environment.NewLine + Environment.NewLine +
                            "Title: " + FavoriteToEdit.DisplayTitle + Environment.NewLine + "Variable: " + FavoriteToEdit.DisplayVariable +
                            Environment.NewLine + (FavoriteToEdit.DisplayCategory.Length > 0 ? "Category: " + FavoriteToEdit.DisplayCategory : string.Empty),
                            "Notice: Remove favorite?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                        switch (dialogResult)
                        {
                            case DialogResult.No:
                                break;
                            case DialogResult.Yes:
                                Functions.FavoriteVariables.Remove(FavoriteToEdit);
                                // Same rule as for separators. The only item in a category takes
                                // the whole category item with it, and otherwise just this item is
                                // removed.
                                if (ownerDropDown.Items.Count == 1 && clickedFavoriteMenuItem.OwnerItem != FavoritesDropDownButton)
                                {
                                    FavoritesDropDownButton.DropDownItems.Remove(clickedFavoriteMenuItem.OwnerItem);
                                }
                                else
                                {
                                    ownerDropDown.Items.Remove(clickedFavoriteMenuItem);
                                }
                                ssButtonInfo.Text = "Removed favorite: " + FavoriteToEdit.DisplayTitle;
                                break;
                            default:
                                break;
                        }
                    }
                    else if (ModifierKeys == (Keys.Control | Keys.Shift))
                    {
                        // Ctrl+Shift deletes right away. The record is removed from
                        // Functions.FavoriteVariables and the menu is cleaned up under the same
                        // one-item-category rule.
                        Functions.FavoriteVariables.Remove(FavoriteToEdit);
                        if (ownerDropDown.Items.Count == 1 && clickedFavoriteMenuItem.OwnerItem != FavoritesDropDownButton)
                        {
                            FavoritesDropDownButton.DropDownItems.Remove(clickedFavoriteMenuItem.OwnerItem);
                        }
                        else
                        {
                            ownerDropDown.Items.Remove(clickedFavoriteMenuItem);
                        }
                        ssButtonInfo.Text = "Removed favorite: " + FavoriteToEdit.DisplayTitle;
                    }
                    else
                    {
                        // A plain click with an empty variable does nothing. Otherwise the
                        // variable replaces the text in cboVariable and the caret is moved to the
                        // end.
                        if (FavoriteToEdit.DisplayVariable.Length > 0)
                        {
                            cboVariable.Text = FavoriteToEdit.DisplayVariable;
                            cboVariable.SelectionStart = cboVariable.Text.Length;
                        }
                    }
                }
                if (FavoriteToEdit != null)
                {
                    FavoriteToEdit = null;
                }
            };
            // Placement follows the same category rules as for separators. An empty category goes
            // to the top level, and a new category item is created with its check and image
            // margins hidden.
            if (FavoriteItemData.DisplayCategory.Length == 0)
            {
                FavoritesDropDownButton.DropDownItems.Add(NewFavoriteMenuItem);
            }
            else
            {
                if (!FavoritesDropDownButton.DropDownItems.ContainsKey(FavoriteItemData.DisplayCategory)) {
                    ToolStripMenuItem NewFavoritesCategory = new ToolStripMenuItem()
                    {
                        Text = FavoriteItemData.DisplayCategory,
                        Name = FavoriteItemData.DisplayCategory,
                    };
                    ((ToolStripDropDownMenu)NewFavoritesCategory.DropDown).ShowCheckMargin = false;
                    ((ToolStripDropDownMenu)NewFavoritesCategory.DropDown).ShowImageMargin = false;
                    FavoritesDropDownButton.DropDownItems.Add(NewFavoritesCategory);

                    NewFavoritesCategory.DropDownItems.Add(NewFavoriteMenuItem);

                    if (Renderer.Contains("darkstyle") || Renderer.Contains("legacyblack")) {
                        NewFavoritesCategory.Image = Properties.Resources.favoritecategory_dark;
                    } else {
                        NewFavoritesCategory.Image = Properties.Resources.favoritecategory_light;
                    }
                } 
                else
                {
                    (FavoritesDropDownButton.DropDownItems[FavoritesDropDownButton.DropDownItems.IndexOfKey(FavoriteItemData.DisplayCategory)] as ToolStripMenuItem).DropDownItems.Add(NewFavoriteMenuItem);
                }
            }
        }

        /// <summary>
        /// Saves the favorites list. The legacy format is a plain-text file at FileName with one
        /// DisplayVariable per line, so titles and categories are lost. The current format is an
        /// XML FavoritesData at version 2.
        /// </summary>
        private void PrepareThenSaveFavorites(string FileName, bool useLegacy = false)
        {
            // Legacy code
            if (useLegacy)
            {
                using (StreamWriter LegacyFavoritesFile = new StreamWriter(FileName))
                {
                    foreach (FavoritesItem favoritesItem in Functions.FavoriteVariables)
                    {
                        LegacyFavoritesFile.WriteLine(favoritesItem.DisplayVariable);
                    }
                }
                return;
            }
            // The whole shared list is serialized as it stands, so its order is the order in the
            // file.
            FavoritesData TempFavoritesItemData = new FavoritesData()
            {
                FileFormatVersion = 2,
                Favorites = Functions.FavoriteVariables
            };
            // Forces the ".xml" extension. For example, "favorites.txt" becomes "favorites.xml",
            // and a name with no extension gets ".xml" added.
            FileName = Path.ChangeExtension(FileName, ".xml");
            SaveFavoritesData(FileName, TempFavoritesItemData);
        }

        /// <summary>
        /// Serializes to FileName + ".tmp" (for example "favorites.xml.tmp") and then hands both
        /// names to Functions.InitiateBackupAndRenameTempFile. Any exception, including one from
        /// that call, shows an error and deletes the temp file if it exists.
        /// </summary>
        private void SaveFavoritesData(string FileName, FavoritesData FavoriteItemData)
        {
            string TempFile = FileName + ".tmp";
            try
            {
                XmlSerializerNamespaces InitialNamespace = new XmlSerializerNamespaces();
                // Mapping the empty prefix to the empty namespace stops XmlSerializer from writing
                // the xsi and xsd namespace declarations on the root element.
                InitialNamespace.Add(string.Empty, string.Empty);
                XmlSerializer InitialSerializer = new XmlSerializer(typeof(FavoritesData));
                using (TextWriter SaveTextData = new StreamWriter(TempFile))
                {
                    InitialSerializer.Serialize(SaveTextData, FavoriteItemData, InitialNamespace);
                    SaveTextData.Close();
                }
                Functions.InitiateBackupAndRenameTempFile(FileName, TempFile, "Error while creating backup and renaming temporary CRAP favorites data file.");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error while saving CRAP favorites data temporary file." + Environment.NewLine + Environment.NewLine + ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                if (File.Exists(TempFile))
                {
                    File.Delete(TempFile);
                }
            }
        }

        /// <summary>
        /// Fills cboVariable from a text file with one entry per line. The list is cleared first,
        /// so a missing file or disabled history leaves it empty.
        /// </summary>
        private void LoadVariableHistory(string FileName)
        {
            cboVariable.Items.Clear();
            if (File.Exists(FileName))
            {
                int HistoryCounter = 0;
                if (!int.TryParse(Functions.SettingsData.History.Limit.ToString(), out _))
                {
                    return;
                }
                // -1 means nothing checked and defaults to 10 anyway
                if ((Convert.ToInt32(Functions.SettingsData.History.Limit) < 0) || (Convert.ToInt32(Functions.SettingsData.History.Limit) > 100))
                {
                    Functions.SettingsData.History.Limit = 10;
                }

                // A limit of 0 turns history off. The menu label says so and no lines are read.
                if (Functions.SettingsData.History.Limit == 0)
                {
                    VariableHistory.Text = "&Variable History (disabled)";
                    return;
                }
                VariableHistory.Text = string.Format("&Variable History (limit: {0})", Functions.SettingsData.History.Limit);

                using (StreamReader LoadVariableHistoryFile = new StreamReader(FileName))
                {
                    // Reads at most Limit lines from the top of the file. For example, with a
                    // limit of 10 and a 25-line file, only the first 10 lines are added.
                    while (LoadVariableHistoryFile.EndOfStream==false)
                    {
                        if (HistoryCounter >= Functions.SettingsData.History.Limit) break;
                        cboVariable.Items.Add(LoadVariableHistoryFile.ReadLine());
                        HistoryCounter++;
                    }
                    LoadVariableHistoryFile.Close();
                }
            }
        }

        /// <summary>
        /// Writes the cboVariable items in list order, one per line, up to the history limit. The
        /// limit is checked against the same 0 to 100 range as on load.
        /// </summary>
        private void SaveVariableHistory(string FileName)
        {
            int HistoryCounter = 0;            
            if (!int.TryParse(Functions.SettingsData.History.Limit.ToString(), out _))
            {
                return;
            }
            // -1 means nothing checked and defaults to 10 anyway
            if ((Convert.ToInt32(Functions.SettingsData.History.Limit) < 0) || (Convert.ToInt32(Functions.SettingsData.History.Limit) > 100))
            {
                Functions.SettingsData.History.Limit = 10;
            }
            // With history disabled, the method returns before opening the file, so any existing
            // history file is left untouched.
            if (Functions.SettingsData.History.Limit == 0) return;
            using (StreamWriter SaveVariableHistoryFile = new StreamWriter(FileName))
            {
                foreach (var Item in cboVariable.Items)
                {
                    // For example, a limit of 5 and 8 items writes the first 5 items and stops.
                    if (HistoryCounter >= Functions.SettingsData.History.Limit)
                    {
                        break;
                    }
                    SaveVariableHistoryFile.WriteLine(Item);
                    HistoryCounter++;
                }
                SaveVariableHistoryFile.Close();
            }
        }

        /// <summary>
        /// Returns false when the settings XML cannot be deserialized or when any later step
        /// throws. In both cases the default theme is applied. A missing file also applies the
        /// default theme but returns true.
        /// </summary>
        private bool LoadSettings(string FileName)
        {
            try
            {
                if (File.Exists(FileName))
                {
                    XmlSerializer LoadXML = new XmlSerializer(typeof(XMLSettings));
                    using (TextReader LoadTextData = new StreamReader(FileName))
                    {
                        try
                        {
                            // A deserialization failure replaces the shared settings with a fresh
                            // XMLSettings, explains that layouts are still in the layouts
                            // directory, applies the default theme and returns false.
                            Functions.SettingsData = ((XMLSettings)LoadXML.Deserialize(LoadTextData));
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message + Environment.NewLine + Environment.NewLine +
                                "The settings data did not load correctly. This means that the last used layout could not be determined." + Environment.NewLine + Environment.NewLine +
                                "Any layout/layouts you may have had are still in the layouts directory." + Environment.NewLine + Environment.NewLine +
                                "Please choose one from the \"Switch Layout\" sub menu in the \"Layout Management\" dropdown.",
                                "Info: Invalid Settings Data", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            Functions.SettingsData = new XMLSettings();
                            ThemeDefault.PerformClick();
                            return false;
                        }
                        finally
                        {
                            LoadTextData.Close();
                        }
                    }

                    // Saved values are applied only when the file format version is 1 or higher.
                    // Settings with version 0 are loaded but not applied to the form.
                    if (Functions.SettingsData.FileFormatVersion >= 1)
                    {
                        // Position and size are set before WindowState. A maximized window then
                        // restores to the saved normal bounds, and is not centred over them.
                        StartPosition = FormStartPosition.Manual;
                        Left = Functions.SettingsData.ClosedState.Left;
                        Top = Functions.SettingsData.ClosedState.Top;
                        Width = Functions.SettingsData.ClosedState.Width;
                        Height = Functions.SettingsData.ClosedState.Height;
                        if (Functions.SettingsData.ClosedState.WasMaximized) 
                        {
                            WindowState = FormWindowState.Maximized;
                        } else {
                            if (!Functions.SettingsData.ClosedState.WasMaximized)
                            {
                                WindowState = FormWindowState.Normal;
                            }
                        }                        
                        // The TopMost property and the AlwaysOnTop menu check are set together, so
                        // the menu reflects the real window state.
                        if (Functions.SettingsData.ClosedState.WasTopMost)
                        {
                            TopMost = true;
                            AlwaysOnTop.Checked = true;
                        } else {
                            TopMost = false;
                            AlwaysOnTop.Checked = false;
                        }
                        // A limit from 1 to 100 shows that limit in the label, and 0 shows the
                        // disabled label. Other values leave the label alone here, and
                        // LoadVariableHistory resets them to 10.
                        if(!int.TryParse(Functions.SettingsData.History.Limit.ToString(), out _)) 
                        {
                            Functions.SettingsData.History.Limit = 10;
                        } 
                        else if ((Convert.ToInt32(Functions.SettingsData.History.Limit) > 0) && (Convert.ToInt32(Functions.SettingsData.History.Limit) <= 100)) 
                        {
                            VariableHistory.Text = string.Format("&Variable History (limit: {0})", Functions.SettingsData.History.Limit);
                        }
                        else if (Convert.ToInt32(Functions.SettingsData.History.Limit) == 0) 
                        {
                            VariableHistory.Text = "&Variable History (disabled)";
                        }
                        UseAppAcronymForWinTitle.Checked = Functions.SettingsData.ClosedState.UseAppAcronymAsTitle;
                        // The corner-style setting and its menu are handled only when
                        // NativeMethods.IsWindows11OrGreater(22000) is true.
                        if (NativeMethods.IsWindows11OrGreater(22000))
                        {
                            if (!Enum.TryParse(Functions.SettingsData.Tweaks.WindowCornerStyle.ToString(), true, out CornerStyle parsedCornerStyle) && 
                                !Enum.IsDefined(typeof(CornerStyle), parsedCornerStyle))
                            {
                                Functions.SettingsData.Tweaks.WindowCornerStyle = CornerStyle.DefaultCorners;
                            }
                            CreateWindows11TweaksMenu(Functions.SettingsData.Tweaks.WindowCornerStyle);
                        }
                        // Button layout, size and tooltip settings exist only from format version
                        // 2 on.
                        if (Functions.SettingsData.FileFormatVersion >= 2)
                        {
                            // The layout name is compared in lower case, and any name other than
                            // the four known layouts is replaced with "TextAboveImage".
                            switch (Functions.SettingsData.ButtonProperties.ButtonLayout.ToLower())
                            {
                                case "imagebeforetext":
                                case "imageabovetext":
                                case "textbeforeimage":
                                case "textaboveimage":                                    
                                    break;
                                default:
                                    Functions.SettingsData.ButtonProperties.ButtonLayout = "TextAboveImage";
                                    break;
                            }
                            // Width and height are strings that must be between 1 and 999, with
                            // "64" used otherwise. For example, "0" or "1200" becomes "64". A
                            // non-numeric string makes Convert.ToInt32 throw, and the outer catch
                            // then reports it and returns false.
                            if ((Convert.ToInt32(Functions.SettingsData.ButtonProperties.ButtonWidth) < 1) ||
                                (Convert.ToInt32(Functions.SettingsData.ButtonProperties.ButtonWidth) > 999)) 
                            {
                                Functions.SettingsData.ButtonProperties.ButtonWidth = "64";
                            }
                            if ((Convert.ToInt32(Functions.SettingsData.ButtonProperties.ButtonHeight) < 1) ||
                                (Convert.ToInt32(Functions.SettingsData.ButtonProperties.ButtonHeight) > 999))
                            {
                                Functions.SettingsData.ButtonProperties.ButtonHeight = "64";
                            }
                            // The minimum image size is kept within 0 to 2, and any other number
                            // becomes "0".
                            if ((Convert.ToInt32(Functions.SettingsData.ButtonProperties.ButtonMinimumImageSize) < 0) || (Convert.ToInt32(Functions.SettingsData.ButtonProperties.ButtonMinimumImageSize) > 2))
                            {
                                Functions.SettingsData.ButtonProperties.ButtonMinimumImageSize = "0";
                            }
                            // The balloon-tooltip option is applied by clicking its menu item, so
                            // that item's own handler does the work. It is clicked only when the
                            // setting is true.
                            if (Functions.SettingsData.ButtonProperties.ButtonUseBalloonToolTips)
                            {
                                UseBalloonToolTips.PerformClick();
                            }
                        }
                        
                        // Finds the theme menu item whose lower-cased Tag equals the saved Theme
                        // string and clicks it. It looks one level into submenus and directly at
                        // items that have no submenu.
                        foreach (ToolStripMenuItem subMenu in Themes.DropDown.Items.OfType<ToolStripMenuItem>())
                        {
                            if (subMenu.HasDropDownItems)
                            {
                                foreach (ToolStripMenuItem menuItem in subMenu.DropDown.Items.OfType<ToolStripMenuItem>())
                                {
                                    if (menuItem.Tag.ToString().ToLower() == Functions.SettingsData.ClosedState.Theme)
                                    {
                                        menuItem.PerformClick();
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                if (subMenu.Tag.ToString().ToLower() == Functions.SettingsData.ClosedState.Theme)
                                {
                                    subMenu.PerformClick();
                                    break;
                                }
                            }
                        }
                        // The stored layout path is converted with MacroLayoutFilePath(true).
                        // SaveSettings converts it back with MacroLayoutFilePath(false) before
                        // writing.
                        Functions.SettingsData.ClosedState.LayoutFile = Functions.SettingsData.ClosedState.LayoutFile.MacroLayoutFilePath(true);
                    }
                    return true;
                }
                ThemeDefault.PerformClick();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error while loading settings data." + Environment.NewLine + Environment.NewLine + ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                ThemeDefault.PerformClick();
                return false;
            }
        }

        /// <summary>
        /// Writes the shared settings as version 2 XML straight to FileName, with no temp file. Any
        /// failure is reported in a message box and the file may be left as it was.
        /// </summary>
        private void SaveSettings(string FileName)
        {
            try
            {
                Functions.SettingsData.FileFormatVersion = 2;
                // When the window is maximized, its normal bounds are stored from RestoreBounds
                // together with WasMaximized, so on the next start the window comes back maximized
                // over those normal bounds.
                if (WindowState == FormWindowState.Maximized)
                {
                    Functions.SettingsData.ClosedState.Left = RestoreBounds.Left;
                    Functions.SettingsData.ClosedState.Top = RestoreBounds.Top;
                    Functions.SettingsData.ClosedState.Width = RestoreBounds.Width;
                    Functions.SettingsData.ClosedState.Height = RestoreBounds.Height;
                    Functions.SettingsData.ClosedState.WasMaximized = true;
                }
                else
                {
                    Functions.SettingsData.ClosedState.Left = Left;
                    Functions.SettingsData.ClosedState.Top = Top;
                    Functions.SettingsData.ClosedState.Width = Width;
                    Functions.SettingsData.ClosedState.Height = Height;
                    Functions.SettingsData.ClosedState.WasMaximized = false;
                }
                Functions.SettingsData.ClosedState.WasTopMost = AlwaysOnTop.Checked;
                // Converts the layout path back with MacroLayoutFilePath(false), undoing the
                // conversion applied at load.
                Functions.SettingsData.ClosedState.LayoutFile = Functions.SettingsData.ClosedState.LayoutFile.MacroLayoutFilePath(false);
                XmlSerializerNamespaces InitialNamespace = new XmlSerializerNamespaces();
                InitialNamespace.Add(string.Empty, string.Empty);
                XmlSerializer SaveXML = new XmlSerializer(typeof(XMLSettings));
                using (TextWriter SaveTextData = new StreamWriter(FileName))
                {
                    SaveXML.Serialize(SaveTextData, Functions.SettingsData, InitialNamespace);
                    SaveTextData.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error while saving settings data." + Environment.NewLine + Environment.NewLine + ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Writes a layout to FileName through a ".tmp" file and the backup-and-rename helper, and
        /// only then loads it with LoadCustomLayout. A failure at any step shows an error, deletes
        /// the temp file and skips the load.
        /// </summary>
        private void SaveNewLayoutDataAndOpen(string FileName, CustomToolButtons CustomButtonsData)
        {
            string TempFile = FileName + ".tmp";
            try
            {
                // The layouts directory is created if it is missing, so the temp file can be
                // written inside it.
                if (!Directory.Exists(Functions.LayoutsPath))
                {
                    Directory.CreateDirectory(Functions.LayoutsPath);
                }
                // The version is stamped on the passed object before it is written, so the
                // caller's instance is changed as well.
                CustomButtonsData.FileFormatVersion = 2;
                XmlSerializerNamespaces InitialNamespace = new XmlSerializerNamespaces();
                InitialNamespace.Add(string.Empty, string.Empty);
                XmlSerializer InitialSerializer = new XmlSerializer(typeof(CustomToolButtons));
                using (TextWriter SaveTextData = new StreamWriter(TempFile))
                {
                    InitialSerializer.Serialize(SaveTextData, CustomButtonsData, InitialNamespace);
                    SaveTextData.Close();
                }
                Functions.InitiateBackupAndRenameTempFile(FileName, TempFile, "Error while creating backup and renaming temporary CRAP layout data file.");
                LoadCustomLayout(FileName);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error while saving CRAP layout data temporary file." + Environment.NewLine + Environment.NewLine + ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                if (File.Exists(TempFile))
                {
                    File.Delete(TempFile);
                }
            }
        }

        /// <summary>
        /// Starts layout creation from the menu with its own title, a note on space handling and a
        /// help entry.
        /// </summary>
        private void CreateLayoutFileItem_Click(object sender, EventArgs e)
        {
            CreateNewLayout("Create New Layout", "Note: All spaces will be converted to underscores." + Environment.NewLine + Environment.NewLine +
                "Enter a filename without the extension below:", "Help/More Info", "crap_help.chm");
        }

        /// <summary>
        /// Asks for a layout name, creates an empty layout file under Functions.LayoutsPath,
        /// reloads the layout list and opens the layout editor. The whole sequence runs only when
        /// the input box returns OK.
        /// </summary>
        private void CreateNewLayout(string CreateTitle = "Creating a New Layout",
            string CreateMessage = "Enter a filename without the extension below:",
            string HelpCaption = "", string HelpLink = "crap_help.chm")
        {
            // An empty return string means the input is valid. Any other string is the error shown
            // to the user. The name is trimmed for the empty and valid-name checks; the existing
            // file is looked up under the name that is written below.
            string validation(string InputValue)
            {
                // For example, " a b " is trimmed to "a b" for the empty and validity checks,
                // while the existence check looks for "_a_b_.xml".
                string WrittenValue = InputValue;
                InputValue = InputValue.Trim();
                if (InputValue.Length == 0)
                {
                    return "The filename cannot be left empty.";
                }
                else if (!Functions.IsValidFileName(InputValue, false))
                {
                    return "The filename you have entered is not a valid filename.";
                }
                else if ((File.Exists(Functions.LayoutsPath + Path.GetFileName(WrittenValue.Replace(" ", "_")) + ".xml")))
                {
                    return "The filename you have entered already exists, please enter a new filename.";
                }
                return string.Empty;
            }

            try
            {
                Functions.CreateDirectory(Functions.LayoutsPath);
                // The input box starts with a random eight-character name from GetRandomFileName,
                // with its extension removed.
                string inputString = Path.GetFileNameWithoutExtension(Path.GetRandomFileName());
                if (InputBoxForm.InputBox(pnlMainContent.BackColor, CreateTitle, CreateMessage, ref inputString, new InputBoxValidation(validation), HelpCaption, HelpLink) == DialogResult.OK)
                {
                    // Spaces become underscores and GetFileName drops any directory part. For
                    // example, "My Layout" becomes LayoutsPath + "My_Layout.xml".
                    inputString = Functions.LayoutsPath + Path.GetFileName(inputString.Replace(" ", "_")) + ".xml";
                    CustomToolButtons CustomToolButtonsData = new CustomToolButtons();
                    SaveNewLayoutDataAndOpen(inputString, CustomToolButtonsData);
                    // IsLoading is true only while the layout file list is rebuilt, and it is
                    // reset before the editor is opened.
                    IsLoading = true;
                    LoadLayoutsFileListing();
                    IsLoading = false;
                    LayoutEditorMenuItem.PerformClick();
                }
            }
            catch {                
            }
        }
    }
}
