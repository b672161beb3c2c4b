using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Quatevik.DTB;
using Quatevik;
using Quatevik.JsPhp.DTB;

namespace Quatevik.JsPhp
{
    /// <summary>
    /// Test window opening the code generators and the schema editors
    /// </summary>
    public partial class WIN_Main : Form
    {
        public WIN_Main()
        {
            InitializeComponent();

            // The version suffix is appended to the designer title rather than replacing it.
            this.Text += " Version " + Quatevik_JsPhp.QUATEVIK_JSPHP_VERSION;

        }

        /// <summary>
        /// Clean our usage
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless the designer created container components, so it is
            // checked before disposal; base.Dispose always runs afterwards.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region  Controls/Items
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;



        /// <summary>
        /// The main menu
        /// </summary>
        private MenuStrip OPT_Menu;

        /// <summary>
        /// The logical folder
        /// </summary>
        private ToolStripMenuItem OPT_File;

        /// <summary>
        /// The logical exit item
        /// </summary>
        private ToolStripMenuItem OPT_Exit;

        /// <summary>
        /// The logical edition folder
        /// </summary>
        private ToolStripMenuItem OPT_Edition;

        /// <summary>
        /// The logical code generetor
        /// </summary>
        private ToolStripMenuItem OPT_CodeGenerator;

        /// <summary>
        /// The logical schem editor folder
        /// </summary>
        private ToolStripMenuItem OPT_Schema_Editor;

        /// <summary>
        /// The logical new schem opening
        /// </summary>
        private ToolStripMenuItem OPT_Schem_New;

        /// <summary>
        /// The logical schem loading
        /// </summary>
        private ToolStripMenuItem OPT_Schem_Load;
        #endregion

        #region diverse accession AND treatment
        /// <summary>
        /// THe logical code generator viewing
        /// </summary>
        /// <returns></returns>
        public bool doCodeGenerator()
        {
            WIN_QUATEVIK_DTB_Code_Maker bc_EditCmd = null;
            // The code maker window is given at least one generator; the order of the Add calls
            // below is the order the generators are offered in.
            List<Quatevik.DTB.Quatevik_DTB_CODE_MAKER> l_Codes = new List<Quatevik.DTB.Quatevik_DTB_CODE_MAKER>(); // At less one

            // SQL generators for the four servers come first, then VB.NET, then the JavaScript and
            // PHP generators of this assembly.
            l_Codes.Add(new Quatevik.DTB.Quatevik_DTB_CODE_MAKER_SQL_SqlServer());
            l_Codes.Add(new Quatevik.DTB.Quatevik_DTB_CODE_MAKER_SQL_SqlServerCE());
            l_Codes.Add(new Quatevik.DTB.Quatevik_DTB_CODE_MAKER_SQL_MySql());
            l_Codes.Add(new Quatevik.DTB.Quatevik_DTB_CODE_MAKER_SQL_POSTGRE());

            l_Codes.Add(new Quatevik.DTB.Quatevik_DTB_CODE_MAKER_VB_NET_QUATEVIK());

            l_Codes.Add(new Quatevik.JsPhp.DTB.Quatevik_DTB_CODE_MAKER_JS_Default());
            l_Codes.Add(new Quatevik.JsPhp.DTB.Quatevik_DTB_CODE_MAKER_PHP_Default());

            // On définie ce que l'on souhaite offrir comme générateur de code
            bc_EditCmd = new WIN_QUATEVIK_DTB_Code_Maker(ref l_Codes);

        

            // Each child window reuses the main icon; Show is modeless, so several editors can be
            // open at once and the method returns immediately.
            bc_EditCmd.Icon = this.Icon;
            bc_EditCmd.Show();

            // Always true; the return value only signals that a window was opened.
            return true;
        }

        /// <summary>
        /// The logical schema editor launching (old) - obsolete
        /// </summary>
        /// <returns></returns>
        public bool doSchemaEditorNewOld()
        {
            // Older editor window, reached by no menu item; the New item calls doSchemaEditorNew
            // instead.
            WIN_QUATEVIK_DTB_Schem_Edition bc_EditCmd = null;
            bc_EditCmd = new WIN_QUATEVIK_DTB_Schem_Edition();

            bc_EditCmd.Icon = this.Icon;
            bc_EditCmd.Show();

            return true;
        }


        /// <summary>
        /// The logical schema new editor launching 
        /// </summary>
        /// <returns></returns>
        public bool doSchemaEditorNew()
        {
            Quatevik_DTB_Schema m_Schema = null;
            WIN_QUATEVIK_DTB_Conception bc_EditCmd = null;
            m_Schema = new Quatevik_DTB_Schema();
            // An empty file name marks a schema that has not been loaded from or bound to any
            // file.
            bc_EditCmd = new WIN_QUATEVIK_DTB_Conception( ref m_Schema, "" );


            bc_EditCmd.Icon = this.Icon;
            bc_EditCmd.Show();

            return true;
        }

        /// <summary>
        /// The logical schema loading
        /// </summary>
        /// <returns></returns>
        public bool doSchemaEditorLoadOld()
        {
            WIN_QUATEVIK_DTB_Schem_Edition bc_EditCmd = null;
            string sFileName = "";
            // Returns false without opening anything when no file name is obtained, for example
            // when the dialog is cancelled.
            if (!Quatevik_Tools.obtainFileName(ref sFileName, "Load a schem !!!", ".xml"))
                return false;

            bc_EditCmd = new WIN_QUATEVIK_DTB_Schem_Edition(sFileName);


            bc_EditCmd.Icon = this.Icon;
            bc_EditCmd.Show();

            return true;
        }
        /// <summary>
        /// Load a schema
        /// </summary>
        /// <returns></returns>
        public bool doSchemaEditorLoad()
        {
            Quatevik_DTB_Schema m_Schema = null;
            WIN_QUATEVIK_DTB_Conception bc_EditCmd = null;
            string sFileName = "";
            // Cancelling the file choice returns false and no editor is created.
            if (!Quatevik_Tools.obtainFileName(ref sFileName, "Load a schem !!!", ".xml"))
                return false;


            // The schema is built from the chosen XML file before the editor opens, and the same
            // file name is passed on so the editor knows where the schema came from.
            m_Schema = new Quatevik_DTB_Schema(sFileName);
            bc_EditCmd = new WIN_QUATEVIK_DTB_Conception(ref m_Schema, sFileName );


            bc_EditCmd.Icon = this.Icon;
            bc_EditCmd.Show();

            return true;
        }
        #endregion

        #region Events "Click"

        /// <summary>
        /// The only exit item
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OPT_Exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The handlers below ignore the boolean returned by the do methods.
        /// </summary>
        private void OPT_CodeGenerator_Click(object sender, EventArgs e)
        {
            doCodeGenerator();
        }


        private void OPT_Schem_New_Click(object sender, EventArgs e)
        {
            doSchemaEditorNew();
        }

        private void OPT_Schem_Load_Click(object sender, EventArgs e)
        {
            doSchemaEditorLoad();
        }


        #endregion

    }
}
