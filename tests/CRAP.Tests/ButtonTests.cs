/*
 * Drives MAIN's button panel end to end through the App harness. Each test writes its layouts in
 * before, queues the answers to the modal dialogs a step will open, runs that step, then checks
 * the visible captions and the saved layout XML. Then must come before the click, because the
 * click blocks in the dialog's modal loop until the harness timer hands it the next queued answer;
 * a dialog with no queued answer gets Cancel. Menu and Drag imitate a right-click menu and a
 * drag-and-drop by focusing a button and calling private handlers by reflection.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CRAP.Tests
{
    /// <summary>
    /// Tests in one xUnit collection never run in parallel, which these need because they share the
    /// data folder beside the executable and the static state in Functions.
    /// </summary>
    [Collection("ui")]
    public class ButtonTests
    {
        /// <summary>
        /// App.Buttons keeps only visible Button controls; Trim keeps the comparison on the caption
        /// text alone.
        /// </summary>
        private static string[] Captions(App app) => app.Buttons.Select(b => b.Text.Trim()).ToArray();

        /// <summary>Runs a panel right-click menu item on the entry at index.</summary>
        private static void Menu(App app, string item, int index)
        {
            var menuItem = app.Get<ToolStripMenuItem>(item);
            // A right-click focuses the button, and the reload removes that focused button.
            app.Buttons[index].Focus();
            // Tag carries the index of the entry the item acts on; EditButton with 2 targets the
            // third caption.
            menuItem.Tag = index;
            menuItem.PerformClick();
        }

        private static readonly string Start = App.Layouts + "start.xml";

        /// <summary>
        /// Writes start.xml with One and Two; being the first layout written after cleaning, it is
        /// also the one settings.xml opens.
        /// </summary>
        private static void TwoButtons(App _) => App.Layout("start", App.Button("One", "echo "), App.Button("Two", "echo "));

        [Fact]
        public void AddButtonFromThePanelWithItsDialog()
        {
            App.Run(app =>
            {
                // A direct launch without <var> asks first; "No" keeps the dialog open for changes.
                Form dialog = null;
                // Three answers in order: fill in and submit the dialog, answer No to the message
                // box that submit raises, then complete the still-open dialog; Again clears the
                // dialog from the answered set so the harness hands it that third answer.
                app.Then(f =>
                {
                    var add = (CustomToolButtonAddEdit)(dialog = f);
                    add.ButtonCaption.Text = "Ping";
                    add.ButtonCommandPrefix.Text = "ping ";
                    add.ButtonConfirmRun.Checked = true;
                    add.ButtonSkipCommandWindow.Checked = true;
                    add.ButtonCommandSuffix.Text = "-c 1";
                    add.ButtonAddEdit.PerformClick();
                }).Then(f => { f.DialogResult = DialogResult.No; app.Again(dialog); })
                  .Then(f =>
                {
                    var add = (CustomToolButtonAddEdit)f;
                    // The suffix becomes "-c 1 <var>", which the saved attribute holds escaped as
                    // -c 1 &lt;var&gt;.
                    add.ButtonCommandSuffix.Text += " <var>";
                    add.ButtonAddEdit.PerformClick();
                });
                app.Click("AddButton");
                Assert.Contains("<var> was not found", string.Join("|", app.Shown));
                Assert.Equal(new[] { "One", "Two", "Ping" }, Captions(app));
                var saved = File.ReadAllText(Start);
                Assert.Contains("Prefix=\"ping \"", saved);
                Assert.Contains("Suffix=\"-c 1 &lt;var&gt;\"", saved);
                Assert.Contains("ConfirmRun=\"True\"", saved);
            }, before: TwoButtons);
        }

        [Fact]
        public void AddLayoutLinkSeparatorAndLineBreak()
        {
            App.Run(app =>
            {
                app.Then(f =>
                {
                    var dialog = (CustomToolLayoutLinkAddEdit)f;
                    dialog.ButtonCaption.Text = "Other";
                    dialog.ButtonLinkToLayout.Text = "<appdir>layouts/other.xml";
                    dialog.ButtonAddEdit.PerformClick();
                });
                app.Click("AddLayoutLink");
                // Shift inserts before the selected entry; with none selected they are appended.
                app.Click(app.Get<ToolStripMenuItem>("AddSeparator"), Keys.Shift);
                app.Click(app.Get<ToolStripMenuItem>("AddLinebreak"), Keys.Shift);
                var saved = File.ReadAllText(Start);
                Assert.Contains("ControlType=\"layoutlink\"", saved);
                Assert.Contains("LinkTo=\"&lt;appdir&gt;layouts/other.xml\"", saved);
                Assert.Contains("ControlType=\"separator\"", saved);
                Assert.Contains("ControlType=\"linebreak\"", saved);
                Assert.Equal(5, app.Panel.Controls.Count);
            }, before: TwoButtons);
        }

        [Fact]
        public void CopyEditDeleteAndMoveAButton()
        {
            App.Run(app =>
            {
                // Copy opens the add dialog with the copied values; submitting it unchanged
                // appends a second One at the end.
                app.Then(f => ((CustomToolButtonAddEdit)f).ButtonAddEdit.PerformClick());
                Menu(app, "CopyButton", 0);
                Assert.Equal(new[] { "One", "Two", "One" }, Captions(app));

                app.Then(f =>
                {
                    var dialog = (CustomToolButtonAddEdit)f;
                    dialog.ButtonCaption.Text = "Three";
                    dialog.ButtonAddEdit.PerformClick();
                });
                Menu(app, "EditButton", 2);
                Assert.Equal(new[] { "One", "Two", "Three" }, Captions(app));

                // MoveRight on index 0 swaps One and Two; MoveLeft on index 2 then puts Three
                // ahead of One.
                Menu(app, "MoveRight", 0);
                Assert.Equal(new[] { "Two", "One", "Three" }, Captions(app));
                Menu(app, "MoveLeft", 2);
                Assert.Equal(new[] { "Two", "Three", "One" }, Captions(app));

                app.Then(DialogResult.Yes);
                Menu(app, "Delete", 0);
                Assert.Equal(new[] { "Three", "One" }, Captions(app));
                Assert.DoesNotContain("Two", File.ReadAllText(Start));
            }, before: TwoButtons);
        }

        [Fact]
        public void EditorMovesTheSelectedEntryAgainAndAgain()
        {
            App.Run(app =>
            {
                app.Then(f =>
                {
                    var editor = (LayoutEditor)f;
                    // Row 3 holds Four; each of the three clicks moves it up one row, from 3 to 0,
                    // so the selection has to follow the entry between clicks.
                    editor.ButtonListing.CurrentCell = editor.ButtonListing.Rows[3].Cells[1];
                    for (var i = 0; i < 3; i++) editor.MoveButtonUp.PerformClick();
                    // Saving writes the layout before the editor closes, and the panel shows the
                    // saved order once the editor's modal loop returns.
                    App.Get<ToolStripMenuItem>(editor, "MenuFileSave").PerformClick();
                    editor.Close();
                });
                app.Click("LayoutEditorMenuItem");
                Assert.Equal(new[] { "Four", "One", "Two", "Three" }, Captions(app));
            }, before: _ => App.Layout("start", App.Button("One"), App.Button("Two"), App.Button("Three"), App.Button("Four")));
        }

        [Fact]
        public void ShiftDragReordersTheButtons()
        {
            App.Run(app =>
            {
                // Dropping Two on One with Shift puts Two first, and the file agrees: Two's
                // position in the text is below One's.
                Drag(app, app.Buttons[1], app.Buttons[0], Keys.Shift);
                Assert.Equal(new[] { "Two", "One" }, Captions(app));
                Assert.True(File.ReadAllText(Start).IndexOf("Two") < File.ReadAllText(Start).IndexOf("One"));
            }, before: TwoButtons);
        }

        [Fact]
        public void MoveAndCopyAButtonToAnotherLayout()
        {
            App.Run(app =>
            {
                var copyTo = app.Get<ToolStripMenuItem>("CopyToLayout");
                copyTo.Tag = 0;
                copyTo.DropDownItems.OfType<ToolStripMenuItem>().First(i => i.Text == "Other").PerformClick();
                app.Buttons[1].Focus();
                var moveTo = app.Get<ToolStripMenuItem>("MoveToLayout");
                moveTo.Tag = 1;
                moveTo.DropDownItems.OfType<ToolStripMenuItem>().First(i => i.Text == "Other").PerformClick();
                // Two left start.xml while One was only copied, so other.xml now holds Zero, One
                // and Two.
                Assert.Equal(new[] { "One", "Link" }, Captions(app));
                var other = File.ReadAllText(App.Layouts + "other.xml");
                Assert.Contains("Caption=\"One\"", other);
                Assert.Contains("Caption=\"Two\"", other);
                Assert.DoesNotContain("Two", File.ReadAllText(Start));

                // Ctrl+drag onto a layout link moves the button to the linked layout.
                app.Then(DialogResult.Yes);
                // One was already copied to other.xml, so after this move that caption appears
                // there twice.
                Drag(app, app.Buttons[0], app.Buttons.Last(), Keys.Control, link: true);
                Assert.Equal(2, Regex(File.ReadAllText(App.Layouts + "other.xml"), "Caption=\"One\""));
            }, before: _ =>
            {
                // LinkTo gives the full path of other.xml, which the next line writes.
                App.Layout("start", App.Button("One", "echo "), App.Button("Two", "echo "), App.Button("Link", extra: $"LinkTo=\"{App.Layouts}other.xml\"", type: "layoutlink"));
                App.Layout("other", App.Button("Zero"));
            });
        }

        private static int Regex(string text, string pattern) => System.Text.RegularExpressions.Regex.Matches(text, pattern).Count;

        [Fact]
        public void DroppedProgramFilesBecomeButtons()
        {
            App.Run(app =>
            {
                // The program is a script that writes its arguments; the button it makes runs it.
                var program = Path.Combine(App.Dir, "layouts", "tool.exe");
                // The script writes "ran" and its arguments to launched.txt in the data folder;
                // chmod makes it runnable, since the button launches it as a program.
                File.WriteAllText(program, $"#!/bin/sh\necho ran \"$@\" > {App.Dir}launched.txt\n");
                System.Diagnostics.Process.Start("chmod", "+x " + program).WaitForExit();
                App.Hold(Keys.Control);
                // notes.txt is dropped along with the program but adds no button: only one is
                // added, for three in all.
                var data = new DataObject(DataFormats.FileDrop, new[] { program, App.Dir + "notes.txt" });
                app.Call("FlpMain_DragEnter", app.Panel, new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
                app.Call("FlpMain_DragDrop", app.Panel, new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
                App.Hold(Keys.None);
                Assert.Contains("tool.exe", File.ReadAllText(Start));
                Assert.Equal(3, app.Buttons.Length);
                app.Buttons[2].PerformClick();
                // Wait pumps messages for up to five seconds while the script runs; on failure the
                // message lists every dialog shown.
                Assert.True(App.Wait(() => File.Exists(App.Dir + "launched.txt")), string.Join("|", app.Shown));
            }, before: TwoButtons);
        }

        /// <summary>Drags one control onto another with the mouse over the target.</summary>
        private static void Drag(App app, Control source, Control target, Keys keys, bool link = false)
        {
            var data = new DataObject();
            // The source control is stored under the ButtonCustomFocusCues type, the format in
            // which the drop handler is given it here.
            data.SetData(typeof(ButtonCustomFocusCues), source);
            source.Focus();
            // Puts the pointer at the target's centre: for a 64 by 64 button that is client point
            // (32, 32), converted to screen coordinates, and the same position goes into the event
            // arguments.
            Cursor.Position = target.PointToScreen(new System.Drawing.Point(target.Width / 2, target.Height / 2));
            App.Hold(keys);
            var args = new DragEventArgs(data, 0, Cursor.Position.X, Cursor.Position.Y, DragDropEffects.Copy, DragDropEffects.Copy);
            app.Call("FlpMain_DragEnter", app.Panel, args);
            app.Call("FlpMain_DragDrop", app.Panel, args);
            App.Hold(Keys.None);
        }
    }
}
