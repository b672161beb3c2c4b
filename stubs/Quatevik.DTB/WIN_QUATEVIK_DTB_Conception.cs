// Replaces the missing Quatevik.DTB base library: the schema editor window.
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace Quatevik.DTB
{
    /// <summary>
    /// Schema editor: a tree of the schema, a grid of the picked element's attributes,
    /// and Add, Delete and Save
    /// </summary>
    public class WIN_QUATEVIK_DTB_Conception : Form
    {
        /// <summary>
        /// Each kind of element, the kind it holds, and its attributes
        /// </summary>
        private static readonly string[][] ary_sKinds = new string[][] {
            new string[] { "Schema", "Module", "prefix" },
            new string[] { "Module", "Table", "name", "author" },
            new string[] { "Table", "Column", "name", "truename", "comment", "foreignpath" },
            new string[] { "Column", "", "name", "truename", "type", "key", "comment", "foreignpath" } };

        private Quatevik_DTB_Schema oSchema;
        private string sFileName;
        private TreeView TRV_Schema = new TreeView();
        private DataGridView GRD_Attributes = new DataGridView();
        private Button BTN_Add = new Button();
        private Button BTN_Delete = new Button();
        private Button BTN_Save = new Button();

        /// <summary>
        /// The editor of a schema
        /// </summary>
        /// <param name="oEditedSchema">Our schema</param>
        /// <param name="sSchemaFileName">Its file, or "" for a schema not saved yet</param>
        public WIN_QUATEVIK_DTB_Conception(ref Quatevik_DTB_Schema oEditedSchema, string sSchemaFileName) : this(oEditedSchema, sSchemaFileName)
        {
        }

        protected WIN_QUATEVIK_DTB_Conception(Quatevik_DTB_Schema oEditedSchema, string sSchemaFileName)
        {
            oSchema = oEditedSchema;
            sFileName = sSchemaFileName;
            ClientSize = new Size(640, 420);
            TRV_Schema.Name = "TRV_Schema";
            TRV_Schema.SetBounds(12, 12, 300, 356);
            TRV_Schema.HideSelection = false;
            TRV_Schema.BeforeSelect += (sender, e) => GRD_Attributes.EndEdit();
            TRV_Schema.AfterSelect += (sender, e) => showAttributes();
            GRD_Attributes.Name = "GRD_Attributes";
            GRD_Attributes.SetBounds(324, 12, 304, 356);
            GRD_Attributes.AllowUserToAddRows = false;
            GRD_Attributes.AllowUserToDeleteRows = false;
            GRD_Attributes.RowHeadersVisible = false;
            GRD_Attributes.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            GRD_Attributes.Columns.Add("COL_Attribute", "Attribute");
            GRD_Attributes.Columns.Add("COL_Value", "Value");
            GRD_Attributes.Columns[0].ReadOnly = true;
            GRD_Attributes.CellValueChanged += GRD_Attributes_CellValueChanged;
            addButton(BTN_Add, "BTN_Add", "Add", 12, (sender, e) => doAdd());
            addButton(BTN_Delete, "BTN_Delete", "Delete", 124, (sender, e) => doDelete());
            addButton(BTN_Save, "BTN_Save", "Save", 236, (sender, e) => doSave());
            Controls.AddRange(new Control[] { TRV_Schema, GRD_Attributes });
            TRV_Schema.Nodes.Add(makeNode(oSchema.oDocument.DocumentElement));
            TRV_Schema.ExpandAll();
            TRV_Schema.SelectedNode = TRV_Schema.Nodes[0];
            showTitle();
        }

        private void addButton(Button BTN_Button, string sName, string sText, int iLeft, EventHandler oClick)
        {
            BTN_Button.Name = sName;
            BTN_Button.Text = sText;
            BTN_Button.SetBounds(iLeft, 380, 100, 28);
            BTN_Button.Click += oClick;
            Controls.Add(BTN_Button);
        }

        /// <summary>
        /// Method to get the kind description of an element
        /// </summary>
        private static string[] getKind(XmlElement oElement)
        {
            return Array.Find(ary_sKinds, ary_sKind => ary_sKind[0] == oElement.Name);
        }

        /// <summary>
        /// Method to get the text of a node: its kind and name
        /// </summary>
        private static string getNodeText(XmlElement oElement)
        {
            return oElement.Name + " " + oElement.GetAttribute(oElement.Name == "Schema" ? "prefix" : "name");
        }

        /// <summary>
        /// Method to make the node of an element and of what it holds
        /// </summary>
        private TreeNode makeNode(XmlElement oElement)
        {
            TreeNode oNode = new TreeNode(getNodeText(oElement));
            oNode.Tag = oElement;
            foreach (XmlNode oChild in oElement.ChildNodes)
                if (oChild is XmlElement && getKind((XmlElement)oChild) != null) oNode.Nodes.Add(makeNode((XmlElement)oChild));
            return oNode;
        }

        private void showTitle()
        {
            Text = "Schema editor - " + (sFileName == "" ? "(not saved)" : sFileName);
        }

        /// <summary>
        /// Method to show the attributes of the picked element in the grid
        /// </summary>
        private void showAttributes()
        {
            XmlElement oElement = (XmlElement)TRV_Schema.SelectedNode.Tag;
            string[] ary_sKind = getKind(oElement);
            GRD_Attributes.Rows.Clear();
            for (int i = 2; i < ary_sKind.Length; ++i)
                GRD_Attributes.Rows.Add(ary_sKind[i], oElement.GetAttribute(ary_sKind[i]));
        }

        private void GRD_Attributes_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex != 1 || TRV_Schema.SelectedNode == null) return;
            XmlElement oElement = (XmlElement)TRV_Schema.SelectedNode.Tag;
            oElement.SetAttribute((string)GRD_Attributes.Rows[e.RowIndex].Cells[0].Value, Convert.ToString(GRD_Attributes.Rows[e.RowIndex].Cells[1].Value));
            TRV_Schema.SelectedNode.Text = getNodeText(oElement);
        }

        /// <summary>
        /// Method to add under the picked element the next kind, its attributes empty
        /// </summary>
        /// <returns>True if done</returns>
        public bool doAdd()
        {
            XmlElement oElement = (XmlElement)TRV_Schema.SelectedNode.Tag;
            string[] ary_sKind = getKind(oElement);
            if (ary_sKind[1] == "") return false;
            XmlElement oChild = (XmlElement)oElement.AppendChild(oElement.OwnerDocument.CreateElement(ary_sKind[1]));
            string[] ary_sChildKind = getKind(oChild);
            for (int i = 2; i < ary_sChildKind.Length; ++i) oChild.SetAttribute(ary_sChildKind[i], "");
            TreeNode oNode = makeNode(oChild);
            TRV_Schema.SelectedNode.Nodes.Add(oNode);
            TRV_Schema.SelectedNode = oNode;
            return true;
        }

        /// <summary>
        /// Method to remove the picked element, but never the schema
        /// </summary>
        /// <returns>True if done</returns>
        public bool doDelete()
        {
            TreeNode oNode = TRV_Schema.SelectedNode;
            if (oNode.Parent == null) return false;
            XmlElement oElement = (XmlElement)oNode.Tag;
            oElement.ParentNode.RemoveChild(oElement);
            TRV_Schema.SelectedNode = oNode.Parent;
            oNode.Remove();
            return true;
        }

        /// <summary>
        /// Method to save the schema in its file, asking for one first where there is none
        /// </summary>
        /// <returns>True if done</returns>
        public bool doSave()
        {
            if (sFileName == "")
            {
                using (SaveFileDialog oDialog = new SaveFileDialog())
                {
                    oDialog.Title = "Save the schema";
                    oDialog.DefaultExt = ".xml";
                    oDialog.Filter = "*.xml|*.xml|*.*|*.*";
                    if (oDialog.ShowDialog() != DialogResult.OK) return false;
                    sFileName = oDialog.FileName;
                }
            }
            GRD_Attributes.EndEdit();
            oSchema.save(sFileName);
            showTitle();
            return true;
        }
    }
}
