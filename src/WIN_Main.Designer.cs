namespace Quatevik.JsPhp
{
    partial class WIN_Main
    {
        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WIN_Main));
            this.OPT_Menu = new System.Windows.Forms.MenuStrip();
            this.OPT_File = new System.Windows.Forms.ToolStripMenuItem();
            this.OPT_Exit = new System.Windows.Forms.ToolStripMenuItem();
            this.OPT_Edition = new System.Windows.Forms.ToolStripMenuItem();
            this.OPT_CodeGenerator = new System.Windows.Forms.ToolStripMenuItem();
            this.OPT_Schema_Editor = new System.Windows.Forms.ToolStripMenuItem();
            this.OPT_Schem_New = new System.Windows.Forms.ToolStripMenuItem();
            this.OPT_Schem_Load = new System.Windows.Forms.ToolStripMenuItem();
            this.OPT_Menu.SuspendLayout();
            this.SuspendLayout();
            // 
            // OPT_Menu
            // 
            this.OPT_Menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.OPT_File,
            this.OPT_Edition});
            this.OPT_Menu.Location = new System.Drawing.Point(0, 0);
            this.OPT_Menu.Name = "OPT_Menu";
            this.OPT_Menu.Size = new System.Drawing.Size(624, 24);
            this.OPT_Menu.TabIndex = 0;
            // 
            // OPT_File
            // 
            this.OPT_File.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.OPT_Exit});
            this.OPT_File.Name = "OPT_File";
            this.OPT_File.Size = new System.Drawing.Size(37, 20);
            this.OPT_File.Text = "File";
            // 
            // OPT_Exit
            // 
            this.OPT_Exit.Name = "OPT_Exit";
            this.OPT_Exit.Size = new System.Drawing.Size(92, 22);
            this.OPT_Exit.Text = "Exit";
            this.OPT_Exit.Click += new System.EventHandler(this.OPT_Exit_Click);
            // 
            // OPT_Edition
            // 
            this.OPT_Edition.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.OPT_CodeGenerator,
            this.OPT_Schema_Editor});
            this.OPT_Edition.Name = "OPT_Edition";
            this.OPT_Edition.Size = new System.Drawing.Size(56, 20);
            this.OPT_Edition.Text = "Edition";
            // 
            // OPT_CodeGenerator
            // 
            this.OPT_CodeGenerator.Name = "OPT_CodeGenerator";
            this.OPT_CodeGenerator.Size = new System.Drawing.Size(156, 22);
            this.OPT_CodeGenerator.Text = "Code generator";
            this.OPT_CodeGenerator.Click += new System.EventHandler(this.OPT_CodeGenerator_Click);
            // 
            // OPT_Schema_Editor
            // 
            this.OPT_Schema_Editor.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.OPT_Schem_New,
            this.OPT_Schem_Load});
            this.OPT_Schema_Editor.Name = "OPT_Schema_Editor";
            this.OPT_Schema_Editor.Size = new System.Drawing.Size(156, 22);
            this.OPT_Schema_Editor.Text = "Schema Editor";
            // 
            // OPT_Schem_New
            // 
            this.OPT_Schem_New.Name = "OPT_Schem_New";
            this.OPT_Schem_New.Size = new System.Drawing.Size(100, 22);
            this.OPT_Schem_New.Text = "New";
            this.OPT_Schem_New.Click += new System.EventHandler(this.OPT_Schem_New_Click);
            // 
            // OPT_Schem_Load
            // 
            this.OPT_Schem_Load.Name = "OPT_Schem_Load";
            this.OPT_Schem_Load.Size = new System.Drawing.Size(100, 22);
            this.OPT_Schem_Load.Text = "Load";
            this.OPT_Schem_Load.Click += new System.EventHandler(this.OPT_Schem_Load_Click);
            // 
            // WIN_Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 441);
            this.Controls.Add(this.OPT_Menu);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.OPT_Menu;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "WIN_Main";
            this.Text = "Windows Form to test Javascript and PHP Generator";
            this.OPT_Menu.ResumeLayout(false);
            this.OPT_Menu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
