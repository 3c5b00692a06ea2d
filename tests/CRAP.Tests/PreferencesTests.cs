/*
 * Checks that the Preferences and Help menus change the window and survive a restart. Each test
 * starts from a one-button layout. Several tests call App.Run twice; the second run passes keep:
 * true and only checks state that the first run saved. Others read settings.xml, history.dat or
 * favorites.xml after Run has returned and the program has closed.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CRAP.Tests
{
    [Collection("ui")]
    public class PreferencesTests
    {
        /// <summary>
        /// A one-button layout with the "echo " prefix is enough for the preference tests.
        /// </summary>
        private static void Start(App _) => App.Layout("start", App.Button("One", "echo "));

        /// <summary>
        /// Flattens one level of grouping: a theme entry with its own drop-down gives its children,
        /// and any other entry gives itself.
        /// </summary>
        private static ToolStripMenuItem[] ThemeItems(App app) =>
            app.Get<ToolStripMenuItem>("Themes").DropDownItems.OfType<ToolStripMenuItem>()
                .SelectMany(i => i.HasDropDownItems ? i.DropDownItems.OfType<ToolStripMenuItem>().ToArray() : new[] { i }).ToArray();

        [Fact]
        public void EveryThemeRepaintsAndTheLastOneSurvivesARestart()
        {
            App.Run(app =>
            {
                var items = ThemeItems(app);
                // The flattened Themes menu holds exactly 22 themes.
                Assert.Equal(22, items.Length);
                foreach (var item in items)
                {
                    item.PerformClick();
                    var renderer = (ToolStripProfessionalRenderer)ToolStripManager.Renderer;
                    // The theme is stored as the item's Tag, lowercased and with spaces removed,
                    // so "Dark Colors" would be kept as "darkcolors".
                    Assert.Equal(item.Tag.ToString().ToLower().Replace(" ", ""), Functions.SettingsData.ClosedState.Theme);
                    // The panel takes its background from the renderer's drop-down colour, so each
                    // theme's repaint shows here.
                    Assert.Equal(renderer.ColorTable.ToolStripDropDownBackground, app.Panel.BackColor);
                }
                // Dark Colors is clicked last so that the restart below has to bring back
                // DarkStyle.
                app.Get<ToolStripMenuItem>("ThemeDarkColors").PerformClick();
                Assert.IsType<DarkStyle>(ToolStripManager.Renderer);
                Assert.True(Functions.DarkModeActive);
            }, before: Start);
            App.Run(app =>
            {
                Assert.True(app.Get<ToolStripMenuItem>("ThemeDarkColors").Checked);
                Assert.IsType<DarkStyle>(ToolStripManager.Renderer);
            }, keep: true);
        }

        [Fact]
        public void GlobalButtonPropertiesResizeTheButtons()
        {
            App.Run(app =>
            {
                app.Then(f =>
                {
                    var dialog = (GlobalButtonProps)f;
                    dialog.chkUseCustom.Checked = true;
                    dialog.txtWidth.Text = "90";
                    dialog.txtHeight.Text = "40";
                    // The custom size is only used when chkUseCustom is checked, and the width is
                    // then stored in the settings as the text "90".
                    dialog.ButtonOK.PerformClick();
                });
                app.Click("SetButtonProperties");
                Assert.Equal(new System.Drawing.Size(90, 40), app.Buttons[0].Size);
                Assert.Equal("90", Functions.SettingsData.ButtonProperties.ButtonWidth);
            }, before: Start);
        }

        [Fact]
        public void BalloonTipsTitleAndAlwaysOnTopAreKeptInTheSettings()
        {
            App.Run(app =>
            {
                app.Click("UseBalloonToolTips");
                Assert.True(app.Get<ToolTip>("ttMain").IsBalloon);
                app.Click("UseAppAcronymForWinTitle");
                Assert.StartsWith("CRAP", app.Main.Text);
                app.Click("AlwaysOnTop");
                Assert.True(app.Main.TopMost);
            }, before: Start);
            // The second run reads all three options back from the settings that the first run
            // saved.
            App.Run(app =>
            {
                Assert.True(app.Get<ToolTip>("ttMain").IsBalloon);
                Assert.StartsWith("CRAP", app.Main.Text);
                Assert.True(app.Main.TopMost);
            }, keep: true);
        }

        [Fact]
        public void WindowCornerStyleIsChosenAndSaved()
        {
            App.Run(app =>
            {
                var corners = (ToolStripMenuItem)((ToolStripMenuItem)app.Get<ToolStripMenuItem>("Preferences").DropDownItems["Win11Tweaks"]).DropDownItems["CornerStyle"];
                corners.DropDownItems["CornerStyleRoundSmall"].PerformClick();
                Assert.Equal(CornerStyle.RoundedSmallCorners, Functions.SettingsData.Tweaks.WindowCornerStyle);
            }, before: Start);
            // Read after Run has closed the program, so the value must have reached settings.xml
            // on exit.
            Assert.Contains("<WindowCornerStyle>RoundedSmallCorners</WindowCornerStyle>", File.ReadAllText(App.Dir + "settings.xml"));
        }

        [Fact]
        public void HelpOpensTheHelpFileFromTheProgramFolder()
        {
            App.Run(app =>
            {
                app.Click("Help");
                Assert.DoesNotContain("Help File Not Found", string.Join("|", app.Shown));
                // Deleting the copied help file makes the same menu item report that it is
                // missing.
                File.Delete(App.Dir + "crap_help.chm");
                app.Click("Help");
                Assert.Contains("Help File Not Found", string.Join("|", app.Shown));
            }, before: app =>
            {
                Start(app);
                // The help file is copied from the test output folder into App.Dir, where the
                // program looks for it.
                File.Copy(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "crap_help.chm"), App.Dir + "crap_help.chm", true);
            });
        }

        [Fact]
        public void AboutShowsTheProgram()
        {
            App.Run(app =>
            {
                FrmAbout about = null;
                app.Then(f => { about = (FrmAbout)f; about.okButton.PerformClick(); });
                app.Click("About");
                // The About form is given the main panel's background colour.
                Assert.Equal(app.Get<Panel>("pnlMainContent").BackColor, about.Background.BackColor);
            }, before: Start);
        }

        [Fact]
        public void ExitSavesSettingsFavoritesAndHistory()
        {
            App.Run(app =>
            {
                app.Get<ComboBox>("cboVariable").Text = "host9";
                app.Call("AddHistoryItem", "host9");
                Functions.FavoriteVariables.Add(new FavoritesItem("Nine", "host9"));
                // Deleting history.dat just before exit shows that exit writes the file again.
                File.Delete(App.Dir + "history.dat");
                app.Click("ExitCRAP");
                Assert.True(app.Main.IsDisposed);
            }, before: Start);
            Assert.Contains("host9", File.ReadAllText(App.Dir + "history.dat"));
            Assert.Contains("Title=\"Nine\"", File.ReadAllText(App.Dir + "favorites.xml"));
            Assert.Contains("start.xml", File.ReadAllText(App.Dir + "settings.xml"));
        }
    }
}
