/*
 * Drives MAIN's favourites menu and its variable history through the App harness. Each test seeds
 * favorites.xml, the plain-line favorites.dat or history.dat in before. It then works the
 * cboVariable combo box, menu clicks with modifier keys and dialogs answered from the queue.
 * Checks fall on the combo box, the files and the static Functions.FavoriteVariables list that the
 * harness resets. Favorite reaches an item by opening its menus, and Tree flattens the whole menu
 * to one string, so a single comparison covers order, nesting and ownership.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CRAP.Tests
{
    [Collection("ui")]
    public class FavoritesTests
    {
        /// <summary>Opens the favourites menu and the category, as a click on them does.</summary>
        private static ToolStripMenuItem Favorite(App app, string category, string text)
        {
            var button = app.Get<ToolStripDropDownButton>("FavoritesDropDownButton");
            button.ShowDropDown();
            var menu = button.DropDownItems.OfType<ToolStripMenuItem>().First(c => c.Text == category);
            // An uncategorised favourite sits at the top level under its own text, so asking for
            // ("top", "top") returns that item without opening it.
            if (menu.Text == text) return menu;
            menu.ShowDropDown();
            // Null when there is no such item, which the check for a renamed favourite relies on.
            return menu.DropDownItems.OfType<ToolStripMenuItem>().FirstOrDefault(i => i.Text == text);
        }

        [Fact]
        public void AddUseEditAndDeleteFavorites()
        {
            App.Run(app =>
            {
                var variable = app.Get<ComboBox>("cboVariable");
                // The combo box text is what the add dialog offers as the favourite's value.
                variable.Text = "server01";
                app.Then(f =>
                {
                    var dialog = (FavoriteAddEditDialog)f;
                    Assert.Equal("server01", dialog.TxtFavoriteValue.Text);
                    dialog.TxtFavoriteName.Text = "Web";
                    dialog.TxtFavoriteCategory.Text = "Servers";
                    dialog.BtnAddEdit.PerformClick();
                });
                app.Click("AddCurrentVariableToFavoriteList");

                variable.Text = string.Empty;
                Favorite(app, "Servers", "Web").PerformClick();
                Assert.Equal("server01", variable.Text);

                app.Then(f =>
                {
                    var dialog = (FavoriteAddEditDialog)f;
                    Assert.Equal("&Edit", dialog.BtnAddEdit.Text);
                    dialog.TxtFavoriteName.Text = "Mail";
                    dialog.BtnAddEdit.PerformClick();
                });
                // Shift-clicking a favourite opens it for editing.
                app.Click(Favorite(app, "Servers", "Web"), Keys.Shift);
                Assert.NotNull(Favorite(app, "Servers", "Mail"));

                // Saves by reflection; the check reads favorites.xml even though the path passed
                // names favorites.dat.
                app.Call("PrepareThenSaveFavorites", App.Dir + "favorites.dat", false);
                Assert.Contains("Title=\"Mail\" Variable=\"server01\" Category=\"Servers\"", File.ReadAllText(App.Dir + "favorites.xml"));

                app.Then(DialogResult.Yes);
                // Control-click deletes after the Yes queued above.
                app.Click(Favorite(app, "Servers", "Mail"), Keys.Control);
                Assert.Empty(Functions.FavoriteVariables);

                // The only favourite at the top level goes alone; the Favorites button stays.
                var button = app.Get<ToolStripDropDownButton>("FavoritesDropDownButton");
                variable.Text = "solo1";
                // The dialog is submitted as opened, and the favourite then shows at the top level
                // under solo1.
                app.Then(f => ((FavoriteAddEditDialog)f).BtnAddEdit.PerformClick());
                app.Click("AddCurrentVariableToFavoriteList");
                app.Click(Favorite(app, "solo1", "solo1"), Keys.Control | Keys.Shift);
                Assert.Empty(button.DropDownItems);
                Assert.NotNull(button.Owner);
            }, before: _ => App.Layout("start"));
        }

        /// <summary>The favourites menu as text: a category's items in brackets, "-" a separator, "!"
        /// before an item that another menu owns.</summary>
        private static string Tree(ToolStrip menu) => string.Join(",", menu.Items.Cast<ToolStripItem>().Select(i => (i.Owner == menu ? "" : "!") +
            (i is ToolStripSeparator ? "-" : i.Text + (i is ToolStripMenuItem m && m.DropDownItems.Count > 0 ? "[" + Tree(m.DropDown) + "]" : ""))));

        [Fact]
        public void FavoritesShowOnceWhereTheirCategorySays()
        {
            App.Run(app =>
            {
                var menu = app.Get<ToolStripDropDownButton>("FavoritesDropDownButton").DropDown;
                var variable = app.Get<ComboBox>("cboVariable");
                // Categories come in file order with their own separator kept inside; the
                // uncategorised separator and top follow at the top level.
                Assert.Equal("Servers[web01,-,web02],Databases[db02],-,top", Tree(menu));

                // Each edit moves the favourite to its new category, or to the top level when the
                // category is emptied, and an emptied category goes.
                foreach (var (category, text, to, expected) in new[]
                {
                    ("Databases", "db02", "Servers", "Servers[web01,-,web02,db02],-,top"),
                    ("Servers", "web01", "", "Servers[-,web02,db02],-,top,web01"),
                })
                {
                    // Changing only the category moves db02 into Servers, which empties Databases,
                    // then sends web01 to the top level, where it lands after top.
                    app.Then(f =>
                    {
                        var dialog = (FavoriteAddEditDialog)f;
                        dialog.TxtFavoriteCategory.Text = to;
                        dialog.BtnAddEdit.PerformClick();
                    });
                    var item = Favorite(app, category, text);
                    var before = item.Owner;
                    app.Click(item, Keys.Shift);
                    Assert.Equal(expected, Tree(menu));
                    // The item is removed from its old menu, not merely hidden there.
                    Assert.DoesNotContain(item, before.Items.Cast<ToolStripItem>());
                    // Clicking the favourite in its new place must still fill in its value.
                    Favorite(app, to.Length > 0 ? to : text, text).PerformClick();
                    Assert.Equal(text, variable.Text);
                }
            }, before: _ =>
            {
                App.Layout("start");
                // Each title|category pair becomes one entry whose title is also its value; "-"
                // entries become separators, and "-|" and "top|" have no category.
                File.WriteAllText(App.Dir + "favorites.xml", "<CRAP_Favorites><FileFormatVersion>2</FileFormatVersion><Favorites>" +
                    string.Concat(new[] { "web01|Servers", "-|Servers", "web02|Servers", "db02|Databases", "-|", "top|" }.Select(f => f.Split('|'))
                        .Select(f => $"<Favorite Title=\"{f[0]}\" Variable=\"{f[0]}\" Category=\"{f[1]}\" />")) + "</Favorites></CRAP_Favorites>");
            });
        }

        [Fact]
        public void LegacyFavoritesCanBeUsedEditedAndDeleted()
        {
            App.Run(app =>
            {
                Favorite(app, "host-a", "host-a").PerformClick();
                Assert.Equal("host-a", app.Get<ComboBox>("cboVariable").Text);
                app.Then(DialogResult.Yes);
                app.Click(Favorite(app, "host-a", "host-a"), Keys.Control);
                Assert.Equal(new[] { "host-b" }, Functions.FavoriteVariables.Select(f => f.DisplayVariable));
            }, before: _ =>
            {
                App.Layout("start");
                // The legacy file lists one value per line, and each shows at the top level under
                // its own text.
                File.WriteAllLines(App.Dir + "favorites.dat", new[] { "host-a", "host-b" });
            });
        }

        [Fact]
        public void HistoryListOpensKeepsItsLimitAndCanBeCleared()
        {
            App.Run(app =>
            {
                var variable = app.Get<ComboBox>("cboVariable");
                // The owner-drawn list paints every entry when it opens.
                variable.DroppedDown = true;
                // About 400 ms of pumped messages, 20 rounds of 20 ms, gives the open list time to
                // paint; an exception while painting reaches the harness through ThreadException.
                for (var i = 0; i < 20; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
                Assert.True(variable.DroppedDown);
                variable.DroppedDown = false;

                // A lowered limit drops every entry past it on the next launch.
                app.Then(f => { App.Type(f, "3"); App.Press(f, "OK"); });
                app.Click("SetVariableHistoryLimit");
                variable.Text = "a5";
                app.Call("AddHistoryItem", "a5");
                // a5 goes first and the limit of 3 trims the seeded a4, a3, a2, a1 to a4, a3;
                // history.dat is rewritten the same way.
                Assert.Equal(new[] { "a5", "a4", "a3" }, variable.Items.Cast<object>().Select(i => i.ToString()));
                Assert.Equal(new[] { "a5", "a4", "a3" }, File.ReadAllLines(App.Dir + "history.dat"));

                // Yes confirms clearing the history.
                app.Then(DialogResult.Yes);
                app.Click("ClearVariableHistory");
                Assert.Empty(variable.Items);
            }, before: _ =>
            {
                App.Layout("start");
                File.WriteAllLines(App.Dir + "history.dat", new[] { "a4", "a3", "a2", "a1" });
            });
        }
    }
}
