namespace CRAP
{
    partial class LayoutEditor
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // The main window may keep the edited list after the editor is gone, so the grid stops
            // listening to it here.
            if (disposing)
            {
                ButtonListing.DataSource = null;
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LayoutEditor));
            this.ButtonListing = new System.Windows.Forms.DataGridView();
            this.colEnabledVisible = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colImageFile = new System.Windows.Forms.DataGridViewImageColumn();
            this.colControlType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCaption = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrefix = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSuffix = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWorkingDirectory = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLinkTo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colToolTip = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colConfirmRun = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIgnoreVariable = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIgnoreVariableWhitespace = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKeepCommandWindowOpen = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSkipCommandWindow = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MainMenu = new System.Windows.Forms.MenuStrip();
            this.MenuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuFileSave = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuFileSep1 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuFileExit = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuAddButton = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuAddSeparator = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuAddLinebreak = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuAddLayoutLink = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuEditCopySelectedButton = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuEditEditSelectedButton = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuEditSep1 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuEditMoveButtonUp = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuEditMoveButtonDown = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuEditSep2 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuEditDeleteSelectedButton = new System.Windows.Forms.ToolStripMenuItem();
            this.tsCustomEditor = new System.Windows.Forms.ToolStrip();
            this.CopyButton = new System.Windows.Forms.ToolStripButton();
            this.EditButton = new System.Windows.Forms.ToolStripButton();
            this.DeleteButton = new System.Windows.Forms.ToolStripButton();
            this.MoveButtonUp = new System.Windows.Forms.ToolStripButton();
            this.MoveButtonDown = new System.Windows.Forms.ToolStripButton();
            this.SSCTEStrip = new System.Windows.Forms.StatusStrip();
            this.tsModified = new System.Windows.Forms.ToolStripStatusLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ButtonListing)).BeginInit();
            this.MainMenu.SuspendLayout();
            this.tsCustomEditor.SuspendLayout();
            this.SSCTEStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // ButtonListing
            // 
            this.ButtonListing.AllowDrop = true;
            this.ButtonListing.AllowUserToAddRows = false;
            this.ButtonListing.BackgroundColor = System.Drawing.SystemColors.Window;
            this.ButtonListing.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ButtonListing.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.ButtonListing.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.ButtonListing.ColumnHeadersHeight = 24;
            this.ButtonListing.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.ButtonListing.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colEnabledVisible,
            this.colImageFile,
            this.colControlType,
            this.colCaption,
            this.colPrefix,
            this.colSuffix,
            this.colWorkingDirectory,
            this.colLinkTo,
            this.colToolTip,
            this.colConfirmRun,
            this.colIgnoreVariable,
            this.colIgnoreVariableWhitespace,
            this.colKeepCommandWindowOpen,
            this.colSkipCommandWindow});
            this.ButtonListing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ButtonListing.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.ButtonListing.Location = new System.Drawing.Point(0, 55);
            this.ButtonListing.Name = "ButtonListing";
            this.ButtonListing.RowHeadersVisible = false;
            this.ButtonListing.ShowCellErrors = false;
            this.ButtonListing.Size = new System.Drawing.Size(659, 284);
            this.ButtonListing.StandardTab = true;
            this.ButtonListing.TabIndex = 1;
            this.ButtonListing.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ButtonListing_CellClick);
            this.ButtonListing.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ButtonListing_CellContentClick);
            this.ButtonListing.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ButtonListing_CellDoubleClick);
            this.ButtonListing.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ButtonListing_CellMouseDown);
            this.ButtonListing.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.ButtonListing_CellPainting);
            this.ButtonListing.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.ButtonListing_CellValueChanged);
            this.ButtonListing.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.ButtonListing_RowPrePaint);
            this.ButtonListing.SelectionChanged += new System.EventHandler(this.ButtonListing_SelectionChanged);
            this.ButtonListing.DragDrop += new System.Windows.Forms.DragEventHandler(this.ButtonListing_DragDrop);
            this.ButtonListing.DragEnter += new System.Windows.Forms.DragEventHandler(this.ButtonListing_DragEnter);
            this.ButtonListing.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ButtonListing_KeyDown);
            // 
            // colEnabledVisible
            // 
            this.colEnabledVisible.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colEnabledVisible.DataPropertyName = "Visible";
            this.colEnabledVisible.FalseValue = "False";
            this.colEnabledVisible.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.colEnabledVisible.Frozen = true;
            this.colEnabledVisible.HeaderText = "";
            this.colEnabledVisible.MinimumWidth = 24;
            this.colEnabledVisible.Name = "colEnabledVisible";
            this.colEnabledVisible.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colEnabledVisible.ToolTipText = "Visible";
            this.colEnabledVisible.TrueValue = "True";
            this.colEnabledVisible.Width = 24;
            // 
            // colImageFile
            // 
            this.colImageFile.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colImageFile.DataPropertyName = "DisplayImage";
            this.colImageFile.Frozen = true;
            this.colImageFile.HeaderText = "";
            this.colImageFile.MinimumWidth = 24;
            this.colImageFile.Name = "colImageFile";
            this.colImageFile.ReadOnly = true;
            this.colImageFile.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colImageFile.ToolTipText = "Image";
            this.colImageFile.Width = 24;
            // 
            // colControlType
            // 
            this.colControlType.DataPropertyName = "ControlType";
            this.colControlType.FillWeight = 50F;
            this.colControlType.HeaderText = "Type";
            this.colControlType.MinimumWidth = 75;
            this.colControlType.Name = "colControlType";
            this.colControlType.ReadOnly = true;
            this.colControlType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colControlType.ToolTipText = "Type";
            this.colControlType.Visible = false;
            this.colControlType.Width = 75;
            // 
            // colCaption
            // 
            this.colCaption.DataPropertyName = "Caption";
            this.colCaption.FillWeight = 50F;
            this.colCaption.HeaderText = "Caption";
            this.colCaption.MinimumWidth = 125;
            this.colCaption.Name = "colCaption";
            this.colCaption.ReadOnly = true;
            this.colCaption.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCaption.ToolTipText = "Caption";
            this.colCaption.Width = 125;
            // 
            // colPrefix
            // 
            this.colPrefix.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colPrefix.DataPropertyName = "DisplayCommandPrefix";
            this.colPrefix.FillWeight = 50F;
            this.colPrefix.HeaderText = "Prefix/Application File";
            this.colPrefix.MinimumWidth = 150;
            this.colPrefix.Name = "colPrefix";
            this.colPrefix.ReadOnly = true;
            this.colPrefix.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPrefix.ToolTipText = "Prefix/Application File";
            // 
            // colSuffix
            // 
            this.colSuffix.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colSuffix.DataPropertyName = "DisplayCommandSuffix";
            this.colSuffix.FillWeight = 50F;
            this.colSuffix.HeaderText = "Suffix/Application Arguments";
            this.colSuffix.MinimumWidth = 150;
            this.colSuffix.Name = "colSuffix";
            this.colSuffix.ReadOnly = true;
            this.colSuffix.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colSuffix.ToolTipText = "Suffix/Application Arguments";
            // 
            // colWorkingDirectory
            // 
            this.colWorkingDirectory.DataPropertyName = "DisplayWorkingDirectory";
            this.colWorkingDirectory.HeaderText = "Start In";
            this.colWorkingDirectory.Name = "colWorkingDirectory";
            this.colWorkingDirectory.ReadOnly = true;
            this.colWorkingDirectory.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colWorkingDirectory.ToolTipText = "Start In";
            this.colWorkingDirectory.Visible = false;
            this.colWorkingDirectory.Width = 58;
            // 
            // colLinkTo
            // 
            this.colLinkTo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCellsExceptHeader;
            this.colLinkTo.DataPropertyName = "DisplayLinkTo";
            this.colLinkTo.FillWeight = 25F;
            this.colLinkTo.HeaderText = "Link To";
            this.colLinkTo.MinimumWidth = 100;
            this.colLinkTo.Name = "colLinkTo";
            this.colLinkTo.ReadOnly = true;
            this.colLinkTo.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colLinkTo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colLinkTo.ToolTipText = "Link To";
            // 
            // colToolTip
            // 
            this.colToolTip.DataPropertyName = "ToolTip";
            this.colToolTip.FillWeight = 50F;
            this.colToolTip.HeaderText = "ToolTip";
            this.colToolTip.MinimumWidth = 100;
            this.colToolTip.Name = "colToolTip";
            this.colToolTip.ReadOnly = true;
            this.colToolTip.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colToolTip.ToolTipText = "ToolTip";
            this.colToolTip.Visible = false;
            // 
            // colConfirmRun
            // 
            this.colConfirmRun.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.colConfirmRun.DataPropertyName = "DisplayConfirmRun";
            this.colConfirmRun.HeaderText = "Confirm Run";
            this.colConfirmRun.MinimumWidth = 60;
            this.colConfirmRun.Name = "colConfirmRun";
            this.colConfirmRun.ReadOnly = true;
            this.colConfirmRun.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colConfirmRun.ToolTipText = "Confirm Run";
            this.colConfirmRun.Visible = false;
            this.colConfirmRun.Width = 71;
            // 
            // colIgnoreVariable
            // 
            this.colIgnoreVariable.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.colIgnoreVariable.DataPropertyName = "DisplayIgnoreVariable";
            this.colIgnoreVariable.HeaderText = "Ignore Variable";
            this.colIgnoreVariable.MinimumWidth = 60;
            this.colIgnoreVariable.Name = "colIgnoreVariable";
            this.colIgnoreVariable.ReadOnly = true;
            this.colIgnoreVariable.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIgnoreVariable.ToolTipText = "Ignore Variable";
            this.colIgnoreVariable.Visible = false;
            this.colIgnoreVariable.Width = 84;
            // 
            // colIgnoreVariableWhitespace
            // 
            this.colIgnoreVariableWhitespace.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.colIgnoreVariableWhitespace.DataPropertyName = "DisplayIgnoreVariableWhitespace";
            this.colIgnoreVariableWhitespace.HeaderText = "Ignore Variable Whitespace";
            this.colIgnoreVariableWhitespace.MinimumWidth = 60;
            this.colIgnoreVariableWhitespace.Name = "colIgnoreVariableWhitespace";
            this.colIgnoreVariableWhitespace.ReadOnly = true;
            this.colIgnoreVariableWhitespace.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIgnoreVariableWhitespace.ToolTipText = "Ignore Variable Whitespace";
            this.colIgnoreVariableWhitespace.Visible = false;
            this.colIgnoreVariableWhitespace.Width = 144;
            // 
            // colKeepCommandWindowOpen
            // 
            this.colKeepCommandWindowOpen.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.colKeepCommandWindowOpen.DataPropertyName = "DisplayKeepCommandWindowOpen";
            this.colKeepCommandWindowOpen.HeaderText = "Keep CMD Window Open";
            this.colKeepCommandWindowOpen.MinimumWidth = 175;
            this.colKeepCommandWindowOpen.Name = "colKeepCommandWindowOpen";
            this.colKeepCommandWindowOpen.ReadOnly = true;
            this.colKeepCommandWindowOpen.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colKeepCommandWindowOpen.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colKeepCommandWindowOpen.ToolTipText = "Keep CMD Window Open";
            this.colKeepCommandWindowOpen.Visible = false;
            this.colKeepCommandWindowOpen.Width = 175;
            // 
            // colSkipCommandWindow
            // 
            this.colSkipCommandWindow.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.colSkipCommandWindow.DataPropertyName = "DisplaySkipCommandWindow";
            this.colSkipCommandWindow.HeaderText = "Skip CMD Window";
            this.colSkipCommandWindow.Name = "colSkipCommandWindow";
            this.colSkipCommandWindow.ReadOnly = true;
            this.colSkipCommandWindow.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colSkipCommandWindow.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colSkipCommandWindow.ToolTipText = "Skip CMD Window";
            this.colSkipCommandWindow.Visible = false;
            this.colSkipCommandWindow.Width = 103;
            // 
            // MainMenu
            // 
            this.MainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuFile,
            this.MenuAdd,
            this.MenuEdit});
            this.MainMenu.Location = new System.Drawing.Point(0, 0);
            this.MainMenu.Name = "MainMenu";
            this.MainMenu.Padding = new System.Windows.Forms.Padding(2, 2, 0, 2);
            this.MainMenu.Size = new System.Drawing.Size(659, 24);
            this.MainMenu.TabIndex = 2;
            // 
            // MenuFile
            // 
            this.MenuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuFileSave,
            this.MenuFileSep1,
            this.MenuFileExit});
            this.MenuFile.Name = "MenuFile";
            this.MenuFile.Size = new System.Drawing.Size(37, 20);
            this.MenuFile.Text = "&File";
            // 
            // MenuFileSave
            // 
            this.MenuFileSave.Image = ((System.Drawing.Image)(resources.GetObject("MenuFileSave.Image")));
            this.MenuFileSave.Name = "MenuFileSave";
            this.MenuFileSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.MenuFileSave.Size = new System.Drawing.Size(177, 22);
            this.MenuFileSave.Text = "&Save Layout";
            this.MenuFileSave.Click += new System.EventHandler(this.MenuFileSave_Click);
            // 
            // MenuFileSep1
            // 
            this.MenuFileSep1.Name = "MenuFileSep1";
            this.MenuFileSep1.Size = new System.Drawing.Size(174, 6);
            // 
            // MenuFileExit
            // 
            this.MenuFileExit.Image = ((System.Drawing.Image)(resources.GetObject("MenuFileExit.Image")));
            this.MenuFileExit.Name = "MenuFileExit";
            this.MenuFileExit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Q)));
            this.MenuFileExit.Size = new System.Drawing.Size(177, 22);
            this.MenuFileExit.Text = "&Close";
            this.MenuFileExit.Click += new System.EventHandler(this.MenuFileExit_Click);
            // 
            // MenuAdd
            // 
            this.MenuAdd.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuAddButton,
            this.MenuAddSeparator,
            this.MenuAddLinebreak,
            this.MenuAddLayoutLink});
            this.MenuAdd.Name = "MenuAdd";
            this.MenuAdd.Size = new System.Drawing.Size(41, 20);
            this.MenuAdd.Text = "&Add";
            // 
            // MenuAddButton
            // 
            this.MenuAddButton.Name = "MenuAddButton";
            this.MenuAddButton.ShortcutKeys = System.Windows.Forms.Keys.Insert;
            this.MenuAddButton.Size = new System.Drawing.Size(189, 22);
            this.MenuAddButton.Text = "&Button";
            this.MenuAddButton.Click += new System.EventHandler(this.AddButton_Click);
            // 
            // MenuAddSeparator
            // 
            this.MenuAddSeparator.Name = "MenuAddSeparator";
            this.MenuAddSeparator.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Insert)));
            this.MenuAddSeparator.Size = new System.Drawing.Size(189, 22);
            this.MenuAddSeparator.Text = "&Separator";
            this.MenuAddSeparator.Click += new System.EventHandler(this.AddSeparator_Click);
            // 
            // MenuAddLinebreak
            // 
            this.MenuAddLinebreak.Name = "MenuAddLinebreak";
            this.MenuAddLinebreak.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Insert)));
            this.MenuAddLinebreak.Size = new System.Drawing.Size(189, 22);
            this.MenuAddLinebreak.Text = "Line&break";
            this.MenuAddLinebreak.Click += new System.EventHandler(this.AddLinebreak_Click);
            // 
            // MenuAddLayoutLink
            // 
            this.MenuAddLayoutLink.Name = "MenuAddLayoutLink";
            this.MenuAddLayoutLink.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Insert)));
            this.MenuAddLayoutLink.Size = new System.Drawing.Size(189, 22);
            this.MenuAddLayoutLink.Text = "&Layout Link";
            this.MenuAddLayoutLink.Click += new System.EventHandler(this.AddLayoutLink_Click);
            // 
            // MenuEdit
            // 
            this.MenuEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuEditCopySelectedButton,
            this.MenuEditEditSelectedButton,
            this.MenuEditSep1,
            this.MenuEditMoveButtonUp,
            this.MenuEditMoveButtonDown,
            this.MenuEditSep2,
            this.MenuEditDeleteSelectedButton});
            this.MenuEdit.Enabled = false;
            this.MenuEdit.Name = "MenuEdit";
            this.MenuEdit.Size = new System.Drawing.Size(39, 20);
            this.MenuEdit.Text = "&Edit";
            this.MenuEdit.Visible = false;
            // 
            // MenuEditCopySelectedButton
            // 
            this.MenuEditCopySelectedButton.Image = ((System.Drawing.Image)(resources.GetObject("MenuEditCopySelectedButton.Image")));
            this.MenuEditCopySelectedButton.Name = "MenuEditCopySelectedButton";
            this.MenuEditCopySelectedButton.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
            this.MenuEditCopySelectedButton.Size = new System.Drawing.Size(244, 22);
            this.MenuEditCopySelectedButton.Text = "&Copy Button";
            this.MenuEditCopySelectedButton.Click += new System.EventHandler(this.CopyButton_Click);
            // 
            // MenuEditEditSelectedButton
            // 
            this.MenuEditEditSelectedButton.Image = ((System.Drawing.Image)(resources.GetObject("MenuEditEditSelectedButton.Image")));
            this.MenuEditEditSelectedButton.Name = "MenuEditEditSelectedButton";
            this.MenuEditEditSelectedButton.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
            this.MenuEditEditSelectedButton.Size = new System.Drawing.Size(244, 22);
            this.MenuEditEditSelectedButton.Text = "&Edit Button";
            this.MenuEditEditSelectedButton.Click += new System.EventHandler(this.EditButton_Click);
            // 
            // MenuEditSep1
            // 
            this.MenuEditSep1.Name = "MenuEditSep1";
            this.MenuEditSep1.Size = new System.Drawing.Size(241, 6);
            // 
            // MenuEditMoveButtonUp
            // 
            this.MenuEditMoveButtonUp.Image = ((System.Drawing.Image)(resources.GetObject("MenuEditMoveButtonUp.Image")));
            this.MenuEditMoveButtonUp.Name = "MenuEditMoveButtonUp";
            this.MenuEditMoveButtonUp.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Left)));
            this.MenuEditMoveButtonUp.Size = new System.Drawing.Size(244, 22);
            this.MenuEditMoveButtonUp.Text = "Move Selected Left";
            this.MenuEditMoveButtonUp.Click += new System.EventHandler(this.MoveButtonUp_Click);
            // 
            // MenuEditMoveButtonDown
            // 
            this.MenuEditMoveButtonDown.Image = ((System.Drawing.Image)(resources.GetObject("MenuEditMoveButtonDown.Image")));
            this.MenuEditMoveButtonDown.Name = "MenuEditMoveButtonDown";
            this.MenuEditMoveButtonDown.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Right)));
            this.MenuEditMoveButtonDown.Size = new System.Drawing.Size(244, 22);
            this.MenuEditMoveButtonDown.Text = "Move Selected Right";
            this.MenuEditMoveButtonDown.Click += new System.EventHandler(this.MoveButtonDown_Click);
            // 
            // MenuEditSep2
            // 
            this.MenuEditSep2.Name = "MenuEditSep2";
            this.MenuEditSep2.Size = new System.Drawing.Size(241, 6);
            // 
            // MenuEditDeleteSelectedButton
            // 
            this.MenuEditDeleteSelectedButton.Image = ((System.Drawing.Image)(resources.GetObject("MenuEditDeleteSelectedButton.Image")));
            this.MenuEditDeleteSelectedButton.Name = "MenuEditDeleteSelectedButton";
            this.MenuEditDeleteSelectedButton.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.MenuEditDeleteSelectedButton.Size = new System.Drawing.Size(244, 22);
            this.MenuEditDeleteSelectedButton.Text = "&Delete Selected";
            this.MenuEditDeleteSelectedButton.Click += new System.EventHandler(this.DeleteButton_Click);
            // 
            // tsCustomEditor
            // 
            this.tsCustomEditor.CanOverflow = false;
            this.tsCustomEditor.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsCustomEditor.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CopyButton,
            this.EditButton,
            this.DeleteButton,
            this.MoveButtonUp,
            this.MoveButtonDown});
            this.tsCustomEditor.Location = new System.Drawing.Point(0, 24);
            this.tsCustomEditor.Name = "tsCustomEditor";
            this.tsCustomEditor.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.tsCustomEditor.Size = new System.Drawing.Size(659, 31);
            this.tsCustomEditor.TabIndex = 3;
            // 
            // CopyButton
            // 
            this.CopyButton.Image = ((System.Drawing.Image)(resources.GetObject("CopyButton.Image")));
            this.CopyButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.CopyButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.CopyButton.Name = "CopyButton";
            this.CopyButton.Size = new System.Drawing.Size(102, 28);
            this.CopyButton.Text = "Copy Button";
            this.CopyButton.ToolTipText = "Copy (Shortcut: Ctrl + D)";
            this.CopyButton.Click += new System.EventHandler(this.CopyButton_Click);
            // 
            // EditButton
            // 
            this.EditButton.Image = ((System.Drawing.Image)(resources.GetObject("EditButton.Image")));
            this.EditButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.EditButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.EditButton.Name = "EditButton";
            this.EditButton.Size = new System.Drawing.Size(94, 28);
            this.EditButton.Text = "Edit Button";
            this.EditButton.ToolTipText = "Edit (Shortcut: Ctrl + E)";
            this.EditButton.Click += new System.EventHandler(this.EditButton_Click);
            // 
            // DeleteButton
            // 
            this.DeleteButton.Image = ((System.Drawing.Image)(resources.GetObject("DeleteButton.Image")));
            this.DeleteButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.DeleteButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.DeleteButton.Name = "DeleteButton";
            this.DeleteButton.Size = new System.Drawing.Size(68, 28);
            this.DeleteButton.Text = "Delete";
            this.DeleteButton.ToolTipText = "Delete (Shortcut: Del)";
            this.DeleteButton.Click += new System.EventHandler(this.DeleteButton_Click);
            // 
            // MoveButtonUp
            // 
            this.MoveButtonUp.Image = ((System.Drawing.Image)(resources.GetObject("MoveButtonUp.Image")));
            this.MoveButtonUp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.MoveButtonUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.MoveButtonUp.Name = "MoveButtonUp";
            this.MoveButtonUp.Size = new System.Drawing.Size(88, 28);
            this.MoveButtonUp.Text = "Move Left";
            this.MoveButtonUp.ToolTipText = "Move Selected Left (Shortcut: Ctrl + Left)";
            this.MoveButtonUp.Click += new System.EventHandler(this.MoveButtonUp_Click);
            // 
            // MoveButtonDown
            // 
            this.MoveButtonDown.Image = ((System.Drawing.Image)(resources.GetObject("MoveButtonDown.Image")));
            this.MoveButtonDown.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.MoveButtonDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.MoveButtonDown.Name = "MoveButtonDown";
            this.MoveButtonDown.Size = new System.Drawing.Size(96, 28);
            this.MoveButtonDown.Text = "Move Right";
            this.MoveButtonDown.ToolTipText = "Move Selected Right (Shortcut: Ctrl + Right)";
            this.MoveButtonDown.Click += new System.EventHandler(this.MoveButtonDown_Click);
            // 
            // SSCTEStrip
            // 
            this.SSCTEStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsModified});
            this.SSCTEStrip.Location = new System.Drawing.Point(0, 339);
            this.SSCTEStrip.Name = "SSCTEStrip";
            this.SSCTEStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.ManagerRenderMode;
            this.SSCTEStrip.Size = new System.Drawing.Size(659, 22);
            this.SSCTEStrip.SizingGrip = false;
            this.SSCTEStrip.TabIndex = 4;
            this.SSCTEStrip.Paint += new System.Windows.Forms.PaintEventHandler(this.SSCTEStrip_Paint);
            // 
            // tsModified
            // 
            this.tsModified.Name = "tsModified";
            this.tsModified.Size = new System.Drawing.Size(644, 17);
            this.tsModified.Spring = true;
            this.tsModified.Text = "Modified: No";
            // 
            // LayoutEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(659, 361);
            this.Controls.Add(this.ButtonListing);
            this.Controls.Add(this.SSCTEStrip);
            this.Controls.Add(this.tsCustomEditor);
            this.Controls.Add(this.MainMenu);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(675, 300);
            this.Name = "LayoutEditor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Customizable Remote Administration Panel - Layout Editor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LayoutEditor_FormClosing);
            this.Load += new System.EventHandler(this.LayoutEditor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ButtonListing)).EndInit();
            this.MainMenu.ResumeLayout(false);
            this.MainMenu.PerformLayout();
            this.tsCustomEditor.ResumeLayout(false);
            this.tsCustomEditor.PerformLayout();
            this.SSCTEStrip.ResumeLayout(false);
            this.SSCTEStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip MainMenu;
        private System.Windows.Forms.ToolStripMenuItem MenuFile;
        private System.Windows.Forms.ToolStripMenuItem MenuFileSave;
        private System.Windows.Forms.ToolStripSeparator MenuFileSep1;
        private System.Windows.Forms.ToolStripMenuItem MenuFileExit;
        private System.Windows.Forms.ToolStripMenuItem MenuEdit;
        private System.Windows.Forms.ToolStripMenuItem MenuEditEditSelectedButton;
        private System.Windows.Forms.ToolStripMenuItem MenuEditMoveButtonUp;
        private System.Windows.Forms.ToolStripMenuItem MenuEditMoveButtonDown;
        private System.Windows.Forms.ToolStrip tsCustomEditor;
        public System.Windows.Forms.ToolStripButton EditButton;
        public System.Windows.Forms.ToolStripButton DeleteButton;
        public System.Windows.Forms.ToolStripButton MoveButtonUp;
        public System.Windows.Forms.ToolStripButton MoveButtonDown;
        private System.Windows.Forms.StatusStrip SSCTEStrip;
        public System.Windows.Forms.DataGridView ButtonListing;
        public System.Windows.Forms.ToolStripStatusLabel tsModified;
        private System.Windows.Forms.ToolStripSeparator MenuEditSep1;
        private System.Windows.Forms.ToolStripMenuItem MenuEditDeleteSelectedButton;
        private System.Windows.Forms.ToolStripMenuItem MenuAdd;
        public System.Windows.Forms.ToolStripMenuItem MenuAddButton;
        public System.Windows.Forms.ToolStripMenuItem MenuAddSeparator;
        public System.Windows.Forms.ToolStripMenuItem MenuAddLinebreak;
        public System.Windows.Forms.ToolStripButton CopyButton;
        private System.Windows.Forms.ToolStripSeparator MenuEditSep2;
        public System.Windows.Forms.ToolStripMenuItem MenuAddLayoutLink;
        private System.Windows.Forms.ToolStripMenuItem MenuEditCopySelectedButton;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colEnabledVisible;
        private System.Windows.Forms.DataGridViewImageColumn colImageFile;
        private System.Windows.Forms.DataGridViewTextBoxColumn colControlType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCaption;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrefix;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSuffix;
        private System.Windows.Forms.DataGridViewTextBoxColumn colWorkingDirectory;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLinkTo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colToolTip;
        private System.Windows.Forms.DataGridViewTextBoxColumn colConfirmRun;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIgnoreVariable;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIgnoreVariableWhitespace;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKeepCommandWindowOpen;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSkipCommandWindow;
    }
}
