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
                Assert.Equal(new[] { "Ping", "" }, app.Buttons.Select(b => b.Text.Trim()).ToArray());
                // A button with no image and no caption shows the default image.
                Assert.NotNull(app.Buttons[1].Image);
            }, before: _ => App.Layout("tools", App.Button("Ping", "ping "), App.Button("")));
            Assert.Contains("tools.xml</LayoutFile>", File.ReadAllText(App.Dir + "settings.xml"));
        }
    }
}
