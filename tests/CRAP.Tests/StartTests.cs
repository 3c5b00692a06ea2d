/*
 * Covers startup from saved settings and the WM_SHOWME message. The first test writes settings.xml
 * with a window position and a layout path, checks what the panel and window show, and after Run
 * has closed the program checks that the layout path was saved again. The second minimizes the
 * window and sends WM_SHOWME through WndProc to check where focus goes.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CRAP.Tests
{
    [Collection("ui")]
    public class StartTests
    {
        [Fact]
        public void StartShowsLastLayoutAndSavesSettingsOnExit()
        {
            App.Run(app =>
            {
                // An index into a file that holds no icons leaves the caption.
                Assert.Equal(new[] { "Ping", "", "Notes" }, app.Buttons.Select(b => b.Text.Trim()).ToArray());
                // A button with no image and no caption shows the default image.
                Assert.NotNull(app.Buttons[1].Image);
                Assert.Equal(new System.Drawing.Point(100, 80), app.Main.Location);
            }, before: _ =>
            {
                // The settings put the window at 100,80 and point LayoutFile at tools.xml, which
                // is written just below.
                File.WriteAllText(App.Dir + "settings.xml", $"<CRAP_Settings><FileFormatVersion>2</FileFormatVersion><ClosedState><Left>100</Left><Top>80</Top><Width>600</Width><Height>400</Height><LayoutFile>{App.Layouts}tools.xml</LayoutFile></ClosedState></CRAP_Settings>");
                // The middle button has no caption and no image, and Notes asks for icon 1 from a
                // text file.
                App.Layout("tools", App.Button("Ping", "ping "), App.Button(""), App.Button("Notes", extra: "ImageFile=\"notes.txt;1\""));
            });
            // Read after the program has closed: the layout path was written back on exit.
            Assert.Contains("tools.xml</LayoutFile>", File.ReadAllText(App.Dir + "settings.xml"));
        }

        [Fact]
        public void ShowMeMessageReachesTheMinimizedWindow()
        {
            App.Run(app =>
            {
                // Minimizing needs the window manager that the tests run under.
                app.Main.ActiveControl = app.Panel;
                app.Main.WindowState = FormWindowState.Minimized;
                Assert.True(App.Wait(() => app.Main.WindowState == FormWindowState.Minimized));
                // WM_SHOWME is built for the main window's handle with zero parameters and passed
                // straight to WndProc.
                var message = Message.Create(app.Main.Handle, NativeMethods.WM_SHOWME, IntPtr.Zero, IntPtr.Zero);
                app.Call("WndProc", message);
                // Handling the message moves focus to the variable box.
                Assert.Same(app.Get<ComboBox>("cboVariable"), app.Main.ActiveControl);
            }, before: _ => App.Layout("tools", App.Button("Ping")));
        }
    }
}
