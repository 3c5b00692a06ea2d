/*
 * Calls the rules that lie under the panel (placeholder paths, text extensions, environment
 * variables, launching, backups and colour scaling) directly through Functions and the string
 * extensions. Tests that read or change the folder statics first set fixed Windows paths with
 * WindowsFolders, and afterwards call RetrieveDirectoryInfo so that later tests use the system
 * folders again. The launch tests run the full program, because a launch reports through its
 * message boxes.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Extensions;
using Xunit;

namespace CRAP.Tests
{
    /// <summary>The rules behind the panel, through Functions and the extensions.</summary>
    [Collection("ui")]
    public class RulesTests
    {
        /// <summary>Folders as Windows reports them; Mono on Linux has no Windows folder.</summary>
        private static void WindowsFolders()
        {
            Functions.ApplicationPath = @"C:\Tools\CRAP\";
            Functions.ApplicationDrive = @"C:\";
            Functions.SystemRoot = @"C:\Windows\";
            Functions.ProgramFiles = @"C:\Program Files\";
            Functions.ProgramFilesX86 = @"C:\Program Files (x86)\";
            Functions.Desktop = @"C:\Users\me\Desktop\";
            Functions.MyDocuments = @"C:\Users\me\Documents\";
            Functions.MyPictures = @"C:\Users\me\Pictures\";
            Functions.MyMusic = @"C:\Users\me\Music\";
        }

        [Fact]
        public void PlaceholdersExpandAndCollapse()
        {
            WindowsFolders();
            // Matching ignores case, and the deepest matching folder wins: appdir beats appdrive,
            // which covers only paths outside the program folder.
            Assert.Equal(@"<appdir>layouts\a.xml", Functions.GetVariableFromFilePath(@"c:\tools\crap\layouts\a.xml"));
            Assert.Equal(@"<appdrive>Other\a.xml", Functions.GetVariableFromFilePath(@"C:\Other\a.xml"));
            Assert.Equal(@"<programfilesX86>app.exe", Functions.GetVariableFromFilePath(@"C:\Program Files (x86)\app.exe"));
            Assert.Equal(@"C:\Tools\CRAP\icons\a.png", Functions.GetFilePathFromVariable(@"<appdir>icons\a.png"));
            // Expansion is case-sensitive: the upper-case <DESKTOP> is left as it is.
            Assert.Equal(@"<DESKTOP>a", Functions.GetFilePathFromVariable(@"<DESKTOP>a"));
            // Only the leading placeholder is expanded here; the <sysroot> that follows other text
            // is kept as it is.
            Assert.Equal(@"C:\Users\me\Desktop\x <sysroot>", Functions.GetFilePathFromVariable(@"<desktop>x <sysroot>"));
            Assert.Equal(@"C:\Tools\CRAP\a.xml", @"<appdir>a.xml".MacroLayoutFilePath(true));
            Assert.Equal(@"<appdir>a.xml", @"C:\Tools\CRAP\a.xml".MacroLayoutFilePath(false));
            // A null path gives an empty string, not an exception.
            Assert.Equal(string.Empty, ((string)null).MacroLayoutFilePath(false));
            Functions.RetrieveDirectoryInfo();
        }

        [Fact]
        public void TextRulesOfTheExtensions()
        {
            Assert.True("True".IsTrueFalse());
            Assert.True("true".IsTrueFalse());
            Assert.False("False".IsTrueFalse());
            Assert.False("".IsTrueFalse());
            Assert.False(((string)null).IsTrueFalse());
            // The ignore-case Replace matches "-B-" with "-b-" and puts in the replacement text as
            // given.
            Assert.Equal("a+b+c", "a-B-c".Replace("-b-", "+b+", StringComparison.OrdinalIgnoreCase));
            Assert.Equal("prog", "\"prog\"".RemoveDoubleQuotes());
            // The result is four characters long including the ellipsis: "abc" plus '…'. A string
            // already at the limit is left unchanged.
            Assert.Equal("abc…", "abcdef".TrimLength(4, '…'));
            Assert.Equal("abcd", "abcd".TrimLength(4, '…'));
            // Underscores become spaces, and the inner "of" and "the" stay lower case while the
            // first word is capitalised.
            Assert.Equal("The Lord of the Rings", "the_lord_of_the_rings".CreateTitleCase());
        }

        [Fact]
        public void EnvironmentVariablesAreFoundAndLeftOnesCancelTheLaunch()
        {
            Assert.True("%TEMP%\\x".HasEnvVars());
            // A single percent sign is not a variable; a name needs a closing percent sign.
            Assert.False("100% sure".HasEnvVars());
            // Each variable left in the text gets its own line in the order found.
            Assert.Equal("%A%" + Environment.NewLine + "%B%", "x %A% y %B%".ShowRemainingEnvVars());
            App.Run(app =>
            {
                app.Then(DialogResult.OK);
                // The unresolved Start In variable stops the launch before the command runs, so
                // launched.txt is never written.
                Functions.LaunchCommandWindowOrApplication("/c echo x > launched.txt", "%NO_SUCH_FOLDER_VARIABLE%");
                Assert.Contains("\"Start In\" environment variables", app.Shown[0]);
                Assert.Contains("%NO_SUCH_FOLDER_VARIABLE%", app.Shown[0]);
                Assert.False(File.Exists(App.Dir + "launched.txt"));
            }, before: _ => App.Layout("start"));
        }

        [Fact]
        public void DirectLaunchPutsTheVariableIntoTheArguments()
        {
            App.Run(app =>
            {
                app.Get<ComboBox>("cboVariable").Text = "host2";
                app.Buttons[0].PerformClick();
                Assert.True(App.Wait(() => File.Exists(App.Dir + "launched.txt") && File.ReadAllText(App.Dir + "launched.txt").Length > 0));
                // SkipCommandWindow runs /bin/sh directly, with <var> replaced inside the
                // arguments, so the file holds "[host2]".
                Assert.Equal("[host2]", File.ReadAllText(App.Dir + "launched.txt").Trim());
            }, before: _ => App.Layout("start", App.Button("Direct", "\"/bin/sh\"", "-c \"echo [<var>] > launched.txt\"", $"SkipCommandWindow=\"True\" WorkingDirectory=\"{App.Dir}\"")));
        }

        [Fact]
        public void SavesKeepABackupAndAMonthlyCopy()
        {
            // A fresh temporary folder keeps the backups apart from other tests, and the finally
            // block removes it.
            var folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(folder);
            Functions.BackupPath = folder + "backups" + Path.DirectorySeparatorChar;
            try
            {
                File.WriteAllText(folder + "a.xml", "one");
                File.WriteAllText(folder + "a.xml.tmp", "two");
                Assert.True(Functions.InitiateBackupAndRenameTempFile(folder + "a.xml", folder + "a.xml.tmp"));
                Assert.Equal("two", File.ReadAllText(folder + "a.xml"));
                // The save replaced a.xml with the temp file's text and moved the old "one" into
                // backups as a_backup.xml.
                Assert.Equal("one", File.ReadAllText(Functions.BackupPath + "a_backup.xml"));

                var lastMonth = DateTime.Now.AddMonths(-1);
                // Dating the backup a month back makes the next save keep it as a monthly copy.
                File.SetLastWriteTime(Functions.BackupPath + "a_backup.xml", lastMonth);
                File.WriteAllText(folder + "a.xml.tmp", "three");
                Functions.InitiateBackupAndRenameTempFile(folder + "a.xml", folder + "a.xml.tmp");
                Assert.Equal("two", File.ReadAllText(Functions.BackupPath + "a_backup.xml"));
                // The old backup is renamed with its own month and year, and the new a_backup.xml
                // holds "two".
                Assert.Equal("one", File.ReadAllText(Functions.BackupPath + $"a_backup_{lastMonth:MM_yyyy}.xml"));
            }
            finally
            {
                Directory.Delete(folder, true);
                Functions.RetrieveDirectoryInfo();
            }
        }

        [Fact]
        public void ChangeColorKeepsHueAndStaysInRange()
        {
            var blue = Color.FromArgb(40, 80, 160);
            var darker = Functions.ChangeColor(blue, 0.5);
            var lighter = Functions.ChangeColor(blue, 1.5);
            Assert.True(darker.GetBrightness() < blue.GetBrightness());
            Assert.True(lighter.GetBrightness() > blue.GetBrightness());
            // Hue is compared to whole degrees, so scaling can move brightness without shifting
            // the colour.
            Assert.Equal(blue.GetHue(), darker.GetHue(), 0);
            Assert.Equal(blue.GetHue(), lighter.GetHue(), 0);
            // A factor of 4 drives every channel past 255, so the result is clamped to white.
            Assert.Equal(Color.White.ToArgb(), Functions.ChangeColor(blue, 4).ToArgb());
            // For a grey, factor 2 doubles each channel: 50 becomes 100.
            Assert.Equal(Color.FromArgb(100, 100, 100).ToArgb(), Functions.ChangeColor(Color.FromArgb(50, 50, 50), 2).ToArgb());
        }
    }
}
