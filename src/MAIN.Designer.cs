using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Security.Principal;
using System.Windows.Forms;

namespace CRAP
{
    public partial class MAIN
    {
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MAIN));
            this.flpMain = new System.Windows.Forms.FlowLayoutPanel();
            this.cmMain = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.AddButton = new System.Windows.Forms.ToolStripMenuItem();
            this.AddSeparator = new System.Windows.Forms.ToolStripMenuItem();
            this.AddLinebreak = new System.Windows.Forms.ToolStripMenuItem();
            this.AddLayoutLink = new System.Windows.Forms.ToolStripMenuItem();
            this.cmMainSep1 = new System.Windows.Forms.ToolStripSeparator();
            this.CopyButton = new System.Windows.Forms.ToolStripMenuItem();
            this.EditButton = new System.Windows.Forms.ToolStripMenuItem();
            this.Delete = new System.Windows.Forms.ToolStripMenuItem();
            this.cmMainSep2 = new System.Windows.Forms.ToolStripSeparator();
            this.MoveToLayout = new System.Windows.Forms.ToolStripMenuItem();
            this.CopyToLayout = new System.Windows.Forms.ToolStripMenuItem();
            this.cmMainSep3 = new System.Windows.Forms.ToolStripSeparator();
            this.MoveLeft = new System.Windows.Forms.ToolStripMenuItem();
            this.MoveRight = new System.Windows.Forms.ToolStripMenuItem();
            this.ttMain = new System.Windows.Forms.ToolTip(this.components);
            this.pnlMainContent = new System.Windows.Forms.Panel();
            this.tsMain = new System.Windows.Forms.ToolStrip();
            this.AddCurrentVariableToFavoriteList = new System.Windows.Forms.ToolStripButton();
            this.tsMainSep1 = new System.Windows.Forms.ToolStripSeparator();
            this.FavoritesDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.ssMain = new System.Windows.Forms.StatusStrip();
            this.ssButtonInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsCustomLayouts = new System.Windows.Forms.ToolStripDropDownButton();
            this.NewLayoutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.LayoutEditorMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.LayoutStatsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.LayoutConfigurationMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.VariableBarConfiguration = new System.Windows.Forms.ToolStripMenuItem();
            this.VariableBarOn = new System.Windows.Forms.ToolStripMenuItem();
            this.VariableBarOff = new System.Windows.Forms.ToolStripMenuItem();
            this.VariableBarAuto = new System.Windows.Forms.ToolStripMenuItem();
            this.LayoutManagementSep1 = new System.Windows.Forms.ToolStripSeparator();
            this.OpenLayoutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsPrefs = new System.Windows.Forms.ToolStripDropDownButton();
            this.Preferences = new System.Windows.Forms.ToolStripMenuItem();
            this.UseAppAcronymForWinTitle = new System.Windows.Forms.ToolStripMenuItem();
            this.UseBalloonToolTips = new System.Windows.Forms.ToolStripMenuItem();
            this.PrefsSep1 = new System.Windows.Forms.ToolStripSeparator();
            this.SetButtonProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.PrefsSep2 = new System.Windows.Forms.ToolStripSeparator();
            this.AlwaysOnTop = new System.Windows.Forms.ToolStripMenuItem();
            this.Themes = new System.Windows.Forms.ToolStripMenuItem();
            this.ThemeDefault = new System.Windows.Forms.ToolStripMenuItem();
            this.ThemesSep1 = new System.Windows.Forms.ToolStripSeparator();
            this.ThemeLightColors = new System.Windows.Forms.ToolStripMenuItem();
            this.ThemeDarkColors = new System.Windows.Forms.ToolStripMenuItem();
            this.ThemesSep2 = new System.Windows.Forms.ToolStripSeparator();
            this.ThemesGeneralColors = new System.Windows.Forms.ToolStripMenuItem();
            this.ThemeCucumberGreen = new System.Windows.Forms.ToolStripMenuItem();
            this.ThemeLightBrownColors = new System.Windows.Forms.ToolStripMenuItem();
            this.ThemeLightBlueColors = new System.Windows.Forms.ToolStripMenuItem();
            this.ThemeMintGreenColors = new System.Windows.Forms.ToolStripMenuItem();
            this.ThemeOliveGreenColors = new System.Windows.Forms.ToolStripMenuItem();
            this.ThemeOrangeColors = new System.Windows.Forms.ToolStripMenuItem();
            this.ThemePinkColors = new System.Windows.Forms.ToolStripMenuItem();
            this.ThemePurpleColors = new System.Windows.Forms.ToolStripMenuItem();
            this.ThemesMSColors = new System.Windows.Forms.ToolStripMenuItem();
            this.ThemeOfficeClassic = new System.Windows.Forms.ToolStripMenuItem();
            this.ThemeOfficeXP = new System.Windows.Forms.ToolStripMenuItem();
            this.ThemeOffice2003Blue = new System.Windows.Forms.ToolStripMenuItem();
            this.ThemeOffice2003Silver = new System.Windows.Forms.ToolStripMenuItem();
            this.ThemeOffice2003Olive = new System.Windows.Forms.ToolStripMenuItem();
            this.ThemeOffice2007Azure = new System.Windows.Forms.ToolStripMenuItem();
            this.ThemeVB2005 = new System.Windows.Forms.ToolStripMenuItem();
            this.ThemeVS2010 = new System.Windows.Forms.ToolStripMenuItem();
            this.ThemeLegacyColors = new System.Windows.Forms.ToolStripMenuItem();
            this.ThemeLegacyBlack = new System.Windows.Forms.ToolStripMenuItem();
            this.ThemeSep3 = new System.Windows.Forms.ToolStripSeparator();
            this.ThemeSystemColors = new System.Windows.Forms.ToolStripMenuItem();
            this.ThemeProfessional = new System.Windows.Forms.ToolStripMenuItem();
            this.Help = new System.Windows.Forms.ToolStripMenuItem();
            this.About = new System.Windows.Forms.ToolStripMenuItem();
            this.tsPrefsSep2 = new System.Windows.Forms.ToolStripSeparator();
            this.ExitCRAP = new System.Windows.Forms.ToolStripMenuItem();
            this.tlpVariableBar = new System.Windows.Forms.TableLayoutPanel();
            this.cboVariable = new System.Windows.Forms.ComboBox();
            this.lblVariable = new System.Windows.Forms.Label();
            this.VariableHistory = new System.Windows.Forms.ToolStripMenuItem();
            this.SetVariableHistoryLimit = new System.Windows.Forms.ToolStripMenuItem();
            this.ClearVariableHistory = new System.Windows.Forms.ToolStripMenuItem();
            this.cmMain.SuspendLayout();
            this.pnlMainContent.SuspendLayout();
            this.tsMain.SuspendLayout();
            this.ssMain.SuspendLayout();
            this.tlpVariableBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // flpMain
            // 
            this.flpMain.AllowDrop = true;
            this.flpMain.AutoScroll = true;
            this.flpMain.AutoScrollMargin = new System.Drawing.Size(0, 64);
            this.flpMain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.flpMain.ContextMenuStrip = this.cmMain;
            this.flpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpMain.Location = new System.Drawing.Point(1, 1);
            this.flpMain.Margin = new System.Windows.Forms.Padding(0);
            this.flpMain.Name = "flpMain";
            this.flpMain.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.flpMain.Size = new System.Drawing.Size(582, 206);
            this.flpMain.TabIndex = 0;
            this.flpMain.Click += new System.EventHandler(this.FlpMain_Click);
            this.flpMain.DragDrop += new System.Windows.Forms.DragEventHandler(this.FlpMain_DragDrop);
            this.flpMain.DragEnter += new System.Windows.Forms.DragEventHandler(this.FlpMain_DragEnter);
            this.flpMain.DragOver += new System.Windows.Forms.DragEventHandler(this.FlpMain_DragOver);
            this.flpMain.Paint += new System.Windows.Forms.PaintEventHandler(this.FlpMain_Paint);
            // 
            // cmMain
            // 
            this.cmMain.DropShadowEnabled = false;
            this.cmMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AddButton,
            this.AddSeparator,
            this.AddLinebreak,
            this.AddLayoutLink,
            this.cmMainSep1,
            this.CopyButton,
            this.EditButton,
            this.Delete,
            this.cmMainSep2,
            this.MoveToLayout,
            this.CopyToLayout,
            this.cmMainSep3,
            this.MoveLeft,
            this.MoveRight});
            this.cmMain.Name = "cmMain";
            this.cmMain.Size = new System.Drawing.Size(215, 264);
            this.cmMain.Opening += new System.ComponentModel.CancelEventHandler(this.CMMain_Opening);
            // 
            // AddButton
            // 
            this.AddButton.Name = "AddButton";
            this.AddButton.ShortcutKeys = System.Windows.Forms.Keys.Insert;
            this.AddButton.Size = new System.Drawing.Size(214, 22);
            this.AddButton.Tag = "";
            this.AddButton.Text = "Add Button";
            this.AddButton.Click += new System.EventHandler(this.CMMainRightClickMenu_Click);
            // 
            // AddSeparator
            // 
            this.AddSeparator.Name = "AddSeparator";
            this.AddSeparator.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Insert | System.Windows.Forms.Keys.Control)));
            this.AddSeparator.Size = new System.Drawing.Size(214, 22);
            this.AddSeparator.Tag = "";
            this.AddSeparator.Text = "Add Separator";
            this.AddSeparator.Click += new System.EventHandler(this.CMMainRightClickMenu_Click);
            // 
            // AddLinebreak
            // 
            this.AddLinebreak.Name = "AddLinebreak";
            this.AddLinebreak.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Insert | System.Windows.Forms.Keys.Alt)));
            this.AddLinebreak.Size = new System.Drawing.Size(214, 22);
            this.AddLinebreak.Tag = "";
            this.AddLinebreak.Text = "Add Linebreak";
            this.AddLinebreak.Click += new System.EventHandler(this.CMMainRightClickMenu_Click);
            // 
            // AddLayoutLink
            // 
            this.AddLayoutLink.Name = "AddLayoutLink";
            this.AddLayoutLink.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Insert | System.Windows.Forms.Keys.Shift)));
            this.AddLayoutLink.Size = new System.Drawing.Size(214, 22);
            this.AddLayoutLink.Tag = "";
            this.AddLayoutLink.Text = "Add Layout Link";
            this.AddLayoutLink.Click += new System.EventHandler(this.CMMainRightClickMenu_Click);
            // 
            // cmMainSep1
            // 
            this.cmMainSep1.Name = "cmMainSep1";
            this.cmMainSep1.Size = new System.Drawing.Size(211, 6);
            // 
            // CopyButton
            // 
            this.CopyButton.Image = ((System.Drawing.Image)(resources.GetObject("CopyButton.Image")));
            this.CopyButton.Name = "CopyButton";
            this.CopyButton.Size = new System.Drawing.Size(214, 22);
            this.CopyButton.Tag = "";
            this.CopyButton.Text = "Copy Button";
            this.CopyButton.Click += new System.EventHandler(this.CMMainRightClickMenu_Click);
            // 
            // EditButton
            // 
            this.EditButton.Image = ((System.Drawing.Image)(resources.GetObject("EditButton.Image")));
            this.EditButton.Name = "EditButton";
            this.EditButton.Size = new System.Drawing.Size(214, 22);
            this.EditButton.Tag = "";
            this.EditButton.Text = "Edit Button";
            this.EditButton.Click += new System.EventHandler(this.CMMainRightClickMenu_Click);
            // 
            // Delete
            // 
            this.Delete.Image = ((System.Drawing.Image)(resources.GetObject("Delete.Image")));
            this.Delete.Name = "Delete";
            this.Delete.Size = new System.Drawing.Size(214, 22);
            this.Delete.Tag = "";
            this.Delete.Text = "Delete";
            this.Delete.Click += new System.EventHandler(this.CMMainRightClickMenu_Click);
            // 
            // cmMainSep2
            // 
            this.cmMainSep2.Name = "cmMainSep2";
            this.cmMainSep2.Size = new System.Drawing.Size(211, 6);
            // 
            // MoveToLayout
            // 
            this.MoveToLayout.Name = "MoveToLayout";
            this.MoveToLayout.Size = new System.Drawing.Size(214, 22);
            this.MoveToLayout.Text = "Move to Layout";
            // 
            // CopyToLayout
            // 
            this.CopyToLayout.Name = "CopyToLayout";
            this.CopyToLayout.Size = new System.Drawing.Size(214, 22);
            this.CopyToLayout.Text = "Copy to Layout";
            // 
            // cmMainSep3
            // 
            this.cmMainSep3.Name = "cmMainSep3";
            this.cmMainSep3.Size = new System.Drawing.Size(211, 6);
            // 
            // MoveLeft
            // 
            this.MoveLeft.Image = ((System.Drawing.Image)(resources.GetObject("MoveLeft.Image")));
            this.MoveLeft.Name = "MoveLeft";
            this.MoveLeft.Size = new System.Drawing.Size(214, 22);
            this.MoveLeft.Tag = "";
            this.MoveLeft.Text = "Move One Left";
            this.MoveLeft.Click += new System.EventHandler(this.CMMainRightClickMenu_Click);
            // 
            // MoveRight
            // 
            this.MoveRight.Image = ((System.Drawing.Image)(resources.GetObject("MoveRight.Image")));
            this.MoveRight.Name = "MoveRight";
            this.MoveRight.Size = new System.Drawing.Size(214, 22);
            this.MoveRight.Tag = "";
            this.MoveRight.Text = "Move One Right";
            this.MoveRight.Click += new System.EventHandler(this.CMMainRightClickMenu_Click);
            // 
            // ttMain
            // 
            this.ttMain.AutoPopDelay = 10000;
            this.ttMain.InitialDelay = 500;
            this.ttMain.OwnerDraw = true;
            this.ttMain.ReshowDelay = 100;
            this.ttMain.UseAnimation = false;
            this.ttMain.UseFading = false;
            this.ttMain.Draw += new System.Windows.Forms.DrawToolTipEventHandler(this.TtMain_Draw);
            this.ttMain.Popup += new System.Windows.Forms.PopupEventHandler(this.TtMain_Popup);
            // 
            // pnlMainContent
            // 
            this.pnlMainContent.Controls.Add(this.flpMain);
            this.pnlMainContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMainContent.Location = new System.Drawing.Point(0, 30);
            this.pnlMainContent.Name = "pnlMainContent";
            this.pnlMainContent.Padding = new System.Windows.Forms.Padding(1);
            this.pnlMainContent.Size = new System.Drawing.Size(584, 208);
            this.pnlMainContent.TabIndex = 1;
            this.pnlMainContent.Paint += new System.Windows.Forms.PaintEventHandler(this.PnlMainContent_Paint);
            // 
            // tsMain
            // 
            this.tsMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tsMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AddCurrentVariableToFavoriteList,
            this.tsMainSep1,
            this.FavoritesDropDownButton});
            this.tsMain.Location = new System.Drawing.Point(464, 0);
            this.tsMain.Name = "tsMain";
            this.tsMain.Padding = new System.Windows.Forms.Padding(0);
            this.tsMain.Size = new System.Drawing.Size(120, 30);
            this.tsMain.Stretch = true;
            this.tsMain.TabIndex = 2;
            this.tsMain.TabStop = true;
            // 
            // AddCurrentVariableToFavoriteList
            // 
            this.AddCurrentVariableToFavoriteList.AutoSize = false;
            this.AddCurrentVariableToFavoriteList.AutoToolTip = false;
            this.AddCurrentVariableToFavoriteList.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.AddCurrentVariableToFavoriteList.Image = ((System.Drawing.Image)(resources.GetObject("AddCurrentVariableToFavoriteList.Image")));
            this.AddCurrentVariableToFavoriteList.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.AddCurrentVariableToFavoriteList.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.AddCurrentVariableToFavoriteList.Margin = new System.Windows.Forms.Padding(1, 1, 0, 1);
            this.AddCurrentVariableToFavoriteList.Name = "AddCurrentVariableToFavoriteList";
            this.AddCurrentVariableToFavoriteList.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.AddCurrentVariableToFavoriteList.Size = new System.Drawing.Size(28, 28);
            this.AddCurrentVariableToFavoriteList.Text = "&Add Favorite";
            this.AddCurrentVariableToFavoriteList.ToolTipText = "Add variable to favorites. (Shortcut Key: F5)";
            this.AddCurrentVariableToFavoriteList.Click += new System.EventHandler(this.AddCurrentTargetToFavoriteList_Click);
            this.AddCurrentVariableToFavoriteList.MouseEnter += new System.EventHandler(this.FavoriteButtons_MouseEnter);
            this.AddCurrentVariableToFavoriteList.MouseLeave += new System.EventHandler(this.FavoriteButtons_MouseLeave);
            // 
            // tsMainSep1
            // 
            this.tsMainSep1.Name = "tsMainSep1";
            this.tsMainSep1.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.tsMainSep1.Size = new System.Drawing.Size(6, 30);
            // 
            // FavoritesDropDownButton
            // 
            this.FavoritesDropDownButton.AutoToolTip = false;
            this.FavoritesDropDownButton.Image = ((System.Drawing.Image)(resources.GetObject("FavoritesDropDownButton.Image")));
            this.FavoritesDropDownButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.FavoritesDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.FavoritesDropDownButton.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.FavoritesDropDownButton.Name = "FavoritesDropDownButton";
            this.FavoritesDropDownButton.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.FavoritesDropDownButton.Size = new System.Drawing.Size(83, 28);
            this.FavoritesDropDownButton.Text = "Favorites";
            this.FavoritesDropDownButton.ToolTipText = "Favorites (Shortcut Key: Ctrl + F)";
            // 
            // ssMain
            // 
            this.ssMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ssButtonInfo,
            this.tsCustomLayouts,
            this.tsPrefs});
            this.ssMain.Location = new System.Drawing.Point(0, 238);
            this.ssMain.Name = "ssMain";
            this.ssMain.RenderMode = System.Windows.Forms.ToolStripRenderMode.ManagerRenderMode;
            this.ssMain.ShowItemToolTips = true;
            this.ssMain.Size = new System.Drawing.Size(584, 24);
            this.ssMain.SizingGrip = false;
            this.ssMain.TabIndex = 2;
            // 
            // ssButtonInfo
            // 
            this.ssButtonInfo.Name = "ssButtonInfo";
            this.ssButtonInfo.Size = new System.Drawing.Size(509, 19);
            this.ssButtonInfo.Spring = true;
            this.ssButtonInfo.Text = "Ready.";
            this.ssButtonInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tsCustomLayouts
            // 
            this.tsCustomLayouts.AutoToolTip = false;
            this.tsCustomLayouts.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsCustomLayouts.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.NewLayoutMenuItem,
            this.LayoutEditorMenuItem,
            this.LayoutStatsMenuItem,
            this.LayoutConfigurationMenuItem,
            this.LayoutManagementSep1,
            this.OpenLayoutMenuItem});
            this.tsCustomLayouts.Image = ((System.Drawing.Image)(resources.GetObject("tsCustomLayouts.Image")));
            this.tsCustomLayouts.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsCustomLayouts.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsCustomLayouts.Margin = new System.Windows.Forms.Padding(0, 2, 1, 2);
            this.tsCustomLayouts.Name = "tsCustomLayouts";
            this.tsCustomLayouts.Size = new System.Drawing.Size(29, 20);
            this.tsCustomLayouts.ToolTipText = "Layout Management (Shortcut Key: F7)";
            this.tsCustomLayouts.DropDownOpening += new System.EventHandler(this.TsCustomLayouts_Click);
            this.tsCustomLayouts.Click += new System.EventHandler(this.TsCustomLayouts_Click);
            // 
            // NewLayoutMenuItem
            // 
            this.NewLayoutMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("NewLayoutMenuItem.Image")));
            this.NewLayoutMenuItem.Name = "NewLayoutMenuItem";
            this.NewLayoutMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Control)));
            this.NewLayoutMenuItem.Size = new System.Drawing.Size(187, 22);
            this.NewLayoutMenuItem.Text = "New Layout";
            this.NewLayoutMenuItem.ToolTipText = "Creates a new layout.";
            this.NewLayoutMenuItem.Click += new System.EventHandler(this.CreateLayoutFileItem_Click);
            // 
            // LayoutEditorMenuItem
            // 
            this.LayoutEditorMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("LayoutEditorMenuItem.Image")));
            this.LayoutEditorMenuItem.Name = "LayoutEditorMenuItem";
            this.LayoutEditorMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F2;
            this.LayoutEditorMenuItem.Size = new System.Drawing.Size(187, 22);
            this.LayoutEditorMenuItem.Text = "Edit Layout";
            this.LayoutEditorMenuItem.ToolTipText = "Edits the currently visible layout.";
            this.LayoutEditorMenuItem.Click += new System.EventHandler(this.LayoutEditor_Click);
            // 
            // LayoutStatsMenuItem
            // 
            this.LayoutStatsMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("LayoutStatsMenuItem.Image")));
            this.LayoutStatsMenuItem.Name = "LayoutStatsMenuItem";
            this.LayoutStatsMenuItem.Size = new System.Drawing.Size(187, 22);
            this.LayoutStatsMenuItem.Text = "Layout &Statistics";
            this.LayoutStatsMenuItem.ToolTipText = "View statistics of the current visible layout.";
            this.LayoutStatsMenuItem.Click += new System.EventHandler(this.LayoutStats_Click);
            // 
            // LayoutConfigurationMenuItem
            // 
            this.LayoutConfigurationMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.VariableBarConfiguration});
            this.LayoutConfigurationMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("LayoutConfigurationMenuItem.Image")));
            this.LayoutConfigurationMenuItem.Name = "LayoutConfigurationMenuItem";
            this.LayoutConfigurationMenuItem.Size = new System.Drawing.Size(187, 22);
            this.LayoutConfigurationMenuItem.Text = "Layout Configuration";
            this.LayoutConfigurationMenuItem.ToolTipText = "This section pertains only to the currently visible layout.";
            // 
            // VariableBarConfiguration
            // 
            this.VariableBarConfiguration.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.VariableBarOn,
            this.VariableBarOff,
            this.VariableBarAuto});
            this.VariableBarConfiguration.Name = "VariableBarConfiguration";
            this.VariableBarConfiguration.Size = new System.Drawing.Size(182, 22);
            this.VariableBarConfiguration.Text = "Variable Bar Visibility";
            this.VariableBarConfiguration.ToolTipText = "How the variable bar gets displayed.";
            // 
            // VariableBarOn
            // 
            this.VariableBarOn.Name = "VariableBarOn";
            this.VariableBarOn.Size = new System.Drawing.Size(139, 22);
            this.VariableBarOn.Tag = "On";
            this.VariableBarOn.Text = "On (Default)";
            this.VariableBarOn.ToolTipText = "The variable bar is always visible.";
            this.VariableBarOn.Click += new System.EventHandler(this.VariableBarChoice_Click);
            // 
            // VariableBarOff
            // 
            this.VariableBarOff.Name = "VariableBarOff";
            this.VariableBarOff.Size = new System.Drawing.Size(139, 22);
            this.VariableBarOff.Tag = "Off";
            this.VariableBarOff.Text = "Off";
            this.VariableBarOff.ToolTipText = "The variable bar is always hidden.";
            this.VariableBarOff.Click += new System.EventHandler(this.VariableBarChoice_Click);
            // 
            // VariableBarAuto
            // 
            this.VariableBarAuto.Name = "VariableBarAuto";
            this.VariableBarAuto.Size = new System.Drawing.Size(139, 22);
            this.VariableBarAuto.Tag = "Auto";
            this.VariableBarAuto.Text = "Auto";
            this.VariableBarAuto.ToolTipText = "The variable bar is only displayed when a button is detected that does not have t" +
    "he ignore variable checkbox checked.";
            this.VariableBarAuto.Click += new System.EventHandler(this.VariableBarChoice_Click);
            // 
            // LayoutManagementSep1
            // 
            this.LayoutManagementSep1.Name = "LayoutManagementSep1";
            this.LayoutManagementSep1.Size = new System.Drawing.Size(184, 6);
            // 
            // OpenLayoutMenuItem
            // 
            this.OpenLayoutMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("OpenLayoutMenuItem.Image")));
            this.OpenLayoutMenuItem.Name = "OpenLayoutMenuItem";
            this.OpenLayoutMenuItem.Size = new System.Drawing.Size(187, 22);
            this.OpenLayoutMenuItem.Text = "Switch Layout";
            // 
            // tsPrefs
            // 
            this.tsPrefs.AutoToolTip = false;
            this.tsPrefs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsPrefs.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Preferences,
            this.Themes,
            this.Help,
            this.About,
            this.tsPrefsSep2,
            this.ExitCRAP});
            this.tsPrefs.Image = ((System.Drawing.Image)(resources.GetObject("tsPrefs.Image")));
            this.tsPrefs.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsPrefs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsPrefs.Margin = new System.Windows.Forms.Padding(0, 2, 1, 2);
            this.tsPrefs.Name = "tsPrefs";
            this.tsPrefs.Size = new System.Drawing.Size(29, 20);
            this.tsPrefs.ToolTipText = "Click for more items... (Shortcut Key: F8)";
            // 
            // Preferences
            // 
            this.Preferences.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.UseAppAcronymForWinTitle,
            this.UseBalloonToolTips,
            this.VariableHistory,
            this.PrefsSep1,
            this.SetButtonProperties,
            this.PrefsSep2,
            this.AlwaysOnTop});
            this.Preferences.Image = ((System.Drawing.Image)(resources.GetObject("Preferences.Image")));
            this.Preferences.Name = "Preferences";
            this.Preferences.Size = new System.Drawing.Size(180, 22);
            this.Preferences.Text = "&Preferences";
            // 
            // UseAppAcronymForWinTitle
            // 
            this.UseAppAcronymForWinTitle.CheckOnClick = true;
            this.UseAppAcronymForWinTitle.Name = "UseAppAcronymForWinTitle";
            this.UseAppAcronymForWinTitle.Size = new System.Drawing.Size(254, 22);
            this.UseAppAcronymForWinTitle.Text = "&Use App Acronym in Title Bar";
            this.UseAppAcronymForWinTitle.CheckedChanged += new System.EventHandler(this.UseAppAcronymForWinTitle_CheckedChanged);
            // 
            // UseBalloonToolTips
            // 
            this.UseBalloonToolTips.Name = "UseBalloonToolTips";
            this.UseBalloonToolTips.Size = new System.Drawing.Size(254, 22);
            this.UseBalloonToolTips.Text = "Enable Button BalloonTips";
            this.UseBalloonToolTips.Click += new System.EventHandler(this.UseBalloonToolTips_Click);
            // 
            // PrefsSep1
            // 
            this.PrefsSep1.Name = "PrefsSep1";
            this.PrefsSep1.Size = new System.Drawing.Size(251, 6);
            // 
            // SetButtonProperties
            // 
            this.SetButtonProperties.Image = ((System.Drawing.Image)(resources.GetObject("SetButtonProperties.Image")));
            this.SetButtonProperties.Name = "SetButtonProperties";
            this.SetButtonProperties.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F2 | System.Windows.Forms.Keys.Shift)));
            this.SetButtonProperties.Size = new System.Drawing.Size(254, 22);
            this.SetButtonProperties.Text = "&Global Button Properties";
            this.SetButtonProperties.Click += new System.EventHandler(this.SetButtonProperties_Click);
            // 
            // PrefsSep2
            // 
            this.PrefsSep2.Name = "PrefsSep2";
            this.PrefsSep2.Size = new System.Drawing.Size(251, 6);
            // 
            // AlwaysOnTop
            // 
            this.AlwaysOnTop.CheckOnClick = true;
            this.AlwaysOnTop.Name = "AlwaysOnTop";
            this.AlwaysOnTop.ShortcutKeys = System.Windows.Forms.Keys.F3;
            this.AlwaysOnTop.Size = new System.Drawing.Size(254, 22);
            this.AlwaysOnTop.Text = "Always &On Top";
            this.AlwaysOnTop.Click += new System.EventHandler(this.AlwaysOnTop_Click);
            // 
            // Themes
            // 
            this.Themes.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ThemeDefault,
            this.ThemesSep1,
            this.ThemeLightColors,
            this.ThemeDarkColors,
            this.ThemesSep2,
            this.ThemesGeneralColors,
            this.ThemesMSColors,
            this.ThemeLegacyColors,
            this.ThemeSep3,
            this.ThemeSystemColors,
            this.ThemeProfessional});
            this.Themes.Image = ((System.Drawing.Image)(resources.GetObject("Themes.Image")));
            this.Themes.Name = "Themes";
            this.Themes.Size = new System.Drawing.Size(180, 22);
            this.Themes.Text = "&Themes";
            // 
            // ThemeDefault
            // 
            this.ThemeDefault.Name = "ThemeDefault";
            this.ThemeDefault.Size = new System.Drawing.Size(153, 22);
            this.ThemeDefault.Tag = "CRAP";
            this.ThemeDefault.Text = "Default";
            this.ThemeDefault.Click += new System.EventHandler(this.ColorThemesDropDownItems_Click);
            // 
            // ThemesSep1
            // 
            this.ThemesSep1.Name = "ThemesSep1";
            this.ThemesSep1.Size = new System.Drawing.Size(150, 6);
            // 
            // ThemeLightColors
            // 
            this.ThemeLightColors.Name = "ThemeLightColors";
            this.ThemeLightColors.Size = new System.Drawing.Size(153, 22);
            this.ThemeLightColors.Tag = "Light";
            this.ThemeLightColors.Text = "Light";
            this.ThemeLightColors.Click += new System.EventHandler(this.ColorThemesDropDownItems_Click);
            // 
            // ThemeDarkColors
            // 
            this.ThemeDarkColors.Name = "ThemeDarkColors";
            this.ThemeDarkColors.Size = new System.Drawing.Size(153, 22);
            this.ThemeDarkColors.Tag = "Dark";
            this.ThemeDarkColors.Text = "Dark";
            this.ThemeDarkColors.Click += new System.EventHandler(this.ColorThemesDropDownItems_Click);
            // 
            // ThemesSep2
            // 
            this.ThemesSep2.Name = "ThemesSep2";
            this.ThemesSep2.Size = new System.Drawing.Size(150, 6);
            // 
            // ThemesGeneralColors
            // 
            this.ThemesGeneralColors.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ThemeCucumberGreen,
            this.ThemeLightBrownColors,
            this.ThemeLightBlueColors,
            this.ThemeMintGreenColors,
            this.ThemeOliveGreenColors,
            this.ThemeOrangeColors,
            this.ThemePinkColors,
            this.ThemePurpleColors});
            this.ThemesGeneralColors.Name = "ThemesGeneralColors";
            this.ThemesGeneralColors.Size = new System.Drawing.Size(153, 22);
            this.ThemesGeneralColors.Text = "Color Styles";
            // 
            // ThemeCucumberGreen
            // 
            this.ThemeCucumberGreen.Name = "ThemeCucumberGreen";
            this.ThemeCucumberGreen.Size = new System.Drawing.Size(164, 22);
            this.ThemeCucumberGreen.Tag = "CucumberGreen";
            this.ThemeCucumberGreen.Text = "Cucumber Green";
            this.ThemeCucumberGreen.Click += new System.EventHandler(this.ColorThemesDropDownItems_Click);
            // 
            // ThemeLightBrownColors
            // 
            this.ThemeLightBrownColors.Name = "ThemeLightBrownColors";
            this.ThemeLightBrownColors.Size = new System.Drawing.Size(164, 22);
            this.ThemeLightBrownColors.Tag = "LightBrown";
            this.ThemeLightBrownColors.Text = "Light Brown";
            this.ThemeLightBrownColors.Click += new System.EventHandler(this.ColorThemesDropDownItems_Click);
            // 
            // ThemeLightBlueColors
            // 
            this.ThemeLightBlueColors.Name = "ThemeLightBlueColors";
            this.ThemeLightBlueColors.Size = new System.Drawing.Size(164, 22);
            this.ThemeLightBlueColors.Tag = "LightCyanBlue";
            this.ThemeLightBlueColors.Text = "Light Cyan Blue";
            this.ThemeLightBlueColors.Click += new System.EventHandler(this.ColorThemesDropDownItems_Click);
            // 
            // ThemeMintGreenColors
            // 
            this.ThemeMintGreenColors.Name = "ThemeMintGreenColors";
            this.ThemeMintGreenColors.Size = new System.Drawing.Size(164, 22);
            this.ThemeMintGreenColors.Tag = "MintGreen";
            this.ThemeMintGreenColors.Text = "Mint Green";
            this.ThemeMintGreenColors.Click += new System.EventHandler(this.ColorThemesDropDownItems_Click);
            // 
            // ThemeOliveGreenColors
            // 
            this.ThemeOliveGreenColors.Name = "ThemeOliveGreenColors";
            this.ThemeOliveGreenColors.Size = new System.Drawing.Size(164, 22);
            this.ThemeOliveGreenColors.Tag = "OliveGreen";
            this.ThemeOliveGreenColors.Text = "Olive Green";
            this.ThemeOliveGreenColors.Click += new System.EventHandler(this.ColorThemesDropDownItems_Click);
            // 
            // ThemeOrangeColors
            // 
            this.ThemeOrangeColors.Name = "ThemeOrangeColors";
            this.ThemeOrangeColors.Size = new System.Drawing.Size(164, 22);
            this.ThemeOrangeColors.Tag = "Orange";
            this.ThemeOrangeColors.Text = "Orange";
            this.ThemeOrangeColors.Click += new System.EventHandler(this.ColorThemesDropDownItems_Click);
            // 
            // ThemePinkColors
            // 
            this.ThemePinkColors.Name = "ThemePinkColors";
            this.ThemePinkColors.Size = new System.Drawing.Size(164, 22);
            this.ThemePinkColors.Tag = "Pink";
            this.ThemePinkColors.Text = "Pink";
            this.ThemePinkColors.Click += new System.EventHandler(this.ColorThemesDropDownItems_Click);
            // 
            // ThemePurpleColors
            // 
            this.ThemePurpleColors.Name = "ThemePurpleColors";
            this.ThemePurpleColors.Size = new System.Drawing.Size(164, 22);
            this.ThemePurpleColors.Tag = "Purple";
            this.ThemePurpleColors.Text = "Purple";
            this.ThemePurpleColors.Click += new System.EventHandler(this.ColorThemesDropDownItems_Click);
            // 
            // ThemesMSColors
            // 
            this.ThemesMSColors.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ThemeOfficeClassic,
            this.ThemeOfficeXP,
            this.ThemeOffice2003Blue,
            this.ThemeOffice2003Silver,
            this.ThemeOffice2003Olive,
            this.ThemeOffice2007Azure,
            this.ThemeVB2005,
            this.ThemeVS2010});
            this.ThemesMSColors.Name = "ThemesMSColors";
            this.ThemesMSColors.Size = new System.Drawing.Size(153, 22);
            this.ThemesMSColors.Text = "Program Styles";
            // 
            // ThemeOfficeClassic
            // 
            this.ThemeOfficeClassic.Name = "ThemeOfficeClassic";
            this.ThemeOfficeClassic.Size = new System.Drawing.Size(169, 22);
            this.ThemeOfficeClassic.Tag = "OfficeClassic";
            this.ThemeOfficeClassic.Text = "Office Classic";
            this.ThemeOfficeClassic.Click += new System.EventHandler(this.ColorThemesDropDownItems_Click);
            // 
            // ThemeOfficeXP
            // 
            this.ThemeOfficeXP.Name = "ThemeOfficeXP";
            this.ThemeOfficeXP.Size = new System.Drawing.Size(169, 22);
            this.ThemeOfficeXP.Tag = "OfficeXP";
            this.ThemeOfficeXP.Text = "Office XP";
            this.ThemeOfficeXP.Click += new System.EventHandler(this.ColorThemesDropDownItems_Click);
            // 
            // ThemeOffice2003Blue
            // 
            this.ThemeOffice2003Blue.Name = "ThemeOffice2003Blue";
            this.ThemeOffice2003Blue.Size = new System.Drawing.Size(169, 22);
            this.ThemeOffice2003Blue.Tag = "Office2003Blue";
            this.ThemeOffice2003Blue.Text = "Office 2003 Blue";
            this.ThemeOffice2003Blue.Click += new System.EventHandler(this.ColorThemesDropDownItems_Click);
            // 
            // ThemeOffice2003Silver
            // 
            this.ThemeOffice2003Silver.Name = "ThemeOffice2003Silver";
            this.ThemeOffice2003Silver.Size = new System.Drawing.Size(169, 22);
            this.ThemeOffice2003Silver.Tag = "Office2003Silver";
            this.ThemeOffice2003Silver.Text = "Office 2003 Silver";
            this.ThemeOffice2003Silver.Click += new System.EventHandler(this.ColorThemesDropDownItems_Click);
            // 
            // ThemeOffice2003Olive
            // 
            this.ThemeOffice2003Olive.Name = "ThemeOffice2003Olive";
            this.ThemeOffice2003Olive.Size = new System.Drawing.Size(169, 22);
            this.ThemeOffice2003Olive.Tag = "Office2003Olive";
            this.ThemeOffice2003Olive.Text = "Office 2003 Olive";
            this.ThemeOffice2003Olive.Click += new System.EventHandler(this.ColorThemesDropDownItems_Click);
            // 
            // ThemeOffice2007Azure
            // 
            this.ThemeOffice2007Azure.Name = "ThemeOffice2007Azure";
            this.ThemeOffice2007Azure.Size = new System.Drawing.Size(169, 22);
            this.ThemeOffice2007Azure.Tag = "Office2007Azure";
            this.ThemeOffice2007Azure.Text = "Office 2007 Azure";
            this.ThemeOffice2007Azure.Click += new System.EventHandler(this.ColorThemesDropDownItems_Click);
            // 
            // ThemeVB2005
            // 
            this.ThemeVB2005.Name = "ThemeVB2005";
            this.ThemeVB2005.Size = new System.Drawing.Size(169, 22);
            this.ThemeVB2005.Tag = "VB2005";
            this.ThemeVB2005.Text = "Visual Basic 2005";
            this.ThemeVB2005.Click += new System.EventHandler(this.ColorThemesDropDownItems_Click);
            // 
            // ThemeVS2010
            // 
            this.ThemeVS2010.Name = "ThemeVS2010";
            this.ThemeVS2010.Size = new System.Drawing.Size(169, 22);
            this.ThemeVS2010.Tag = "VS2010";
            this.ThemeVS2010.Text = "Visual Studio 2010";
            this.ThemeVS2010.Click += new System.EventHandler(this.ColorThemesDropDownItems_Click);
            // 
            // ThemeLegacyColors
            // 
            this.ThemeLegacyColors.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ThemeLegacyBlack});
            this.ThemeLegacyColors.Name = "ThemeLegacyColors";
            this.ThemeLegacyColors.Size = new System.Drawing.Size(153, 22);
            this.ThemeLegacyColors.Text = "Legacy Styles";
            // 
            // ThemeLegacyBlack
            // 
            this.ThemeLegacyBlack.Name = "ThemeLegacyBlack";
            this.ThemeLegacyBlack.Size = new System.Drawing.Size(102, 22);
            this.ThemeLegacyBlack.Tag = "LegacyBlack";
            this.ThemeLegacyBlack.Text = "Black";
            this.ThemeLegacyBlack.Click += new System.EventHandler(this.ColorThemesDropDownItems_Click);
            // 
            // ThemeSep3
            // 
            this.ThemeSep3.Name = "ThemeSep3";
            this.ThemeSep3.Size = new System.Drawing.Size(150, 6);
            // 
            // ThemeSystemColors
            // 
            this.ThemeSystemColors.Name = "ThemeSystemColors";
            this.ThemeSystemColors.Size = new System.Drawing.Size(153, 22);
            this.ThemeSystemColors.Tag = "System";
            this.ThemeSystemColors.Text = "System";
            this.ThemeSystemColors.Click += new System.EventHandler(this.ColorThemesDropDownItems_Click);
            // 
            // ThemeProfessional
            // 
            this.ThemeProfessional.Name = "ThemeProfessional";
            this.ThemeProfessional.Size = new System.Drawing.Size(153, 22);
            this.ThemeProfessional.Tag = "Professional";
            this.ThemeProfessional.Text = "Professional";
            this.ThemeProfessional.Click += new System.EventHandler(this.ColorThemesDropDownItems_Click);
            // 
            // Help
            // 
            this.Help.Image = ((System.Drawing.Image)(resources.GetObject("Help.Image")));
            this.Help.Name = "Help";
            this.Help.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.Help.Size = new System.Drawing.Size(180, 22);
            this.Help.Text = "&Help";
            this.Help.Click += new System.EventHandler(this.Help_Click);
            // 
            // About
            // 
            this.About.Image = ((System.Drawing.Image)(resources.GetObject("About.Image")));
            this.About.Name = "About";
            this.About.Size = new System.Drawing.Size(180, 22);
            this.About.Text = "&About...";
            this.About.Click += new System.EventHandler(this.About_Click);
            // 
            // tsPrefsSep2
            // 
            this.tsPrefsSep2.Name = "tsPrefsSep2";
            this.tsPrefsSep2.Size = new System.Drawing.Size(177, 6);
            // 
            // ExitCRAP
            // 
            this.ExitCRAP.Image = ((System.Drawing.Image)(resources.GetObject("ExitCRAP.Image")));
            this.ExitCRAP.Name = "ExitCRAP";
            this.ExitCRAP.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Alt)));
            this.ExitCRAP.Size = new System.Drawing.Size(180, 22);
            this.ExitCRAP.Text = "E&xit...";
            this.ExitCRAP.Click += new System.EventHandler(this.ExitCRAP_Click);
            // 
            // tlpVariableBar
            // 
            this.tlpVariableBar.AutoSize = true;
            this.tlpVariableBar.ColumnCount = 3;
            this.tlpVariableBar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpVariableBar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpVariableBar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpVariableBar.Controls.Add(this.tsMain, 2, 0);
            this.tlpVariableBar.Controls.Add(this.cboVariable, 1, 0);
            this.tlpVariableBar.Controls.Add(this.lblVariable, 0, 0);
            this.tlpVariableBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpVariableBar.Location = new System.Drawing.Point(0, 0);
            this.tlpVariableBar.Margin = new System.Windows.Forms.Padding(0);
            this.tlpVariableBar.Name = "tlpVariableBar";
            this.tlpVariableBar.RowCount = 1;
            this.tlpVariableBar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpVariableBar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpVariableBar.Size = new System.Drawing.Size(584, 30);
            this.tlpVariableBar.TabIndex = 0;
            this.tlpVariableBar.Visible = false;
            this.tlpVariableBar.Paint += new System.Windows.Forms.PaintEventHandler(this.TlpVariableBar_Paint);
            // 
            // cboVariable
            // 
            this.cboVariable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cboVariable.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboVariable.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.cboVariable.IntegralHeight = false;
            this.cboVariable.ItemHeight = 18;
            this.cboVariable.Location = new System.Drawing.Point(53, 3);
            this.cboVariable.Margin = new System.Windows.Forms.Padding(0, 3, 1, 3);
            this.cboVariable.MaxDropDownItems = 10;
            this.cboVariable.Name = "cboVariable";
            this.cboVariable.Size = new System.Drawing.Size(410, 24);
            this.cboVariable.TabIndex = 1;
            this.cboVariable.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.CboVariable_DrawItem);
            this.cboVariable.DropDown += new System.EventHandler(this.CboVariable_DropDown);
            this.cboVariable.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.CboVariable_MeasureItem);
            this.cboVariable.TextChanged += new System.EventHandler(this.CboVariable_TextChanged);
            this.cboVariable.Enter += new System.EventHandler(this.CboVariable_Enter);
            this.cboVariable.KeyUp += new System.Windows.Forms.KeyEventHandler(this.CboVariable_KeyUp);
            this.cboVariable.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CboVariable_MouseUp);
            // 
            // lblVariable
            // 
            this.lblVariable.AutoSize = true;
            this.lblVariable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblVariable.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblVariable.Location = new System.Drawing.Point(2, 0);
            this.lblVariable.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.lblVariable.Name = "lblVariable";
            this.lblVariable.Size = new System.Drawing.Size(51, 30);
            this.lblVariable.TabIndex = 0;
            this.lblVariable.Text = "Variable:";
            this.lblVariable.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // VariableHistory
            // 
            this.VariableHistory.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SetVariableHistoryLimit,
            this.ClearVariableHistory});
            this.VariableHistory.Name = "VariableHistory";
            this.VariableHistory.Size = new System.Drawing.Size(254, 22);
            this.VariableHistory.Text = "&Variable History";
            // 
            // SetVariableHistoryLimit
            // 
            this.SetVariableHistoryLimit.Name = "SetVariableHistoryLimit";
            this.SetVariableHistoryLimit.Size = new System.Drawing.Size(189, 22);
            this.SetVariableHistoryLimit.Text = "&Set Limit";
            this.SetVariableHistoryLimit.Click += new System.EventHandler(this.SetVariableHistoryLimit_Click);
            // 
            // ClearVariableHistory
            // 
            this.ClearVariableHistory.Image = ((System.Drawing.Image)(resources.GetObject("ClearVariableHistory.Image")));
            this.ClearVariableHistory.Name = "ClearVariableHistory";
            this.ClearVariableHistory.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Delete | System.Windows.Forms.Keys.Alt)));
            this.ClearVariableHistory.Size = new System.Drawing.Size(189, 22);
            this.ClearVariableHistory.Text = "&Clear History";
            this.ClearVariableHistory.Click += new System.EventHandler(this.ClearVariableHistory_Click);
            // 
            // MAIN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 262);
            this.Controls.Add(this.pnlMainContent);
            this.Controls.Add(this.ssMain);
            this.Controls.Add(this.tlpVariableBar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(250, 150);
            this.Name = "MAIN";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Customizable Remote Administration Panel";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MAIN_FormClosing);
            this.Load += new System.EventHandler(this.MAIN_Load);
            this.ResizeBegin += new System.EventHandler(this.MAIN_ResizeBegin);
            this.ResizeEnd += new System.EventHandler(this.MAIN_ResizeEnd);
            this.Resize += new System.EventHandler(this.MAIN_Resize);
            this.cmMain.ResumeLayout(false);
            this.pnlMainContent.ResumeLayout(false);
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            this.ssMain.ResumeLayout(false);
            this.ssMain.PerformLayout();
            this.tlpVariableBar.ResumeLayout(false);
            this.tlpVariableBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}
