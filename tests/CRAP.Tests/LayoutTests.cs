using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CRAP.Tests
{
    [Collection("ui")]
    public class LayoutTests
    {
        [Fact]
        public void FirstRunAsksForALayoutAndCreatesIt()
        {
            App.Run(app =>
            {
                Assert.True(File.Exists(App.Layouts + "first_layout.xml"));
                Assert.Contains("first_layout.xml", Functions.SettingsData.ClosedState.LayoutFile);
            }, before: app => app
                .Then(f => { App.Type(f, "first layout"); App.Press(f, "OK"); })
                .Then(DialogResult.Cancel));
        }
    }
}
