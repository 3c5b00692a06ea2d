/*
 * Runs launches from the main panel's buttons and checks their effects on disk and on screen. The
 * commands write their output into files under App.Dir. Output waits for such a file to exist and
 * have content before reading it. The three tests cover the variable and its history, a login
 * prompt behind a run confirmation, and the command preview shown on hover.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CRAP.Tests
{
    [Collection("ui")]
    public class LaunchTests
    {
        /// <summary>
        /// Returns the trimmed file text once the file exists and is non-empty, or null if App.Wait
        /// gives up first. The length check stops a file that was created but not yet written from
        /// being read as empty output.
        /// </summary>
        private static string Output(string name) => App.Wait(() => File.Exists(App.Dir + name) && File.ReadAllText(App.Dir + name).Length > 0) ? File.ReadAllText(App.Dir + name).Trim() : null;

        [Fact]
        public void ButtonRunsItsCommandWithTheVariableAndKeepsHistory()
        {
            // IgnoreVariableWhitespace is set on the button, so the padded "  host1  " must reach
            // the command as "host1", and %HOME% must be expanded from the environment.
            App.Run(app =>
            {
                var variable = app.Get<ComboBox>("cboVariable");
                variable.Text = "  host1  ";
                app.Buttons[0].PerformClick();
                Assert.Equal("host1 " + System.Environment.GetEnvironmentVariable("HOME"), Output("launched.txt"));
                // The launched value goes to the top of the variable box's list and into
                // history.dat.
                Assert.Equal("host1", variable.Items[0].ToString().Trim());
                Assert.Contains("host1", File.ReadAllText(App.Dir + "history.dat"));
            }, before: _ => App.Layout("start", App.Button("Echo", "echo <var> ", "%HOME% > launched.txt", "IgnoreVariableWhitespace=\"True\"")));
        }

        [Fact]
        public void ConfirmedLaunchAsksForCredentials()
        {
            App.Run(app =>
            {
                // Cancelling the login stops the launch and leaves the window on top. Under Legacy
                // Black the dialog's button borders keep the theme's colour.
                app.Click("ThemeLegacyBlack");
                // The window is made topmost before the launch so the test can check that a
                // cancelled login leaves it that way.
                app.Click("AlwaysOnTop");
                app.Then(f =>
                {
                    using var plain = new LoginDialog();
                    // A fresh LoginDialog is styled with the current renderer's name and panel
                    // colour to give the expected border colour for the dialog that the launch
                    // shows.
                    Functions.SetFormStyle(plain, ToolStripManager.Renderer.ToString().ToLower(), app.Get<Panel>("pnlMainContent").BackColor);
                    Assert.Equal(plain.BtnConfirm.FlatAppearance.BorderColor, ((LoginDialog)f).BtnConfirm.FlatAppearance.BorderColor);
                    f.DialogResult = DialogResult.Cancel;
                }).Then(DialogResult.OK);
                app.Buttons[0].PerformClick();
                Assert.True(app.Main.TopMost);
                // No creds.txt shows that cancelling stopped the command.
                Assert.False(File.Exists(App.Dir + "creds.txt"));

                app.Then(f =>
                {
                    var login = (LoginDialog)f;
                    login.UsernameTextBox.Text = "bob";
                    login.PasswordTextBox.Text = "secret";
                    // The password box draws mask characters (Mono's text document holds them).
                    Assert.NotEmpty(App.Get<string>(App.Get<object>(App.Get<TextBox>(login.PasswordTextBox, "HRText"), "document"), "password_char"));
                    // Yes is chained after the login to answer the ConfirmRun prompt. The command
                    // then writes the two login fields joined by a colon.
                    login.BtnConfirm.PerformClick();
                }).Then(DialogResult.Yes);
                app.Buttons[0].PerformClick();
                Assert.Equal("bob:secret", Output("creds.txt"));
                // The last message shown is the confirmation text for the command.
                Assert.Contains("Allow the following command to run:", app.Shown.Last());
            }, before: _ => App.Layout("start", App.Button("Login", "echo <login:user>:<login:pass> > creds.txt", extra: "ConfirmRun=\"True\" IgnoreVariable=\"True\"")));
        }

        [Fact]
        public void HoveringAButtonPreviewsItsCommand()
        {
            App.Run(app =>
            {
                app.Get<ComboBox>("cboVariable").Text = "host1";
                // The handler is called directly because no real pointer enters the button. The
                // status label then shows prefix, variable and suffix joined: "ping " + "host1" +
                // " -n 2".
                app.Call("CustomButton_MouseEnter", app.Buttons[0], System.EventArgs.Empty);
                Assert.Equal("ping host1 -n 2", app.Get<ToolStripStatusLabel>("ssButtonInfo").Text);
            }, before: _ => App.Layout("start", App.Button("Ping", "ping ", " -n 2")));
        }
    }
}
