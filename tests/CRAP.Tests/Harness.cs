using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace CRAP.Tests
{
    /// <summary>
    /// Starts MAIN as Program does, on an STA thread under Xvfb, and answers its modal dialogs
    /// and message boxes from a queue, so that none of them hangs a test. The data folder is the
    /// one the program derives from the running executable; it is emptied before each test.
    /// </summary>
    public sealed class App
    {
        public MAIN Main;
        public readonly List<string> Shown = new List<string>();
        private readonly List<Exception> errors = new List<Exception>();
        private readonly Queue<Action<Form>> answers = new Queue<Action<Form>>();
        private readonly HashSet<Form> answered = new HashSet<Form>();

        public static string Dir => Path.GetDirectoryName(Path.GetFullPath(Environment.GetCommandLineArgs()[0])) + Path.DirectorySeparatorChar;
        public static string Layouts => Dir + "layouts" + Path.DirectorySeparatorChar;

        /// <summary>Writes a layout file; the first one written is the last one used.</summary>
        public static string Layout(string name, params string[] buttons)
        {
            Directory.CreateDirectory(Layouts);
            File.WriteAllText(Layouts + name + ".xml", "<?xml version=\"1.0\" encoding=\"utf-8\"?><CRAP><FileFormatVersion>2</FileFormatVersion><Config displayvariablebar=\"On\" /><Buttons>" + string.Concat(buttons) + "</Buttons></CRAP>");
            if (!File.Exists(Dir + "settings.xml"))
            {
                File.WriteAllText(Dir + "settings.xml", $"<CRAP_Settings><FileFormatVersion>2</FileFormatVersion><ClosedState><Width>600</Width><Height>400</Height><LayoutFile>{Layouts}{name}.xml</LayoutFile><Theme>crap</Theme></ClosedState></CRAP_Settings>");
            }
            return Layouts + name + ".xml";
        }

        public static string Button(string caption, string prefix = "", string suffix = "", string extra = "", string type = "button") =>
            $"<Button ControlType=\"{type}\" Caption=\"{caption}\" Prefix=\"{System.Security.SecurityElement.Escape(prefix)}\" Suffix=\"{System.Security.SecurityElement.Escape(suffix)}\" Visible=\"True\" {extra} />";

        public static void Clean()
        {
            foreach (var name in new[] { "settings.xml", "favorites.xml", "favorites.dat", "history.dat", "launched.txt", "creds.txt" })
            {
                File.Delete(Dir + name);
            }
            foreach (var name in new[] { "layouts", "backups" })
            {
                if (Directory.Exists(Dir + name)) Directory.Delete(Dir + name, true);
            }
            Functions.SettingsData = null;
            Functions.LayoutConfiguration = null;
            Functions.FavoriteVariables = new List<FavoritesItem>();
        }

        /// <summary>Queues the answer to the next modal window.</summary>
        public App Then(Action<Form> answer) { answers.Enqueue(answer); return this; }
        public App Then(DialogResult result) => Then(f => f.DialogResult = result);

        /// <summary>Lets a dialog that stayed open (a refused entry) take the next answer.</summary>
        public void Again(Form form) => answered.Remove(form);

        /// <summary>Clicks with the modifier keys held.</summary>
        public void Click(ToolStripItem item, Keys keys)
        {
            Hold(keys);
            item.PerformClick();
            Hold(Keys.None);
        }

        /// <summary>Runs body with a started MAIN; the data folder is cleaned first unless keep.</summary>
        public static App Run(Action<App> body, Action<App> before = null, bool keep = false)
        {
            // Fails at once, not in the window's message loop, when the stand-ins of stubs/ are not
            // on LD_LIBRARY_PATH.
            Assert.NotEqual(0, NativeMethods.WM_SHOWME);
            var app = new App();
            Exception failure = null;
            var thread = new Thread(() =>
            {
                try
                {
                    if (!keep) Clean();
                    before?.Invoke(app);
                    using var timer = new System.Windows.Forms.Timer { Interval = 50 };
                    timer.Tick += (s, e) => app.Answer();
                    timer.Start();
                    Application.ThreadException += (s, e) => app.errors.Add(e.Exception);
                    app.Main = new MAIN();
                    app.Main.Show();
                    Application.DoEvents();
                    try { body(app); }
                    finally { Hold(Keys.None); }
                    if (!app.Main.IsDisposed) app.Main.Close();
                    app.Main.Dispose();
                    Application.DoEvents();
                }
                catch (Exception ex) { failure = ex; }
                failure ??= app.errors.FirstOrDefault();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(TimeSpan.FromSeconds(60)), "the test hung");
            if (failure != null) throw new Exception(failure.Message + " after dialogs: " + string.Join(" | ", app.Shown), failure);
            return app;
        }

        private void Answer()
        {
            var form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !answered.Contains(f));
            // A dialog is answered once it has been shown, that is after its Load (which may pump
            // messages itself) has run.
            if (form == null || !(bool)typeof(Form).GetField("shown_raised", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)) return;
            answered.Add(form);
            Shown.Add(Text(form));
            // The answer runs from the dialog's own message loop, so that a dialog it opens in
            // turn is answered by a later tick.
            var answer = answers.Count > 0 ? answers.Dequeue() : f => f.DialogResult = DialogResult.Cancel;
            form.BeginInvoke(new Action(() =>
            {
                try { answer(form); }
                catch (Exception ex) { errors.Add(ex); form.DialogResult = DialogResult.Cancel; }
            }));
        }

        /// <summary>The caption and, for a message box, its text.</summary>
        public static string Text(Form form) =>
            form.Text + ": " + (form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(form) as string);

        /// <summary>Types into the first text field of a dialog (an HRTextBox holds a TextBox).</summary>
        public static void Type(Control dialog, string text) => All<TextBox>(dialog).First().Text = text;

        /// <summary>Clicks the dialog's button whose caption, less its &amp;, is the given text.</summary>
        public static void Press(Control dialog, string caption) => All<Button>(dialog).First(b => b.Text.Replace("&", "") == caption).PerformClick();

        public static IEnumerable<T> All<T>(Control parent) where T : Control =>
            parent.Controls.Cast<Control>().SelectMany(c => (c is T t ? new[] { t } : new T[0]).Concat(All<T>(c)));

        public T Get<T>(string name) => Get<T>(Main, name);

        public static T Get<T>(object target, string name) =>
            (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(target);

        public object Call(string method, params object[] args) => Call(Main, method, args);

        public static object Call(object target, string method, params object[] args) =>
            target.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static)
                .First(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(target, args);

        /// <summary>Holds the modifier keys down, as the X11 driver of Mono sees them.</summary>
        public static void Hold(Keys keys)
        {
            var keyboard = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUIX11").GetField("Keyboard", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            var state = (byte[])keyboard.GetType().GetField("key_state_table", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(keyboard);
            state[16] = (byte)((keys & Keys.Shift) != 0 ? 0x80 : 0);
            state[17] = (byte)((keys & Keys.Control) != 0 ? 0x80 : 0);
            state[18] = (byte)((keys & Keys.Alt) != 0 ? 0x80 : 0);
        }

        /// <summary>Pumps the message loop until the condition holds or five seconds pass.</summary>
        public static bool Wait(Func<bool> condition)
        {
            var until = DateTime.Now.AddSeconds(5);
            while (!condition() && DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return condition();
        }

        public void Click(string menuItem) => Get<ToolStripItem>(menuItem).PerformClick();

        public FlowLayoutPanel Panel => Get<FlowLayoutPanel>("flpMain");

        public Button[] Buttons => Panel.Controls.OfType<Button>().Where(c => c.Visible).ToArray();
    }
}
