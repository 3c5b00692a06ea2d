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
        private static string[] Captions(App app) => app.Buttons.Select(b => b.Text.Trim()).ToArray();

        private static ToolStripMenuItem LayoutItem(App app, string text) =>
            app.Get<ToolStripMenuItem>("OpenLayoutMenuItem").DropDownItems.OfType<ToolStripMenuItem>().First(i => i.Text == text);

        [Fact]
        public void FirstRunAsksForALayoutAndCreatesIt()
        {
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
                app.Then(f => { input = f; App.Type(f, "my tools"); App.Press(f, "OK"); })
                   .Then(f => { f.DialogResult = DialogResult.OK; app.Again(input); })
                   .Then(f => { App.Type(f, "new one"); App.Press(f, "OK"); })
                   .Then(DialogResult.Cancel);
                app.Click("NewLayoutMenuItem");
                Assert.Contains("already exists", string.Join("|", app.Shown));
                Assert.Contains("Ping", File.ReadAllText(App.Layouts + "my_tools.xml"));
                Assert.True(File.Exists(App.Layouts + "new_one.xml"));
                Assert.EndsWith("new_one.xml", Functions.SettingsData.ClosedState.LayoutFile);
            }, before: _ => App.Layout("my_tools", App.Button("Ping")));
        }

        [Fact]
        public void SwitchDeleteAndLinkLayouts()
        {
            App.Run(app =>
            {
                LayoutItem(app, "Second").PerformClick();
                Assert.Equal(new[] { "Two" }, Captions(app));

                // The layout on display is not deleted; another one is, after a Yes.
                app.Click(LayoutItem(app, "Second"), Keys.Control);
                Assert.True(File.Exists(App.Layouts + "second.xml"));
                app.Then(DialogResult.Yes);
                app.Click(LayoutItem(app, "Third"), Keys.Control);
                Assert.False(File.Exists(App.Layouts + "third.xml"));

                app.Call("LoadCustomLayout", App.Layouts + "first.xml");
                app.Call("CustomButtonLink_Click", app.Buttons[1], EventArgs.Empty);
                Assert.Equal(new[] { "Two" }, Captions(app));
            }, before: _ =>
            {
                App.Layout("first", App.Button("One"), App.Button("To Second", extra: $"LinkTo=\"{App.Layouts}second.xml\"", type: "layoutlink"));
                App.Layout("second", App.Button("Two"));
                App.Layout("third", App.Button("Three"));
            });
        }
    }
}
