/*
 * Tests the INI-file side of Translate. The constructor writes a temp file with a decoy [Other]
 * section and a [POP] section, and Dispose deletes it; because xUnit builds a new instance for
 * each test, writes made in one test do not reach another. TranslateString, WriteItemValue,
 * DeleteKey and DeleteSection all work on that file, and TranslateForm walks a form of standard
 * and Infragistics controls, replacing each text it finds in the POP section.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using MELDADEX.RMSPOP.Common;
using Xunit;

namespace MELDADEX.RMSPOP.Common.Tests
{
    public class TranslateIniTests : IDisposable
    {
        private readonly string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".ini");
        private readonly Translate translate;

        public TranslateIniTests()
        {
            // The [Other] section also has a Save key, so Save must resolve from [POP] alone, and
            // the spaced Cancel entry checks that blanks around = are trimmed.
            File.WriteAllLines(path, new[] { "[Other]", "Save=Wrong", "", "[POP]", "Save=Enregistrer", "Cancel = Annuler", "Customers=Clients",
                "Items=Articles", "Name=Nom", "Tools=Outils", "Print=Imprimer", "Root=Racine", "Leaf=Feuille", "Tab=Onglet", "Cash=Espèces",
                "Card=Carte", "Group=Groupe", "Label=Étiquette", "Page=Page traduite" });
            translate = new Translate { FileName = path };
        }

        public void Dispose()
        {
            File.Delete(path);
        }

        [Fact]
        public void TranslateStringReadsPopSection()
        {
            Assert.Equal("Enregistrer", translate.TranslateString("Save"));
            Assert.Equal("Annuler", translate.TranslateString("Cancel"));
            // A key missing from the section comes back unchanged, and an empty string stays
            // empty.
            Assert.Equal("Delete", translate.TranslateString("Delete"));
            Assert.Equal("", translate.TranslateString(""));
        }

        [Fact]
        public void WriteAndDeleteEntries()
        {
            Assert.True(translate.WriteItemValue("POP", "Delete", "Supprimer"));
            Assert.Equal("Supprimer", translate.TranslateString("Delete"));
            // Writing to a section that does not exist yet adds a new [Extra] header to the file.
            Assert.True(translate.WriteItemValue("Extra", "Key", "Value"));
            Assert.Contains("[Extra]", File.ReadAllLines(path));

            Assert.True(translate.DeleteKey("POP", "Delete"));
            Assert.Equal("Delete", translate.TranslateString("Delete"));
            // Deleting one key leaves the rest of the section readable.
            Assert.Equal("Enregistrer", translate.TranslateString("Save"));

            Assert.True(translate.DeleteSection("POP"));
            Assert.Equal("Save", translate.TranslateString("Save"));
            // Once [POP] is gone, Save comes back untranslated, and the Save=Wrong line in [Other]
            // is still in the file and still not used.
            Assert.Contains("Save=Wrong", File.ReadAllLines(path));

            var missingFolder = new Translate { FileName = Path.Combine(path + ".dir", "x.ini") };
            // A path whose folder does not exist makes the write return false rather than throw.
            Assert.False(missingFolder.WriteItemValue("POP", "Save", "x"));
        }

        private class OwnButton : Button
        {
        }

        [Fact]
        public void TranslateFormCoversEachControlKind()
        {
            using (var form = new Form())
            {
                var button = new Button { Text = "Save" };
                var panel = new Panel();
                var label = new Label { Text = "Name" };
                panel.Controls.Add(label);
                var tabs = new TabControl();
                var page = new TabPage("Page");
                page.Controls.Add(new CheckBox { Text = "Print" });
                tabs.TabPages.Add(page);
                var groupBox = new UltraGroupBox { Text = "Group" };
                var ultraLabel = new UltraLabel { Text = "Label" };
                groupBox.Controls.Add(ultraLabel);
                var combo = new UltraComboEditor();
                combo.Items.Add(new ValueListItem(1, "Cash"));
                var options = new UltraOptionSet();
                options.ValueList.ValueListItems.Add(new ValueListItem(2, "Card"));
                var grid = new UltraGrid();
                var band = new UltraGridBand();
                band.Columns.Add(new UltraGridColumn("Name"));
                grid.DisplayLayout.Bands.Add(band);
                var explorer = new UltraExplorerBar();
                var group = new UltraExplorerBarGroup { Text = "Customers" };
                group.Items.Add(new UltraExplorerBarItem { Text = "Items" });
                explorer.Groups.Add(group);
                var tree = new UltraTree();
                var root = new UltraTreeNode { Text = "Root" };
                root.Nodes.Add(new UltraTreeNode { Text = "Leaf" });
                tree.Nodes.Add(root);
                var toolbarsManager = new UltraToolbarsManager();
                var tool = new ToolBase();
                tool.SharedProps.Caption = "Tools";
                toolbarsManager.Tools.Add(tool);
                // The toolbar tools can be reached from the form only through the dock area's
                // ToolbarsManager.
                var dock = new UltraToolbarsDockArea { ToolbarsManager = toolbarsManager };
                var ultraTabs = new UltraTabControl();
                var ultraTab = new UltraTab { Text = "Tab" };
                // This button sits on the tab's own page, so it can be reached only through the
                // UltraTab.
                ultraTab.TabPage.Controls.Add(new UltraButton { Text = "Cancel" });
                ultraTabs.Tabs.Add(ultraTab);
                var own = new OwnButton { Text = "Save" };
                // Only top-level controls are added here, so the nested label, check box, group
                // box label and tab button must be found by walking child controls.
                form.Controls.AddRange(new Control[] { button, panel, tabs, groupBox, combo, options, grid, explorer, tree, dock, ultraTabs, own });

                translate.TranslateForm(form);

                Assert.Equal("Enregistrer", button.Text);
                Assert.Equal("Nom", label.Text);
                Assert.Equal("Page traduite", page.Text);
                Assert.Equal("Imprimer", page.Controls[0].Text);
                Assert.Equal("Groupe", groupBox.Text);
                Assert.Equal("Étiquette", ultraLabel.Text);
                // Combo and option set items get new display text, while their data values stay as
                // they were.
                Assert.Equal("Espèces", combo.Items[0].DisplayText);
                Assert.Equal(1, combo.Items[0].DataValue);
                Assert.Equal("Carte", options.ValueList.ValueListItems[0].DisplayText);
                // The grid column was keyed Name, and its header caption is the part that is
                // translated.
                Assert.Equal("Nom", band.Columns[0].Header.Caption);
                // Explorer bar groups with their items, and tree nodes with their children, are
                // all translated.
                Assert.Equal("Clients", group.Text);
                Assert.Equal("Articles", group.Items[0].Text);
                Assert.Equal("Racine", root.Text);
                Assert.Equal("Feuille", root.Nodes[0].Text);
                Assert.Equal("Outils", tool.SharedProps.Caption);
                Assert.Equal("Onglet", ultraTab.Text);
                Assert.Equal("Annuler", ultraTab.TabPage.Controls[0].Text);
                // Save has a translation, yet the Button subclass keeps its text, so a derived
                // control type is not handled as its base.
                Assert.Equal("Save", own.Text);
            }
        }
    }
}
