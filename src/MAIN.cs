/*
 * Runs the main window: a panel of layout buttons, a variable combo box, a favourites drop-down, a
 * layouts menu and a preferences menu with themes. MAIN_Load builds missing settings objects, then
 * reads settings, the layout file, the layouts listing, favourites and variable history from the
 * application directory. MAIN_FormClosing writes settings, favourites and history back to that
 * directory. The form shares state held outside it, such as SettingsData,
 * Functions.LayoutConfiguration and FavoriteVariables, with the helper methods it calls.
 * ProcessCmdKey turns keyboard shortcuts into clicks on the same menu items the mouse uses, and
 * WndProc brings the window back when WM_SHOWME arrives.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using static CRAP.NativeMethods;
using static CRAP.Functions;
using CRAP.Properties;
using System.Drawing.Drawing2D;
using System.ComponentModel.Design;
using System.IO.Compression;
using System.Linq;
using Extensions;

namespace CRAP
{
    public partial class MAIN : Form
    {
        #region Variables

        /// <summary>
        /// Button definitions for the current layout; a BindingList raises change notifications to
        /// anything bound to it.
        /// </summary>
        private BindingList<CustomToolButton> CustomLayout = new BindingList<CustomToolButton>();

        /// <summary>
        /// Each entry carries its leading dot, the form in which Path.GetExtension returns an
        /// extension.
        /// </summary>
        private readonly string[] ValidImageFileExtensions = [".bmp", ".gif", ".jpg", ".png"];

        /// <summary>
        /// True only while MAIN_Load runs, so other code can tell start-up work apart from user
        /// actions.
        /// </summary>
        private bool IsLoading;

        private bool SeparatorClicked;

        private int ButtonCounter;
        private int SeparatorCounter;
        private int LineBreakCounter;
        private int LayoutLinkCounter;
        private int TotalCounter;

        private int ButtonCounterHidden;
        private int SeparatorCounterHidden;
        private int LineBreakCounterHidden;
        private int LayoutLinkCounterHidden;
        private int TotalCounterHidden;

        private DragType DragOperation;
        private DragType SecondaryDragOperation;

        private string PreviousText;

        private int SelStart;
        private int SelLength;

        #endregion

        #region Controls

        private IContainer components;
        private ToolStripMenuItem ThemeMintGreenColors;
        private ToolStripMenuItem ThemeOrangeColors;
        private ToolStripMenuItem ThemePinkColors;
        private ToolStripMenuItem ThemePurpleColors;
        private ToolStripMenuItem ThemesMSColors;
        private ToolStripMenuItem ThemeOfficeClassic;
        private ToolStripMenuItem ThemeOfficeXP;
        private ToolStripMenuItem ThemeOffice2003Blue;
        private ToolStripMenuItem ThemeOffice2003Silver;
        private ToolStripMenuItem ThemeOffice2003Olive;
        private ToolStripMenuItem ThemeOffice2007Azure;
        private ToolStripMenuItem ThemeVB2005;
        private ToolStripMenuItem ThemeVS2010;
        private ToolStripSeparator ThemesSep2;
        private ToolStripMenuItem ThemeSystemColors;
        private ToolStripMenuItem ThemeProfessional;
        private ToolStripMenuItem About;
        private ToolStripSeparator tsPrefsSep2;
        private ToolStripMenuItem ExitCRAP;
        private FlowLayoutPanel flpMain;
        private ContextMenuStrip cmMain;
        private ToolStripMenuItem AddButton;
        private ToolStripSeparator cmMainSep1;
        private ToolStripMenuItem CopyButton;
        private ToolStripMenuItem EditButton;
        private ToolStripMenuItem Delete;
        private ToolStripSeparator cmMainSep2;
        private ToolStripMenuItem MoveLeft;
        private ToolStripMenuItem MoveRight;
        private ToolTip ttMain;
        private Panel pnlMainContent;
        private ToolStrip tsMain;
        private ToolStripButton AddCurrentVariableToFavoriteList;
        private ToolStripSeparator tsMainSep1;
        private ToolStripMenuItem ThemeOliveGreenColors;
        private ToolStripMenuItem ThemeLightBrownColors;
        private StatusStrip ssMain;
        private ToolStripStatusLabel ssButtonInfo;
        private ToolStripDropDownButton tsPrefs;
        private ToolStripMenuItem Preferences;
        private ToolStripMenuItem UseBalloonToolTips;
        private ToolStripSeparator PrefsSep1;
        private ToolStripMenuItem SetButtonProperties;
        private ToolStripSeparator PrefsSep2;
        private ToolStripMenuItem AlwaysOnTop;
        private ToolStripMenuItem Themes;
        private ToolStripMenuItem ThemeDefault;
        private ToolStripSeparator ThemesSep1;
        private ToolStripMenuItem ThemesGeneralColors;
        private ToolStripMenuItem ThemeLightBlueColors;
        private ToolStripMenuItem AddSeparator;
        private ToolStripMenuItem AddLinebreak;
        private ToolStripDropDownButton tsCustomLayouts;
        private ToolStripMenuItem AddLayoutLink;
        private ToolStripMenuItem Help;
        private ToolStripMenuItem ThemeDarkColors;
        private ToolStripMenuItem ThemeLightColors;
        private ToolStripSeparator ThemeSep3;
        private ToolStripMenuItem ThemeCucumberGreen;
        private ToolStripMenuItem ThemeLegacyColors;
        private ToolStripMenuItem ThemeLegacyBlack;
        private ToolStripDropDownButton FavoritesDropDownButton;
        private ToolStripSeparator cmMainSep3;
        private ToolStripMenuItem MoveToLayout;
        private ToolStripMenuItem CopyToLayout;
        private ToolStripMenuItem UseAppAcronymForWinTitle;
        private TableLayoutPanel tlpVariableBar;
        private ComboBox cboVariable;
        private Label lblVariable;
        private ToolStripMenuItem NewLayoutMenuItem;
        private ToolStripMenuItem LayoutEditorMenuItem;
        private ToolStripMenuItem LayoutStatsMenuItem;
        private ToolStripSeparator LayoutManagementSep1;
        private ToolStripMenuItem LayoutConfigurationMenuItem;
        private ToolStripMenuItem VariableBarConfiguration;
        private ToolStripMenuItem VariableBarOn;
        private ToolStripMenuItem VariableBarOff;
        private ToolStripMenuItem VariableBarAuto;
        private ToolStripMenuItem OpenLayoutMenuItem;
        private ToolStripMenuItem VariableHistory;
        private ToolStripMenuItem SetVariableHistoryLimit;
        private ToolStripMenuItem ClearVariableHistory;

        #endregion

        #region Constructors

        /// <summary>
        /// RetrieveDirectoryInfo runs here after the designer controls exist, and MAIN_Load calls
        /// it again before it uses any path.
        /// </summary>
        public MAIN()
        {
            InitializeComponent();

            RetrieveDirectoryInfo();

            SetStyle(ControlStyles.UserPaint, true);
        }

        #endregion

        #region Prevent Flicker

        /// <summary>
        /// With WS_EX_COMPOSITED, Windows paints the window and all of its child controls bottom to
        /// top into one buffer, so the many layout buttons do not flicker while they redraw.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;    // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        #endregion

        #region WndProc

        /// <summary>
        /// base.WndProc still runs for every message, WM_SHOWME included, so default processing is
        /// never skipped.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_SHOWME)
            {
                ShowMe();
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Acts only on a minimized window; a window that is open but hidden behind others is left
        /// where it is.
        /// </summary>
        private void ShowMe()
        {
            if (WindowState == FormWindowState.Minimized)
            {
                // Restore brings the window back through the native ShowWindow call before it is
                // shown, activated and focused on the variable box.
                Restore(this);

                Show();
                Activate();
                cboVariable.Focus();
            }
        }

        #endregion

        /// <summary>
        /// Runs before the focused control sees a key. Returning true consumes the key and
        /// returning false passes it on. The four Insert shortcuts add an item only when the saved
        /// layout file exists.
        /// </summary>
        protected override Boolean ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Insert:
                    if (File.Exists(SettingsData.ClosedState.LayoutFile))
                    {
                        AddButton.PerformClick();
                    }

                    // The key is consumed even when no layout file exists and nothing is added, so
                    // Insert never reaches the focused control.
                    return true;

                case Keys.Control | Keys.Insert:
                    if (File.Exists(SettingsData.ClosedState.LayoutFile))
                    {
                        AddSeparator.PerformClick();
                    }
                    return true;

                case Keys.Shift | Keys.Insert:
                    if (File.Exists(SettingsData.ClosedState.LayoutFile))
                    {
                        AddLayoutLink.PerformClick();
                    }
                    return true;

                case Keys.Alt | Keys.Insert:
                    if (File.Exists(SettingsData.ClosedState.LayoutFile))
                    {
                        AddLinebreak.PerformClick();
                    }
                    return true;

                case Keys.F5:
                    AddCurrentVariableToFavoriteList.PerformClick();
                    return true;

                case Keys.F6:
                    // F6 builds a throwaway context menu that mirrors the Open Layout submenu. If
                    // that submenu is empty, the key falls through to the base class.
                    if (OpenLayoutMenuItem.DropDownItems.Count > 0)
                    {
                        var RightClickLayoutMenu = new ContextMenuStrip();

                        RightClickLayoutMenu.ShowCheckMargin = true;
                        RightClickLayoutMenu.ShowImageMargin = false;

                        var tsslbl_Header = new ToolStripLabel()
                        {
                            Alignment = ToolStripItemAlignment.Right,
                            AutoSize = true,
                            Text = "Switch Layout",
                            TextAlign = ContentAlignment.MiddleLeft
                        };

                        tsslbl_Header.Font = new Font(tsslbl_Header.Font.FontFamily, 10, FontStyle.Bold);
                        tsslbl_Header.Margin = new Padding(0, 3, 0, 3);

                        RightClickLayoutMenu.Items.Add(tsslbl_Header);
                        RightClickLayoutMenu.Items.Add(new ToolStripSeparator());

                        // OfType drops separators and other item types, and the
                        // ExploreLayoutsDirectory entry is skipped, so only layout entries are
                        // copied.
                        foreach (ToolStripMenuItem item in OpenLayoutMenuItem.DropDownItems.OfType<ToolStripMenuItem>())
                        {
                            if (item.Name == "ExploreLayoutsDirectory")
                            {
                                continue;
                            }

                            var LayoutItemMenu = new ToolStripMenuItem();

                            // The checked entry is the current layout; its copy is checked and
                            // drawn in bold.
                            if (item.Checked)
                            {
                                LayoutItemMenu.Checked = true;
                                LayoutItemMenu.Font = new Font(LayoutItemMenu.Font.Name, LayoutItemMenu.Font.Size, FontStyle.Bold);
                            }

                            LayoutItemMenu.Name = $"RCLM_{item}";
                            LayoutItemMenu.Text = item.Text;
                            // Tag and handler are copied so LayoutsFileItem_Click reads the same
                            // data from the copy as from the original entry.
                            LayoutItemMenu.Tag = item.Tag;

                            LayoutItemMenu.Click += LayoutsFileItem_Click;

                            RightClickLayoutMenu.Items.Add(LayoutItemMenu);

                            // One handler is attached per copied entry. Closed handlers run in the
                            // order they were added, so Items is emptied before the dispose
                            // handler below runs.
                            RightClickLayoutMenu.Closed += (sndr, evnt) => RightClickLayoutMenu.Items.Clear();
                        }

                        // The menu is disposed once it has closed and any clicked item has run.
                        RightClickLayoutMenu.Closed += (sndr, evnt) => BeginInvoke(new Action(RightClickLayoutMenu.Dispose));

                        // Show takes a point relative to the form, so the screen cursor position
                        // is converted with PointToClient first.
                        RightClickLayoutMenu.Show(this, PointToClient(Cursor.Position));

                        return true;
                    }

                    // No layouts listed: the key goes on to base.ProcessCmdKey.
                    break;

                case Keys.Control | Keys.F:
                    // Opens favourites only when at least one exists, but Ctrl+F is consumed in
                    // both cases.
                    if (FavoritesDropDownButton.HasDropDownItems)
                    {
                        FavoritesDropDownButton.ShowDropDown();
                    }

                    return true;

                case Keys.Alt | Keys.D:
                    if (!cboVariable.Focused)
                    {
                        cboVariable.Focus();
                    }

                    return true;

                case Keys.F7:
                    tsCustomLayouts.ShowDropDown();
                    return true;

                case Keys.F8:
                    tsPrefs.ShowDropDown();
                    return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Returns true if the window rectangle lies inside or overlaps the working area of any
        /// screen, so a window that is only partly visible still counts. For example, a form at
        /// Left -5000 on one screen whose working area is 1920 by 1040 at 0,0 overlaps nothing and
        /// returns false, and MAIN_Load then centres it.
        /// </summary>
        public bool FormOnScreen(Form form)
        {
            foreach (Screen screen in Screen.AllScreens)
            {
                var formRectangle = new Rectangle(form.Left, form.Top, form.Width, form.Height);

                if (screen.WorkingArea.Contains(formRectangle) || screen.WorkingArea.IntersectsWith(formRectangle))
                {
                    return true;
                }
            }

            return false;
        }

        private void SetMainWindowTitle(string Filename)
        {
            // The directory and extension are dropped first. With the acronym option on, tools.xml
            // gives CRAP - [ plus CreateTitleCase applied to tools, plus ].
            Text = (SettingsData.ClosedState.UseAppAcronymAsTitle ? @"CRAP" : @"Customizable Remote Administration Panel") + @" - [" + CreateTitleCase(Path.GetFileNameWithoutExtension(Filename)) + @"]";
        }

        /// <summary>
        /// This adds the Windows 11 tweaks submenu at the top of Preferences, with one entry per
        /// corner style. Each entry's Tag holds its CornerStyle, which is read back when it is
        /// clicked.
        /// </summary>
        private void CreateWindows11TweaksMenu(CornerStyle TargetStyle)
        {
            var ctms_Win11Tweaks = new ToolStripMenuItem()
            {
                Name = "Win11Tweaks",
                Image = Resources.win11_tweaksmenu,
                Text = "Tweaks for Win11 Users"
            };

            // Inserting at index 0 puts the submenu above every item already in Preferences.
            Preferences.DropDownItems.Insert(0, ctms_Win11Tweaks);

            var ctms_WindowCorners = new ToolStripMenuItem()
            {
                Name = "CornerStyle",
                Image = Resources.win11_windowcorners,
                Text = "Window Corners"
            };

            ctms_Win11Tweaks.DropDownItems.Add(ctms_WindowCorners);

            var ctms_CornerStyle0 = new ToolStripMenuItem()
            {
                Name = "CornerStyleDefault",
                Text = "Default",
                Tag = CornerStyle.DefaultCorners,
            };

            ctms_CornerStyle0.Click += CornerStyleMenuItem_Click;

            ctms_WindowCorners.DropDownItems.Add(ctms_CornerStyle0);

            var ctms_CornerStyle1 = new ToolStripMenuItem()
            {
                Name = "CornerStyleSqaure",
                Text = "Do Not Round",
                Tag = CornerStyle.DoNotRoundCorners,
            };

            ctms_CornerStyle1.Click += CornerStyleMenuItem_Click;

            ctms_WindowCorners.DropDownItems.Add(ctms_CornerStyle1);

            var ctms_CornerStyle2 = new ToolStripMenuItem()
            {
                Name = "CornerStyleRound",
                Text = "Rounded",
                Tag = CornerStyle.RoundedCorners,
            };

            ctms_CornerStyle2.Click += CornerStyleMenuItem_Click;

            ctms_WindowCorners.DropDownItems.Add(ctms_CornerStyle2);

            var ctms_CornerStyle3 = new ToolStripMenuItem()
            {
                Name = "CornerStyleRoundSmall",
                Text = "Rounded Small",
                Tag = CornerStyle.RoundedSmallCorners,
            };

            ctms_CornerStyle3.Click += CornerStyleMenuItem_Click;

            ctms_WindowCorners.DropDownItems.Add(ctms_CornerStyle3);

            // The starting style is applied through PerformClick, so CornerStyleMenuItem_Click
            // both checks the entry and calls UpdateWindowCorners. Any value outside the four
            // cases falls back to Default.
            switch (TargetStyle)
            {
                case CornerStyle.DefaultCorners:
                    ctms_CornerStyle0.PerformClick();
                    break;
                case CornerStyle.DoNotRoundCorners:
                    ctms_CornerStyle1.PerformClick();
                    break;
                case CornerStyle.RoundedCorners:
                    ctms_CornerStyle2.PerformClick();
                    break;
                case CornerStyle.RoundedSmallCorners:
                    ctms_CornerStyle3.PerformClick();
                    break;
                default:
                    ctms_CornerStyle0.PerformClick();
                    break;
            }
        }

        /// <summary>
        /// Finds the sibling entries through OwnerItem, the Window Corners menu. It checks and
        /// bolds the clicked entry, unchecks the rest and sets them to regular weight, then applies
        /// the CornerStyle stored in the clicked entry's Tag. Exactly one entry stays checked after
        /// each click.
        /// </summary>
        private void CornerStyleMenuItem_Click(object sender, EventArgs e)
        {
            var CornerTool = sender as ToolStripMenuItem;

            foreach (var cornerTool in ((CornerTool.OwnerItem as ToolStripMenuItem)?.DropDownItems).OfType<ToolStripMenuItem>())
            {
                if (cornerTool.GetType() != typeof(ToolStripSeparator))
                {
                    if (cornerTool == CornerTool)
                    {
                        CornerTool.Checked = true;
                        CornerTool.Font = new Font(CornerTool.Font.Name, CornerTool.Font.Size, FontStyle.Bold);
                    }
                    else
                    {
                        cornerTool.Checked = false;
                        cornerTool.Font = new Font(cornerTool.Font.Name, cornerTool.Font.Size, FontStyle.Regular);
                    }
                }
            }

            UpdateWindowCorners(this, (CornerStyle)CornerTool.Tag);
        }

        #region Form and Control Event Subscriptions

        /// <summary>
        /// The order of the steps matters. Defaults are created first so the loaders below never
        /// see null settings objects. The layout is read only after the settings that name it, and
        /// the GotFocus handler is added last.
        /// </summary>
        private void MAIN_Load(object sender, EventArgs e)
        {
            IsLoading = true;

            if (SettingsData == null)
            {
                SettingsData = new XMLSettings();
            }

            if (Functions.LayoutConfiguration == null)
            {
                Functions.LayoutConfiguration = new LayoutConfiguration();
            }

            SetDoubleBuffered(flpMain);
            SetDoubleBuffered(cboVariable);

            RetrieveDirectoryInfo();

            CreateDirectory(LayoutsPath);

            // The legacy branch of LoadFavorites appends to this list, so the list must start
            // empty.
            FavoriteVariables = [];

            // LoadSettings reports success. Only then is the layout file named in the settings
            // loaded; otherwise the panel keeps no layout.
            if (LoadSettings(ApplicationPath + "settings.xml"))
            {
                LoadCustomLayout(SettingsData.ClosedState.LayoutFile);
            }

            LoadLayoutsFileListing();

            LoadFavorites(ApplicationPath + "favorites.dat", false);

            LoadVariableHistory(ApplicationPath + "history.dat");

            // Sets the right padding equal to the left so the status strip has the same margin on
            // both sides.
            ssMain.Padding = new Padding(ssMain.Padding.Left, ssMain.Padding.Top, ssMain.Padding.Left, ssMain.Padding.Bottom);

            // The pattern only matches when the current renderer is a
            // ToolStripProfessionalRenderer or derives from one; other renderers keep their edges.
            if (ToolStripManager.Renderer as ToolStripProfessionalRenderer is { } tspr)
            {
                tspr.RoundedEdges = false;
            }

            SetComboBoxStyle(cboVariable, ThemeDarkColors.Checked || ThemeLegacyBlack.Checked);

            // A window restored to a position that no longer overlaps any screen is centred
            // instead.
            if (!FormOnScreen(this))
            {
                CenterToScreen();
            }

            IsLoading = false;

            // Because this handler is added after IsLoading is cleared, focus changes during
            // loading do not run CboVariable_Enter.
            cboVariable.GotFocus += CboVariable_Enter;
        }

        private void MAIN_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Settings, favourites and history are saved under the same names MAIN_Load reads
            // from.
            SaveSettings(ApplicationPath + "settings.xml");

            PrepareThenSaveFavorites(ApplicationPath + "favorites.dat", false);

            SaveVariableHistory(ApplicationPath + "history.dat");
        }

        /// <summary>
        /// Does nothing unless the form is minimized.
        /// </summary>
        public static void Restore(Form form)
        {
            if (form.WindowState == FormWindowState.Minimized)
            {
                _ = ShowWindow(form.Handle, 9);
            }
        }

        /// <summary>
        /// Scrolling is off while minimized and turned back on for Normal or Maximized. Below 282
        /// pixels of width the favourites button shows only its image: a width of 260 gives Image,
        /// and 300 gives ImageAndText.
        /// </summary>
        private void MAIN_Resize(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Minimized)
            {
                flpMain.AutoScroll = false;
            }
            else
            {
                if (WindowState == FormWindowState.Normal || WindowState == FormWindowState.Maximized)
                {
                    flpMain.AutoScroll = true;
                }

                if (Width < 282)
                {
                    FavoritesDropDownButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
                    return;
                }

                FavoritesDropDownButton.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            }
        }

        /// <summary>
        /// While the window is being dragged to a new size, every launch button gets a one-pixel
        /// border and text in the colour that contrasts with the panel background. MAIN_ResizeEnd
        /// then hands the buttons to SetLaunchButtonStyle.
        /// </summary>
        private void MAIN_ResizeBegin(object sender, EventArgs e)
        {
            foreach (var ctrl in flpMain.Controls.OfType<ButtonCustomFocusCues>())
            {
                ctrl.FlatAppearance.BorderColor = pnlMainContent.BackColor.ContrastColor();
                ctrl.FlatAppearance.BorderSize = 1;
                ctrl.ForeColor = pnlMainContent.BackColor.ContrastColor();
            }
        }

        private void MAIN_ResizeEnd(object sender, EventArgs e)
        {
            SetLaunchButtonStyle(flpMain);
        }

        private void FlpMain_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Draws a one-pixel rule along the bottom of the content panel, and along the top as well
        /// when the variable bar is visible. Both branches cast the renderer to
        /// ToolStripProfessionalRenderer to read its colour table.
        /// </summary>
        private void PnlMainContent_Paint(object sender, PaintEventArgs e)
        {
            if (DesignMode)
            {
                return;
            }

            // The renderer's ToString text, lower-cased, selects the colour. Text containing
            // office or visual uses MenuBorder, and anything else uses MenuItemBorder.
            var themeName = ToolStripManager.Renderer.ToString().ToLower();

            if (themeName.Contains("office") || themeName.Contains("visual"))
            {
                using var oBorderPenColor = new Pen(((ToolStripProfessionalRenderer)ToolStripManager.Renderer).ColorTable.MenuBorder, 1f);

                if (tlpVariableBar.Visible)
                {
                    e.Graphics.DrawLine(oBorderPenColor, 0, pnlMainContent.ClientRectangle.Top,
                                        pnlMainContent.ClientRectangle.Width, pnlMainContent.ClientRectangle.Top);
                }

                // Bottom is one past the last pixel row, so the line is drawn at Bottom - 1 to
                // stay inside the panel.
                e.Graphics.DrawLine(oBorderPenColor, 0, pnlMainContent.ClientRectangle.Bottom - 1,
                                    pnlMainContent.ClientRectangle.Width, pnlMainContent.ClientRectangle.Bottom - 1);
            }
            else
            {
                using var aBorderPenColor = new Pen(((ToolStripProfessionalRenderer)ToolStripManager.Renderer).ColorTable.MenuItemBorder, 1f);

                if (tlpVariableBar.Visible)
                {
                    e.Graphics.DrawLine(aBorderPenColor, 0, pnlMainContent.ClientRectangle.Top,
                                       pnlMainContent.ClientRectangle.Width, pnlMainContent.ClientRectangle.Top);
                }

                e.Graphics.DrawLine(aBorderPenColor, 0, pnlMainContent.ClientRectangle.Bottom - 1,
                                    pnlMainContent.ClientRectangle.Width, pnlMainContent.ClientRectangle.Bottom - 1);
            }
        }

        private void TlpVariableBar_Paint(object sender, PaintEventArgs e)
        {
            if (DesignMode)
            {
                return;
            }
        }

        /// <summary>
        /// Owner-draws non-balloon tooltips. It fills the background, draws a MenuBorder frame and
        /// writes single-line text in black or light grey, whichever contrasts with the back
        /// colour. Text that is too long is trimmed with a path-style ellipsis.
        /// </summary>
        private void TtMain_Draw(object sender, DrawToolTipEventArgs e)
        {
            Color toolTipColor = ttMain.BackColor;

            using (StringFormat toolTipLabel = new StringFormat())
            {
                toolTipLabel.Alignment = StringAlignment.Near;
                toolTipLabel.LineAlignment = StringAlignment.Center;
                toolTipLabel.FormatFlags = StringFormatFlags.NoWrap;
                toolTipLabel.Trimming = StringTrimming.EllipsisPath;

                using (SolidBrush toolTipColorBackGround = new SolidBrush(toolTipColor))
                {
                    e.Graphics.Clear(toolTipColorBackGround.Color);
                    e.Graphics.FillRectangle(toolTipColorBackGround, new Rectangle(0, 0, e.Bounds.Width, e.Bounds.Height));
                }

                using (Pen borderPen = new Pen((ToolStripManager.Renderer as ToolStripProfessionalRenderer).ColorTable.MenuBorder, 1f))
                {
                    // The frame is one pixel smaller than the bounds because DrawRectangle
                    // includes its right and bottom edges. For a 200 by 30 tip the frame runs from
                    // 0 to 199 and from 0 to 29.
                    e.Graphics.DrawRectangle(borderPen, new Rectangle(0, 0, e.Bounds.Width - 1, e.Bounds.Height - 1));
                }

                using (SolidBrush brush = new SolidBrush(ttMain.BackColor.ContrastColor(Color.Black, Color.LightGray)))
                {
                    e.Graphics.DrawString(e.ToolTipText, Font, brush, e.Bounds, toolTipLabel);
                }
            }
        }

        /// <summary>
        /// Balloon tips are left to the system. For every other tip, owner drawing is turned on and
        /// the size is set from the tip text measured in the form's Font, the same font TtMain_Draw
        /// writes with.
        /// </summary>
        private void TtMain_Popup(object sender, PopupEventArgs e)
        {
            if (e.IsBalloon)
            {
                ttMain.OwnerDraw = false;

                return;
            }

            ttMain.OwnerDraw = true;

            if (e.AssociatedControl != null)
            {
                e.ToolTipSize = TextRenderer.MeasureText(ttMain.GetToolTip(e.AssociatedControl), Font);
            }
        }

        #endregion

        #region CRAP Favorites Stuff (Load and Common)
        /// <summary>
        /// Loads favourites from the XML file next to FileName, or from FileName itself in the
        /// line-per-entry format when the XML file is missing or useLegacy is true. The XML branch
        /// replaces FavoriteVariables, while the legacy branch appends to it.
        /// </summary>
        private void LoadFavorites(string FileName, bool useLegacy = false)
        {
            // For example, favorites.dat becomes favorites.xml in the same directory.
            var newFileName = Path.ChangeExtension(FileName, ".xml");

            if (File.Exists(newFileName) && !useLegacy)
            {
                var fd = new FavoritesData();

                try
                {
                    var xs = new XmlSerializer(typeof(FavoritesData));

                    using (TextReader reader = new StreamReader(newFileName))
                    {
                        fd = (FavoritesData)xs.Deserialize(reader);
                        reader.Close();
                    }

                    // An XML file with no favourites leaves both FavoriteVariables and the menu as
                    // they were.
                    if (fd.Favorites.Count > 0)
                    {
                        FavoriteVariables = fd.Favorites;

                        (FavoritesDropDownButton.DropDown as ToolStripDropDownMenu).ShowCheckMargin = false;
                        (FavoritesDropDownButton.DropDown as ToolStripDropDownMenu).ShowImageMargin = true;

                        // These handlers are attached each time a non-empty XML file is loaded.
                        FavoritesDropDownButton.MouseEnter += FavoriteButtons_MouseEnter;
                        FavoritesDropDownButton.MouseLeave += FavoriteButtons_MouseLeave;

                        // The menu is emptied first so entries are not added twice when the menu
                        // already holds items.
                        if (FavoritesDropDownButton.DropDownItems.Count > 0)
                        {
                            FavoritesDropDownButton.DropDownItems.Clear();
                        }

                        foreach (var Favorite in FavoriteVariables)
                        {
                            AddFavoriteToMenu(Favorite);
                        }
                    }
                }
                catch (Exception x)
                {
                    // Any exception from reading, deserializing or building the menu ends here and
                    // is shown to the user, not rethrown.
                    _ = MessageBox.Show("Error while loading CRAP favorites xml data." + Environment.NewLine + Environment.NewLine + x.Message,
                        @"Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                // In the legacy branch a missing file loads nothing and shows no message.
                if (File.Exists(FileName))
                {
                    using (StreamReader reader = new StreamReader(FileName))
                    {
                        // Every line becomes one favourite, an empty line included. Title and
                        // variable take the same text, and the category is empty.
                        while (!reader.EndOfStream)
                        {
                            var nextRecord = reader.ReadLine();

                            // The menu and FavoriteVariables hold the same object, so the
                            // favourite can be found again by its ID.
                            var LegacyFavorite = new FavoritesItem()
                            {
                                DisplayTitle = nextRecord,
                                DisplayVariable = nextRecord,
                                DisplayCategory = string.Empty
                            };

                            AddFavoriteToMenu(LegacyFavorite);
                            FavoriteVariables.Add(LegacyFavorite);
                        }
                    }
                }
            }
        }


        #endregion
    }
}
