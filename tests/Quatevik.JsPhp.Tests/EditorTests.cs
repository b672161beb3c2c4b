/*
 * Each test drives a schema editor window only through its named controls, looked up with
 * TestSchema.find: it picks tree nodes, clicks buttons and types into the attribute grid, then
 * reloads the saved file as a new Quatevik_DTB_Schema to check what reached the XML. The first
 * test also feeds the saved text to the JavaScript generator, and the last opens the editor from
 * the main window through its older entry point. Show is called first in the two editor tests so
 * that the window's controls exist and react to the selections and clicks.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Quatevik.DTB;
using Quatevik.JsPhp.DTB;
using Xunit;

namespace Quatevik.JsPhp.Tests
{
    public class EditorTests
    {
        /// <summary>
        /// Method to type a value in the grid row of an attribute
        /// </summary>
        private static void type(Form oEditor, string sAttribute, string sValue)
        {
            DataGridView GRD_Attributes = TestSchema.find<DataGridView>(oEditor, "GRD_Attributes");
            // Single throws unless exactly one row is named sAttribute, so a call fails when the
            // picked element's kind lacks that attribute. Setting the cell raises the editor's
            // CellValueChanged, which writes the value onto the element and renames the tree node.
            GRD_Attributes.Rows.Cast<DataGridViewRow>().Single(oRow => (string)oRow.Cells[0].Value == sAttribute).Cells[1].Value = sValue;
        }

        [Fact]
        public void Editor_AddedTableAndColumn_AreSavedAndGenerated()
        {
            string sFileName = TestSchema.writeSchema();
            Quatevik_DTB_Schema oSchema = new Quatevik_DTB_Schema(sFileName);
            using (WIN_QUATEVIK_DTB_Conception oEditor = new WIN_QUATEVIK_DTB_Conception(ref oSchema, sFileName))
            {
                oEditor.Show();
                TreeView TRV_Schema = TestSchema.find<TreeView>(oEditor, "TRV_Schema");
                // Nodes[0] is the schema root and its first child is the first module, so Add
                // creates a Table there and selects it, and the typing that follows goes to the
                // new table.
                TRV_Schema.SelectedNode = TRV_Schema.Nodes[0].Nodes[0];
                TestSchema.find<Button>(oEditor, "BTN_Add").PerformClick();
                type(oEditor, "name", "T_Store");
                type(oEditor, "truename", "Store");
                // The node text comes from the kind and the name just typed, which shows the grid
                // edit reached the element.
                Assert.Equal("Table T_Store", TRV_Schema.SelectedNode.Text);
                // The new table is still selected, so this Add puts a Column under it.
                TestSchema.find<Button>(oEditor, "BTN_Add").PerformClick();
                type(oEditor, "name", "Id");
                type(oEditor, "truename", "id");
                type(oEditor, "type", "n");
                type(oEditor, "key", "primary");
                // The editor was given the file name, so Save writes straight back to that file
                // without a dialog.
                TestSchema.find<Button>(oEditor, "BTN_Save").PerformClick();
            }
            // AppendChild adds at the end, so the added table is the last one of the first module.
            Quatevik_DTB_Table oStore = new Quatevik_DTB_Schema(sFileName).getModules()[0].getTables().Last();
            Assert.Equal("Store", oStore.getTrueName());
            Assert.Equal("id", oStore.getIDColumn().getTrueName());
            // The saved XML text is generated again as JavaScript to check that the new table
            // yields its own file.
            Assert.True(File.Exists(Path.Combine(TestSchema.generate(new Quatevik_DTB_CODE_MAKER_JS_Default(), File.ReadAllText(sFileName)), "lib", "SHOP_Store.js")));
        }

        [Fact]
        public void Editor_DeleteWithTheSchemaPicked_RemovesNothing()
        {
            string sFileName = TestSchema.writeSchema();
            using (WIN_QUATEVIK_DTB_Schem_Edition oEditor = new WIN_QUATEVIK_DTB_Schem_Edition(sFileName))
            {
                oEditor.Show();
                TreeView TRV_Schema = TestSchema.find<TreeView>(oEditor, "TRV_Schema");
                // The root has no parent node, so doDelete returns false and neither the tree nor
                // the XML changes.
                TRV_Schema.SelectedNode = TRV_Schema.Nodes[0];
                TestSchema.find<Button>(oEditor, "BTN_Delete").PerformClick();
                TestSchema.find<Button>(oEditor, "BTN_Save").PerformClick();
                Assert.Single(TRV_Schema.Nodes);
                Assert.Equal("Schema shoptest", TRV_Schema.Nodes[0].Text);
            }
            // Four is the table count of the first module as writeSchema writes it, so this shows
            // the save after the refused delete kept every table.
            Assert.Equal(4, new Quatevik_DTB_Schema(sFileName).getModules()[0].getTables().Count);
        }

        [Fact]
        public void MainWindow_OlderEditorCall_OpensTheEditorOnANewSchema()
        {
            using (WIN_Main oMain = new WIN_Main())
            {
                Assert.True(oMain.doSchemaEditorNewOld());
                // Last takes the most recently opened form of that type, which is the one the call
                // just opened.
                WIN_QUATEVIK_DTB_Schem_Edition oEditor = Application.OpenForms.OfType<WIN_QUATEVIK_DTB_Schem_Edition>().Last();
                // The parameterless constructor passes an empty file name, which the title shows
                // as not saved.
                Assert.Equal("Schema editor - (not saved)", oEditor.Text);
                // The node text is the root kind, a space, then its prefix, which a new schema
                // leaves empty.
                Assert.Equal("Schema ", TestSchema.find<TreeView>(oEditor, "TRV_Schema").Nodes[0].Text);
                oEditor.Close();
            }
        }
    }
}
