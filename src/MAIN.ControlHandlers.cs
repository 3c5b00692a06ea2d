using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;

using static CRAP.Functions;
using static Extensions.MyExtensions;

namespace CRAP
{
    public partial class MAIN : Form
    {
        #region CONTEXTMENU + SUB-ITEM HANDLERS

        private void CMMain_Opening(object sender, CancelEventArgs e)
        {
            // ERROR HANDLING...
            // IF NO LAYOUT FILE IS CURRENTLY LOADED, DO NOT OPEN THE MENU AND CANCEL ALL PENDING OPENING EVENTS
            if (!File.Exists(SettingsData.ClosedState.LayoutFile))
            {
                // Cancelling does not return: the rest of the handler still runs and sets up item
                // states for the next opening.
                e.Cancel = true;
            }

            // LAUNCH CONTEXT MENU...
            // SHOW APPROPRIATE OPTIONS BASED ON THE SOURCECONTROL...
            // ON OPENING, IF SOURCECONTROL IS CUSTOM BUTTON INITIATE...
            ButtonCustomFocusCues ClickedButton = null;

            // TRACK PANEL (I.E. SEPARATORS) IF CLICKED...
            Panel ClickedPanel = null;

            // ON OPENING, IF SOURCECONTROL IS CUSTOMBUTTON ENACT THESE ACTIONS...
            if (this.cmMain.SourceControl is ButtonCustomFocusCues)
            {
                ClickedPanel = null; // RESET

                // SET THE CLICKEDBUTTON TO THE CUSTOM BUTTON...
                // STORE UNDER THE NAME CLICKEDBUTTON THE DATA OF THE BUTTON CLICKED...
                Point LocationPointFLP = this.flpMain.PointToClient(Control.MousePosition);
                // Only a button under the mouse is picked. If the menu was opened another way,
                // such as from the keyboard, the focused button is used instead.
                foreach (ButtonCustomFocusCues launchbuttonclicked in flpMain.Controls.OfType<ButtonCustomFocusCues>())
                {
                    if (launchbuttonclicked.Bounds.Contains(LocationPointFLP))
                    {
                        if (launchbuttonclicked.CanFocus)
                        {
                            launchbuttonclicked.Focus();
                        }
                        ClickedButton = launchbuttonclicked;
                        break;
                    }
                }

                // IF NO BUTTON WAS FOUND UNDER THE MOUSE, FALL BACK TO THE FOCUSED BUTTON...
                if (ClickedButton == null)
                {
                    foreach (ButtonCustomFocusCues launchbuttonfocused in flpMain.Controls.OfType<ButtonCustomFocusCues>())
                    {
                        if (launchbuttonfocused.Focused)
                        {
                            ClickedButton = launchbuttonfocused;
                            break;
                        }
                    }
                }
            }
            // ON OPENING, IF SOURCECONTROL IS PANEL ENACT THESE ACTIONS...
            else if (this.cmMain.SourceControl is Panel)
            {
                ClickedButton = null; // RESET

                // FIND THE SEPARATOR UNDER THE MOUSE POSITION...
                Point LocationPointFLP = this.flpMain.PointToClient(Control.MousePosition);
                foreach (Panel ClickedNewlyCreatedSeparator in flpMain.Controls.OfType<Panel>())
                {
                    if (ClickedNewlyCreatedSeparator.Bounds.Contains(LocationPointFLP))
                    {
                        ClickedPanel = ClickedNewlyCreatedSeparator;
                        break;
                    }
                }
            }

            // IF NEITHER ISSUCCESSFUL, ENACT THESE ACTIONS...
            if (ClickedButton == null && ClickedPanel == null)
            {
                // Items 0-3 are the general commands that are always offered. Items 4-13 act on a
                // single control and are hidden when no control was hit.
                SetContextMenuItems(cmMain, new int[] { 0, 1, 2, 3 }, true, true);
                SetContextMenuItems(cmMain, new int[] { 4, 5, 6, 7, 8, 9, 10, 11, 12, 13 }, false, false);
            }
            // IF CLICKED ON EITHER INITIATE, ENACT THESE ACTIONS...
            else
            {
                if (ClickedButton != null)
                {
                    int CustomLayoutControlIndex = RetrieveLayoutControlIndex(ClickedButton.Tag.ToString(), CustomLayout);

                    // STORE NAME OF FOCUSED BUTTON...
                    string ClickedButtonName = ClickedButton.Name;

                    // TRACK CONTEXT MENU CLOSING REASON...
                    // The handler removes itself, so each opening adds one that runs once.
                    ToolStripDropDownClosingEventHandler ResetClickedButton = null;
                    ResetClickedButton = new ToolStripDropDownClosingEventHandler((sndr, evnt) =>
                    {
                        cmMain.Closing -= ResetClickedButton;
                        try
                        {
                            if (flpMain.Controls[ClickedButtonName] is ButtonCustomFocusCues OriginalClickedButton)
                            {
                                ResetLaunchButtonStyle(OriginalClickedButton);
                            }
                        }
                        catch { }
                    });
                    cmMain.Closing += ResetClickedButton;

                    // HIDE TOOLTIP...
                    ttMain.Hide(ClickedButton);

                    (MoveToLayout.DropDown as ToolStripDropDownMenu).ShowImageMargin = false;
                    (MoveToLayout.DropDown as ToolStripDropDownMenu).ShowCheckMargin = true;
                    (CopyToLayout.DropDown as ToolStripDropDownMenu).ShowImageMargin = false;
                    (CopyToLayout.DropDown as ToolStripDropDownMenu).ShowCheckMargin = true;

                    ResetLaunchButtonStyle(ClickedButton);

                    // TRIM CUSTOM BUTTONS DISPLAY CAPTION TO 64 CHARACTERS...
                    string ShortDisplayCaption = CustomLayout[CustomLayoutControlIndex].DisplayCaption.TrimLength(64, '…');

                    // PROPER NAMING...
                    if (ShortDisplayCaption == string.Empty)
                    {
                        // A caption that is empty after trimming falls back to the control type,
                        // or to an empty string if that is null.
                        ShortDisplayCaption = CustomLayout[CustomLayoutControlIndex].ControlType ?? ""; 
                    }

                    SetContextMenuItems(cmMain, new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11 }, true, true);

                    cmMain.Items[5].Text = $"Copy {ShortDisplayCaption.Trim()}";
                    // Each item's Tag holds the layout index, so the item handlers know which
                    // entry to act on.
                    cmMain.Items[5].Tag = CustomLayoutControlIndex;

                    cmMain.Items[6].Text = $"Edit {ShortDisplayCaption.Trim()}";
                    cmMain.Items[6].Tag = CustomLayoutControlIndex;

                    cmMain.Items[7].Text = $"Delete {ShortDisplayCaption.Trim()}";
                    cmMain.Items[7].Tag = CustomLayoutControlIndex;

                    cmMain.Items[9].Text = $"Move {ShortDisplayCaption.Trim()} to Layout";
                    cmMain.Items[9].Tag = CustomLayoutControlIndex;

                    cmMain.Items[10].Text = $"Copy {ShortDisplayCaption.Trim()} to Layout";
                    cmMain.Items[10].Tag = CustomLayoutControlIndex;

                    // With a single control there is nothing to reorder or move relative to, so
                    // the move items are hidden.
                    if (flpMain.Controls.Count > 1)
                    {
                        // Move Left is hidden for the first control and Move Right for the last,
                        // because there is no neighbour on that side.
                        if (flpMain.Controls.IndexOf(ClickedButton) == 0)
                        {
                            SetContextMenuItems(cmMain, new int[] { 12 }, false, false);
                        }
                        else
                        {
                            SetContextMenuItems(cmMain, new int[] { 12 }, true, false);

                            cmMain.Items[12].Text = $"Move {ShortDisplayCaption.Trim()} Left";
                            cmMain.Items[12].Tag = CustomLayoutControlIndex;
                        }

                        if (flpMain.Controls.IndexOf(ClickedButton) == (flpMain.Controls.Count - 1))
                        {
                            SetContextMenuItems(cmMain, new int[] { 13 }, false, false);
                        }
                        else
                        {
                            SetContextMenuItems(cmMain, new int[] { 13 }, true, false);

                            cmMain.Items[13].Text = $"Move {ShortDisplayCaption.Trim()} Right";
                            cmMain.Items[13].Tag = CustomLayoutControlIndex;
                        }
                    }
                    else
                    {
                        SetContextMenuItems(cmMain, new int[] { 11, 12, 13 }, false, false);
                    }
                }
                else if (ClickedPanel != null)
                {
                    int CustomLayoutControlIndex = RetrieveLayoutControlIndex(ClickedPanel.Tag.ToString(), CustomLayout);

                    // This flag stays set until the menu closes, and it marks that the separator
                    // is highlighted.
                    SeparatorClicked = true;

                    // STORE NAME OF FOCUSED QUICK BUTTON...
                    string ClickedSeparatorName = ClickedPanel.Name;

                    // TRACK CONTEXT MENU CLOSING REASON...
                    ToolStripDropDownClosingEventHandler ResetClickedSeparator = null;
                    ResetClickedSeparator = new ToolStripDropDownClosingEventHandler((sndr, evnt) =>
                    {
                        cmMain.Closing -= ResetClickedSeparator;
                        try
                        {
                            if (flpMain.Controls[ClickedSeparatorName] is Panel OriginalClickedSeparator)
                            {
                                SeparatorClicked = false;
                                // On close the separator gets back the renderer's menu border
                                // colour.
                                OriginalClickedSeparator.BackColor = ((ToolStripProfessionalRenderer)ToolStripManager.Renderer).ColorTable.MenuBorder;
                            }
                        }
                        catch { }
                    });
                    cmMain.Closing += ResetClickedSeparator;

                    // The clicked separator is highlighted in a colour that contrasts with the
                    // content background while the menu is open.
                    ClickedPanel.BackColor = ContrastColor(pnlMainContent.BackColor);

                    SetContextMenuItems(cmMain, new int[] { 0, 1, 2, 3, 4, 7, 8, 11 }, true, true);

                    SetContextMenuItems(cmMain, new int[] { 5, 6, 8, 9, 10 }, false, false);

                    cmMain.Items[5].Text = $"Copy Separator";
                    cmMain.Items[5].Tag = CustomLayoutControlIndex;

                    cmMain.Items[6].Text = $"Edit Separator";
                    cmMain.Items[6].Tag = CustomLayoutControlIndex;

                    SetContextMenuItems(cmMain, new int[] { 7 }, true, false);

                    cmMain.Items[7].Text = $"Delete Separator";
                    cmMain.Items[7].Tag = CustomLayoutControlIndex;

                    if (flpMain.Controls.Count > 1)
                    {
                        if (flpMain.Controls.IndexOf(ClickedPanel) == 0)
                        {
                            SetContextMenuItems(cmMain, new int[] { 12 }, false, false);
                        }
                        else
                        {
                            SetContextMenuItems(cmMain, new int[] { 12 }, true, false);

                            cmMain.Items[12].Text = $"Move Separator Left";
                            cmMain.Items[12].Tag = CustomLayoutControlIndex;
                        }

                        if (flpMain.Controls.IndexOf(ClickedPanel) == (flpMain.Controls.Count - 1))
                        {
                            SetContextMenuItems(cmMain, new int[] { 13 }, false, false);
                        }
                        else
                        {
                            SetContextMenuItems(cmMain, new int[] { 13 }, true, false);

                            cmMain.Items[13].Text = $"Move Separator Right";
                            cmMain.Items[13].Tag = CustomLayoutControlIndex;
                        }
                    }
                    else
                    {
                        SetContextMenuItems(cmMain, new int[] { 11, 12, 13 }, false, false);
                    }
                }
            }
        }

        #endregion

        #region CONTROL HANDLERS + EVENT MAPPING

        private void CboVariable_DropDown(object sender, EventArgs e)
        { 
            ComboBox MyBox = (ComboBox)sender;

            int MyBoxCount = MyBox.Items.Count;

            // SETUP A DROPDOWN SIZE BASED ON COUNT 1 TO 20 ITEMS EVEN
            if (MyBoxCount > 0 && MyBoxCount <= 20)
            {
                // USE ITEM HEIGHTS EVEN
                int ItemCumulativeHeight = 0;

                // LOOP TO GET TOTAL HEIGHT OF ALL ITEMS COMBINED WITH 2 PIXEL PADDING
                for (var i = 0; i < MyBox.Items.Count; i++)
                {
                    ItemCumulativeHeight = ItemCumulativeHeight + MyBox.GetItemHeight(i) + 2;
                }

                MyBox.DropDownHeight = ItemCumulativeHeight;
            }

            // SETUP A DROPDOWN FIXED SIZE BASED ON COUNT 20 ITEMS PLUS
            else if (MyBoxCount > 20)
            {
                // USE FIRST ITEM HEIGHT FOR A FIXED SIZED DROPDOWN
                MyBox.DropDownHeight = (10 * MyBox.GetItemHeight(0)) + 2;
            }

            // SETUP A DROPDOWN TO USE 5 ITEMS (DEFAULT SYSTEM SETTING)
            else
            {
                // 106 is used only for an empty list.
                MyBox.DropDownHeight = 106;
            }

            // FIRST ITEM IS THE WIDEST
            if (MyBox.Items.Count == 1)
            {
                // A single item sets the width to its measured text. A zero width falls back to
                // the control's width.
                if (TextRenderer.MeasureText(MyBox.Items[0].ToString(), MyBox.Font).Width > 0)
                {
                    MyBox.DropDownWidth = TextRenderer.MeasureText(MyBox.Items[0].ToString(), MyBox.Font).Width;
                }
                else
                {
                    MyBox.DropDownWidth = MyBox.Width;
                }
            }

            // USE CONTROL WIDTH
            else
            {
                MyBox.DropDownWidth = MyBox.Width;
            }

            // AUTO SIZE
            if (MyBox.Items.Count > 1)
            {
                int width = MyBox.DropDownWidth;
                Font font = MyBox.Font;
                // Room for the scrollbar is added only when more items exist than
                // MaxDropDownItems, because only then does the list scroll.
                int vertScrollBarWidth = 
                    (MyBox.Items.Count > MyBox.MaxDropDownItems) 
                    ? SystemInformation.VerticalScrollBarWidth 
                    : 0;

                foreach (var item in MyBox.Items)
                {
                    // Each item is cast to string, so the items are expected to be strings.
                    int newWidth = TextRenderer.MeasureText((string)item, font).Width + vertScrollBarWidth;

                    if (width < newWidth)
                    {
                        width = newWidth;
                    }
                }

                MyBox.DropDownWidth = width;
            }
        }

        private void Help_Click(Object sender, EventArgs e)
        {
            try
            {
                string helpFileName = "crap_help.chm";
                // The help file is looked up by joining ApplicationPath directly to the file name,
                // so ApplicationPath has to end with a separator.
                if (File.Exists(ApplicationPath + helpFileName))
                {
                    Process process = Process.Start(ApplicationPath + helpFileName);
                }
                else
                {
                    MessageBox.Show("The help file '" + helpFileName + "' was not found in the application directory." , "Help File Not Found",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception errorMsg)
            {
                MessageBox.Show(errorMsg.Message, "Error!",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void TsCustomLayouts_Click(object sender, EventArgs e)
        {
            // The layout commands are enabled only while the saved layout file exists, and only
            // once the menu has items.
            if (!File.Exists(SettingsData.ClosedState.LayoutFile))
            {
                if (tsCustomLayouts.DropDownItems.Count > 0)
                {
                    LayoutEditorMenuItem.Enabled = false;
                    LayoutStatsMenuItem.Enabled = false;
                    LayoutConfigurationMenuItem.Enabled = false;
                }
            }
            else
            {
                if (tsCustomLayouts.DropDownItems.Count > 0)
                {
                    LayoutEditorMenuItem.Enabled = true;
                    LayoutStatsMenuItem.Enabled = true;
                    LayoutConfigurationMenuItem.Enabled = true;
                }
            }
        }

        private void FlpMain_Click(object sender, EventArgs e)
        {
            // IF PANEL CAN FOCUS AND IS NOT FOCUSED, FOCUS PANEL
            if (flpMain.CanFocus && !flpMain.Focused)
            {
                flpMain.Focus();
            }

            // IF CBOVARIABLE COMBOBOX IS VISIBLE AND CAN FOCUS AND IS NOT FOCUSED, FOCUS IT
            if (tlpVariableBar.Visible && cboVariable.CanFocus && !cboVariable.Focused)
            {
                cboVariable.Focus();
            }
        }

        private void FlpMain_DragEnter(object sender, DragEventArgs e)
        {
            // A file drop takes priority over control drags and always reports Copy. Which files
            // are kept is decided on drop.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
                DragOperation = DragType.Files;
                SecondaryDragOperation = DragType.None;
                return;
            }

            // MOVE A CONTROL WITHIN THE CURRENT LAYOUT SET...
            if (e.Data.GetData(typeof(ButtonCustomFocusCues)) != null || e.Data.GetData(typeof(Panel)) != null)
            {
                // The combined-key checks keep the three gestures apart: Shift alone reorders,
                // Ctrl alone moves to another layout, and Shift+Ctrl copies to another layout.
                if (ModifierKeys == Keys.Shift && ModifierKeys != (Keys.Shift | Keys.Control))
                {
                    e.Effect = DragDropEffects.Copy;
                    DragOperation = DragType.Control;
                    SecondaryDragOperation = DragType.None;
                    return;
                }
            }

            // MOVE A CONTROL TO ANOTHER SET WITHIN THE LAYOUT FOLDER...
            if (e.Data.GetData(typeof(ButtonCustomFocusCues)) != null || e.Data.GetData(typeof(Panel)) != null)
            {
                if (ModifierKeys == Keys.Control && ModifierKeys != (Keys.Shift | Keys.Control))
                {
                    e.Effect = DragDropEffects.Copy;
                    DragOperation = DragType.Control;
                    SecondaryDragOperation = DragType.MoveToAnotherLayout;
                    return;
                }
            }

            // COPY A CONTROL TO ANOTHER SET WITHIN THE LAYOUT FOLDER...
            if (e.Data.GetData(typeof(ButtonCustomFocusCues)) != null || e.Data.GetData(typeof(Panel)) != null)
            {
                if (ModifierKeys == (Keys.Shift | Keys.Control))
                {
                    e.Effect = DragDropEffects.Copy;
                    DragOperation = DragType.Control;
                    SecondaryDragOperation = DragType.CopyToAnotherLayout;
                    return;
                }
            }

            // DISABLE ALL DRAG-AND-DROP OPERATIONS...
            e.Effect = DragDropEffects.None;
        }

        private void FlpMain_DragOver(object sender, DragEventArgs e)
        {
            // SCROLL THE PANEL TOWARDS THE CURRENT DRAG POSITION...
            try
            {
                // POINTTOCLIENT ADJUSTMENT TO ACTUAL POSITION AND NOT MID BUTTON POSITION...
                flpMain.AutoScrollPosition = flpMain.PointToClient(new Point(e.X, e.Y));
            }
            catch { }
        }
    
        private bool AddButtonToLayoutFile(string FileName, LayoutEditor TargetEditor, CustomToolButton CTBMoveTarget, int DragIndex, DragType FileOperation = DragType.MoveToAnotherLayout)
        {
            // CHECK FOR FILE...
            if (File.Exists(FileName))
            {
                CustomToolButtons ReplacementCustomLayout;

                // DESERIALIZE THE XML LAYOUT FILE...
                var xmls = new XmlSerializer(typeof(CustomToolButtons));

                try
                {
                    // The whole target layout file is deserialized before it is changed, so every
                    // existing button in it is kept when it is saved back. A file that cannot be
                    // read is reported below and nothing is moved.
                    using (TextReader reader = new StreamReader(FileName))
                    {
                        ReplacementCustomLayout = (CustomToolButtons)xmls.Deserialize(reader);
                        reader.Close();
                    }

                    // The entry is appended to the end of the target layout, not placed at any
                    // particular position, and the target is then saved through the editor.
                    ReplacementCustomLayout.Buttons.Add(CTBMoveTarget);

                    switch (FileOperation)
                    {
                        case DragType.MoveToAnotherLayout:
                            if (TargetEditor.PrepareThenSaveDragButtonLayoutData(FileName, ReplacementCustomLayout))
                            {
                                // The entry is removed from the editor's copy only after the
                                // target file saved successfully, so a failed save leaves the
                                // source layout unchanged.
                                TargetEditor.CustomLayout.RemoveAt(DragIndex);
                                return true;
                            }
                            else
                            {
                                return false;
                            }

                        case DragType.CopyToAnotherLayout:
                            if (TargetEditor.PrepareThenSaveDragButtonLayoutData(FileName, ReplacementCustomLayout))
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        default:
                            return false;
                    }
                }
                catch (Exception errorMsg)
                {
                    MessageBox.Show(errorMsg.Message);
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        private void FlpMain_DragDrop(object sender, DragEventArgs e)
        {
            // SWAPPING THE POSITION OF CONTROLS...
            if (DragOperation == DragType.Control)
            {
                // ONLY SAVE IF WE MODIFY THE LAYOUT FILE AND WE USE A COPY OF LAYOUT DATA RATHER IS THE ACTUAL CURRENT LAYOUT DATA
                bool AllowDragFile = false;

                // GRAB A COPY OF DATA WITH EDITOR AND MAKE IT NOT VISIBLE...
                using (var LayoutEditor = new LayoutEditor())
                {
                    LayoutEditor.SetVisibilityState(false);

                    // ADD LAYOUT CUSTOM DATA TO THE FORM IN MEMORY...
                    LayoutEditor.LoadLayoutData(SettingsData.ClosedState.LayoutFile);

                    // CHANGE SUBITEMS BACKGROUND SAME AS FLP DO...
                    LayoutEditor.BackColor = pnlMainContent.BackColor;

                    // DETERMINE REPOSITIONING...
                    if (e.Data.GetData(typeof(ButtonCustomFocusCues)) != null)
                    {
                        // THE BUTTON ISREPOSITIONED FROM THE FLPMAIN...
                        int CustomLayoutControlIndex = RetrieveLayoutControlIndex((e.Data.GetData(typeof(ButtonCustomFocusCues)) as ButtonCustomFocusCues).Tag.ToString(), CustomLayout);
                        // The dragged entry is read from the live CustomLayout, while all edits go
                        // to the editor's own freshly loaded copy. Both lists come from the same
                        // file, so their indexes are taken to line up.
                        CustomToolButton DraggingButtonSource = CustomLayout[CustomLayoutControlIndex];

                        // THE NEW POSITION THAT WE WANT THE BUTTON TO BE...
                        int ButtonInsertIndex = -1;

                        // THIS IS USED TO DETERMINE THE TARGET IN RELATION TO THE MOVE OPERATION...
                        Point LocationPointFLP = this.flpMain.PointToClient(Control.MousePosition);

                        // IN RELATION TO THE MOUSE POINT LOCATION FIND THE ACTUAL CONTROLS SUB INDEX...
                        foreach (Control EnclosingControl in flpMain.Controls.OfType<Control>())
                        {
                            if (EnclosingControl.Bounds.Contains(LocationPointFLP))
                            {
                                ButtonInsertIndex = flpMain.Controls.IndexOf(EnclosingControl);
                                break;
                            }
                        }

                        // IF THE TARGET CONTROL IS A LAYOUT LINK...
                        if (ButtonInsertIndex != -1 && CustomLayout[ButtonInsertIndex].ControlType.ToLower() == "layoutlink")
                        {
                            // ASK FOR CONFIRMATION...
                            if (SecondaryDragOperation == DragType.MoveToAnotherLayout || SecondaryDragOperation == DragType.CopyToAnotherLayout)
                            {
                                // GET REFERENCE TARGETS IN CASE WE SWAP (CUT BUTTON) TO ANOTHER LAYOUT...
                                string DragFromButtonName = (CustomLayout[CustomLayoutControlIndex].Caption.Length > 0)
                                                                // VALID VALUE
                                                                ? Functions.ReplaceString(CustomLayout[CustomLayoutControlIndex].Caption, @"\n", " ", StringComparison.OrdinalIgnoreCase).Trim()
                                                                // NULL OR INVALID VALUE
                                                                : CustomLayout[CustomLayoutControlIndex].ControlType;
                                string DragToJumpToFilePath = Functions.GetFilePathFromVariable(CustomLayout[ButtonInsertIndex].LinkTo, false);
                                string DragToJumpToFileName = Path.GetFileName(DragToJumpToFilePath);
                                string Operation = (SecondaryDragOperation == DragType.MoveToAnotherLayout) ? "Move" : "Copy";

                                // VERIFICATION PROMPT BEFORE DOING OPERATION...
                                DialogResult result = 
                                MessageBox.Show
                                (
                                    $"{Operation} \"{DragFromButtonName}\" to \"{DragToJumpToFileName}\"?",
                                    $"{Operation} selected control to {DragToJumpToFileName}?",
                                    MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Question,
                                    MessageBoxDefaultButton.Button2
                                );

                                switch (result)
                                {
                                    case DialogResult.No:
                                        break;
                                    case DialogResult.Yes:
                                        {
                                            // IF THE DRAG TO JUMP TO PATH IS FOUND, AND THE BUTTON CUT FROM NUMBER IS NOT THE SAME AS THE DRAG OVER TO NUMBER, AND THE DRAGGINGBUTTONSOURCE IS NOT NULL...
                                            if (File.Exists(DragToJumpToFilePath) && CustomLayoutControlIndex != ButtonInsertIndex && DraggingButtonSource != null)
                                            {
                                                // MAKE SURE BUTTON IS SAVED TO FILE BEFORE THIS OPERATION. IF TRUE, THEN...
                                                if (AddButtonToLayoutFile(DragToJumpToFilePath, LayoutEditor, DraggingButtonSource, CustomLayoutControlIndex, SecondaryDragOperation))
                                                {
                                                    // ONLY PROMPT WHEN LAYOUT HAS BEEN MODIFIED...
                                                    if (SecondaryDragOperation == DragType.MoveToAnotherLayout)
                                                    {
                                                        // A move removed the entry from this layout, so this
                                                        // layout must be saved as well. A copy leaves it
                                                        // untouched and needs no save.
                                                        LayoutEditor.LayoutModified = true;
                                                    }
                                                    else if (SecondaryDragOperation == DragType.CopyToAnotherLayout)
                                                    {
                                                        // LAYOUT HAS NOT BEEN MODIFIED BY A COPY
                                                        LayoutEditor.LayoutModified = false;
                                                    }
                                                }
                                                else
                                                {
                                                    LayoutEditor.LayoutModified = false;
                                                }
                                            }
                                            break;
                                        }
                                }
                            }
                        }

                        // A plain reorder only happens with no secondary operation (Shift drag).
                        // Ctrl and Ctrl+Shift drops act only when the target is a layout link, and
                        // otherwise change nothing.
                        if (SecondaryDragOperation == DragType.None)
                        {
                            // IF CONTROL INDEX IS FOUND, AND BUTTON CUT FROM NUMBER IS NOT THE SAME AS BUTTON DRAG OVER TO NUMBER, AND THE DRAGGINGBUTTONSOURCE IS NOT NULL...
                            if (ButtonInsertIndex != -1 && CustomLayoutControlIndex != ButtonInsertIndex && DraggingButtonSource != null)
                            {
                                // INSERT THE BUTTON AT THE PROPER LOCATION...
                                LayoutEditor.CustomLayout.Insert(ButtonInsertIndex, DraggingButtonSource);

                                // REMOVE THE OVERWRITTEN VERSION OF THE DRAGGED BUTTON...
                                LayoutEditor.CustomLayout.RemoveAt(CustomLayoutControlIndex > ButtonInsertIndex ? CustomLayoutControlIndex + 1 : CustomLayoutControlIndex);
                                LayoutEditor.LayoutModified = true;
                            }
                            else if (CustomLayoutControlIndex != ButtonInsertIndex)
                            {
                                // USER DRAGGING TO SOMETHING THAT IS NOT ANOTHER BUTTON INSTANCE
                                MessageBox.Show("The drop target must be another button or separator.",
                                        "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                LayoutEditor.LayoutModified = false;
                            }
                        }
                    }
                    // THE SEPARATOR IS REPOSITIONED FROM THE FLPMAIN...
                    else if (e.Data.GetData(typeof(Panel)) != null)
                    {
                        int CustomLayoutControlIndex = RetrieveLayoutControlIndex((e.Data.GetData(typeof(Panel)) as Panel).Tag.ToString(), CustomLayout);
                        CustomToolButton CurrentSeparatorPanelSource = CustomLayout[CustomLayoutControlIndex];

                        int ButtonInsertIndex = -1;

                        // THIS IS USED TO DETERMINE THE TARGET IN RELATION TO THE MOVE OPERATION...
                        Point LocationPointFLP = this.flpMain.PointToClient(Control.MousePosition);

                        // IN RELATION TO THE MOUSE POINT LOCATION FIND THE ACTUAL CONTROLS SUBINDEX...
                        foreach (Control EnclosingControl in flpMain.Controls.OfType<Control>())
                        {
                            if (EnclosingControl.Bounds.Contains(LocationPointFLP))
                            {
                                ButtonInsertIndex = flpMain.Controls.IndexOf(EnclosingControl);
                                break;
                            }
                        }

                        // IF CONTROL INDEX IS FOUND, AND BUTTON CUT FROM NUMBER IS NOT THE SAME AS BUTTON DRAG OVER TO NUMBER
                        if (ButtonInsertIndex != -1 && CustomLayoutControlIndex != ButtonInsertIndex && CurrentSeparatorPanelSource != null)
                        {
                            // INSERT THE BUTTON...
                            LayoutEditor.CustomLayout.Insert(ButtonInsertIndex, CurrentSeparatorPanelSource);

                            // REMOVE THE OVERWRITTEN VERSION OF THE DRAGGED BUTTON...
                            LayoutEditor.CustomLayout.RemoveAt(CustomLayoutControlIndex > ButtonInsertIndex ? CustomLayoutControlIndex + 1 : CustomLayoutControlIndex);
                            LayoutEditor.LayoutModified = true;
                        }
                        else if (CustomLayoutControlIndex != ButtonInsertIndex)
                        {
                            // USER IS DRAGGING TO SOMETHING THAT IS NOT ANOTHER BUTTON INSTANCE...
                            MessageBox.Show("The drop target must be another button or separator.",
                                    "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            LayoutEditor.LayoutModified = false;
                        }
                    }

                    // ONLY EXECUTE IF SOMETHING WAS MODIFIED...
                    if (LayoutEditor.LayoutModified)
                    {
                        // TRY SAVING THE FILE AND UPDATES TO LAYOUT DATA IF TRUE...
                        AllowDragFile = LayoutEditor.PrepareThenSaveLayoutData(SettingsData.ClosedState.LayoutFile);
                    }

                    LayoutEditor.Close();

                    // BEFORE THE DISPOSE STUFF IS CALLED, IF LAYOUT HAS BEEN MODIFIED, RELOAD THE CURRENT LAYOUT AFTER MODIFICATIONS
                    if (AllowDragFile)
                    {
                        // The main toolbar is rebuilt from the editor's list only after a
                        // successful save, so what is shown matches what was written to the file.
                        LoadCustomLayout(LayoutEditor.CustomLayout);
                    }
                }
            }
            // ADD CONTROL FROM SYSTEM...
            else if (DragOperation == DragType.Files)
            {
                // IN CASE APPLICATION WAS HIDDEN INSIDE OF TRAY, ACTIVATE IT...
                Activate();

                string[] SourceFilePath = (string[])e.Data.GetData(DataFormats.FileDrop);

                // ONLY ADD FILES LIKE EXE OR LNK...
                SourceFilePath = SourceFilePath.Where(x => x.ToLower().EndsWith(".exe") || x.ToLower().EndsWith(".lnk"))
                                                    .OrderBy(d => d).Select(fp => fp).ToArray();

                // CHECK IF WE HAVE AN INVALID SYSTEM FILE LIST
                if (SourceFilePath.Length < 1)
                {
                    // NO NEED TO CONTINUE AS THERE WERE NO FILES TO PROCESS
                    MessageBox.Show("No valid files detected in the dropped file list.", "Information",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                bool AllowDragFile = false;

                // HIDE AND PREVENT UI JARRING AS WE MODIFY THE FLOWLAYOUTPANEL
                if (SettingsData.ClosedState.WasTopMost)
                {
                    TopMost = false;
                }

                // DETERMINE HOW TO ASSIGN THE CALLING OF THE PROGRAM...
                if (ModifierKeys == Keys.Control)
                {
                    // GRAB A COPY OF DATA WITH EDITOR AND MAKE IT NOT VISIBLE...
                    using (var LayoutEditor = new LayoutEditor())
                    {
                        LayoutEditor.SetVisibilityState(false);

                        // ADD LAYOUT CUSTOM DATA TO THE FORM IN MEMORY...
                        LayoutEditor.LoadLayoutData(SettingsData.ClosedState.LayoutFile);

                        // CHANGE SUBITEMS BACKGROUND SAME AS FLP DO...
                        LayoutEditor.BackColor = pnlMainContent.BackColor;

                        // RESET THE LAYOUTMODIFIED BOOL EFFECT
                        if (LayoutEditor.tsModified.Text.Contains("Yes"))
                        {
                            LayoutEditor.tsModified.Text = "Modified: No";
                            LayoutEditor.LayoutModified = false;
                        }

                        foreach (string System_Filename in SourceFilePath)
                        {
                            // SKIP IF FILE DOES NOT EXIST...
                            if (!File.Exists(System_Filename))
                            {
                                // IF IT IS A FOLDER...
                                if (Directory.Exists(System_Filename))
                                {
                                    // FOLDERS ARE SKIPPED, ONLY .EXES AND .LNKS ARE USED FOR BUTTON LAUNCH ACTIONS...
                                }
                            }

                            // ADDTOLAYOUT THIS FILE...
                            else if (System_Filename.ToLower().EndsWith(".lnk") || System_Filename.ToLower().EndsWith(".exe"))
                            {
                                LayoutEditor.AddButtonFromLinkFile(System_Filename, true);
                            }
                        }

                        // IF USER OPERATION WAS TO ADD TO THE CURRENT SET...
                        if (LayoutEditor.LayoutModified)
                        {
                            // TRY SAVING THE FILE AND UPDATES TO LAYOUT DATA IF TRUE...
                            AllowDragFile = LayoutEditor.PrepareThenSaveLayoutData(SettingsData.ClosedState.LayoutFile);
                        }

                        LayoutEditor.Close();

                        // BEFORE THE DISPOSE STUFF IS CALLED, IF LAYOUT HAS BEEN MODIFIED, RELOAD THE CURRENT LAYOUT AFTER MODIFICATIONS...
                        if (AllowDragFile)
                        {
                            LoadCustomLayout(LayoutEditor.CustomLayout);
                        }
                    }
                }                
                else
                {
                    // GRAB A COPY OF DATA WITH LAYOUT EDITOR AND MAKE IT NOT VISIBLE...
                    using (var LayoutEditor = new LayoutEditor())
                    {
                        LayoutEditor.SetVisibilityState(false);

                        // LOAD CUSTOM DATA INTO LAYOUT EDITOR...
                        LayoutEditor.LoadLayoutData(SettingsData.ClosedState.LayoutFile);

                        // CHANGE SUBITEMS BACKGROUND SAME AS FLP DO...
                        LayoutEditor.BackColor = pnlMainContent.BackColor;

                        // RESET THE LAYOUTMODIFIED BOOL EFFECT
                        if (LayoutEditor.tsModified.Text.Contains("Yes"))
                        {
                            LayoutEditor.tsModified.Text = "Modified: No";
                            LayoutEditor.LayoutModified = false;
                        }

                        // PROCESS DROPPED FILES...
                        foreach (string System_Filename in SourceFilePath)
                        {
                            // FAIL IF FILE DOES NOT EXIST...
                            if (!File.Exists(System_Filename))
                            {
                                // IF IT IS A FOLDER...
                                if (Directory.Exists(System_Filename))
                                {
                                    // FOLDERS ARE SKIPPED, ONLY .EXES AND .LNKS ARE USED FOR BUTTON LAUNCH ACTIONS...
                                }
                                else
                                {
                                    MessageBox.Show("The file '" + System_Filename + "' does not exist.", "Error!",
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            // INFORM USER WE CANNOT LAUNCH ANYTHING EXCEPT .LNK AND .EXE FILES...
                            else if (!System_Filename.ToLower().EndsWith(".lnk") && !System_Filename.ToLower().EndsWith(".exe"))
                            {
                                MessageBox.Show("Skipping '" + System_Filename + "'" + Environment.NewLine + Environment.NewLine + "Reason: It is not a lnk or exe file.", "Info: Only .lnk and .exe files.",
                                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            // PROCESS LEGIT .LNK AND .EXE FILES...
                            else
                            {
                                LayoutEditor.AddButtonFromLinkFile(System_Filename, false);
                            }
                        }

                        // IF USER OPERATION WAS TO ADD TO THE CURRENT SET...
                        if (LayoutEditor.LayoutModified)
                        {
                            // TRY SAVING THE FILE AND UPDATES TO LAYOUT DATA IF TRUE...
                            AllowDragFile = LayoutEditor.PrepareThenSaveLayoutData(SettingsData.ClosedState.LayoutFile);
                        }

                        LayoutEditor.Close();

                        // BEFORE THE DISPOSE STUFF IS CALLED, IF LAYOUT HAS BEEN MODIFIED, RELOAD THE CURRENT LAYOUT AFTER MODIFICATIONS...
                        if (AllowDragFile)
                        {
                            LoadCustomLayout(LayoutEditor.CustomLayout);
                        }
                    }
                }

                // BACK TO TOPMOST...
                if (SettingsData.ClosedState.WasTopMost)
                {
                    TopMost = true;
                }
            }

            // DISPOSE MADE OBJECTS FROM THE UTILIZATION OF THE FILEDROP OPERATIONS
            System.GC.Collect();
        }

        // OWNER-DRAW THE CBOVARIABLE COMBOBOX ITEMS...
        private void CboVariable_DrawItem(object sender, DrawItemEventArgs e)
        {
            try
            {
                // ERROR HANDLING...
                int index = e.Index >= 0 ? e.Index : -1;
                Color SelectedBackColor, SelectedForeColor, BorderColor;

                // IF NO INDEX, EXIT...
                if (index < 0)
                {
                    return;
                }

                // ENSURE THAT EVERYTHING USES THE SAME COLOR SCHEMA...
                if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                {
                    // CHANGE THIS COLOR TO MAINTAIN STANDARDS...
                    SelectedBackColor = ((ToolStripProfessionalRenderer)ToolStripManager.Renderer).ColorTable.MenuItemSelected;

                    // AUTO SWITCH THE OPPOSITE COLOR...
                    SelectedForeColor = ContrastColor(SelectedBackColor);

                    // BORDER AND TEXT SAME BACKCOLOR...
                    BorderColor = SelectedBackColor;
                }
                else
                {
                    // CHANGE THIS COLOR IF YOU WANT TO MAINTAIN STANDARDS...
                    SelectedBackColor = ((ToolStripProfessionalRenderer)ToolStripManager.Renderer).ColorTable.ToolStripDropDownBackground;

                    // AUTO SWITCH THE OPPOSITE COLOR...
                    SelectedForeColor = ContrastColor(SelectedBackColor);

                    // BORDER AND TEXT SAME BACKCOLOR...
                    BorderColor = SelectedBackColor;
                }

                // FILL THE PRIMARY RECTANGLE...
                using (SolidBrush backBrush = new SolidBrush(SelectedBackColor))
                {
                    e.Graphics.FillRectangle(backBrush, e.Bounds);
                }

                // SETUP TEXT ANTI-ALIAS SETTINGS...
                e.Graphics.TextRenderingHint = TextRenderingHint.SystemDefault;

                using (SolidBrush foreBrushControl = new SolidBrush(SelectedForeColor))
                {
                    using (Font normalFont = new Font(cboVariable.Font.FontFamily, cboVariable.Font.Size))
                    {
                        e.Graphics.DrawString
                        (
                            ((ComboBox)sender).Items[e.Index].ToString(),
                            normalFont,
                            foreBrushControl,
                            e.Bounds.Left + 2,
                            (e.Bounds.Height - cboVariable.Font.Height) / 2 + e.Bounds.Top
                        );
                    }
                }

                // OPTION BORDER...
                if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                {
                    // FILL THE SECONDARY RECTANGLE...
                    Rectangle BorderRect;

                    // Together with the next two lines this gives a rectangle one pixel shorter
                    // and two pixels narrower than the item, so the whole border stays inside the
                    // item.
                    BorderRect = new Rectangle(e.Bounds.X, e.Bounds.Y, e.Bounds.Width + 1, e.Bounds.Height - 1);

                    BorderRect.Width -= 1;
                    BorderRect.Inflate(-1, 0);

                    using (Pen BorderColorPen = new Pen(BorderColor, 1.0f))
                    {
                        e.Graphics.DrawRectangle(BorderColorPen, BorderRect);
                    }
                }
            }
            catch
            {
                MessageBox.Show("Error while trying to draw the main combobox.",
                        "ComboBox Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // REQUIRED FOR SETTING ITEM HEIGHT ON DROP DOWN COMBOBOX...
        private void CboVariable_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            // ERROR HANDLING...
            int index = e.Index >= 0 ? e.Index : -1;

            // MODIFY ITEM HEIGHT...
            if (index > -1)
            {
                // UNIFORM ITEM HEIGHTS...
                e.ItemHeight = cboVariable.ItemHeight + 2;
            }
        }

        // ENABLE CBOVARIABLE COMBOBOX TEXTBOX TO RETAIN TEXT OR CURSOR SELECTION PROPERLY ON FOCUS...
        private void CboVariable_Enter(object sender, EventArgs e)
        {
            // The selection is restored only if the text has not changed since it was saved.
            // Otherwise the cursor goes to the end.
            if (SettingsData.Tweaks.AttemptRestoreComboBoxTextSelection)
            {
                // NO TEXT DIFFERENCES...
                if (cboVariable.Text.Equals(PreviousText))
                {
                    // RESTORE THE PREVIOUS SELECTION...
                    cboVariable.SelectionStart = SelStart;
                    cboVariable.SelectionLength = SelLength;
                }
                // TEXT DIFFERENCES...
                else
                {
                    // START POINT AT THE END OF THE STRING...
                    cboVariable.Select(cboVariable.Text.Length, 0);
                }
            }
        }

        private void CboVariable_MouseUp(object sender, MouseEventArgs e)
        {
            if (SettingsData.Tweaks.AttemptRestoreComboBoxTextSelection)
            {
                // Mouse selection, cursor keys, editing keys and text changes all refresh the
                // saved text and selection that Enter restores.
                PreviousText = cboVariable.Text;
                SelStart = cboVariable.SelectionStart;
                SelLength = cboVariable.SelectionLength;
            }
        }

        private void CboVariable_KeyUp(object sender, KeyEventArgs e)
        {
            if (SettingsData.Tweaks.AttemptRestoreComboBoxTextSelection)
            {
                // The key is marked handled only while selection tracking is switched on.
                e.Handled = true;

                // LEFT, RIGHT, HOME, END, BACKSPACE OR DELETE...
                if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right ||
                    e.KeyCode == Keys.Home || e.KeyCode == Keys.End ||
                    e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
                {
                    PreviousText = cboVariable.Text;
                    SelStart = cboVariable.SelectionStart;
                    SelLength = cboVariable.SelectionLength;
                }
            }
            else
            {
                e.Handled = false;
            }
        }

        private void CboVariable_TextChanged(object sender, EventArgs e)
        {
            if (SettingsData.Tweaks.AttemptRestoreComboBoxTextSelection)
            {
                PreviousText = cboVariable.Text;
                SelStart = cboVariable.SelectionStart;
                SelLength = cboVariable.SelectionLength;
            }
        }

        #endregion

        #region DISPOSE

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
