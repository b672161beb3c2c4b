// Replaces the missing Quatevik.DTB base library: the code generator window.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Quatevik.DTB
{
    /// <summary>
    /// Window to pick a generator, a schema file and a folder, then generate
    /// </summary>
    public class WIN_QUATEVIK_DTB_Code_Maker : Form
    {
        private ListBox LST_Generators = new ListBox();
        private TextBox TXT_Description = new TextBox();
        private TextBox TXT_Schema = new TextBox();
        private Button BTN_Schema = new Button();
        private TextBox TXT_Folder = new TextBox();
        private Button BTN_Folder = new Button();
        private Button BTN_Generate = new Button();
        private ProgressBar PG_Modules = new ProgressBar();
        private Label LAB_Modules = new Label();
        private ProgressBar PG_Table = new ProgressBar();

        /// <summary>
        /// The window offering the generators in the order given
        /// </summary>
        /// <param name="lst_Codes">Our generators</param>
        public WIN_QUATEVIK_DTB_Code_Maker(ref List<Quatevik_DTB_CODE_MAKER> lst_Codes)
        {
            Text = "Code generator";
            ClientSize = new Size(640, 400);
            LST_Generators.Name = "LST_Generators";
            LST_Generators.SetBounds(12, 12, 300, 160);
            LST_Generators.SelectedIndexChanged += (sender, e) => TXT_Description.Text = ((Quatevik_DTB_CODE_MAKER)LST_Generators.SelectedItem).getDescription();
            TXT_Description.SetBounds(324, 12, 304, 160);
            TXT_Description.Multiline = true;
            TXT_Description.ReadOnly = true;
            addLabel("Schema file (.xml)", 184);
            TXT_Schema.Name = "TXT_Schema";
            TXT_Schema.SetBounds(12, 206, 520, 24);
            BTN_Schema.SetBounds(540, 204, 88, 28);
            BTN_Schema.Text = "Browse...";
            BTN_Schema.Click += BTN_Schema_Click;
            addLabel("Output folder", 238);
            TXT_Folder.Name = "TXT_Folder";
            TXT_Folder.SetBounds(12, 260, 520, 24);
            BTN_Folder.SetBounds(540, 258, 88, 28);
            BTN_Folder.Text = "Browse...";
            BTN_Folder.Click += BTN_Folder_Click;
            BTN_Generate.Name = "BTN_Generate";
            BTN_Generate.SetBounds(12, 296, 120, 28);
            BTN_Generate.Text = "Generate";
            BTN_Generate.Click += (sender, e) => doGenerate();
            PG_Modules.SetBounds(144, 298, 484, 24);
            LAB_Modules.Name = "LAB_Modules";
            LAB_Modules.SetBounds(12, 334, 616, 24);
            LAB_Modules.Text = "...";
            PG_Table.SetBounds(12, 364, 616, 24);
            Controls.AddRange(new Control[] { LST_Generators, TXT_Description, TXT_Schema, BTN_Schema, TXT_Folder, BTN_Folder, BTN_Generate, PG_Modules, LAB_Modules, PG_Table });
            foreach (Quatevik_DTB_CODE_MAKER oCode in lst_Codes) LST_Generators.Items.Add(oCode);
            if (LST_Generators.Items.Count > 0) LST_Generators.SelectedIndex = 0;
        }

        /// <summary>
        /// Method to add a caption above a field
        /// </summary>
        private void addLabel(string sText, int iTop)
        {
            Label LAB_Caption = new Label();
            LAB_Caption.SetBounds(12, iTop, 300, 20);
            LAB_Caption.Text = sText;
            Controls.Add(LAB_Caption);
        }

        private void BTN_Schema_Click(object sender, EventArgs e)
        {
            string sFileName = "";
            if (Quatevik_Tools.obtainFileName(ref sFileName, "Pick a schema", ".xml")) TXT_Schema.Text = sFileName;
        }

        private void BTN_Folder_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog oDialog = new FolderBrowserDialog())
            {
                if (oDialog.ShowDialog() == DialogResult.OK) TXT_Folder.Text = oDialog.SelectedPath;
            }
        }

        /// <summary>
        /// Method to generate with the picked generator, the outcome shown in LAB_Modules
        /// </summary>
        /// <returns>True if done</returns>
        public bool doGenerate()
        {
            Quatevik_DTB_CODE_MAKER oCode = (Quatevik_DTB_CODE_MAKER)LST_Generators.SelectedItem;
            Quatevik_DTB_Schema oSchema = null;
            bool bDone = false;
            if (!File.Exists(TXT_Schema.Text))
            {
                Quatevik_Tools.LABMsg(ref LAB_Modules, "No schema file: nothing generated");
                return false;
            }
            try
            {
                oSchema = new Quatevik_DTB_Schema(TXT_Schema.Text);
                oCode.setSchema(ref oSchema);
                bDone = oCode.generate(TXT_Folder.Text, ref PG_Modules, ref LAB_Modules, ref PG_Table);
                Quatevik_Tools.LABMsg(ref LAB_Modules, bDone ? oCode + ": generated in " + TXT_Folder.Text : "Nothing generated: the output folder does not exist");
            }
            catch (Exception oError)
            {
                Quatevik_Tools.LABMsg(ref LAB_Modules, "Error: " + oError.Message);
            }
            return bDone;
        }
    }
}
