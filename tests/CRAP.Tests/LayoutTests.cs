/*
 * Covers layout files as seen from the main window: first-run creation, new and refused names,
 * switching, links, deletion, the folder command, statistics, the variable bar, the editor and the
 * upgrade of version 1 files. Tests build their layouts on disk in before, and then act through
 * menu items and chained dialog answers. The results are read back from the panel's buttons, from
 * the messages in app.Shown, from the layout files and from
 * Functions.SettingsData.ClosedState.LayoutFile. Captions and LayoutItem are the shared helpers
 * for reading the panel and finding layout entries in the Open Layout menu.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CRAP.Tests
{
    [Collection("ui")]
    public class LayoutTests
    {
        /// <summary>
        /// Captions are trimmed so that the padding around button text does not affect the
        /// comparisons.
        /// </summary>
        private static string[] Captions(App app) => app.Buttons.Select(b => b.Text.Trim()).ToArray();

        /// <summary>
        /// Matches the menu text as shown, for example "Second" for second.xml, and throws if no
        /// entry has that text.
        /// </summary>
        private static ToolStripMenuItem LayoutItem(App app, string text) =>
            app.Get<ToolStripMenuItem>("OpenLayoutMenuItem").DropDownItems.OfType<ToolStripMenuItem>().First(i => i.Text == text);

        [Fact]
        public void FirstRunAsksForALayoutAndCreatesIt()
        {
            // The before handler answers the first-run prompt with "first layout", which is saved
            // as first_layout.xml, and then answers the next form with Cancel.
            App.Run(app =>
            {
                Assert.True(File.Exists(App.Layouts + "first_layout.xml"));
                Assert.Contains("first_layout.xml", Functions.SettingsData.ClosedState.LayoutFile);
            }, before: app => app.Then(f => { App.Type(f, "first layout"); App.Press(f, "OK"); }).Then(DialogResult.Cancel));
        }

        [Fact]
        public void NewLayoutIsCreatedAndAnExistingNameIsRefused()
        {
            App.Run(app =>
            {
                // "my tools" is written as my_tools.xml, which exists: the name is refused and the
                // file keeps its button.
                Form input = null;
                // The handler stores the input form so that it can be handled again after the
                // refusal message. A second pass with "new one" gives new_one.xml, and the last
                // form is answered with Cancel.
                app.Then(f => { input = f; App.Type(f, "my tools"); App.Press(f, "OK"); })
                   .Then(f => { f.DialogResult = DialogResult.OK; app.Again(input); })
                   .Then(f => { App.Type(f, "new one"); App.Press(f, "OK"); })
                   .Then(DialogResult.Cancel);
                app.Click("NewLayoutMenuItem");
                Assert.Contains("already exists", string.Join("|", app.Shown));
                Assert.Contains("Ping", File.ReadAllText(App.Layouts + "my_tools.xml"));
                Assert.True(File.Exists(App.Layouts + "new_one.xml"));
                // The newly created layout becomes the current one in the settings.
                Assert.EndsWith("new_one.xml", Functions.SettingsData.ClosedState.LayoutFile);
            }, before: _ => App.Layout("my_tools", App.Button("Ping")));
        }

        private static void ThreeLayouts(App _)
        {
            // The link button's LinkTo attribute holds the full path of second.xml, so clicking it
            // loads that layout.
            App.Layout("first", App.Button("One"), App.Button("To Second", extra: $"LinkTo=\"{App.Layouts}second.xml\"", type: "layoutlink"));
            App.Layout("second", App.Button("Two"));
            App.Layout("third", App.Button("Three"));
        }

        [Fact]
        public void SwitchLayout()
        {
            App.Run(app =>
            {
                LayoutItem(app, "Second").PerformClick();
                Assert.Equal(new[] { "Two" }, Captions(app));
                Assert.EndsWith("second.xml", Functions.SettingsData.ClosedState.LayoutFile);
            }, before: ThreeLayouts);
        }

        [Fact]
        public void LayoutLinkOpensTheLinkedLayout()
        {
            App.Run(app =>
            {
                // A click focuses the link first, and the reload removes that focused button.
                app.Buttons[1].Focus();
                app.Buttons[1].PerformClick();
                Assert.Equal(new[] { "Two" }, Captions(app));
            }, before: ThreeLayouts);
        }

        [Fact]
        public void CtrlClickDeletesAnotherLayoutButNotTheOneShown()
        {
            App.Run(app =>
            {
                // No answer is chained before this click, so control-clicking the layout that is
                // shown must delete nothing and ask nothing.
                app.Click(LayoutItem(app, "First"), Keys.Control);
                Assert.True(File.Exists(App.Layouts + "first.xml"));
                // Yes answers the delete confirmation for Third, which removes both the file and
                // its menu entry.
                app.Then(DialogResult.Yes);
                app.Click(LayoutItem(app, "Third"), Keys.Control);
                Assert.False(File.Exists(App.Layouts + "third.xml"));
                Assert.DoesNotContain(app.Get<ToolStripMenuItem>("OpenLayoutMenuItem").DropDownItems.OfType<ToolStripItem>(), i => i.Text == "Third");
            }, before: ThreeLayouts);
        }

        [Fact]
        public void ExploreLayoutsDirectoryHandsTheFolderOn()
        {
            App.Run(app =>
            {
                // The folder command is the last item of the Open Layout drop-down.
                var explore = app.Get<ToolStripMenuItem>("OpenLayoutMenuItem").DropDownItems.OfType<ToolStripMenuItem>().Last();
                explore.PerformClick();
                Assert.DoesNotContain("not found", string.Join("|", app.Shown));
                // Removing the whole layouts folder makes the same command report that the folder
                // was not found.
                Directory.Delete(App.Layouts, true);
                explore.PerformClick();
                Assert.Contains("Layouts Directory Not Found", string.Join("|", app.Shown));
            }, before: _ => App.Layout("first", App.Button("One")));
        }

        [Fact]
        public void LayoutStatisticsCountShownAndHiddenObjects()
        {
            App.Run(app =>
            {
                // OK is chained first to close the statistics message, and its single text is then
                // checked line by line in "shown / all" form.
                app.Then(DialogResult.OK);
                app.Click("LayoutStatsMenuItem");
                Assert.Contains("Button:\t\t1 / 1", app.Shown.Single());
                Assert.Contains("Total Objects:\t1 / 2", app.Shown.Single());
                Assert.Contains("Separator:\t0 / 1", app.Shown.Single());
            }, before: _ => App.Layout("first", App.Button("One"), App.Button("Two").Replace("True", "False"), App.Button("", type: "separator")));
        }

        [Fact]
        public void VariableBarModeIsSavedInTheLayout()
        {
            App.Run(app =>
            {
                // Switching the bar off hides it and saves the mode in the layout file at once.
                app.Click("VariableBarOff");
                Assert.False(app.Get<TableLayoutPanel>("tlpVariableBar").Visible);
                Assert.Contains("displayvariablebar=\"Off\"", File.ReadAllText(App.Layouts + "first.xml"));
                app.Click("VariableBarOn");
                Assert.True(app.Get<TableLayoutPanel>("tlpVariableBar").Visible);
            }, before: _ => App.Layout("first", App.Button("One")));
        }

        [Fact]
        public void EditorSavesAddsAndAsksBeforeDroppingUnsavedChanges()
        {
            App.Run(app =>
            {
                // Save with a separator, add a line break, then close with "No": the file and the
                // panel hold the saved list only, and the old file went to backups.
                app.Then(f =>
                {
                    var editor = (LayoutEditor)f;
                    // The grid shows the layout's booleans as Yes or No: IgnoreVariable is set to
                    // True, while the whitespace flag is not set and reads No.
                    Assert.Equal("Yes", editor.ButtonListing.Rows[0].Cells["colIgnoreVariable"].FormattedValue);
                    Assert.Equal("No", editor.ButtonListing.Rows[0].Cells["colIgnoreVariableWhitespace"].FormattedValue);
                    editor.MenuAddSeparator.PerformClick();
                    App.Get<ToolStripMenuItem>(editor, "MenuFileSave").PerformClick();
                    editor.MenuAddLinebreak.PerformClick();
                    // Cancel keeps the editor open with its images.
                    editor.Close();
                    Assert.True(editor.MenuAddButton.Image.Width > 0);
                    editor.Close();
                }).Then(DialogResult.Cancel).Then(DialogResult.No);
                app.Click("LayoutEditorMenuItem");
                var saved = File.ReadAllText(App.Layouts + "first.xml");
                Assert.Contains("separator", saved);
                Assert.DoesNotContain("linebreak", saved);
                // The panel holds the saved list only: the button and the separator, without the
                // unsaved line break.
                Assert.Equal(2, app.Panel.Controls.Count);
                Assert.Contains("Notice: The layout file has unsaved changes.", app.Shown.Last());
                // The backup was taken before the save, so it holds the file as it was, without
                // the separator.
                Assert.DoesNotContain("separator", File.ReadAllText(App.Dir + "backups/first_backup.xml"));

                // A layout that cannot be read opens empty, and what is added shows in the grid.
                File.WriteAllText(App.Layouts + "first.xml", "not a layout");
                // OK closes the loading error message, and the editor then opens with an empty
                // grid.
                app.Then(DialogResult.OK).Then(f =>
                {
                    var editor = (LayoutEditor)f;
                    editor.MenuAddSeparator.PerformClick();
                    Assert.Equal(1, editor.ButtonListing.Rows.Count);
                    editor.Close();
                }).Then(DialogResult.No);
                app.Click("LayoutEditorMenuItem");
                Assert.Contains("Error while loading", string.Join("|", app.Shown));
            }, before: _ => App.Layout("first", App.Button("One", extra: "IgnoreVariable=\"True\"")));
        }

        [Fact]
        public void VersionOneLayoutIsUpgradedOnLoad()
        {
            // In before, the layout is written in the current format and then turned into version
            // 1: the version number is lowered and every ControlType="button" attribute is
            // removed, so loading must upgrade it.
            App.Run(app =>
            {
                Assert.Equal(new[] { "One" }, Captions(app));
                Assert.Equal(3, app.Panel.Controls.Count);
                // The third control on the panel is a Panel, the form the upgraded "separator"
                // entry takes.
                Assert.IsType<Panel>(app.Panel.Controls[2]);
                // The hidden entry is converted too, so the statistics count it.
                app.Then(DialogResult.OK);
                app.Click("LayoutStatsMenuItem");
                Assert.Contains("Button:\t\t1 / 1", app.Shown.Single());
            }, before: _ => File.WriteAllText(App.Layout("old", App.Button("One", "ping "), App.Button("Two").Replace("True", "False"), App.Button("separator")), File.ReadAllText(App.Layouts + "old.xml").Replace("<FileFormatVersion>2", "<FileFormatVersion>1").Replace("ControlType=\"button\" ", "")));
        }
    }
}
