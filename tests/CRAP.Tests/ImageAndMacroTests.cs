/*
 * Drives the custom button dialog through three paths by filling its controls and invoking its
 * handlers directly: picking an image file, shrinking a large image, and inserting placeholders
 * from the macro menus. Each test writes a real PNG under App.Layouts before the dialog opens. The
 * handlers chained with Then answer the forms that the following click opens, in the order they
 * are chained. Every test then checks the result after the click returns, either on the main
 * panel's buttons or in the saved start.xml.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CRAP.Tests
{
    [Collection("ui")]
    public class ImageAndMacroTests
    {
        /// <summary>
        /// Every test here starts from an empty layout named "start", so the button under test is
        /// the first one added.
        /// </summary>
        private static void Start(App _) => App.Layout("start");

        [Fact]
        public void ImageFileChosenInTheBrowserBecomesTheButtonImage()
        {
            var image = App.Layouts + "picture.png";
            App.Run(app =>
            {
                // The bitmap is saved before the click so that both the preview and the browse
                // dialog find a real 16 by 16 file.
                using (var bitmap = new Bitmap(16, 16)) bitmap.Save(image, ImageFormat.Png);
                app.Then(f =>
                {
                    var dialog = (CustomToolButtonAddEdit)f;
                    dialog.ButtonCaption.Text = "Pic";
                    // Leaving a typed path shows its preview at once.
                    dialog.ButtonImageFile.Text = image;
                    // OnLeave is protected, so it is raised through reflection to run the dialog's
                    // leave handler without moving focus.
                    typeof(Control).GetMethod("OnLeave", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(dialog.ButtonImageFile, new object[] { System.EventArgs.Empty });
                    Assert.Equal(new Size(16, 16), App.Get<PictureBox>(dialog, "ButtonImageFilePreview").Image.Size);
                    // Clearing the box first shows that the path read back after browsing comes
                    // from the file dialog and not from the earlier typed text.
                    dialog.ButtonImageFile.Text = string.Empty;
                    dialog.ButtonImageFileBrowse.PerformClick();
                    // The chosen path is stored in placeholder form, so it is compared with the
                    // GetVariableFromFilePath form of the same path.
                    Assert.Equal(Functions.GetVariableFromFilePath(image), dialog.ButtonImageFile.Text);
                    Assert.Equal(new Size(16, 16), App.Get<PictureBox>(dialog, "ButtonImageFilePreview").Image.Size);
                    dialog.ButtonAddEdit.PerformClick();
                }).Then(f =>
                {
                    // In the file dialog, the file name box is the one combo box with the editable
                    // DropDown style.
                    App.All<ComboBox>(f).First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = image;
                    App.Press(f, "Open");
                });
                app.Click("AddButton");
                Assert.NotNull(app.Buttons[0].Image);
                // Adding the button saves the layout, so the image file name must appear in
                // start.xml.
                Assert.Contains("picture.png", File.ReadAllText(App.Layouts + "start.xml"));
            }, before: Start);
        }

        [Fact]
        public void LargeImageGetsASmallCopy()
        {
            var image = App.Layouts + "large.png";
            var small = App.Layouts + "large_32x32.png";
            App.Run(app =>
            {
                // A 64 by 64 source gives the dialog an image larger than the 32 by 32 copy that
                // the test expects.
                using (var bitmap = new Bitmap(64, 64)) bitmap.Save(image, ImageFormat.Png);
                app.Then(f =>
                {
                    var dialog = (CustomToolButtonAddEdit)f;
                    dialog.ButtonImageFile.Text = image;
                    // A double-click on the preview turns large.png into large_32x32.png, and the
                    // text box switches to that copy's placeholder path.
                    App.Call(dialog, "ButtonImageFilePreview_DoubleClick", dialog, System.EventArgs.Empty);
                    Assert.Equal(Functions.GetVariableFromFilePath(small), dialog.ButtonImageFile.Text);
                    // Cancelling adds no button, so the test judges only the file that was written
                    // to disk.
                    f.DialogResult = DialogResult.Cancel;
                }).Then(f =>
                {
                    // The save dialog is pointed at the copy's path, and the Yes chained after it
                    // answers the prompt that comes next.
                    App.All<ComboBox>(f).First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = small;
                    App.Press(f, "Save");
                }).Then(DialogResult.Yes);
                app.Click("AddButton");
                // The saved copy is opened and disposed in one step, and its size is checked at 32
                // by 32.
                using (var saved = Image.FromFile(small)) Assert.Equal(new Size(32, 32), saved.Size);
            }, before: Start);
        }

        [Fact]
        public void MacroMenusInsertPlaceholdersIntoTheFields()
        {
            App.Run(app =>
            {
                app.Then(f =>
                {
                    var dialog = (CustomToolButtonAddEdit)f;
                    dialog.ButtonCommandPrefix.Text = "ping ";
                    // The caret is set after "ping " (five characters), so the <var> item is
                    // inserted at the end and gives "ping <var>".
                    dialog.ButtonCommandPrefix.SelectionStart = 5;
                    App.Get<ContextMenuStrip>(dialog, "CommandPrefixMacrosMenu").Items.OfType<ToolStripMenuItem>().First(i => i.Text == "<var>").PerformClick();
                    // The working directory box starts empty, so the <desktop> item becomes its
                    // whole value.
                    App.Get<ContextMenuStrip>(dialog, "WorkingDirectoryMacrosMenu").Items.OfType<ToolStripMenuItem>().First(i => i.Text == "<desktop>").PerformClick();
                    dialog.ButtonAddEdit.PerformClick();
                });
                app.Click("AddButton");
                var saved = File.ReadAllText(App.Layouts + "start.xml");
                // The XML writer escapes angle brackets, so the placeholders appear as &lt; and
                // &gt; in the file.
                Assert.Contains("Prefix=\"ping &lt;var&gt;\"", saved);
                Assert.Contains("WorkingDirectory=\"&lt;desktop&gt;\"", saved);
            }, before: Start);
        }
    }
}
